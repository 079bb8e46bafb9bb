/*
 * Builds cabinet door panels as cube primitives. D1V makes one door and D2V makes a bottom half
 * named D2B and a top half named D2T. Each method reads MAIN's selection flags and runs one of
 * three branches: rebuild the selected door in place, fill the selected zone, or cover the whole
 * selected cabinet through its child named "Zone". Every new cube is scaled and placed in world
 * space, then parented under the zone, linked to it through ParentChild ids, and given Panel data
 * and a Handle, in that order. Both methods write the shared fields t and mainZone.
 */
using UnityEngine;

public partial class DDDDD : MonoBehaviour
{
    /// <summary>
    /// Panel thickness. It is re-read from the selected frame's Panel at the start of every branch,
    /// so a value set in the Inspector is overwritten before use.
    /// </summary>
    /// <summary>
    /// Gap kept around a door inside the opening. D2V also uses it for the spacing between the two
    /// halves.
    /// </summary>
    /// <summary>
    /// Wider edge gap, used where the frame type is F2, F4 or F5 and when filling a selected zone
    /// in D1V.
    /// </summary>

    public void D1V(string doorType, string handleType, string handleLocation)
    {
        // The three branch conditions exclude each other and nothing inside changes the flags, so
        // at most one branch runs per call. Nothing happens when _issellected is false.
        if (MAIN._issellected && MAIN._issellectedDoor)
        {
            t = MAIN.GOsellected.GetComponent<Panel>().panelT;
            // The old door's ZoneParent becomes the selected zone, and the new door is parented to
            // it further down.
            MAIN.ZONEsellected = MAIN.DOORsellected.GetComponent<Panel>().ZoneParent;
            // Renderer bounds are a world-space box, so the new cube takes the old door's full
            // outer size, thickness included, rather than using t.
            float dX = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.x;
            float dY = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.y;
            float dZ = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.z;

            GameObject plane = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // A primitive cube is one unit on each side, so its scale equals its size in metres.
            // Scale and position are set before parenting because assigning transform.parent keeps
            // the world transform.
            plane.transform.localScale = new Vector3(dX, dY, dZ);
            // The replacement shares the old door's centre, so it occupies exactly the same box.
            plane.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x, MAIN.DOORsellected.transform.position.y, MAIN.DOORsellected.transform.position.z);
            plane.GetComponent<Renderer>().material = MAIN.DOORsellected.GetComponent<Panel>().panelMaterial;
            plane.name = "D1V";
            plane.tag = "Door";
            plane.layer = 8;
            plane.transform.parent = MAIN.ZONEsellected.transform;
            // parentID holds the cube's own instance id and childID holds the zone's id. These two
            // ids are what tie the door to its zone.
            plane.AddComponent<ParentChild>().isParent = true;
            plane.GetComponent<ParentChild>().isChild = true;
            plane.GetComponent<ParentChild>().parentID = plane.GetInstanceID();
            plane.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetInstanceID();
            // The Panel fields below are written after this call, so they replace any values it
            // set for material, zone, door flag and parent.
            Panel.addPanelData(plane, MAIN.GOsellected);
            // The material and its name are copied from the old door, so a rebuilt single door
            // keeps its finish. The other branches always use MS101G.
            plane.GetComponent<Panel>().panelMaterial = MAIN.DOORsellected.GetComponent<Panel>().panelMaterial;
            plane.GetComponent<Panel>().panelMat = MAIN.DOORsellected.GetComponent<Panel>().panelMat;
            plane.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected;
            plane.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            // The zone's own Panel records the zone's id, so the door's zoneParentID matches it.
            MAIN.ZONEsellected.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            // doorIn is carried over, so the rebuilt door keeps the inset or overlay setting of
            // the door it replaces.
            plane.GetComponent<Panel>().doorIn = MAIN.DOORsellected.GetComponent<Panel>().doorIn;
            plane.GetComponent<Panel>().GoParent = MAIN.GOsellected;
            // The handle is added last, after the Panel data it may rely on is in place.
            plane.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, .02f, 0.03f, 0.02f, 0f, plane);

