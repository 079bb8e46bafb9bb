/*
 * Resizes the back panel of the selected cabinet unit from a text value in millimetres, which both
 * methods divide by 1000 before use. BackEdit changes the back's thickness. BackOverEdit changes
 * how far the back is set in from the rear and stretches or moves the surrounding parts by the
 * difference. Both act only when MAIN reports a unit rather than a single panel as selected, and
 * they read stored sizes and parent links from Panel components on the children. Parts are
 * detached before they are scaled or moved and reattached afterwards, so a change to a parent
 * neither carries nor distorts its children.
 */
using UnityEngine;
using UnityEngine.UI;


public class FrameBackEdit : MonoBehaviour
{
    public static InputField infFrameBack;
    /// <summary>
    /// Static, so every instance shares it. BackOverEdit sets it to the selected unit, and it still
    /// holds that unit after the call.
    /// </summary>
    static GameObject GO;
    void Start()
    {


    }

    /// <summary>
    /// txt is the new back thickness in millimetres, so "8" becomes 0.008. Zero is ignored, and
    /// non-numeric text makes float.Parse throw before anything changes.
    /// </summary>
    public void BackEdit(string txt)

    {
        if (MAIN._issellected && !MAIN._issellectedPanel && float.Parse(txt) != 0)

        {
            float temp_back = float.Parse(txt) / 1000;
            // The old thickness is read before any field is updated because the position shift
            // below needs both the old and the new value.
            float oldBackThick = MAIN.GOsellected.GetComponent<Panel>().modulBack;
            print("oldBackThick=" + oldBackThick);

            // Passing true includes inactive children, and the array also holds the unit itself.
            // The list is fixed before the loop, so reparenting inside the loop does not change
            // which transforms are visited.
            Transform[] trans = (MAIN.GOsellected.GetComponentsInChildren<Transform>(true));
            foreach (Transform td in trans)
            {
                if (td.name == "BA")
                {
                    // Detached, the part's localScale is no longer combined with a parent's scale,
                    // so the z scale set below is the thickness itself.
                    td.transform.parent = null;
                    Transform[] trans1 = (td.GetComponentsInChildren<Transform>(true));
                    td.transform.localScale = new Vector3(td.transform.localScale.x, td.transform.localScale.y, temp_back);
                    // Scaling about the centre moves each face by half the change, and this shift
                    // keeps the lower-z face fixed. With an old thickness of 0.018 and a new one
                    // of 0.008, the shift is 0.004 - 0.009 = -0.005.
                    td.transform.position = new Vector3(td.transform.position.x, td.transform.position.y, td.transform.position.z + temp_back / 2 - oldBackThick/2);
                    td.GetComponent<Panel>().modulBack = temp_back;
                       td.GetComponent<Panel>().panelT = temp_back;
                    td.GetComponent<Panel>().D = temp_back;
                    MAIN.GOsellected.GetComponent<Panel>().modulBack = temp_back;
                    foreach (Transform td1 in trans1)
                    {
                        if (td1.tag == "CamClone")
                        {

                            td1.GetComponent<Panel>().panelD = temp_back;
                        }
                    }
                    // Unity keeps world placement when a parent is set, so the resized back stays
                    // where it was placed.
                    td.transform.parent = MAIN.GOsellected.transform;

                }
                // Every transform not tagged Drawer, including the unit itself and BA, gets the
                // new value. Each one needs a Panel, or GetComponent returns null here.
                if (td.tag != "Drawer")
                {
                    td.GetComponent<Panel>().modulBack = temp_back;
                }
            }
        }
    }

    /// <summary>
    /// txt is the new recess in millimetres. Unlike BackEdit, zero is accepted.
    /// </summary>
    public void BackOverEdit(string txt)

