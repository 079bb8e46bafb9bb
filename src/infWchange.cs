/*
 * Resizes furniture parts along x when a width in millimetres is entered or a stretch is applied.
 * The targets are a module with its side, top, bottom, foot, back and divider parts, a zone
 * between dividers, a door and its same-row neighbour, or a section. changeW1 is the InputField's
 * end-edit handler: it saves an undo step and passes the text to other components chosen by MAIN's
 * selection flags. changeW and SubmitName do the resize here by unparenting parts, rescaling them
 * in world space and parenting them back. The width change k and the inner face modulRightX are
 * kept in fields, so ChangeDoorW and MoveHandleX, called partway through a pass, scale door leaves
 * and shift their handles by matching amounts.
 */
using UnityEngine;
using UnityEngine.UI;

public class infWchange : MonoBehaviour
{
    /// <summary>
    /// Thickness (panelT) of the object being resized, set at the start of each resize branch; used
    /// to find the side panels' inner faces and to narrow inner parts to the new width minus 2 * t.
    /// </summary>
    float t;
    /// <summary>
    /// Object being resized. Because it is static, every instance of this class shares it;
    /// ChangeDoorW passes it to Panel.addPanelData, so it must already point at the right object
    /// when that runs.
    /// </summary>
    private static GameObject GO = null;

    /// <summary>
    /// The InputField found on this object in Start; static, so the last instance started with an
    /// InputField sets it.
    /// </summary>
    public static InputField infW;
    /// <summary>
    /// Width before the change: the module's localScale.x, a door's or section's W, or the rendered
    /// width for a stretched door or HM.
    /// </summary>
    public float oldTranX;
    /// <summary>
    /// x centre before the change; read back after rescaling so the −x edge stays where it was.
    /// </summary>
    public float oldPosX;
    /// <summary>
    /// x of the inner face of the +x side panel before the resize: old centre plus half the old
    /// width minus t. Parts whose +x edge lies on it are the ones that follow the change;
    /// ChangeDoorW reads it too.
    /// </summary>
    public float modulRightX;
    /// <summary>
    /// x of the +x edge of the Zone2 being checked, measured as the divider's right face plus the
    /// zone's rendered width; compared with modulRightX.
    /// </summary>
    public float zoneRightX;
    /// <summary>
    /// Rendered width of the Zone2 being checked.
    /// </summary>
    public float zoneW;

    /// <summary>
    /// Width change in metres, new minus old, negative when narrowing. Static and overwritten by
    /// each resize; ChangeDoorW and MoveHandleX read it, so it must hold this pass's change before
    /// they run. Example: 600 mm set to 800 mm gives k = 0.2.
    /// </summary>
    public static float k;
    /// <summary>
    /// x of a divider's right face (centre plus t / 2); a Zone2 that follows the change keeps its
    /// −x edge there.
    /// </summary>
    public float a;

    public GameObject z2;  
    public GameObject d2;
    /// <summary>
    /// Copy of k from SubmitName's module block; changeW uses it to shift a rotated module back by
    /// half the change.
    /// </summary>
    public static float xMove;

    

    // Use this for initialization
    void Start()
    {
        if (gameObject.GetComponent<InputField>() == null) return; // added as a helper elsewhere: keep the field
        // infW and enter below refer to the same InputField component.
        infW = gameObject.GetComponent<InputField>(); 

        InputField enter = gameObject.GetComponent<InputField>(); 

        // Assigning a new SubmitEvent replaces whatever onEndEdit held, so changeW1 is its only
        // listener; it receives the field's text, read as millimetres, when editing ends.
        var se = new InputField.SubmitEvent();
        se.AddListener(changeW1);
        enter.onEndEdit = se;
    }

    /// <summary>
    /// Handles a width typed in millimetres. It saves an undo step, records each zone's width plus
    /// the module thickness, then routes the text by MAIN's selection flags. The checks are
    /// separate ifs, so every block whose flags hold runs, in the order written. Block work goes to
    /// BlockWchange, door, zone-divider and module work to ChangeTempW; each call adds a new
    /// component to this object.
    /// </summary>
    public void changeW1(string txt)
    {
        // The undo snapshot is taken before any size changes. AddComponent puts a new UndoRedo on
        // this object on every call.
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();

        // The static GO is set to the selected module here, so later calls in this class that read
        // GO see it.
        GO = MAIN.GOsellected;
        // Named oldPos, but it holds the selected module's thickness (panelT).
        float oldPos = GO.GetComponent<Panel>().panelT;
        // Width change in metres, used only for ChangeModulNextRightW at the end: 900 entered on a
        // 0.8 module gives 0.1. Text that float.Parse cannot read throws here, after the undo step
        // is already saved.
        float tol = (float.Parse(txt)) / 1000f - GO.GetComponent<Panel>().panelW;

        // Collected once with inactive parts included (true); the zone-divider search below walks
        // the same array.
        Transform[] children0 = GO.GetComponentsInChildren<Transform>(true);

        // Every Zone, Zone1 and Zone2 under the module gets panelW plus thickness stored as
        // oldZoneParentW before anything changes panelW. Example: a zone with panelW 0.5 under a
        // module 0.018 thick stores 0.518.
        foreach (Transform go0 in children0) {
            if (go0.name == "Zone" || go0.name == "Zone1" || go0.name == "Zone2")
            {
                go0.GetComponent<Panel>().oldZoneParentW = go0.GetComponent<Panel>().panelW + oldPos;
            }
           
        }



        // Block selection: BlockWchange applies the same text to the block insert.
        if (MAIN._issellectedBLOCK)
        {
            gameObject.AddComponent<BlockWchange>().ChangeBlockInsertW(txt);
        }

        // Door selection: ChangeTempW.ChangeDoorWdirect applies the text. This runs alongside any
        // other block below whose flags are also set.
        if (MAIN._issellectedDoor)
        {
            gameObject.AddComponent<ChangeTempW>().ChangeDoorWdirect(txt);
        }

 

        if (MAIN._issellectedZone)
        {
            // Change asked for the selected zone: entered width in metres minus the zone's panelW.
            // Zone 0.4 set to 500 gives 0.1.
            float tolZone = (float.Parse(txt)) / 1000f - MAIN.ZONEsellected.GetComponent<Panel>().panelW;

            // p0 is the inner face of the module's +x side panel (centre + half panelW −
            // thickness); p1 and p2 are the zone's +x and −x edges.
            float p0 = MAIN.GOsellected.transform.position.x + MAIN.GOsellected.GetComponent<Panel>().panelW / 2 - oldPos;
            float p1 = MAIN.ZONEsellected.transform.position.x + MAIN.ZONEsellected.GetComponent<Panel>().panelW / 2;
            float p2 = MAIN.ZONEsellected.transform.position.x - MAIN.ZONEsellected.GetComponent<Panel>().panelW / 2;

            // Zone top and bottom, used to require that a matching divider covers the zone's full
            // height.
            float pUpZ = MAIN.ZONEsellected.transform.position.y + MAIN.ZONEsellected.GetComponent<Panel>().panelH / 2;
            float pDowZ = MAIN.ZONEsellected.transform.position.y - MAIN.ZONEsellected.GetComponent<Panel>().panelH / 2;

            foreach (Transform go in children0)
            {
                // Dividers are matched to the zone by edges with 2 mm tolerance, and only if the
                // zone's top is no more than 2 mm above the divider's top and its bottom no more
                // than 2 mm below the divider's bottom.
                if (go.name == "VM")
                {
                    // Divider edges come from its Panel sizes (panelW, panelH), not from its
                    // renderer.
                    float tolLeftX = go.transform.position.x - go.GetComponent<Panel>().panelW / 2;
                    float tolRightX = go.transform.position.x + go.GetComponent<Panel>().panelW / 2;

                    float tolUpZ = go.transform.position.y + go.GetComponent<Panel>().panelH / 2;
                    float tolDowZ = go.transform.position.y - go.GetComponent<Panel>().panelH / 2;

                    // VmTol1 is the divider's −x edge minus the zone's +x edge, VmTol2 the
                    // divider's +x edge minus the zone's −x edge, and Vm0 the inner face minus the
                    // zone's +x edge; 0 within 2 mm means they touch.
                    float VmTol1 = tolLeftX - p1;
                    float VmTol2 = tolRightX - p2;
                    float Vm0 = p0 - p1;

                    // A divider whose −x edge meets the zone's +x edge moves by the change, so the
                    // zone grows or shrinks on its +x side. With tolZone 0.1 the divider moves
                    // +0.1.
                    if (Mathf.Abs(VmTol1) <= 0.002f)
                    {
                        if (pUpZ <= tolUpZ + 0.002f && pDowZ >= tolDowZ - 0.002f)
                        {
                            // MAIN.PANELsellected is set to the divider before VMmoveX runs and
                            // still points at it afterwards.
                            MAIN.PANELsellected = go.gameObject;
                            gameObject.AddComponent<ChangeTempW>().VMmoveX(tolZone);
                        }



                    }

                    // A zone that reaches the side panel's inner face has no divider on its +x
                    // side. Its −x divider instead moves by −tolZone, so the zone grows toward −x
                    // and keeps its +x edge on the side panel. Both tests run for every divider,
                    // so both kinds can be moved in one pass.
                    if (Mathf.Abs(Vm0) <= 0.002f)
                    {
                        if (Mathf.Abs(VmTol2) <= 0.002f)
                        {
                            if (pUpZ <= tolUpZ + 0.002f && pDowZ >= tolDowZ - 0.002f)
                            {
                                print("-k");
                                MAIN.PANELsellected = go.gameObject;
                                gameObject.AddComponent<ChangeTempW>().VMmoveX(-tolZone);
                            }

                        }
                    }





                }
            }




        }

        // Module selection outside block edit mode: ChangeTempW resizes the module template from
        // the text.
        if (MAIN._issellected && !MAIN._issellectedPanel && !MAIN._issellectedZone && !MAIN._issellectedDoor && !MAIN._issellectedBLOCK && !Block.editBlockMode)
        {
            print("changeW modul");
            gameObject.AddComponent<ChangeTempW>().ChangeTemplateModulW(txt);
        }
        // In block edit mode the module is resized, then tol and the module go to
        // ChangeModulNextRightW; the two calls use two separate new ChangeTempW components. This
        // test does not check _issellectedBLOCK.
        if (MAIN._issellected && !MAIN._issellectedPanel && !MAIN._issellectedZone && !MAIN._issellectedDoor && Block.editBlockMode)
        {
            print("changeW modul inBlock");
            gameObject.AddComponent<ChangeTempW>().ChangeTemplateModulW(txt);
            gameObject.AddComponent<ChangeTempW>().ChangeModulNextRightW(tol, MAIN.GOsellected);
        }
    }

    /// <summary>
    /// Resizes the selected module through SubmitName while its rotation is taken off, so the
    /// world-x arithmetic there runs along the module's own width. Rotate(Vector3.down, −angle)
    /// here and Rotate(Vector3.down, angle) at the end cancel each other, leaving the module at its
    /// original angle.
    /// </summary>
    public void changeW(string txt)
    {
        MAIN.GOsellected.transform.Rotate(Vector3.down, -MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
        SubmitName(txt);

        // SubmitName keeps the −x edge fixed and moves the centre by k / 2. For a rotated module
        // this shifts it back by xMove / 2, so the centre stays put and the width grows evenly on
        // both sides; only parts parented under the module move with it.
        if (MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle != 0)
        {
            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x - xMove / 2,
            MAIN.GOsellected.transform.position.y, MAIN.GOsellected.transform.position.z);
        }

        MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
    }


