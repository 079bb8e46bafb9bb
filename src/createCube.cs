/*
 * Builds the pieces of a cabinet-like module from Unity cube primitives, driven by what MAIN
 * currently holds as selected (GOsellected, ZONEsellected, FRAMEsellected, hitPoint). VM and HM
 * wrap Create_VM and Create_HM: they save undo state, turn the selected module back to its
 * unrotated pose, split the selected zone with a vertical or horizontal panel, then turn the
 * module back. A split leaves the old zone in place but hidden, and adds two invisible child zones
 * on either side of the new panel, so zones form a tree that further splits refine. Create_PH,
 * Create_P and CreateWall instead start a new module as an empty "ParentModul" object holding a
 * hidden "cubeOrigin" cube, which holds the visible panel cube, and register the origin in
 * MAIN.ListSttModul. Create_PG adds a strip inside a zone. Every created object gets a ParentChild
 * component whose parentID is its own instance ID, and all but the top-level parents get a childID
 * taken from the object they hang under.
 */
using UnityEngine;

public class createCube : MonoBehaviour
{

    /// <summary>
    /// Set by Create_PH, Create_P and CreateWall to the hidden origin cube they build; each of
    /// those calls replaces it, so it holds only the most recent module's origin.
    /// </summary>
    public GameObject cubeOrigin;
    public GameObject cubePanel;
    public GameObject Zone;
    public static GameObject[] ZoneList;

    /// <summary>
    /// Written by the placement branches of Create_PH and Create_P; only Create_PH reads them back,
    /// into the visible cube's panelW and panelH. As fields, they keep the previous call's values
    /// when no placement branch matches.
    /// </summary>
    public float panelWtemp;
    public float panelHtemp;
    public float backPanel;
    public static float dis;

