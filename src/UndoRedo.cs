/*
 * Takes snapshots of the scene for undo and rebuilds the scene from the newest one. SaveStackUndo
 * gathers objects by tag and copies each one's name, tag, layer, measured size, position and its
 * Panel, ParentChild and Cam fields into a Modul record. It then pushes the list of records onto
 * the shared MAIN.stackUndo. Undo pops the newest list and creates a primitive or empty object for
 * each record, restores those fields, and assigns materials through SelectMaterial. It then
 * relinks hierarchy and zone references from the saved IDs, rewrites the IDs to the new instance
 * IDs, and destroys every object that existed before it ran. Each Undo uses up one snapshot and
 * pushes none, so repeated calls step back through earlier saves until the stack is empty.
 */
using System.Collections.Generic;
using UnityEngine;

public class UndoRedo : MonoBehaviour
{

    public GameObject PaGO;
    /// <summary>
    /// Per-tag results of the latest save, refilled on every SaveStackUndo call.
    /// FindGameObjectsWithTag returns only active objects, so an inactive object never gets a
    /// record.
    /// </summary>
    public GameObject[] allParentModul, allParentDoor, allModul, allZone, allPanelHM, allPanelVM, allHide, allInvisible, allDoor, allDrawer, allHandle, allFoot, allCam, allCamClone, allOption;
    /// <summary>
    /// While a save runs, this holds the records being built. After Undo it holds the snapshot that
    /// was just popped. Each save assigns a new list before filling it, so a list already pushed
    /// onto the stack is never added to later.
    /// </summary>
    public List<Modul> Modullist = new List<Modul>();
    /// <summary>
    /// Scene objects collected by the latest save, in the order their records are written and later
    /// rebuilt.
    /// </summary>
    public List<GameObject> allObject = new List<GameObject>();
    /// <summary>
    /// Objects created by the latest Undo. Every link pass searches only this list, so saved IDs
    /// are matched among the rebuilt objects and never against the old scene.
    /// </summary>
    public List<GameObject> allObjectLoad = new List<GameObject>();

