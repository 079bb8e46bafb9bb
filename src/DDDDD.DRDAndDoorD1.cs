/*
 * Builds or replaces cabinet doors for whatever MAIN has selected: a door, a zone without a door,
 * or a whole panel with neither picked. Each public method checks those three flag combinations in
 * turn. DRD makes a plain cube door itself, sized from renderer bounds or from the frame thickness
 * and gaps, links it through ParentChild and Panel data, and adds a cylinder handle. DoorD1L,
 * DoorD1R and DoorD1V gather size, offsets, hinge and handle settings and hand them to
 * DoorBaseCreate; D1R and D1V first make a hidden ParentModul cube that stores the door size. In
 * the door branch, a holder with doorW 0 sends the call to the D1L, D1R or D1V fallback instead.
 * The methods share MAIN's static selection fields and this class's t, gap1, gap2 and mainZone
 * fields.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public partial class DDDDD : MonoBehaviour
{
    /// <summary>
    /// Builds a cube door named DRD for the current selection and gives it a cylinder handle. DRD
    /// changes no selection flag, and the three tests use disjoint flag combinations, so at most
    /// one branch runs per call. With nothing selected, none runs.
    /// </summary>
    public void DRD(string doorType, string handleType, string handleLocation)
    {
        if (MAIN._issellected && MAIN._issellectedDoor)
        {
            // Stores the frame panel's thickness in the shared field t; this branch sizes the new
            // cube from the old door's bounds instead.
            t = MAIN.GOsellected.GetComponent<Panel>().panelT;
            // The zone comes from the picked door's Panel data and overwrites MAIN.ZONEsellected,
            // so the new cube lands in the same zone as the door it replaces.
            MAIN.ZONEsellected = MAIN.DOORsellected.GetComponent<Panel>().ZoneParent;

            // Renderer.bounds is a world-space axis-aligned box, so these are world sizes along x,
            // y and z; a rotated door yields its enclosing box, not its own edges.
            float doorW = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.x;
            float doorH = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.y;
            float doorT = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.z;

            GameObject DRD = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // Scale and position are set while the cube has no parent, so they are world values.
            // Assigning transform.parent later keeps world position and scale and adjusts the
            // local values to the zone's transform.
            DRD.transform.localScale = new Vector3(doorW, doorH, doorT);
            DRD.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x, MAIN.DOORsellected.transform.position.y, MAIN.DOORsellected.transform.position.z);
            DRD.GetComponent<Renderer>().material = MAIN.DOORsellected.GetComponent<Panel>().panelMaterial;
            DRD.name = "DRD";
            DRD.tag = "Door";
            DRD.layer = 8;
            DRD.transform.parent = MAIN.ZONEsellected.transform;

            // AddComponent returns the new ParentChild, so this line both adds it and sets
            // isParent; the next lines fetch that same component. The cube records its own
            // instance ID as parentID and the zone's as childID.
            DRD.AddComponent<ParentChild>().isParent = true;
            DRD.GetComponent<ParentChild>().isChild = true;
            DRD.GetComponent<ParentChild>().parentID = DRD.GetInstanceID();
            DRD.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetInstanceID();

            // A fresh primitive has no Panel, so the Panel read on the following lines comes from
            // this call, which must run before them. Copying panelMaterial and panelMat keeps the
            // look and the stored material name equal to the old door's.
            Panel.addPanelData(DRD, MAIN.GOsellected);
            DRD.GetComponent<Panel>().panelMaterial = MAIN.DOORsellected.GetComponent<Panel>().panelMaterial;
            DRD.GetComponent<Panel>().panelMat = MAIN.DOORsellected.GetComponent<Panel>().panelMat;
            DRD.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected;
            DRD.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();

            // The zone's own zoneParentID is set to its own instance ID, the same value just
            // stored on the door.
            MAIN.ZONEsellected.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            // doorIn is copied from the old door here; the zone branch sets it to true and the
            // panel branch to false.
            DRD.GetComponent<Panel>().doorIn = MAIN.DOORsellected.GetComponent<Panel>().doorIn;
            DRD.GetComponent<Panel>().GoParent = MAIN.GOsellected;

            // The handle sizes 0.02, 0.03 and 0.02 and the 0 are the same in every branch; only
            // doorType and handleLocation vary with the caller.
            DRD.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, 0.02f, 0.03f, 0.02f, 0, DRD);

            // Destroy comes after every read from the old door above; Unity removes the object at
            // the end of the frame.
            Destroy(MAIN.DOORsellected);
        }
        if (MAIN._issellected && MAIN._issellectedZone && !MAIN._issellectedDoor)
        {
            // t is refreshed from the frame panel and becomes the new door's depth below.
            t = MAIN.GOsellected.GetComponent<Panel>().panelT;
            float zoneW = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.x;
            float zoneH = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.y;
            float zoneT = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.z;

            GameObject DRD = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // Width and height are the zone's bounds less gap2 on each side: a zone 0.6 wide with
            // gap2 0.002 gives a door 0.596 wide.
            DRD.transform.localScale = new Vector3(zoneW - 2 * gap2, zoneH - 2 * gap2, t);
            float DRDz;
            // The string == is ordinal and case-sensitive, so any other frameType, null included,
            // takes the else path. With zoneT 0.5 and t 0.018, F2, F4 and F5 put the centre 0.259
            // toward -z, so the door's +z face meets the zone's -z face. Other frames give 0.241,
            // which sinks the door into the zone with its -z face flush.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                DRDz = MAIN.ZONEsellected.transform.position.z - (zoneT / 2 + t / 2);
            }
            else
            {
                DRDz = MAIN.ZONEsellected.transform.position.z - (zoneT / 2 - t / 2);
            }
            DRD.transform.position = new Vector3(MAIN.ZONEsellected.transform.position.x, MAIN.ZONEsellected.transform.position.y, DRDz);
            // Unlike the door branch, material and the panelMat name are fixed to matMS101G and
            // "MS101G" instead of being copied.
            DRD.GetComponent<Renderer>().material = MAIN.matMS101G;
            DRD.name = "DRD";
            DRD.tag = "Door";
            DRD.layer = 8;
            DRD.transform.parent = MAIN.ZONEsellected.transform;

            DRD.AddComponent<ParentChild>().isParent = true;
            DRD.GetComponent<ParentChild>().isChild = true;
            DRD.GetComponent<ParentChild>().parentID = DRD.GetInstanceID();
            DRD.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetInstanceID();

            Panel.addPanelData(DRD, MAIN.GOsellected);
            DRD.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            DRD.GetComponent<Panel>().panelMat = "MS101G";
            DRD.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected;
            DRD.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            DRD.GetComponent<Panel>().GoParent = MAIN.ZONEsellected;

            MAIN.ZONEsellected.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            DRD.GetComponent<Panel>().doorIn = true;
            DRD.GetComponent<Panel>().GoParent = MAIN.GOsellected;

            DRD.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, 0.02f, 0.03f, 0.02f, 0, DRD);
        }
        // Panel branch: with no zone or door picked, the door is laid over the panel's child named
        // Zone and widened by the frame thickness where the frame type calls for it.
        if (MAIN._issellected && !MAIN._issellectedZone && !MAIN._issellectedDoor)
        {
            t = MAIN.GOsellected.GetComponent<Panel>().panelT;
            // Passing true also returns inactive children and the panel's own transform. mainZone
            // is overwritten on each match, so with several children named Zone the last one in
            // the returned order is used; with none, mainZone keeps what the field held before.
            Transform[] Childs = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform tr in Childs)
            {
                if (tr.name == "Zone")
                {
                    mainZone = tr;
                    mainZone.GetComponent<ParentChild>().parentID = tr.GetComponent<ParentChild>().parentID;

                }
            }
            // The base size is the zone plus one t on each side in x and y; the frame checks below
            // take back what each type does not cover. With a 0.6 by 0.7 zone and t 0.018: an
            // unlisted type keeps 0.636 by 0.736, F2 and F4 return to 0.6 by 0.7, F3 gives 0.636
            // by 0.718 and F5 gives 0.6 by 0.718.
            float mZoneW = mainZone.GetComponent<Renderer>().bounds.size.x + 2 * t;
            float mZoneH = mainZone.GetComponent<Renderer>().bounds.size.y + 2 * t;
            float mZoneT = mainZone.GetComponent<Renderer>().bounds.size.z;
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2")
            {
                mZoneW = mZoneW - 2 * t;
                mZoneH = mZoneH - 2 * t;
            }
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3")
            {

                mZoneH = mZoneH - t;
            }
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F4")
            {
                mZoneW = mZoneW - 2 * t;
                mZoneH = mZoneH - 2 * t;
            }
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                mZoneW = mZoneW - 2 * t;
                mZoneH = mZoneH - t;
            }
            GameObject DRD = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // The door sits on the zone's -z side with a 0.0001 clearance, so its +z face does not
            // coincide with the zone's face. Unlike the zone branch, every frame type uses this
            // outside placement.
            float DRDz = mainZone.transform.position.z - (mZoneT / 2 + t / 2 + 0.0001f);
            // F2, F4 and F5 inset by gap2 on each side; all other frame types inset by gap1.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                DRD.transform.localScale = new Vector3(mZoneW - 2 * gap2, mZoneH - 2 * gap2, t);
            }
            else
            {
                DRD.transform.localScale = new Vector3(mZoneW - 2 * gap1, mZoneH - 2 * gap1, t);
            }
            // F3 and F5 grew the height by a single t, so the centre drops by t/2. This keeps the
            // top level with the zone top and puts the extra at the bottom: a zone 0.7 high with t
            // 0.018 spans from 0.35 above the zone centre to 0.368 below, before gaps.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                DRD.transform.position = new Vector3(mainZone.transform.position.x, mainZone.transform.position.y - t / 2, DRDz);
            }
            else
            {
                DRD.transform.position = new Vector3(mainZone.transform.position.x, mainZone.transform.position.y, DRDz);
            }
            DRD.GetComponent<Renderer>().material = MAIN.matMS101G;
            DRD.name = "DRD";
            DRD.tag = "Door";
            DRD.layer = 8;
            // The parent is the zone found above, not MAIN.ZONEsellected.
            DRD.transform.parent = mainZone.transform;

            DRD.AddComponent<ParentChild>().isParent = true;
            DRD.GetComponent<ParentChild>().isChild = true;
            DRD.GetComponent<ParentChild>().parentID = DRD.GetInstanceID();
            // childID here is the zone's stored ParentChild.parentID, whereas the other two
            // branches use the zone's instance ID.
            DRD.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;

            Panel.addPanelData(DRD, MAIN.GOsellected);
            DRD.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            DRD.GetComponent<Panel>().panelMat = "MS101G";
            DRD.GetComponent<Panel>().doorIn = false;
            DRD.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
            DRD.GetComponent<Panel>().GoParent = MAIN.GOsellected;

            DRD.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, 0.02f, 0.03f, 0.02f, 0, DRD);
        }
    }
    /// <summary>
    /// Replaces the picked door, or fills the picked zone or each Zone of the picked panel, with
    /// one door hinged on the left and its handle at CenterRight. Sizes, offsets and hardware
    /// settings are collected for DoorBaseCreate. Only the door branch clears the selection flags.
    /// </summary>
    public void DoorD1L()
    {
        if (MAIN._issellected && MAIN._issellectedDoor)
        {
            // The door branch reads the old door's size and left offset from its holder (the door
            // itself when it hangs directly in its zone), and the rest from the door itself.
            GameObject DOOR = MAIN.DOORsellected.GetComponent<Panel>().ZoneParent.gameObject;
            // holder is the picked door itself when its parent is its zone, otherwise the door's
            // direct parent.
            GameObject holder = MAIN.DOORsellected.transform.parent.gameObject == DOOR ? MAIN.DOORsellected : MAIN.DOORsellected.transform.parent.gameObject;
            float door = holder.GetComponent<Panel>().doorW;
            float doorH = holder.GetComponent<Panel>().doorH;
            float doorFront = MAIN.DOORsellected.GetComponent<Panel>().doorFront;
            float doorLeft = holder.GetComponent<Panel>().doorLeft;
            float doorRight = MAIN.DOORsellected.GetComponent<Panel>().doorRight;
            float doorTop = MAIN.DOORsellected.GetComponent<Panel>().doorTop;
            float doorBottom = MAIN.DOORsellected.GetComponent<Panel>().doorBottom;

            // Hinge type and count, handle type and rotation, material and thickness carry over
            // from the old door; only the hinge side and handle position are forced to Left and
            // CenterRight.
            string doorHingle = MAIN.DOORsellected.GetComponent<Panel>().hingleType;
            int doorHingleCount = MAIN.DOORsellected.GetComponent<Panel>().hingleNumber;
            string doorHandle = MAIN.DOORsellected.GetComponent<Panel>().handleType;
            string doorHandleRotation = MAIN.DOORsellected.GetComponent<Panel>().handleRotation;

            Material doormat = MAIN.DOORsellected.GetComponent<Panel>().doorMaterial;
            float doorT = MAIN.DOORsellected.GetComponent<Panel>().panelT;

            // A holder that stores no size (the group of a unit's leaves, or a preset door straight
            // in its zone) is left alone: the picked door is replaced from its own box and place.
            if (door == 0)
            {
                // The fallback passes the old door's own settings with hinge Left and handle
                // CenterRight, then returns before anything is destroyed or any flag is cleared.
                D1L("D1L", doormat, doorT, doorHandle, "CenterRight", doorHandleRotation, doorHingle, "Left", doorHingleCount);
                return;
            }
            // The zone goes in as both of the first two arguments, so no separate hidden holder is
            // made here, unlike in DoorD1R and DoorD1V.
            DoorBaseCreate(DOOR, DOOR, "D1L", door, doorH, doorFront, doorLeft, doorRight, doorTop, doorBottom, doorHingle, "Left", doorHingleCount, doorHandle, "CenterRight", doorHandleRotation, doormat, doorT);
            // Destroying the holder removes it together with the door and its handle; the zone stays.
            Destroy(holder);
            // Clearing _issellected ends the selection, and the zone and panel branches below both
            // need it, so neither runs in this call.
            MAIN._issellected = false;
            MAIN._issellectedDoor = false;
        }
        if (MAIN._issellected && MAIN._issellectedZone && !MAIN._issellectedDoor)
        {
            // The zone is the target itself, so no holder is made and nothing is destroyed.
            GameObject DOOR = MAIN.ZONEsellected;
            // The zone branch subtracts gap2 on each side, so the door is centred in the zone
            // (doorLeft 0: it reaches no further left than right).
            float zoneW = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.x - 2 * gap2;
            float zoneH = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.y - 2 * gap2;
            string type = "D1L";
            float doorFront = 0;
            float doorLeft = 0;
            // With gap2 0.002 and panelT 0.018, the right, top and bottom offsets are each -0.02:
            // the gap plus one frame thickness.
            float doorRight = -gap2 - MAIN.GOsellected.GetComponent<Panel>().panelT;
            float doorTop = -gap2 - MAIN.GOsellected.GetComponent<Panel>().panelT;
            float doorBottom = -gap2 - MAIN.GOsellected.GetComponent<Panel>().panelT;
            // Hardware here is fixed: handle location C, two hinges on the left, a Hand handle at
            // CenterRight, vertical, and the frame panel's material.
            string handleLocation = "C";
            string doorHingePosition = "Left";
            int countHingle = 2;
            string doorHandleType = "Hand";
            string doorHandleRotatiopn = "CenterRight";
            string locationHandle = "Vertical";
            Material completeMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterial;
            // This local t hides the class field t for the rest of the block; the field stays
            // unchanged.
            float t = MAIN.GOsellected.GetComponent<Panel>().panelT;
            DoorBaseCreate(DOOR, DOOR, type, zoneW, zoneH, doorFront, doorLeft, doorRight, doorTop, doorBottom, handleLocation, doorHingePosition, countHingle, doorHandleType, doorHandleRotatiopn, locationHandle, completeMaterial, t);

        }
        if (MAIN._issellected && !MAIN._issellectedZone && !MAIN._issellectedDoor)
        {
            GameObject DOOR;
            // The size comes from the panel's stored panelW and panelH less gap1 on each side, not
            // from any zone's bounds. panelT goes in the argument slot where the zone branch
            // passes doorFront.
            float zoneW = MAIN.GOsellected.GetComponent<Panel>().panelW - 2 * gap1;
            float zoneH = MAIN.GOsellected.GetComponent<Panel>().panelH - 2 * gap1;
            string type = "D1L";
            float depth = MAIN.GOsellected.GetComponent<Panel>().panelT;
            float doorLeft = 0;
            float doorRight = -gap1;
            float doorTop = -gap1;
            float doorBottom = -gap1;
            string handleLocation = "A";
            string doorHingePosition = "Left";
            int countHingle = 2;
            string doorHandleType = "Hand";
            string doorHandleRotatiopn = "CenterRight";
            string locationHandle = "Vertical";
            // The material here is matMS24006V instead of the panel's own.
            Material completeMaterial = MAIN.matMS24006V;
            float t = MAIN.GOsellected.GetComponent<Panel>().panelT;
            Transform[] Childs = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            // DoorBaseCreate runs once for each child named Zone, inactive ones included, each
            // time with the same panel-based size; with no such child, no door is made.
            foreach (Transform tr in Childs)
            {
                if (tr.name == "Zone")
                {
                    DOOR = tr.gameObject;
                    DOOR.GetComponent<ParentChild>().parentID = tr.GetComponent<ParentChild>().parentID;
                    DoorBaseCreate(DOOR, DOOR, type, zoneW, zoneH, depth, doorLeft, doorRight, doorTop, doorBottom, handleLocation, doorHingePosition, countHingle, doorHandleType, doorHandleRotatiopn, locationHandle, completeMaterial, t);
                }
            }
        }
    }
    /// <summary>
    /// Same three cases as DoorD1L, with the hinge on the right and the handle at CenterLeft. In
    /// the door branch it first makes a hidden D1R cube tagged ParentModul under the picked panel
    /// and passes it to DoorBaseCreate with the zone. The zone and panel branches pass the zone
    /// twice, as DoorD1L does.
    /// </summary>
    public void DoorD1R()
    {
        if (MAIN._issellected && MAIN._issellectedDoor)
        {
            GameObject DOORSellected = MAIN.DOORsellected.GetComponent<Panel>().ZoneParent.gameObject;
            GameObject holder = MAIN.DOORsellected.transform.parent.gameObject == DOORSellected ? MAIN.DOORsellected : MAIN.DOORsellected.transform.parent.gameObject;
            // A holder that stores no size is left alone, and the picked door is replaced from its
            // own box and place.
            if (holder.GetComponent<Panel>().doorW == 0)
            {
                D1R("D1R", MAIN.DOORsellected.GetComponent<Panel>().handleType, "CenterLeft");
                return;
            }
            // The doorW test comes before this cube is made, so the fallback leaves no empty
            // holder behind. Its renderer is disabled, so it is never drawn and only carries a
            // Panel.
            GameObject DOOR = GameObject.CreatePrimitive(PrimitiveType.Cube);
            DOOR.name = "D1R";
            DOOR.tag = "ParentModul";
            DOOR.transform.parent = MAIN.GOsellected.transform;
            DOOR.GetComponent<Renderer>().enabled = false;
            DOOR.AddComponent<Panel>();

            float door = holder.GetComponent<Panel>().doorW;
            float doorH = holder.GetComponent<Panel>().doorH;
            float doorFront = MAIN.DOORsellected.GetComponent<Panel>().doorFront;
            float doorLeft = holder.GetComponent<Panel>().doorLeft;
            float doorRight = MAIN.DOORsellected.GetComponent<Panel>().doorRight;
            float doorTop = MAIN.DOORsellected.GetComponent<Panel>().doorTop;
            float doorBottom = MAIN.DOORsellected.GetComponent<Panel>().doorBottom;

            string doorHingle = MAIN.DOORsellected.GetComponent<Panel>().hingleType;
            int doorHingleCount = MAIN.DOORsellected.GetComponent<Panel>().hingleNumber;
            string doorHandle = MAIN.DOORsellected.GetComponent<Panel>().handleType;
            string doorHandleRotation = MAIN.DOORsellected.GetComponent<Panel>().handleRotation;

            Material doormat = MAIN.DOORsellected.GetComponent<Panel>().doorMaterial;
            float t = MAIN.DOORsellected.GetComponent<Panel>().panelT;

            DoorBaseCreate(DOOR, DOORSellected, "D1R", door, doorH, doorFront, doorLeft, doorRight, doorTop, doorBottom, doorHingle, "Right", doorHingleCount, doorHandle, "CenterLeft", doorHandleRotation, doormat, t);
            // The size is stored on the new holder: a door whose parent is this holder passes the
            // doorW test on a later call and is rebuilt from these values, not from its own box.
            DOOR.GetComponent<Panel>().doorW = door;
            DOOR.GetComponent<Panel>().doorH = doorH;

            // The old holder is destroyed only after DoorBaseCreate has used its values. The
            // destroy is deferred to the end of the frame in any case. As in DoorD1L, the selection
            // that went with it is cleared.
            Destroy(holder);
            MAIN._issellected = false;
            MAIN._issellectedDoor = false;

        }
        // The zone branch matches DoorD1L's except for hinge side Right and handle CenterLeft.
        if (MAIN._issellected && MAIN._issellectedZone && !MAIN._issellectedDoor)
        {
            GameObject DOOR = MAIN.ZONEsellected;
            float zoneW = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.x - 2 * gap2;
            float zoneH = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.y - 2 * gap2;
            string type = "D1R";
            float doorFront = 0;
            float doorLeft = 0;
            float doorRight = -gap2 - MAIN.GOsellected.GetComponent<Panel>().panelT;
            float doorTop = -gap2 - MAIN.GOsellected.GetComponent<Panel>().panelT;
            float doorBottom = -gap2 - MAIN.GOsellected.GetComponent<Panel>().panelT;
            string handleLocation = "C";
            string doorHingePosition = "Right";
            int countHingle = 2;
            string doorHandleType = "Hand";
            string doorHandleRotatiopn = "CenterLeft";
            string locationHandle = "Vertical";
            Material completeMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterial;
            float t = MAIN.GOsellected.GetComponent<Panel>().panelT;
            DoorBaseCreate(DOOR, DOOR, type, zoneW, zoneH, doorFront, doorLeft, doorRight, doorTop, doorBottom, handleLocation, doorHingePosition, countHingle, doorHandleType, doorHandleRotatiopn, locationHandle, completeMaterial, t);


        }
        if (MAIN._issellected && !MAIN._issellectedZone && !MAIN._issellectedDoor)
        {
            GameObject DOOR;
            float zoneW = MAIN.GOsellected.GetComponent<Panel>().panelW - 2 * gap1;
            float zoneH = MAIN.GOsellected.GetComponent<Panel>().panelH - 2 * gap1;
            string type = "D1R";
            float depth = MAIN.GOsellected.GetComponent<Panel>().panelT;
            float doorLeft = 0;
            float doorRight = -gap1;
            float doorTop = -gap1;
            float doorBottom = -gap1;
            string handleLocation = "A";
            string doorHingePosition = "Right";
            int countHingle = 2;
            string doorHandleType = "Hand";
            string doorHandleRotatiopn = "CenterLeft";
            string locationHandle = "Vertical";
            // Unlike DoorD1L's panel branch, the material here is the panel's own.
            Material completeMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterial;
            float t = MAIN.GOsellected.GetComponent<Panel>().panelT;
            Transform[] Childs = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform tr in Childs)
            {
                if (tr.name == "Zone")
                {
                    DOOR = tr.gameObject;
                    DOOR.GetComponent<ParentChild>().parentID = tr.GetComponent<ParentChild>().parentID;
                    DoorBaseCreate(DOOR, DOOR, type, zoneW, zoneH, depth, doorLeft, doorRight, doorTop, doorBottom, handleLocation, doorHingePosition, countHingle, doorHandleType, doorHandleRotatiopn, locationHandle, completeMaterial, t);
                }
            }
        }
    }
    /// <summary>
    /// Door with hinge position None and handle at Center. Each branch makes its own hidden D1V
    /// holder under the picked panel, the door branch only after the doorW test. Width, height and
    /// thickness are stored on it after DoorBaseCreate.
    /// </summary>
    public void DoorD1V()
    {
        if (MAIN._issellected && MAIN._issellectedDoor)
        {
            GameObject DOORSellected = MAIN.DOORsellected.GetComponent<Panel>().ZoneParent.gameObject;
            GameObject holder = MAIN.DOORsellected.transform.parent.gameObject == DOORSellected ? MAIN.DOORsellected : MAIN.DOORsellected.transform.parent.gameObject;
            // A holder that stores no size is left alone, and the picked door is replaced from its
            // own box and place.
            if (holder.GetComponent<Panel>().doorW == 0)
            {
                // The fallback passes fixed arguments instead of the old door's settings.
                D1V("Standard", "H1", "Center");
                return;
            }
            GameObject DOOR = GameObject.CreatePrimitive(PrimitiveType.Cube);
            DOOR.name = "D1V";
            DOOR.tag = "ParentModul";
            DOOR.transform.parent = MAIN.GOsellected.transform;
            DOOR.GetComponent<Renderer>().enabled = false;
            DOOR.AddComponent<Panel>();

            float door = holder.GetComponent<Panel>().doorW;
            float doorH = holder.GetComponent<Panel>().doorH;
            float doorFront = MAIN.DOORsellected.GetComponent<Panel>().doorFront;
            float doorLeft = holder.GetComponent<Panel>().doorLeft;
            float doorRight = MAIN.DOORsellected.GetComponent<Panel>().doorRight;
            float doorTop = MAIN.DOORsellected.GetComponent<Panel>().doorTop;
            float doorBottom = MAIN.DOORsellected.GetComponent<Panel>().doorBottom;

            string doorHingle = MAIN.DOORsellected.GetComponent<Panel>().hingleType;
            int doorHingleCount = MAIN.DOORsellected.GetComponent<Panel>().hingleNumber;
            string doorHandle = MAIN.DOORsellected.GetComponent<Panel>().handleType;
            string doorHandleRotation = MAIN.DOORsellected.GetComponent<Panel>().handleRotation;

            Material doormat = MAIN.DOORsellected.GetComponent<Panel>().doorMaterial;
            float t = MAIN.DOORsellected.GetComponent<Panel>().panelT;

            // Hinge position is None, but the old door's hinge type and count are still passed.
            DoorBaseCreate(DOOR, DOORSellected, "D1V", door, doorH, doorFront, doorLeft, doorRight, doorTop, doorBottom, doorHingle, "None", doorHingleCount, doorHandle, "Center", doorHandleRotation, doormat, t);

            DOOR.GetComponent<Panel>().doorW = door;
            DOOR.GetComponent<Panel>().doorH = doorH;
            // Unlike DoorD1R, doorT is stored too, here the old door's panelT.
            DOOR.GetComponent<Panel>().doorT = t;

            Destroy(holder);
            MAIN._issellected = false;
            MAIN._issellectedDoor = false;
        }
        if (MAIN._issellected && MAIN._issellectedZone && !MAIN._issellectedDoor)
        {
            GameObject DOOR = GameObject.CreatePrimitive(PrimitiveType.Cube);
            DOOR.name = "D1V";
            DOOR.tag = "ParentModul";
            DOOR.transform.parent = MAIN.GOsellected.transform;
            DOOR.GetComponent<Renderer>().enabled = false;
            DOOR.AddComponent<Panel>();

            GameObject DOORSellected = MAIN.ZONEsellected;
            float zoneW = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.x - 2 * gap2;
            float zoneH = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.y - 2 * gap2;
            string type = "D1V";
            float doorFront = 0;
            float doorLeft = 0;
            float doorRight = -gap2 - MAIN.GOsellected.GetComponent<Panel>().panelT;
            float doorTop = -gap2 - MAIN.GOsellected.GetComponent<Panel>().panelT;
            float doorBottom = -gap2 - MAIN.GOsellected.GetComponent<Panel>().panelT;
            // No hinges: position None and count 0, with handle location None.
            string handleLocation = "None";
            string doorHingePosition = "None";
            int countHingle = 0;
            string doorHandleType = "Hand";
            string doorHandleRotatiopn = "Center";
            string locationHandle = "Vertical";
            Material completeMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterial;
            float t = MAIN.GOsellected.GetComponent<Panel>().panelT;
            DoorBaseCreate(DOOR, DOORSellected, type, zoneW, zoneH, doorFront, doorLeft, doorRight, doorTop, doorBottom, handleLocation, doorHingePosition, countHingle, doorHandleType, doorHandleRotatiopn, locationHandle, completeMaterial, t);
            // The holder records the gap-reduced zone size, so a later door-branch call on a door
            // whose parent is this holder rebuilds at that size.
            DOOR.GetComponent<Panel>().doorW = zoneW;
            DOOR.GetComponent<Panel>().doorH = zoneH;
            DOOR.GetComponent<Panel>().doorT = t;

        }
        if (MAIN._issellected && !MAIN._issellectedZone && !MAIN._issellectedDoor)
        {
            // One holder is made before the loop, so it exists even when no child is named Zone,
            // and all zones found share it.
            GameObject DOOR = GameObject.CreatePrimitive(PrimitiveType.Cube);
            DOOR.name = "D1V";
            DOOR.tag = "ParentModul";
            DOOR.transform.parent = MAIN.GOsellected.transform;
            DOOR.GetComponent<Renderer>().enabled = false;
            DOOR.AddComponent<Panel>();
            GameObject DOORSellected;
            float zoneW = MAIN.GOsellected.GetComponent<Panel>().panelW - 2 * gap1;
            float zoneH = MAIN.GOsellected.GetComponent<Panel>().panelH - 2 * gap1;
            string type = "D1V";
            // doorFront is the panel thickness here, while the zone branch passes 0.
            float doorFront = MAIN.GOsellected.GetComponent<Panel>().panelT;
            float doorLeft = 0;
            float doorRight = -gap1;
            float doorTop = -gap1;
            float doorBottom = -gap1;
            string handleLocation = "None";
            string doorHingePosition = "None";
            int countHingle = 0;
            string doorHandleType = "Hand";
            string doorHandleRotatiopn = "Center";
            string locationHandle = "Vertical";
            Material completeMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterial;
            float t = MAIN.GOsellected.GetComponent<Panel>().panelT;
            Transform[] Childs = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform tr in Childs)
            {
                if (tr.name == "Zone")
                {
                    DOORSellected = tr.gameObject;
                    DOORSellected.GetComponent<ParentChild>().parentID = tr.GetComponent<ParentChild>().parentID;
                    DoorBaseCreate(DOOR, DOORSellected, type, zoneW, zoneH, doorFront, doorLeft, doorRight, doorTop, doorBottom, handleLocation, doorHingePosition, countHingle, doorHandleType, doorHandleRotatiopn, locationHandle, completeMaterial, t);
                    // The values are the same on every pass, so however many zones there are, the
                    // shared holder ends with the panel-based size.
                    DOOR.GetComponent<Panel>().doorW = zoneW;
                    DOOR.GetComponent<Panel>().doorH = zoneH;
                    DOOR.GetComponent<Panel>().doorT = t;

                }
            }
        }
    }
}
