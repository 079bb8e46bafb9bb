/*
 * Moves the current selection along z by the number typed into an InputField, divided by 1000.
 * Start binds SubmitName to the field's end-of-edit event and stores the field in a static shared
 * by all instances. Separate checks handle a selected object that is not a block, the layer 9
 * pieces of a selected block, and a selected section, so a section can move together with another
 * selection.
 */
using UnityEngine;
using UnityEngine.UI;

public class infZchange : MonoBehaviour
{
    static GameObject GO;

    public float oldPosZ;

    static public InputField infZ;


    void Start()
    {
        infZ = this.gameObject.GetComponent<InputField>();
        InputField mainInputField = this.gameObject.GetComponent<InputField>();
        InputField.SubmitEvent se = new InputField.SubmitEvent();
        se.AddListener(SubmitName);
        mainInputField.onEndEdit = se;
    }

    public void SubmitName(string txt)
    {
        // SaveStackUndo runs before the parse check, so it also runs for text that is then
        // rejected; non-numeric text leaves every transform unchanged.
        this.gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        float parsedZ;
        if (!float.TryParse(txt, out parsedZ)) return;
        // Unlike the Y field, panels and doors are not excluded here. Example: z 2.0 and text 150
        // give z 2.15.
        if (MAIN._issellected && !MAIN._issellectedBLOCK)
        {
            GO = MAIN.GOsellected;
            oldPosZ = GO.transform.position.z;
            float moveZ = float.Parse(txt)/1000;
            GO.transform.position = new Vector3(GO.transform.position.x, GO.transform.position.y, oldPosZ + moveZ);
        }
        if(MAIN._issellectedBLOCK)
        {
            Transform[] BLchild;
            GameObject GOph = MAIN.GOsellectedBlock;
            BLchild = GOph.GetComponentsInChildren<Transform>(true);
            foreach (Transform child in BLchild)
            {
                if (child.gameObject.layer == 9)
                {
                    print(child.name);
                    child.parent = null;
                    float pos_z = child.transform.position.z;
                    float MOve_Z = float.Parse(txt) / 1000;
                    child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y, pos_z + MOve_Z);
                    child.parent = child.GetComponent<Panel>().GoParent.transform;
                }
            }
        }
        

        if (MAIN._issellectedSection && float.Parse(txt) != 0)
        {
            GO = MAIN.SECTIONsellected;
            float moveZ = float.Parse(txt) / 1000;
            GO.transform.position = new Vector3(GO.transform.position.x, GO.transform.position.y, GO.transform.position.z + moveZ);
            Panel.addPanelData(GO.gameObject, GO);
        }


    }
}