    /// <summary>
    /// Panel thickness shared by every instance. Create_HM, Create_HMcam3, Create_VM and Create_PG
    /// overwrite it with the selected module's panelT before using it, while Create_PH and Create_P
    /// use whatever value the last of those left, or 0.018 if none has run.
    /// </summary>
    public static float t = 0.018f;
    public static float b = 0.006f;
    /// <summary>
    /// In this class it is read only by CreateWall, as the wall panel's panelMat code.
    /// </summary>
    public string materialPanel = "6161";
    /// <summary>
    /// Undoable entry point for a vertical split. Rotating about Vector3.down by minus
    /// modulRotateAngle lines the module's axes up with world X and Y while Create_VM places things
    /// with world positions; the second Rotate turns it back, and the new divider and zones turn
    /// with it because they are parented under the module. The name passed is "VM1", so the Z1/Z2
    /// zone naming reserved for "VM3L" does not happen here.
    /// </summary>
    public void VM(){
        // SaveStackUndo runs before the rotation and the split, so what it saves reflects the
        // scene before this call. AddComponent adds another UndoRedo to this object each time.
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        //reset rotation
        MAIN.GOsellected.transform.Rotate(Vector3.down, -MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);

        Create_VM("VM1");
        
        //rerotate
        MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
    }
    /// <summary>
    /// Same undo-and-unrotate wrapper as VM, for a horizontal split. It matters for Create_HM in
    /// particular, which sizes the shelf from renderer bounds: those are a world-space axis-aligned
    /// box and equal the zone's own width, height and depth only while the module is unrotated.
    /// </summary>
    public void HM(){
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        //reset rotation
        MAIN.GOsellected.transform.Rotate(Vector3.down, -MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);

        Create_HM();
        
        //rerotate
        MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
    }
    /// <summary>
    /// Splits the selected zone with a t-thick horizontal panel through the zone's centre and
    /// replaces the zone with two equal zones, one below and one above. Nothing happens unless both
    /// a module and a zone are selected. The shelf is parented to the module, the two zones to the
    /// shelf.
    /// </summary>
    public void Create_HM() {
        if(MAIN._issellected&&MAIN._issellectedZone){
            // Sizes come from the zone renderer's world bounds, not from the zone's stored
            // panelW/H/D as in Create_VM.
            float W = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.x;
            float H =  MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.y;
            float D = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.z;
            GameObject cubeH =  GameObject.CreatePrimitive(PrimitiveType.Cube);
            cubeH.AddComponent<ParentChild>().isParent = true;
            cubeH.GetComponent<ParentChild>().isChild = true;
            // parentID is the shelf's own instance ID; childID is copied from the module's
            // ParentChild parentID, linking the shelf upward to the module.
            cubeH.GetComponent<ParentChild>().parentID = cubeH.GetInstanceID();
            cubeH.GetComponent<ParentChild>().childID = MAIN.GOsellected.GetComponent<ParentChild>().parentID;
            // Refreshes the shared thickness from the selected module before any size or offset
            // below is computed from it.
            t = MAIN.GOsellected.GetComponent<Panel>().panelT;
            // Full zone width and depth, t thick, centred exactly on the zone centre.
            cubeH.transform.localScale = new Vector3(W,t,D );
            float posY = MAIN.ZONEsellected.transform.position.y;
            cubeH.transform.position = new Vector3(MAIN.ZONEsellected.transform.position.x,posY,MAIN.ZONEsellected.transform.position.z);
            cubeH.GetComponent<Renderer>().material = MAIN.GOsellected.GetComponent<Panel>().panelMaterial;
            cubeH.name = "HM";
            cubeH.tag = "HM";
            // Visible panels in this class use layer 8, hidden origin cubes layer 9 and zones
            // layer 11.
            cubeH.layer = 8;
            cubeH.transform.parent = MAIN.GOsellected.transform;
            // dis is H/2 + t/2, the offset from the shelf centre to the old zone's edge plus half
            // a panel; for H = 0.7 and t = 0.018 it is 0.359.
            cubeH.AddComponent<Panel>().dis = H/2 + t/2;
            
            cubeH.GetComponent<Panel>().GoParent = MAIN.GOsellected;

            cubeH.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected;
            // The shelf and the old zone both record the old zone's instance ID as zoneParentID,
            // while ZoneParent keeps the zone object itself.
            cubeH.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();

            MAIN.ZONEsellected.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            // Runs before the assignments below, so the material, direction, edge and level values
            // set after it are the ones the shelf's Panel ends with.
            Panel.addPanelData(cubeH,MAIN.GOsellected);
            cubeH.GetComponent<Panel>().panelMaterial =MAIN.GOsellected.GetComponent<Panel>().panelMaterial;
            cubeH.GetComponent<Panel>().panelMat = MAIN.GOsellected.GetComponent<Panel>().panelMat;
            cubeH.GetComponent<Panel>().panelDirection = "H";

            cubeH.GetComponent<Panel>().panelEdgeE1 = "Edge-MS24006";
            cubeH.GetComponent<Panel>().panelEdgeE3 = "Edge-MS24006";

            // LevelHM counts horizontal nesting: the shelf is one level deeper than the zone it
            // splits, and both new zones copy the shelf's level.
            cubeH.GetComponent<Panel>().LevelHM = MAIN.ZONEsellected.GetComponent<Panel>().LevelHM +1;

            //add cam
            cubeH.AddComponent<Cam>();
            // The static helper places the CamD5 fittings with fixed arguments; the connect names
            // and camFace that follow record which fitting and face the shelf uses.
            Cam.CamD5(cubeH,3,0.064f,0.037f,0.037f);
            cubeH.GetComponent<Cam>().connectNameLeft = "CamD5";
            cubeH.GetComponent<Cam>().connectNameRight = "CamD5";
            cubeH.GetComponent<Cam>().camFace = "faceBottom";
            
            //add zone
            GameObject newZone1 =  GameObject.CreatePrimitive(PrimitiveType.Cube);
            newZone1.AddComponent<ParentChild>().isParent = false;
            newZone1.GetComponent<ParentChild>().isChild = true;
            newZone1.GetComponent<ParentChild>().parentID = newZone1.GetInstanceID();
            newZone1.GetComponent<ParentChild>().childID = cubeH.GetInstanceID();
            // Each new zone is half the old height minus half a shelf: 0.35 − 0.009 = 0.341 for H
            // = 0.7 and t = 0.018.
            newZone1.transform.localScale = new Vector3(W,H/2-t/2,D);
            // Zone1 goes below the shelf, its centre (H/2 + t/2)/2 = 0.1795 under the old centre
            // in that example, so it runs from the old bottom at −0.35 to the shelf underside at
            // −0.009; the two zones and the shelf together fill the old zone exactly.
            float posY1 = MAIN.ZONEsellected.transform.position.y - (H/2+t/2)/2;
            newZone1.transform.position = new Vector3(MAIN.ZONEsellected.transform.position.x,posY1,MAIN.ZONEsellected.transform.position.z);
            // Zones are kept as invisible cubes: the renderer is switched off but the object and
            // its size stay.
            newZone1.GetComponent<Renderer>().enabled = false;
            // Parenting the zones to the shelf makes them move and be destroyed together with it.
            newZone1.transform.parent = cubeH.transform;
            newZone1.name = "Zone1";
            newZone1.tag = "Zone";
            newZone1.layer = 11;
            Panel.addPanelData(newZone1,MAIN.GOsellected);
            // Zone1 records its own instance ID as zoneParentID.
            newZone1.GetComponent<Panel>().zoneParentID = newZone1.GetInstanceID();
            newZone1.GetComponent<Panel>().GoParent= cubeH;

            newZone1.GetComponent<Panel>().LevelHM = cubeH.GetComponent<Panel>().LevelHM;
            // Zones keep the vertical level of the zone they replace, so LevelVM changes only when
            // a vertical divider is added.
            newZone1.GetComponent<Panel>().LevelVM = MAIN.ZONEsellected.GetComponent<Panel>().LevelVM;
            
            GameObject newZone2 =  GameObject.CreatePrimitive(PrimitiveType.Cube);
            newZone2.AddComponent<ParentChild>().isParent = false;
            newZone2.GetComponent<ParentChild>().isChild = true;
            newZone2.GetComponent<ParentChild>().parentID = newZone2.GetInstanceID();
            newZone2.GetComponent<ParentChild>().childID = cubeH.GetInstanceID();
            newZone2.transform.localScale = new Vector3(W,H/2-t/2,D);
            // Zone2 mirrors Zone1 above the shelf, centred +0.1795 from the old centre in the same
            // example.
            float posY2 = MAIN.ZONEsellected.transform.position.y + (H/2+t/2)/2;
            newZone2.transform.position = new Vector3(MAIN.ZONEsellected.transform.position.x,posY2,MAIN.ZONEsellected.transform.position.z);
            newZone2.GetComponent<Renderer>().enabled = false;
            newZone2.transform.parent = cubeH.transform;
            newZone2.name = "Zone2";
            newZone2.tag = "Zone";
            newZone2.layer = 11;
            Panel.addPanelData(newZone2,MAIN.GOsellected);
            newZone2.GetComponent<Panel>().zoneParentID = newZone1.GetInstanceID();
            newZone2.GetComponent<Panel>().GoParent= cubeH;

            newZone2.GetComponent<Panel>().LevelHM = cubeH.GetComponent<Panel>().LevelHM;
            newZone2.GetComponent<Panel>().LevelVM = MAIN.ZONEsellected.GetComponent<Panel>().LevelVM;
            
            // The replaced zone is not destroyed: tagged "Hide" with its renderer off, it stays in
            // the hierarchy under its previous parent.
            MAIN.ZONEsellected.tag="Hide";
            MAIN.ZONEsellected.GetComponent<Panel>().GoParent= MAIN.ZONEsellected.GetComponent<Panel>().GoParent;

            MAIN.ZONEsellected.GetComponent<Renderer>().enabled = false;
            
            
            // Both distances are H/2 + t/2 because the shelf sits exactly at the zone's centre.
            cubeH.GetComponent<Panel>().distBottomHM = H/2 + t/2;
            cubeH.GetComponent<Panel>().distTopHM = H/2 + t/2;
            
        }
    }
    /// <summary>
    /// Variant of Create_HM that takes its size from the zone's stored panelW/H/D instead of
    /// renderer bounds, uses the module's panelMaterial as Create_HM does and adds Cam3 fittings
    /// on both side edges. Unlike Create_HM, it does not set LevelVM on the new zones or record
    /// distBottomHM/distTopHM.
    /// </summary>
    public void Create_HMcam3() {
        if(MAIN._issellected&&MAIN._issellectedZone){
            // These stored Panel sizes do not depend on the module's rotation, unlike the renderer
            // bounds Create_HM reads.
            float W = MAIN.ZONEsellected.GetComponent<Panel>().panelW;
            float H =  MAIN.ZONEsellected.GetComponent<Panel>().panelH;
            float D = MAIN.ZONEsellected.GetComponent<Panel>().panelD;
            GameObject cubeH =  GameObject.CreatePrimitive(PrimitiveType.Cube);
            cubeH.AddComponent<ParentChild>().isParent = true;
            cubeH.GetComponent<ParentChild>().isChild = true;
            cubeH.GetComponent<ParentChild>().parentID = cubeH.GetInstanceID();
            cubeH.GetComponent<ParentChild>().childID = MAIN.GOsellected.GetComponent<ParentChild>().parentID;
            t = MAIN.GOsellected.GetComponent<Panel>().panelT;
            cubeH.transform.localScale = new Vector3(W,t,D );
            float posY = MAIN.ZONEsellected.transform.position.y;
            cubeH.transform.position = new Vector3(MAIN.ZONEsellected.transform.position.x,posY,MAIN.ZONEsellected.transform.position.z);
            cubeH.GetComponent<Renderer>().material = MAIN.GOsellected.GetComponent<Panel>().panelMaterial;
            cubeH.name = "HM";
            cubeH.tag = "HM";
            cubeH.layer = 8;
            cubeH.transform.parent = MAIN.GOsellected.transform;
            cubeH.AddComponent<Panel>().dis = H/2 + t/2;
            
            cubeH.GetComponent<Panel>().GoParent = MAIN.GOsellected;

            cubeH.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected;
            cubeH.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();

            MAIN.ZONEsellected.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            Panel.addPanelData(cubeH,MAIN.GOsellected);
            cubeH.GetComponent<Panel>().panelMaterial =MAIN.GOsellected.GetComponent<Panel>().panelMaterial;
            cubeH.GetComponent<Panel>().panelMat = MAIN.GOsellected.GetComponent<Panel>().panelMat;
            cubeH.GetComponent<Panel>().panelDirection = "H";

            cubeH.GetComponent<Panel>().panelEdgeE1 = "Edge-MS24006";
            cubeH.GetComponent<Panel>().panelEdgeE3 = "Edge-MS24006";

            cubeH.GetComponent<Panel>().LevelHM = MAIN.ZONEsellected.GetComponent<Panel>().LevelHM +1;

            //add cam
            cubeH.AddComponent<Cam>();
            // Two Cam3 fittings, one on each side edge, both on the bottom face; the connect names
            // below record Cam3 for left and right.
            cubeH.GetComponent<Cam>().addCam3(cubeH,"Cam3","edgeLeft","faceBottom");
            cubeH.GetComponent<Cam>().addCam3(cubeH,"Cam3","edgeRight","faceBottom");
            cubeH.GetComponent<Cam>().connectNameLeft = "Cam3";
            cubeH.GetComponent<Cam>().connectNameRight = "Cam3";
            cubeH.GetComponent<Cam>().camFace = "faceBottom";
            
            //add zone
            GameObject newZone1 =  GameObject.CreatePrimitive(PrimitiveType.Cube);
            newZone1.AddComponent<ParentChild>().isParent = false;
            newZone1.GetComponent<ParentChild>().isChild = true;
            newZone1.GetComponent<ParentChild>().parentID = newZone1.GetInstanceID();
            newZone1.GetComponent<ParentChild>().childID = cubeH.GetInstanceID();
            newZone1.transform.localScale = new Vector3(W,H/2-t/2,D);
            // Same split geometry as Create_HM: each zone is H/2 − t/2 high, centred (H/2 + t/2)/2
            // below or above the old centre.
            float posY1 = MAIN.ZONEsellected.transform.position.y -(H/2+t/2)/2 ;
            newZone1.transform.position = new Vector3(MAIN.ZONEsellected.transform.position.x,posY1,MAIN.ZONEsellected.transform.position.z);
            newZone1.GetComponent<Renderer>().enabled = false;
            newZone1.transform.parent = cubeH.transform;
            newZone1.name = "Zone1";
            newZone1.tag = "Zone";
            newZone1.layer = 11;
            Panel.addPanelData(newZone1,MAIN.GOsellected);
            newZone1.GetComponent<Panel>().zoneParentID = newZone1.GetInstanceID();
            newZone1.GetComponent<Panel>().GoParent= cubeH;
            newZone1.GetComponent<Panel>().LevelHM = cubeH.GetComponent<Panel>().LevelHM;

            GameObject newZone2 =  GameObject.CreatePrimitive(PrimitiveType.Cube);
            newZone2.AddComponent<ParentChild>().isParent = false;
            newZone2.GetComponent<ParentChild>().isChild = true;
            newZone2.GetComponent<ParentChild>().parentID = newZone2.GetInstanceID();
            newZone2.GetComponent<ParentChild>().childID = cubeH.GetInstanceID();
            newZone2.transform.localScale = new Vector3(W,H/2-t/2,D);
            float posY2 = MAIN.ZONEsellected.transform.position.y + (H/2+t/2)/2;
            newZone2.transform.position = new Vector3(MAIN.ZONEsellected.transform.position.x,posY2,MAIN.ZONEsellected.transform.position.z);
            newZone2.GetComponent<Renderer>().enabled = false;
            newZone2.transform.parent = cubeH.transform;
            newZone2.name = "Zone2";
            newZone2.tag = "Zone";
            newZone2.layer = 11;
            Panel.addPanelData(newZone2,MAIN.GOsellected);
            newZone2.GetComponent<Panel>().zoneParentID = newZone1.GetInstanceID();
            newZone2.GetComponent<Panel>().GoParent= cubeH;
            newZone2.GetComponent<Panel>().LevelHM =  cubeH.GetComponent<Panel>().LevelHM;
            
            MAIN.ZONEsellected.tag="Hide";
            // Here the old zone's GoParent is pointed at the selected module.
            MAIN.ZONEsellected.GetComponent<Panel>().GoParent= MAIN.GOsellected;

            MAIN.ZONEsellected.GetComponent<Renderer>().enabled = false;
        }
    }

