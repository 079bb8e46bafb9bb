/*
 * Sets and clears "fix" flags tied to MAIN's selected zone: the zone's own zoneFixW or zoneFixH
 * flag, plus FIXdist flags on the VM or HM panel that owns the zone or on VM or HM panels whose
 * edges touch it. The ToggleFix handlers read a scene toggle's state and, for a matching selected
 * zone, call ZoneFixW/ZoneUnFixW or ZoneFixH/ZoneUnFixH. The four Zone methods work only from
 * MAIN.ZONEsellected and its Panel, so they also run on a fresh component whose toggle fields were
 * never looked up. Width fixing looks at VM neighbours left and right; height fixing looks at HM
 * neighbours below and above.
 */
using UnityEngine;
using UnityEngine.UI;

    public class EditZoneFix : MonoBehaviour
    {
        /// <summary>
        /// Scene toggles found by name in Start; the handlers read and rewrite their isOn.
        /// </summary>
        GameObject togFixW;
        GameObject togFixH;
        GameObject togFixD;

        void Start()
        {
            if (GetComponent<EditZoneFix>() != this) return; // a helper copy (FIX adds one) leaves the toggles as they are
            //find toggle
            togFixW = GameObject.Find("TogFixW");
            togFixW.GetComponent<Toggle>().isOn = false;
            //find toggle
            togFixH = GameObject.Find("TogFixH");
            togFixH.GetComponent<Toggle>().isOn = false;
            //find toggle
            togFixD = GameObject.Find("TogFixD");
            togFixD.GetComponent<Toggle>().isOn = false;
        }

        /// <summary>
        /// Decides from togFixW's isOn, not from the bool argument. Searches every transform under
        /// MAIN.GOsellected, inactive ones included, so MAIN.GOsellected must be set; a change
        /// happens only when the selected zone is among them, is tagged Zone and its zoneFixW
        /// differs from the requested state, so a repeated event does no extra work.
        /// </summary>
        public void ToggleFixW(bool fix)
        {
            Transform[] list = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            //if toggle on
            if (togFixW.GetComponent<Toggle>().isOn)
            {
                print("change togFixW on");

                foreach (Transform child in list)
                {
                    // A transform appears once in the list, so this matches at most once per call;
                    // ZoneFixW acts on MAIN.ZONEsellected, which is this child here.
                    if (child.tag == "Zone" && !child.GetComponent<Panel>().zoneFixW && (child.gameObject == MAIN.ZONEsellected))
                    {print("In1");
                        ZoneFixW();
                    }
                } 
                // Reasserts the on state and returns, so the isOn = false at the end is reached
                // only from the off branch.
                togFixW.GetComponent<Toggle>().isOn = true;
                return;
            }

            else if (!togFixW.GetComponent<Toggle>().isOn)
            {
                print("issZone=" + MAIN._issellectedZone);
                print("change togFixW off");

                foreach (Transform child in list)
                {
                    if (child.tag == "Zone" && child.GetComponent<Panel>().zoneFixW && (child.gameObject == MAIN.ZONEsellected))
                    {print("In2");
                        ZoneUnFixW();
                    }
                } }
            togFixW.GetComponent<Toggle>().isOn = false;


        }
        public void ToggleFixH(bool fix)
        {
            Transform[] list = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            //if toggle on
            if (togFixH.GetComponent<Toggle>().isOn)
            {
                // This branch does not check that the selected zone lies under MAIN.GOsellected,
                // only that a zone is selected and not yet height-fixed.
                if(MAIN._issellectedZone && !MAIN.ZONEsellected.GetComponent<Panel>().zoneFixH)
                { ZoneFixH(); }


                togFixH.GetComponent<Toggle>().isOn = true;
                return;
            }

            else if (!togFixH.GetComponent<Toggle>().isOn)
            {
                // The test does not depend on child, but ZoneUnFixH clears zoneFixH on the first
                // pass, so later iterations fail it. GetComponentsInChildren includes
                // MAIN.GOsellected itself, so the list is never empty and the unfix runs exactly
                // once when a height-fixed zone is selected.
                foreach (Transform child in list)
                {
                    if (MAIN._issellectedZone && MAIN.ZONEsellected.GetComponent<Panel>().zoneFixH)
                    { ZoneUnFixH(); }


                } }
            togFixH.GetComponent<Toggle>().isOn = false;


        }
        /// <summary>
        /// A zone named Zone1 or Zone2 directly under a VM panel sets that VM's left or right flag;
        /// a zone under an HM panel instead flags the VM panels touching it. zoneFixW is set at the
        /// end whatever the parent is. Nothing happens when no zone is selected.
        /// </summary>
        public void ZoneFixW()
        {
            if (MAIN._issellectedZone)
            {
                if (MAIN.ZONEsellected.name == "Zone1" && MAIN.ZONEsellected.GetComponent<Panel>().GoParent.name=="VM")
                {
                    MAIN.ZONEsellected.GetComponent<Panel>().GoParent.GetComponent<Panel>().FIXdistLeftVM = true;
                }
                if (MAIN.ZONEsellected.name == "Zone2" && MAIN.ZONEsellected.GetComponent<Panel>().GoParent.name=="VM")
                {
                    MAIN.ZONEsellected.GetComponent<Panel>().GoParent.GetComponent<Panel>().FIXdistRightVM = true;
                }
                if (MAIN.ZONEsellected.GetComponent<Panel>().GoParent.name == "HM")
                {
                    // Edges treat the zone as an axis-aligned box of panelW by panelH centred on
                    // its world position; the VM panels below are measured the same way.
                    float zoneXleftZone = MAIN.ZONEsellected.transform.position.x - MAIN.ZONEsellected.GetComponent<Panel>().panelW / 2;
                    float zoneXrightZone = MAIN.ZONEsellected.transform.position.x + MAIN.ZONEsellected.GetComponent<Panel>().panelW / 2;

                    float  zoneYtopZone = MAIN.ZONEsellected.transform.position.y+MAIN.ZONEsellected.GetComponent<Panel>().panelH/2;
                    float zoneYbottomZone = MAIN.ZONEsellected.transform.position.y - MAIN.ZONEsellected.GetComponent<Panel>().panelH / 2;
                   

                    // FindGameObjectsWithTag returns only active objects, so hidden VM panels are
                    // never flagged.
                    GameObject[] VMlist = GameObject.FindGameObjectsWithTag("VM");
                    foreach (GameObject child in VMlist)
                    {
                        float zoneXleftVM = child.transform.position.x - child.transform.GetComponent<Panel>().panelW / 2;
                        float zoneXrightVM = child.transform.position.x + child.transform.GetComponent<Panel>().panelW / 2;


                        float zoneYtopVM = child.transform.position.y+child.transform.GetComponent<Panel>().panelH/2;
                        float zoneYBottomVM = child.transform.position.y - child.transform.GetComponent<Panel>().panelH / 2;
                        // disty is the gap from the zone's left edge to this VM's right edge, and
                        // distx1 is the gap from the zone's right edge to the VM's left edge.
                        // Example: a zone at x 1.0 with panelW 0.4 spans 0.8 to 1.2. A VM at x
                        // 0.78 with panelW 0.04 has its right edge at 0.8, so disty is 0 and that
                        // VM touches the zone on its left.
                        float disty = zoneXleftZone - zoneXrightVM;
                        float distx1 = zoneXrightZone - zoneXleftVM;
                        // A VM qualifies only with the same LevelVM, an edge within 0.002, and the
                        // zone's vertical span inside the VM's with 0.002 slack at each end. The
                        // VM on the left gets FIXdistRightVM and the one on the right gets
                        // FIXdistLeftVM, so each flag names the VM's side that faces the zone.
                        if (child.GetComponent<Panel>().LevelVM == MAIN.ZONEsellected.GetComponent<Panel>().LevelVM && Mathf.Abs(disty) <= 0.002f
                        && zoneYtopZone <= zoneYtopVM + 0.002f && zoneYbottomZone >= zoneYBottomVM - 0.002f)
                        {
                            child.GetComponent<Panel>().FIXdistRightVM = true;
                        }
                        if (child.GetComponent<Panel>().LevelVM == MAIN.ZONEsellected.GetComponent<Panel>().LevelVM && Mathf.Abs(distx1) <= 0.002f
                            && zoneYtopZone <= zoneYtopVM + 0.002f && zoneYbottomZone >= zoneYBottomVM - 0.002f)
                        {
                            child.GetComponent<Panel>().FIXdistLeftVM = true;
                        }
                    }
                }
                MAIN.ZONEsellected.GetComponent<Panel>().zoneFixW = true;
            }
            


        }
        /// <summary>
        /// Reverses ZoneFixW with the same name, parent and edge tests, setting each flag to false.
        /// Touching VM panels are found again from current positions; nothing stored at fix time
        /// records which panels were flagged.
        /// </summary>
        public void ZoneUnFixW()
        {
            if (MAIN._issellectedZone)
            {
                 print("InmainZonesele=" + MAIN._issellectedZone);
                    if (MAIN.ZONEsellected.name == "Zone1" && MAIN.ZONEsellected.GetComponent<Panel>().GoParent.name == "VM")
                    {
                        MAIN.ZONEsellected.GetComponent<Panel>().GoParent.GetComponent<Panel>().FIXdistLeftVM = false;
                    }
                    if (MAIN.ZONEsellected.name == "Zone2" && MAIN.ZONEsellected.GetComponent<Panel>().GoParent.name == "VM")
                    {
                        MAIN.ZONEsellected.GetComponent<Panel>().GoParent.GetComponent<Panel>().FIXdistRightVM = false;
                    }
                    if (MAIN.ZONEsellected.GetComponent<Panel>().GoParent.name == "HM")
                    {
                        float zoneXleftZone = MAIN.ZONEsellected.transform.position.x - MAIN.ZONEsellected.GetComponent<Panel>().panelW / 2;
                        float zoneXrightZone = MAIN.ZONEsellected.transform.position.x + MAIN.ZONEsellected.GetComponent<Panel>().panelW / 2;

                        float zoneYtopZone = MAIN.ZONEsellected.transform.position.y + MAIN.ZONEsellected.GetComponent<Panel>().panelH / 2;
                        float zoneYbottomZone = MAIN.ZONEsellected.transform.position.y - MAIN.ZONEsellected.GetComponent<Panel>().panelH / 2;


                        GameObject[] VMlist = GameObject.FindGameObjectsWithTag("VM");
                        foreach (GameObject child in VMlist)
                        {
                            float zoneXleftVM = child.transform.position.x - child.transform.GetComponent<Panel>().panelW / 2;
                            float zoneXrightVM = child.transform.position.x + child.transform.GetComponent<Panel>().panelW / 2;


                            float zoneYtopVM = child.transform.position.y + child.transform.GetComponent<Panel>().panelH / 2;
                            float zoneYBottomVM = child.transform.position.y - child.transform.GetComponent<Panel>().panelH / 2;
                            float disty = zoneXleftZone - zoneXrightVM;
                            float distx1 = zoneXrightZone - zoneXleftVM;
                            if (child.GetComponent<Panel>().LevelVM == MAIN.ZONEsellected.GetComponent<Panel>().LevelVM && Mathf.Abs(disty) <= 0.002f
                        && zoneYtopZone <= zoneYtopVM + 0.002f && zoneYbottomZone >= zoneYBottomVM - 0.002f)
                            {
                                child.GetComponent<Panel>().FIXdistRightVM = false;
                            }
                            if (child.GetComponent<Panel>().LevelVM == MAIN.ZONEsellected.GetComponent<Panel>().LevelVM && Mathf.Abs(distx1) <= 0.002f
                                 && zoneYtopZone <= zoneYtopVM + 0.002f && zoneYbottomZone >= zoneYBottomVM - 0.002f)
                            {
                                child.GetComponent<Panel>().FIXdistLeftVM = false;
                            }
                        }

                    }
                
                MAIN.ZONEsellected.GetComponent<Panel>().zoneFixW = false;
            }
        }
        /// <summary>
        /// Height counterpart of ZoneFixW. Zone1 under an HM panel sets that panel's
        /// FIXdistBottomHM and Zone2 sets its FIXdistTopHM; a zone under a VM panel flags the
        /// touching HM panels above or below instead. zoneFixH is set last.
        /// </summary>
        public void ZoneFixH()
        {
            if (MAIN._issellectedZone)
            {
                if (MAIN.ZONEsellected.name == "Zone1" && MAIN.ZONEsellected.GetComponent<Panel>().GoParent.name == "HM")
                {
                    MAIN.ZONEsellected.GetComponent<Panel>().GoParent.GetComponent<Panel>().FIXdistBottomHM = true;
                }
                if (MAIN.ZONEsellected.name == "Zone2" && MAIN.ZONEsellected.GetComponent<Panel>().GoParent.name == "HM")
                {
                    MAIN.ZONEsellected.GetComponent<Panel>().GoParent.GetComponent<Panel>().FIXdistTopHM = true;
                }
                if (MAIN.ZONEsellected.GetComponent<Panel>().GoParent.name == "VM")
                {
                    float zoneXleftZone = MAIN.ZONEsellected.transform.position.x - MAIN.ZONEsellected.GetComponent<Panel>().panelW / 2;
                    float zoneXrightZone = MAIN.ZONEsellected.transform.position.x + MAIN.ZONEsellected.GetComponent<Panel>().panelW / 2;

                    float  zoneYtopZone = MAIN.ZONEsellected.transform.position.y+MAIN.ZONEsellected.GetComponent<Panel>().panelH/2;
                    float zoneYbottomZone = MAIN.ZONEsellected.transform.position.y - MAIN.ZONEsellected.GetComponent<Panel>().panelH / 2;
                   

                    GameObject[] HMlist = GameObject.FindGameObjectsWithTag("HM");
                    foreach (GameObject child in HMlist)
                    {
                        float zoneXleftHM = child.transform.position.x - child.transform.GetComponent<Panel>().panelW / 2;
                        float zoneXrightHM = child.transform.position.x + child.transform.GetComponent<Panel>().panelW / 2;


                        float zoneYtopHM = child.transform.position.y+child.transform.GetComponent<Panel>().panelH/2;
                        float zoneYBottomHM = child.transform.position.y - child.transform.GetComponent<Panel>().panelH / 2;
                        // dy is the gap from the zone's bottom edge to this HM's top edge, and dx
                        // is the gap from the zone's top edge to the HM's bottom edge. Example: a
                        // zone at y 2.0 with panelH 0.6 spans 1.7 to 2.3. An HM at y 1.69 with
                        // panelH 0.02 has its top at 1.70, so dy is about 0 and that HM below gets
                        // FIXdistTopHM.
                        float dy = zoneYbottomZone - zoneYtopHM;
                        float dx = zoneYtopZone - zoneYBottomHM;
                        // Requires the same LevelHM, an edge within 0.002, and the zone's
                        // horizontal span inside the HM's with 0.002 slack at both ends.
                        if (child.GetComponent<Panel>().LevelHM == MAIN.ZONEsellected.GetComponent<Panel>().LevelHM && Mathf.Abs(dy) <= 0.002f
                        && zoneXrightZone <= zoneXrightHM + 0.002f && zoneXleftZone >= zoneXleftHM - 0.002f)
                        {
                            child.GetComponent<Panel>().FIXdistTopHM = true;
                        }
                        if (child.GetComponent<Panel>().LevelHM == MAIN.ZONEsellected.GetComponent<Panel>().LevelHM && Mathf.Abs(dx) <= 0.002f
                            && zoneXrightZone <= zoneXrightHM + 0.002f && zoneXleftZone >= zoneXleftHM - 0.002f)
                        {
                            child.GetComponent<Panel>().FIXdistBottomHM = true;
                        }
                    }
                }
                MAIN.ZONEsellected.GetComponent<Panel>().zoneFixH = true;
            }
            
        }
        /// <summary>
        /// Undoes ZoneFixH with the same tests, recomputed from current positions, then clears
        /// zoneFixH.
        /// </summary>
        public void ZoneUnFixH()
        {
            if (MAIN._issellectedZone)
            {
                if (MAIN.ZONEsellected.name == "Zone1" && MAIN.ZONEsellected.GetComponent<Panel>().GoParent.name == "HM")
                {
                    MAIN.ZONEsellected.GetComponent<Panel>().GoParent.GetComponent<Panel>().FIXdistBottomHM = false;
                }
                if (MAIN.ZONEsellected.name == "Zone2" && MAIN.ZONEsellected.GetComponent<Panel>().GoParent.name == "HM")
                {
                    MAIN.ZONEsellected.GetComponent<Panel>().GoParent.GetComponent<Panel>().FIXdistTopHM = false;
                }
                if (MAIN.ZONEsellected.GetComponent<Panel>().GoParent.name == "VM")
                {
                    float zoneXleftZone = MAIN.ZONEsellected.transform.position.x - MAIN.ZONEsellected.GetComponent<Panel>().panelW / 2;
                    float zoneXrightZone = MAIN.ZONEsellected.transform.position.x + MAIN.ZONEsellected.GetComponent<Panel>().panelW / 2;

                    float zoneYtopZone = MAIN.ZONEsellected.transform.position.y + MAIN.ZONEsellected.GetComponent<Panel>().panelH / 2;
                    float zoneYbottomZone = MAIN.ZONEsellected.transform.position.y - MAIN.ZONEsellected.GetComponent<Panel>().panelH / 2;


                    GameObject[] HMlist = GameObject.FindGameObjectsWithTag("HM");
                    foreach (GameObject child in HMlist)
                    {
                        float zoneXleftHM = child.transform.position.x - child.transform.GetComponent<Panel>().panelW / 2;
                        float zoneXrightHM = child.transform.position.x + child.transform.GetComponent<Panel>().panelW / 2;


                        float zoneYtopHM = child.transform.position.y + child.transform.GetComponent<Panel>().panelH / 2;
                        float zoneYBottomHM = child.transform.position.y - child.transform.GetComponent<Panel>().panelH / 2;
                        float dy = zoneYbottomZone - zoneYtopHM;
                        float dx = zoneYtopZone - zoneYBottomHM;
                        if (child.GetComponent<Panel>().LevelHM == MAIN.ZONEsellected.GetComponent<Panel>().LevelHM && Mathf.Abs(dy) <= 0.002f
                        && zoneXrightZone <= zoneXrightHM + 0.002f && zoneXleftZone >= zoneXleftHM - 0.002f)
                        {
                            child.GetComponent<Panel>().FIXdistTopHM = false;
                        }
                        if (child.GetComponent<Panel>().LevelHM == MAIN.ZONEsellected.GetComponent<Panel>().LevelHM && Mathf.Abs(dx) <= 0.002f
                             && zoneXrightZone <= zoneXrightHM + 0.002f && zoneXleftZone >= zoneXleftHM - 0.002f)
                        {
                            child.GetComponent<Panel>().FIXdistBottomHM = false;
                        }
                    }
                }
                MAIN.ZONEsellected.GetComponent<Panel>().zoneFixH = false;
            }
        }
   }
