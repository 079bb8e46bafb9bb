/*
 * Builds four equal doors side by side across the front of the selected unit's Zone child and
 * registers each one as a panel of the selection. Each method checks the selection state in MAIN,
 * copies the panel thickness into the shared field t and the Zone child into the shared field
 * mainZone, then derives the opening size X by Y from the zone bounds and the frame type. From
 * that size it computes the four door sizes and positions, using the shared fields gap1 and gap2
 * for spacing. Each door is then given its material, its links to the zone and its handle. D4 and
 * D4H run identical steps and differ only in the names they give the four doors.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class DDDDD : MonoBehaviour {




    /// <summary>
    /// In frame types F2, F4 and F5, gap1 is subtracted three times from each door width. In the
    /// other types it is subtracted twice from both width and height.
    /// </summary>
    /// <summary>
    /// gap2 only affects door height, and only for frame types F2, F4 and F5.
    /// </summary>

    public void D4(string doorType, string handleType, string handleLocationRight, string handleLocationLeft)
    {
        // Nothing happens unless there is a selection that is neither a zone nor a door. The code
        // below reads the selection's Panel component and a child named Zone without null checks,
        // so the selected object needs both.
        if (MAIN._issellected == true)
        {
            if (MAIN._issellectedZone == false && MAIN._issellectedDoor == false)
            {
                // t is a shared field. Every later size and position uses it: it becomes the door
                // depth, the frame allowance and the vertical shift.
                t = MAIN.GOsellected.GetComponent<Panel>().panelT;
                // The true argument includes inactive children. The array also holds the selected
                // object's own transform.
                Transform[] allChildren = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
                foreach (Transform child in allChildren)
                {
                    // Each match overwrites mainZone, so if several children are named Zone, the
                    // last one in the array wins. If none is, mainZone keeps whatever an earlier
                    // call left in it.
                    if (child.name == "Zone")
                    {
                        mainZone = child;
                        mainZone.GetComponent<ParentChild>().parentID = child.GetComponent<ParentChild>().parentID;
                    }
                }

                // X and Y start as the zone's bounding box grown by t on each side. Z is the
                // zone's depth and is used only to put the doors against its face.
                float X = mainZone.GetComponent<Renderer>().bounds.size.x + 2 * t;
                float Y = mainZone.GetComponent<Renderer>().bounds.size.y + 2 * t;
                float Z = mainZone.GetComponent<Renderer>().bounds.size.z;

                // These tests run separately on one frameType string, so at most one trim applies.
                // Example with zone bounds 1.2 by 0.8 and t = 0.018: X and Y start at 1.236 by
                // 0.836. F2 and F4 give 1.2 by 0.8, F3 gives 1.236 by 0.818, F5 gives 1.2 by
                // 0.818, and any other type keeps 1.236 by 0.836.
                if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2")
                {
                    X = X - 2 * t;
                    Y = Y - 2 * t;
                }
                if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3")
                {

                    Y = Y - 1 * t;
                }

                if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F4")
                {
                    X = X - 2 * t;
                    Y = Y - 2 * t;
                }
                if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
                {
                    X = X - 2 * t;
                    Y = Y - 1 * t;
                }


                // Door one is the outer left door. A cube primitive is one unit on each side, so
                // the localScale set below is the door's size before it is parented.
                GameObject door1LeftSet = GameObject.CreatePrimitive(PrimitiveType.Cube);
                // The door is t deep and centred at zone z minus (Z/2 + t/2 + 0.0001). That puts
                // its back face 0.0001 beyond the zone's face on the minus-Z side, so the two
                // faces never share a plane. All four doors use this same z.
                float P1Z = mainZone.transform.position.z - (Z / 2 + t / 2 + 0.0001f * (1));
                // Example for F2 with X = 1.2, Y = 0.8, gap1 = 0.002 and gap2 = 0.003: the door is
                // 0.3 - 0.006 = 0.294 wide and 0.8 - 0.006 = 0.794 high.
                if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
                {
                    door1LeftSet.transform.localScale = new Vector3((X / 4) - 3 * gap1, Y - 2 * gap2, t);
                }
                else
                {
                    door1LeftSet.transform.localScale = new Vector3((X / 4) - 2 * gap1, Y - 2 * gap1, t);
                }
                // F3 and F5 removed only one t from height, so Y is the zone height plus t.
                // Dropping the centre by t/2 keeps the door's top edge level with the zone's top,
                // less the height gap, and puts its bottom edge t below the zone's bottom.
                if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
                {
                    // The x offset is measured from the selected object's x, not the zone's. It
                    // equals 3X/8 - gap1/2, which is 0.449 for X = 1.2 and gap1 = 0.002. With the
                    // inner doors at plus or minus 0.149, the centres run -0.449, -0.149, 0.149,
                    // 0.449: each outer door is 0.3 from its inner neighbour, and the two inner
                    // doors are 0.298 apart.
                    door1LeftSet.transform.position = new Vector3(MAIN.GOsellected.transform.position.x - ((X / 4) + X / 8 - gap1 / 2), mainZone.transform.position.y - t / 2, P1Z);
                }
                else
                {
                    door1LeftSet.transform.position = new Vector3(MAIN.GOsellected.transform.position.x - ((X / 4) + X / 8 - gap1 / 2), mainZone.transform.position.y, P1Z);
                }

                // The renderer material and the Panel fields panelMaterial and panelMat set below
                // describe the same finish, once as a material object and once as a name string.
                door1LeftSet.GetComponent<Renderer>().material = MAIN.matMS101G;
                // Only the name tells the four doors apart. All four share the tag Door and layer
                // 8.
                door1LeftSet.name = "D4L";
                door1LeftSet.tag = "Door";
                door1LeftSet.layer = 8;

                // Assigning transform.parent keeps the world position, rotation and scale. The
                // door therefore stays where it was computed, and its localScale is re-expressed
                // relative to the zone's scale.
                door1LeftSet.transform.parent = mainZone.transform;
                // Each door is flagged as both parent and child, and its parentID is its own
                // instance ID. Its childID is copied from the zone's parentID, which links the
                // door back to the zone that holds it.
                door1LeftSet.AddComponent<ParentChild>().isParent = true;
                door1LeftSet.GetComponent<ParentChild>().isChild = true;
                door1LeftSet.GetComponent<ParentChild>().parentID = door1LeftSet.GetInstanceID();
                door1LeftSet.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;

                // The lines after this call read the door's Panel, and a fresh cube has none. They
                // therefore rely on this call having attached it, with the selected object passed
                // as the source.
                Panel.addPanelData(door1LeftSet, MAIN.GOsellected);
                door1LeftSet.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
                door1LeftSet.GetComponent<Panel>().panelMat = "MS101G";
                door1LeftSet.GetComponent<Panel>().GoParent = mainZone.transform.gameObject;
                // doorIn is false for all four doors that these methods create.
                door1LeftSet.GetComponent<Panel>().doorIn = false;
                door1LeftSet.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
                // This later assignment decides the value, so GoParent ends as the selected
                // object, while ZoneParent holds the zone.
                door1LeftSet.GetComponent<Panel>().GoParent = MAIN.GOsellected;

                // The outer left door gets handleLocationRight. Across the four doors the choices
                // are: left outer right, right outer left, inner left left, inner right right. The
                // numeric arguments are the same for every door.
                door1LeftSet.AddComponent<Handle>().HandleCylinder(doorType, handleLocationRight, 0.02f, 0.03f, 0.02f, 0, door1LeftSet);


                // Door two is the outer right door. It mirrors door one, with the same size and z,
                // and adds the x offset instead of subtracting it.
                GameObject door1LeftSet2 = GameObject.CreatePrimitive(PrimitiveType.Cube);
                float P2Z = mainZone.transform.position.z - (Z / 2 + t / 2 + 0.0001f * (1));
                if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
                {
                    door1LeftSet2.transform.localScale = new Vector3((X / 4) - 3 * gap1, Y - 2 * gap2, t);
                }
                else
                {
                    door1LeftSet2.transform.localScale = new Vector3((X / 4) - 2 * gap1, Y - 2 * gap1, t);
                }
                if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
                {
                    // The same t/2 drop for F3 and F5 keeps all four doors at one height, so their
                    // top edges line up.
                    door1LeftSet2.transform.position = new Vector3(MAIN.GOsellected.transform.position.x + ((X / 4) + X / 8 - gap1 / 2), mainZone.transform.position.y - t / 2, P2Z);
                }
                else
                {
                    door1LeftSet2.transform.position = new Vector3(MAIN.GOsellected.transform.position.x + ((X / 4) + X / 8 - gap1 / 2), mainZone.transform.position.y, P2Z);
                }

                door1LeftSet2.GetComponent<Renderer>().material = MAIN.matMS101G;
                door1LeftSet2.name = "D4R";
                door1LeftSet2.tag = "Door";
                door1LeftSet2.layer = 8;

                // Like door one, this door is parented only after its size and place are fixed, so
                // the scale set above stays its world size.
                door1LeftSet2.transform.parent = mainZone.transform;
                door1LeftSet2.AddComponent<ParentChild>().isParent = true;
                door1LeftSet2.GetComponent<ParentChild>().isChild = true;
                door1LeftSet2.GetComponent<ParentChild>().parentID = door1LeftSet2.GetInstanceID();
                door1LeftSet2.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;

                Panel.addPanelData(door1LeftSet2, MAIN.GOsellected);
                door1LeftSet2.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
                door1LeftSet2.GetComponent<Panel>().panelMat = "MS101G";
                door1LeftSet2.GetComponent<Panel>().doorIn = false;
                door1LeftSet2.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
                door1LeftSet2.GetComponent<Panel>().GoParent = mainZone.gameObject;
                door1LeftSet2.GetComponent<Panel>().GoParent = MAIN.GOsellected;

                // The outer right door takes handleLocationLeft, the opposite choice from the
                // outer left door.
                door1LeftSet2.AddComponent<Handle>().HandleCylinder(doorType, handleLocationLeft, 0.02f, 0.03f, 0.02f, 0, door1LeftSet2);


                // Door three is the inner left door. Its centre is X/8 - gap1/2 left of the
                // selection, which is 0.149 for X = 1.2 and gap1 = 0.002.
                GameObject door1LeftSet3 = GameObject.CreatePrimitive(PrimitiveType.Cube);
                float P3Z = mainZone.transform.position.z - (Z / 2 + t / 2 + 0.0001f * (1));
                if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
                {
                    door1LeftSet3.transform.localScale = new Vector3((X / 4) - 3 * gap1, Y - 2 * gap2, t);
                }
                else
                {
                    door1LeftSet3.transform.localScale = new Vector3((X / 4) - 2 * gap1, Y - 2 * gap1, t);
                }
                if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
                {
                    // With the width X/4 - 3 gap1 used by F2, F4 and F5, the gap between the two
                    // inner doors is 2(X/8 - gap1/2) - (X/4 - 3 gap1) = 2 gap1. That is 0.004 for
                    // gap1 = 0.002.
                    door1LeftSet3.transform.position = new Vector3(MAIN.GOsellected.transform.position.x - (X / 8 - gap1 / 2), mainZone.transform.position.y - t / 2, P3Z);
                }
                else
                {
                    door1LeftSet3.transform.position = new Vector3(MAIN.GOsellected.transform.position.x - (X / 8 - gap1 / 2), mainZone.transform.position.y, P3Z);
                }
                door1LeftSet3.GetComponent<Renderer>().material = MAIN.matMS101G;

                door1LeftSet3.name = "D4M1";
                door1LeftSet3.tag = "Door";
                door1LeftSet3.layer = 8;

                door1LeftSet3.transform.parent = mainZone.transform;
                door1LeftSet3.AddComponent<ParentChild>().isParent = true;
                door1LeftSet3.GetComponent<ParentChild>().isChild = true;
                door1LeftSet3.GetComponent<ParentChild>().parentID = door1LeftSet3.GetInstanceID();
                door1LeftSet3.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;

                Panel.addPanelData(door1LeftSet3, MAIN.GOsellected);
                door1LeftSet3.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
                door1LeftSet3.GetComponent<Panel>().panelMat = "MS101G";
                door1LeftSet3.GetComponent<Panel>().doorIn = false;
                door1LeftSet3.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
                door1LeftSet3.GetComponent<Panel>().GoParent = mainZone.gameObject;
                door1LeftSet3.GetComponent<Panel>().GoParent = MAIN.GOsellected;

                // The inner left door takes handleLocationLeft, the same argument as the outer
                // right door.
                door1LeftSet3.AddComponent<Handle>().HandleCylinder(doorType, handleLocationLeft, 0.02f, 0.03f, 0.02f, 0, door1LeftSet3);

                // Door four is the inner right door, the mirror of door three at plus (X/8 -
                // gap1/2).
                GameObject door1LeftSet4 = GameObject.CreatePrimitive(PrimitiveType.Cube);
                float P4Z = mainZone.transform.position.z - (Z / 2 + t / 2 + 0.0001f * (1));
                if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
                {
                    door1LeftSet4.transform.localScale = new Vector3((X / 4) - 3 * gap1, Y - 2 * gap2, t);
                }
                else
                {
                    door1LeftSet4.transform.localScale = new Vector3((X / 4) - 2 * gap1, Y - 2 * gap1, t);
                }
                if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
                {
                    door1LeftSet4.transform.position = new Vector3(MAIN.GOsellected.transform.position.x + (X / 8 - gap1 / 2), mainZone.transform.position.y - t / 2, P4Z);
                }
                else
                {
                    door1LeftSet4.transform.position = new Vector3(MAIN.GOsellected.transform.position.x + (X / 8 - gap1 / 2), mainZone.transform.position.y, P4Z);
                }
                door1LeftSet4.GetComponent<Renderer>().material = MAIN.matMS101G;

                door1LeftSet4.name = "D4M2";
                door1LeftSet4.tag = "Door";
                door1LeftSet4.layer = 8;

                door1LeftSet4.transform.parent = mainZone.transform;
                door1LeftSet4.AddComponent<ParentChild>().isParent = true;
                door1LeftSet4.GetComponent<ParentChild>().isChild = true;
                door1LeftSet4.GetComponent<ParentChild>().parentID = door1LeftSet4.GetInstanceID();
                door1LeftSet4.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;

                Panel.addPanelData(door1LeftSet4, MAIN.GOsellected);
                door1LeftSet4.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
                door1LeftSet4.GetComponent<Panel>().panelMat = "MS101G";
                door1LeftSet4.GetComponent<Panel>().doorIn = false;
                door1LeftSet4.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
                door1LeftSet4.GetComponent<Panel>().GoParent = mainZone.gameObject;
                door1LeftSet4.GetComponent<Panel>().GoParent = MAIN.GOsellected;

                // The inner right door takes handleLocationRight, the same argument as the outer
                // left door.
                door1LeftSet4.AddComponent<Handle>().HandleCylinder(doorType, handleLocationRight, 0.02f, 0.03f, 0.02f, 0, door1LeftSet4);
            }
        }
    }

    /// <summary>
    /// Builds the same four doors as D4, with identical guard, sizing, placement, material, links
    /// and handle arguments. The only difference is the names: D4HL, D4HR, D4HM1 and D4HM2. Code
    /// that looks doors up by name is the only thing that can tell the two results apart.
    /// </summary>
    public void D4H(string doorType, string handleType, string handleLocationRight, string handleLocationLeft)
    {
        // The guard matches D4's: a missing selection, or a zone or door selection, returns
        // without creating anything.
        if (MAIN._issellected == true)
        {
            if (MAIN._issellectedZone == false && MAIN._issellectedDoor == false)
            {
                // Like D4, this overwrites the shared fields t and mainZone, so after the call
                // they describe this selection.
                t = MAIN.GOsellected.GetComponent<Panel>().panelT;
                Transform[] allChildren = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
                foreach (Transform child in allChildren)
                {
                    if (child.name == "Zone")
                    {
                        mainZone = child;
                        mainZone.GetComponent<ParentChild>().parentID = child.GetComponent<ParentChild>().parentID;
                    }
                }

                // Renderer.bounds is a world-space axis-aligned box. A rotated zone therefore
                // yields the extent of that box on the world axes, not the zone's own edge
                // lengths.
                float X = mainZone.GetComponent<Renderer>().bounds.size.x + 2 * t;
                float Y = mainZone.GetComponent<Renderer>().bounds.size.y + 2 * t;
                float Z = mainZone.GetComponent<Renderer>().bounds.size.z;

                // The trims match D4's. Only a frameType exactly equal to F2, F3, F4 or F5 changes
                // X or Y, because the comparison is an exact string match.
                if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2")
                {
                    X = X - 2 * t;
                    Y = Y - 2 * t;
                }
                if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3")
                {

                    Y = Y - 1 * t;
                }
                if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F4")
                {
                    X = X - 2 * t;
                    Y = Y - 2 * t;
                }
                if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
                {
                    X = X - 2 * t;
                    Y = Y - 1 * t;
                }


                // Outer left door, sized and placed as D4's outer left door.
                GameObject door1LeftSet = GameObject.CreatePrimitive(PrimitiveType.Cube);
                float P1Z = mainZone.transform.position.z - (Z / 2 + t / 2 + 0.0001f * (1));
                // Example for a type outside F2, F4 and F5 with no trim, X = 1.236 and gap1 =
                // 0.002: the width is 0.309 - 0.004 = 0.305, and the height is Y - 0.004, since
                // gap1 stands in for the height gap here.
                if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
                {
                    door1LeftSet.transform.localScale = new Vector3((X / 4) - 3 * gap1, Y - 2 * gap2, t);
                }
                else
                {
                    door1LeftSet.transform.localScale = new Vector3((X / 4) - 2 * gap1, Y - 2 * gap1, t);
                }
                if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
                {
                    // For F5 the height gap comes from gap2 while the t/2 drop is the same as for
                    // F3, so only the gap term differs between those two types.
                    door1LeftSet.transform.position = new Vector3(MAIN.GOsellected.transform.position.x - ((X / 4) + X / 8 - gap1 / 2), mainZone.transform.position.y - t / 2, P1Z);
                }
                else
                {
                    door1LeftSet.transform.position = new Vector3(MAIN.GOsellected.transform.position.x - ((X / 4) + X / 8 - gap1 / 2), mainZone.transform.position.y, P1Z);
                }

                door1LeftSet.GetComponent<Renderer>().material = MAIN.matMS101G;
                door1LeftSet.name = "D4HL";
                door1LeftSet.tag = "Door";
                door1LeftSet.layer = 8;

                // The links to the zone are set after parenting. The zone's ParentChild must
                // therefore exist, or reading its parentID fails.
                door1LeftSet.transform.parent = mainZone.transform;
                door1LeftSet.AddComponent<ParentChild>().isParent = true;
                door1LeftSet.GetComponent<ParentChild>().isChild = true;
                door1LeftSet.GetComponent<ParentChild>().parentID = door1LeftSet.GetInstanceID();
                door1LeftSet.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;

                Panel.addPanelData(door1LeftSet, MAIN.GOsellected);
                door1LeftSet.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
                door1LeftSet.GetComponent<Panel>().panelMat = "MS101G";
                door1LeftSet.GetComponent<Panel>().GoParent = mainZone.transform.gameObject;
                door1LeftSet.GetComponent<Panel>().doorIn = false;
                door1LeftSet.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
                door1LeftSet.GetComponent<Panel>().GoParent = MAIN.GOsellected;
                // As in D4, the outer left door gets handleLocationRight.
                door1LeftSet.AddComponent<Handle>().HandleCylinder(doorType, handleLocationRight, 0.02f, 0.03f, 0.02f, 0, door1LeftSet);


                // Outer right door, mirrored from the outer left door about the selection's x.
                GameObject door1LeftSet2 = GameObject.CreatePrimitive(PrimitiveType.Cube);
                float P2Z = mainZone.transform.position.z - (Z / 2 + t / 2 + 0.0001f * (1));
                if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
                {
                    door1LeftSet2.transform.localScale = new Vector3((X / 4) - 3 * gap1, Y - 2 * gap2, t);
                }
                else
                {
                    door1LeftSet2.transform.localScale = new Vector3((X / 4) - 2 * gap1, Y - 2 * gap1, t);
                }
                if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
                {
                    door1LeftSet2.transform.position = new Vector3(MAIN.GOsellected.transform.position.x + ((X / 4) + X / 8 - gap1 / 2), mainZone.transform.position.y - t / 2, P2Z);
                }
                else
                {
                    door1LeftSet2.transform.position = new Vector3(MAIN.GOsellected.transform.position.x + ((X / 4) + X / 8 - gap1 / 2), mainZone.transform.position.y, P2Z);
                }

                door1LeftSet2.GetComponent<Renderer>().material = MAIN.matMS101G;
                door1LeftSet2.name = "D4HR";
                door1LeftSet2.tag = "Door";
                door1LeftSet2.layer = 8;

                door1LeftSet2.transform.parent = mainZone.transform;
                door1LeftSet2.AddComponent<ParentChild>().isParent = true;
                door1LeftSet2.GetComponent<ParentChild>().isChild = true;
                door1LeftSet2.GetComponent<ParentChild>().parentID = door1LeftSet2.GetInstanceID();
                door1LeftSet2.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;

                Panel.addPanelData(door1LeftSet2, MAIN.GOsellected);
                door1LeftSet2.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
                door1LeftSet2.GetComponent<Panel>().panelMat = "MS101G";
                door1LeftSet2.GetComponent<Panel>().doorIn = false;
                door1LeftSet2.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
                door1LeftSet2.GetComponent<Panel>().GoParent = mainZone.gameObject;
                door1LeftSet2.GetComponent<Panel>().GoParent = MAIN.GOsellected;

                // The outer right door gets handleLocationLeft.
                door1LeftSet2.AddComponent<Handle>().HandleCylinder(doorType, handleLocationLeft, 0.02f, 0.03f, 0.02f, 0, door1LeftSet2);

                // Inner left door, X/8 - gap1/2 left of the selection's x.
                GameObject door1LeftSet3 = GameObject.CreatePrimitive(PrimitiveType.Cube);
                float P3Z = mainZone.transform.position.z - (Z / 2 + t / 2 + 0.0001f * (1));
                if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
                {
                    door1LeftSet3.transform.localScale = new Vector3((X / 4) - 3 * gap1, Y - 2 * gap2, t);
                }
                else
                {
                    door1LeftSet3.transform.localScale = new Vector3((X / 4) - 2 * gap1, Y - 2 * gap1, t);
                }
                if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
                {
                    // Because every door centre is offset from the selection's x, the four doors
                    // straddle the selection's x. They line up with the zone only where the zone
                    // is centred on the selection in x.
                    door1LeftSet3.transform.position = new Vector3(MAIN.GOsellected.transform.position.x - (X / 8 - gap1 / 2), mainZone.transform.position.y - t / 2, P3Z);
                }
                else
                {
                    door1LeftSet3.transform.position = new Vector3(MAIN.GOsellected.transform.position.x - (X / 8 - gap1 / 2), mainZone.transform.position.y, P3Z);
                }

                door1LeftSet3.GetComponent<Renderer>().material = MAIN.matMS101G;

                door1LeftSet3.name = "D4HM1";
                door1LeftSet3.tag = "Door";
                door1LeftSet3.layer = 8;

                door1LeftSet3.transform.parent = mainZone.transform;
                door1LeftSet3.AddComponent<ParentChild>().isParent = true;
                door1LeftSet3.GetComponent<ParentChild>().isChild = true;
                door1LeftSet3.GetComponent<ParentChild>().parentID = door1LeftSet3.GetInstanceID();
                door1LeftSet3.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;

                Panel.addPanelData(door1LeftSet3, MAIN.GOsellected);
                door1LeftSet3.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
                door1LeftSet3.GetComponent<Panel>().panelMat = "MS101G";
                door1LeftSet3.GetComponent<Panel>().doorIn = false;
                door1LeftSet3.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
                door1LeftSet3.GetComponent<Panel>().GoParent = mainZone.gameObject;
                door1LeftSet3.GetComponent<Panel>().GoParent = MAIN.GOsellected;

                // The inner left door gets handleLocationLeft.
                door1LeftSet3.AddComponent<Handle>().HandleCylinder(doorType, handleLocationLeft, 0.02f, 0.03f, 0.02f, 0, door1LeftSet3);

                // Inner right door, X/8 - gap1/2 right of the selection's x.
                GameObject door1LeftSet4 = GameObject.CreatePrimitive(PrimitiveType.Cube);
                float P4Z = mainZone.transform.position.z - (Z / 2 + t / 2 + 0.0001f * (1));
                if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
                {
                    door1LeftSet4.transform.localScale = new Vector3((X / 4) - 3 * gap1, Y - 2 * gap2, t);
                }
                else
                {
                    door1LeftSet4.transform.localScale = new Vector3((X / 4) - 2 * gap1, Y - 2 * gap1, t);
                }
                if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
                {
                    door1LeftSet4.transform.position = new Vector3(MAIN.GOsellected.transform.position.x + (X / 8 - gap1 / 2), mainZone.transform.position.y - t / 2, P4Z);
                }
                else
                {
                    door1LeftSet4.transform.position = new Vector3(MAIN.GOsellected.transform.position.x + (X / 8 - gap1 / 2), mainZone.transform.position.y, P4Z);
                }
                door1LeftSet4.GetComponent<Renderer>().material = MAIN.matMS101G;

                door1LeftSet4.name = "D4HM2";
                door1LeftSet4.tag = "Door";
                door1LeftSet4.layer = 8;

                // Parenting to the zone puts each door under the Zone child, while Panel.GoParent
                // names the selection itself.
                door1LeftSet4.transform.parent = mainZone.transform;
                door1LeftSet4.AddComponent<ParentChild>().isParent = true;
                door1LeftSet4.GetComponent<ParentChild>().isChild = true;
                door1LeftSet4.GetComponent<ParentChild>().parentID = door1LeftSet4.GetInstanceID();
                door1LeftSet4.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;

                Panel.addPanelData(door1LeftSet4, MAIN.GOsellected);
                door1LeftSet4.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
                door1LeftSet4.GetComponent<Panel>().panelMat = "MS101G";
                door1LeftSet4.GetComponent<Panel>().doorIn = false;
                door1LeftSet4.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
                door1LeftSet4.GetComponent<Panel>().GoParent = mainZone.gameObject;
                door1LeftSet4.GetComponent<Panel>().GoParent = MAIN.GOsellected;

                // The inner right door gets handleLocationRight, which closes the same handle
                // pattern that D4 uses.
                door1LeftSet4.AddComponent<Handle>().HandleCylinder(doorType, handleLocationRight, 0.02f, 0.03f, 0.02f, 0, door1LeftSet4);
            }
        }
    }
}