    /// <summary>
    /// Records the current scene as one list of Modul records and pushes it onto MAIN.stackUndo, so
    /// the next Undo can rebuild the scene as it is now. The method also modifies the live objects:
    /// any object without a Panel, ParentChild or Cam gets an empty one of each before it is read.
    /// </summary>
    public void SaveStackUndo()
    {
        // The tag lookups run again on each call, so the snapshot matches the scene at the moment
        // of the call and not an earlier one.
        allParentModul = GameObject.FindGameObjectsWithTag("ParentModul");
        allParentDoor = GameObject.FindGameObjectsWithTag("ParentDoor");
        allModul = GameObject.FindGameObjectsWithTag("Modul");
        allZone = GameObject.FindGameObjectsWithTag("Zone");
        allPanelHM = GameObject.FindGameObjectsWithTag("HM");
        allPanelVM = GameObject.FindGameObjectsWithTag("VM");
        allHide = GameObject.FindGameObjectsWithTag("Hide");
        allInvisible = GameObject.FindGameObjectsWithTag("Invisible");
        allDoor = GameObject.FindGameObjectsWithTag("Door");
        allDrawer = GameObject.FindGameObjectsWithTag("Drawer");
        allHandle = GameObject.FindGameObjectsWithTag("Handle");
        allFoot = GameObject.FindGameObjectsWithTag("Foot");
        allCam = GameObject.FindGameObjectsWithTag("Cam");
        allCamClone = GameObject.FindGameObjectsWithTag("CamClone");
        allOption = GameObject.FindGameObjectsWithTag("Option");



        // The list is reused and cleared first, so objects from an earlier save are not recorded a
        // second time.
        if (allObject == null) { }
        else
        {
            allObject.Clear();
        }
        // The order of these loops is the order of the records and of the rebuilt objects. For
        // example, doors are appended before their ParentDoor objects, which is why Undo creates
        // every object before it links any of them.
        foreach (GameObject G in allParentModul)
        {
            allObject.Add(G);
        }
        foreach (GameObject G in allModul)
        {
            allObject.Add(G);
        }
        foreach (GameObject G in allZone)
        {
            allObject.Add(G);
        }
        foreach (GameObject G in allPanelHM)
        {
            allObject.Add(G);
        }
        foreach (GameObject G in allPanelVM)
        {
            allObject.Add(G);
        }
        foreach (GameObject G in allHide)
        {
            allObject.Add(G);
        }
        // Of the Invisible-tagged objects, only these four names get a record. Any other Invisible
        // object gets no record, so after an Undo it is destroyed with the old scene and not
        // rebuilt.
        foreach (GameObject G in allInvisible)
        {
            if (G.name == "SecL" || G.name == "SecR" || G.name == "SecB" || G.name == "SecElement")
            {
                allObject.Add(G);
            }

        }
        foreach (GameObject G in allDoor)
        {
            allObject.Add(G);
        }
        foreach (GameObject G in allParentDoor)
        {
            allObject.Add(G);
        }
        foreach (GameObject G in allDrawer)
        {
            allObject.Add(G);
        }
        foreach (GameObject G in allHandle)
        {
            allObject.Add(G);
        }
        foreach (GameObject G in allFoot)
        {
            allObject.Add(G);
        }
        foreach (GameObject G in allCam)
        {
            allObject.Add(G);
        }
        foreach (GameObject G in allCamClone)
        {
            allObject.Add(G);
        }
        foreach (GameObject G in allOption)
        {
            allObject.Add(G);
        }

        // A new list is made here instead of clearing the old one, because the old list may
        // already sit on the undo stack as an earlier snapshot.
        if (Modullist == null) { }
        else
        {
            Modullist = new List<Modul>();
        }


        foreach (GameObject G in allObject)
        {
            // Adding a Panel or ParentChild here ensures that every GetComponent<Panel>() and
            // GetComponent<ParentChild>() call below finds a component. An object that had neither
            // is snapshotted with the components' default field values.
            if (G.GetComponent("Panel") == null)
            {
                G.AddComponent<Panel>();
            }
            if (G.GetComponent("ParentChild") == null)
            {
                G.AddComponent<ParentChild>();
            }


            // A new Modul for each object keeps the list entries distinct. Modul.current is a
            // static slot, and after the loop it still points at the last record.
            Modul.current = new Modul();
            Modul.current.modul_modulName = G.name;
            Modul.current.modul_Tag = G.tag;
            Modul.current.modul_Layer = G.layer;
            // Renderer.bounds is a world-space axis-aligned box, so for a rotated or parented
            // object these are world extents, not local scale. Undo later uses the size as the
            // local scale of a unit cube and the position as its position before parenting.
            if (G.tag != "ParentModul" && G.tag != "ParentDoor")
            {
                Modul.current.modul_W = G.GetComponent<Renderer>().bounds.size.x;
                Modul.current.modul_H = G.GetComponent<Renderer>().bounds.size.y;
                Modul.current.modul_D = G.GetComponent<Renderer>().bounds.size.z;

                Modul.current.modul_X = G.transform.position.x;
                Modul.current.modul_Y = G.transform.position.y;
                Modul.current.modul_Z = G.transform.position.z;
            }

            // Parent objects are not measured from a renderer. Only a ParentModul whose BlockName
            // is BlockRoot takes size and position from its Panel. Other ParentModul and
            // ParentDoor records keep the Modul default values for W, H, D and X, Y, Z.
            if (G.tag == "ParentModul")
            {
                if (G.GetComponent<Panel>().BlockName == "BlockRoot")
                {
                    Modul.current.modul_W = G.GetComponent<Panel>().panelW;
                    Modul.current.modul_H = G.GetComponent<Panel>().panelH;
                    Modul.current.modul_D = G.GetComponent<Panel>().panelD;

                    // These panel sizes are copied again below from the same fields with the same
                    // values, so the BlockRoot case ends with modul_panelW equal to modul_W.
                    Modul.current.modul_panelW = G.GetComponent<Panel>().panelW;
                    Modul.current.modul_panelH = G.GetComponent<Panel>().panelH;
                    Modul.current.modul_panelD = G.GetComponent<Panel>().panelD;

                    Modul.current.modul_X = G.GetComponent<Panel>().X;
                    Modul.current.modul_Y = G.GetComponent<Panel>().Y;
                    Modul.current.modul_Z = G.GetComponent<Panel>().Z;
                }

            }




            // From here on every record copies the same Panel fields, whatever its tag or name.
            Modul.current.modul_parentModulName = G.GetComponent<Panel>().parentModulName;
            Modul.current.modul_modulType = G.GetComponent<Panel>().modulType;

            Modul.current.modul_panelType = G.GetComponent<Panel>().panelType;
            Modul.current.modul_frameType = G.GetComponent<Panel>().frameType;
            Modul.current.modul_modulFootHight = G.GetComponent<Panel>().modulFootHight;
            Modul.current.modul_modulBack = G.GetComponent<Panel>().modulBack;

            Modul.current.modul_modulFrontTop = G.GetComponent<Panel>().modulFrontTop;
            Modul.current.modul_modulFrontBotom = G.GetComponent<Panel>().modulFrontBotom;
            Modul.current.modul_modulFrontLeft = G.GetComponent<Panel>().modulFrontLeft;
            Modul.current.modul_modulFrontRight = G.GetComponent<Panel>().modulFrontRight;
            Modul.current.modul_modulTopHight = G.GetComponent<Panel>().modulTopHight;

            Modul.current.modul_modulRotate = G.GetComponent<Panel>().modulRotate;
            Modul.current.modul_modulRotateAngle = G.GetComponent<Panel>().modulRotateAngle;

            Modul.current.modul_oldLocalScaleX = G.GetComponent<Panel>().oldLocalScaleX;
            Modul.current.modul_oldLocalScaleY = G.GetComponent<Panel>().oldLocalScaleY;
            Modul.current.modul_oldLocalScaleZ = G.GetComponent<Panel>().oldLocalScaleZ;
            Modul.current.modul_oldPositionX = G.GetComponent<Panel>().oldPositionX;
            Modul.current.modul_oldPositionY = G.GetComponent<Panel>().oldPositionY;
            Modul.current.modul_oldPositionZ = G.GetComponent<Panel>().oldPositionZ;

            Modul.current.modul_isBlock = G.GetComponent<Panel>().isBlock;
            Modul.current.modul_BlockName = G.GetComponent<Panel>().BlockName;
            Modul.current.modul_BlockX1 = G.GetComponent<Panel>().BlockX1;
            Modul.current.modul_BlockY1 = G.GetComponent<Panel>().BlockY1;

            Modul.current.modul_parentModulStt = G.GetComponent<Panel>().parentModulStt;
            Modul.current.modul_panelNestStt = G.GetComponent<Panel>().panelNestStt;
            Modul.current.modul_panelAssembleStt = G.GetComponent<Panel>().panelAssembleStt;
            Modul.current.modul_nestH = G.GetComponent<Panel>().nestH;
            Modul.current.modul_nestW = G.GetComponent<Panel>().nestW;

            // These IDs are what Undo uses to rebuild the hierarchy. An object whose childID
            // equals another object's parentID is placed under that object.
            Modul.current.modul_IsParent = G.GetComponent<ParentChild>().isParent;
            Modul.current.modul_IsChild = G.GetComponent<ParentChild>().isChild;
            Modul.current.modul_ParentID = G.GetComponent<ParentChild>().parentID;
            Modul.current.modul_ChildID = G.GetComponent<ParentChild>().childID;

            Modul.current.modul_ZoneParentID = G.GetComponent<Panel>().zoneParentID;
            Modul.current.modul_ZoneChildID = G.GetComponent<Panel>().zoneChildID;


            Modul.current.modul_FG1 = G.GetComponent<Panel>().FG1;
            Modul.current.modul_FG2 = G.GetComponent<Panel>().FG2;
            Modul.current.modul_PG1 = G.GetComponent<Panel>().PG1;
            Modul.current.modul_PG2 = G.GetComponent<Panel>().PG2;
            Modul.current.modul_dis = G.GetComponent<Panel>().dis;

            Modul.current.modul_panelDirection = G.GetComponent<Panel>().panelDirection;
            Modul.current.modul_panelX = G.GetComponent<Panel>().panelX;
            Modul.current.modul_panelY = G.GetComponent<Panel>().panelY;
            Modul.current.modul_panelZ = G.GetComponent<Panel>().panelZ;
            // For BlockRoot parents this repeats the copy made above with identical values. For
            // every other object this is the only place the panel sizes are recorded.
            Modul.current.modul_panelW = G.GetComponent<Panel>().panelW;
            Modul.current.modul_panelH = G.GetComponent<Panel>().panelH;
            Modul.current.modul_panelD = G.GetComponent<Panel>().panelD;
            Modul.current.modul_panelT = G.GetComponent<Panel>().panelT;
            Modul.current.modul_panelMat = G.GetComponent<Panel>().panelMat;
            Modul.current.modul_panelFoot = G.GetComponent<Panel>().panelFoot;
            Modul.current.modul_panelFront = G.GetComponent<Panel>().panelFront;
            Modul.current.modul_panelBackOver = G.GetComponent<Panel>().panelBackOver;
            Modul.current.modul_panelBackOverFloat = G.GetComponent<Panel>().panelBackOverFloat;
            Modul.current.modul_panelDis = G.GetComponent<Panel>().panelDis;
            Modul.current.modul_PanelBack = G.GetComponent<Panel>().panelBack;
            Modul.current.modul_VMname = G.GetComponent<Panel>().VMname;
            Modul.current.modul_ZoneName = G.GetComponent<Panel>().ZoneName;
            Modul.current.modul_panelMat = G.GetComponent<Panel>().panelMat;
            Modul.current.modul_panelMaterialDirection = G.GetComponent<Panel>().panelMaterialDirection;
            Modul.current.modul_panelDrIndex = G.GetComponent<Panel>().panelDrIndex;

            Modul.current.modul_SecName = G.GetComponent<Panel>().SecName;
            Modul.current.modul_SecW = G.GetComponent<Panel>().SecW;
            Modul.current.modul_SecH = G.GetComponent<Panel>().SecH;
            Modul.current.modul_SecX = G.GetComponent<Panel>().SecX;
            Modul.current.modul_SecY = G.GetComponent<Panel>().SecY;
            Modul.current.modul_SecNumber = G.GetComponent<Panel>().SecNumber;

            Modul.current.modul_doorIn = G.GetComponent<Panel>().doorIn;
            Modul.current.modul_doorMultiType = G.GetComponent<Panel>().doorMultiType;
            Modul.current.modul_doorType = G.GetComponent<Panel>().doorType;
            Modul.current.modul_doorW = G.GetComponent<Panel>().doorW;
            Modul.current.modul_doorH = G.GetComponent<Panel>().doorH;
            Modul.current.modul_doorT = G.GetComponent<Panel>().doorT;
            Modul.current.modul_doorFront = G.GetComponent<Panel>().doorFront;
            Modul.current.modul_doorLeft = G.GetComponent<Panel>().doorLeft;
            Modul.current.modul_doorRight = G.GetComponent<Panel>().doorRight;
            Modul.current.modul_doorTop = G.GetComponent<Panel>().doorTop;
            Modul.current.modul_doorBottom = G.GetComponent<Panel>().doorBottom;
            Modul.current.modul_leftDoorInVM = G.GetComponent<Panel>().leftDoorInVM;
            Modul.current.modul_rightDoorInVM = G.GetComponent<Panel>().rightDoorInVM;
            Modul.current.modul_topDoorInHM = G.GetComponent<Panel>().topDoorInHM;
            Modul.current.modul_bottomDoorInHM = G.GetComponent<Panel>().bottomDoorInHM;

            Modul.current.modul_hingleType = G.GetComponent<Panel>().hingleType;
            Modul.current.modul_hingleEdge = G.GetComponent<Panel>().hingleEdge;
            Modul.current.modul_hingleNumber = G.GetComponent<Panel>().hingleNumber;
            Modul.current.modul_handleType = G.GetComponent<Panel>().handleType;
            Modul.current.modul_handleLocation = G.GetComponent<Panel>().handleLocation;
            Modul.current.modul_handleRotation = G.GetComponent<Panel>().handleRotation;
            Modul.current.modul_handleLenght = G.GetComponent<Panel>().handleLenght;
            Modul.current.modul_PanelDoorTag = G.GetComponent<Panel>().PanelDoorTag;

            // Cam is added when missing, for the same reason as Panel and ParentChild: the reads
            // below then always find a component.
            if (G.GetComponent("Cam") == null)
            {
                G.AddComponent<Cam>();
            }
            Modul.current.modul_connectNameLeft = G.GetComponent<Cam>().connectNameLeft;
            Modul.current.modul_connectNameRight = G.GetComponent<Cam>().connectNameRight;
            Modul.current.modul_connectNameTop = G.GetComponent<Cam>().connectNameTop;
            Modul.current.modul_connectNameBottom = G.GetComponent<Cam>().connectNameBottom;
            Modul.current.modul_camFace = G.GetComponent<Cam>().camFace;
            Modul.current.modul_camEdge = G.GetComponent<Cam>().camEdge;
            Modul.current.modul_camFromSide = G.GetComponent<Cam>().camFromSide;
            Modul.current.modul_camPosision = G.GetComponent<Cam>().camPosision;
            Modul.current.modul_camDirection = G.GetComponent<Cam>().camDirection;

            Modul.current.modul_panelSqr = G.GetComponent<Panel>().panelSqr;
            Modul.current.modul_panelEdge = G.GetComponent<Panel>().panelEdge;
            Modul.current.modul_panelChotgo = G.GetComponent<Panel>().panelChotgo;
            Modul.current.modul_panelChotdot = G.GetComponent<Panel>().panelChotdot;
            Modul.current.modul_panelCam3 = G.GetComponent<Panel>().panelCam3;
            Modul.current.modul_panelCam2 = G.GetComponent<Panel>().panelCam2;
            Modul.current.modul_panelScrew5 = G.GetComponent<Panel>().panelScrew5;
            Modul.current.modul_panelChanbep = G.GetComponent<Panel>().panelChanbep;
            Modul.current.modul_panelBastreo = G.GetComponent<Panel>().panelBastreo;
            Modul.current.modul_panelBatsuot = G.GetComponent<Panel>().panelBatsuot;
            Modul.current.modul_panelSuot = G.GetComponent<Panel>().panelSuot;
            Modul.current.modul_panelTayU = G.GetComponent<Panel>().panelTayU;
            Modul.current.modul_panelTaynamSL = G.GetComponent<Panel>().panelTaynamSL;
            Modul.current.modul_panelTaynamMa = G.GetComponent<Panel>().panelTaynamMa;
            Modul.current.modul_panelBanleSL = G.GetComponent<Panel>().panelBanleSL;
            Modul.current.modul_panelBanleMa = G.GetComponent<Panel>().panelBanleMa;
            Modul.current.modul_panelRaySL = G.GetComponent<Panel>().panelRaySL;
            Modul.current.modul_panelRayMa = G.GetComponent<Panel>().panelRayMa;
            Modul.current.modul_panelRayamSL = G.GetComponent<Panel>().panelRayamSL;
            Modul.current.modul_panelRayamMa = G.GetComponent<Panel>().panelRayamMa;
            Modul.current.modul_panelPitton = G.GetComponent<Panel>().panelPitton;
            Modul.current.modul_panelPittonMa = G.GetComponent<Panel>().panelPittonMa;

            Modul.current.modul_panelDrillE1 = G.GetComponent<Panel>().panelDrillE1;
            Modul.current.modul_panelDrillE2 = G.GetComponent<Panel>().panelDrillE2;
            Modul.current.modul_panelDrillE3 = G.GetComponent<Panel>().panelDrillE3;
            Modul.current.modul_panelDrillE4 = G.GetComponent<Panel>().panelDrillE4;
            Modul.current.modul_panelEdgeE1 = G.GetComponent<Panel>().panelEdgeE1;
            Modul.current.modul_panelEdgeE2 = G.GetComponent<Panel>().panelEdgeE2;
            Modul.current.modul_panelEdgeE3 = G.GetComponent<Panel>().panelEdgeE3;
            Modul.current.modul_panelEdgeE4 = G.GetComponent<Panel>().panelEdgeE4;

            Modul.current.modul_LevelVM = G.GetComponent<Panel>().LevelVM;
            Modul.current.modul_LevelHM = G.GetComponent<Panel>().LevelHM;
            Modul.current.modul_FIXdistLeftVM = G.GetComponent<Panel>().FIXdistLeftVM;
            Modul.current.modul_FIXdistRightVM = G.GetComponent<Panel>().FIXdistRightVM;
            Modul.current.modul_distLeftVM = G.GetComponent<Panel>().distLeftVM;
            Modul.current.modul_distRightVM = G.GetComponent<Panel>().distRightVM;
            Modul.current.modul_distBottomHM = G.GetComponent<Panel>().distBottomHM;
            Modul.current.modul_distTopHM = G.GetComponent<Panel>().distTopHM;
            Modul.current.modul_FIXdistBottomHM = G.GetComponent<Panel>().FIXdistBottomHM;
            Modul.current.modul_FIXdistTopHM = G.GetComponent<Panel>().FIXdistTopHM;

            Modul.current.modul_oldZoneParentW = G.GetComponent<Panel>().oldZoneParentW;
            Modul.current.modul_oldZoneParentH = G.GetComponent<Panel>().oldZoneParentH;

            Modul.current.modul_zoneFixW = G.GetComponent<Panel>().zoneFixW;
            Modul.current.modul_zoneFixH = G.GetComponent<Panel>().zoneFixH;
            Modul.current.modul_zoneFixD = G.GetComponent<Panel>().zoneFixD;
            Modul.current.modul_FixW = G.GetComponent<Panel>().FixW;
            Modul.current.modul_FixH = G.GetComponent<Panel>().FixH;
            Modul.current.modul_FixD = G.GetComponent<Panel>().FixD;

            Modul.current.modul_isOption = G.GetComponent<Panel>().isOption;
            Modul.current.modul_OptionRootID = G.GetComponent<Panel>().OptionRootID;
            Modul.current.modul_frontOption = G.GetComponent<Panel>().frontOption;

            Modullist.Add(Modul.current);
        }


        // The stack holds a reference to this list. Later saves leave it unchanged, because they
        // replace Modullist with a new list. Being last in, this snapshot is the first one Undo
        // restores.
        MAIN.stackUndo.Push(Modullist);

        // print writes to the Unity console through Debug.Log.
        print("Save stackUndo Done");
    }

