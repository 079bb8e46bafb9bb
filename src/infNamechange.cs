/*
 * Reacts to the end of editing in an input field. Start wires the field's end-edit event to
 * CheckAssembleNumber, which first saves an undo snapshot. If MAIN reports a selected object, the
 * typed text becomes that object's name and is written into the Panel of the object and each
 * descendant. If nothing is selected, the text is read as an assembly value: tagged panel objects
 * are gathered into allPanel and recolored to show which ones match it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class infNamechange : MonoBehaviour
{
    private static GameObject GO;

    /// <summary>
    /// Static, so every instance shares it and the last Start to run sets it.
    /// </summary>
    public static InputField infName;
    public string oldName;
    public GameObject[] allTagModul;
    public GameObject[] allTagHM;
    public GameObject[] allTagVM;
    public GameObject[] allTagDoor;
    public GameObject[] allTagDrawer;
    public GameObject[] allTagCam;
    public List<GameObject> allPanel = new List<GameObject>();
    public List<GameObject> allTagBA;
    public List<GameObject> allTagBDR;


    void Start()
    {
        infName = gameObject.GetComponent<InputField>();



        InputField mainInputField = gameObject.GetComponent<InputField>();
        InputField.SubmitEvent se = new InputField.SubmitEvent();
       




        se.AddListener(CheckAssembleNumber);
        // Assigning a new SubmitEvent replaces the field's previous event object, so listeners
        // added to the old one are no longer called.
        mainInputField.onEndEdit = se;
    }

    /// <summary>
    /// Same rename as in CheckAssembleNumber, but no undo snapshot is saved and a Panel is added to
    /// every part without checking for an existing one.
    /// </summary>
    public void SubmitName(string txt)   
    {
        

        if (MAIN._issellected == true)
        {
            print("name2");

            GO = MAIN.GOsellected;                           
            oldName = GO.name;                               
            GO.name = txt;
            Transform[] allChildModul = GO.GetComponentsInChildren<Transform>(true);


            foreach (Transform child in allChildModul)         
            {
                child.gameObject.AddComponent<Panel>();
                child.GetComponent<Panel>().parentModulName = GO.name;
            }
        }
    }

    public void CheckAssembleNumber(string txt)
    {
        // The snapshot is taken before any rename or recolor, so undo returns to the state before
        // this edit.
        UndoRedo undoRedo = gameObject.GetComponent<UndoRedo>();
        if (undoRedo == null) undoRedo = gameObject.AddComponent<UndoRedo>();
        undoRedo.SaveStackUndo();

        if (MAIN._issellected == true)
        {
            print("name2");

            GO = MAIN.GOsellected;                           
            oldName = GO.name;                                
            GO.name = txt;
            // Passing true includes inactive descendants as well as GO's own transform, so GO also
            // gets parentModulName.
            Transform[] allChildModul = GO.GetComponentsInChildren<Transform>(true);
            foreach (Transform child in allChildModul)         
            {
                // A Panel is added only where none exists, so repeated renames reuse the
                // existing component on each part.
                Panel panel = child.GetComponent<Panel>();
                if (panel == null) panel = child.gameObject.AddComponent<Panel>();
                panel.parentModulName = GO.name;
            }
        }

        if (MAIN._issellected == false)
        {
            // The lists are emptied on each submit so results from an earlier search do not pile
            // up; the null checks cover lists that were never assigned.
            if (allPanel == null)
            {
            }
            else 
            {
                allPanel.Clear();
            }
             if (allTagBA == null)
             {
             }
             else
             {
                 allTagBA.Clear();
             }

             if (allTagBDR == null)
             {
             }
             else
             {
                 allTagBDR.Clear();
             }
            allTagModul = GameObject.FindGameObjectsWithTag("Modul");

            foreach (GameObject item in allTagModul)
            {
                if (item.name == "BA") {  allPanel.Add(item); }
                if (item.name == "BA") {  allPanel.Add(item); }
            }

            allTagHM = GameObject.FindGameObjectsWithTag("HM");
            allTagVM = GameObject.FindGameObjectsWithTag("VM");
            allTagDoor = GameObject.FindGameObjectsWithTag("Door");
            allTagDrawer = GameObject.FindGameObjectsWithTag("Drawer");
            

            foreach (GameObject child in allTagModul)
            {
                // Only these named parts count, and only if their Panel has positive width and
                // height, so a part with panelW 0 is left out.
                if (child.name == "FB" || child.name == "FT" || child.name == "VR" || child.name == "VL" || child.name == "P" || child.name == "PG" || child.name == "FT1" || child.name == "FT2" || child.name == "FB1" || child.name == "FB2" || child.name == "FootFront" || child.name == "FootBack" || child.name == "TopFront" || child.name == "TopBack")
                {
                    if (child.GetComponent<Panel>().panelW > 0 && child.GetComponent<Panel>().panelH > 0) { allPanel.Add(child); }
                }
            }

            foreach (GameObject child in allTagHM) { allPanel.Add(child); }
            foreach (GameObject child in allTagVM) { allPanel.Add(child); }
            foreach (GameObject child in allTagDoor) { allPanel.Add(child); }
            // Drawer-tagged objects are added unless named DR or DRB; BDR is added by the second
            // branch.
            foreach (GameObject child in allTagDrawer) { if (child.name != "DR" && child.name != "DRB" && child.name != "BDR") { allPanel.Add(child); } else if (child.name == "BDR") { allPanel.Add(child); } }
            for (int i= 0; i< allPanel.Count; i++)
            {
                // Case-sensitive exact match: text "3" matches panelAssembleStt "3" but not " 3".
                // Matching BA and BDR turn green and other matches red, while non-matches get
                // MAIN.mat back, which clears the colour from an earlier search.
                if (allPanel[i].GetComponent<Panel>().panelAssembleStt == txt)
                {
                    if (allPanel[i].name == "BA" || allPanel[i].name == "BDR")
                    {
                        allPanel[i].GetComponent<Renderer>().material.SetColor("_Color", Color.green);
                    }
                    else
                    {
                        allPanel[i].GetComponent<Renderer>().material.SetColor("_Color", Color.red);
                    }

                } 
                else allPanel[i].GetComponent<Renderer>().material = MAIN.mat;
            }
        }

    }
}