    {
        print("BackOverEdit=");
        if (MAIN._issellected && !MAIN._issellectedPanel)

        {
            float temp_back = float.Parse(txt) / 1000;
            GO = MAIN.GOsellected;

            Transform[] trans = (GO.GetComponentsInChildren<Transform>(true));
            foreach (Transform td in trans)
            {
                // The first pass only detaches parts, so that moving one part later cannot drag
                // another part that is still under it.
                if ((td.tag == "Door") || td.name == "FT1" || td.name == "FT2" || td.name == "FB1" || td.name == "FB2" || td.name == "DR" || td.name == "DRB" || td.name == "FT" || td.name == "FB" || td.name == "VR" || td.name == "VL" || td.name == "HM" || td.name == "VM" || td.name == "BA" ||
                     td.name == "camRanhLeft" || td.name == "camRanhRight" || td.name == "camRanhTop" || td.name == "camRanhBottom")
                {
                    td.transform.parent = null;
                }
                if (td.name == "PG")
                {
                    td.transform.parent = null;
                    print("PG unParent");
                }
                if (td.name == "Zone" || td.name == "Zone1" || td.name == "Zone2")
                {
                    td.transform.parent = null;
                }
            }
            // This is how much the recess shrinks. An old value of 0.05 and a new one of 0.02 give
            // 0.03, so rear parts lengthen by 0.03 and the back moves 0.03. A deeper recess gives
            // a negative value and reverses both. It depends on panelBackOverFloat holding the
            // last applied value.
            float panelbAckLength = GO.GetComponent<Panel>().panelBackOverFloat - temp_back;
            foreach (Transform td in trans)
            {
                if (td.name == "Zone" || td.name == "Zone1" || td.name == "Zone2")
                {
                    // Every transform under the unit is detached so the zone can be stretched
                    // alone. Each is then returned to its Panel.GoParent, which every one of them
                    // needs.
                    Transform[] trans1 = (GO.GetComponentsInChildren<Transform>(true));
                    foreach (Transform td1 in trans1)
                    {
                        td1.transform.parent = null;
                    }
                    td.transform.localScale = new Vector3(td.transform.localScale.x, td.transform.localScale.y, td.transform.localScale.z + panelbAckLength);
                    // The half-length shift keeps the lower-z face in place while the other face
                    // moves the full amount, like the thickness shift in BackEdit.
                    td.transform.position = new Vector3(td.transform.position.x, td.transform.position.y, td.transform.position.z + panelbAckLength / 2);
                    td.transform.parent = td.GetComponent<Panel>().GoParent.transform;
                    foreach (Transform td1 in trans1)
                    {
                        td1.transform.parent = td1.GetComponent<Panel>().GoParent.transform;
                    }

                }

                if (td.tag == "Door" && td.name != "PG")
                {
                    // The door's z scale is reset to its stored thickness, and the door goes back
                    // under its zone rather than under the unit.
                    td.transform.localScale = new Vector3(td.transform.localScale.x, td.transform.localScale.y, td.GetComponent<Panel>().panelT);
                    td.transform.position = new Vector3(td.transform.position.x, td.transform.position.y, td.transform.position.z);
                    td.transform.parent = td.GetComponent<Panel>().ZoneParent.transform;
                    Panel.addPanelData(td.gameObject, GO);
                }

                if (td.name == "BA")
                {
                    // The back is moved by the full difference without changing its thickness, so
                    // it stays against the stretched edges.
                    td.transform.position = new Vector3(td.transform.position.x, td.transform.position.y, td.transform.position.z + panelbAckLength);
                    td.transform.parent = GO.transform;
                    Panel.addPanelData(td.gameObject, GO);
                    // The back records the new recess as well as the unit, which is updated at the
                    // end.
                    td.GetComponent<Panel>().panelBackOverFloat = temp_back;
                }
                if (td.name == "DR" || td.name == "DRB")
                {
                    td.transform.parent = td.GetComponent<Panel>().ZoneParent.transform;
                }



                // These frames move only when they are marked as being affected by the back
                // recess; they go back under the unit and their panel data is refreshed either way.
                if (td.name == "FT2" || td.name == "FB2")
                {
                    if (td.GetComponent<Panel>().panelBackOver)
                    {
                        td.transform.position = new Vector3(td.transform.position.x, td.transform.position.y, td.transform.position.z + panelbAckLength);
                    }
                    td.transform.parent = td.GetComponent<Panel>().GoParent.transform;
                    Panel.addPanelData(td.gameObject, GO);
                }
                // These frames are only reattached and are never moved here.
                if (td.name == "FT1" || td.name == "FB1")
                {

                    td.transform.parent = td.GetComponent<Panel>().GoParent.transform;
                }

                if (td.name == "camRanhLeft" || td.name == "camRanhRight" || td.name == "camRanhTop" || td.name == "camRanhBottom")
                {
                    // These parts shift by the full difference without being scaled.
                    td.transform.position = new Vector3(td.transform.position.x, td.transform.position.y, td.transform.position.z + panelbAckLength);
                    td.transform.parent = td.GetComponent<Panel>().GoParent.transform;

                }

                if (td.name == "HM" || td.name == "VM")
                {
                    // Cam children are detached first so the stretch below does not scale them.
                    Transform[] trans1 = (td.GetComponentsInChildren<Transform>(true));
                    foreach (Transform td1 in trans1)
                    {
                        if (td1.tag == "Cam")
                        {
                            

                            td1.transform.parent = null;
                        }
                    }
                        td.transform.localScale = new Vector3(td.transform.localScale.x, td.transform.localScale.y, td.transform.localScale.z + panelbAckLength);
                    td.transform.position = new Vector3(td.transform.position.x, td.transform.position.y, td.transform.position.z + panelbAckLength / 2);
                    td.transform.parent = td.GetComponent<Panel>().GoParent.transform;
                    Panel.addPanelData(td.gameObject, GO);

                    foreach (Transform td1 in trans1)
                    {
                        if (td1.tag == "Cam")
                        {
                            // Only these named cams move with the back face by the full
                            // difference. All other cams keep their world position.
                            if (td1.name == "camD15BT" || td1.name == "camD15BB" || td1.name == "camD15BL" || td1.name == "camD15BR"||
                                td1.name == "camD3TBL" || td1.name == "camD3TBR" || td1.name == "camD3TBT" || td1.name == "camD3TBB")
                            {
                                td1.transform.position = new Vector3(td1.transform.position.x, td1.transform.position.y, td1.transform.position.z + panelbAckLength);
                            }
                            td1.transform.parent = td1.GetComponent<Panel>().GoParent.transform;

                        }
                    }
                }

                if (td.name == "FT" || td.name == "FB" || td.name == "VR" || td.name == "VL")
                {
                    // These frames stretch only when flagged. Their new depth is built from the
                    // stored D plus the difference, not from the current scale.
                    if (td.GetComponent<Panel>().panelBackOver)

                    {
                        Transform[] trans1 = (td.GetComponentsInChildren<Transform>(true));
                        foreach (Transform td1 in trans1)
                        {
                            if (td1.tag == "Cam")
                            {
                               
                                td1.transform.parent = null;
                            }
                        }
                        // A cam tagged Cam that is directly under the unit is not handled here,
                        // because only this frame's own children were detached.
                        td.transform.localScale = new Vector3(td.transform.localScale.x, td.transform.localScale.y, td.GetComponent<Panel>().D + panelbAckLength);
                        td.transform.position = new Vector3(td.transform.position.x, td.transform.position.y, td.transform.position.z + panelbAckLength / 2);
                        td.transform.parent = td.GetComponent<Panel>().GoParent.transform;
                      
                        foreach (Transform td1 in trans1)
                        {
                            if (td1.tag == "Cam")
                            {
                                if (td1.name == "camD15BT" || td1.name == "camD15BB" || td1.name == "camD15BL" || td1.name == "camD15BR"||
                              td1.name == "camD3TBL" || td1.name == "camD3TBR" || td1.name == "camD3TBT" || td1.name == "camD3TBB")
                                {
                                    td1.transform.position = new Vector3(td1.transform.position.x, td1.transform.position.y, td1.transform.position.z + panelbAckLength);
                                }
                                td1.transform.parent = td1.GetComponent<Panel>().GoParent.transform;

                            }
                        }
                    }
                        // Data is refreshed and the part reattached whether or not it was
                        // stretched.
                        Panel.addPanelData(td.gameObject, GO);
                    td.transform.parent = td.GetComponent<Panel>().GoParent.transform;
                }
                if (td.name == "PG")
                {

                    td.transform.parent = td.GetComponent<Panel>().GoParent.transform;
                    print("PG unParent");
                }
               
                   
                
                    // This runs for every visited transform, so parts already refreshed above are
                    // refreshed again after they are reattached.
                    Panel.addPanelData(td.gameObject, GO);



            }



            // Storing the new recess on the unit makes the next call compute its difference from
            // this value.
            MAIN.GOsellected.GetComponent<Panel>().panelBackOverFloat = temp_back;
        }
    }


}