            // Destroy only takes effect at the end of the frame, so DOORsellected can still be
            // read up to this point. The selection then moves to the new door.
            Destroy(MAIN.DOORsellected);
            MAIN.DOORsellected = plane;

        }
        // The zone branch covers the zone's face with one panel of thickness t. It shrinks the
        // panel by gap2 on every edge, whatever the frame type.
        if (MAIN._issellected && MAIN._issellectedZone && !MAIN._issellectedDoor)
        {
            // Get GO side
            t = MAIN.GOsellected.GetComponent<Panel>().panelT;

            // Wall size
            float dX = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.x;
            float dY = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.y;
            float dZ = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.z;

            GameObject plane = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // For a 0.6 × 0.8 zone with gap2 = 0.003, the panel is 0.594 × 0.794 × t.
            plane.transform.localScale = new Vector3(dX - 2 * gap2, dY - 2 * gap2, t);
            float posTemp;
            // Frame types F2, F4 and F5 put the door in front of the zone face. The other types
            // sink it into the zone.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                // The door centre sits dZ/2 + t/2 in front of the zone centre, so its back face
                // touches the zone's front face. With dZ = 0.5 and t = 0.018, the offset is 0.259.
                posTemp = MAIN.ZONEsellected.transform.position.z - (dZ / 2 + t / 2);
            }
            else
            {
                // Here the offset is dZ/2 − t/2, which places the door inside the zone with its
                // front face flush with the zone's front face. With the same numbers, the offset
                // is 0.241.
                posTemp = MAIN.ZONEsellected.transform.position.z - (dZ / 2 - t / 2);
            }
            plane.transform.position = new Vector3(MAIN.ZONEsellected.transform.position.x, MAIN.ZONEsellected.transform.position.y, posTemp);
            plane.GetComponent<Renderer>().material = MAIN.matMS101G;
            plane.name = "D1V";
            plane.tag = "Door";
            plane.layer = 8;
            plane.transform.parent = MAIN.ZONEsellected.transform;
            plane.AddComponent<ParentChild>().isParent = true;
            plane.GetComponent<ParentChild>().isChild = true;
            plane.GetComponent<ParentChild>().parentID = plane.GetInstanceID();
            plane.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetInstanceID();
            Panel.addPanelData(plane, MAIN.GOsellected);
            plane.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            plane.GetComponent<Panel>().panelMat = "MS101G";
            plane.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected;
            plane.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            plane.GetComponent<Panel>().GoParent = MAIN.ZONEsellected;
            MAIN.ZONEsellected.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            // Doors made from a selected zone are marked doorIn = true. Doors made for a whole
            // cabinet are marked false.
            plane.GetComponent<Panel>().doorIn = true;
            plane.GetComponent<Panel>().GoParent = MAIN.GOsellected;
            plane.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, .02f, 0.03f, 0.02f, 0f, plane);
        }
        // The cabinet branch finds the main zone and sizes the door from that zone, adjusted by
        // the frame type.
        if (MAIN._issellected && !MAIN._issellectedZone && !MAIN._issellectedDoor)
        {
            t = MAIN.GOsellected.GetComponent<Panel>().panelT;

            // Passing true also returns inactive children and the cabinet's own transform. If
            // several children are named "Zone", the last one in the returned order is kept in
            // mainZone.
            Transform[] allChildren = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform child in allChildren)
            {
                if (child.name == "Zone")
                {
                    mainZone = child;
                    mainZone.GetComponent<ParentChild>().parentID = child.GetComponent<ParentChild>().parentID;
				}
            }
            // Wall size
            float dX = mainZone.GetComponent<Renderer>().bounds.size.x + 2 * t;
            float dY = mainZone.GetComponent<Renderer>().bounds.size.y + 2 * t;
            float dZ = mainZone.GetComponent<Renderer>().bounds.size.z;

            // The door starts at the zone size plus t on each side, then each frame type removes
            // thickness. For a 0.6 × 0.8 zone with t = 0.018: the base is 0.636 × 0.836; F2 and F4
            // give 0.6 × 0.8; F3 gives 0.636 × 0.818; F5 gives 0.6 × 0.818.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2")
            {
                dX = dX - 2 * t;
                dY = dY - 2 * t;
            }
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3")
            {
                dY = dY - t;
            }
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F4")
            {
                dX = dX - 2 * t;
                dY = dY - 2 * t;
            }
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                dX = dX - 2 * t;
                dY = dY - t;
            }
            GameObject plane = GameObject.CreatePrimitive(PrimitiveType.Cube);

            // The extra 0.0001 keeps the door's back face just in front of the zone's front face
            // rather than exactly on it.
            float posTemp = mainZone.transform.position.z - (dZ / 2 + t / 2 + 0.0001f);
            // Frame types that shrink the width by 2t also use the wider gap2 edge gap. The other
            // types use gap1.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                plane.transform.localScale = new Vector3(dX - 2 * gap2, dY - 2 * gap2, t);
            }
            else
            {
                plane.transform.localScale = new Vector3(dX - 2 * gap1, dY - 2 * gap1, t);
            }
            // F3 and F5 lose t from the height on one side only. Lowering the centre by t/2 keeps
            // the bottom edge where the full-height door would have it and moves only the top edge
            // down by t.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                plane.transform.position = new Vector3(mainZone.transform.position.x, mainZone.transform.position.y - t / 2, posTemp);
            }
            else
            {
                plane.transform.position = new Vector3(mainZone.transform.position.x, mainZone.transform.position.y , posTemp);
            }
            plane.GetComponent<Renderer>().material = MAIN.matMS101G;
            plane.name = "D1V";
            plane.tag = "Door";
            plane.layer = 8;
            // Unlike the zone branch, the door is parented to the main zone found by the search,
            // not to MAIN.ZONEsellected.
            plane.transform.parent = mainZone.transform;
            plane.AddComponent<ParentChild>().isParent = true;
            plane.GetComponent<ParentChild>().isChild = true;
            plane.GetComponent<ParentChild>().parentID = plane.GetInstanceID();
            // childID is read from the zone's own ParentChild, so the zone must carry that
            // component.
            plane.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(plane, MAIN.GOsellected);
            plane.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            plane.GetComponent<Panel>().panelMat = "MS101G";
            plane.GetComponent<Panel>().doorIn = false;
            plane.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
            plane.GetComponent<Panel>().GoParent = MAIN.GOsellected;
            plane.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, .02f, 0.03f, 0.02f, 0f, plane);



        }


    }

    /// <summary>
    /// Splits the target area into two stacked doors of equal height. The same three-way selection
    /// is used as in D1V.
    /// </summary>
    public void D2V(string doorType, string handleType, string handleLocation)
    {
        // The door branch replaces the selected door with two halves that span the old door's box.
        if (MAIN._issellected && MAIN._issellectedDoor)
        {
            t = MAIN.GOsellected.GetComponent<Panel>().panelT;
            MAIN.ZONEsellected = MAIN.DOORsellected.GetComponent<Panel>().ZoneParent;
            float dX = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.x;
            float dY = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.y;
            float dZ = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.z;

            // Each half keeps the old width but uses the panel thickness t instead of the old
            // depth.
            GameObject plane1 = GameObject.CreatePrimitive(PrimitiveType.Cube);
            float posTemp = MAIN.DOORsellected.transform.position.z;
            // With dY = 0.8 and gap1 = 0.002, each half is 0.396 high.
            plane1.transform.localScale = new Vector3(dX, dY / 2 - 2 * gap1, t);
            // The bottom half's centre is 0.199 below the old centre, so it spans −0.397 to
            // −0.001. The top half mirrors it, which leaves a 0.002 (gap1) gap between the halves.
            plane1.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x, MAIN.DOORsellected.transform.position.y - (dY / 4 - gap1 / 2), posTemp);
            plane1.GetComponent<Renderer>().material = MAIN.matMS101G;
            plane1.name = "D2B";
            plane1.tag = "Door";
            plane1.layer = 8;
            plane1.transform.parent = MAIN.ZONEsellected.transform;
            plane1.AddComponent<ParentChild>().isChild = true;
            plane1.GetComponent<ParentChild>().isParent = true;
            plane1.GetComponent<ParentChild>().parentID = plane1.GetInstanceID();
            // childID is read from the zone's ParentChild parentID, so the zone must carry a
            // ParentChild component.
            plane1.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(plane1, MAIN.GOsellected);
            plane1.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            plane1.GetComponent<Panel>().panelMat = "MS101G";
            plane1.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.transform.gameObject;
            // addPanelData already ran, so the doorIn value goes to the Panel it added.
            plane1.GetComponent<Panel>().doorIn = false;
            plane1.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
            plane1.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.gameObject;
            plane1.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, 0.02f, 0.03f, 0.02f, 0f, plane1);


            // The top half copies the bottom half's steps with the y offset mirrored upward.
            GameObject plane2 = GameObject.CreatePrimitive(PrimitiveType.Cube);
            posTemp = MAIN.DOORsellected.transform.position.z;
            plane2.transform.localScale = new Vector3(dX, dY / 2 - 2 * gap1, t);
            plane2.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x, MAIN.DOORsellected.transform.position.y + (dY / 4 - gap1 / 2), posTemp);
            plane2.GetComponent<Renderer>().material = MAIN.matMS101G;
            plane2.name = "D2T";
            plane2.tag = "Door";
            plane2.layer = 8;
            plane2.transform.parent = MAIN.ZONEsellected.transform;
            plane2.AddComponent<ParentChild>().isChild = true;
            plane2.GetComponent<ParentChild>().isParent = true;
            plane2.GetComponent<ParentChild>().parentID = plane2.GetInstanceID();
            plane2.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(plane2, MAIN.GOsellected);
            plane2.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            plane2.GetComponent<Panel>().panelMat = "MS101G";
            plane2.GetComponent<Panel>().doorIn = false;
            plane2.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
            plane2.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.gameObject;

            plane2.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.transform.gameObject;
            plane2.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, 0.02f, 0.03f, 0.02f, 0f, plane2);

            // DOORsellected is destroyed only after both halves have read its position.
            Destroy(MAIN.DOORsellected);
            // The selection moves to the top half; the door flag stays set, so the zone and
            // cabinet branches below do not also run.
            MAIN.DOORsellected = plane2;
        }
        // The zone branch splits the zone face into two halves, each shrunk by gap1 on every edge.
        if (MAIN._issellected && MAIN._issellectedZone && !MAIN._issellectedDoor)
        {
            // Get GO side
            t = MAIN.GOsellected.GetComponent<Panel>().panelT;

            // Wall size
            float dX = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.x;
            float dY = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.y;
            float dZ = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.z;

            GameObject plane1 = GameObject.CreatePrimitive(PrimitiveType.Cube);
            float posTemp;
            // The depth rule is the same as for the single door in a zone: in front of the face
            // for F2, F4 and F5, and flush inside it otherwise.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                posTemp = MAIN.ZONEsellected.transform.position.z - (dZ / 2 + t / 2);
            }
            else
            {
                posTemp = MAIN.ZONEsellected.transform.position.z - (dZ / 2 - t / 2);
            }

            // For a 0.6 × 0.8 zone with gap1 = 0.002, each half is 0.596 × 0.396 × t.
            plane1.transform.localScale = new Vector3(dX - 2 * gap1, dY / 2 - 2 * gap1, t);
            plane1.transform.position = new Vector3(MAIN.ZONEsellected.transform.position.x, MAIN.ZONEsellected.transform.position.y - (dY / 4 - gap1 / 2), posTemp);
            plane1.GetComponent<Renderer>().material = MAIN.matMS101G;
            plane1.name = "D2B";
            plane1.tag = "Door";
            plane1.layer = 8;
            plane1.transform.parent = MAIN.ZONEsellected.transform;
            plane1.AddComponent<ParentChild>().isChild = true;
            plane1.GetComponent<ParentChild>().isParent = true;
            plane1.GetComponent<ParentChild>().parentID = plane1.GetInstanceID();
            plane1.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(plane1, MAIN.GOsellected);
            plane1.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            plane1.GetComponent<Panel>().panelMat = "MS101G";
            plane1.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.transform.gameObject;
            plane1.GetComponent<Panel>().doorIn = false;
            plane1.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
            plane1.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.gameObject;
            plane1.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, 0.02f, 0.03f, 0.02f, 0f, plane1);


            GameObject plane2 = GameObject.CreatePrimitive(PrimitiveType.Cube);
            plane2.transform.localScale = new Vector3(dX - 2 * gap1, dY / 2 - 2 * gap1, t);
            // The top half uses the same offset as the bottom half, dY/4 − gap1/2, but added
            // instead of subtracted.
            plane2.transform.position = new Vector3(MAIN.ZONEsellected.transform.position.x, MAIN.ZONEsellected.transform.position.y + dY / 4 - gap1 / 2, posTemp);
            plane2.GetComponent<Renderer>().material = MAIN.matMS101G;
            plane2.name = "D2T";
            plane2.tag = "Door";
            plane2.layer = 8;
            plane2.transform.parent = MAIN.ZONEsellected.transform;
            plane2.AddComponent<ParentChild>().isChild = true;
            plane2.GetComponent<ParentChild>().isParent = true;
            plane2.GetComponent<ParentChild>().parentID = plane2.GetInstanceID();
            plane2.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(plane2, MAIN.GOsellected);
            plane2.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            plane2.GetComponent<Panel>().panelMat = "MS101G";
            plane2.GetComponent<Panel>().doorIn = false;
            plane2.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
            plane2.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.gameObject;


            plane2.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.transform.gameObject;
            plane2.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, 0.02f, 0.03f, 0.02f, 0f, plane2);
        }
        // The cabinet branch computes the size as D1V does, then divides the height between two
        // halves.
        if (MAIN._issellected && !MAIN._issellectedZone && !MAIN._issellectedDoor)
        {
            // Get GO side
            t = MAIN.GOsellected.GetComponent<Panel>().panelT;

            // Search for mainZone
            Transform[] allChildren = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform child in allChildren)
            {
                if (child.name == "Zone")
                {
                    mainZone = child;
                    mainZone.GetComponent<ParentChild>().parentID = child.GetComponent<ParentChild>().parentID;

                }
            }
            // Wall size
            float dX = mainZone.GetComponent<Renderer>().bounds.size.x + 2 * t;
            float dY = mainZone.GetComponent<Renderer>().bounds.size.y + 2 * t;
            float dZ = mainZone.GetComponent<Renderer>().bounds.size.z;

            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2")
            {
                dX = dX - 2 * t;
                dY = dY - 2 * t;
            }
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3")
            {
                dY = dY - t;
            }
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F4")
            {
                dX = dX - 2 * t;
                dY = dY - 2 * t;
            }
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                dX = dX - 2 * t;
                dY = dY - t;
            }
            GameObject plane1 = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // The doors sit 0.0001 in front of the zone face, as in D1V.
            float posTemp = mainZone.transform.position.z - (dZ / 2 + t / 2 + 0.0001f);
            // With F2, F4 or F5, each half is dY/2 − 3·gap1 high. For dY = 0.8 and gap1 = 0.002,
            // that is 0.394; the other types give 0.396.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                plane1.transform.localScale = new Vector3(dX - 2 * gap2, dY / 2 - 3 * gap1, t);
            }
            else
            {
                plane1.transform.localScale = new Vector3(dX - 2 * gap1, dY / 2 - 2 * gap1, t);
            }

            // F3 and F5 lower both halves by t/2, matching the single door, so the pair's bottom
            // edge stays at the same place.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5") 
            {
                plane1.transform.position = new Vector3(mainZone.transform.position.x, mainZone.transform.position.y - (dY / 4 - gap1 / 2) - t / 2, posTemp);
            }
            else
            {
                plane1.transform.position = new Vector3(mainZone.transform.position.x, mainZone.transform.position.y - (dY / 4 - gap1 / 2), posTemp);
            }
            plane1.GetComponent<Renderer>().material = MAIN.matMS101G;
            plane1.name = "D2B";
            plane1.tag = "Door";
            plane1.layer = 8;
            plane1.transform.parent = mainZone.transform;
            plane1.AddComponent<ParentChild>().isChild = true;
            plane1.GetComponent<ParentChild>().isParent = true;
            plane1.GetComponent<ParentChild>().parentID = plane1.GetInstanceID();
            plane1.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(plane1, MAIN.GOsellected);
            plane1.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            plane1.GetComponent<Panel>().panelMat = "MS101G";
            plane1.GetComponent<Panel>().GoParent = mainZone.transform.gameObject;
            plane1.GetComponent<Panel>().doorIn = false;
            plane1.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
            plane1.GetComponent<Panel>().GoParent = mainZone.gameObject;
            plane1.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, 0.02f, 0.03f, 0.02f, 0f, plane1);


            GameObject plane2 = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // The same z value is computed again for the top half.
            posTemp = mainZone.transform.position.z - (dZ / 2 + t / 2 + 0.0001f);
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                plane2.transform.localScale = new Vector3(dX - 2 * gap2, dY / 2 - 3 * gap1, t);
            }
            else
            {
                plane2.transform.localScale = new Vector3(dX - 2 * gap1, dY / 2 - 2 * gap1, t);
            }
            // The top half gets the same t/2 drop as the bottom one, so the gap between the halves
            // does not change.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                plane2.transform.position = new Vector3(mainZone.transform.position.x, mainZone.transform.position.y + (dY / 4 - gap1 / 2) - t / 2, posTemp);
            }
            else
            {
                plane2.transform.position = new Vector3(mainZone.transform.position.x, mainZone.transform.position.y + (dY / 4 - gap1 / 2), posTemp);
            }
            plane2.GetComponent<Renderer>().material = MAIN.matMS101G;
            plane2.name = "D2T";
            plane2.tag = "Door";
            plane2.layer = 8;
            // Both halves hang under the main zone that the search found.
            plane2.transform.parent = mainZone.transform;
            plane2.AddComponent<ParentChild>().isChild = true;
            plane2.GetComponent<ParentChild>().isParent = true;
            plane2.GetComponent<ParentChild>().parentID = plane2.GetInstanceID();
            plane2.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(plane2, MAIN.GOsellected);
            plane2.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            plane2.GetComponent<Panel>().panelMat = "MS101G";
            plane2.GetComponent<Panel>().doorIn = false;
            plane2.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
            plane2.GetComponent<Panel>().GoParent = mainZone.gameObject;

            plane2.GetComponent<Panel>().GoParent = mainZone.transform.gameObject;
            plane2.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, 0.02f, 0.03f, 0.02f, 0f, plane2);



        }



    }

}
