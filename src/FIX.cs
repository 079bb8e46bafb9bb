/*
 * Handles the width and height fix toggles held in MAIN. With no zone selected, it sets the
 * selected panel's FixW or FixH flag to match the toggle. With a zone selected, it adds a new
 * EditZoneFix to this object and calls that component's zone fix or unfix method.
 */
using UnityEngine;
using UnityEngine.UI;

public class FIX : MonoBehaviour
    {
       
        /// <summary>
        /// Reads MAIN.togFixModulW's isOn, not the bool argument. MAIN.GOsellected is dereferenced
        /// first, so it must be set even when a zone is selected. The two _issellectedZone checks
        /// are separate ifs, but FixW and UnFixW do not change that flag, so exactly one branch
        /// runs.
        /// </summary>
        public void ToggleFixModulW(bool fix)
        {
            Transform[] list = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            //if toggle on
            if (!MAIN._issellectedZone)
            {
                if (MAIN.togFixModulW.GetComponent<Toggle>().isOn)
                {
                    print("change togFixW on");
                    FixW();
                   
                    MAIN.togFixModulW.GetComponent<Toggle>().isOn = true;
                   
                }

                else if (!MAIN.togFixModulW.GetComponent<Toggle>().isOn)
                {
                    print("change togFixW off");
                    UnFixW();
                   
                    MAIN.togFixModulW.GetComponent<Toggle>().isOn = false;
                    
                }
            }
            if (MAIN._issellectedZone)
            {
                if (MAIN.togFixModulW.GetComponent<Toggle>().isOn)
                {
                    print("change togFixZoneW on");


                    // Each call attaches another EditZoneFix that stays on this object. Its
                    // ZoneFixW runs at once, before that component's Start, and needs only MAIN's
                    // selection.
                    this.gameObject.AddComponent<EditZoneFix>().ZoneFixW();


                    MAIN.togFixModulW.GetComponent<Toggle>().isOn = true;
                }

                else if (!MAIN.togFixModulW.GetComponent<Toggle>().isOn)
                {
                    print("change togFixZoneW off");
                   


                    this.gameObject.AddComponent<EditZoneFix>().ZoneUnFixW();


                    MAIN.togFixModulW.GetComponent<Toggle>().isOn = false;

                }
            }
        }
        /// <summary>
        /// Height counterpart of ToggleFixModulW, driven by MAIN.togFixModulH, with the same split
        /// on _issellectedZone.
        /// </summary>
        public void ToggleFixModulH(bool fix)
        {
            Transform[] list = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            //if toggle on
            if (!MAIN._issellectedZone)
            {
                
               
                if (MAIN.togFixModulH.GetComponent<Toggle>().isOn)
                {
                    print("change togFixH on");
                    FixH();
                    
                    MAIN.togFixModulH.GetComponent<Toggle>().isOn = true;

                }

                else if (!MAIN.togFixModulH.GetComponent<Toggle>().isOn)
                {
                    print("change togFixH off");
                    UnFixH();
                    
                    MAIN.togFixModulH.GetComponent<Toggle>().isOn = false;
                    
                } }
            if (MAIN._issellectedZone)
            {
                if (MAIN.togFixModulH.GetComponent<Toggle>().isOn)
                {
                    print("change togFixZoneH on");


                    // Adds one more EditZoneFix per call, as the width handler does.
                    this.gameObject.AddComponent<EditZoneFix>().ZoneFixH();


                    MAIN.togFixModulH.GetComponent<Toggle>().isOn = true;

                }

                else if (!MAIN.togFixModulH.GetComponent<Toggle>().isOn)
                {
                    print("change togFixZoneH off");


                    this.gameObject.AddComponent<EditZoneFix>().ZoneUnFixH();


                    MAIN.togFixModulH.GetComponent<Toggle>().isOn = false;

                } }

        }
        public void ToggleFixModulD(bool fix)
        {
        }
       
        /// <summary>
        /// FixW, UnFixW, FixH and UnFixH write the flag on the selected object's Panel only while
        /// MAIN._issellected is true; otherwise the call does nothing.
        /// </summary>
        public void FixW()
        {
            if (MAIN._issellected)
            {
                MAIN.GOsellected.GetComponent<Panel>().FixW = true;
                
            }
        }
        public void UnFixW()
        {
            if (MAIN._issellected)
            {
                MAIN.GOsellected.GetComponent<Panel>().FixW = false;

                

            }
            }
        public void FixH()
        {
            if (MAIN._issellected)
            {
                MAIN.GOsellected.GetComponent<Panel>().FixH = true;
                
            }
        }
        public void UnFixH()
        {
            if (MAIN._issellected)
            {
                MAIN.GOsellected.GetComponent<Panel>().FixH = false;
                
            }
        }
        public void FixD()
        {
            if (MAIN._issellected)
            {
                
            }
        }
        public void UnFixD()
        {
            if (MAIN._issellected)
            {
                
            }
        }

}