    /// <summary>
    /// Applies a width in millimetres to the current selection in up to four independent blocks:
    /// the module (not zone, not door), a zone through its +x divider, a door with its same-row
    /// neighbour, and a section. Each block needs a nonzero value, and the section block runs
    /// beside any of the others whose flags are set. In each block k is new width minus old.
    /// </summary>
    public void SubmitName(string txt)
    {
        

        // Text of 0 skips every block; float.Parse runs again in each check, so unreadable text
        // throws here.
        if (MAIN._issellected && float.Parse(txt) != 0 && !MAIN._issellectedZone && !MAIN._issellectedDoor)
        {
            // The static GO and t are set here for ChangeDoorW and the rest of the pass.
            GO = MAIN.GOsellected;
            t = GO.GetComponent<Panel>().panelT;

            // Entered millimetres to metres: 800 gives 0.8.
            float strW = float.Parse(txt) / 1000;
            // The old width is read from localScale.x, the same property set to the new width
            // below.
            oldTranX = GO.transform.localScale.x;
            oldPosX = GO.transform.position.x;
            float modulFront = GO.transform.position.z;

            // modulLeftX is the module's outer +x edge (centre + half width) and modulRightX the
            // inner face of its +x side panel. Example: centre 1.0, width 0.6, t 0.018 gives 1.3
            // and 1.282.
            float modulLeftX = oldPosX + oldTranX / 2;
            modulRightX = oldPosX + oldTranX / 2 - t;
            // Old 0.6 set to 0.8 gives k = 0.2; xMove keeps the same value for changeW.
            k = strW - oldTranX;

            xMove = k;

            Transform[] children0 = GO.GetComponentsInChildren<Transform>(true);
            // When narrowing, dividers move before the module and its parts are resized; when
            // widening they move after, in the k >= 0 block, which a k of exactly 0 also enters.
            // Each move selects the divider as the current panel and sets the selection flags,
            // which are not reset here.
            if (k < 0)  //vm khi thu hepw
            {
                foreach (Transform go0 in children0)
                {
                    // Every transform under the module, the module itself included, is read for a
                    // Panel here; GetComponentsInChildren(true) also returns inactive ones.
                    if (go0.GetComponent<Panel>().VMname == "VM2")
                    {
                        MAIN._issellected = true;
                        MAIN._issellectedPanel = true;
                        MAIN.PANELsellected = go0.gameObject;
                        // A single middle divider (VM2) moves by half the change, by none with its
                        // left zone locked (FIXdistLeftVM) and by all of it with its right zone
                        // locked. The value is passed in millimetres: k = -0.09 sends "-45".
                        go0.gameObject.AddComponent<infDischange>().MoveVMnew(((go0.GetComponent<Panel>().FIXdistLeftVM ? 0 : go0.GetComponent<Panel>().FIXdistRightVM ? k : k / 2) * 1000).ToString());
                        print("VM2");
                    }


                    if (go0.GetComponent<Panel>().VMname == "VM3L" && go0.tag != "Osnap")
                    {
                        MAIN._issellected = true;
                        MAIN._issellectedPanel = true;
                        MAIN.PANELsellected = go0.gameObject;
                        // The first of two dividers (VM3L) moves by a third of the change. A locked
                        // zone beside a divider makes it move as its neighbour on that side (the
                        // module's side or the other divider). Dividers tagged Osnap are skipped.
                        go0.gameObject.AddComponent<infDischange>().MoveVMnew(((go0.GetComponent<Panel>().FIXdistLeftVM ? 0 : go0.GetComponent<Panel>().FIXdistRightVM ? k / 3 + k / 3 : k / 3) * 1000).ToString());
                    }


                }
                // VM3R dividers move in a second pass, after every VM3L divider has moved. VM3R
                // moves by two thirds of the change, by one third when its left zone is locked and
                // by all of it when its right zone is locked: k = −0.09 gives about −60, −30 or
                // −90 mm.
                foreach (Transform go0 in children0)
                {
                    if (go0.GetComponent<Panel>().VMname == "VM3R" && go0.tag != "Osnap")
                    {
                        MAIN._issellected = true;
                        MAIN._issellectedPanel = true;
                        MAIN.PANELsellected = go0.gameObject;
                        go0.gameObject.AddComponent<infDischange>().MoveVMnew(((go0.GetComponent<Panel>().FIXdistLeftVM ? k / 3 : go0.GetComponent<Panel>().FIXdistRightVM ? k : k / 3 + k / 3) * 1000).ToString());
                    }


                }


            }

            // DetachChildren frees only direct children; DR, DRB and Cam-tagged parts deeper down
            // are freed as well. Setting .parent keeps world position, rotation and scale, so
            // nothing freed is stretched when the module's scale changes below.
            GO.transform.DetachChildren();
            foreach (Transform child in children0)
            {
                if (child.name == "DRB" || child.name == "DR" || child.tag == "Cam")
                {
                    child.transform.parent = null;
                }
             
            }

            // The module's x scale is its width. Placing the centre at oldPosX + (new − old) / 2
            // keeps the −x edge fixed: 0.6 at 1.0 set to 0.8 gives centre 1.1, with the −x edge
            // still at 0.7.
            GO.transform.localScale = new Vector3(strW, GO.transform.localScale.y, GO.transform.localScale.z);

            float tolscl = (GO.transform.localScale.x / 2) - (oldTranX / 2);
            GO.transform.position = new Vector3(oldPosX + tolscl, GO.transform.position.y, GO.transform.position.z);

            k = GO.transform.localScale.x - oldTranX;

            // panelW is kept equal to the new width.
            GO.GetComponent<Panel>().panelW = strW;

            // Second pass over the parts captured before detaching; the array also holds the
            // module itself. Each named part is reshaped in world space while free, then parented
            // back to the module or to the parent its Panel records.
            foreach (Transform child in children0)
            {
                // P takes the module's new size and centre before it goes back under the module.
                // After addPanelData an H panel's panelW and an F panel's panelH are copied from
                // W.
                if (child.name == "P")
                {
                    child.transform.localScale = new Vector3(strW, GO.transform.localScale.y, GO.transform.localScale.z);
                    child.transform.position = new Vector3(GO.transform.position.x, GO.transform.position.y,
GO.transform.position.z);

                    child.transform.parent = GO.transform;
                    Panel.addPanelData(child.gameObject, GO);

                    if (child.GetComponent<Panel>().panelDirection == "H")
                    {
                        child.GetComponent<Panel>().panelW = child.GetComponent<Panel>().W;
                    }
                    if (child.GetComponent<Panel>().panelDirection == "F")
                    {
                        child.GetComponent<Panel>().panelH = child.GetComponent<Panel>().W;
                    }
                }
                if (child.name == "VL")
                {
                    child.transform.parent = GO.transform;
                    // Left side panel: centred half a thickness inside the new −x edge. Width 0.8,
                    // t 0.018: module centre − 0.391.
                    float x0 = GO.transform.position.x - (strW / 2 - t / 2);
                    child.transform.position = new Vector3(x0, child.transform.position.y, child.transform.position.z);
                    Panel.addPanelData(child.gameObject, GO);
                }

                if (child.name == "VR")
                {
                    child.transform.parent = GO.transform;
                    // Right side panel: the same offset on the +x side, so it follows the new +x
                    // edge: centre + 0.391.
                    float x0 = GO.transform.position.x + (strW / 2 - t / 2);
                    child.transform.position = new Vector3(x0, child.transform.position.y, child.transform.position.z);
                    Panel.addPanelData(child.gameObject, GO);
                }

                // FT parts keep their other dimensions; their x scale becomes their rendered width
                // plus k and they are centred on the module. Example: 0.564 wide, k = 0.2 gives
                // 0.764.
                if (child.name == "FT" || child.name == "FT1" || child.name == "FT2")
                {
                    child.transform.localScale = new Vector3(child.GetComponent<Renderer>().bounds.size.x + k,
                    child.transform.localScale.y, child.transform.localScale.z);
                    child.transform.position = new Vector3(GO.transform.position.x, child.transform.position.y,
                    child.transform.position.z);

                    child.transform.parent = GO.transform;
                    Panel.addPanelData(child.gameObject, GO);
                }
                // FB, FB1 and FB2 are treated the same way as the FT parts.
                if (child.name == "FB" || child.name == "FB1" || child.name == "FB2")
                {
                    child.transform.localScale = new Vector3(child.GetComponent<Renderer>().bounds.size.x + k,
                    child.transform.localScale.y, child.transform.localScale.z);
                    child.transform.position = new Vector3(GO.transform.position.x, child.transform.position.y,
                    child.transform.position.z);

                    child.transform.parent = GO.transform;
                    Panel.addPanelData(child.gameObject, GO);

                }

                // Cam parts were freed earlier and move in world space. The first test picks
                // listed camD15 parts whose x is 0.034 inside the old inner face (±2 mm); the
                // second picks any cam lying within the old +x side panel's thickness. Both move
                // by k, the distance the +x side moves, and the two ranges do not overlap.
                if (child.tag == "Cam")
                {
                    float camRightOldPos = modulLeftX - t - 0.034f - child.transform.position.x;
                    if (camRightOldPos > -0.002f && camRightOldPos < 0.002f)
                    {
                        if (child.name == "camD15FR" || child.name == "camD15BR" || child.name == "camD15TR" ||
                        child.name == "camD15BOR" || child.name == "camD15FT" || child.name == "camD15BT" ||
                        child.name == "camD15FB" || child.name == "camD15BB")
                        {
                            child.transform.position = new Vector3(child.transform.position.x + k, child.transform.position.y,
                            child.transform.position.z);
                        }
                    }

                    float value = modulLeftX - t;
                    if (child.transform.position.x > value)
                    {
                        if (child.transform.position.x < value + t)
                        {
                            child.transform.position = new Vector3(child.transform.position.x + k,
                            child.transform.position.y, child.transform.position.z);
                        }
                    }
                    // Cams go back to the parent recorded in their Panel, not to the module.
                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                }



                // These bottom and top parts span between the side panels: new width minus 2 t, so
                // 0.8 − 0.036 = 0.764. Their own children are freed first so they are not
                // stretched; the second parent assignment is the one that stays, under the
                // recorded GoParent.
                if (child.name == "footCube" || child.name == "ZoneFoot" || child.name == "ZoneTop")
                {
                    child.DetachChildren();
                    child.transform.localScale = new Vector3(strW - 2 * t, child.transform.localScale.y, child.transform.localScale.z);
                    child.transform.position = new Vector3(GO.transform.position.x, child.transform.position.y,
                    child.transform.position.z);

                    child.transform.parent = GO.transform;
                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;

                }

                // Front and back strips get the same inner width; panelW is then read from the
                // rendered size, so addPanelData receives the new width.
                if (child.name == "FootFront" || child.name == "FootBack" || child.name == "TopFront" || child.name == "TopBack")
                {
                    child.transform.localScale = new Vector3(strW - 2 * t, child.transform.localScale.y, child.transform.localScale.z);
                    child.transform.position = new Vector3(GO.transform.position.x, child.transform.position.y,
                    child.transform.position.z);
                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                    child.GetComponent<Panel>().panelW = child.GetComponent<Renderer>().bounds.size.x;
                    Panel.addPanelData(child.gameObject, GO);

                }

                // Foot1 and Foot4 keep their world position and are only reparented.
                if (child.name == "Foot1" || child.name == "Foot4")
                {
                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                }

                if (child.name == "Foot2" || child.name == "Foot3")
                {
                    // Foot2 and Foot3 are placed 50 mm inside the new +x edge: centre 1.1, width
                    // 0.8 gives x = 1.45.
                    child.transform.position = new Vector3(GO.transform.position.x + GO.transform.localScale.x / 2 - 0.05f,
                    child.transform.position.y, child.transform.position.z);
                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;

                }

                // camRanhLeft and camRanhRight are taken out of BA so its rescale does not stretch
                // them. camRanhTop and camRanhBottom stay under BA and stretch with it, so only
                // their stored widths change below.
                if (child.name == "BA")
                {
                    Transform[] childrenC = child.GetComponentsInChildren<Transform>(true);
                    foreach (Transform c0 in childrenC)
                    {
                        if (c0.name == "camRanhRight" || c0.name == "camRanhLeft")
                        {
                            c0.parent = null;
                        }
                    }
                    // BA is 20 mm wider than the inner width: 0.8 − 0.036 + 0.02 = 0.784, centred
                    // on the module.
                    child.transform.localScale = new Vector3(strW - 2 * t + 0.02f, child.localScale.y, child.localScale.z);
                    child.transform.position = new Vector3(GO.transform.position.x, child.transform.position.y,
                    child.transform.position.z);
                    foreach (Transform c0 in childrenC)
                    {
                        if (c0.name == "camRanhRight")
                        {
                            // BA's +x end moves by k (it grows by k about a centre that moved k /
                            // 2), so the freed camRanhRight is moved by k to stay with it.
                            c0.transform.position = new Vector3(c0.transform.position.x + k, c0.transform.position.y, c0.transform.position.z);
                        }
                        if (c0.name == "camRanhTop" || c0.name == "camRanhBottom")
                        {
                            c0.GetComponent<Panel>().panelW = c0.GetComponent<Panel>().panelW + k;
                            c0.GetComponent<Panel>().W = c0.GetComponent<Panel>().panelW;
                        }
                        // childrenC includes BA itself, which goes to its recorded parent here and
                        // then to the module below.
                        c0.transform.parent = c0.GetComponent<Panel>().GoParent.transform;
                    }


                    child.transform.parent = GO.transform;
                    Panel.addPanelData(child.gameObject, GO);
                }

                // HM follows the change only if its +x edge lies within 0.2 mm of the old inner
                // face; its x scale is read as its width. Example: centre 1.132, width 0.3 gives a
                // +x edge of 1.282 and tol 0.
                if (child.name == "HM")
                {
                    float rightChild = child.transform.position.x;
                    float W0 = child.transform.localScale.x;
                    float tolRightChild = rightChild + W0 / 2;
                    float tol = modulRightX - tolRightChild;

                    if (tol >= -0.0002 && tol <= 0.0002)
                    {
                        // childrenHM is taken before detaching and includes HM itself, so the loop
                        // below reaches every former descendant.
                        Transform[] childrenHM = child.GetComponentsInChildren<Transform>(true);
                        child.DetachChildren();
                        foreach (Transform camHM in childrenHM)
                        {
                            // camD5FR, camD5FL, camD5BR and camD5BL go back under HM before it is
                            // rescaled, so they move and stretch with it.
                            if (camHM.name == "camD5FR" || camHM.name == "camD5FL" || camHM.name == "camD5BR" || camHM.name == "camD5BL")
                            {
                                camHM.transform.parent = child.transform;
                            }
                        }
                        // Grows by k with the −x edge fixed: W0 0.3, k 0.2 and centre 1.132 give
                        // width 0.5 and centre 1.232, −x edge still 0.982.
                        child.transform.localScale = new Vector3(W0 + k, child.localScale.y, child.localScale.z);
                        child.transform.position = new Vector3(rightChild + k / 2, child.transform.position.y, child.transform.position.z);
                        Panel.addPanelData(child.gameObject, GO);

                        // Zone or Hide parts take HM's new width and centre and go back under HM;
                        // panelW grows by k and W is set equal. PG parts widen and move by k / 2.
                        // ChangeDoorW runs for every part, HM included, and scales only the door
                        // leaves it names.
                        foreach (Transform childHM in childrenHM)
                        {
                            if (childHM.tag == "Zone" || childHM.tag == "Hide")
                            {
                                Transform[] childrenZ = childHM.GetComponentsInChildren<Transform>(true);
                                childHM.DetachChildren();
                                childHM.transform.localScale = new Vector3(W0 + k, childHM.localScale.y, childHM.localScale.z);
                                childHM.transform.position = new Vector3(rightChild + k / 2, childHM.transform.position.y, childHM.transform.position.z);

                                childHM.transform.parent = child.transform;
                                childHM.GetComponent<Panel>().panelW = childHM.GetComponent<Panel>().panelW + k;
                                childHM.GetComponent<Panel>().W = childHM.GetComponent<Panel>().panelW;
                              


                            }

                            if (childHM.name == "PG")
                            {
                                print("PG changeW Zone HM");
                                childHM.localScale = new Vector3(W0 + k, childHM.localScale.y, childHM.localScale.z);
                                childHM.transform.position = new Vector3(childHM.transform.position.x + k / 2, childHM.transform.position.y, childHM.transform.position.z);

                                childHM.transform.parent = childHM.GetComponent<Panel>().GoParent.transform;
                                childHM.GetComponent<Panel>().panelW = childHM.GetComponent<Renderer>().bounds.size.x;
                                Panel.addPanelData(childHM.gameObject, GO);
                            }

                            ChangeDoorW(childHM);
                        }
                    }
                    else
                    {

                        // HM that does not reach the inner face keeps its size; it ends under the
                        // module either way.
                        child.transform.parent = GO.transform;
                    }

                    child.transform.parent = GO.transform;
                }

                // For each divider: its Cam parts go back under it so they move with it. A Zone2
                // on its +x side follows the change only when it reaches the old inner face within
                // 0.2 mm, keeping its −x edge at a, the divider's right face.
                if (child.name == "VM")
                {
                    float dis = child.GetComponent<Panel>().dis;
                    // Divider at x = 1.2 with t = 0.018 gives a = 1.209.
                    a = child.transform.position.x + t / 2;

                    Transform[] childrenVM = child.GetComponentsInChildren<Transform>(true);

                    child.transform.position = new Vector3(child.position.x, child.position.y, child.position.z);
                    child.DetachChildren();
                    foreach (Transform camVM in childrenVM)
                    {
                        if (camVM.tag == "Cam")
                        {
                            camVM.transform.parent = child.transform;
                        }
                    }
                    Panel.addPanelData(child.gameObject, GO);

                    foreach (Transform ch in childrenVM)
                    {
                        if (ch.name == "Zone2")
                        {
                            
                            zoneW = ch.gameObject.GetComponent<Renderer>().bounds.size.x;
                            zoneRightX = child.transform.position.x + t / 2 + zoneW;

                            // tol of 0 within 0.2 mm means Zone2 ends on the old inner face of the
                            // +x side panel.
                            float tol = modulRightX - zoneRightX;
                            if (tol >= -0.0002f && tol <= 0.0002f)
                            {
                                Transform[] childrenZ2 = ch.GetComponentsInChildren<Transform>(true);
                                ch.DetachChildren();

                                // Example: a = 1.209, Zone2 0.3 wide, k = 0.2 gives width 0.5 and
                                // centre 1.459, so its −x edge stays on the divider.
                                ch.transform.localScale = new Vector3(zoneW + k, ch.transform.localScale.y, ch.transform.localScale.z);
                                ch.transform.position = new Vector3(a + (zoneW + k) / 2, ch.transform.position.y, ch.transform.position.z);

                                

                                // panelW grows by k and W mirrors it.
                                ch.GetComponent<Panel>().panelW = ch.GetComponent<Panel>().panelW + k;
                                ch.GetComponent<Panel>().W = ch.GetComponent<Panel>().panelW;

                                // ChangeDoorW runs on every part that was under Zone2, Zone2
                                // included; PG is widened to the zone's new width and parented
                                // back to Zone2.
                                foreach (Transform childZ2 in childrenZ2)
                                {
                                    ChangeDoorW(childZ2);
                                    if (childZ2.name == "PG")
                                    {
                                        print("PG changeW Zone2 VM");
                                        childZ2.localScale = new Vector3(zoneW + k, childZ2.localScale.y, childZ2.localScale.z);
                                        childZ2.transform.position = new Vector3(childZ2.transform.position.x + k / 2, childZ2.transform.position.y, childZ2.transform.position.z);

                                        childZ2.transform.parent = ch.transform;
                                        childZ2.GetComponent<Panel>().panelW = childZ2.GetComponent<Renderer>().bounds.size.x;
                                        Panel.addPanelData(childZ2.gameObject, GO);
                                    }
                                }

                            }

                            else
                            {
                                ch.transform.localScale = new Vector3(ch.transform.localScale.x, ch.transform.localScale.y, ch.transform.localScale.z);
                                ch.transform.position = new Vector3(ch.transform.position.x, ch.transform.position.y, ch.transform.position.z);
                            }


                            // Zone2 and Zone1 go back under the divider whether or not Zone2
                            // changed, then the divider goes back under the module.
                            ch.transform.parent = child.transform;
                        }


                        if (ch.name == "Zone1")
                        {
                            ch.transform.parent = child.transform;
                        }

                    }

                    child.transform.parent = GO.transform;

                }




                // Zone spans the inner width, so it becomes the entered width minus 2 t and moves
                // by k / 2, keeping its −x edge: 800 with t 0.018 gives 0.764.
                if (child.name == "Zone")
                {
                    Transform[] childrenZ = child.GetComponentsInChildren<Transform>(true);
                    foreach (Transform childZ in childrenZ)
                    {
                        // These door parts are freed before the zone is rescaled so they do not
                        // stretch with it; parts still under the zone stretch with it.
                        if (childZ.name == "D1L" || childZ.name == "D1R" || childZ.name == "D1V" || childZ.name == "D1F" || childZ.name == "D2L" || childZ.name == "D2R" || childZ.name == "D2VB" || childZ.name == "D2VT" || childZ.name == "D2FL" || childZ.name == "D2FR" || childZ.name == "D2HL" || childZ.name == "D2HR" || childZ.name == "D3L" || childZ.name == "D3ML" || childZ.name == "D3MR" || childZ.name == "D3R" || childZ.name == "D3HL" || childZ.name == "D3HM" || childZ.name == "D3HR" || childZ.name == "D3FL" || childZ.name == "D3FM" || childZ.name == "D3FR" || childZ.name == "D3VB" || childZ.name == "D3VM" || childZ.name == "D3VT" || childZ.name == "D4L" || childZ.name == "D4M1" || childZ.name == "D4M2" || childZ.name == "D4R" || childZ.name == "D4VB" || childZ.name == "D4VM1" || childZ.name == "D4VM2" || childZ.name == "D4VT")
                        {
                            childZ.transform.parent = null;
                            print("null");
                        }
                    }


                    child.transform.localScale = new Vector3((float.Parse(txt) / 1000) - 2 * t, child.transform.localScale.y,
                    child.transform.localScale.z);
                    child.transform.position = new Vector3(child.transform.position.x + k / 2, child.transform.position.y,
                    child.transform.position.z);
                    Panel.addPanelData(child.gameObject, GO);

                    // childrenZ includes the Zone itself: it is passed through ChangeDoorW and
                    // sent to its recorded parent, then placed under the module below.
                    foreach (Transform childZ in childrenZ)
                    {
                        ChangeDoorW(childZ);

                        childZ.transform.parent = childZ.GetComponent<Panel>().GoParent.transform;
                    }

                    child.transform.parent = GO.transform;

                }



                // DR and DRB were freed earlier. They follow the change only if their +x edge lies
                // within 20 mm of the old inner face; otherwise they return unchanged to the zone
                // parent recorded in their Panel.
                if (child.name == "DR" || child.name == "DRB")
                {
                    print("DRin");
                    child.transform.parent = null;

                    float rightChild = child.transform.position.x;

                    float W0 = child.GetComponent<Renderer>().bounds.size.x;
                    float tolRightChild = rightChild + W0 / 2;

                    float tol = modulRightX - tolRightChild;
                    if (tol >= -0.02 && tol <= 0.02)
                    {
                        print("DR2");
                        Transform[] childrenDR = child.GetComponentsInChildren<Transform>(true);
                        child.DetachChildren();

                        // DR grows by k with its −x edge fixed and panelW updated. After its
                        // children are freed, DRVR moves by k; DRFT and DRFB grow by k and centre
                        // on DR's new centre; BDR grows the same way, its cam parts handled as
                        // BA's are.
                        child.transform.localScale = new Vector3(W0 + k, child.transform.localScale.y, child.transform.localScale.z);
                        child.transform.position = new Vector3(child.transform.position.x + k / 2, child.transform.position.y,
                        child.transform.position.z);
                        child.GetComponent<Panel>().panelW = W0 + k;

                        foreach (Transform childDR in childrenDR)
                        {
                            float dW = childDR.GetComponent<Panel>().panelT;

                            if (childDR.name == "DRVR")
                            {
                                float x0 = childDR.transform.position.x + k;
                                childDR.transform.position = new Vector3(x0, childDR.transform.position.y, childDR.transform.position.z);

                            }
                            if (childDR.name == "DRFT" || childDR.name == "DRFB")
                            {
                                childDR.transform.localScale = new Vector3(childDR.transform.localScale.x + k, childDR.transform.localScale.y, childDR.transform.localScale.z);
                                childDR.transform.position = new Vector3(rightChild + k / 2, childDR.transform.position.y, childDR.transform.position.z);

                            }


                            if (childDR.name == "BDR")
                            {
                                Transform[] childrenBDR = childDR.GetComponentsInChildren<Transform>(true);
                                foreach (Transform childBDR in childrenBDR)
                                {
                                    if (childBDR.name == "camRanhRightDR" || childBDR.name == "camRanhLeftDR" || childBDR.name == "camRanhTopDR" ||
                                        childBDR.name == "camRanhBottomDR")
                                    {
                                        childBDR.parent = null;
                                    }
                                }

                                childDR.transform.localScale = new Vector3(childDR.GetComponent<Renderer>().bounds.size.x + k, childDR.transform.localScale.y,
                                childDR.transform.localScale.z);
                                childDR.transform.position = new Vector3(rightChild + k / 2, childDR.transform.position.y,
                                childDR.transform.position.z);


                                // camRanhRightDR moves by k with BDR's +x end; camRanhTopDR and
                                // camRanhBottomDR, freed before BDR was rescaled, grow by k,
                                // centre on BDR and add k to panelW.
                                foreach (Transform childBDR in childrenBDR)
                                {
                                    if (childBDR.name == "camRanhRightDR")
                                    {
                                        childBDR.transform.position = new Vector3(childBDR.transform.position.x + k, childBDR.transform.position.y,
                                        childBDR.transform.position.z);
                                    }

                                    if (childBDR.name == "camRanhTopDR" || childBDR.name == "camRanhBottomDR")
                                    {
                                        childBDR.transform.localScale = new Vector3(childBDR.GetComponent<Renderer>().bounds.size.x + k, childBDR.transform.localScale.y,
                                        childBDR.transform.localScale.z);
                                        childBDR.transform.position = new Vector3(childDR.transform.position.x, childBDR.transform.position.y,
                                        childBDR.transform.position.z);

                                        childBDR.GetComponent<Panel>().panelW = childBDR.GetComponent<Panel>().panelW + k;
                                    }


                                    childBDR.transform.parent = childBDR.GetComponent<Panel>().GoParent.transform;


                                }

                            }
                            // Every part under DR, resized or not, goes back to its recorded
                            // parent and has its panel data refreshed.
                            childDR.transform.parent = childDR.GetComponent<Panel>().GoParent.transform;
                            Panel.addPanelData(childDR.gameObject, GO);
                        }

                    }
                    else
                    {

                        child.transform.parent = child.GetComponent<Panel>().ZoneParent.transform;
                    }


                    child.transform.parent = child.GetComponent<Panel>().ZoneParent.transform;



                }



            }
            // Growth case: dividers move after the resize, using the same splits and zone locks.
            // Osnap is not checked here.
            if (k >= 0)  //vm khi mo rong
            {
                foreach (Transform go0 in children0)
                {
                    if (go0.GetComponent<Panel>().VMname == "VM2")
                    {
                        MAIN._issellected = true;
                        MAIN._issellectedPanel = true;
                        MAIN.PANELsellected = go0.gameObject;
                        go0.gameObject.AddComponent<infDischange>().MoveVMnew(((go0.GetComponent<Panel>().FIXdistLeftVM ? 0 : go0.GetComponent<Panel>().FIXdistRightVM ? k : k / 2) * 1000).ToString());
                        print("VM2");
                    }


                    if (go0.GetComponent<Panel>().VMname == "VM3L")
                    {
                        MAIN._issellected = true;
                        MAIN._issellectedPanel = true;
                        MAIN.PANELsellected = go0.gameObject;
                        go0.gameObject.AddComponent<infDischange>().MoveVMnew(((go0.GetComponent<Panel>().FIXdistLeftVM ? 0 : go0.GetComponent<Panel>().FIXdistRightVM ? k / 3 + k / 3 : k / 3) * 1000).ToString());
                    }


                }
                foreach (Transform go0 in children0)
                {
                    if (go0.GetComponent<Panel>().VMname == "VM3R")
                    {
                        MAIN._issellected = true;
                        MAIN._issellectedPanel = true;
                        MAIN.PANELsellected = go0.gameObject;
                        go0.gameObject.AddComponent<infDischange>().MoveVMnew(((go0.GetComponent<Panel>().FIXdistLeftVM ? k / 3 : go0.GetComponent<Panel>().FIXdistRightVM ? k : k / 3 + k / 3) * 1000).ToString());
                    }


                }


            }

        }



        // Zone selected: the entered width is applied by moving the divider on the zone's +x side.
        // A divider qualifies only if its centre height equals the zone's exactly and its −x edge
        // is within 2 mm of the zone's rendered +x edge.
        if (MAIN._issellected && float.Parse(txt) != 0 && MAIN._issellectedZone)
        {
            Transform[] children0 = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);

            float nextX = MAIN.ZONEsellected.transform.position.x + (MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.x / 2);

            foreach (Transform child in children0)
            {
                if (child.name == "VM")
                {
                    if (child.transform.position.y == MAIN.ZONEsellected.transform.position.y)
                    {
                        float leftVM = child.transform.position.x - child.GetComponent<Renderer>().bounds.size.x / 2;
                        float tol = nextX - leftVM;
                        if (tol >= -0.002f && tol <= 0.002f)
                        {
                            print("OK");
                            // The divider becomes the selected panel, and the panel flag stays set
                            // after this block.
                            MAIN.PANELsellected = child.gameObject;
                            MAIN._issellectedPanel = true;

                            // Change in metres, sent as millimetres: a zone 0.4 wide set to 500
                            // sends about 100.
                            float tolZoneVM = ((float.Parse(txt)) / 1000) - MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.x;

                            // The module's rotation is applied around the infXchange.SubmitName
                            // call and taken off again afterwards, the reverse of changeW's order.
                            MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
                            MAIN.PANELsellected.AddComponent<infXchange>().SubmitName((tolZoneVM * 1000).ToString());
                            MAIN.GOsellected.transform.Rotate(Vector3.down, -MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
                        }
                    }
                }
            }
        }


        // Door selected: the door's width changes by k, and a door touching it on its moving side
        // in the same row changes by −k with its far edge fixed, so the pair's total width stays
        // the same.
        if (MAIN._issellected && float.Parse(txt) != 0 && !MAIN._issellectedZone && MAIN._issellectedDoor)
        {
            GO = MAIN.GOsellected;
            t = GO.GetComponent<Panel>().panelT;

            float valueD = float.Parse(txt) / 1000;

            // leftModul is the module's outer +x edge (centre + W / 2); modulLeftX here is the
            // door's +x edge, and k is the door's width change.
            float leftModul = MAIN.GOsellected.transform.position.x + MAIN.GOsellected.GetComponent<Panel>().W / 2;

            // The door's old width comes from its Panel W, not from its rendered size.
            oldTranX = MAIN.DOORsellected.GetComponent<Panel>().W;

            oldPosX = MAIN.DOORsellected.transform.position.x;

            float modulLeftX = oldPosX + oldTranX / 2;
            modulRightX = oldPosX + oldTranX / 2 - t;
            k = valueD - oldTranX;

            // Distance from the door's +x edge to the module's +x edge. Over 30 mm, the door keeps
            // its −x edge and grows toward +x (centre + k / 2); otherwise it keeps its +x edge and
            // grows toward −x (centre − k / 2).
            float tolRightDoorToModul = Mathf.Abs(leftModul - modulLeftX);

            Transform[] children0 = GO.GetComponentsInChildren<Transform>(true);
            if (MAIN._issellectedDoor)
            {
                float WdoorSellected = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.x;
                float HdoorSellected = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.y;

                // Rendered size and edges of the door before the change; neighbours are matched
                // against these old edges.
                Vector3 posDoor = MAIN.DOORsellected.transform.position;
                float tolDownDoorSellected = posDoor.y - HdoorSellected / 2;
                float tolUpDoorSellected = posDoor.y + HdoorSellected / 2;

                float tolLeftDoorSellected = posDoor.x - WdoorSellected / 2;
                float tolRightDoorSellected = posDoor.x + WdoorSellected / 2;

                Transform[] childrenD = MAIN.DOORsellected.GetComponentsInChildren<Transform>(true);
                // The door's children and the door itself are freed, so the rescale stretches none
                // of them and the door is scaled in world space.
                MAIN.DOORsellected.transform.DetachChildren();
                MAIN.DOORsellected.transform.parent = null;
                float WdoorSellectedIn = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.x;

                // x scale is the rendered width plus k, and y scale is set to the rendered height.
                MAIN.DOORsellected.transform.localScale = new Vector3(WdoorSellected + k, HdoorSellected, MAIN.DOORsellected.transform.localScale.z);
                if (tolRightDoorToModul > 0.03f)
                {
                    MAIN.DOORsellected.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x + k / 2f, MAIN.DOORsellected.transform.position.y, MAIN.DOORsellected.transform.position.z);
                }

                else
                {
                    MAIN.DOORsellected.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x - k / 2f, MAIN.DOORsellected.transform.position.y, MAIN.DOORsellected.transform.position.z);
                }

                MAIN.DOORsellected.transform.parent = MAIN.DOORsellected.GetComponent<Panel>().GoParent.transform;
                // The door's width is stored in panelW. W is kept equal to it.
                MAIN.DOORsellected.GetComponent<Panel>().panelW = MAIN.DOORsellected.GetComponent<Panel>().panelW + k;
                MAIN.DOORsellected.GetComponent<Panel>().W = MAIN.DOORsellected.GetComponent<Panel>().panelW;

                // The door's HandleCube moves as far as its side of the door moved: growing to +x,
                // right-side handles by k and centred ones by k / 2; growing to −x, left-side
                // handles by −k and centred ones by −k / 2. Handles on the fixed side stay.
                foreach (Transform childD in childrenD)
                {
                    if (childD.name == "HandleCube" && tolRightDoorToModul > 0.03f)
                    {
                        if (MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "UpRight" || MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "CenterRight" || MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "DownRight")
                        {
                            childD.transform.position = new Vector3((childD.transform.position.x + k), childD.transform.position.y, childD.transform.position.z);
                            print("handle");
                        }
                        if (MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "Center" || MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "CenterTop" || MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "CenterBottom")
                        {
                            childD.transform.position = new Vector3((childD.transform.position.x + k / 2), childD.transform.position.y, childD.transform.position.z);
                        }
                        childD.transform.parent = childD.GetComponent<Panel>().GoParent.transform;
                    }

                    if (childD.name == "HandleCube" && tolRightDoorToModul <= 0.03f)
                    {
                        print("tolDoorRight=" + tolRightDoorToModul);
                        if (MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "UpLeft" || MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "CenterLeft" || MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "DownLeft")
                        {
                            childD.transform.position = new Vector3((childD.transform.position.x - k), childD.transform.position.y, childD.transform.position.z);

                        }
                        if (MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "Center" || MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "CenterTop" || MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "CenterBottom")
                        {
                            childD.transform.position = new Vector3((childD.transform.position.x - k / 2), childD.transform.position.y, childD.transform.position.z);
                        }
                        childD.transform.parent = childD.GetComponent<Panel>().GoParent.transform;
                    }
                }

                // For each other door: tolDownDoorChild and tolUpDoorChild are its −x and +x
                // edges. When the door grows to +x, a neighbour whose −x edge meets the door's old
                // +x edge within 5 mm shrinks by k and keeps its +x edge.
                foreach (Transform child in children0)
                {
                    if (child.tag == "Door" && child != MAIN.DOORsellected.transform)
                    {
                        child.transform.parent = null;
                        float WdoorChild = child.GetComponent<Renderer>().bounds.size.x;
                        float HdoorChild = child.GetComponent<Renderer>().bounds.size.y;
                        float tolDownDoorChild = child.transform.position.x - WdoorChild / 2;
                        float tolUpDoorChild = child.transform.position.x + WdoorChild / 2;
                        // Only a door that overlaps the selected door in height is in the same row.
                        bool sameRowChild = child.transform.position.y - HdoorChild / 2 < tolUpDoorSellected - 0.005f && child.transform.position.y + HdoorChild / 2 > tolDownDoorSellected + 0.005f;

                        // tolUpChild is the gap from the neighbour's −x edge to the door's old +x
                        // edge; tolDownChild the gap from its +x edge to the door's old −x edge.
                        float tolUpChild = Mathf.Abs(tolDownDoorChild - tolRightDoorSellected);
                        float tolDownChild = Mathf.Abs(tolUpDoorChild - tolLeftDoorSellected);
                        print("IN1");
                        print("tolDoorRight=" + tolRightDoorToModul);
                        print("tolLeft=" + tolUpChild);
                        if (tolRightDoorToModul > 0.03f)
                        {
                            if (tolUpChild <= 0.005f && sameRowChild)
                            {
                                print("IN2");
                                Transform[] childrenDoorChild = child.GetComponentsInChildren<Transform>(true);
                                child.transform.DetachChildren();
                                // Example: k = 0.05 on a 0.4 neighbour gives 0.35 with the centre
                                // moved +0.025, so its +x edge stays and its −x edge meets the
                                // door.
                                child.transform.localScale = new Vector3(WdoorChild - k, child.transform.localScale.y, child.transform.localScale.z);
                                child.transform.position = new Vector3(child.transform.position.x + k / 2, child.transform.position.y, child.transform.position.z);
                                child.GetComponent<Panel>().panelW = child.GetComponent<Panel>().panelW - k;
                                child.GetComponent<Panel>().W = child.GetComponent<Panel>().panelW;

                                // Its handle moves with its −x edge: left-side handles by k,
                                // centred ones by k / 2.
                                foreach (Transform childC in childrenDoorChild)
                                {
                                    if (childC.name == "HandleCube")
                                    {
                                        childC.transform.parent = null;
                                        if (child.GetComponent<Panel>().handleLocation == "UpLeft" || child.GetComponent<Panel>().handleLocation == "CenterLeft" || child.GetComponent<Panel>().handleLocation == "DownLeft")
                                        {
                                            print("kk=" + k);
                                            childC.transform.position = new Vector3((childC.transform.position.x + k), childC.transform.position.y, childC.transform.position.z);
                                        }
                                        if (child.GetComponent<Panel>().handleLocation == "Center" || child.GetComponent<Panel>().handleLocation == "CenterTop" || child.GetComponent<Panel>().handleLocation == "CenterBottom")
                                        {
                                            childC.transform.position = new Vector3((childC.transform.position.x + k / 2), childC.transform.position.y, childC.transform.position.z);
                                        }
                                        childC.transform.parent = childC.GetComponent<Panel>().GoParent.transform;
                                    }
                                }
                            }
                        }

                        // Mirror case for a door growing toward −x: the neighbour whose +x edge
                        // meets the door's old −x edge shrinks by k, keeps its −x edge and moves
                        // its centre by −k / 2.
                        if (tolRightDoorToModul <= 0.03f)
                        {

                            if (tolDownChild <= 0.005f && sameRowChild)
                            {

                                print("IN3");
                                Transform[] childrenDoorChild = child.GetComponentsInChildren<Transform>(true);
                                child.transform.DetachChildren();
                                child.transform.localScale = new Vector3(WdoorChild - k, child.transform.localScale.y, child.transform.localScale.z);
                                child.transform.position = new Vector3(child.transform.position.x - k / 2, child.transform.position.y, child.transform.position.z);
                                child.GetComponent<Panel>().panelW = child.GetComponent<Panel>().panelW - k;
                                child.GetComponent<Panel>().W = child.GetComponent<Panel>().panelW;

                                foreach (Transform childC in childrenDoorChild)
                                {
                                    if (childC.name == "HandleCube")
                                    {
                                        childC.transform.parent = null;
                                        if (child.GetComponent<Panel>().handleLocation == "UpRight" || child.GetComponent<Panel>().handleLocation == "CenterRight" || child.GetComponent<Panel>().handleLocation == "DownRight")
                                        {
                                            print("kk3=" + k);
                                            childC.transform.position = new Vector3((childC.transform.position.x - k), childC.transform.position.y, childC.transform.position.z);
                                        }
                                        if (child.GetComponent<Panel>().handleLocation == "Center" || child.GetComponent<Panel>().handleLocation == "CenterTop" || child.GetComponent<Panel>().handleLocation == "CenterBottom")
                                        {
                                            childC.transform.position = new Vector3((childC.transform.position.x - k / 2), childC.transform.position.y, childC.transform.position.z);
                                        }
                                        childC.transform.parent = childC.GetComponent<Panel>().GoParent.transform;
                                    }
                                }
                            }
                        }
                        // Every other door returns to its recorded parent whether or not it
                        // changed.
                        child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                    }
                }
            }


        }


        // Section: not excluded by the other flags, so it also runs if a section is flagged
        // alongside them. The static GO then refers to the section.
        if (MAIN._issellectedSection && float.Parse(txt) != 0)
        {
            GO = MAIN.SECTIONsellected;
            float valueSection = float.Parse(txt) / 1000;
            oldTranX = MAIN.SECTIONsellected.GetComponent<Panel>().W;
            k = valueSection - oldTranX;
            // The section grows by k from its stored W with its −x edge fixed: W 0.5 set to 450
            // gives k = −0.05, centre −0.025.
            GO.transform.localScale = new Vector3(GO.GetComponent<Renderer>().bounds.size.x + k, GO.transform.localScale.y, GO.transform.localScale.z);
            GO.transform.position = new Vector3(GO.transform.position.x + k / 2, GO.transform.position.y, GO.transform.position.z);
            Panel.addPanelData(GO.gameObject, GO);
        }
    }

    /// <summary>
    /// Same module resize as SubmitName's first block, driven by the stretch target
    /// Stretch.GoStartStr instead of the selection. It moves no dividers and leaves the module's
    /// panelW as is. It also differs in detail: FT is moved to the top and FB set to the inner
    /// width, footCube takes the full width, and door handles under HM, Zone2 and Zone are rebuilt
    /// instead of moved.
    /// </summary>
    public void StretchW(string txt)
    {
        if (Stretch._isStretch && Stretch.start && !MAIN._issellectedDoor && !MAIN._issellectedPanel)
        {
            GO = Stretch.GoStartStr;
            t = GO.GetComponent<Panel>().panelT;

            print("stret modul");
            oldTranX = GO.transform.localScale.x;
            oldPosX = GO.transform.position.x;

            // Inner face of the old +x side panel, as in SubmitName; HM, Zone2, DR and door leaves
            // are matched against it.
            modulRightX = oldPosX + oldTranX / 2 - t;

            float modulLeftX = oldPosX + oldTranX / 2;

            Transform[] children0 = GO.GetComponentsInChildren<Transform>(true);
            GO.transform.DetachChildren();
            foreach (Transform child in children0)
            {
                // Besides DR, DRB and cams, camD5FR, camD5BR, camRanhLeft and camRanhRight are
                // freed too, so the rescales below stretch none of them.
                if (child.name == "DRB" || child.name == "DR" || child.tag == "Cam" || child.name == "camD5FR" || child.name == "camD5BR"
                || child.name == "camRanhLeft" || child.name == "camRanhRight")
                {
                    child.transform.parent = null;
                }
            }
            GO.transform.localScale = new Vector3(float.Parse(txt) / 1000, GO.transform.localScale.y, GO.transform.localScale.z);

            float tolscl = (GO.transform.localScale.x / 2) - (oldTranX / 2);
            // Keeps the old −x edge: centre moves by half the change.
            GO.transform.position = new Vector3(oldPosX + tolscl, GO.transform.position.y, GO.transform.position.z);

            k = GO.transform.localScale.x - oldTranX;

            foreach (Transform child in children0)
            {

                if (child.name == "P")
                {

                    child.transform.localScale = new Vector3(float.Parse(txt) / 1000, GO.transform.localScale.y,
                    GO.transform.localScale.z);
                    child.transform.position = new Vector3(GO.transform.position.x, GO.transform.position.y,
                    GO.transform.position.z);

                    child.transform.parent = GO.transform;
                    Panel.addPanelData(child.gameObject, GO);

                }
                if (child.name == "VL")
                {
                    print("VL");
                    child.transform.parent = GO.transform;
                    // Side panels sit half a thickness inside the new edges, using the width from
                    // the text.
                    float x0 = GO.transform.position.x - ((float.Parse(txt) / 1000 / 2) - t / 2);

                    child.transform.position = new Vector3(x0, child.transform.position.y, GO.transform.position.z);

                    Panel.addPanelData(child.gameObject, GO);
                }

                if (child.name == "VR")
                {
                    child.transform.parent = GO.transform;
                    float x0 = GO.transform.position.x + ((float.Parse(txt) / 1000 / 2) - t / 2);
                    child.transform.position = new Vector3(x0, child.transform.position.y, GO.transform.position.z);
                    Panel.addPanelData(child.gameObject, GO);
                }

                if (child.name == "FT" || child.name == "FT1" || child.name == "FT2")
                {
                    // FT is set flush with the module's top: centre y = module centre + height / 2
                    // − t / 2, with y scale t.
                    float tolMoveUpFT = GO.transform.position.y + ((GO.transform.localScale.y / 2) - t / 2);

                    child.transform.localScale = new Vector3(child.GetComponent<Renderer>().bounds.size.x + k, t, child.transform.localScale.z);
                    child.transform.position = new Vector3(GO.transform.position.x, tolMoveUpFT, child.transform.position.z);

                    child.transform.parent = GO.transform;
                    Panel.addPanelData(child.gameObject, GO);
                }

                if (child.name == "FB" || child.name == "FB1" || child.name == "FB2")
                {
                    // FB: inner width (new minus 2 t) with y scale t, centred on the module.
                    child.transform.localScale = new Vector3(((float.Parse(txt) / 1000) - 2 * t), t, child.transform.localScale.z);
                    child.transform.position = new Vector3(GO.transform.position.x, child.transform.position.y, child.transform.position.z);

                    child.transform.parent = GO.transform;
                    Panel.addPanelData(child.gameObject, GO);
                }

                // The in-panel move here applies only to the listed cam names; camRanhRight moves
                // by k, the distance the +x side moves, with no position test.
                if (child.tag == "Cam")
                {
                    float camRightOldPos = modulLeftX - t - 0.034f - child.transform.position.x;
                    if (camRightOldPos > -0.002f && camRightOldPos < 0.002f)
                    {
                        if (child.name == "camD15FR" || child.name == "camD15BR")
                        {
                            child.transform.position = new Vector3(child.transform.position.x + k, child.transform.position.y, child.transform.position.z);
                        }
                    }

                    float value = modulLeftX - t;
                    if (child.transform.position.x > value)
                    {
                        if (child.transform.position.x < value + t)
                        {
                            if (child.name == "camD3FR" || child.name == "camD3BR" || child.name == "camChotFR" || child.name == "camChotBR" ||
                            child.name == "camD5FR" || child.name == "camD5BR")
                            {
                                child.transform.position = new Vector3(child.transform.position.x + k, child.transform.position.y, child.transform.position.z);
                            }
                        }
                    }

                    if (child.name == "camRanhRight")
                    {
                        child.transform.position = new Vector3(child.transform.position.x + k, child.transform.position.y, child.transform.position.z);
                    }

                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                }

                // footCube takes the full new width here, not the inner width, and stays under the
                // module.
                if (child.name == "footCube")
                {
                    child.DetachChildren();
                    child.transform.localScale = new Vector3(float.Parse(txt) / 1000, child.transform.localScale.y, child.transform.localScale.z);
                    child.transform.position = new Vector3(GO.transform.position.x, child.transform.position.y, child.transform.position.z);

                    child.transform.parent = GO.transform;
                }

                if (child.name == "FootFront" || child.name == "FootBack")
                {
                    child.transform.localScale = new Vector3(float.Parse(txt) / 1000 - 2 * t, child.transform.localScale.y, child.transform.localScale.z);
                    child.transform.position = new Vector3(GO.transform.position.x, child.transform.position.y, child.transform.position.z);
                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                    Panel.addPanelData(child.gameObject, GO);
                }

                // PG is not resized here; only its panelW is refreshed from its rendered size.
                if (child.name == "PG")
                {
                    child.GetComponent<Panel>().panelW = child.GetComponent<Renderer>().bounds.size.x;
                    Panel.addPanelData(child.gameObject, GO);
                }

                if (child.name == "Foot1" || child.name == "Foot4")
                {
                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                }

                if (child.name == "Foot2" || child.name == "Foot3")
                {
                    child.transform.position = new Vector3(GO.transform.position.x + GO.transform.localScale.x / 2 - 0.05f,
                    child.transform.position.y, child.transform.position.z);
                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                }

                if (child.name == "BA")
                {

                    
                    // BA: inner width plus 20 mm; its camRanhLeft and camRanhRight were already
                    // freed at the start.
                    child.transform.localScale = new Vector3(float.Parse(txt) / 1000 - 2 * t+0.02f, child.localScale.y, child.localScale.z);
                    child.transform.position = new Vector3(GO.transform.position.x, child.transform.position.y, child.transform.position.z);

                    child.transform.parent = GO.transform;
                    Panel.addPanelData(child.gameObject, GO);
                }

                // HM follows only within 0.2 mm of the old inner face, as in SubmitName. Its Zone
                // and Hide parts are resized without changing panelW or W.
                if (child.name == "HM")
                {
                    float rightChild = child.transform.position.x;
                    float W0 = child.transform.localScale.x;

                    float tolRightChild = rightChild + W0 / 2;
                    float tol = modulRightX - tolRightChild;
                    if (tol >= -0.0002f && tol <= 0.0002f)
                    {

                        Transform[] childrenHM = child.GetComponentsInChildren<Transform>(true);
                        child.DetachChildren();

                        child.transform.localScale = new Vector3(W0 + k, child.localScale.y, child.localScale.z);
                        child.transform.position = new Vector3(rightChild + k / 2, child.transform.position.y, child.transform.position.z);
                        Panel.addPanelData(child.gameObject, GO);

                        foreach (Transform childHM in childrenHM)
                        {
                            if (childHM.tag == "Zone" || childHM.tag == "Hide")
                            {
                                Transform[] childrenZ = childHM.GetComponentsInChildren<Transform>(true);
                                childHM.DetachChildren();

                                childHM.transform.localScale = new Vector3(W0 + k, childHM.localScale.y, childHM.localScale.z);
                                childHM.transform.position = new Vector3(rightChild + k / 2, childHM.transform.position.y, childHM.transform.position.z);

                                childHM.transform.parent = child.transform;


                            }

                            // Outer list: door parts under HM. Single-span doors are grown by k
                            // only if they end within 30 mm of the inner right face. D2L and D2R
                            // each get half of k; D2L moves k/4 and D2R 3k/4.
                            if (childHM.name == "D1L" || childHM.name == "D1R" || childHM.name == "D2L" || childHM.name == "D2R"
                            || childHM.name == "D1M" || childHM.name == "D1F" || childHM.name == "D2B" || childHM.name == "D2T"
                            || childHM.name == "D3L" || childHM.name == "D3M" || childHM.name == "D3R" || childHM.name == "D3B"
                            || childHM.name == "D3MV" || childHM.name == "D3T" || childHM.name == "D4L" || childHM.name == "D4M1" || childHM.name == "D4M2" || childHM.name == "D4R"
                            || childHM.name == "D4B" || childHM.name == "D4M1V" || childHM.name == "D4M2V" || childHM.name == "D4T")
                            {
                                if (childHM.name == "D1L" || childHM.name == "D1R" || childHM.name == "D1M" || childHM.name == "D1F"
                                || childHM.name == "D2B" || childHM.name == "D2T" || childHM.name == "D3B" || childHM.name == "D3MV"
                                || childHM.name == "D3T" || childHM.name == "D4B" || childHM.name == "D4M1V" || childHM.name == "D4M2V" || childHM.name == "D4T"
                               )
                                {

                                    // Example: a leaf's +x edge at 1.27 against modulRightX 1.282
                                    // is 12 mm off, inside the 30 mm band, so it grows by k and
                                    // moves k / 2.
                                    float rightChildI = childHM.transform.position.x + childHM.GetComponent<Renderer>().bounds.size.x / 2;
                                    float tolI = modulRightX - rightChildI;
                                    if (tolI >= -0.03f && tolI <= 0.03f)
                                    {
                                        childHM.transform.localScale = new Vector3(childHM.GetComponent<Renderer>().bounds.size.x + k,
                                        childHM.transform.localScale.y, childHM.transform.localScale.z);
                                        childHM.transform.position = new Vector3(childHM.position.x + k / 2, childHM.transform.position.y,
                                        childHM.transform.position.z);
                                    }

                                    childHM.transform.parent = childHM.GetComponent<Panel>().GoParent.transform;
                                    Panel.addPanelData(childHM.gameObject, GO);
                                }


                                if (childHM.name == "D2L" || childHM.name == "D2R")
                                {
                                    childHM.transform.localScale = new Vector3(childHM.GetComponent<Renderer>().bounds.size.x + k / 2,
                                childHM.transform.localScale.y, childHM.transform.localScale.z);
                                    childHM.transform.position = new Vector3(childHM.position.x + k / 4 + (childHM.name == "D2R" ? k / 2 : 0f), childHM.transform.position.y,
                                    childHM.transform.position.z);

                                    childHM.transform.parent = childHM.GetComponent<Panel>().GoParent.transform;
                                    Panel.addPanelData(childHM.gameObject, GO);


                                }

                            }
                            // The handle is not moved. Handle.HandleBase builds a new one from the
                            // old handleLocation under the recorded parent, and the old one is
                            // destroyed; Destroy takes effect after the current update, not at
                            // once.
                            if (childHM.name == "HandleCube")
                            {
                                GameObject tempParent = childHM.GetComponent<Panel>().GoParent;
                                print(tempParent.name);
                                childHM.transform.parent = null;
                                gameObject.AddComponent<Handle>().HandleBase("H1", childHM.GetComponent<Panel>().handleLocation, 0.02f, 0.02f, 0.02f, 0f, tempParent);
                                Destroy(childHM.gameObject);
                            }

                        }
                    }
                    else
                    {

                        child.transform.parent = GO.transform;
                    }

                    child.transform.parent = GO.transform;
                }

                // Divider handling as in SubmitName, except Cam parts are not put back under the
                // divider and Zone2's panelW is not updated. Door leaves in a following Zone2 use
                // the same lists and 30 mm rule as under HM.
                if (child.name == "VM")
                {
                    float dis = child.GetComponent<Panel>().dis;

                    a = child.transform.position.x + t / 2;

                    Transform[] childrenVM = child.GetComponentsInChildren<Transform>(true);

                    child.transform.position = new Vector3(child.position.x, child.position.y, child.position.z);
                    child.DetachChildren();
                    Panel.addPanelData(child.gameObject, GO);


                    foreach (Transform ch in childrenVM)
                    {
                        if (ch.name == "Zone2")
                        {

                            zoneW = ch.gameObject.GetComponent<Renderer>().bounds.size.x;
                            zoneRightX = child.transform.position.x + t / 2 + zoneW;

                            float tol = modulRightX - zoneRightX;
                            // Zone2 follows only if its +x edge is within 0.2 mm of the old inner
                            // face; it then keeps its −x edge at the divider face a.
                            if (tol >= -0.0002f && tol <= 0.0002f)
                            {
                                Transform[] childrenZ2 = ch.GetComponentsInChildren<Transform>(true);
                                ch.DetachChildren();

                                ch.transform.localScale = new Vector3(zoneW + k, ch.transform.localScale.y, ch.transform.localScale.z);
                                ch.transform.position = new Vector3(a + (zoneW + k) / 2, ch.transform.position.y, ch.transform.position.z);

                                foreach (Transform childZ2 in childrenZ2)
                                {
                                   
                                    if (childZ2.name == "D1L" || childZ2.name == "D1R" || childZ2.name == "D2L" || childZ2.name == "D2R"
                                      || childZ2.name == "D1M" || childZ2.name == "D1F" || childZ2.name == "D2B" || childZ2.name == "D2T"
                                      || childZ2.name == "D3L" || childZ2.name == "D3M" || childZ2.name == "D3R" || childZ2.name == "D3B"
                                       || childZ2.name == "D3MV" || childZ2.name == "D3T"
                                      || childZ2.name == "D4L" || childZ2.name == "D4M1" || childZ2.name == "D4M2" || childZ2.name == "D4R"
                                      || childZ2.name == "D4B" || childZ2.name == "D4M1V" || childZ2.name == "D4M2V" || childZ2.name == "D4T")
                                    {
                                        if (childZ2.name == "D1L" || childZ2.name == "D1R" || childZ2.name == "D1M" || childZ2.name == "D1F"
                                        || childZ2.name == "D2B" || childZ2.name == "D2T" || childZ2.name == "D3B" || childZ2.name == "D3MV"
                                        || childZ2.name == "D3T" || childZ2.name == "D4B" || childZ2.name == "D4M1V" || childZ2.name == "D4M2V" || childZ2.name == "D4T"
                                       )
                                        {

                                            // Single-span leaves grow only if their +x edge is
                                            // within 30 mm of the old inner face.
                                            float rightChildI = childZ2.transform.position.x + childZ2.GetComponent<Renderer>().bounds.size.x / 2;
                                            float tolI = modulRightX - rightChildI;
                                            if (tolI >= -0.03f && tolI <= 0.03f)
                                            {
                                                childZ2.transform.localScale = new Vector3(childZ2.GetComponent<Renderer>().bounds.size.x + k,
                                                childZ2.transform.localScale.y, childZ2.transform.localScale.z);
                                                childZ2.transform.position = new Vector3(childZ2.position.x + k / 2, childZ2.transform.position.y,
                                                childZ2.transform.position.z);
                                            }

                                            childZ2.transform.parent = childZ2.GetComponent<Panel>().GoParent.transform;
                                            Panel.addPanelData(childZ2.gameObject, GO);
                                        }


                                        if (childZ2.name == "D2L" || childZ2.name == "D2R")
                                        {
                                            childZ2.transform.localScale = new Vector3(childZ2.GetComponent<Renderer>().bounds.size.x + k / 2,
                                        childZ2.transform.localScale.y, childZ2.transform.localScale.z);
                                            childZ2.transform.position = new Vector3(childZ2.position.x + k / 4 + (childZ2.name == "D2R" ? k / 2 : 0f), childZ2.transform.position.y,
                                            childZ2.transform.position.z);

                                            childZ2.transform.parent = childZ2.GetComponent<Panel>().GoParent.transform;
                                            Panel.addPanelData(childZ2.gameObject, GO);
                                        }

                                    }
                                    // Handles under Zone2 are rebuilt in place by
                                    // Handle.HandleBase and the old ones destroyed.
                                    if (childZ2.name == "HandleCube")
                                    {
                                        GameObject tempParent = childZ2.GetComponent<Panel>().GoParent;
                                        print(tempParent.name);
                                        childZ2.transform.parent = null;
                                        gameObject.AddComponent<Handle>().HandleBase("H1", childZ2.GetComponent<Panel>().handleLocation, 0.02f, 0.02f, 0.02f, 0f, tempParent);
                                        Destroy(childZ2.gameObject);
                                    }
                                }

                            }

                            else
                            {
                                ch.transform.localScale = new Vector3(ch.transform.localScale.x, ch.transform.localScale.y, ch.transform.localScale.z);
                                ch.transform.position = new Vector3(ch.transform.position.x, ch.transform.position.y, ch.transform.position.z);
                            }


                            ch.transform.parent = child.transform;
                        }


                        if (ch.name == "Zone1")
                        {
                            ch.transform.parent = child.transform;
                        }

                    }

                    child.transform.parent = GO.transform;

                }


                // Zone: frees a wider list of door parts, adding the F, M and H three-leaf names
                // and DHM, then resizes to the inner width. Single-span leaves use the 30 mm rule,
                // D2L and D2R split the change, the listed three-leaf parts go through
                // ChangeDoorW, and handles are rebuilt; the Zone's own panel data is not
                // refreshed.
                if (child.name == "Zone")
                {
                    Transform[] childrenZ = child.GetComponentsInChildren<Transform>(true);
                    foreach (Transform childZ in childrenZ)
                    {
                        if (childZ.name == "D1L" || childZ.name == "D1R" || childZ.name == "D2L" || childZ.name == "D2R"
                        || childZ.name == "D1M" || childZ.name == "D1F" || childZ.name == "D2B" || childZ.name == "D2T"
                        || childZ.name == "D3L" || childZ.name == "D3M" || childZ.name == "D3R" || childZ.name == "D3FL"
                        || childZ.name == "D3FM" || childZ.name == "D3FR" || childZ.name == "D3B" || childZ.name == "D3ML"
                        || childZ.name == "D3MR" || childZ.name == "D3T" || childZ.name == "D3MV" || childZ.name == "D3HL" || childZ.name == "DHM" || childZ.name == "D3HR"
                        || childZ.name == "D4L" || childZ.name == "D4M1" || childZ.name == "D4M2" || childZ.name == "D4R"
                        || childZ.name == "D4B" || childZ.name == "D4M1V" || childZ.name == "D4M2V" || childZ.name == "D4T")
                        {
                            childZ.transform.parent = null;
                        }
                    }


                    // Inner width from the text, moved by k / 2 so the −x edge stays: 800 with t
                    // 0.018 gives 0.764.
                    child.transform.localScale = new Vector3((float.Parse(txt) / 1000) - 2 * t, child.transform.localScale.y,
                    child.transform.localScale.z);
                    child.transform.position = new Vector3(child.transform.position.x + k / 2, child.transform.position.y,
                    child.transform.position.z);
                    foreach (Transform childZ in childrenZ)
                    {
                        if (childZ.name == "D1L" || childZ.name == "D1R" || childZ.name == "D2L" || childZ.name == "D2R"
                         || childZ.name == "D1M" || childZ.name == "D1F" || childZ.name == "D2B" || childZ.name == "D2T"
                         || childZ.name == "D3L" || childZ.name == "D3M" || childZ.name == "D3R" || childZ.name == "D3B"
                         || childZ.name == "D3MV" || childZ.name == "D3T" || childZ.name == "D4L" || childZ.name == "D4M1" || childZ.name == "D4M2" || childZ.name == "D4R"
                         || childZ.name == "D4B" || childZ.name == "D4M1V" || childZ.name == "D4M2V" || childZ.name == "D4T")
                        {
                            // This list uses the same D3MV, D4M1V and D4M2V names as the lists above.
                            if (childZ.name == "D1L" || childZ.name == "D1R" || childZ.name == "D1M" || childZ.name == "D1F"
                            || childZ.name == "D2B" || childZ.name == "D2T" || childZ.name == "D3B" || childZ.name == "D3MV"
                            || childZ.name == "D3T" || childZ.name == "D4B" || childZ.name == "D4M1V" || childZ.name == "D4M2V" || childZ.name == "D4T")
                            {

                                float rightChild = childZ.transform.position.x + childZ.GetComponent<Renderer>().bounds.size.x / 2;
                                float tol = modulRightX - rightChild;
                                if (tol >= -0.03f && tol <= 0.03f)
                                {
                                    childZ.transform.localScale = new Vector3(childZ.GetComponent<Renderer>().bounds.size.x + k, childZ.transform.localScale.y,
                                    childZ.transform.localScale.z);
                                    childZ.transform.position = new Vector3(childZ.position.x + k / 2, childZ.transform.position.y,
                                    childZ.transform.position.z);
                                }

                                childZ.transform.parent = childZ.GetComponent<Panel>().GoParent.transform;
                                Panel.addPanelData(childZ.gameObject, GO);
                            }


                            if (childZ.name == "D2L" || childZ.name == "D2R")
                            {
                                childZ.transform.localScale = new Vector3(childZ.GetComponent<Renderer>().bounds.size.x + k / 2,
                            childZ.transform.localScale.y, childZ.transform.localScale.z);
                                childZ.transform.position = new Vector3(childZ.position.x + k / 4 + (childZ.name == "D2R" ? k / 2 : 0f), childZ.transform.position.y,
                                childZ.transform.position.z);

                                childZ.transform.parent = childZ.GetComponent<Panel>().GoParent.transform;
                                Panel.addPanelData(childZ.gameObject, GO);
                            }

                        }
                        // These three-leaf parts are scaled by ChangeDoorW, which also moves their
                        // handles, then returned to their recorded parent.
                        if (childZ.name == "D3FL" || childZ.name == "D3FM" || childZ.name == "D3FR" || childZ.name == "D3ML"
                        || childZ.name == "D3MR" || childZ.name == "D3HL" || childZ.name == "DHM" || childZ.name == "D3HR")
                        {
                            ChangeDoorW(childZ);
                            childZ.transform.parent = childZ.GetComponent<Panel>().GoParent.transform;
                        }
                        if (childZ.name == "HandleCube")
                        {
                            GameObject tempParent = childZ.GetComponent<Panel>().GoParent;
                            print(tempParent.name);
                            childZ.transform.parent = null;
                            gameObject.AddComponent<Handle>().HandleBase("H1", childZ.GetComponent<Panel>().handleLocation, 0.02f, 0.02f,
                                0.02f, 0f, tempParent);
                            Destroy(childZ.gameObject);
                        }
                    }
                    // After all its parts are handled, the Zone goes back under the module.
                    child.transform.parent = GO.transform;

                }

                // DR and DRB as in SubmitName, except DRFT and DRFB take DR's full new width,
                // camRanhTopDR and camRanhBottomDR move by k / 2 instead of centring on BDR, and
                // DR's panelW is left as is.
                if (child.name == "DR" || child.name == "DRB")
                {
                    child.transform.parent = null;

                    float rightChild = child.transform.position.x;

                    float W0 = child.GetComponent<Renderer>().bounds.size.x;

                    float tolRightChild = rightChild + W0 / 2;

                    float tol = modulRightX - tolRightChild;

                    // DR follows only if its +x edge is within 20 mm of the old inner face;
                    // otherwise it returns unchanged to its zone parent.
                    if (tol >= -0.02 && tol <= 0.02)
                    {
                        Transform[] childrenDR = child.GetComponentsInChildren<Transform>(true);
                        child.DetachChildren();

                        child.transform.localScale = new Vector3(W0 + k, child.transform.localScale.y, child.transform.localScale.z);
                        child.transform.position = new Vector3(child.transform.position.x + k / 2, child.transform.position.y,
                        child.transform.position.z);


                        foreach (Transform childDR in childrenDR)
                        {
                            float dW = childDR.GetComponent<Panel>().panelT;
                            if (childDR.name == "DRVR")
                            {
                                float x0 = childDR.transform.position.x + k;
                                childDR.transform.position = new Vector3(x0, childDR.transform.position.y, childDR.transform.position.z);

                            }
                            if (childDR.name == "DRFT" || childDR.name == "DRFB")
                            {
                                childDR.transform.localScale = new Vector3(W0 + k, childDR.transform.localScale.y, childDR.transform.localScale.z);
                                childDR.transform.position = new Vector3(rightChild + k / 2, childDR.transform.position.y, childDR.transform.position.z);

                            }


                            if (childDR.name == "BDR")
                            {
                                Transform[] childrenBDR = childDR.GetComponentsInChildren<Transform>(true);
                                foreach (Transform childBDR in childrenBDR)
                                {
                                    if (childBDR.name == "camRanhRightDR" || childBDR.name == "camRanhLeftDR" || childBDR.name == "camRanhTopDR" ||
                                        childBDR.name == "camRanhBottomDR")
                                    {
                                        childBDR.parent = null;
                                    }
                                }

                                childDR.transform.localScale = new Vector3(childDR.GetComponent<Renderer>().bounds.size.x + k, childDR.transform.localScale.y,
                                childDR.transform.localScale.z);
                                childDR.transform.position = new Vector3(rightChild + k / 2, childDR.transform.position.y,
                                childDR.transform.position.z);


                                foreach (Transform childBDR in childrenBDR)
                                {
                                    if (childBDR.name == "camRanhRightDR")
                                    {
                                        childBDR.transform.position = new Vector3(childBDR.transform.position.x + k, childBDR.transform.position.y,
                                        childBDR.transform.position.z);
                                    }

                                    if (childBDR.name == "camRanhTopDR" || childBDR.name == "camRanhBottomDR")
                                    {
                                        childBDR.transform.localScale = new Vector3(childBDR.GetComponent<Renderer>().bounds.size.x + k, childBDR.transform.localScale.y,
                                        childBDR.transform.localScale.z);
                                        childBDR.transform.position = new Vector3(childBDR.transform.position.x + k / 2, childBDR.transform.position.y,
                                        childBDR.transform.position.z);

                                        childBDR.GetComponent<Panel>().panelW = childBDR.GetComponent<Panel>().panelW + k;
                                    }


                                    childBDR.transform.parent = childBDR.GetComponent<Panel>().GoParent.transform;


                                }

                            }
                            childDR.transform.parent = childDR.GetComponent<Panel>().GoParent.transform;
                            Panel.addPanelData(childDR.gameObject, GO);
                        }

                    }
                    else
                    {

                        child.transform.parent = child.GetComponent<Panel>().ZoneParent.transform;
                    }


                    child.transform.parent = child.GetComponent<Panel>().ZoneParent.transform;



                }




            }



        }


    }


    /// <summary>
    /// Sets a stretched door's width straight from the text while keeping its −x edge: rendered
    /// width 0.4 set to 450 moves the centre by 0.025. Only the door is freed from its parent while
    /// scaled, so its own children stay attached and scale with it; afterwards it returns to its
    /// recorded parent.
    /// </summary>
    public void StretchDoorW(string txt)
    {
        if (Stretch._isStretch && Stretch.start && Stretch.GoStartStr.tag == "Door")
        {
            GO = Stretch.GoStartStr;

            t = GO.GetComponent<Panel>().panelT;

            oldTranX = GO.transform.GetComponent<Renderer>().bounds.size.x;
            oldPosX = GO.transform.position.x;

            Transform[] children00 = GO.GetComponentsInChildren<Transform>(true);
            GO.transform.parent = null;

            GO.transform.localScale = new Vector3(float.Parse(txt) / 1000, GO.transform.localScale.y, GO.transform.localScale.z);

            // Half the difference between the new and old rendered widths moves the centre so the
            // −x edge stays put.
            float tolscl = (GO.transform.GetComponent<Renderer>().bounds.size.x / 2) - (oldTranX / 2);
            GO.transform.position = new Vector3(oldPosX + tolscl, GO.transform.position.y, GO.transform.position.z);
            GO.transform.parent = GO.GetComponent<Panel>().GoParent.transform;

            print("stretDoor");
            // The panel data is recorded against MAIN.GOsellected, not against GO.
            Panel.addPanelData(GO, MAIN.GOsellected);
        }
    }


    /// <summary>
    /// Same as StretchDoorW for a stretch target tagged HM: freed, set to the new width with its −x
    /// edge fixed, returned to its recorded parent, with parts under it scaling along.
    /// </summary>
    public void StretchHM(string txt)
    {
        if (Stretch._isStretch && Stretch.start && Stretch.GoStartStr.tag == "HM")
        {
            GO = Stretch.GoStartStr;

            t = GO.GetComponent<Panel>().panelT;

            oldTranX = GO.transform.GetComponent<Renderer>().bounds.size.x;
            oldPosX = GO.transform.position.x;

            Transform[] children00 = GO.GetComponentsInChildren<Transform>(true);
            GO.transform.parent = null;

            GO.transform.localScale = new Vector3(float.Parse(txt) / 1000, GO.transform.localScale.y, GO.transform.localScale.z);

            float tolscl = (GO.transform.GetComponent<Renderer>().bounds.size.x / 2) - (oldTranX / 2);
            GO.transform.position = new Vector3(oldPosX + tolscl, GO.transform.position.y, GO.transform.position.z);
            GO.transform.parent = GO.GetComponent<Panel>().GoParent.transform;

            Panel.addPanelData(GO, MAIN.GOsellected);
        }
    }


    /// <summary>
    /// Grows a listed door part by k, with its −x edge fixed, when its +x edge lies within 30 mm of
    /// GO's rendered +x edge, then returns it to its recorded parent. The k and GO parameters hide
    /// the fields of the same names, so the caller's values are used.
    /// </summary>
    public void DoorTag(Transform childIn, float k, GameObject GO)
    {
        if (childIn.name == "D1L" || childIn.name == "D1R" || childIn.name == "D2L" || childIn.name == "D2R"
                         || childIn.name == "D1M" || childIn.name == "D1F" || childIn.name == "D2B" || childIn.name == "D2T"
                         || childIn.name == "D3L" || childIn.name == "D3M" || childIn.name == "D3R" || childIn.name == "D3B"
                         || childIn.name == "D3MV" || childIn.name == "D3T"
                         || childIn.name == "D4L" || childIn.name == "D4M1" || childIn.name == "D4M2" || childIn.name == "D4R"
                         || childIn.name == "D4B" || childIn.name == "D4M1V" || childIn.name == "D4M2V" || childIn.name == "D4T")
        {
            // Example: GO's +x edge at 1.5, leaf's at 1.482 gives tolI 0.018, inside the band.
            float rightGO = GO.transform.position.x + (GO.GetComponent<Renderer>().bounds.size.x / 2);
            float rightChildI = childIn.transform.position.x + childIn.GetComponent<Renderer>().bounds.size.x / 2;
            float tolI = rightGO - rightChildI;
            print(rightGO);
            print(rightChildI);
            print(tolI);
            if (tolI >= -0.03f && tolI <= 0.03f)
            {
                childIn.transform.localScale = new Vector3(childIn.GetComponent<Renderer>().bounds.size.x + k, childIn.transform.localScale.y,
                childIn.transform.localScale.z);
                childIn.transform.position = new Vector3(childIn.position.x + k / 2, childIn.transform.position.y,
                childIn.transform.position.z);
            }

            childIn.transform.parent = childIn.GetComponent<Panel>().GoParent.transform;
            Panel.addPanelData(childIn.gameObject, GO);
        }
    }

    /// <summary>
    /// Scales Door-tagged leaves by name, with no edge test. Single-span leaves grow by k; leaf i
    /// (from 0) of an n-leaf row grows by k / n and its centre moves by (2i + 1)k / (2n), so the
    /// row keeps its −x edge and grows by k in total. Example, k = 0.12 with three leaves: each
    /// grows 0.04, centres move 0.02, 0.06 and 0.10.
    /// </summary>
    public void DoorTag1(Transform childIn, float k, GameObject GO)
    {
        if (childIn.tag == "Door")
        {
            if (childIn.name == "D1L" || childIn.name == "D1R"
            || childIn.name == "D2B" || childIn.name == "D2T"
            || childIn.name == "D3B" || childIn.name == "D3MV"
            || childIn.name == "D3T" || childIn.name == "D4B" || childIn.name == "D4M1V" || childIn.name == "D4M2V" || childIn.name == "D4T"
           )
            {
                childIn.transform.localScale = new Vector3(childIn.GetComponent<Renderer>().bounds.size.x + k, childIn.transform.localScale.y,
                childIn.transform.localScale.z);
                childIn.transform.position = new Vector3(childIn.position.x + k / 2, childIn.transform.position.y,
                childIn.transform.position.z);
            }

            // D2Li and D2Ri are handled exactly as D2L and D2R.
            if (childIn.name == "D2Li" || childIn.name == "D2L")
            {
                childIn.transform.localScale = new Vector3(childIn.GetComponent<Renderer>().bounds.size.x + k / 2,
            childIn.transform.localScale.y, childIn.transform.localScale.z);
                childIn.transform.position = new Vector3(childIn.position.x + k / 4, childIn.transform.position.y,
                childIn.transform.position.z);
            }
            if (childIn.name == "D2Ri" || childIn.name == "D2R")
            {
                childIn.transform.localScale = new Vector3(childIn.GetComponent<Renderer>().bounds.size.x + k / 2,
            childIn.transform.localScale.y, childIn.transform.localScale.z);
                childIn.transform.position = new Vector3(childIn.position.x + k / 4 + k / 2, childIn.transform.position.y,
                childIn.transform.position.z);
            }

            if (childIn.name == "D3L")
            {
                childIn.transform.localScale = new Vector3(childIn.GetComponent<Renderer>().bounds.size.x + k / 3,
            childIn.transform.localScale.y, childIn.transform.localScale.z);
                childIn.transform.position = new Vector3(childIn.position.x + k / 6, childIn.transform.position.y,
                childIn.transform.position.z);
            }
            if (childIn.name == "D3M")
            {
                childIn.transform.localScale = new Vector3(childIn.GetComponent<Renderer>().bounds.size.x + k / 3,
            childIn.transform.localScale.y, childIn.transform.localScale.z);
                childIn.transform.position = new Vector3(childIn.position.x + k / 3 + k / 6, childIn.transform.position.y,
                childIn.transform.position.z);
            }
            if (childIn.name == "D3R")
            {
                childIn.transform.localScale = new Vector3(childIn.GetComponent<Renderer>().bounds.size.x + k / 3,
            childIn.transform.localScale.y, childIn.transform.localScale.z);
                childIn.transform.position = new Vector3(childIn.position.x + k / 6 + k / 3 + k / 3, childIn.transform.position.y,
                childIn.transform.position.z);
            }

            if (childIn.name == "D4L")
            {
                childIn.transform.localScale = new Vector3(childIn.GetComponent<Renderer>().bounds.size.x + k / 4,
            childIn.transform.localScale.y, childIn.transform.localScale.z);
                childIn.transform.position = new Vector3(childIn.position.x + k / 8, childIn.transform.position.y,
                childIn.transform.position.z);
            }
            if (childIn.name == "D4M1")
            {
                childIn.transform.localScale = new Vector3(childIn.GetComponent<Renderer>().bounds.size.x + k / 4,
            childIn.transform.localScale.y, childIn.transform.localScale.z);
                childIn.transform.position = new Vector3(childIn.position.x + k / 8 + k / 4, childIn.transform.position.y,
                childIn.transform.position.z);
            }
            if (childIn.name == "D4M2")
            {
                childIn.transform.localScale = new Vector3(childIn.GetComponent<Renderer>().bounds.size.x + k / 4,
            childIn.transform.localScale.y, childIn.transform.localScale.z);
                childIn.transform.position = new Vector3(childIn.position.x + k / 8 + k / 4 + k / 4, childIn.transform.position.y,
                childIn.transform.position.z);
            }
            if (childIn.name == "D4R")
            {
                childIn.transform.localScale = new Vector3(childIn.GetComponent<Renderer>().bounds.size.x + k / 4,
            childIn.transform.localScale.y, childIn.transform.localScale.z);
                childIn.transform.position = new Vector3(childIn.position.x + k / 8 + k / 4 + k / 4 + k / 4, childIn.transform.position.y,
                childIn.transform.position.z);
            }
            // Every Door-tagged part passed in returns to its recorded parent and has its panel
            // data refreshed, whether or not a name matched.
            childIn.transform.parent = childIn.GetComponent<Panel>().GoParent.transform;
            Panel.addPanelData(childIn.gameObject, GO);
        }
    }

    /// <summary>
    /// Scales one door leaf for the change in progress, using the fields k and modulRightX and the
    /// static GO. Handles, except HandleU and HandleV types, are freed first so the rescale does
    /// not stretch them, moved by MoveHandleX, then put back under their recorded parent. Rows
    /// split the change as in DoorTag1; single-span leaves grow only when their +x edge is within
    /// 30 mm of modulRightX.
    /// </summary>
    public void ChangeDoorW(Transform childIn)
    {
        Transform tempHandleT = null;
        // Taken before any handle is freed, so the reattach loop at the end still finds every
        // HandleCube.
        Transform[] children00 = childIn.GetComponentsInChildren<Transform>(true);
        foreach (Transform child00 in children00)
        {
            // If several HandleCube parts are found, tempHandleT keeps the last; only that one is
            // moved, though all are reattached at the end.
            if (childIn.GetComponent<Panel>().handleType != "HandleU" && childIn.GetComponent<Panel>().handleType != "HandleV" && child00.name == "HandleCube")
            {
                child00.transform.parent = null;
                tempHandleT = child00;
            }
        }

        if (childIn.name == "D1L" || childIn.name == "D1R"
        || childIn.name == "D1V" || childIn.name == "D1F" || childIn.name == "D2VB"
        || childIn.name == "D2VT" || childIn.name == "D3VB" || childIn.name == "D3VM"
        || childIn.name == "D3VT" || childIn.name == "D4VB" || childIn.name == "D4VM1" || childIn.name == "D4VM2" || childIn.name == "D4VT")
        {
            // Example: modulRightX 1.282 and a leaf ending at 1.26 is 22 mm off, so the leaf grows
            // by k and moves k / 2.
            float rightChild = childIn.transform.position.x + childIn.GetComponent<Renderer>().bounds.size.x / 2;
            float tol = modulRightX - rightChild;
            if (tol >= -0.03f && tol <= 0.03f)
            {
                childIn.transform.localScale = new Vector3(childIn.GetComponent<Renderer>().bounds.size.x + k, childIn.transform.localScale.y,
                childIn.transform.localScale.z);
                childIn.transform.position = new Vector3(childIn.position.x + k / 2, childIn.transform.position.y,
                childIn.transform.position.z);
            }
            childIn.transform.parent = childIn.GetComponent<Panel>().GoParent.transform;
            Panel.addPanelData(childIn.gameObject, GO);
        }


        // Two-leaf rows: each leaf grows by k / 2; the −x leaf moves k / 4 and the +x leaf 3k / 4,
        // so they still meet and the row keeps its −x edge. For k = 0.2: widths +0.1, centres
        // +0.05 and +0.15.
        if (childIn.name == "D2L" || childIn.name == "D2R"
        || childIn.name == "D2FL" || childIn.name == "D2FR"
        || childIn.name == "D2HL" || childIn.name == "D2HR")
        {
            childIn.transform.localScale = new Vector3(childIn.GetComponent<Renderer>().bounds.size.x + k / 2,
            childIn.transform.localScale.y, childIn.transform.localScale.z);

            if (childIn.name == "D2L" || childIn.name == "D2HL" || childIn.name == "D2FL")
            {
                childIn.transform.position = new Vector3(childIn.position.x + k / 4, childIn.transform.position.y,
                childIn.transform.position.z);
            }
            if (childIn.name == "D2R" || childIn.name == "D2HR" || childIn.name == "D2FR")
            {
                childIn.transform.position = new Vector3(childIn.position.x + k / 4 + k / 2, childIn.transform.position.y,
                childIn.transform.position.z);
            }

            childIn.transform.parent = childIn.GetComponent<Panel>().GoParent.transform;
            Panel.addPanelData(childIn.gameObject, GO);
        }


        // Three-leaf rows: each grows by k / 3; centres of the −x, middle and +x leaves move k /
        // 6, k / 2 and 5k / 6. D3ML and D3MR are both treated as the middle leaf.
        if (childIn.name == "D3L" || childIn.name == "D3R"
        || childIn.name == "D3MR" || childIn.name == "D3ML" || childIn.name == "D3HL"
        || childIn.name == "D3HM" || childIn.name == "D3HR" || childIn.name == "D3FL" || childIn.name == "D3FM" || childIn.name == "D3FR")
        {
            childIn.transform.localScale = new Vector3(childIn.GetComponent<Renderer>().bounds.size.x + k / 3,
            childIn.transform.localScale.y, childIn.transform.localScale.z);

            if (childIn.name == "D3L" || childIn.name == "D3HL" || childIn.name == "D3FL")
            {
                childIn.transform.position = new Vector3(childIn.position.x + k / 6, childIn.transform.position.y,
                childIn.transform.position.z);
                print("in D3HL");
            }
            if (childIn.name == "D3MR" || childIn.name == "D3ML" || childIn.name == "D3HM" || childIn.name == "D3FM")
            {
                childIn.transform.position = new Vector3(childIn.position.x + k / 6 + k / 3, childIn.transform.position.y,
                childIn.transform.position.z);
            }
            if (childIn.name == "D3R" || childIn.name == "D3HR" || childIn.name == "D3FR")
            {
                childIn.transform.position = new Vector3(childIn.position.x + k / 6 + k / 3 + k / 3, childIn.transform.position.y,
                childIn.transform.position.z);
            }

            childIn.transform.parent = childIn.GetComponent<Panel>().GoParent.transform;
            Panel.addPanelData(childIn.gameObject, GO);
        }

        // Four-leaf rows: each grows by k / 4; centres move k / 8, 3k / 8, 5k / 8 and 7k / 8.
        if (childIn.name == "D4L" || childIn.name == "D4M1"
        || childIn.name == "D4M2" || childIn.name == "D4R"
        )
        {
            childIn.transform.localScale = new Vector3(childIn.GetComponent<Renderer>().bounds.size.x + k / 4,
            childIn.transform.localScale.y, childIn.transform.localScale.z);
            if (childIn.name == "D4L")
            {
                childIn.transform.position = new Vector3(childIn.position.x + k / 8, childIn.transform.position.y,
                childIn.transform.position.z);
            }
            if (childIn.name == "D4M1")
            {
                childIn.transform.position = new Vector3(childIn.position.x + k / 8 + k / 4, childIn.transform.position.y,
                childIn.transform.position.z);
            }
            if (childIn.name == "D4M2")
            {
                childIn.transform.position = new Vector3(childIn.position.x + k / 8 + k / 4 + k / 4, childIn.transform.position.y,
                childIn.transform.position.z);
            }
            if (childIn.name == "D4R")
            {
                childIn.transform.position = new Vector3(childIn.position.x + k / 8 + k / 4 + k / 4 + k / 4, childIn.transform.position.y,
                childIn.transform.position.z);
            }
            childIn.transform.parent = childIn.GetComponent<Panel>().GoParent.transform;

            Panel.addPanelData(childIn.gameObject, GO);
        }

        // MoveHandleX receives tempHandleT, which is null when no HandleCube was found; it touches
        // the handle only for the leaf names and handle locations it lists.
        if (childIn.GetComponent<Panel>().handleType != "HandleU" && childIn.GetComponent<Panel>().handleType != "HandleV")
        {
            MoveHandleX(childIn, k, tempHandleT);
        }
        foreach (Transform child00 in children00)
        {
            if (childIn.GetComponent<Panel>().handleType != "HandleU" && childIn.GetComponent<Panel>().handleType != "HandleV" && child00.name == "HandleCube")
            {
                child00.transform.parent = child00.GetComponent<Panel>().GoParent.transform;
            }
        }
    }

    /// <summary>
    /// Shifts a leaf's handle by the distance its reference point moved when ChangeDoorW resized
    /// the leaf: the leaf's +x edge for right-side handles, its −x edge for left-side ones, its
    /// centre for Center, CenterTop and CenterBottom. Example for the middle of three leaves with k
    /// = 0.12: right-side +0.08, left-side +0.04, centred +0.06.
    /// </summary>
    public void MoveHandleX(Transform childIn, float k, Transform HandleCube)
    {
        print("MoveHandleX");
        // For these names only a HandleFloat handle moves, by k / 2.
        if (childIn.name == "D2VB" || childIn.name == "D2VT" || childIn.name == "D3VB" || childIn.name == "D3VM"
        || childIn.name == "D3VT" || childIn.name == "D4VB" || childIn.name == "D4VM1" || childIn.name == "D4VM2" || childIn.name == "D4VT")
        {
            if (childIn.GetComponent<Panel>().handleType == "HandleFloat")
            {
                print("handle");
                HandleCube.transform.position = new Vector3(HandleCube.position.x + k / 2, HandleCube.transform.position.y,
                HandleCube.transform.position.z);
            }

         
        }

        // Single leaf with its −x edge fixed: its +x edge moves k and its centre k / 2.
        if (childIn.name == "D1L" || childIn.name == "D1R" || childIn.name == "D1F" || childIn.name == "D1V")
        {
            if (childIn.GetComponent<Panel>().handleLocation == "UpRight" || childIn.GetComponent<Panel>().handleLocation == "DownRight"
            || childIn.GetComponent<Panel>().handleLocation == "CenterRight")
            {
                HandleCube.transform.position = new Vector3(HandleCube.position.x + k, HandleCube.transform.position.y,
                HandleCube.transform.position.z);

            }
            if (childIn.GetComponent<Panel>().handleLocation == "CenterTop" || childIn.GetComponent<Panel>().handleLocation == "CenterBottom"
            || childIn.GetComponent<Panel>().handleLocation == "Center")
            {
                HandleCube.transform.position = new Vector3(HandleCube.position.x + k / 2, HandleCube.transform.position.y,
                HandleCube.transform.position.z);
            }
        }

        // −x leaf of two: its +x edge moves k / 4 + k / 4 = k / 2, its centre k / 4.
        if (childIn.name == "D2L" || childIn.name == "D2HL" || childIn.name == "D2FL")
        {
            if (childIn.GetComponent<Panel>().handleLocation == "UpRight" || childIn.GetComponent<Panel>().handleLocation == "DownRight"
            || childIn.GetComponent<Panel>().handleLocation == "CenterRight")
            {

                HandleCube.transform.position = new Vector3(HandleCube.position.x + k / 2, HandleCube.transform.position.y,
                HandleCube.transform.position.z);

            }
            if (childIn.GetComponent<Panel>().handleLocation == "CenterTop" || childIn.GetComponent<Panel>().handleLocation == "CenterBottom"
            || childIn.GetComponent<Panel>().handleLocation == "Center")
            {
                HandleCube.transform.position = new Vector3(HandleCube.position.x + k / 4, HandleCube.transform.position.y,
                HandleCube.transform.position.z);
            }
        }
        // +x leaf of two: its −x edge moves 3k / 4 − k / 4 = k / 2, its centre 3k / 4.
        if (childIn.name == "D2R" || childIn.name == "D2HR" || childIn.name == "D2FR")
        {
            if (childIn.GetComponent<Panel>().handleLocation == "UpLeft" || childIn.GetComponent<Panel>().handleLocation == "DownLeft"
            || childIn.GetComponent<Panel>().handleLocation == "CenterLeft")
            {

                HandleCube.transform.position = new Vector3(HandleCube.position.x + k / 2, HandleCube.transform.position.y,
                HandleCube.transform.position.z);

            }
            if (childIn.GetComponent<Panel>().handleLocation == "CenterTop" || childIn.GetComponent<Panel>().handleLocation == "CenterBottom"
            || childIn.GetComponent<Panel>().handleLocation == "Center")
            {
                HandleCube.transform.position = new Vector3(HandleCube.position.x + k / 4 + k / 2, HandleCube.transform.position.y,
                HandleCube.transform.position.z);
            }
        }

        // −x leaf of three: its +x edge moves k / 6 + k / 6 = k / 3, its centre k / 6.
        if (childIn.name == "D3L" || childIn.name == "D3HL" || childIn.name == "D3FL")
        {
            if (childIn.GetComponent<Panel>().handleLocation == "UpRight" || childIn.GetComponent<Panel>().handleLocation == "DownRight"
            || childIn.GetComponent<Panel>().handleLocation == "CenterRight")
            {
                HandleCube.transform.position = new Vector3(HandleCube.position.x + k / 6 + k / 6, HandleCube.transform.position.y,
                HandleCube.transform.position.z);

            }
            if (childIn.GetComponent<Panel>().handleLocation == "CenterTop" || childIn.GetComponent<Panel>().handleLocation == "CenterBottom"
            || childIn.GetComponent<Panel>().handleLocation == "Center")
            {
                HandleCube.transform.position = new Vector3(HandleCube.position.x + k / 6, HandleCube.transform.position.y,
                HandleCube.transform.position.z);
            }
        }
        // +x leaf of three: its −x edge moves 5k / 6 − k / 6 = 2k / 3, and its centre k / 12 + k /
        // 2 + k / 4 = 5k / 6.
        if (childIn.name == "D3R" || childIn.name == "D3HR" || childIn.name == "D3FR")
        {
            if (childIn.GetComponent<Panel>().handleLocation == "UpLeft" || childIn.GetComponent<Panel>().handleLocation == "DownLeft"
            || childIn.GetComponent<Panel>().handleLocation == "CenterLeft")
            {
                HandleCube.transform.position = new Vector3(HandleCube.position.x + k / 6 + k / 2, HandleCube.transform.position.y,
                HandleCube.transform.position.z);

            }
            if (childIn.GetComponent<Panel>().handleLocation == "CenterTop" || childIn.GetComponent<Panel>().handleLocation == "CenterBottom"
            || childIn.GetComponent<Panel>().handleLocation == "Center")
            {
                HandleCube.transform.position = new Vector3(HandleCube.position.x + k / 12 + k / 2 + k / 4, HandleCube.transform.position.y,
                HandleCube.transform.position.z);
            }
        }

        // Middle leaf of three: +x edge 2k / 3, −x edge k / 3, centre k / 12 + k / 6 + k / 4 = k /
        // 2.
        if (childIn.name == "D3MR" || childIn.name == "D3ML" || childIn.name == "D3HM" || childIn.name == "D3FM")
        {
            if (childIn.GetComponent<Panel>().handleLocation == "UpRight" || childIn.GetComponent<Panel>().handleLocation == "DownRight"
            || childIn.GetComponent<Panel>().handleLocation == "CenterRight")
            {

                HandleCube.transform.position = new Vector3(HandleCube.position.x + k / 6 + k / 2, HandleCube.transform.position.y,
                HandleCube.transform.position.z);

            }
            if (childIn.GetComponent<Panel>().handleLocation == "UpLeft" || childIn.GetComponent<Panel>().handleLocation == "DownLeft"
            || childIn.GetComponent<Panel>().handleLocation == "CenterLeft")
            {
                HandleCube.transform.position = new Vector3(HandleCube.position.x + k / 6 + k / 6, HandleCube.transform.position.y,
                HandleCube.transform.position.z);

            }
            if (childIn.GetComponent<Panel>().handleLocation == "CenterTop" || childIn.GetComponent<Panel>().handleLocation == "CenterBottom"
            || childIn.GetComponent<Panel>().handleLocation == "Center")
            {
                HandleCube.transform.position = new Vector3(HandleCube.position.x + k / 12 + k / 6 + k / 4, HandleCube.transform.position.y,
                HandleCube.transform.position.z);
            }
        }

        // −x leaf of four: its +x edge moves k / 4, its centre k / 8.
        if (childIn.name == "D4L" || childIn.name == "D4HL" || childIn.name == "D4FL")
        {
            if (childIn.GetComponent<Panel>().handleLocation == "UpRight" || childIn.GetComponent<Panel>().handleLocation == "DownRight"
            || childIn.GetComponent<Panel>().handleLocation == "CenterRight")
            {
                HandleCube.transform.position = new Vector3(HandleCube.position.x + k / 4, HandleCube.transform.position.y,
                HandleCube.transform.position.z);

            }
            if (childIn.GetComponent<Panel>().handleLocation == "CenterTop" || childIn.GetComponent<Panel>().handleLocation == "CenterBottom"
            || childIn.GetComponent<Panel>().handleLocation == "Center")
            {
                HandleCube.transform.position = new Vector3(HandleCube.position.x + k / 8, HandleCube.transform.position.y,
                HandleCube.transform.position.z);
            }
        }

        // Second leaf of four: −x edge k / 4, +x edge k / 2, centre 3k / 8.
        if (childIn.name == "D4M1" || childIn.name == "D4HM1" || childIn.name == "D4FM1")
        {
            if (childIn.GetComponent<Panel>().handleLocation == "UpLeft" || childIn.GetComponent<Panel>().handleLocation == "DownLeft"
            || childIn.GetComponent<Panel>().handleLocation == "CenterLeft")
            {
                HandleCube.transform.position = new Vector3(HandleCube.position.x + k / 4, HandleCube.transform.position.y,
                HandleCube.transform.position.z);

            }
            if (childIn.GetComponent<Panel>().handleLocation == "UpRight" || childIn.GetComponent<Panel>().handleLocation == "DownRight"
            || childIn.GetComponent<Panel>().handleLocation == "CenterRight")
            {

                HandleCube.transform.position = new Vector3(HandleCube.position.x + k / 2, HandleCube.transform.position.y,
                HandleCube.transform.position.z);

            }
            if (childIn.GetComponent<Panel>().handleLocation == "CenterTop" || childIn.GetComponent<Panel>().handleLocation == "CenterBottom"
            || childIn.GetComponent<Panel>().handleLocation == "Center")
            {
                HandleCube.transform.position = new Vector3(HandleCube.position.x + k / 8 + k / 4, HandleCube.transform.position.y,
                HandleCube.transform.position.z);
            }
        }

        // Third leaf of four: −x edge k / 2, +x edge 3k / 4, centre 5k / 8.
        if (childIn.name == "D4M2" || childIn.name == "D4HM2" || childIn.name == "D4FM2")
        {
            if (childIn.GetComponent<Panel>().handleLocation == "UpLeft" || childIn.GetComponent<Panel>().handleLocation == "DownLeft"
            || childIn.GetComponent<Panel>().handleLocation == "CenterLeft")
            {
                HandleCube.transform.position = new Vector3(HandleCube.position.x + k / 2, HandleCube.transform.position.y,
                HandleCube.transform.position.z);

            }
            if (childIn.GetComponent<Panel>().handleLocation == "UpRight" || childIn.GetComponent<Panel>().handleLocation == "DownRight"
            || childIn.GetComponent<Panel>().handleLocation == "CenterRight")
            {
                HandleCube.transform.position = new Vector3(HandleCube.position.x + k / 4 + k / 2, HandleCube.transform.position.y,
                HandleCube.transform.position.z);

            }
            if (childIn.GetComponent<Panel>().handleLocation == "CenterTop" || childIn.GetComponent<Panel>().handleLocation == "CenterBottom"
            || childIn.GetComponent<Panel>().handleLocation == "Center")
            {
                HandleCube.transform.position = new Vector3(HandleCube.position.x + k / 8 + k / 4 + k / 4, HandleCube.transform.position.y,
                HandleCube.transform.position.z);
            }
        }

        // +x leaf of four: its −x edge moves 3k / 4, and its centre k / 8 + k / 2 + k / 4 = 7k /
        // 8.
        if (childIn.name == "D4R" || childIn.name == "D4HR" || childIn.name == "D4FR")
        {
            if (childIn.GetComponent<Panel>().handleLocation == "UpLeft" || childIn.GetComponent<Panel>().handleLocation == "DownLeft"
             || childIn.GetComponent<Panel>().handleLocation == "CenterLeft")
            {

                HandleCube.transform.position = new Vector3(HandleCube.position.x + k / 4 + k / 2, HandleCube.transform.position.y,
                HandleCube.transform.position.z);

            }
            if (childIn.GetComponent<Panel>().handleLocation == "CenterTop" || childIn.GetComponent<Panel>().handleLocation == "CenterBottom"
            || childIn.GetComponent<Panel>().handleLocation == "Center")
            {
                HandleCube.transform.position = new Vector3(HandleCube.position.x + k / 8 + k / 2 + k / 4, HandleCube.transform.position.y,
                HandleCube.transform.position.z);
            }
        }
    }


}
