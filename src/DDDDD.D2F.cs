/*
 * Splits or fills a space with two side-by-side door leaves, and picks what to split from the
 * selection flags in MAIN. With a door selected, the door's own bounds are halved and the old door
 * is destroyed. With only a compartment selected, the leaves are sized from that compartment and
 * given MS101G. With neither, the child named Zone is found and the leaves cover it, widened by
 * the thickness t according to frameType. In every branch each leaf is a scaled cube tagged Door,
 * given ParentChild and Panel data linking it to the compartment, parented under it and given a
 * handle; the flags are not changed here, so at most one branch runs per call.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


public partial class DDDDD : MonoBehaviour
{
    /// <summary>
    /// doorType goes to every HandleCylinder call; the left leaf receives handleLocationRight and
    /// the right leaf handleLocationLeft.
    /// </summary>
    public void D2F(string doorType, string handleType, string handleLocationRight, string handleLocationLeft)
    {
        // Door branch: runs whenever a door is selected, whatever the zone flag says.
        if (MAIN._issellected && MAIN._issellectedDoor)
        {


            t = MAIN.GOsellected.GetComponent<Panel>().panelT;
            MAIN.ZONEsellected = MAIN.DOORsellected.GetComponent<Panel>().ZoneParent;
            // Renderer bounds are world-space, so a, f and i are the door's world width, height
            // and depth; a primitive cube is one unit per side, so using them as localScale before
            // parenting gives each leaf that world size.
            float a = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.x;
            float f = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.y;
            float i = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.z;

            GameObject DLeft = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // Each half is a/2 - gap1 wide and centred a/4 - gap1/2 from the door's centre: for a
            // = 0.6 and gap1 = 0.002 the halves are 0.298 wide at x ± 0.149, spanning -0.298..0
            // and 0..0.298, so they meet in the middle and each outer edge sits gap1 inside the
            // old door's edge.
            DLeft.transform.localScale = new Vector3(a / 2 - 1 * gap1, f, i);
            DLeft.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x - (a / 4 - 1*gap1/2), MAIN.DOORsellected.transform.position.y, MAIN.DOORsellected.transform.position.z);
            // Material, panelMat and doorIn are copied from the door being replaced, so the split
            // halves keep its finish and its doorIn setting.
            DLeft.GetComponent<Renderer>().material = MAIN.DOORsellected.GetComponent<Panel>().panelMaterial;
            DLeft.name = "D2F";
            DLeft.tag = "Door";
            DLeft.layer = 8;
            // ParentChild stores the leaf's own instance id as parentID and the compartment's
            // instance id as childID, with both isParent and isChild set.
            DLeft.AddComponent<ParentChild>().isParent = true;
            DLeft.GetComponent<ParentChild>().isChild = true;
            DLeft.GetComponent<ParentChild>().parentID = DLeft.GetInstanceID();
            DLeft.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetInstanceID();
            Panel.addPanelData(DLeft, MAIN.GOsellected);
            DLeft.GetComponent<Panel>().panelMaterial = MAIN.DOORsellected.GetComponent<Panel>().panelMaterial;
            DLeft.GetComponent<Panel>().panelMat = MAIN.DOORsellected.GetComponent<Panel>().panelMat;
            DLeft.GetComponent<Panel>().doorIn = MAIN.DOORsellected.GetComponent<Panel>().doorIn;
            DLeft.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected;
            DLeft.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            // The compartment's own Panel records its id, so the doors' zoneParentID matches it.
            MAIN.ZONEsellected.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            // Assigning transform.parent keeps the world position and size set above; only the
            // local values change to become relative to the compartment.
            DLeft.transform.parent = MAIN.ZONEsellected.transform;
            DLeft.GetComponent<Panel>().GoParent = MAIN.GOsellected;
            // Apart from doorType and the location string, the HandleCylinder arguments are the
            // same constants for both leaves in every branch.
            DLeft.AddComponent<Handle>().HandleCylinder(doorType, handleLocationRight, 0.02f, 0.03f, 0.02f, 0f, DLeft);

            GameObject DRight = GameObject.CreatePrimitive(PrimitiveType.Cube);
            DRight.transform.localScale = new Vector3(a / 2 - gap1, f, i);
            DRight.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x + (a / 4 - gap1/2), MAIN.DOORsellected.transform.position.y, MAIN.DOORsellected.transform.position.z);
            DRight.GetComponent<Renderer>().material = MAIN.DOORsellected.GetComponent<Panel>().panelMaterial;
            DRight.name = "D2F";
            DRight.tag = "Door";
            DRight.layer = 8;
            DRight.AddComponent<ParentChild>().isParent = true;
            DRight.GetComponent<ParentChild>().isChild = true;
            DRight.GetComponent<ParentChild>().parentID = DRight.GetInstanceID();
            DRight.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetInstanceID();
            Panel.addPanelData(DRight, MAIN.GOsellected);
            DRight.GetComponent<Panel>().panelMaterial = MAIN.DOORsellected.GetComponent<Panel>().panelMaterial;
            DRight.GetComponent<Panel>().panelMat = MAIN.DOORsellected.GetComponent<Panel>().panelMat;
            DRight.GetComponent<Panel>().doorIn = MAIN.DOORsellected.GetComponent<Panel>().doorIn;
            DRight.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected;
            DRight.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            MAIN.ZONEsellected.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            DRight.transform.parent = MAIN.ZONEsellected.transform;
            DRight.GetComponent<Panel>().GoParent = MAIN.GOsellected;
            DRight.AddComponent<Handle>().HandleCylinder(doorType, handleLocationLeft, 0.02f, 0.03f, 0.02f, 0f, DRight);

            // Destroy is deferred to the end of the frame, so DOORsellected can still be read
            // earlier in this call. The selection then moves to a new door.
            Destroy(MAIN.DOORsellected);
            MAIN.DOORsellected = DRight;
        }
        // Compartment branch: runs only when no door is selected, so it never follows the door
        // branch in the same call.
        if (MAIN._issellected && MAIN._issellectedZone && !MAIN._issellectedDoor)
        {

            t = MAIN.GOsellected.GetComponent<Panel>().panelT;
            // Here i is the compartment's height and b its depth; t comes from the selected
            // object's Panel and becomes each leaf's depth.
            float a = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.x;
            float i = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.y;
            float b = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.z;

            GameObject DLeft = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // Width a/2 - 3*gap1 at centre ±(a/4 - gap1/2): for a = 0.8 and gap1 = 0.002 each leaf
            // is 0.394 wide at ±0.199, leaving 0.004 between the leaves and 0.004 at each outer
            // edge; the height loses gap2 at top and bottom.
            DLeft.transform.localScale = new Vector3(a / 2 - 3 * gap1, i - 2 * gap2, t);


            float zPos;
            // For F2, F4 and F5 the leaf is centred t/2 beyond the compartment's lower-z face, so
            // it sits wholly outside; for other frame types it is centred t/2 inside, flush with
            // that face. With b = 0.5 and t = 0.018 the offsets from centre are 0.259 and 0.241.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                zPos = MAIN.ZONEsellected.transform.position.z - (b / 2 + t / 2);
            }
            else
            {
                zPos = MAIN.ZONEsellected.transform.position.z - (b / 2 - t / 2);
            }




            DLeft.transform.position = new Vector3(MAIN.ZONEsellected.transform.position.x - (a / 4 - gap1 / 2), MAIN.ZONEsellected.transform.position.y, zPos);
            Debug.Log(MAIN.ZONEsellected.transform.position.x);
            // Leaves made here always get MS101G and doorIn = true instead of copying them from an
            // existing door.
            DLeft.GetComponent<Renderer>().material = MAIN.matMS101G;
            DLeft.name = "D2F";
            DLeft.tag = "Door";
            DLeft.layer = 8;
            DLeft.AddComponent<ParentChild>().isParent = true;
            DLeft.GetComponent<ParentChild>().isChild = true;
            DLeft.GetComponent<ParentChild>().parentID = DLeft.GetInstanceID();
            DLeft.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetInstanceID();
            Panel.addPanelData(DLeft, MAIN.GOsellected);
            DLeft.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            DLeft.GetComponent<Panel>().panelMat = "MS101G";
            DLeft.GetComponent<Panel>().doorIn = true;
            DLeft.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected;
            DLeft.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            MAIN.ZONEsellected.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
         
            DLeft.transform.parent = MAIN.ZONEsellected.transform;
            DLeft.GetComponent<Panel>().GoParent = MAIN.GOsellected;
            DLeft.AddComponent<Handle>().HandleCylinder(doorType, handleLocationRight, 0.02f, 0.03f, 0.02f, 0f, DLeft);

            GameObject DRight = GameObject.CreatePrimitive(PrimitiveType.Cube);
            DRight.transform.localScale = new Vector3(a / 2 - 3*gap1, i - 2 * gap2, t);

            float zPos1;
            // Same z rule as for the left leaf, evaluated again for the right one.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                zPos1 = MAIN.ZONEsellected.transform.position.z - (b / 2 + t / 2);
            }
            else
            {
                zPos1 = MAIN.ZONEsellected.transform.position.z - (b / 2 - t / 2);
            }
            DRight.transform.position = new Vector3(MAIN.ZONEsellected.transform.position.x + (a / 4 - gap1/2), MAIN.ZONEsellected.transform.position.y, zPos1);
            DRight.GetComponent<Renderer>().material = MAIN.matMS101G;
            DRight.name = "D2F";
            DRight.tag = "Door";
            DRight.layer = 8;
            DRight.AddComponent<ParentChild>().isParent = true;
            DRight.GetComponent<ParentChild>().isChild = true;
            DRight.GetComponent<ParentChild>().parentID = DRight.GetInstanceID();
            DRight.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetInstanceID();
            Panel.addPanelData(DRight, MAIN.GOsellected);
            DRight.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            DRight.GetComponent<Panel>().panelMat = "MS101G";
            DRight.GetComponent<Panel>().doorIn = true;
            DRight.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected;
            DRight.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            MAIN.ZONEsellected.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
           
            DRight.transform.parent = MAIN.ZONEsellected.transform;
            DRight.GetComponent<Panel>().GoParent = MAIN.GOsellected;
            DRight.AddComponent<Handle>().HandleCylinder(doorType, handleLocationLeft, 0.02f, 0.03f, 0.02f, 0f, DRight);
        }
        // Whole-object branch: runs when neither a compartment nor a door is selected.
        if (MAIN._issellected && !MAIN._issellectedZone && !MAIN._issellectedDoor)
        {
            // for duble door


            t = MAIN.GOsellected.GetComponent<Panel>().panelT;
            // The search includes inactive children and the selected object's own transform. If
            // several are named Zone the last one found is kept; if none is, mainZone keeps
            // whatever the field held before.
            Transform[] zone = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);

            foreach (Transform tr in zone)
            {

                if (tr.name == "Zone")
                {

                    mainZone = tr;
                    mainZone.GetComponent<ParentChild>().parentID = tr.GetComponent<ParentChild>().parentID;

                }
            }

            // a and c start as the Zone's width and height plus one t on each side. The checks
            // below remove that allowance: F2 and F4 remove it on both axes, F3 removes t from
            // height only, and F5 removes it from width and t from height. With a 0.8 x 0.7 Zone,
            // t = 0.018 and F3, a = 0.836 and c = 0.718.
            float a = mainZone.GetComponent<Renderer>().bounds.size.x + 2 * t;
            float c = mainZone.GetComponent<Renderer>().bounds.size.y + 2 * t;
            float b = mainZone.GetComponent<Renderer>().bounds.size.z;
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2")
            {
                a -= 2 * t;
                c -= 2 * t;
            }
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3")
            {
                c -= t;
            }
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F4")
            {
                a -= 2 * t;
                c -= 2 * t;
            }
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                a -= 2 * t;
                c -= t;
            }



            GameObject DLeft = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // Unlike the compartment branch, this z offset does not depend on frameType: the leaf
            // always sits just over t/2 beyond the Zone's lower-z face.
            float zPosL = mainZone.transform.position.z - (b / 2 + t / 2 + 0.0001f); //0.0001f for sort order
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                // F2, F4 and F5 leaves lose 3*gap1 in width and 2*gap2 in height; other frame
                // types lose 2*gap1 in width and 2*gap1 in height.
                DLeft.transform.localScale = new Vector3(a / 2 - 3 * gap1, c - 2 * gap2, t);
            }
            else
            {
                DLeft.transform.localScale = new Vector3(a / 2 - 2 * gap1, c - 2 * gap1, t);
            }
            // For F3 and F5, c grew by only one t, so moving the centre down t/2 keeps the leaf's
            // top level with the Zone's top and extends it t below.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                // X is centred on the selected object, not on the Zone, with the same ±(a/4 -
                // gap1/2) split as above.
                DLeft.transform.position = new Vector3(MAIN.GOsellected.transform.position.x - (a / 4 - gap1/2), mainZone.transform.position.y - t/2, zPosL);
            }
            else
            {
                DLeft.transform.position = new Vector3(MAIN.GOsellected.transform.position.x - (a / 4 - gap1/2), mainZone.transform.position.y, zPosL);
            }

            DLeft.GetComponent<Renderer>().material = MAIN.matMS101G;
            DLeft.name = "D2F";
            DLeft.tag = "Door";
            DLeft.layer = 8;
            // In this branch the leaf is parented before its ParentChild and Panel data are set;
            // the parenting still keeps the world placement computed above.
            DLeft.transform.parent = mainZone.transform;
            DLeft.AddComponent<ParentChild>().isParent = true;
            DLeft.GetComponent<ParentChild>().isChild = true;
            DLeft.GetComponent<ParentChild>().parentID = DLeft.GetInstanceID();
            // childID is taken from the Zone's ParentChild.parentID rather than from its instance
            // id as in the other branches.
            DLeft.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(DLeft, MAIN.GOsellected);
            DLeft.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            DLeft.GetComponent<Panel>().panelMat = "MS101G";
            DLeft.GetComponent<Panel>().GoParent = MAIN.GOsellected;
            // doorIn is false here, while the compartment branch sets it to true.
            DLeft.GetComponent<Panel>().doorIn = false;
            DLeft.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
            DLeft.GetComponent<Panel>().GoParent = mainZone.gameObject;
            DLeft.AddComponent<Handle>().HandleCylinder(doorType, handleLocationRight, 0.02f, 0.03f, 0.02f, 0f, DLeft);

            GameObject DRight = GameObject.CreatePrimitive(PrimitiveType.Cube);

            // Computed the same way as zPosL, including the small extra offset.
            float zPosR = mainZone.transform.position.z - (b / 2 + t / 2 + 0.0001f); // 0.0001f for sort order

            // Same width and height rules as for the left leaf, chosen again by frameType.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                DRight.transform.localScale = new Vector3(a / 2 - 3 * gap1, c - 2 * gap2, t);
            }
            else
            {
                DRight.transform.localScale = new Vector3(a / 2 - 2 * gap1, c - 2 * gap1, t);
            }
            // Same vertical shift as the left leaf, so both leaves line up at the Zone's top for
            // F3 and F5.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                DRight.transform.position = new Vector3(MAIN.GOsellected.transform.position.x + (a / 4 - gap1/2), mainZone.transform.position.y - t / 2, zPosR);
            }
            else
            {
                DRight.transform.position = new Vector3(MAIN.GOsellected.transform.position.x + (a / 4 - gap1/2), mainZone.transform.position.y, zPosR);
            }


            DRight.GetComponent<Renderer>().material = MAIN.matMS101G;
            DRight.name = "D2F";
            DRight.tag = "Door";
            DRight.layer = 8;
            DRight.transform.parent = mainZone.transform;
            DRight.AddComponent<ParentChild>().isParent = true;
            DRight.GetComponent<ParentChild>().isChild = true;
            DRight.GetComponent<ParentChild>().parentID = DRight.GetInstanceID();
            DRight.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(DRight, MAIN.GOsellected);
            DRight.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            DRight.GetComponent<Panel>().panelMat = "MS101G";
            DRight.GetComponent<Panel>().doorIn = false;
            DRight.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
            DRight.GetComponent<Panel>().GoParent = MAIN.GOsellected;
            DRight.AddComponent<Handle>().HandleCylinder(doorType, handleLocationLeft, 0.02f, 0.03f, 0.02f, 0f, DRight);

        }
    }

}