    /// <summary>
    /// Vertical counterpart of Create_HM: a t-wide divider of full zone height and depth at the
    /// zone's centre, with Zone1 to its left and Zone2 to its right, both parented to the divider.
    /// VMname is stored on the divider's Panel, and the value "VM3L" also names the two zones Z1
    /// and Z2. Nothing happens unless a module and a zone are selected.
    /// </summary>
    public void Create_VM(string VMname) {
       
        if(MAIN._issellected&&MAIN._issellectedZone){
            // Sizes come from the zone's stored panelW/H/D rather than renderer bounds.
            float W = MAIN.ZONEsellected.GetComponent<Panel>().panelW;
            float H =  MAIN.ZONEsellected.GetComponent<Panel>().panelH;
            float D = MAIN.ZONEsellected.GetComponent<Panel>().panelD;
            GameObject cubeV =  GameObject.CreatePrimitive(PrimitiveType.Cube);
            cubeV.AddComponent<ParentChild>().isParent = true;
            cubeV.GetComponent<ParentChild>().isChild = true;
            cubeV.GetComponent<ParentChild>().parentID = cubeV.GetInstanceID();
            cubeV.GetComponent<ParentChild>().childID = MAIN.GOsellected.GetComponent<ParentChild>().parentID;
            t = MAIN.GOsellected.GetComponent<Panel>().panelT;
            cubeV.transform.localScale = new Vector3(t,H,D );
            float posX = MAIN.ZONEsellected.transform.position.x;
            cubeV.transform.position = new Vector3(posX,MAIN.ZONEsellected.transform.position.y,MAIN.ZONEsellected.transform.position.z);
            // Vertical dividers use the module's panelMaterialV, both on the renderer and as the
            // Panel's panelMaterial.
            cubeV.GetComponent<Renderer>().material = MAIN.GOsellected.GetComponent<Panel>().panelMaterialV;
            cubeV.name = "VM";
            cubeV.tag = "VM";
            cubeV.layer = 8;
            cubeV.transform.parent = MAIN.GOsellected.transform;
            // dis is W/2 + t/2; for W = 0.8 and t = 0.018 that is 0.409.
            cubeV.AddComponent<Panel>().dis = W/2 + t/2;
            
            //set parent
            cubeV.GetComponent<Panel>().GoParent = MAIN.GOsellected;


            //for cam check object is move in same ZONE
            cubeV.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected;
            cubeV.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();

            MAIN.ZONEsellected.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();

            cubeV.GetComponent<Panel>().VMname = VMname;

            Panel.addPanelData(cubeV,MAIN.GOsellected);
            cubeV.GetComponent<Panel>().panelMaterial =MAIN.GOsellected.GetComponent<Panel>().panelMaterialV;
            cubeV.GetComponent<Panel>().panelMat = MAIN.GOsellected.GetComponent<Panel>().panelMat;
            cubeV.GetComponent<Panel>().panelDirection = "V";
            
            cubeV.GetComponent<Panel>().panelEdgeE1 = "Edge-MS24006";
            cubeV.GetComponent<Panel>().panelEdgeE3 = "Edge-MS24006";

            // LevelVM counts vertical nesting: the divider is one deeper than the split zone, and
            // the new zones copy it while keeping the old zone's LevelHM.
            cubeV.GetComponent<Panel>().LevelVM = MAIN.ZONEsellected.GetComponent<Panel>().LevelVM+1;

            //add cam
            cubeV.AddComponent<Cam>();
            // Cam3 fittings go on the top and bottom edges, both on the right face, and the top
            // and bottom connect names record Cam3.
            cubeV.GetComponent<Cam>().addCam3(cubeV,"Cam3","edgeTop","faceRight");
            cubeV.GetComponent<Cam>().addCam3(cubeV,"Cam3","edgeBottom","faceRight");
            cubeV.GetComponent<Cam>().camFace = "faceRight";
            
            cubeV.GetComponent<Cam>().connectNameTop = "Cam3";
            cubeV.GetComponent<Cam>().connectNameBottom = "Cam3";
            cubeV.GetComponent<Cam>().camFace = "faceRight";
            
            //add zone
            GameObject newZone1 =  GameObject.CreatePrimitive(PrimitiveType.Cube);
            newZone1.AddComponent<ParentChild>().isParent = false;
            newZone1.GetComponent<ParentChild>().isChild = true;
            newZone1.GetComponent<ParentChild>().parentID = newZone1.GetInstanceID();
            newZone1.GetComponent<ParentChild>().childID = cubeV.GetInstanceID();
            // Each side zone is W/2 − t/2 wide: 0.391 for W = 0.8 and t = 0.018.
            newZone1.transform.localScale = new Vector3(W/2-t/2,H,D);
            // Zone1's centre is (W/2 + t/2)/2 = 0.2045 left of the old centre in that example, so
            // it runs from the old left edge at −0.4 to the divider's left face at −0.009.
            float posX1 = MAIN.ZONEsellected.transform.position.x -(W/2+t/2)/2 ;
            newZone1.transform.position = new Vector3(posX1,MAIN.ZONEsellected.transform.position.y,MAIN.ZONEsellected.transform.position.z);
            newZone1.GetComponent<Renderer>().enabled = false;
            newZone1.transform.parent = cubeV.transform;
            newZone1.name = "Zone1";
            newZone1.tag = "Zone";
            newZone1.layer = 11;
            Panel.addPanelData(newZone1,MAIN.GOsellected);
            newZone1.GetComponent<Panel>().zoneParentID = newZone1.GetInstanceID();
            newZone1.GetComponent<Panel>().GoParent= cubeV;

            newZone1.GetComponent<Panel>().LevelVM = cubeV.GetComponent<Panel>().LevelVM;
            newZone1.GetComponent<Panel>().LevelHM = MAIN.ZONEsellected.GetComponent<Panel>().LevelHM;
            // Only "VM3L" assigns zone names; for any other VMname, including the "VM1" passed by
            // VM, ZoneName is not set here.
            if(VMname=="VM3L"){
                newZone1.GetComponent<Panel>().ZoneName = "Z1";
            }


            GameObject newZone2 =  GameObject.CreatePrimitive(PrimitiveType.Cube);
            newZone2.AddComponent<ParentChild>().isParent = false;
            newZone2.GetComponent<ParentChild>().isChild = true;
            newZone2.GetComponent<ParentChild>().parentID = newZone2.GetInstanceID();
            newZone2.GetComponent<ParentChild>().childID = cubeV.GetInstanceID();
            newZone2.transform.localScale = new Vector3(W/2-t/2,H,D);
            // Zone2 mirrors Zone1 on the right, centred +0.2045 from the old centre in the same
            // example.
            float posX2 = MAIN.ZONEsellected.transform.position.x + (W/2+t/2)/2;
            newZone2.transform.position = new Vector3(posX2,MAIN.ZONEsellected.transform.position.y,MAIN.ZONEsellected.transform.position.z);
            newZone2.GetComponent<Renderer>().enabled = false;
            newZone2.transform.parent = cubeV.transform;
            newZone2.name = "Zone2";
            newZone2.tag = "Zone";
            newZone2.layer = 11;
            Panel.addPanelData(newZone2,MAIN.GOsellected);
            newZone2.GetComponent<Panel>().zoneParentID = newZone2.GetInstanceID();
            newZone2.GetComponent<Panel>().GoParent= cubeV;
            newZone2.GetComponent<Panel>().LevelVM = cubeV.GetComponent<Panel>().LevelVM;
            newZone2.GetComponent<Panel>().LevelHM = MAIN.ZONEsellected.GetComponent<Panel>().LevelHM;
            if(VMname=="VM3L"){
                newZone2.GetComponent<Panel>().ZoneName = "Z2";
            }
            
            // As in Create_HM, the split zone is kept but tagged "Hide" and its renderer switched
            // off.
            MAIN.ZONEsellected.tag="Hide";
            MAIN.ZONEsellected.GetComponent<Panel>().GoParent= MAIN.ZONEsellected.GetComponent<Panel>().GoParent;

            MAIN.ZONEsellected.GetComponent<Renderer>().enabled = false;
            
            
            // Both distances are W/2 + t/2 because the divider sits exactly at the zone's centre.
            cubeV.GetComponent<Panel>().distLeftVM = W/2 + t/2;
            cubeV.GetComponent<Panel>().distRightVM = W/2 + t/2;
            
        }
    }
    /// <summary>
    /// Starts a new one-panel module against a face of the selected module, picking the face from
    /// where MAIN.hitPoint lies relative to the module's centre. Whichever of the X and Y offsets
    /// is larger decides between top/bottom and left/right, and its sign picks the side; Z is
    /// ignored. The panel uses the MS101G material and the shared thickness t.
    /// </summary>
    public void Create_PH() {
         
        GameObject goUp = MAIN.GOsellected;
        Vector3 hitPoint = MAIN.hitPoint;
        float W = goUp.transform.localScale.x;
        float H = goUp.transform.localScale.y;
        float D = goUp.transform.localScale.z;
        Vector3 posGo = goUp.transform.position;
        
        float wC,hC,dC;
        Vector3 posC;
        float distX;
         
        // distX and distY are the absolute X and Y offsets of the hit point from the module
        // centre, found by a sign test.
        float tempX = hitPoint.x - posGo.x;
        if(tempX<0){
          distX = -tempX;
        }else{
          distX = tempX;
        }
        
        float distY;
        float tempY = hitPoint.y - posGo.y;
        if(tempY<0){
          distY = -tempY;
        }else{
          distY = tempY;
        }
        // Hierarchy built from here: empty "ParentModul" object, then hidden cubeOrigin under it,
        // then the visible panel cube under that, each linked by ParentChild IDs.
        GameObject ObjectParent = new GameObject();
        ObjectParent.name = "P";
        ObjectParent.tag = "ParentModul";
        ObjectParent.AddComponent<ParentChild>().isParent = true;
        ObjectParent.GetComponent<ParentChild>().isChild = false;
        ObjectParent.GetComponent<ParentChild>().parentID = ObjectParent.GetInstanceID();
        
        cubeOrigin =  GameObject.CreatePrimitive(PrimitiveType.Cube);
        cubeOrigin.AddComponent<ParentChild>().isParent = true;
        cubeOrigin.GetComponent<ParentChild>().isChild = true;
        cubeOrigin.GetComponent<ParentChild>().parentID = cubeOrigin.GetInstanceID();
        cubeOrigin.GetComponent<ParentChild>().childID = ObjectParent.GetInstanceID();
        cubeOrigin.transform.parent = ObjectParent.transform;
        //add parent
        cubeOrigin.AddComponent<Panel>().GoParent = ObjectParent;
        cubeOrigin.GetComponent<Panel>().modulType = "P";
        // The origin cube, not the empty parent, is what goes into MAIN.ListSttModul.
        MAIN.ListSttModul.Add(cubeOrigin);
        print(  cubeOrigin.GetComponent<Panel>().parentModulStt);

        // Hit mostly above the centre: for a module at y = 0 with H = 2 and a hit at (0.1, 1.0),
        // distX 0.1 < distY 1.0, so the panel lies flat on top, centred at y = 1 + t/2 with its
        // underside on the module's top face.
        if(hitPoint.y>posGo.y && distX<distY) {
            cubeOrigin.transform.position = new Vector3(posGo.x,posGo.y+H/2+t/2,posGo.z);
            cubeOrigin.transform.localScale = new Vector3(W,t,D);
            
            panelWtemp = W;
            panelHtemp = D;
            
        }
        if(hitPoint.y<posGo.y && distX<distY) {
            cubeOrigin.transform.position = new Vector3(posGo.x,posGo.y-H/2-t/2,posGo.z);
            cubeOrigin.transform.localScale = new Vector3(W,t,D);
            
            panelWtemp = W;
            panelHtemp = D;
        }
        
        
        // Hit mostly to the left: an upright t-wide panel goes against the left face, centred W/2
        // + t/2 from the module centre, and its face size is recorded as H by D.
        if(hitPoint.x<posGo.x && distX>distY) {
            cubeOrigin.transform.position = new Vector3(posGo.x -W/2 - t/2,posGo.y,posGo.z);
            cubeOrigin.transform.localScale = new Vector3(t,H,D);
            panelWtemp = H;
            panelHtemp = D;
        }
        if(hitPoint.x>posGo.x && distX>distY) {
            cubeOrigin.transform.position = new Vector3(posGo.x + W/2 + t/2,posGo.y,posGo.z);
            cubeOrigin.transform.localScale = new Vector3(t,H,D);
            panelWtemp = H;
            panelHtemp = D;
        }
        
        
    
        // If distX equals distY no branch ran, so these read the primitive's default unit scale,
        // with the cube left at the world origin.
        wC = cubeOrigin.transform.localScale.x;
        hC = cubeOrigin.transform.localScale.y;
        dC = cubeOrigin.transform.localScale.z;
        posC = cubeOrigin.transform.position;
        
     
        

        
        
        cubeOrigin.GetComponent<Renderer>().enabled = false;
        cubeOrigin.name = "cubeOrigin";
        cubeOrigin.tag = "Modul";
        cubeOrigin.layer = 9;
        
        // The visible cube copies the origin cube's size and position and is parented to it, so
        // transform changes to the origin carry the panel with them.
        GameObject newCube =  GameObject.CreatePrimitive(PrimitiveType.Cube);
        newCube.AddComponent<ParentChild>().isParent = false;
        newCube.GetComponent<ParentChild>().isChild = true;
        newCube.GetComponent<ParentChild>().parentID = newCube.GetInstanceID();
        newCube.GetComponent<ParentChild>().childID = cubeOrigin.GetInstanceID();
        newCube.transform.localScale = new Vector3(wC,hC,dC);
        newCube.transform.position = new Vector3(cubeOrigin.transform.position.x,cubeOrigin.transform.position.y,cubeOrigin.transform.position.z);
        newCube.GetComponent<Renderer>().material = MAIN.matMS101G;
        newCube.name = "P";
        newCube.tag = "Modul";
        newCube.layer = 8;
        newCube.transform.parent = cubeOrigin.transform;
        //add parent
        Panel.addPanelData(newCube,cubeOrigin);

        // Makes sure a Panel exists on the visible cube before the assignments below.
        if (newCube.GetComponent<Panel>() == null) newCube.AddComponent<Panel>();
        // panelW and panelH hold the face size (W by D for a top or bottom panel, H by D for a
        // side panel); the thickness is stored separately as t.
        newCube.GetComponent<Panel>().panelW = panelWtemp;
        newCube.GetComponent<Panel>().panelH = panelHtemp;
        newCube.GetComponent<Panel>().panelT = t;
        newCube.GetComponent<Panel>().panelMat = "MS101G";
        newCube.GetComponent<Panel>().parentModulName = "P";
        newCube.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;

        newCube.GetComponent<Panel>().GoParent = cubeOrigin;

        newCube.GetComponent<Panel>().panelEdgeE1 = "Edge-MS24006";
        newCube.GetComponent<Panel>().panelEdgeE3 = "Edge-MS24006";

        

    }
    /// <summary>
    /// Adds a new one-panel module in one of two ways. With a frame part selected and no zone, the
    /// frame's name (FT, FB, VL or VR) puts the panel on the top, bottom, left or right face of the
    /// selected module; with a zone selected, a front panel the size of the zone goes in front of
    /// the module. The frame branch requires that no zone is selected, so at most one branch runs
    /// per call, and a frame with any other name adds nothing.
    /// </summary>
    public void Create_P() {
        //on Frame
        if(MAIN._issellected&&!MAIN._issellectedZone&&MAIN._issellectedFrame){
            //Panel on FRAME VL VR FT FB
            if(MAIN.FRAMEsellected.name=="VL"||MAIN.FRAMEsellected.name=="VR"||MAIN.FRAMEsellected.name=="FB"||MAIN.FRAMEsellected.name=="FT"){
            GameObject goUp = MAIN.GOsellected;
            Vector3 hitPoint = MAIN.hitPoint;
            float W = goUp.transform.localScale.x;
            float H = goUp.transform.localScale.y;
            float D = goUp.transform.localScale.z;
            Vector3 posGo = goUp.transform.position;
            
            float wC,hC,dC;
            Vector3 posC;
            
            GameObject ObjectParent = new GameObject();
            ObjectParent.name = "P";
            ObjectParent.tag = "ParentModul";
            ObjectParent.AddComponent<Panel>();
            ObjectParent.AddComponent<ParentChild>().isParent = true;
            ObjectParent.GetComponent<ParentChild>().isChild = false;
            ObjectParent.GetComponent<ParentChild>().parentID = ObjectParent.GetInstanceID();
            
            cubeOrigin =  GameObject.CreatePrimitive(PrimitiveType.Cube);
            cubeOrigin.AddComponent<ParentChild>().isParent = true;
            cubeOrigin.GetComponent<ParentChild>().isChild = true;
            cubeOrigin.GetComponent<ParentChild>().parentID = cubeOrigin.GetInstanceID();
            cubeOrigin.GetComponent<ParentChild>().childID = ObjectParent.GetInstanceID();
            cubeOrigin.transform.parent = ObjectParent.transform;
            //add parent
            cubeOrigin.AddComponent<Panel>().GoParent = ObjectParent;
            cubeOrigin.GetComponent<Panel>().modulType = "P";
            MAIN.ListSttModul.Add(cubeOrigin);
            
            // FT: a horizontal panel on top, module width by depth, centred t/2 above the top
            // face, taking the module's panelMaterialH and marked FixH.
            if( MAIN.FRAMEsellected.name=="FT") {
                cubeOrigin.transform.position = new Vector3(posGo.x,posGo.y+H/2+t/2,posGo.z);
                cubeOrigin.transform.localScale = new Vector3(W,t,D);
                
                panelWtemp = W;
                panelHtemp = D;
                cubeOrigin.GetComponent<Panel>().panelMaterial = goUp.GetComponent<Panel>().panelMaterialH;
                
                cubeOrigin.GetComponent<Panel>().panelMaterialDirection = "H";
                cubeOrigin.GetComponent<Panel>().panelDirection = "H";
                cubeOrigin.GetComponent<Panel>().FixH = true;
                
            }
            if( MAIN.FRAMEsellected.name=="FB") {
                cubeOrigin.transform.position = new Vector3(posGo.x,posGo.y-H/2-t/2,posGo.z);
                cubeOrigin.transform.localScale = new Vector3(W,t,D);
                
                panelWtemp = W;
                panelHtemp = D;
                cubeOrigin.GetComponent<Panel>().panelMaterial = goUp.GetComponent<Panel>().panelMaterialH;
                
                cubeOrigin.GetComponent<Panel>().panelMaterialDirection = "H";
                cubeOrigin.GetComponent<Panel>().panelDirection = "H";
                cubeOrigin.GetComponent<Panel>().FixH = true;
            }
            
            
            // VL: a t-wide upright panel on the left face; for a module at x = 0 with W = 1 and t
            // = 0.018 its centre is at x = −0.509. It takes panelMaterialV and is marked FixW.
            if( MAIN.FRAMEsellected.name=="VL") {
                cubeOrigin.transform.position = new Vector3(posGo.x -W/2 - t/2,posGo.y,posGo.z);
                cubeOrigin.transform.localScale = new Vector3(t,H,D);
                panelWtemp = H;
                panelHtemp = D;
                cubeOrigin.GetComponent<Panel>().panelMaterial = goUp.GetComponent<Panel>().panelMaterialV;
                
                cubeOrigin.GetComponent<Panel>().panelMaterialDirection = "V";
                cubeOrigin.GetComponent<Panel>().panelDirection = "V";
                cubeOrigin.GetComponent<Panel>().FixW = true;
            }
            if( MAIN.FRAMEsellected.name=="VR") {
                cubeOrigin.transform.position = new Vector3(posGo.x + W/2 + t/2,posGo.y,posGo.z);
                cubeOrigin.transform.localScale = new Vector3(t,H,D);
                panelWtemp = H;
                panelHtemp = D;
                cubeOrigin.GetComponent<Panel>().panelMaterial = goUp.GetComponent<Panel>().panelMaterialV;
                
                cubeOrigin.GetComponent<Panel>().panelMaterialDirection = "V";
                cubeOrigin.GetComponent<Panel>().panelDirection = "V";
                cubeOrigin.GetComponent<Panel>().FixW = true;
            }
            
            
        
            // The origin's scale after the chosen branch is the panel's full box, and it is copied
            // into panelW/H/D and W/H/D of the origin and then the visible cube; so here these
            // hold (W, t, D) for top and bottom panels and (t, H, D) for side panels, not the face
            // size that Create_PH stores.
            wC = cubeOrigin.transform.localScale.x;
            hC = cubeOrigin.transform.localScale.y;
            dC = cubeOrigin.transform.localScale.z;
            posC = cubeOrigin.transform.position;
            
            cubeOrigin.GetComponent<Panel>().panelMat = goUp.GetComponent<Panel>().panelMat;
     
            cubeOrigin.GetComponent<Renderer>().enabled = false;
            cubeOrigin.name = "cubeOrigin";
            cubeOrigin.tag = "Modul";
            cubeOrigin.layer = 9;
            cubeOrigin.GetComponent<Panel>().panelW = wC;
            cubeOrigin.GetComponent<Panel>().panelH = hC;
            cubeOrigin.GetComponent<Panel>().panelD = dC;
            cubeOrigin.GetComponent<Panel>().W = wC;
            cubeOrigin.GetComponent<Panel>().H = hC;
            cubeOrigin.GetComponent<Panel>().D = dC;
            
            GameObject newCube =  GameObject.CreatePrimitive(PrimitiveType.Cube);
            newCube.AddComponent<ParentChild>().isParent = false;
            newCube.GetComponent<ParentChild>().isChild = true;
            newCube.GetComponent<ParentChild>().parentID = newCube.GetInstanceID();
            newCube.GetComponent<ParentChild>().childID = cubeOrigin.GetInstanceID();
            newCube.transform.localScale = new Vector3(wC,hC,dC);
            newCube.transform.position = new Vector3(cubeOrigin.transform.position.x,cubeOrigin.transform.position.y,cubeOrigin.transform.position.z);
            newCube.GetComponent<Renderer>().material = cubeOrigin.GetComponent<Panel>().panelMaterial;;
            newCube.name = "P";
            newCube.tag = "Modul";
            newCube.layer = 8;
            newCube.transform.parent = cubeOrigin.transform;
            //add parent
            Panel.addPanelData(newCube,cubeOrigin);
            newCube.GetComponent<Panel>().panelW = cubeOrigin.GetComponent<Panel>().panelW;
            newCube.GetComponent<Panel>().panelH = cubeOrigin.GetComponent<Panel>().panelH;
            newCube.GetComponent<Panel>().panelD = cubeOrigin.GetComponent<Panel>().panelD;
            newCube.GetComponent<Panel>().panelMat = cubeOrigin.GetComponent<Panel>().panelMat;
            newCube.GetComponent<Panel>().parentModulName = "P";
            newCube.GetComponent<Panel>().panelMaterial = cubeOrigin.GetComponent<Panel>().panelMaterial;
            newCube.GetComponent<Panel>().GoParent = cubeOrigin;
            newCube.GetComponent<Panel>().panelDirection =  cubeOrigin.GetComponent<Panel>().panelDirection;
            newCube.GetComponent<Panel>().panelMaterialDirection =  cubeOrigin.GetComponent<Panel>().panelMaterialDirection;
            newCube.GetComponent<Panel>().FixW =  cubeOrigin.GetComponent<Panel>().FixW;
            newCube.GetComponent<Panel>().FixH =  cubeOrigin.GetComponent<Panel>().FixH;
            // All four edges get the MS101G edge code here, whatever material the panel took from
            // the module.
            newCube.GetComponent<Panel>().panelEdgeE1 = "Edge-MS101G";
            newCube.GetComponent<Panel>().panelEdgeE2 = "Edge-MS101G";
            newCube.GetComponent<Panel>().panelEdgeE3 = "Edge-MS101G";
            newCube.GetComponent<Panel>().panelEdgeE4 = "Edge-MS101G";
            
                  
            }
        }    

                        //on Zone
            if(MAIN._issellected&&MAIN._issellectedZone){
            GameObject goUp = MAIN.GOsellected;
            float _W = goUp.transform.localScale.x;
            float _H = goUp.transform.localScale.y;
            // Only the module's depth _D is used below, to place the front panel along Z.
            float _D = goUp.transform.localScale.z;
            // Zone size comes from renderer world bounds, which match the zone's own size only
            // while the module is unrotated.
            float Wz  = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.x;
            float Hz  = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.y;
            float Dz  = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.z;
            
            GameObject ObjectParent = new GameObject();
            ObjectParent.name = "P";
            ObjectParent.tag = "ParentModul";
            ObjectParent.AddComponent<Panel>();
            ObjectParent.AddComponent<ParentChild>().isParent = true;
            ObjectParent.GetComponent<ParentChild>().isChild = false;
            ObjectParent.GetComponent<ParentChild>().parentID = ObjectParent.GetInstanceID();
            
            cubeOrigin =  GameObject.CreatePrimitive(PrimitiveType.Cube);
            cubeOrigin.AddComponent<ParentChild>().isParent = true;
            cubeOrigin.GetComponent<ParentChild>().isChild = true;
            cubeOrigin.GetComponent<ParentChild>().parentID = cubeOrigin.GetInstanceID();
            cubeOrigin.GetComponent<ParentChild>().childID = ObjectParent.GetInstanceID();
            cubeOrigin.transform.parent = ObjectParent.transform;
            //add parent
            cubeOrigin.AddComponent<Panel>().GoParent = ObjectParent;
            cubeOrigin.GetComponent<Panel>().modulType = "P";
            MAIN.ListSttModul.Add(cubeOrigin);
            
           
             // The panel covers the zone's X/Y footprint and sits against the module's −Z face:
             // for a module centred at z = 0 with D = 0.5 and t = 0.018, its centre is at z =
             // −0.259 and its back face at −0.25.
             cubeOrigin.transform.position = new Vector3(MAIN.ZONEsellected.transform.position.x,MAIN.ZONEsellected.transform.position.y, MAIN.GOsellected.transform.position.z-_D/2-t/2);
                cubeOrigin.transform.localScale = new Vector3(Wz,Hz,t);
                
            
            float Wcube = cubeOrigin.transform.localScale.x;
            float Hcube = cubeOrigin.transform.localScale.y;
            float Dcube = cubeOrigin.transform.localScale.z;
            
                cubeOrigin.GetComponent<Panel>().panelMat = goUp.GetComponent<Panel>().panelMat;
                // A front panel takes panelMaterialH with direction "F", and below it is marked
                // FixD where top and side panels are marked FixH or FixW.
                cubeOrigin.GetComponent<Panel>().panelMaterial = goUp.GetComponent<Panel>().panelMaterialH;
                
                cubeOrigin.GetComponent<Panel>().panelMaterialDirection = "H";
                cubeOrigin.GetComponent<Panel>().panelDirection = "F";
            
            
            cubeOrigin.GetComponent<Renderer>().enabled = false;
            cubeOrigin.name = "cubeOrigin";
            cubeOrigin.tag = "Modul";
            cubeOrigin.layer = 9;
            cubeOrigin.GetComponent<Panel>().panelW = Wcube;
            cubeOrigin.GetComponent<Panel>().panelH = Hcube;
            cubeOrigin.GetComponent<Panel>().panelD = Dcube;
            cubeOrigin.GetComponent<Panel>().FixD = true;
            
            GameObject newCube =  GameObject.CreatePrimitive(PrimitiveType.Cube);
            newCube.AddComponent<ParentChild>().isParent = false;
            newCube.GetComponent<ParentChild>().isChild = true;
            newCube.GetComponent<ParentChild>().parentID = newCube.GetInstanceID();
            newCube.GetComponent<ParentChild>().childID = cubeOrigin.GetInstanceID();
            newCube.transform.localScale = new Vector3(Wcube,Hcube,Dcube);
            newCube.transform.position = new Vector3(cubeOrigin.transform.position.x,cubeOrigin.transform.position.y,cubeOrigin.transform.position.z);
            newCube.GetComponent<Renderer>().material = cubeOrigin.GetComponent<Panel>().panelMaterial;;
            newCube.name = "P";
            newCube.tag = "Modul";
            newCube.layer = 8;
            newCube.transform.parent = cubeOrigin.transform;
            //add parent
            Panel.addPanelData(newCube,cubeOrigin);
            newCube.GetComponent<Panel>().panelW = cubeOrigin.GetComponent<Panel>().panelW;
            newCube.GetComponent<Panel>().panelH = cubeOrigin.GetComponent<Panel>().panelH;
            newCube.GetComponent<Panel>().panelD = cubeOrigin.GetComponent<Panel>().panelD;;
            
            newCube.GetComponent<Panel>().parentModulName = "P";
            newCube.GetComponent<Panel>().GoParent = cubeOrigin;
            newCube.GetComponent<Panel>().panelDirection =  cubeOrigin.GetComponent<Panel>().panelDirection;
            
            newCube.GetComponent<Panel>().panelMat = cubeOrigin.GetComponent<Panel>().panelMat;
            newCube.GetComponent<Panel>().panelMaterial = cubeOrigin.GetComponent<Panel>().panelMaterial;
            newCube.GetComponent<Panel>().panelMaterialDirection =  cubeOrigin.GetComponent<Panel>().panelMaterialDirection;
            newCube.GetComponent<Panel>().FixD =  cubeOrigin.GetComponent<Panel>().FixD;
            
            newCube.GetComponent<Panel>().panelEdgeE1 = "Edge-MS101G";
            newCube.GetComponent<Panel>().panelEdgeE2 = "Edge-MS101G";
            newCube.GetComponent<Panel>().panelEdgeE3 = "Edge-MS101G";
            newCube.GetComponent<Panel>().panelEdgeE4 = "Edge-MS101G";
            
            }
        
        
        
        
    }
    /// <summary>
    /// Adds a strip 0.06 high, t deep and as wide as the zone at the top front of the selected
    /// zone, with MS24006H material and the tag "Door". Unlike the split methods it parents the new
    /// piece to the zone itself and does not tag the zone "Hide", though it still switches off the
    /// zone's renderer. Nothing happens unless a module and a zone are selected.
    /// </summary>
    public void Create_PG() {
        
        
        
        float pgHeight = 0.06f;
        
            
            
        if(MAIN._issellected&&MAIN._issellectedZone){
           


            float W = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.x;
            float H =  MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.y;
            float D = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.z;
            GameObject cubePG =  GameObject.CreatePrimitive(PrimitiveType.Cube);
            cubePG.AddComponent<ParentChild>().isParent = true;
            cubePG.GetComponent<ParentChild>().isChild = true;
            cubePG.GetComponent<ParentChild>().parentID = cubePG.GetInstanceID();
            cubePG.GetComponent<ParentChild>().childID = MAIN.GOsellected.GetComponent<ParentChild>().parentID;
            t = MAIN.GOsellected.GetComponent<Panel>().panelT;
            cubePG.transform.localScale = new Vector3(W,pgHeight,t );
            // Top-aligned: the strip's centre is pgHeight/2 below the zone top, e.g. for a zone
            // centred at y = 1.0 with H = 0.7 it is 1.0 + 0.35 − 0.03 = 1.32, putting its top edge
            // at 1.35.
            float posYPG = MAIN.ZONEsellected.transform.position.y + H/2 - pgHeight/2;
            // Front-aligned: its centre is t/2 behind the zone's −Z face, so the strip sits just
            // inside the zone.
            float posZPG = MAIN.ZONEsellected.transform.position.z - D/2 + t/2;
            cubePG.transform.position = new Vector3(MAIN.ZONEsellected.transform.position.x,posYPG,posZPG);
            cubePG.GetComponent<Renderer>().material = MAIN.matMS24006H;
            cubePG.name = "PG";
             cubePG.tag = "Door";
            cubePG.layer = 8;
            cubePG.transform.parent = MAIN.ZONEsellected.transform;
            // dis uses the same H/2 + t/2 formula as a shelf, even though the strip is pgHeight
            // tall.
            cubePG.AddComponent<Panel>().dis = H/2 + t/2;
            
            cubePG.GetComponent<Panel>().GoParent = MAIN.ZONEsellected;
            cubePG.GetComponent<Panel>().ZoneParent =MAIN.ZONEsellected;
            cubePG.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetInstanceID();
            
            // The zone's own Panel records the zone's id (its ParentChild parentID).
            MAIN.ZONEsellected.GetComponent<Panel>().zoneParentID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;

            Panel.addPanelData(cubePG,MAIN.ZONEsellected);
            // panelW and panelH are read back from the renderer's world bounds, which give W by
            // 0.06 while nothing is rotated.
            cubePG.GetComponent<Panel>().panelW = cubePG.GetComponent<Renderer>().bounds.size.x;
            cubePG.GetComponent<Panel>().panelH = cubePG.GetComponent<Renderer>().bounds.size.y;
            cubePG.GetComponent<Panel>().panelT = t;
            cubePG.GetComponent<Panel>().panelMaterial =MAIN.matMS24006H;
            cubePG.GetComponent<Panel>().panelMat = "MS24006";
            // doorFront and panelFront are zero and PG1 is set; direction "F" matches the front
            // panels made by Create_P.
            cubePG.GetComponent<Panel>().doorFront = 0f;
            cubePG.GetComponent<Panel>().panelFront = 0f;
            cubePG.GetComponent<Panel>().panelDirection = "F";
            cubePG.GetComponent<Panel>().PG1 = true;
            
            cubePG.GetComponent<Panel>().panelEdgeE1 = "Edge-MS24006";
            cubePG.GetComponent<Panel>().panelEdgeE3 = "Edge-MS24006";
            
            // The zone's GoParent is set to the selected module.
            MAIN.ZONEsellected.GetComponent<Panel>().GoParent= MAIN.GOsellected;

            MAIN.ZONEsellected.GetComponent<Renderer>().enabled = false;
            
            
            
        }
        
        
        
    }

