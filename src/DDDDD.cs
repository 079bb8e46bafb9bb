/*
 * Builds door panels as scaled Unity cube primitives and fits them to a cabinet, taking the
 * current selection from the static MAIN fields. DoorBaseCreate places one leaf from sizes and
 * offsets passed in by the caller. D1L, D1F and D1R each choose one of three paths from MAIN's
 * selection flags: rebuild a selected door in place, fit a door inside a selected zone, or, when
 * only the cabinet object is selected, find its child named Zone and cover that zone from the
 * front. Every path names and tags the cube, parents it under the zone, fills ParentChild and
 * Panel components and adds a Handle. The fields t and mainZone are overwritten by these methods
 * and keep their values between calls.
 */
using UnityEngine;

public partial class DDDDD : MonoBehaviour {

    //This script is used to create 3D Express design

    public float t; //panel thickness
    public float backPanel; // back panel location relative to edge
    /// <summary>
    /// Written only by the cabinet-selected paths, which assign every child named Zone they find;
    /// it is never cleared, so if a cabinet has no such child it keeps the Zone from an earlier
    /// call or from the Inspector.
    /// </summary>
    public Transform mainZone;
    /// <summary>
    /// Taken off both sides of width and height when a door covers the whole front, e.g. 0.6 - 2 *
    /// 0.001 = 0.598. DoorBaseCreate also uses it as each leaf's share of the gap between two
    /// leaves.
    /// </summary>
    public float gap1 = 0.001f; //gap between two inner layers
    /// <summary>
    /// Taken off both sides of width and height when a door sits inside a selected zone, and in D1F
    /// for frame types F2, F4 and F5; 0.8 - 2 * 0.002 gives 0.796.
    /// </summary>
    public float gap2 = 0.002f; //gap between two outter layers
    public string materialPanel = "6161";

    /// <summary>
    /// These methods take no arguments and return void, so a Unity UI Button's OnClick event can
    /// call them; the rest pass fixed strings on to the builder methods.
    /// </summary>
    public void btnD1L()
    {
        DoorD1L();
    }

    public void btnD1R()
    {
        DoorD1R();
    }

    public void btnD2()
    {
        D2("Standard", "H1", "CenterRight", "CenterLeft");
    }

    public void btnD3L()
    {
        D3L("Standard", "H1", "CenterRight", "CenterLeft");
    }

    public void btnD3R()
    {
        D3R("Standard", "H1", "CenterRight", "CenterLeft");
    }

    public void btnD4()
    {
        D4("Standard", "H1", "CenterRight", "CenterLeft");
    }

    public void btnD1F()
    {
        // In D1F, "Standard" goes only to the handle call; the door itself is always named "D1F",
        // and "H1" lands in the handleType parameter.
        D1F("Standard", "H1", "CenterBottom");
    }

    public void btnD2F()
    {
        D2F("Standard", "H1", "CenterBottom", "CenterBottom");
    }

    public void btnD3F()
    {
        D3L("Standard", "H1", "CenterBottom", "CenterBottom");
    }

    public void btnD1V()
    {
        D1V("Standard", "H1", "Center");
    }

    public void btnD2V()
    {
        D2V("Standard", "H1", "Center");
    }

    public void btnD3V()
    {
        D3V("Standard", "H1", "Center");
    }

    public void btnD4V()
    {
        D4V("Standard", "H1", "Center");
    }