    /// <summary>
    /// Rebuilds the scene from the newest snapshot and then removes the objects that existed before
    /// the call. Objects are created first, then linked, then given fresh IDs, then the old ones
    /// are destroyed. The link passes depend on all records having objects, and the ID passes
    /// depend on the links. When the stack is empty, nothing happens.
    /// </summary>
    public void Undo()
    {
        if (MAIN.stackUndo.Count > 0)
        {
            // Pop removes the snapshot, so calling Undo again restores the save made before this
            // one.
            Modullist = MAIN.stackUndo.Pop();

            print("stackUndo.CountDelete=" + MAIN.stackUndo.Count);


            // The array is captured before any object is created, so the destroy loop at the end
            // removes only the objects from before the undo, never the rebuilt ones.
            // FindObjectsOfType returns only active objects, so inactive ones are left alone.
            GameObject[] go = GameObject.FindObjectsOfType<GameObject>();

            // The list is cleared so the link passes below see only the objects rebuilt in this
            // call.
            if (allObjectLoad == null) { }
            else
            {
                allObjectLoad.Clear();
            }
            foreach (Modul M in Modullist)
            {
                GameObject o = null;
                // Parent records become empty GameObjects at the origin, with no mesh or renderer.
                // Their children are placed by world position, so the parent's own position is not
                // restored.
                if (M.modul_Tag == "ParentModul" || M.modul_Tag == "ParentDoor")
                {
                    if (M.modul_Tag == "ParentModul" || M.modul_Tag == "ParentDoor")
                    {
                        o = new GameObject();
                    }
                }
                else
                {
                    // A BlockRoot record that is not tagged as a parent becomes a hidden cube. The
                    // generated Block name is replaced by the saved name further down.
                    if (M.modul_BlockName == "BlockRoot")
                    {

                        o = GameObject.CreatePrimitive(PrimitiveType.Cube);
                        o.name = "Block" + o.GetInstanceID();
                        o.transform.localPosition = new Vector3(M.modul_X, M.modul_Y, M.modul_Z);
                        o.transform.localScale = new Vector3(M.modul_W, M.modul_H, M.modul_D);
                        o.GetComponent<Renderer>().enabled = false;
                    }
                    // Option records become hidden cubes with the saved size and position.
                    if (M.modul_Tag == "Option")
                    {
                        o = GameObject.CreatePrimitive(PrimitiveType.Cube);
                        o.transform.localPosition = new Vector3(M.modul_X, M.modul_Y, M.modul_Z);
                        o.transform.localScale = new Vector3(M.modul_W, M.modul_H, M.modul_D);
                        o.GetComponent<Renderer>().enabled = false;
                    }
                    // Every other non-camera, non-option object is rebuilt as a unit cube scaled to its
                    // saved bounds.
                    if (M.modul_Tag != "Cam" && M.modul_Tag != "CamClone" && M.modul_Tag != "Option" && M.modul_BlockName != "BlockRoot")
                    {
                        // A Unity cube primitive has size 1, so a local scale equal to the saved
                        // bounds reproduces the recorded world extents. The object has no parent
                        // yet, so its local position is its world position. Rotation is not
                        // restored, except for the FT1/FT2 case below.
                        o = GameObject.CreatePrimitive(PrimitiveType.Cube);
                        o.transform.localPosition = new Vector3(M.modul_X, M.modul_Y, M.modul_Z);
                        o.transform.localScale = new Vector3(M.modul_W, M.modul_H, M.modul_D);

                    }
                    // For Cam and CamClone records the shape is chosen by name. Cube variants take
                    // the saved size, while cylinder variants use fixed scales and take only the
                    // position from the record.
                    if (M.modul_Tag == "Cam" || M.modul_Tag == "CamClone")
                    {
                        // These names, like the two groups after them, become red cubes with the
                        // saved size.
                        if (M.modul_modulName == "camRanhLeft" || M.modul_modulName == "camRanhRight" || M.modul_modulName == "camRanhTop" || M.modul_modulName == "camRanhBottom" || M.modul_modulName == "camRanhTopDR" || M.modul_modulName == "camRanhBottomDR")
                        {
                            o = GameObject.CreatePrimitive(PrimitiveType.Cube);
                            o.transform.localPosition = new Vector3(M.modul_X, M.modul_Y, M.modul_Z);
                            o.transform.localScale = new Vector3(M.modul_W, M.modul_H, M.modul_D);
                            o.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
                        }
                        if (M.modul_modulName == "camRanhLeftDR" || M.modul_modulName == "camRanhRightDR")
                        {
                            o = GameObject.CreatePrimitive(PrimitiveType.Cube);
                            o.transform.localPosition = new Vector3(M.modul_X, M.modul_Y, M.modul_Z);
                            o.transform.localScale = new Vector3(M.modul_W, M.modul_H, M.modul_D);
                            o.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
                        }
                        if (M.modul_modulName == "camT")
                        {
                            o = GameObject.CreatePrimitive(PrimitiveType.Cube);
                            o.transform.localPosition = new Vector3(M.modul_X, M.modul_Y, M.modul_Z);
                            o.transform.localScale = new Vector3(M.modul_W, M.modul_H, M.modul_D);
                            o.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
                        }
                        // The Unity cylinder primitive's axis is its local y. With no rotation,
                        // this group stays vertical.
                        if (M.modul_modulName == "camD15FL" || M.modul_modulName == "camD15FR" || M.modul_modulName == "camD15BL" || M.modul_modulName == "camD15BR")
                        {
                            o = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            o.transform.localPosition = new Vector3(M.modul_X, M.modul_Y, M.modul_Z);
                            o.transform.localScale = new Vector3(0.015f, 0.006f, 0.015f);
                            o.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
                        }
                        // Rotating 90 degrees about the forward axis turns the cylinder's axis
                        // from y to along x.
                        if (M.modul_modulName == "camD15FT" || M.modul_modulName == "camD15BT" || M.modul_modulName == "camD15FB" || M.modul_modulName == "camD15BB")
                        {
                            o = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            o.transform.localPosition = new Vector3(M.modul_X, M.modul_Y, M.modul_Z);
                            o.transform.localScale = new Vector3(0.015f, 0.006f, 0.015f);
                            o.transform.Rotate(Vector3.forward, 90f);
                            o.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
                        }
                        // Rotating 90 degrees about Vector3.left turns the cylinder's axis from y
                        // to along z.
                        if (M.modul_modulName == "camD15TL" || M.modul_modulName == "camD15TR" || M.modul_modulName == "camD15BOL" || M.modul_modulName == "camD15BOR")
                        {
                            o = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            o.transform.localPosition = new Vector3(M.modul_X, M.modul_Y, M.modul_Z);
                            o.transform.localScale = new Vector3(0.015f, 0.006f, 0.015f);
                            o.transform.Rotate(Vector3.left, 90f);
                            o.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
                        }
                        // This group has a smaller fixed scale, its axis turned along x, and a
                        // cyan color.
                        if (M.modul_modulName == "camD10FL" || M.modul_modulName == "camD10FR" || M.modul_modulName == "camD10BL" || M.modul_modulName == "camD10BR" || M.modul_modulName == "camD10TL" || M.modul_modulName == "camD10TR" || M.modul_modulName == "camD10BOL" || M.modul_modulName == "camD10BOR")
                        {
                            o = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            o.transform.localPosition = new Vector3(M.modul_X, M.modul_Y, M.modul_Z);
                            o.transform.localScale = new Vector3(0.01f, 0.005f, 0.01f);
                            o.transform.Rotate(Vector3.forward, 90f);
                            o.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
                        }
                        // The same size and color as the group above, but with no rotation, so the
                        // axis stays along y.
                        if (M.modul_modulName == "camD10FT" || M.modul_modulName == "camD10BT" || M.modul_modulName == "camD10FB" || M.modul_modulName == "camD10BB")
                        {
                            o = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            o.transform.localPosition = new Vector3(M.modul_X, M.modul_Y, M.modul_Z);
                            o.transform.localScale = new Vector3(0.01f, 0.005f, 0.01f);
                            o.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
                        }
                        // A uniform small scale with the axis turned along x, colored blue.
                        if (M.modul_modulName == "camD5FL" || M.modul_modulName == "camD5FR" || M.modul_modulName == "camD5BL" || M.modul_modulName == "camD5BR")
                        {
                            o = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            o.transform.localPosition = new Vector3(M.modul_X, M.modul_Y, M.modul_Z);
                            o.transform.localScale = new Vector3(0.005f, 0.005f, 0.005f);
                            o.transform.Rotate(Vector3.forward, 90f);
                            o.GetComponent<Renderer>().material.SetColor("_Color", Color.blue);
                        }
                        // Same size as the group after it. Only the rotation differs: these are
                        // turned along x, those stay along y.
                        if (M.modul_modulName == "camD3TFL" || M.modul_modulName == "camD3TFR" || M.modul_modulName == "camD3TBL" || M.modul_modulName == "camD3TBR" || M.modul_modulName == "camD3TTL" || M.modul_modulName == "camD3TTR" || M.modul_modulName == "camD3TBOL" || M.modul_modulName == "camD3TBOR")
                        {
                            o = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            o.transform.localPosition = new Vector3(M.modul_X, M.modul_Y, M.modul_Z);
                            o.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f);
                            o.transform.Rotate(Vector3.forward, 90f);
                            o.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
                        }
                        if (M.modul_modulName == "camD3TFT" || M.modul_modulName == "camD3TBT" || M.modul_modulName == "camD3TFB" || M.modul_modulName == "camD3TBB")
                        {
                            o = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            o.transform.localPosition = new Vector3(M.modul_X, M.modul_Y, M.modul_Z);
                            o.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f);
                            o.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
                        }
                        // A single name with a longer fixed height, its axis turned along z.
                        if (M.modul_modulName == "camD4T")
                        {
                            o = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            o.transform.localPosition = new Vector3(M.modul_X, M.modul_Y, M.modul_Z);
                            o.transform.localScale = new Vector3(0.004f, 0.018f, 0.004f);
                            o.transform.Rotate(Vector3.left, 90f);
                            o.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
                        }
                        // This group and the next share size and color. This one is turned along
                        // x, the next keeps the y axis.
                        if (M.modul_modulName == "camChotFL" || M.modul_modulName == "camChotFR" || M.modul_modulName == "camChotBL" || M.modul_modulName == "camChotBR" || M.modul_modulName == "camChotTL" || M.modul_modulName == "camChotTR" || M.modul_modulName == "camChotBOL" || M.modul_modulName == "camChotBOR")
                        {
                            o = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            o.transform.localPosition = new Vector3(M.modul_X, M.modul_Y, M.modul_Z);
                            o.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f);
                            o.transform.Rotate(Vector3.forward, 90f);
                            o.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
                        }
                        if (M.modul_modulName == "camChotFT" || M.modul_modulName == "camChotBT" || M.modul_modulName == "camChotFB" || M.modul_modulName == "camChotBB")
                        {
                            o = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            o.transform.localPosition = new Vector3(M.modul_X, M.modul_Y, M.modul_Z);
                            o.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f);
                            o.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
                        }
                    }



                }

                // The saved name, tag and layer replace the defaults for every kind of object
                // created above. Assigning a tag requires that tag to exist in the project, or
                // Unity throws.
                o.name = M.modul_modulName;
                o.tag = M.modul_Tag;
                o.layer = M.modul_Layer;


                // Each rebuilt object is new, so AddComponent gives it exactly one Panel, one
                // ParentChild and one Cam to restore into.
                o.AddComponent<Panel>();


                o.GetComponent<Panel>().parentModulName = M.modul_parentModulName;
                o.GetComponent<Panel>().modulType = M.modul_modulType;

                o.GetComponent<Panel>().panelType = M.modul_panelType;
                o.GetComponent<Panel>().frameType = M.modul_frameType;
                o.GetComponent<Panel>().modulFootHight = M.modul_modulFootHight;
                o.GetComponent<Panel>().modulBack = M.modul_modulBack;

                o.GetComponent<Panel>().modulFrontTop = M.modul_modulFrontTop;
                o.GetComponent<Panel>().modulFrontBotom = M.modul_modulFrontBotom;
                o.GetComponent<Panel>().modulFrontLeft = M.modul_modulFrontLeft;
                o.GetComponent<Panel>().modulFrontRight = M.modul_modulFrontRight;
                o.GetComponent<Panel>().modulTopHight = M.modul_modulTopHight;

                o.GetComponent<Panel>().modulRotate = M.modul_modulRotate;
                o.GetComponent<Panel>().modulRotateAngle = M.modul_modulRotateAngle;
                o.GetComponent<Panel>().oldLocalScaleX = M.modul_oldLocalScaleX;
                o.GetComponent<Panel>().oldLocalScaleY = M.modul_oldLocalScaleY;
                o.GetComponent<Panel>().oldLocalScaleZ = M.modul_oldLocalScaleZ;
                o.GetComponent<Panel>().oldPositionX = M.modul_oldPositionX;
                o.GetComponent<Panel>().oldPositionY = M.modul_oldPositionY;
                o.GetComponent<Panel>().oldPositionZ = M.modul_oldPositionZ;

                o.GetComponent<Panel>().isBlock = M.modul_isBlock;
                o.GetComponent<Panel>().BlockName = M.modul_BlockName;
                o.GetComponent<Panel>().BlockX1 = M.modul_BlockX1;
                o.GetComponent<Panel>().BlockY1 = M.modul_BlockY1;

                o.GetComponent<Panel>().parentModulStt = M.modul_parentModulStt;
                o.GetComponent<Panel>().panelNestStt = M.modul_panelNestStt;
                o.GetComponent<Panel>().panelAssembleStt = M.modul_panelAssembleStt;
                o.GetComponent<Panel>().nestW = M.modul_nestW;
                o.GetComponent<Panel>().nestH = M.modul_nestH;

                o.AddComponent<ParentChild>();
                o.GetComponent<ParentChild>().isParent = M.modul_IsParent;
                o.GetComponent<ParentChild>().isChild = M.modul_IsChild;
                o.GetComponent<ParentChild>().parentID = M.modul_ParentID;
                o.GetComponent<ParentChild>().childID = M.modul_ChildID;

                o.GetComponent<Panel>().zoneParentID = M.modul_ZoneParentID;
                o.GetComponent<Panel>().zoneChildID = M.modul_ZoneChildID;

                o.GetComponent<Panel>().FG1 = M.modul_FG1;
                o.GetComponent<Panel>().FG2 = M.modul_FG2;
                o.GetComponent<Panel>().PG1 = M.modul_PG1;
                o.GetComponent<Panel>().PG2 = M.modul_PG2;
                o.GetComponent<Panel>().dis = M.modul_dis;
                // For a BlockRoot parent module these values round-trip the Panel X, Y, Z saved
                // earlier. For other non-parent objects they receive the measured bounds size and
                // world position. For the remaining parents they receive the Modul defaults.
                o.GetComponent<Panel>().W = M.modul_W;
                o.GetComponent<Panel>().H = M.modul_H;
                o.GetComponent<Panel>().D = M.modul_D;
                o.GetComponent<Panel>().X = M.modul_X;
                o.GetComponent<Panel>().Y = M.modul_Y;
                o.GetComponent<Panel>().Z = M.modul_Z;


                o.GetComponent<Panel>().panelDirection = M.modul_panelDirection;
                o.GetComponent<Panel>().panelX = M.modul_panelX;
                o.GetComponent<Panel>().panelY = M.modul_panelY;
                o.GetComponent<Panel>().panelZ = M.modul_panelZ;
                o.GetComponent<Panel>().panelW = M.modul_panelW;
                o.GetComponent<Panel>().panelH = M.modul_panelH;
                o.GetComponent<Panel>().panelD = M.modul_panelD;
                o.GetComponent<Panel>().panelT = M.modul_panelT;
                o.GetComponent<Panel>().VMname = M.modul_VMname;
                o.GetComponent<Panel>().ZoneName = M.modul_ZoneName;
                o.GetComponent<Panel>().panelFoot = M.modul_panelFoot;
                o.GetComponent<Panel>().panelFront = M.modul_panelFront;
                o.GetComponent<Panel>().panelBackOver = M.modul_panelBackOver;
                o.GetComponent<Panel>().panelBackOverFloat = M.modul_panelBackOverFloat;
                o.GetComponent<Panel>().panelDis = M.modul_panelDis;
                o.GetComponent<Panel>().panelBack = M.modul_PanelBack;
                o.GetComponent<Panel>().panelMat = M.modul_panelMat;
                o.GetComponent<Panel>().panelMaterialDirection = M.modul_panelMaterialDirection;
                o.GetComponent<Panel>().panelDrIndex = M.modul_panelDrIndex;

                o.GetComponent<Panel>().SecName = M.modul_SecName;
                o.GetComponent<Panel>().SecW = M.modul_SecW;
                o.GetComponent<Panel>().SecH = M.modul_SecH;
                o.GetComponent<Panel>().SecX = M.modul_SecX;
                o.GetComponent<Panel>().SecY = M.modul_SecY;
                o.GetComponent<Panel>().SecNumber = M.modul_SecNumber;




                o.GetComponent<Panel>().doorIn = M.modul_doorIn;
                o.GetComponent<Panel>().doorMultiType = M.modul_doorMultiType;
                o.GetComponent<Panel>().doorType = M.modul_doorType;
                o.GetComponent<Panel>().doorW = M.modul_doorW;
                o.GetComponent<Panel>().doorH = M.modul_doorH;
                o.GetComponent<Panel>().doorT = M.modul_doorT;
                o.GetComponent<Panel>().doorFront = M.modul_doorFront;
                o.GetComponent<Panel>().doorLeft = M.modul_doorLeft;
                o.GetComponent<Panel>().doorRight = M.modul_doorRight;
                o.GetComponent<Panel>().doorTop = M.modul_doorTop;
                o.GetComponent<Panel>().doorBottom = M.modul_doorBottom;
                o.GetComponent<Panel>().leftDoorInVM = M.modul_leftDoorInVM;
                o.GetComponent<Panel>().rightDoorInVM = M.modul_rightDoorInVM;
                o.GetComponent<Panel>().topDoorInHM = M.modul_topDoorInHM;
                o.GetComponent<Panel>().bottomDoorInHM = M.modul_bottomDoorInHM;

                o.GetComponent<Panel>().hingleType = M.modul_hingleType;
                o.GetComponent<Panel>().hingleEdge = M.modul_hingleEdge;
                o.GetComponent<Panel>().hingleNumber = M.modul_hingleNumber;
                o.GetComponent<Panel>().handleType = M.modul_handleType;
                o.GetComponent<Panel>().handleLocation = M.modul_handleLocation;
                o.GetComponent<Panel>().handleRotation = M.modul_handleRotation;
                o.GetComponent<Panel>().handleLenght = M.modul_handleLenght;
                o.GetComponent<Panel>().PanelDoorTag = M.modul_PanelDoorTag;


                // Cam is added to every rebuilt object, parents included, so the next save can
                // read it from any of them.
                o.AddComponent<Cam>();
                o.GetComponent<Cam>().connectNameLeft = M.modul_connectNameLeft;
                o.GetComponent<Cam>().connectNameRight = M.modul_connectNameRight;
                o.GetComponent<Cam>().connectNameTop = M.modul_connectNameTop;
                o.GetComponent<Cam>().connectNameBottom = M.modul_connectNameBottom;
                o.GetComponent<Cam>().camFace = M.modul_camFace;
                o.GetComponent<Cam>().camEdge = M.modul_camEdge;
                o.GetComponent<Cam>().camFromSide = M.modul_camFromSide;
                o.GetComponent<Cam>().camPosision = M.modul_camPosision;
                o.GetComponent<Cam>().camDirection = M.modul_camDirection;

                o.GetComponent<Panel>().panelSqr = M.modul_panelSqr;
                o.GetComponent<Panel>().panelEdge = M.modul_panelEdge;
                o.GetComponent<Panel>().panelChotgo = M.modul_panelChotgo;
                o.GetComponent<Panel>().panelChotdot = M.modul_panelChotdot;
                o.GetComponent<Panel>().panelCam3 = M.modul_panelCam3;
                o.GetComponent<Panel>().panelCam2 = M.modul_panelCam2;
                o.GetComponent<Panel>().panelScrew5 = M.modul_panelScrew5;
                o.GetComponent<Panel>().panelChanbep = M.modul_panelChanbep;
                o.GetComponent<Panel>().panelBastreo = M.modul_panelBastreo;
                o.GetComponent<Panel>().panelBatsuot = M.modul_panelBatsuot;
                o.GetComponent<Panel>().panelSuot = M.modul_panelSuot;
                o.GetComponent<Panel>().panelTayU = M.modul_panelTayU;
                o.GetComponent<Panel>().panelTaynamSL = M.modul_panelTaynamSL;
                o.GetComponent<Panel>().panelTaynamMa = M.modul_panelTaynamMa;
                o.GetComponent<Panel>().panelBanleSL = M.modul_panelBanleSL;
                o.GetComponent<Panel>().panelBanleMa = M.modul_panelBanleMa;
                o.GetComponent<Panel>().panelRaySL = M.modul_panelRaySL;
                o.GetComponent<Panel>().panelRayMa = M.modul_panelRayMa;
                o.GetComponent<Panel>().panelRayamSL = M.modul_panelRayamSL;
                o.GetComponent<Panel>().panelRayamMa = M.modul_panelRayamMa;
                o.GetComponent<Panel>().panelPitton = M.modul_panelPitton;
                o.GetComponent<Panel>().panelPittonMa = M.modul_panelPittonMa;

                o.GetComponent<Panel>().panelDrillE1 = M.modul_panelDrillE1;
                o.GetComponent<Panel>().panelDrillE2 = M.modul_panelDrillE2;
                o.GetComponent<Panel>().panelDrillE3 = M.modul_panelDrillE3;
                o.GetComponent<Panel>().panelDrillE4 = M.modul_panelDrillE4;
                o.GetComponent<Panel>().panelEdgeE1 = M.modul_panelEdgeE1;
                o.GetComponent<Panel>().panelEdgeE2 = M.modul_panelEdgeE2;
                o.GetComponent<Panel>().panelEdgeE3 = M.modul_panelEdgeE3;
                o.GetComponent<Panel>().panelEdgeE4 = M.modul_panelEdgeE4;

                o.GetComponent<Panel>().LevelVM = M.modul_LevelVM;
                o.GetComponent<Panel>().LevelHM = M.modul_LevelHM;
                o.GetComponent<Panel>().FIXdistLeftVM = M.modul_FIXdistLeftVM;
                o.GetComponent<Panel>().FIXdistRightVM = M.modul_FIXdistRightVM;
                o.GetComponent<Panel>().distLeftVM = M.modul_distLeftVM;
                o.GetComponent<Panel>().distRightVM = M.modul_distRightVM;
                o.GetComponent<Panel>().distBottomHM = M.modul_distBottomHM;
                o.GetComponent<Panel>().distTopHM = M.modul_distTopHM;
                o.GetComponent<Panel>().FIXdistBottomHM = M.modul_FIXdistBottomHM;
                o.GetComponent<Panel>().FIXdistTopHM = M.modul_FIXdistTopHM;

                o.GetComponent<Panel>().oldZoneParentW = M.modul_oldZoneParentW;
                o.GetComponent<Panel>().oldZoneParentH = M.modul_oldZoneParentH;


                o.GetComponent<Panel>().zoneFixW = M.modul_zoneFixW;
                o.GetComponent<Panel>().zoneFixH = M.modul_zoneFixH;
                o.GetComponent<Panel>().zoneFixD = M.modul_zoneFixD;

                o.GetComponent<Panel>().FixW = M.modul_FixW;
                o.GetComponent<Panel>().FixH = M.modul_FixH;
                o.GetComponent<Panel>().FixD = M.modul_FixD;

                o.GetComponent<Panel>().isOption = M.modul_isOption;
                o.GetComponent<Panel>().OptionRootID = M.modul_OptionRootID;
                o.GetComponent<Panel>().frontOption = M.modul_frontOption;





                // An FT1 or FT2 panel facing F gets its y and z scale swapped and a 90 degree turn
                // about x, which keeps its world extents and gives it a rotation. For example,
                // saved bounds of 0.6 by 0.018 by 0.5 become a scale of 0.6, 0.5, 0.018, and after
                // the turn the box again spans 0.6 by 0.018 by 0.5.
                if (o.GetComponent<Panel>().panelDirection == "F")
                {
                    if (o.name == "FT1" || o.name == "FT2")
                    {
                        o.transform.localScale = new Vector3(o.transform.localScale.x, o.transform.localScale.z, o.transform.localScale.y);
                        o.transform.Rotate(Vector3.left, -90f);
                    }
                }

                // Objects on layer 9 get their material and are then hidden. SelectMaterial also
                // stores both the H and V material variants for this layer. An object can match
                // several of the blocks below. SelectMaterial then runs more than once with the
                // same result, and nothing re-enables a renderer disabled here.
                if (o.layer == 9)
                {
                    SelectMaterial(o);
                    o.GetComponent<Renderer>().enabled = false;
                }

                // The material for each named group is chosen from the saved panelMat and
                // direction by SelectMaterial.
                if (o.name == "FT" || o.name == "FB" || o.name == "VL" || o.name == "VR" || o.name == "BA")
                {


                    SelectMaterial(o);

                }

                if (o.name == "FT1" || o.name == "FT2" || o.name == "FB1" || o.name == "FB2")
                {

                    SelectMaterial(o);

                }


                if (o.name == "DRFT" || o.name == "DRFB" || o.name == "DRVL" || o.name == "DRVR" || o.name == "BDR")
                {

                    SelectMaterial(o);

                }

                // Zone volumes and footCube are kept as objects but not drawn.
                if (o.name == "Zone" || o.name == "Zone1" || o.name == "Zone2" || o.name == "footCube" || o.name == "ZoneFoot" || o.name == "ZoneTop")
                {

                    o.GetComponent<Renderer>().enabled = false;
                }

                if (o.name == "P")
                {
                    SelectMaterial(o);


                }


                if (o.name == "HM" || o.name == "VM")
                {


                    SelectMaterial(o);

                }

                if (o.tag == "Door")
                {


                    SelectMaterial(o);

                }

                // Within drawers, DR and DRB are hidden volumes. Every other drawer part gets a
                // material.
                if (o.tag == "Drawer")
                {
                    if (o.name == "DR" || o.name == "DRB")
                    {
                        o.GetComponent<Renderer>().enabled = false;
                    }
                    else
                    {
                        SelectMaterial(o);
                    }

                }

                if (o.tag == "Handle")
                {


                    // Reading Renderer.material gives the object its own material instance, so the
                    // grey tint affects only this handle.
                    o.GetComponent<Renderer>().material.SetColor("_Color", Color.grey);

                }

                // Feet share the kitchen foot material, and it is also stored in
                // Panel.panelMaterial so later code sees which material was applied.
                if (o.name == "Foot1" || o.name == "Foot2" || o.name == "Foot3" || o.name == "Foot4")
                {
                    o.GetComponent<Renderer>().material = MAIN.matFootKitchen;
                    o.GetComponent<Panel>().panelMaterial = MAIN.matFootKitchen;
                }
                if (o.name == "FootW1" || o.name == "FootW2" || o.name == "FootFront" || o.name == "FootBack" || o.name == "TopFront" || o.name == "TopBack" || o.name == "PG")
                {
                    SelectMaterial(o);
                }

                // SelectMaterial's own Sec rules then decide whether these objects are hidden, get
                // MAIN.mat, or are tinted yellow.
                if (o.name == "SecL" || o.name == "SecR" || o.name == "SecB" || o.name == "SecElement")
                {
                    SelectMaterial(o);
                }







                // Only objects added here take part in the link passes that follow.
                allObjectLoad.Add(o);
            }

            //link
            foreach (GameObject obj in allObjectLoad)
            {
                // Linking waits until every record has an object, because a child's record can
                // come before its parent's, as doors come before ParentDoor objects. The saved IDs
                // still come from the old scene at this point. They only need to match each other,
                // not the new instance IDs.
                if (obj.GetComponent<ParentChild>().isParent == true)
                {
                    int id = obj.GetComponent<ParentChild>().parentID;
                    foreach (GameObject o in allObjectLoad)
                    {
                        if (o.GetComponent<ParentChild>().childID == id)
                        {
                            // Setting Transform.parent keeps the world position, rotation and
                            // scale, so the world values given at creation survive. The local
                            // scale is recomputed relative to the parent.
                            o.transform.parent = obj.transform;
                            o.GetComponent<Panel>().GoParent = obj;

                            if (o.tag == "Door")
                            {
                                // This door ZoneParent is provisional. The pass after this loop
                                // replaces it with the door's grandparent.
                                o.GetComponent<Panel>().ZoneParent = obj;
                            }
                        }

                    }
                }

                // This search runs from the child's side. A link already made from the parent's
                // side is made again with the same result, and it covers a child whose parent
                // record lacks isParent.
                if (obj.GetComponent<ParentChild>().isChild == true)
                {
                    int id = obj.GetComponent<ParentChild>().childID;
                    foreach (GameObject o in allObjectLoad)
                    {
                        if (o.GetComponent<ParentChild>().parentID == id)
                        {
                            obj.transform.parent = o.transform;
                            obj.GetComponent<Panel>().GoParent = o;

                            if (obj.name == "DRB" || obj.name == "DR")
                            {
                                // The drawer body and base take their new parent as ZoneParent.
                                // The drawer parts under them copy it in a later pass.
                                obj.GetComponent<Panel>().ZoneParent = o;

                            }
                        }

                    }
                }



                // Among objects sharing this OptionRootID, the one named OP-DR becomes OptionRoot.
                // If several match, the last in list order wins. If none match, OptionRoot keeps
                // its default.
                if (obj.GetComponent<Panel>().isOption)
                {
                    int id = obj.GetComponent<Panel>().OptionRootID;
                    foreach (GameObject o in allObjectLoad)
                    {
                        if (o.GetComponent<Panel>().OptionRootID == id)
                        {
                            if (o.name == "OP-DR")
                            {
                                obj.GetComponent<Panel>().OptionRoot = o;
                            }

                        }

                    }

                }

                // For these objects ZoneParent is the Zone, Zone1 or Zone2 object with the same
                // saved zoneParentID. With several matches the last one in the list wins. The
                // zoneParentID values compared here are still the saved ones.
                if (obj.name == "HM" || obj.name == "VM" || obj.tag == "Option" || obj.name == "DR-F" || obj.name == "PFL" || obj.name == "PFR")
                {
                    foreach (GameObject o in allObjectLoad)
                    {
                        if (o.GetComponent<Panel>().zoneParentID == obj.GetComponent<Panel>().zoneParentID)
                        {
                            if (o.name == "Zone" || o.name == "Zone1" || o.name == "Zone2")
                            {
                                print("Zone");
                                obj.GetComponent<Panel>().ZoneParent = o.gameObject;
                            }

                        }

                    }

                }




            }

            //link2
            foreach (GameObject obj in allObjectLoad)
            {
                if (obj.tag == "Door")
                {
                    // A door's ZoneParent becomes the GoParent of its GoParent. This needs both
                    // levels linked in the loop above and replaces the value set there.
                    obj.GetComponent<Panel>().ZoneParent = obj.GetComponent<Panel>().GoParent.GetComponent<Panel>().GoParent;
                }
            }

            foreach (GameObject obj in allObjectLoad)
            {
                // Roots, parent modules and BlockRoot objects have their whole subtree renumbered
                // with the new instance IDs. The next save then records IDs that match each other
                // again, now that the old objects and their IDs are about to be destroyed.
                if (obj.GetComponent<ParentChild>().isChild == false || obj.tag == "ParentModul" || obj.GetComponent<Panel>().BlockName == "BlockRoot")
                {
                    // GetComponentsInChildren includes obj itself and, with true, inactive
                    // descendants. It returns Transforms, so the IDs written are Transform
                    // instance IDs, not GameObject IDs.
                    Transform[] allChildren = obj.GetComponentsInChildren<Transform>(true);//get all children and set info of children
                    foreach (Transform child in allChildren)
                    {
                        // For a root R with child C, R.parentID becomes R.transform's ID,
                        // C.parentID becomes C.transform's ID, and C.childID becomes R.transform's
                        // ID. The next save's records then place C under R again.
                        child.GetComponent<ParentChild>().parentID = child.GetInstanceID();
                        // The name test skips the root itself, which keeps its saved childID. Any
                        // descendant that shares the root's name is skipped as well.
                        if (child.name != obj.name)
                        {
                            child.GetComponent<ParentChild>().childID = child.parent.GetInstanceID();
                        }
                    }
                }
                // An option P or DR-F object and its parent are linked directly through the
                // parent's Transform instance ID, the same form the subtree walk above uses.
                if (obj.GetComponent<Panel>().isOption == true)
                {
                    if (obj.name == "P")
                    {
                        obj.transform.parent.GetComponent<ParentChild>().parentID = obj.transform.parent.GetInstanceID();
                        print("isOption=" + obj.transform.parent.name + obj.transform.parent.GetInstanceID());
                        obj.GetComponent<ParentChild>().childID = obj.transform.parent.GetInstanceID();
                    }
                    if (obj.name == "DR-F")
                    {
                        obj.transform.parent.GetComponent<ParentChild>().parentID = obj.transform.parent.GetInstanceID();
                        print("isOption=" + obj.transform.parent.name + obj.transform.parent.GetInstanceID());
                        obj.GetComponent<ParentChild>().childID = obj.transform.parent.GetInstanceID();
                    }

                }


            }


            // Both menu panels are closed once the objects are rebuilt and renumbered.
            MAIN.pnlMenu.SetActive(false);
            MAIN.pnlOpen.SetActive(false);




            print("Load Done");


            // This pass must follow the subtree walk, because it overwrites the IDs that walk gave
            // to zones.
            foreach (GameObject obj in allObjectLoad)
            {
                if (obj.name == "Zone" || obj.name == "Zone1" || obj.name == "Zone2" || obj.name == "ZoneFoot" || obj.name == "ZoneTop")
                {
                    // A zone's Transform ID is replaced by its GameObject instance ID, and
                    // zoneParentID takes the same value. Descendants whose GoParent is this zone
                    // get that value as childID, so each parentID/childID pair still matches.
                    obj.GetComponent<ParentChild>().parentID = obj.GetInstanceID();
                    obj.GetComponent<Panel>().zoneParentID = obj.GetComponent<ParentChild>().parentID;
                    Transform[] allChildren = obj.GetComponentsInChildren<Transform>(true);//get all children and set info of children
                    foreach (Transform child in allChildren)
                    {
                        if (child.GetComponent<Panel>().GoParent == obj)
                        {
                            child.GetComponent<ParentChild>().childID = obj.GetInstanceID();
                        }
                    }

                }
                if (obj.name == "P" && obj.layer == 8)
                {
                    // A layer 8 P object gets its Transform ID as parentID. Its childID copies
                    // GoParent's current parentID, which is a zone's GameObject ID when the parent
                    // is a zone renumbered just above.
                    obj.GetComponent<ParentChild>().parentID = obj.transform.GetInstanceID();
                    obj.GetComponent<ParentChild>().childID = obj.GetComponent<Panel>().GoParent.GetComponent<ParentChild>().parentID;
                }

            }

            foreach (GameObject obj in allObjectLoad)
            {
                // This runs after zones were renumbered, so these objects take their zone's new ID
                // through ZoneParent. ZoneParent must already have been set by the zone lookup in
                // the first link pass.
                if (obj.name == "OP-DR" || obj.name == "PFL" || obj.name == "PFR" || obj.name == "DR-F" || obj.name == "HM" || obj.name == "VM")
                {
                    obj.GetComponent<Panel>().zoneParentID = obj.GetComponent<Panel>().ZoneParent.GetComponent<Panel>().zoneParentID;

                }

            }

            foreach (GameObject obj in allObjectLoad)
            {
                // Drawer parts inherit ZoneParent from their parent's ZoneParent. The parent's
                // value was set in the DR/DRB branch or by the zone lookup, so this pass must come
                // after both.
                if (obj.name == "BDR" || obj.name == "DRVL" || obj.name == "DRVR" || obj.name == "DRFT" || obj.name == "DRFB")
                {
                    obj.GetComponent<Panel>().ZoneParent = obj.GetComponent<Panel>().GoParent.GetComponent<Panel>().ZoneParent;

                }

            }

            // Objects captured before the rebuild are destroyed unless their tag, name or layer is
            // listed here. Destroy takes effect at the end of the frame, so the old and new
            // objects both exist until then.
            for (int i = 0; i < go.Length; i++)
            {
                if (go[i].tag != "Plane" && go[i].tag != "MainCamera" && go[i].name != "Light" && go[i].name != "EventSystem" && go[i].name != "GameObject" && go[i].name != "NativeBridge" && go[i].layer != 5)
                {
                    Destroy(go[i]);
                }
            }

        }
    }




    /// <summary>
    /// Chooses a material from MAIN based on Panel.panelMat and panelMaterialDirection, applies it
    /// to the renderer, and records it in Panel.panelMaterial. A name with a leading B maps to the
    /// same material. For example, BMS24006 with direction V gets matMS24006V. For the MS24006 and
    /// ST6161 families, a direction other than H or V leaves the renderer's material unchanged.
    /// </summary>
    public static void SelectMaterial(GameObject g)
    {
        string strMat = g.GetComponent<Panel>().panelMat;



        if (strMat == "MS24006" || strMat == "BMS24006")
        {
            // Only layer 9 objects keep both orientation variants in panelMaterialH and
            // panelMaterialV.
            if (g.layer == 9)
            {

                g.GetComponent<Panel>().panelMaterialH = MAIN.matMS24006H;
                g.GetComponent<Panel>().panelMaterialV = MAIN.matMS24006V;
            }
            if (g.GetComponent<Panel>().panelMaterialDirection == "H")
            {
                g.GetComponent<Renderer>().material = MAIN.matMS24006H;
                g.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
            }
            if (g.GetComponent<Panel>().panelMaterialDirection == "V")
            {
                g.GetComponent<Renderer>().material = MAIN.matMS24006V;
                g.GetComponent<Panel>().panelMaterial = MAIN.matMS24006V;
            }

        }
        if (strMat == "ST6161" || strMat == "BST6161")
        {
            if (g.layer == 9)
            {

                g.GetComponent<Panel>().panelMaterialH = MAIN.matST6161H;
                g.GetComponent<Panel>().panelMaterialV = MAIN.matST6161V;
            }
            if (g.GetComponent<Panel>().panelMaterialDirection == "H")
            {
                g.GetComponent<Renderer>().material = MAIN.matST6161H;
                g.GetComponent<Panel>().panelMaterial = MAIN.matST6161H;
            }
            if (g.GetComponent<Panel>().panelMaterialDirection == "V")
            {
                g.GetComponent<Renderer>().material = MAIN.matST6161V;
                g.GetComponent<Panel>().panelMaterial = MAIN.matST6161V;
            }

        }

        // MS101G uses one material for both orientations, so direction is ignored, and both
        // variants are recorded for every layer.
        if (strMat == "MS101G" || strMat == "BMS101G")
        {
            g.GetComponent<Panel>().panelMaterialH = MAIN.matMS101G;
            g.GetComponent<Panel>().panelMaterialV = MAIN.matMS101G;
            g.GetComponent<Renderer>().material = MAIN.matMS101G;
            g.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;

        }

        // The Sec rules run after the material choice, so they override it. An Invisible-tagged
        // side is hidden, and any other side gets MAIN.mat in place of the material chosen above.
        if (g.name == "SecL" || g.name == "SecR" || g.name == "SecB")
        {
            if (g.tag == "Invisible")
            {
                g.GetComponent<Renderer>().enabled = false;

            }
            else
            {
                g.GetComponent<Renderer>().material = MAIN.mat;
            }
        }
        // A SecElement without the Invisible tag is tinted yellow on its current material
        // instance. An Invisible one is hidden.
        if (g.name == "SecElement")
        {
            if (g.tag == "Invisible")
            {
                g.GetComponent<Renderer>().enabled = false;
            }
            else
            {
                g.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
            }
        }

    }


}