	/// <summary>
	/// Builds a standalone wall module that does not depend on any selection: a block 2 wide, 1
	/// high and 0.1 deep centred at (0, 0.5, 1), so its base lies on y = 0 and its faces at z =
	/// 0.95 and 1.05. It uses the same ParentModul, hidden cubeOrigin and visible cube hierarchy as
	/// Create_P, is registered in MAIN.ListSttModul, and records the 0.1 depth as both panelD and
	/// panelT.
	/// </summary>
	public void CreateWall() {


        GameObject ObjectParent = new GameObject();
        ObjectParent.name = "Wall";
        ObjectParent.tag = "ParentModul";
        ObjectParent.AddComponent<Panel>();
        ObjectParent.AddComponent<ParentChild>().isParent = true;
        ObjectParent.GetComponent<ParentChild>().isChild = false;
        ObjectParent.GetComponent<ParentChild>().parentID = ObjectParent.GetInstanceID();
        
        cubeOrigin =  GameObject.CreatePrimitive(PrimitiveType.Cube);
        cubeOrigin.AddComponent<ParentChild>().isParent = true;
        cubeOrigin.GetComponent<ParentChild>().isChild = true;
        cubeOrigin.GetComponent<ParentChild>().parentID = cubeOrigin.GetInstanceID();
        cubeOrigin.GetComponent<ParentChild>().childID = ObjectParent.GetInstanceID();
        cubeOrigin.transform.parent = ObjectParent.transform;
        //add parent
        cubeOrigin.AddComponent<Panel>().GoParent = ObjectParent;
        cubeOrigin.GetComponent<Panel>().modulType = "Wall";
        MAIN.ListSttModul.Add(cubeOrigin);



        cubeOrigin.transform.position = new Vector3(0,0.5f,1f);
        cubeOrigin.transform.localScale = new Vector3(2f,1f,0.1f);
                
            
        float Wcube = cubeOrigin.transform.localScale.x;
        float Hcube = cubeOrigin.transform.localScale.y;
        float Dcube = cubeOrigin.transform.localScale.z;
        Vector3 posC = cubeOrigin.transform.position;
        
        
        
        cubeOrigin.GetComponent<Renderer>().enabled = false;
        cubeOrigin.name = "cubeOrigin";
        cubeOrigin.tag = "Modul";
        cubeOrigin.layer = 9;
        cubeOrigin.GetComponent<Panel>().panelW = Wcube;
        cubeOrigin.GetComponent<Panel>().panelH = Hcube;
        cubeOrigin.GetComponent<Panel>().panelD = Dcube;
        cubeOrigin.GetComponent<Panel>().panelT = Dcube;
        cubeOrigin.GetComponent<Panel>().W = Wcube;
        cubeOrigin.GetComponent<Panel>().H = Hcube;
        cubeOrigin.GetComponent<Panel>().D = Dcube;
        
        GameObject newCube =  GameObject.CreatePrimitive(PrimitiveType.Cube);
        newCube.AddComponent<ParentChild>().isParent = false;
        newCube.GetComponent<ParentChild>().isChild = true;
        newCube.GetComponent<ParentChild>().parentID = newCube.GetInstanceID();
        newCube.GetComponent<ParentChild>().childID = cubeOrigin.GetInstanceID();
        newCube.transform.localScale = new Vector3(Wcube,Hcube,Dcube);
        newCube.transform.position = new Vector3(cubeOrigin.transform.position.x,cubeOrigin.transform.position.y,cubeOrigin.transform.position.z);
        newCube.GetComponent<Renderer>().material = MAIN.matMS101G;
        newCube.name = "P";
        newCube.tag = "Modul";
        newCube.layer = 8;
        newCube.transform.parent = cubeOrigin.transform;

        // The visible cube's Panel is added directly and filled field by field here instead of
        // through addPanelData, and it is marked with panelType "Wall".
        newCube.AddComponent<Panel>();
        newCube.GetComponent<Panel>().panelType = "Wall";
        newCube.GetComponent<Panel>().panelW = Wcube;
        newCube.GetComponent<Panel>().panelH = Hcube;
        newCube.GetComponent<Panel>().panelD = Dcube;
        newCube.GetComponent<Panel>().panelT = Dcube;
        newCube.GetComponent<Panel>().W = Wcube;
        newCube.GetComponent<Panel>().H = Hcube;
        newCube.GetComponent<Panel>().D = Dcube;
        newCube.GetComponent<Panel>().panelDirection =  "F";
        
        newCube.GetComponent<Panel>().panelMat = materialPanel;
        
        // By this point the origin has been renamed, so this stores "cubeOrigin".
        newCube.GetComponent<Panel>().parentModulName = cubeOrigin.name;
        newCube.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
        newCube.GetComponent<Panel>().panelMat = "MS101G";
        
        newCube.GetComponent<Panel>().GoParent = cubeOrigin;
        
        
    }
}