    /// <summary>
    /// Builds one leaf from explicit measures rather than from the selected door or zone. Placement
    /// uses only doorW, doorH, doorThickness, doorFront and doorLeft. doorRight, doorTop,
    /// doorBottom, the hinge values, handleType and handleRotation are copied onto the Panel and
    /// nothing else. The door's ParentChild childID and its Panel data both come from
    /// MAIN.GOsellected, so a selection must exist before this runs.
    /// </summary>
    public void DoorBaseCreate(GameObject DoorParent, GameObject ZoneParent,string doorType, float doorW, float doorH, float doorFront, float doorLeft, float doorRight, float doorTop, float doorBottom, string hingleType, string hingleEdge , int hingleNumber, string handleType, string handleLocation, string handleRotation, Material doorMaterial, float doorThickness)
    {
        // Zone depth along z, taken from the renderer's world-space axis-aligned bounds. It
        // matches the real depth only while the zone is not rotated about x or y.
        float x = ZoneParent.GetComponent<Renderer>().bounds.size.z;
        GameObject door = GameObject.CreatePrimitive(PrimitiveType.Cube);

        // Centre z that puts the door's front face on the zone's front face; doorFront then moves
        // it further toward -z. Example: zone centre z 0, depth 0.6, thickness 0.02, doorFront 0
        // gives -(0.3 - 0.01) = -0.29, so the door spans -0.30 to -0.28.
        float doorZ = ZoneParent.transform.position.z - ((x / 2) - (doorThickness / 2)) - doorFront;

        if (doorType == "D2L")
        {
            // Left leaf: centre is half a leaf width plus gap1 left of the zone centre. With doorW
            // 0.4 and gap1 0.001 it sits at -0.201 and spans -0.401 to -0.001. Its D2R partner
            // spans 0.001 to 0.401, leaving 0.002 between the two.
            float doorX = ZoneParent.transform.position.x - ((doorW / 2) + gap1) - (doorLeft / 2);
            door.transform.position = new Vector3(doorX, ZoneParent.transform.position.y, doorZ);
        }
        if (doorType == "D2R")
        {
            // Mirror of D2L. The -doorLeft/2 term is subtracted here as well, so doorLeft moves
            // both leaves together instead of widening the gap.
            float doorX = (ZoneParent.transform.position.x + ((doorW / 2) + gap1)) - (doorLeft / 2);
            door.transform.position = new Vector3(doorX, ZoneParent.transform.position.y, doorZ);
        }

        // Single leaves are centred on the zone in x and y. A doorType outside the five handled
        // here gets no position and stays where CreatePrimitive put it.
        if (doorType == "D1L" || doorType == "D1R" || doorType == "D1V")
        {
            float doorX = ZoneParent.transform.position.x - (doorLeft / 2);
            door.transform.position = new Vector3(doorX, ZoneParent.transform.position.y, doorZ);
        }
        if (doorType == "D2T")
        {
            float doorX = ZoneParent.transform.position.x - (doorLeft / 2);
            // Upper leaf of a stacked pair. With doorH 0.5 and gap1 0.001 its centre is 0.251
            // above the zone centre, and the D2B leaf's is 0.251 below.
            float doorY = (ZoneParent.transform.position.y + ((doorH / 2) + gap1));
            door.transform.position = new Vector3(doorX, doorY, doorZ);
        }
        if (doorType == "D2B")
        {
            float doorX = ZoneParent.transform.position.x - (doorLeft / 2);
            float doorY = (ZoneParent.transform.position.y - ((doorH / 2) + gap1));
            door.transform.position = new Vector3(doorX, doorY, doorZ);
        }

        // Position and scale are set in world terms before parenting. The Transform.parent setter
        // keeps world values, so Unity works out the local position and scale from the zone's
        // transform.
        door.transform.localScale = new Vector3(doorW, doorH, doorThickness);
        door.GetComponent<Renderer>().material = doorMaterial;
        door.name = doorType;
        door.tag = "Door";
        door.layer = 8;
        door.transform.parent = DoorParent.transform;

        //set parent child relationship
        door.AddComponent<ParentChild>().isParent = true;
        // AddComponent returns the new component, so the line above both adds it and sets
        // isParent; these calls fetch that same instance. parentID holds the door's own id and
        // childID holds the selected object's id.
        door.GetComponent<ParentChild>().isChild = true;
        door.GetComponent<ParentChild>().parentID = door.GetInstanceID();
        door.GetComponent<ParentChild>().childID = MAIN.GOsellected.GetInstanceID();

        // The lines below expect this call to leave a Panel on the door; without one, every
        // GetComponent<Panel>() here returns null.
        Panel.addPanelData(door, MAIN.GOsellected);
        door.GetComponent<Panel>().doorW = doorW;
        door.GetComponent<Panel>().doorH = doorH;
        door.GetComponent<Panel>().doorT = doorThickness;
        door.GetComponent<Panel>().panelMaterial = doorMaterial;
        door.GetComponent<Panel>().ZoneParent = ZoneParent;
        // The zone is stamped with its own instance id and the door gets the same value, so the
        // door and its zone share a matching zoneParentID.
        ZoneParent.GetComponent<Panel>().zoneParentID = ZoneParent.GetInstanceID();
        door.GetComponent<Panel>().zoneParentID = ZoneParent.GetInstanceID();
        door.GetComponent<Panel>().GoParent = DoorParent;
        door.GetComponent<Panel>().panelType = doorType;
        door.GetComponent<Panel>().doorType = doorType;
        door.GetComponent<Panel>().doorFront = doorFront;
        door.GetComponent<Panel>().doorLeft = doorLeft;
        door.GetComponent<Panel>().doorRight = doorRight;
        door.GetComponent<Panel>().doorTop = doorTop;
        door.GetComponent<Panel>().doorBottom = doorBottom;
        door.GetComponent<Panel>().hingleType = hingleType;
        door.GetComponent<Panel>().hingleEdge = hingleEdge;
        door.GetComponent<Panel>().hingleNumber = hingleNumber;
        door.GetComponent<Panel>().handleType = handleType;
        door.GetComponent<Panel>().handleLocation = handleLocation;
        door.GetComponent<Panel>().handleRotation = handleRotation;
        door.GetComponent<Panel>().doorMaterial = doorMaterial;
        door.GetComponent<Panel>().panelT = doorThickness;
        // panelMat is a fixed string set here, separate from the doorMaterial object stored above.
        door.GetComponent<Panel>().panelMat = "MS24006";

        // Added last, once the door has its final position, scale, parent and Panel data.
        door.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, 0.02f, 0.03f, 0.02f, 0, door);

    }
    //---------------------D1--------------------
    public void D1L(string doorType, Material doorMaterial, float doorThickness, string handleType, string handleLocation, string handleRotation, string hingleType, string hingleLocation, int hingleNumber)
    {

        //replace door if it is selected
        if (MAIN._issellected && MAIN._issellectedDoor)
        {
            // The three blocks split on MAIN's door and zone flags, so at most one runs, and none
            // runs unless _issellected is true. This one rebuilds a selected door: the new cube
            // copies the old door's size, position, material, panelMat and doorIn, and only the
            // name becomes D1L. doorMaterial and doorThickness play no part in it. The block
            // reassigns DOORsellected but leaves the flags alone, so the later tests still fail
            // once it has run.
            t = MAIN.GOsellected.GetComponent<Panel>().panelT;
            // The zone is taken from the old door's Panel, so the new door is parented under the
            // same zone whatever ZONEsellected held before.
            MAIN.ZONEsellected = MAIN.DOORsellected.GetComponent<Panel>().ZoneParent;

            // World-space bounds of the old door become the new cube's scale before it is
            // parented. For an unrotated door this reproduces its world size exactly.
            float zoneW = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.x;
            float zoneH = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.y;
            float zoneL = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.z;

            GameObject door = GameObject.CreatePrimitive(PrimitiveType.Cube);
            door.transform.localScale = new Vector3(zoneW, zoneH, zoneL);
            door.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x, MAIN.DOORsellected.transform.position.y, MAIN.DOORsellected.transform.position.z);

            // The material comes from the old door's Panel record, not from its renderer, so the
            // two must agree for the look to carry over.
            door.GetComponent<Renderer>().material = MAIN.DOORsellected.GetComponent<Panel>().panelMaterial;
            door.name = "D1L";
            door.tag = "Door";
            door.layer = 8;
            door.transform.parent = MAIN.ZONEsellected.transform;

            //set parent child relationship
            door.AddComponent<ParentChild>().isParent = true;
            door.GetComponent<ParentChild>().isChild = true;
            door.GetComponent<ParentChild>().parentID = door.GetInstanceID();
            // In this block childID is the zone's id; the zone-selected block below uses the
            // selected object's id instead.
            door.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetInstanceID();

            Panel.addPanelData(door, MAIN.GOsellected);
            door.GetComponent<Panel>().panelMaterial = MAIN.DOORsellected.GetComponent<Panel>().panelMaterial;
            door.GetComponent<Panel>().panelMat = MAIN.DOORsellected.GetComponent<Panel>().panelMat;
            door.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected;
            door.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            MAIN.ZONEsellected.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            // Copying doorIn keeps the inset or overlay flag of the door being replaced.
            door.GetComponent<Panel>().doorIn = MAIN.DOORsellected.GetComponent<Panel>().doorIn;
            door.GetComponent<Panel>().GoParent = MAIN.ZONEsellected;

            //handle
            door.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, 0.02f, 0.03f, 0.02f, 0, door);

            // The old door is still read above for material, panelMat and doorIn. Destroy is
            // deferred to the end of the frame, but this call must stay after every read of
            // DOORsellected. The selection then moves to the new door.
            Destroy(MAIN.DOORsellected);
            MAIN.DOORsellected = door;

        }

        //squeeze door if  zone is selected
        if (MAIN._issellected && MAIN._issellectedZone && !MAIN._issellectedDoor)
        {
            // Zone-selected path: the door fits inside the zone with a gap2 margin on every edge
            // and a depth of one panel thickness.
            t = MAIN.GOsellected.GetComponent<Panel>().panelT;
            float zoneW = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.x;
            float zoneH = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.y;
            float zoneL = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.z;

            GameObject door = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // Example: a 0.6 x 0.8 zone with t 0.018 and gap2 0.002 gives a 0.596 x 0.796 x 0.018
            // door.
            door.transform.localScale = new Vector3(zoneW - 2 * gap2, zoneH - 2 * gap2, t);
            // Front face flush with the zone's front face, with the door inside the zone's depth.
            // Zone centre z 0 and depth 0.5 with t 0.018 give -(0.25 - 0.009) = -0.241, a span of
            // -0.25 to -0.232.
            float doorZ = MAIN.ZONEsellected.transform.position.z - ((zoneL / 2) - (t / 2));
            door.transform.position = new Vector3(MAIN.ZONEsellected.transform.position.x, MAIN.ZONEsellected.transform.position.y, doorZ);
            door.GetComponent<Renderer>().material = doorMaterial;
            door.name = doorType;
            door.tag = "Door";
            door.layer = 8;
            door.transform.parent = MAIN.ZONEsellected.transform;

            //set parent child relationship
            door.AddComponent<ParentChild>().isParent = true;
            door.GetComponent<ParentChild>().isChild = true;
            door.GetComponent<ParentChild>().parentID = door.GetInstanceID();
            // childID points at the selected object here, not at the zone as in the replace path.
            door.GetComponent<ParentChild>().childID = MAIN.GOsellected.GetInstanceID();

            Panel.addPanelData(door, MAIN.GOsellected);
            door.GetComponent<Panel>().panelMaterial = doorMaterial;
            door.GetComponent<Panel>().panelMat = "MS24006";
            door.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected;
            door.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            MAIN.ZONEsellected.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            // true marks a door that sits inside the zone's depth; the cabinet path below sets
            // false.
            door.GetComponent<Panel>().doorIn = true;
            door.GetComponent<Panel>().GoParent = MAIN.ZONEsellected;

            //handle
            door.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, 0.02f, 0.03f, 0.02f, 0, door);
        }

        if (MAIN._issellected && !MAIN._issellectedZone && !MAIN._issellectedDoor)
        {
            // Cabinet-selected path: the door covers the zone plus one panel thickness on each
            // side and sits wholly in front of the zone.
            t = MAIN.GOsellected.GetComponent<Panel>().panelT;

            //find the zone in between
            Transform[] zoneChildTransform = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            // GetComponentsInChildren with true includes inactive objects and GOsellected's own
            // transform. Each match overwrites mainZone, so the last object named Zone in
            // hierarchy order wins.
            foreach (Transform T in zoneChildTransform)
            {
                if (T.name == "Zone")
                {
                    mainZone = T;
                    mainZone.GetComponent<ParentChild>().parentID = T.GetComponent<ParentChild>().parentID;
                }
            }

            // Adding 2t widens the door over the side panels' edges: a 0.564 wide zone with t
            // 0.018 gives 0.6, and 0.598 after the gap1 margins.
            float zoneW = mainZone.GetComponent<Renderer>().bounds.size.x + 2 * t;
            float zoneH = mainZone.GetComponent<Renderer>().bounds.size.y + 2 * t;
            float zoneL = mainZone.GetComponent<Renderer>().bounds.size.z;

            GameObject door = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // The back face rests on the zone's front face. Zone centre z 0 and depth 0.5 with t
            // 0.018 give -(0.25 + 0.009) = -0.259, so the door spans -0.268 to -0.25.
            float doorZ = mainZone.transform.position.z - ((zoneL / 2) + (t / 2));
            door.transform.localScale = new Vector3(zoneW - 2 * gap1, zoneH - 2 * gap1, t);
            door.transform.position = new Vector3(mainZone.transform.position.x, mainZone.transform.position.y, doorZ);
            door.GetComponent<Renderer>().material = doorMaterial;
            door.name = doorType;
            door.tag = "Door";
            door.layer = 8;
            door.transform.parent = mainZone.transform;

            //set parent child relationship
            door.AddComponent<ParentChild>().isParent = true;
            door.GetComponent<ParentChild>().isChild = true;
            door.GetComponent<ParentChild>().parentID = door.GetInstanceID();
            // childID is copied from the zone's own ParentChild record rather than taken from an
            // instance id.
            door.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;

            Panel.addPanelData(door, MAIN.GOsellected);
            door.GetComponent<Panel>().panelMaterial = doorMaterial;
            door.GetComponent<Panel>().panelMat = "MS24006";
            // false marks a door mounted in front of the zone, as opposed to the inset door of the
            // zone-selected path.
            door.GetComponent<Panel>().doorIn = false;
            door.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
            door.GetComponent<Panel>().GoParent = mainZone.gameObject;

            //handle
            door.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, 0.02f, 0.03f, 0.02f, 0, door);
        }
    }
    //---------------------D1F--------------------
    public void D1F(string doorType, string handleType, string handleLocation)
    {
        //replace door if it is selected
        if (MAIN._issellected && MAIN._issellectedDoor)
        {
            // Same replace path as in D1L; the only difference is that the name is fixed to D1F.
            t = MAIN.GOsellected.GetComponent<Panel>().panelT;
            MAIN.ZONEsellected = MAIN.DOORsellected.GetComponent<Panel>().ZoneParent;

            float zoneW = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.x;
            float zoneH = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.y;
            float zoneL = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.z;

            GameObject door = GameObject.CreatePrimitive(PrimitiveType.Cube);
            door.transform.localScale = new Vector3(zoneW, zoneH, zoneL);
            door.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x, MAIN.DOORsellected.transform.position.y, MAIN.DOORsellected.transform.position.z);

            // Reads the old door's Panel.panelMaterial. For a D1F built by the blocks below, that
            // field holds matMS24006V, not matMS101G.
            door.GetComponent<Renderer>().material = MAIN.DOORsellected.GetComponent<Panel>().panelMaterial;
            door.name = "D1F";
            door.tag = "Door";
            door.layer = 8;
            door.transform.parent = MAIN.ZONEsellected.transform;

            //set parent child relationship
            door.AddComponent<ParentChild>().isParent = true;
            door.GetComponent<ParentChild>().isChild = true;
            door.GetComponent<ParentChild>().parentID = door.GetInstanceID();
            door.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetInstanceID();

            Panel.addPanelData(door, MAIN.GOsellected);
            door.GetComponent<Panel>().panelMaterial = MAIN.DOORsellected.GetComponent<Panel>().panelMaterial;
            door.GetComponent<Panel>().panelMat = MAIN.DOORsellected.GetComponent<Panel>().panelMat;
            door.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected;
            door.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            MAIN.ZONEsellected.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            door.GetComponent<Panel>().doorIn = MAIN.DOORsellected.GetComponent<Panel>().doorIn;
            door.GetComponent<Panel>().GoParent = MAIN.ZONEsellected;

            //handle
            door.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, 0.02f, 0.03f, 0.02f, 0, door);

            Destroy(MAIN.DOORsellected);
            MAIN.DOORsellected = door;

        }

        //squeeze door if  zone is selected
        if (MAIN._issellected && MAIN._issellectedZone && !MAIN._issellectedDoor)
        {
            // Zone-selected D1F: same size rule as D1L's zone path, but the depth position depends
            // on the cabinet's frame type.
            t = MAIN.GOsellected.GetComponent<Panel>().panelT;
            float zoneW = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.x;
            float zoneH = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.y;
            float zoneL = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.z;

            GameObject door = GameObject.CreatePrimitive(PrimitiveType.Cube);
            door.transform.localScale = new Vector3(zoneW - 2 * gap2, zoneH - 2 * gap2, t);

            float doorZ;

            // For F2, F4 and F5 the door sits wholly in front of the zone: centre z 0, depth 0.5
            // and t 0.018 give -0.259. Any other frame type, including none, gives -0.241, so the
            // door is inset with its front face flush.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                doorZ = MAIN.ZONEsellected.transform.position.z - ((zoneL / 2) + (t / 2));
            }
            else
            {
                doorZ = MAIN.ZONEsellected.transform.position.z - ((zoneL / 2) - (t / 2));
            }
            door.transform.position = new Vector3(MAIN.ZONEsellected.transform.position.x, MAIN.ZONEsellected.transform.position.y, doorZ);
            // The renderer shows matMS101G, while the Panel records matMS24006V and panelMat
            // "MS24006".
            door.GetComponent<Renderer>().material = MAIN.matMS101G;
            door.name = "D1F";
            door.tag = "Door";
            door.layer = 8;
            door.transform.parent = MAIN.ZONEsellected.transform;

            //set parent child relationship
            door.AddComponent<ParentChild>().isParent = true;
            door.GetComponent<ParentChild>().isChild = true;
            door.GetComponent<ParentChild>().parentID = door.GetInstanceID();
            door.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetInstanceID();

            Panel.addPanelData(door, MAIN.GOsellected);
            door.GetComponent<Panel>().panelMaterial = MAIN.matMS24006V;
            door.GetComponent<Panel>().panelMat = "MS24006";
            door.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected;
            door.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            door.GetComponent<Panel>().GoParent = MAIN.ZONEsellected;
            MAIN.ZONEsellected.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            door.GetComponent<Panel>().doorIn = true;
            door.GetComponent<Panel>().GoParent = MAIN.ZONEsellected;

            //handle
            door.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, 0.02f, 0.03f, 0.02f, 0, door);
        }

        if (MAIN._issellected && !MAIN._issellectedZone && !MAIN._issellectedDoor)
        {
            // Cabinet-selected D1F: size, margin and vertical placement all depend on the frame
            // type; a type other than F2 to F5 gets the same result as D1L's cabinet path.
            t = MAIN.GOsellected.GetComponent<Panel>().panelT;

            //find the zone in between
            Transform[] zoneChildTransform = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform T in zoneChildTransform)
            {
                if (T.name == "Zone")
                {
                    mainZone = T;
                    mainZone.GetComponent<ParentChild>().parentID = T.GetComponent<ParentChild>().parentID;
                }
            }

            float zoneW = mainZone.GetComponent<Renderer>().bounds.size.x + 2 * t;
            float zoneH = mainZone.GetComponent<Renderer>().bounds.size.y + 2 * t;
            float zoneL = mainZone.GetComponent<Renderer>().bounds.size.z;

            //make zone a little bit smaller depending on the frame type
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2")
            {
                // F2 and F4 cancel the 2t added above, so the door matches the zone itself: 0.564
                // + 0.036 - 0.036 = 0.564.
                zoneW -= 2 * t;
                zoneH -= 2 * t;
            }

            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3")
            {
                // F3 keeps the side overlap but adds only one t to the height: 0.764 + 0.036 -
                // 0.018 = 0.782.
                zoneH -= t;
            }

            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F4")
            {
                zoneW -= 2 * t;
                zoneH -= 2 * t;

            }
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                // F5 combines the two: zone width, and height plus one t, e.g. 0.564 x 0.782.
                zoneW -= 2 * t;
                zoneH -= t;
            }

            GameObject door = GameObject.CreatePrimitive(PrimitiveType.Cube);

            // The extra 0.0001 leaves a small gap in z between the door's back face and the zone's
            // front face instead of making them coincide.
            float doorZ = mainZone.transform.position.z - ((zoneL / 2) + (t / 2) + 0.0001f);

            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                // F2, F4 and F5 take the wider gap2 margin (0.564 - 0.004 = 0.560); all other
                // types take gap1 (0.6 - 0.002 = 0.598).
                door.transform.localScale = new Vector3(zoneW - 2 * gap2, zoneH - 2 * gap2, t);
            }
            else
            {
                door.transform.localScale = new Vector3(zoneW - 2 * gap1, zoneH - 2 * gap1, t);
            }
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                // With the height cut by t, moving the centre down t/2 keeps the bottom edge at
                // zone bottom minus t and brings the top edge flush with the zone's top. For
                // height H the door runs from y - H/2 - t to y + H/2.
                door.transform.position = new Vector3(mainZone.transform.position.x, mainZone.transform.position.y - (t / 2), doorZ);
            }
            else
            {
                door.transform.position = new Vector3(mainZone.transform.position.x, mainZone.transform.position.y, doorZ);
            }

            // As in the zone block, the renderer gets matMS101G while the Panel below records
            // matMS24006V.
            door.GetComponent<Renderer>().material = MAIN.matMS101G;
            door.name = "D1F";
            door.tag = "Door";
            door.layer = 8;
            door.transform.parent = mainZone.transform;

            //set parent child relationship
            door.AddComponent<ParentChild>().isParent = true;
            door.GetComponent<ParentChild>().isChild = true;
            door.GetComponent<ParentChild>().parentID = door.GetInstanceID();
            // childID comes from the zone's ParentChild record, as in D1L's cabinet path.
            door.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;

            Panel.addPanelData(door, MAIN.GOsellected);
            door.GetComponent<Panel>().panelMaterial = MAIN.matMS24006V;
            door.GetComponent<Panel>().panelMat = "MS24006";
            door.GetComponent<Panel>().doorIn = false;
            door.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
            door.GetComponent<Panel>().GoParent = mainZone.gameObject;

            //handle
            door.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, 0.02f, 0.03f, 0.02f, 0, door);
        }


    }
    //---------------------D1R--------------------
    public void D1R(string doorType, string handleType, string handleLocation)
    {

        //replace door if it is selected
        if (MAIN._issellected && MAIN._issellectedDoor)
        {
            // Same replace path as D1L, named D1R; doorType and handleLocation are used only by
            // the handle call.
            t = MAIN.GOsellected.GetComponent<Panel>().panelT;
            MAIN.ZONEsellected = MAIN.DOORsellected.GetComponent<Panel>().ZoneParent;

            float zoneW = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.x;
            float zoneH = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.y;
            float zoneL = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.z;

            GameObject door = GameObject.CreatePrimitive(PrimitiveType.Cube);
            door.transform.localScale = new Vector3(zoneW, zoneH, zoneL);
            door.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x, MAIN.DOORsellected.transform.position.y, MAIN.DOORsellected.transform.position.z);

            door.GetComponent<Renderer>().material = MAIN.DOORsellected.GetComponent<Panel>().panelMaterial;
            door.name = "D1R";
            door.tag = "Door";
            door.layer = 8;
            door.transform.parent = MAIN.ZONEsellected.transform;

            //set parent child relationship
            door.AddComponent<ParentChild>().isParent = true;
            door.GetComponent<ParentChild>().isChild = true;
            door.GetComponent<ParentChild>().parentID = door.GetInstanceID();
            door.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetInstanceID();

            Panel.addPanelData(door, MAIN.GOsellected);
            door.GetComponent<Panel>().panelMaterial = MAIN.DOORsellected.GetComponent<Panel>().panelMaterial;
            door.GetComponent<Panel>().panelMat = MAIN.DOORsellected.GetComponent<Panel>().panelMat;
            door.GetComponent<Panel>().GoParent = MAIN.ZONEsellected;
            door.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected;
            door.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            MAIN.ZONEsellected.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            // doorIn is copied so the rebuilt door keeps its inset or overlay flag.
            door.GetComponent<Panel>().doorIn = MAIN.DOORsellected.GetComponent<Panel>().doorIn;

            //handle
            door.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, 0.02f, 0.03f, 0.02f, 0, door);

            // Keep this Destroy after every read of DOORsellected above. The selection then moves
            // to the new door.
            Destroy(MAIN.DOORsellected);
            MAIN.DOORsellected = door;

        }

        //squeeze door if  zone is selected
        if (MAIN._issellected && MAIN._issellectedZone && !MAIN._issellectedDoor)
        {
            // Zone-selected D1R: same size and inset position as D1L's zone path; here the
            // renderer and the Panel both use matMS24006V.
            t = MAIN.GOsellected.GetComponent<Panel>().panelT;
            float zoneW = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.x;
            float zoneH = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.y;
            float zoneL = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.z;

            GameObject door = GameObject.CreatePrimitive(PrimitiveType.Cube);
            door.transform.localScale = new Vector3(zoneW - 2 * gap2, zoneH - 2 * gap2, t);
            // Front face flush with the zone's front face: depth 0.5 and t 0.018 put the centre
            // 0.241 in front of the zone centre.
            float doorZ = MAIN.ZONEsellected.transform.position.z - ((zoneL / 2) - (t / 2));
            door.transform.position = new Vector3(MAIN.ZONEsellected.transform.position.x, MAIN.ZONEsellected.transform.position.y, doorZ);
            door.GetComponent<Renderer>().material = MAIN.matMS24006V;
            door.name = "D1R";
            door.tag = "Door";
            door.layer = 8;
            door.transform.parent = MAIN.ZONEsellected.transform;

            //set parent child relationship
            door.AddComponent<ParentChild>().isParent = true;
            door.GetComponent<ParentChild>().isChild = true;
            door.GetComponent<ParentChild>().parentID = door.GetInstanceID();
            // In this block childID is the zone's id, where D1L's zone path uses the selected
            // object's id.
            door.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetInstanceID();

            Panel.addPanelData(door, MAIN.GOsellected);
            door.GetComponent<Panel>().panelMaterial = MAIN.matMS24006V;
            door.GetComponent<Panel>().panelMat = "MS24006";
            door.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected;
            door.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            door.GetComponent<Panel>().GoParent = MAIN.ZONEsellected;
            MAIN.ZONEsellected.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            // Inset door, matching the zone-selected paths of the other builders.
            door.GetComponent<Panel>().doorIn = true;

            //handle
            door.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, 0.02f, 0.03f, 0.02f, 0, door);
        }

        if (MAIN._issellected && !MAIN._issellectedZone && !MAIN._issellectedDoor)
        {
            // Cabinet-selected D1R: the door covers the zone plus one t on each side, as in D1L,
            // with no frame-type adjustments.
            t = MAIN.GOsellected.GetComponent<Panel>().panelT;

            //find the zone in between
            Transform[] zoneChildTransform = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            // Every child named Zone, inactive ones included, overwrites mainZone, so the last one
            // in hierarchy order is used.
            foreach (Transform T in zoneChildTransform)
            {
                if (T.name == "Zone")
                {
                    mainZone = T;
                    mainZone.GetComponent<ParentChild>().parentID = T.GetComponent<ParentChild>().parentID;
                }
            }

            float zoneW = mainZone.GetComponent<Renderer>().bounds.size.x + 2 * t;
            float zoneH = mainZone.GetComponent<Renderer>().bounds.size.y + 2 * t;
            float zoneL = mainZone.GetComponent<Renderer>().bounds.size.z;


            GameObject door = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // Unlike D1L's cabinet path, this adds 0.0001, so the back face lands at zone front
            // minus 0.0001: for depth 0.5 and t 0.018 the centre is 0.2591 in front of the zone
            // centre.
            float doorZ = mainZone.transform.position.z - ((zoneL / 2) + (t / 2) + 0.0001f);
            door.transform.localScale = new Vector3(zoneW - 2 * gap1, zoneH - 2 * gap1, t);
            door.transform.position = new Vector3(mainZone.transform.position.x, mainZone.transform.position.y, doorZ);
            door.GetComponent<Renderer>().material = MAIN.matMS24006V;
            door.name = "D1R";
            door.tag = "Door";
            door.layer = 8;
            door.transform.parent = mainZone.transform;

            //set parent child relationship
            door.AddComponent<ParentChild>().isParent = true;
            door.GetComponent<ParentChild>().isChild = true;
            door.GetComponent<ParentChild>().parentID = door.GetInstanceID();
            // childID is read from the zone's ParentChild parentID, tying the door to the value
            // stored on the zone.
            door.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;

            Panel.addPanelData(door, MAIN.GOsellected);
            door.GetComponent<Panel>().panelMaterial = MAIN.matMS24006V;
            door.GetComponent<Panel>().panelMat = "MS24006";
            door.GetComponent<Panel>().GoParent = mainZone.transform.gameObject;
            door.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
            door.GetComponent<Panel>().GoParent = mainZone.gameObject;

            //handle
            door.AddComponent<Handle>().HandleCylinder(doorType, handleLocation, 0.02f, 0.03f, 0.02f, 0, door);
        }
    }
}
