/*
 * Changes the depth (z size) of the selected module or section from a text value in millimetres,
 * which is divided by 1000 before use. changeDinBlock and changeD are the entry points. Each one
 * takes the selected object out of its modulRotateAngle rotation, calls SubmitName, shifts the
 * object along z and then restores the rotation. SubmitName detaches the listed child parts so the
 * new z scale does not stretch them, and rescales the module so its lower-z face stays in place.
 * It then reattaches each part, growing or moving it by the depth change according to its name or
 * tag. The depth change is passed back to changeD through the static zMove.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class ChangeModulD : MonoBehaviour
{
    /// <summary>
    /// Object being edited by the current SubmitName call; it is static, so every instance of this
    /// component shares it.
    /// </summary>
    static GameObject GO;
    public static  InputField infD = null;
    /// <summary>
    /// Depth change in metres from the last SubmitName call on a selected module, read by changeD
    /// after that call returns; it keeps its old value when only a section is changed.
    /// </summary>
    public static float zMove;
    private GameObject GOPanel;
    private float moveDis;
    float MaxNumberLevelHM;
    List<GameObject> ListHM = new List<GameObject>();
    List<float> ListNumberLevelHM = new List<float>();


    /// <summary>
    /// Sets a new depth while keeping the module's z centre in place. k is the new depth minus
    /// panelD, read before SubmitName overwrites panelD. Example with old z scale equal to panelD
    /// 0.5 and txt "600": k = 0.1, SubmitName moves the centre +0.05 to hold the lower-z face, and
    /// the step below moves it -0.05, so both faces move 0.05 outward. float.Parse throws on
    /// non-numeric text.
    /// </summary>
    public void changeDinBlock(string txt)
    {
        float k1 = MAIN.GOsellected.GetComponent<Panel>().panelD;
        float k = float.Parse(txt) / 1000 - k1;

        // Rotation is undone first so the scaling and z shifts act in the unrotated pose; the
        // matching Rotate at the end restores it.
        MAIN.GOsellected.transform.Rotate(Vector3.down, -MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
        SubmitName(txt);
        MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y, MAIN.GOsellected.transform.position.z - k / 2);
        print("k=" + k);
        print("zMove=" + zMove);

        MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
    }
    /// <summary>
    /// Returns silently on text that does not parse, and acts only when the selected Panel's
    /// GoParent has no parent.
    /// </summary>
    public void changeD(string txt)
    {
        float d;
        if (!float.TryParse(txt, out d)) return;
        if (MAIN.GOsellected.GetComponent<Panel>().GoParent.transform.parent == null) 
        {
            print("changeD=");
            MAIN.GOsellected.transform.Rotate(Vector3.down, -MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
            SubmitName(txt);
            // Unrotated modules keep the lower-z face fixed, as SubmitName leaves them; rotated
            // ones are shifted back by half of zMove so their centre stays put instead, e.g.
            // growth 0.1 moves them -0.05.
            if (MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle != 0)
            {
                MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y, MAIN.GOsellected.transform.position.z - zMove / 2);
            }
            MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
        }
    }
    /// <summary>
    /// The module part runs only when MAIN._issellected is set; the section branch below is checked
    /// separately, so both can apply in one call.
    /// </summary>
    private void SubmitName(string txt)
    {
        if (MAIN._issellected)
        {
            GO = MAIN.GOsellected;
            float k1 = GO.transform.localScale.z;
            float k5 = GO.transform.position.z;
            // The array also holds GO itself and inactive descendants, and the second loop reads
            // it again, so each part detached here is found there even after leaving GO's
            // hierarchy.
            Transform[] childs = GO.GetComponentsInChildren<Transform>(true); 

            foreach (Transform child in childs)
            {
                // These parts keep their own size or are repositioned by hand, so they are
                // unparented before GO is rescaled; if left attached, scaling GO along z would
                // stretch them.
                if (child.tag == "Door" || child.tag == "Door" || child.tag == "Foot" || child.name == "FT1" || child.name == "FT2" || child.name == "FB1" || child.name == "FB2" || child.name == "DR" || child.name == "DRB" || child.name == "FT" || child.name == "FB" || child.name == "VR" || child.name == "VL" || child.name == "HM" || child.name == "VM" || child.name == "BA" || child.tag == "Cam"
                     || child.name == "camRanhLeft" || child.name == "camRanhRight" || child.name == "camRanhTop" || child.name == "camRanhBottom" || child.tag=="Osnap")
                {
                    child.transform.parent = null;
                }
                if (child.name == "PG" || child.name == "FootFront" || child.name == "FootBack" || child.name == "TopFront" || child.name == "TopBack") 
                {
                    child.transform.parent = null;
                    print("PG unParent");
                }
                if (child.name == "Zone" || child.name == "Zone1" || child.name == "Zone2")
                {
                    child.transform.parent = null;
                }
            }
            GO.transform.localScale = new Vector3(GO.transform.localScale.x, GO.transform.localScale.y, System.Single.Parse(txt) / 1000);
            // Keeps the lower-z face fixed: with old scale 0.5 at k5 and new scale 0.6, the centre
            // goes to k5 + 0.05, so that face stays at k5 - 0.25 and the module grows toward +z.
            GO.transform.position = new Vector3(GO.transform.position.x, GO.transform.position.y, k5 + (GO.transform.localScale.z / 2 - k1 / 2));
            // k2 is the growth (0.1 in that example, negative when shrinking); parts on the +z
            // side move by k2, and parts spanning the depth grow by k2 and move k2/2.
            float k2 = GO.transform.localScale.z - k1;
            zMove = k2;
            GO.GetComponent<Panel>().panelD= float.Parse(txt) / 1000;

            if (GO.GetComponent<Panel>().modulType == "Wall")
            {
                GO.GetComponent<Panel>().panelD = float.Parse(txt) / 1000;
                GO.GetComponent<Panel>().D = GO.GetComponent<Panel>().panelD;
            }

            foreach (Transform child in childs)
            {
                if (child.name == "Zone" || child.name == "Zone1" || child.name == "Zone2") 
                {
                    // A zone's own descendants are detached before it is resized so they are not
                    // stretched, then reattached to their GoParent afterwards, except those tagged
                    // Osnap.
                    Transform[] children = child.GetComponentsInChildren<Transform>(true);
                    foreach (Transform childa in children)
                    {
                        childa.transform.parent = null;
                    }
                    child.transform.localScale = new Vector3(child.transform.localScale.x, child.transform.localScale.y, child.transform.localScale.z + k2);
                    child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y, child.transform.position.z + k2/2);
                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                    // The zone's stored depth follows its new scale, so the next depth change
                    // starts from the current value.
                    child.GetComponent<Panel>().panelD = child.GetComponent<Panel>().panelD + k2;
                    child.GetComponent<Panel>().D = child.GetComponent<Panel>().panelD;

                    foreach (Transform childa in children)
                    {
                        if (childa.tag != "Osnap") 
                        {
                            childa.transform.parent = childa.GetComponent<Panel>().GoParent.transform;
                        }  
                    }
                }
                if (child.tag == "Door" && child.name!="PG")
                {
                    // Doors are reset to their thickness panelT on z and go back under their zone
                    // rather than under GO.
                    child.transform.localScale = new Vector3(child.transform.localScale.x, child.transform.localScale.y, child.GetComponent<Panel>().panelT);
                    child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y, child.transform.position.z);
                    child.transform.parent = child.GetComponent<Panel>().ZoneParent.transform;
                    Panel.addPanelData(child.gameObject, GO);
                }
                if (child.name == "BA")
                {
                    child.transform.localScale = new Vector3(child.transform.localScale.x, child.transform.localScale.y, child.GetComponent<Panel>().panelD);
                    // The back panel's lower-z face is placed panelBackOverFloat inside GO's +z
                    // face, using its own depth panelD, so it follows the back of the resized
                    // module.
                    child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y, GO.transform.position.z + (GO.transform.localScale.z / 2 - GO.GetComponent<Panel>().panelBackOverFloat + child.GetComponent<Panel>().panelD / 2));
                    child.transform.parent = GO.transform;
                    Panel.addPanelData(child.gameObject, GO);
                }

                if (child.name == "DR" || child.name == "DRB")
                {
                    child.transform.parent = child.GetComponent<Panel>().ZoneParent.transform;
                }

                if (child.tag == "Foot") 
                {
                    if (child.name == "footCube")
                    {
                        // footCube is stretched to the full module depth and centred on it; its
                        // own children are detached first so they keep their size.
                        child.DetachChildren();
                        child.transform.localScale = new Vector3(child.transform.localScale.x, child.transform.localScale.y, GO.transform.localScale.z);
                        child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y, GO.transform.position.z);
                        child.transform.parent = child.GetComponent<Panel>().GoParent.transform;

                    }
                    // Back-side feet move with the +z face by k2; the front-side ones below are
                    // only reattached, because the lower-z face has not moved.
                    if (child.name == "Foot3" || child.name == "Foot4" || child.name == "FootW2" || child.name == "FootBack" || child.name == "TopBack")
                    {
                        child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y, child.transform.position.z + k2);
                        child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                    }
                    if (child.name == "Foot1" || child.name == "Foot2" || child.name == "FootW1")
                    {
                        child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                    }

                }
                if (child.name == "FootFront" || child.name == "TopFront")
                {
                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                }
                if (child.name == "FootBack" || child.name == "TopBack")
                {
                    child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y, child.transform.position.z + k2);
                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                }
                if (child.name == "FT2" || child.name == "FB2")
                {
                    child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y, child.transform.position.z + k2);
                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                    Panel.addPanelData(child.gameObject, GO);
                }
                if (child.name == "FT1" || child.name == "FB1")
                {
                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                }
                if (child.tag == "Cam")
                {
                    // The listed camera markers, and any whose GoParent is FT2 or FootBack, sit on
                    // the back side and move by k2; each Cam part is then reattached.
                    if (child.name == "camD15BT" || child.name == "camD15BB" || child.name == "camD15BL" || child.name == "camD15BR"
                            || child.name == "camD3TBL" || child.name == "camD3TBR" || child.name == "camD3TBT" || child.name == "camD3TBB" || child.GetComponent<Panel>().GoParent.name == "FT2"
                            || child.GetComponent<Panel>().GoParent.name == "FootBack") 
                    {
                       child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y, child.transform.position.z + k2);
                    }
                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                }
                if (child.name == "camRanhLeft" || child.name == "camRanhRight" || child.name == "camRanhTop" || child.name == "camRanhBottom") 
                {
                    child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y, child.transform.position.z + k2);
                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                }

                    if (child.name == "HM" || child.name == "VM")
                {
                    child.transform.localScale = new Vector3(child.transform.localScale.x, child.transform.localScale.y, child.transform.localScale.z + k2);
                    child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y, child.transform.position.z + k2 / 2);
                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                    Panel.addPanelData(child.gameObject, GO);
                }
                if (child.name == "FT" || child.name == "FB" || child.name == "VR" || child.name == "VL")
                {
                    // The new z scale is the part's stored panelD plus k2, and the part moves k2/2
                    // so its lower-z face stays with GO's.
                    child.transform.localScale = new Vector3(child.transform.localScale.x, child.transform.localScale.y, child.GetComponent<Panel>().panelD + k2);
                    child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y, child.transform.position.z + k2 / 2);
                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                    Panel.addPanelData(child.gameObject, GO);
                }
                if (child.name == "P")
                {
                    // Non-wall panels have their data refreshed and panelH set from D whether they
                    // run H or V; wall panels only take the new depth as panelD.
                    if (child.GetComponent<Panel>().panelType != "Wall")
                    {
                        Panel.addPanelData(child.gameObject, GO);
                        if (child.GetComponent<Panel>().panelDirection == "H") 
                        {
                            child.GetComponent<Panel>().panelH = child.GetComponent<Panel>().D;
                        }
                        if (child.GetComponent<Panel>().panelDirection == "V")
                        {
                            child.GetComponent<Panel>().panelH = child.GetComponent<Panel>().D;
                        }

                        Panel.addPanelData(child.gameObject, GO);
                    }
                    if (child.GetComponent<Panel>().panelType == "Wall")
                    {
                        child.GetComponent<Panel>().panelD = System.Single.Parse(txt) / 1000;
                    }                   
                }
            }
        }
        // Section branch, skipped for a zero value: the growth k3 is the new depth minus the
        // section's stored D, the z scale grows by k3, and the centre moves k3/2 to hold the
        // lower-z face.
        if (MAIN._issellectedSection&& System.Single.Parse(txt)!=0)
        {
            GO = MAIN.SECTIONsellected;
            float k1 = (System.Single.Parse(txt) / 1000);
            float k2 = MAIN.SECTIONsellected.GetComponent<Panel>().D;
            float k3 = k1 - k2;
            // The x scale is set to the width of the renderer's world-space bounds.
            GO.transform.localScale = new Vector3(GO.GetComponent<Renderer>().bounds.size.x, GO.transform.localScale.y, GO.transform.localScale.z + k3);
            GO.transform.position = new Vector3(GO.transform.position.x, GO.transform.position.y, GO.transform.position.z + k3 / 2);
            Panel.addPanelData(GO.gameObject, GO); 
        }
     

    }



}
