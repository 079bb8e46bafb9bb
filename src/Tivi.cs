/*
 * Builds cabinet modules in the scene, one public method per module layout. Each builder makes a
 * new parent GameObject tagged ParentModul and adds a Frame whose cubeOrigin is the module body.
 * If MAIN reports a selected cube, the builder copies that cube's size, back and material,
 * destroys its parent and puts the new cube at the old position; if not, it uses fixed default
 * sizes. The interior is built by calls to createCube.Create_VM, infDischange.MoveHM_VM, Door and
 * Drawer, with the zone or panel each call works on chosen beforehand through MAIN's static
 * selection fields. Every builder then joins cube and parent through Panel.GoParent and a matching
 * ParentChild ID pair, and leaves MAIN.GOsellected on the new cube, so the next builder call
 * replaces it.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Has no state of its own beyond the frame settings and the last built module. Each builder is a
/// self-contained sequence, and all of them except TCW_F and TCW_FV2 first refresh the front
/// offsets and foot from the static flags.
/// </summary>
public class Tivi : MonoBehaviour {

    /// <summary>
    /// Overwritten by every builder call with a fresh GameObject. The module built before is not
    /// kept here; it stays in the scene unless a replace path destroys it.
    /// </summary>
    public GameObject modulNew;
    /// <summary>
    /// The frame-type flags are static, so a flag set anywhere applies to every Tivi instance. Only
    /// chooseFrameType reads them, and nothing in this class clears them.
    /// </summary>
    public static bool F1 = false;
    public static bool F2 = false;
    public static bool F3 = false;
    public static bool F4 = false;
    public static bool F5 = false;
    /// <summary>
    /// FG1 and FG2 are checked last in chooseFrameType, so either one, when set, overrides any F
    /// flag.
    /// </summary>
    public static bool FG1 = false;
    public static bool FG2 = false;

    /// <summary>
    /// Stays null until chooseFrameType finds a set flag. Only TCW_D1L, TCW_D1R and TCW_D2 copy it
    /// onto the new cube's Panel.
    /// </summary>
    public string frameType;
    public string modulType;
    /// <summary>
    /// chooseFrameType sets each of the four front offsets to 0 or 0.02. Every builder passes them
    /// to FrameType as its sixth to ninth arguments, in the order top, bottom, left, right.
    /// </summary>
    public float topFront;
    public float bottomFront;
    public float leftFront;
    public float rightFront;
    /// <summary>
    /// A float copied from Frame.t when the component is created, so a later change to Frame.t does
    /// not reach it. It is passed as the eleventh FrameType argument in every build.
    /// </summary>
    private float t = Frame.t;
    /// <summary>
    /// Passed as the tenth FrameType argument only when a module is built from scratch. The replace
    /// paths pass the selected module's modulBack in that place.
    /// </summary>
    private float b = 0.0075f;
    /// <summary>
    /// Static, starting at 0.05 and shared by all instances. chooseFrameType sets it to 0 or 0.05.
    /// It goes into FrameType as the twelfth argument everywhere except the default builds of
    /// TCW_FV3, TCW_D1F, TCW_D2F and TCW_D3F, which pass 0 there.
    /// </summary>
    public static float foot = 0.05f;
    /// <summary>
    /// Tests the seven flags with separate ifs, not else-if, so when several are set the last one
    /// wins. With F2 and F4 both true, the result is F4: four 0.02 offsets and foot 0.05. With FG2
    /// true, the result is always FG2. With no flag set, nothing changes, and the fields keep what
    /// the previous call or the initializers left.
    /// </summary>
    public void chooseFrameType()
    {
        if (F1)
        {
            frameType = "F1";
            topFront = 0;
            bottomFront = 0;
            leftFront = 0;
            rightFront = 0;
            // foot is static, so this assignment also changes the foot every other Tivi instance
            // will use from now on.
            foot = 0;
        }
        // F2 and F4 give the same four offsets and differ only in foot: 0 for F2, 0.05 for F4.
        if(F2)
        {
            frameType = "F2";
            topFront = 0.02f;
            bottomFront = 0.02f;
            leftFront = 0.02f;
            rightFront = 0.02f;
            foot = 0;
        }
        // F3 sets only the top offset. F5 below sets every offset except the bottom one and also
        // gives a 0.05 foot.
        if( F3)
        {
            frameType = "F3";
            topFront = 0.02f;
            bottomFront = 0;
            leftFront = 0;
            rightFront = 0;
            foot = 0;
        }
        if (F4)
        {
            frameType = "F4";
            topFront = 0.02f;
            bottomFront = 0.02f;
            leftFront = 0.02f;
            rightFront = 0.02f;
            foot = 0.05f;
        }
        if (F5)
        {
            frameType = "F5";
            topFront = 0.02f;
            bottomFront = 0;
            leftFront = 0.02f;
            rightFront = 0.02f;
            foot = 0.05f;
        }
        // FG1 and FG2 produce the same zero offsets and zero foot as F1. Only the name stored in
        // frameType differs.
        if(FG1)
        {
            frameType = "FG1";
            topFront = 0;
            bottomFront = 0;
            leftFront = 0;
            rightFront = 0;
            foot = 0;
        }
        if (FG2)
        {
            frameType = "FG2";
            topFront = 0;
            bottomFront = 0;
            leftFront = 0;
            rightFront = 0;
            foot = 0;
        }
    }

    /// <summary>
    /// Builds or replaces a module named TCB-F that has a frame and nothing inside. It does not
    /// call chooseFrameType, so it uses the offsets and foot left by the last call that did. If
    /// nothing has set them, that means four 0 offsets and the initial 0.05 foot.
    /// </summary>
    public void TCW_F( )
    {

        // Replace path. It runs only while MAIN says a cube is selected, and it needs that cube to
        // have a Panel component and a parent object.
        if (MAIN._issellected == true)
        {

            // The new parent is created at the world origin. Tag and name are set before the Frame
            // is added.
            modulNew = new GameObject();
            modulNew.name = "TCB-F";
            modulNew.tag = "ParentModul";
          
            // The position is saved before MAIN.GOsellected is switched to the new cube, because
            // the old cube can no longer be reached once the selection moves.
            Vector3 Vitri = MAIN.GOsellected.transform.position;
            // Size and material are read from the old cube before MAIN.GOsellected is overwritten
            // two lines down. Reading them afterwards would copy the new cube instead. The four
            // front offsets come from chooseFrameType. The tenth argument is the old cube's back,
            // while the default path passes b.
            modulNew.AddComponent<Frame>().FrameType("TCB", "F2", MAIN.GOsellected.transform.localScale.x, MAIN.GOsellected.transform.localScale.y, MAIN.GOsellected.transform.localScale.z, topFront, bottomFront, leftFront, rightFront, MAIN.GOsellected.GetComponent<Panel>().modulBack, t, foot, 0, MAIN.GOsellected.GetComponent<Panel>().panelMat);
            // Destroys the selected cube's whole parent, so the old cube and everything under that
            // parent go together. Unity carries out Destroy at the end of the frame, so the old
            // objects still exist for the rest of this method.
            GameObject goParent = MAIN.GOsellected.transform.parent.gameObject; Destroy(goParent);
            // From here on MAIN.GOsellected is the new Frame's cubeOrigin. Every later step and
            // call in this method works on it.
            MAIN._issellected = true; MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
           
            // Moves the new cube onto the saved world position. This happens before parenting, and
            // assigning transform.parent keeps world position, so the cube stays there.
            MAIN.GOsellected.transform.position = new Vector3(Vitri.x, Vitri.y, Vitri.z);
            
            // The cube is put under modulNew only after its position is final.
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            // The module gets its own ParentChild marked as parent, and parentID holds modulNew's
            // instance ID.
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            // The cube's ParentChild gets the same instance ID as childID, which ties the pair
            // together. The cube must already carry a ParentChild, because the GetComponent result
            // is used without a check.
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
        else
        {
            // Default path: nothing is selected, so a module is built from the fixed values below.
            modulNew = new GameObject();
            modulNew.name = "TCB-F";
            modulNew.tag = "ParentModul";
            
            // The default module is 0.8 wide, 0.6 high and 0.4 deep, with the chosen front
            // offsets and the current static foot.
            modulNew.AddComponent<Frame>().FrameType("TCB", "F2", 0.8f, 0.6f, 0.4f, topFront, bottomFront, leftFront, rightFront, b, t, foot, 0, "MS24006");
            // The new cube becomes the selection, so the next builder call takes the replace path
            // and swaps this module out.
            MAIN._issellected = true; MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            // Writes the cube's own position back to it, which leaves the cube where FrameType
            // placed it.
            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y, MAIN.GOsellected.transform.position.z);
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            // Only the default builds of TCW_F and TCW_FV2 store the foot height on the Panel. The
            // replace paths leave modulFootHight untouched.
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().modulFootHight = foot;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }

    }
    /// <summary>
    /// Builds or replaces a module named TCW-FV2 whose frame zone is split in two by Create_VM with
    /// VM2. The two parts are labelled Z1 and Z2. Like TCW_F, it does not call chooseFrameType
    /// first.
    /// </summary>
    public void TCW_FV2()
    {
        if (MAIN._issellected == true)
        {

            modulNew = new GameObject();
            modulNew.name = "TCW-FV2";
            modulNew.tag = "ParentModul";
           
            Vector3 Vitri = MAIN.GOsellected.transform.position;
            // The replace path passes TCW as the first FrameType argument, while the default path
            // below passes TCB.
            modulNew.AddComponent<Frame>().FrameType("TCW", "F2", MAIN.GOsellected.transform.localScale.x, MAIN.GOsellected.transform.localScale.y, MAIN.GOsellected.transform.localScale.z, topFront, bottomFront, leftFront, rightFront, MAIN.GOsellected.GetComponent<Panel>().modulBack, t, foot, 0, MAIN.GOsellected.GetComponent<Panel>().panelMat);
            GameObject goParent = MAIN.GOsellected.transform.parent.gameObject; Destroy(goParent);
            MAIN._issellected = true; MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            MAIN.GOsellected.transform.position = new Vector3(Vitri.x, Vitri.y, Vitri.z);
            // Create_VM takes only a layout name, so the zone to split is set in MAIN just before
            // it: the new frame's Zone.
            MAIN._issellectedZone = true;    MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            modulNew.AddComponent<createCube>().Create_VM("VM2");
            // Collects every descendant of the new cube, inactive ones included, plus the cube
            // itself. The array is fixed when this line runs.
            Transform[] transfrom = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform child in transfrom)
            {
                // Every object named Zone1 or Zone2 is labelled, duplicates included, and each one
                // needs a Panel component.
                if(child.name=="Zone1")
                {
                    child.GetComponent<Panel>().ZoneName = "Z1";
                }
                if (child.name == "Zone2")
                {
                    child.GetComponent<Panel>().ZoneName = "Z2";
                }
            }
            // Parenting comes after the split and labelling, so it covers the cube together with
            // whatever was built under it.
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();

        }
        else
        {
            modulNew = new GameObject();
            modulNew.name = "TCW-FV2";
            modulNew.tag = "ParentModul";
           
            // Default size 0.8 wide, 0.6 high, 0.4 deep, as in TCW_F.
            modulNew.AddComponent<Frame>().FrameType("TCB", "F2", 0.8f, 0.6f, 0.4f, topFront, bottomFront, leftFront, rightFront, b, t, foot, 0, "MS24006");
            MAIN._issellected = true; MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y, MAIN.GOsellected.transform.position.z);
            // Only this default build adds a Foot component. It passes the current static foot and
            // the new cube.
            modulNew.AddComponent<Foot>().FootWardrobe(foot, MAIN.GOsellected);
            // The zone is selected after the foot is added and before the split, in the same order
            // as the replace path.
            MAIN._issellectedZone = true; MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            modulNew.AddComponent<createCube>().Create_VM("VM2");
            Transform[] transfrom = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform child in transfrom)
            {
                if (child.name == "Zone1")
                {
                    child.GetComponent<Panel>().ZoneName = "Z1";
                }
                if (child.name == "Zone2")
                {
                    child.GetComponent<Panel>().ZoneName = "Z2";
                }
            }
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
           
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().modulFootHight = foot;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
    }
	/// <summary>
	/// Three-part module. Create_VM with VM3R splits the frame zone, and the piece named VM is
	/// shifted by MoveHM_VM. Create_VM with VM3L then splits that piece's Zone1 again, and the
	/// Zone2 under VM is labelled Z3.
	/// </summary>
	public void TCW_FV3()
    {
        // Refreshes the offsets, foot and frameType from the flags before any geometry is built.
        chooseFrameType();
        if (MAIN._issellected == true)
        {

            modulNew = new GameObject();
            modulNew.name = "TCW-FV3";
            modulNew.tag = "ParentModul";
           
            Vector3 Vitri = MAIN.GOsellected.transform.position;
            modulNew.AddComponent<Frame>().FrameType("TCW", "F2", MAIN.GOsellected.transform.localScale.x, MAIN.GOsellected.transform.localScale.y, MAIN.GOsellected.transform.localScale.z, topFront, bottomFront, leftFront, rightFront, MAIN.GOsellected.GetComponent<Panel>().modulBack, t, foot, 0, MAIN.GOsellected.GetComponent<Panel>().panelMat);
            GameObject goParent = MAIN.GOsellected.transform.parent.gameObject; Destroy(goParent);
            MAIN._issellected = true; MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            MAIN.GOsellected.transform.position = new Vector3(Vitri.x, Vitri.y, Vitri.z);
            MAIN._issellectedZone = true;    MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;

            // The width comes from the renderer's world-space bounds along x, so it reflects the
            // zone as built and not a stored size.
            float ZoneWidth = modulNew.GetComponent<Frame>().Zone.GetComponent<Renderer>().bounds.size.x;
            // X works out to a sixth of the zone width. For a zone 0.76 wide, X = 0.38 − 0.2533 ≈
            // 0.1267, and MoveHM_VM below receives X × 1000 + 3 ≈ 129.67 as a string.
            float X = ZoneWidth / 2 - ZoneWidth / 3;
            // The createCube component is added once here. The inner split reuses it through
            // GetComponent instead of adding another.
            modulNew.AddComponent<createCube>().Create_VM("VM3R");
            // The array is taken before the loop, so objects the inner Create_VM adds later are
            // not visited, either here or in the inner array.
            Transform[] transfrom = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform child in transfrom)
            {
                // Each object named VM triggers the shift and the inner split, and each match adds
                // its own infDischange component.
                if (child.name == "VM")
                {
                    MAIN._issellected = true;
                    // MoveHM_VM receives only the offset string. The panel it follows is the VM
                    // piece just stored in MAIN.PANELsellected.
                    MAIN._issellectedPanel = true;    MAIN.PANELsellected = child.gameObject;
                    modulNew.AddComponent<infDischange>().MoveHM_VM((X*1000 + 3).ToString());
                    Transform[] transfromPanel = child.gameObject.GetComponentsInChildren<Transform>(true);
                    foreach (Transform childPanel in transfromPanel)
                    {
                        // The inner loop walks the VM piece's own descendants. Zone1 is selected
                        // and split again with VM3L, and Zone2 is renamed Z3.
                        if (childPanel.name == "Zone1")
                        {
                            MAIN._issellectedZone = true; MAIN.ZONEsellected = childPanel.gameObject;
                            modulNew.GetComponent<createCube>().Create_VM("VM3L");
                        }
                        if (childPanel.name == "Zone2")
                        {
                            childPanel.GetComponent<Panel>().ZoneName = "Z3";
                        }
                    }
                }
            }
            // The links to the parent are made after all splitting, as in the other builders.
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();

        }
        else
        {
            modulNew = new GameObject();
            modulNew.name = "TCW-FV3";
            modulNew.tag = "ParentModul";
            
            // This default build passes 0 as the foot argument instead of the static foot, and TCB
            // as the first argument.
            modulNew.AddComponent<Frame>().FrameType("TCB", "F2", 0.8f, 0.6f, 0.4f, topFront, bottomFront, leftFront, rightFront, b, t, 0, 0, "MS24006");
            MAIN._issellected = true; MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y, MAIN.GOsellected.transform.position.z);
            MAIN._issellectedZone = true; MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            // The same one-sixth offset is computed from the default frame's zone. A 0.76 wide
            // zone again gives about 129.67.
            float ZoneWidth = modulNew.GetComponent<Frame>().Zone.GetComponent<Renderer>().bounds.size.x;
            float X = ZoneWidth / 2 - ZoneWidth / 3;
            modulNew.AddComponent<createCube>().Create_VM("VM3R");
            Transform[] transfrom = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform child in transfrom)
            {
                if (child.name == "VM")
                {
                    MAIN._issellected = true;
                    MAIN._issellectedPanel = true; MAIN.PANELsellected = child.gameObject;
                    // As in the replace path, every VM match adds a new infDischange with the same
                    // offset.
                    modulNew.AddComponent<infDischange>().MoveHM_VM((X * 1000 + 3).ToString());
                    Transform[] transfromPanel = child.gameObject.GetComponentsInChildren<Transform>(true);
                    foreach (Transform childPanel in transfromPanel)
                    {
                        if (childPanel.name == "Zone1")
                        {
                            MAIN._issellectedZone = true; MAIN.ZONEsellected = childPanel.gameObject;
                            modulNew.GetComponent<createCube>().Create_VM("VM3L");
                        }
                        if (childPanel.name == "Zone2")
                        {
                            childPanel.GetComponent<Panel>().ZoneName = "Z3";
                        }
                    }
                }
            }
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;

            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }

    }
    /// <summary>
    /// Builds or replaces a module whose interior is only the door made by Door.btnD1L. The chosen
    /// frame type is recorded on the cube's Panel.
    /// </summary>
    public void TCW_D1L()
    {
        chooseFrameType();
        if (MAIN._issellected == true)
        {

            modulNew = new GameObject();
            modulNew.name = "TCW-D1L";
            modulNew.tag = "ParentModul";
            
            Vector3 Vitri = MAIN.GOsellected.transform.position;
            modulNew.AddComponent<Frame>().FrameType("TCW", "F2", MAIN.GOsellected.transform.localScale.x, MAIN.GOsellected.transform.localScale.y, MAIN.GOsellected.transform.localScale.z, topFront, bottomFront, leftFront, rightFront, MAIN.GOsellected.GetComponent<Panel>().modulBack, t, foot, 0, MAIN.GOsellected.GetComponent<Panel>().panelMat);
            GameObject goParent = MAIN.GOsellected.transform.parent.gameObject; Destroy(goParent);
            MAIN._issellected = true; MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            MAIN.GOsellected.transform.position = new Vector3(Vitri.x, Vitri.y, Vitri.z);
            // The door and zone selection flags are cleared just before the door call. The default
            // path below does not clear them.
            MAIN._issellectedDoor = false; MAIN._issellectedZone = false;
            // The Door component is added to the parent module and not to the cube. Its btnD1L
            // call comes after the selection has moved to the new cube.
            modulNew.AddComponent<Door>().btnD1L();
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            // Only TCW_D1L, TCW_D1R and TCW_D2 copy frameType to the Panel. It holds null if
            // chooseFrameType has never found a set flag.
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().frameType = frameType;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
        else
        {
            modulNew = new GameObject();
            modulNew.name = "TCW-D1L";
            modulNew.tag = "ParentModul";
            // The default build keeps the static foot here, unlike the default builds of TCW_FV3
            // and the F1 door builders.
            modulNew.AddComponent<Frame>().FrameType("TCB", "F2", 0.8f, 0.6f, 0.4f, topFront, bottomFront, leftFront, rightFront, b, t, foot, 0, "MS24006");
            
            MAIN._issellected = true; MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            // The default path makes no position write-back and no flag reset before the door, and
            // goes straight to btnD1L.
            modulNew.AddComponent<Door>().btnD1L();
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().frameType = frameType;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }

    }
    /// <summary>
    /// Same sequence as TCW_D1L, with the door built by btnD1R.
    /// </summary>
    public void TCW_D1R()
    {
        chooseFrameType();
        if (MAIN._issellected == true)
        {

            modulNew = new GameObject();
            modulNew.name = "TCW-D1R";
            modulNew.tag = "ParentModul";
           
            Vector3 Vitri = MAIN.GOsellected.transform.position;
            modulNew.AddComponent<Frame>().FrameType("TCW", "F2", MAIN.GOsellected.transform.localScale.x, MAIN.GOsellected.transform.localScale.y, MAIN.GOsellected.transform.localScale.z, topFront, bottomFront, leftFront, rightFront, MAIN.GOsellected.GetComponent<Panel>().modulBack, t, foot, 0, MAIN.GOsellected.GetComponent<Panel>().panelMat);
            GameObject goParent = MAIN.GOsellected.transform.parent.gameObject; Destroy(goParent);
            MAIN._issellected = true; MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            MAIN.GOsellected.transform.position = new Vector3(Vitri.x, Vitri.y, Vitri.z);
            // Clearing both flags here keeps the door call from running with a zone selection left
            // over from earlier work.
            MAIN._issellectedDoor = false; MAIN._issellectedZone = false;
            modulNew.AddComponent<Door>().btnD1R();
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().frameType = frameType;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
        else
        {
            modulNew = new GameObject();
            modulNew.name = "TCW-D1R";
            modulNew.tag = "ParentModul";
            modulNew.AddComponent<Frame>().FrameType("TCB", "F2", 0.8f, 0.6f, 0.4f, topFront, bottomFront, leftFront, rightFront, b, t, foot, 0, "MS24006");
           
            MAIN._issellected = true; MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            // Unlike TCW_D1L's default path, this one writes the cube's position back before
            // adding the door, which leaves the cube where it was.
            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y, MAIN.GOsellected.transform.position.z);
            modulNew.AddComponent<Door>().btnD1R();
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().frameType = frameType;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }

    }
    /// <summary>
    /// Same sequence as TCW_D1L, with the door from btnD2. It also records frameType on the Panel.
    /// </summary>
    public void TCW_D2()
    {
        chooseFrameType();
        if (MAIN._issellected == true)
        {

            modulNew = new GameObject();
            modulNew.name = "TCW-D2";
            modulNew.tag = "ParentModul";
            
            Vector3 Vitri = MAIN.GOsellected.transform.position;
            modulNew.AddComponent<Frame>().FrameType("TCW", "F2", MAIN.GOsellected.transform.localScale.x, MAIN.GOsellected.transform.localScale.y, MAIN.GOsellected.transform.localScale.z, topFront, bottomFront, leftFront, rightFront, MAIN.GOsellected.GetComponent<Panel>().modulBack, t, foot, 0, MAIN.GOsellected.GetComponent<Panel>().panelMat);
            GameObject goParent = MAIN.GOsellected.transform.parent.gameObject; Destroy(goParent);
            MAIN._issellected = true; MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            MAIN.GOsellected.transform.position = new Vector3(Vitri.x, Vitri.y, Vitri.z);
            MAIN._issellectedDoor = false; MAIN._issellectedZone = false;
            // The door is built directly on the frame with no zone split first.
            modulNew.AddComponent<Door>().btnD2();
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().frameType = frameType;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
        else
        {
            modulNew = new GameObject();
            modulNew.name = "TCW-D2";
            modulNew.tag = "ParentModul";
            modulNew.AddComponent<Frame>().FrameType("TCB", "F2", 0.8f, 0.6f, 0.4f, topFront, bottomFront, leftFront, rightFront, b, t, foot, 0, "MS24006");
           
            MAIN._issellected = true; MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y, MAIN.GOsellected.transform.position.z);
            // The default build sets the selection and goes straight to the door. No selection
            // flags are cleared first.
            modulNew.AddComponent<Door>().btnD2();
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().frameType = frameType;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }

    }
    /// <summary>
    /// Door-only module built with F1, not F2, as the second FrameType argument in both paths, and
    /// the door from btnD1F. It does not store frameType on the Panel.
    /// </summary>
    public void TCW_D1F()
    {
        chooseFrameType();
        if (MAIN._issellected == true)
        {

            modulNew = new GameObject();
            modulNew.name = "TCW-D1F";
            modulNew.tag = "ParentModul";
            Vector3 Vitri = MAIN.GOsellected.transform.position;
            // Apart from F1 in the second argument, the replace path copies size, back and
            // material from the old cube as the other builders do.
            modulNew.AddComponent<Frame>().FrameType("TCW", "F1", MAIN.GOsellected.transform.localScale.x, MAIN.GOsellected.transform.localScale.y, MAIN.GOsellected.transform.localScale.z, topFront, bottomFront, leftFront, rightFront, MAIN.GOsellected.GetComponent<Panel>().modulBack, t, foot, 0, MAIN.GOsellected.GetComponent<Panel>().panelMat);
            GameObject goParent = MAIN.GOsellected.transform.parent.gameObject; Destroy(goParent);
            MAIN._issellected = true; MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            MAIN.GOsellected.transform.position = new Vector3(Vitri.x, Vitri.y, Vitri.z);
            // The flags are cleared before the door, as in the other replace paths.
            MAIN._issellectedDoor = false; MAIN._issellectedZone = false;
            modulNew.AddComponent<Door>().btnD1F();
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
           
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;

            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
            
        }
        else
        {
            modulNew = new GameObject();
            modulNew.name = "TCW-D1F";
            modulNew.tag = "ParentModul";
            // The default build passes TCW and F1, and 0 for the foot argument, so the static foot
            // has no effect here.
            modulNew.AddComponent<Frame>().FrameType("TCW", "F1", 0.8f, 0.6f, 0.4f, topFront, bottomFront, leftFront, rightFront, b, t, 0, 0, "MS24006");
            MAIN._issellected = true; MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            

            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y, MAIN.GOsellected.transform.position.z);
            modulNew.AddComponent<Door>().btnD1F();
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
           
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
    }
    /// <summary>
    /// Door from btnD2F first, then a two-way zone split with VM2 and labels Z1 and Z2. F1 is used
    /// as the frame's second argument.
    /// </summary>
    public void TCW_D2F()
    {
        chooseFrameType();
        if (MAIN._issellected == true)
        {

            modulNew = new GameObject();
            modulNew.name = "TCW-D2F";
            modulNew.tag = "ParentModul";
           
            Vector3 Vitri = MAIN.GOsellected.transform.position;
            modulNew.AddComponent<Frame>().FrameType("TCW", "F1", MAIN.GOsellected.transform.localScale.x, MAIN.GOsellected.transform.localScale.y, MAIN.GOsellected.transform.localScale.z, topFront, bottomFront, leftFront, rightFront, MAIN.GOsellected.GetComponent<Panel>().modulBack, t, foot, 0, MAIN.GOsellected.GetComponent<Panel>().panelMat);
            GameObject goParent = MAIN.GOsellected.transform.parent.gameObject; Destroy(goParent);
            MAIN._issellected = true; MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            MAIN.GOsellected.transform.position = new Vector3(Vitri.x, Vitri.y, Vitri.z);
            // The flags are cleared for the door call, then the zone flag is set again straight
            // after for the split.
            MAIN._issellectedDoor = false; MAIN._issellectedZone = false;
            modulNew.AddComponent<Door>().btnD2F();
            // The zone handed to Create_VM is the frame's own Zone, selected after the door has
            // been built.
            MAIN._issellectedZone = true; MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            modulNew.AddComponent<createCube>().Create_VM("VM2");
            // Labels every descendant named Zone1 or Zone2, inactive ones included. Each needs a
            // Panel component.
            Transform[] transfrom = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform child in transfrom)
            {
                if (child.name == "Zone1")
                {
                    child.GetComponent<Panel>().ZoneName = "Z1";
                }
                if (child.name == "Zone2")
                {
                    child.GetComponent<Panel>().ZoneName = "Z2";
                }
            }
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
      
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
        else
        {
            modulNew = new GameObject();
            modulNew.name = "TCW-D2F";
            modulNew.tag = "ParentModul";
            // The default build again passes 0 as the foot argument.
            modulNew.AddComponent<Frame>().FrameType("TCW", "F1", 0.8f, 0.6f, 0.4f, topFront, bottomFront, leftFront, rightFront, b, t, 0, 0, "MS24006");
            MAIN._issellected = true; MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
           
            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y, MAIN.GOsellected.transform.position.z);
            modulNew.AddComponent<Door>().btnD2F();
            // The zone flag is set here without being cleared before the door, since the default
            // path never cleared it.
            MAIN._issellectedZone = true; MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            modulNew.AddComponent<createCube>().Create_VM("VM2");
            Transform[] transfrom = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform child in transfrom)
            {
                if (child.name == "Zone1")
                {
                    child.GetComponent<Panel>().ZoneName = "Z1";
                }
                if (child.name == "Zone2")
                {
                    child.GetComponent<Panel>().ZoneName = "Z2";
                }
            }
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
      
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
    }
    /// <summary>
    /// Three-part split like TCW_FV3, VM3R and then VM3L inside the VM piece, followed by the door
    /// from btnD3F. F1 is the frame's second argument.
    /// </summary>
    public void TCW_D3F()
    {
        chooseFrameType();
        if (MAIN._issellected == true)
        {

            modulNew = new GameObject();
            modulNew.name = "TCW-D3F";
            modulNew.tag = "ParentModul";
            
            Vector3 Vitri = MAIN.GOsellected.transform.position;
            modulNew.AddComponent<Frame>().FrameType("TCW", "F1", MAIN.GOsellected.transform.localScale.x, MAIN.GOsellected.transform.localScale.y, MAIN.GOsellected.transform.localScale.z, topFront, bottomFront, leftFront, rightFront, MAIN.GOsellected.GetComponent<Panel>().modulBack, t, foot, 0, MAIN.GOsellected.GetComponent<Panel>().panelMat);
            GameObject goParent = MAIN.GOsellected.transform.parent.gameObject; Destroy(goParent);
            MAIN._issellected = true;
            // The selection moves to the new cube before its position is restored. The old cube's
            // parent is already queued for destruction.
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            MAIN.GOsellected.transform.position = new Vector3(Vitri.x, Vitri.y, Vitri.z);
            MAIN._issellectedZone = true;    MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;

            // The zone width is measured from renderer bounds. For example, 0.76 gives X ≈ 0.1267
            // and an offset string of about 129.67.
            float ZoneWidth = modulNew.GetComponent<Frame>().Zone.GetComponent<Renderer>().bounds.size.x;
            float X = ZoneWidth / 2 - ZoneWidth / 3;
            // The first split runs on the frame's Zone, which is selected just above.
            modulNew.AddComponent<createCube>().Create_VM("VM3R");
            Transform[] transfrom = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform child in transfrom)
            {
                if (child.name == "VM")
                {
                    MAIN._issellected = true;
                    MAIN._issellectedPanel = true;    MAIN.PANELsellected = child.gameObject;
                    // Each VM found adds its own infDischange and shifts with the same offset.
                    modulNew.AddComponent<infDischange>().MoveHM_VM((X * 1000 + 3).ToString());
                    Transform[] transfromPanel = child.gameObject.GetComponentsInChildren<Transform>(true);
                    foreach (Transform childPanel in transfromPanel)
                    {
                        // Zone1 inside VM is split again with VM3L. Both loops use arrays taken
                        // before the splits, so new pieces are not revisited.
                        if (childPanel.name == "Zone1")
                        {
                            MAIN._issellectedZone = true; MAIN.ZONEsellected = childPanel.gameObject;
                            modulNew.GetComponent<createCube>().Create_VM("VM3L");
                        }
                        if (childPanel.name == "Zone2")
                        {
                            childPanel.GetComponent<Panel>().ZoneName = "Z3";
                        }
                    }
                }
            }
            // Clears the flags the splits left set before the door call. MAIN.ZONEsellected itself
            // is left pointing at the last zone chosen.
            MAIN._issellectedDoor = false; MAIN._issellectedZone = false;
            // The door comes after all splits, so it is built on the already divided frame.
            modulNew.AddComponent<Door>().btnD3F();
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
      
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;

            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
        else
        {
            modulNew = new GameObject();
            modulNew.name = "TCW-D3F";
            modulNew.tag = "ParentModul";
            // The default build passes 0 as the foot argument.
            modulNew.AddComponent<Frame>().FrameType("TCW", "F1", 0.8f, 0.6f, 0.4f, topFront, bottomFront, leftFront, rightFront, b, t, 0, 0, "MS24006");
            MAIN._issellected = true; MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y, MAIN.GOsellected.transform.position.z);
            MAIN._issellectedZone = true; MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            float ZoneWidth = modulNew.GetComponent<Frame>().Zone.GetComponent<Renderer>().bounds.size.x;
            float X = ZoneWidth / 2 - ZoneWidth / 3;
            modulNew.AddComponent<createCube>().Create_VM("VM3R");
            Transform[] transfrom = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform child in transfrom)
            {
                if (child.name == "VM")
                {
                    MAIN._issellected = true;
                    MAIN._issellectedPanel = true; MAIN.PANELsellected = child.gameObject;
                    modulNew.AddComponent<infDischange>().MoveHM_VM((X * 1000 + 3).ToString());
                    Transform[] transfromPanel = child.gameObject.GetComponentsInChildren<Transform>(true);
                    foreach (Transform childPanel in transfromPanel)
                    {
                        if (childPanel.name == "Zone1")
                        {
                            MAIN._issellectedZone = true; MAIN.ZONEsellected = childPanel.gameObject;
                            modulNew.GetComponent<createCube>().Create_VM("VM3L");
                        }
                        if (childPanel.name == "Zone2")
                        {
                            childPanel.GetComponent<Panel>().ZoneName = "Z3";
                        }
                    }
                }
            }
            // The default path clears only the zone flag before the door.
            MAIN._issellectedZone = false;
            modulNew.AddComponent<Door>().btnD3F();
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
         
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;

            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
    }
    /// <summary>
    /// Mirror of the three-part build. VM3L splits the frame zone, and the VM piece is shifted by a
    /// negative offset. Its Zone2 is only selected, not split again, and its Zone1 is labelled Z1.
    /// The door from btnD3L follows.
    /// </summary>
    public void TCW_D3L()
    {
        chooseFrameType();
        if (MAIN._issellected == true)
        {

            modulNew = new GameObject();
            modulNew.name = "TCW-D3L";
            modulNew.tag = "ParentModul";
           
            Vector3 Vitri = MAIN.GOsellected.transform.position;
            modulNew.AddComponent<Frame>().FrameType("TCW", "F2", MAIN.GOsellected.transform.localScale.x, MAIN.GOsellected.transform.localScale.y, MAIN.GOsellected.transform.localScale.z, topFront, bottomFront, leftFront, rightFront, MAIN.GOsellected.GetComponent<Panel>().modulBack, t, foot, 0, MAIN.GOsellected.GetComponent<Panel>().panelMat);
            GameObject goParent = MAIN.GOsellected.transform.parent.gameObject; Destroy(goParent);
            MAIN._issellected = true; MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            MAIN.GOsellected.transform.position = new Vector3(Vitri.x, Vitri.y, Vitri.z);
            MAIN._issellectedZone = true;    MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            // X is again a sixth of the frame zone's world width.
            float ZoneWidth = modulNew.GetComponent<Frame>().Zone.GetComponent<Renderer>().bounds.size.x;
            float X = ZoneWidth / 2 - ZoneWidth / 3;
            // Only one Create_VM call happens in this builder, and it uses VM3L. There is no
            // second split.
            modulNew.AddComponent<createCube>().Create_VM("VM3L");
            Transform[] transfrom = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform child in transfrom)
            {
                if (child.name == "VM")
                {
                    MAIN._issellected = true;
                    MAIN._issellectedPanel = true;    MAIN.PANELsellected = child.gameObject;
                    // The offset is negated: for a 0.76 wide zone the string is about −129.67, the
                    // mirror of the value TCW_D3R uses.
                    modulNew.AddComponent<infDischange>().MoveHM_VM((-(X * 1000 + 3)).ToString());
                    Transform[] transfromPanel = child.gameObject.GetComponentsInChildren<Transform>(true);
                    foreach (Transform childPanel in transfromPanel)
                    {
                        // Zone2 under VM becomes the selected zone. The zone flag is cleared again
                        // before the door, but MAIN.ZONEsellected keeps this object.
                        if (childPanel.name == "Zone2")
                        {
                            MAIN._issellectedZone = true; MAIN.ZONEsellected = childPanel.gameObject;
                        }
                        // Zone1 under VM keeps the label Z1. The other three-part builders give
                        // the relabelled piece Z3 instead.
                        if (childPanel.name == "Zone1")
                        {
                            childPanel.GetComponent<Panel>().ZoneName = "Z1";
                        }
                    }
                }
            }
            // Clears the door and zone flags before btnD3L runs.
            MAIN._issellectedDoor = false; MAIN._issellectedZone = false;
            modulNew.AddComponent<Door>().btnD3L();
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
        
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;

            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
        else
        {
            modulNew = new GameObject();
            modulNew.name = "TCW-D3L";
            modulNew.tag = "ParentModul";
            // The default build keeps the static foot as the twelfth argument.
            modulNew.AddComponent<Frame>().FrameType("TCB", "F2", 0.8f, 0.6f, 0.4f, topFront, bottomFront, leftFront, rightFront, b, t, foot, 0, "MS24006");
            
            MAIN._issellected = true; MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
           

            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y, MAIN.GOsellected.transform.position.z);
            MAIN._issellectedZone = true; MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            float ZoneWidth = modulNew.GetComponent<Frame>().Zone.GetComponent<Renderer>().bounds.size.x;
            float X = ZoneWidth / 2 - ZoneWidth / 3;
            modulNew.AddComponent<createCube>().Create_VM("VM3L");
            Transform[] transfrom = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform child in transfrom)
            {
                if (child.name == "VM")
                {
                    MAIN._issellected = true;
                    MAIN._issellectedPanel = true; MAIN.PANELsellected = child.gameObject;
                    // Negated offset, the same as in the replace path.
                    modulNew.AddComponent<infDischange>().MoveHM_VM((-(X * 1000 + 3)).ToString());
                    Transform[] transfromPanel = child.gameObject.GetComponentsInChildren<Transform>(true);
                    foreach (Transform childPanel in transfromPanel)
                    {
                        if (childPanel.name == "Zone2")
                        {
                            MAIN._issellectedZone = true; MAIN.ZONEsellected = childPanel.gameObject;
                        }
                        if (childPanel.name == "Zone1")
                        {
                            childPanel.GetComponent<Panel>().ZoneName = "Z1";
                        }
                    }
                }
            }
            // The default path clears only the zone flag before the door.
            MAIN._issellectedZone = false;
            modulNew.AddComponent<Door>().btnD3L();
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
       
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;

            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
    }
    /// <summary>
    /// Counterpart of TCW_D3L. VM3R splits the frame zone, and the VM piece is shifted by the
    /// positive offset. Its Zone1 is selected but not split, and its Zone2 is labelled Z2. The door
    /// from btnD3R follows.
    /// </summary>
    public void TCW_D3R()
    {
        chooseFrameType();
        if (MAIN._issellected == true)
        {

            modulNew = new GameObject();
            modulNew.name = "TCW-D3R";
            modulNew.tag = "ParentModul";
           
            Vector3 Vitri = MAIN.GOsellected.transform.position;
            modulNew.AddComponent<Frame>().FrameType("TCW", "F2", MAIN.GOsellected.transform.localScale.x, MAIN.GOsellected.transform.localScale.y, MAIN.GOsellected.transform.localScale.z, topFront, bottomFront, leftFront, rightFront, MAIN.GOsellected.GetComponent<Panel>().modulBack, t, foot, 0, MAIN.GOsellected.GetComponent<Panel>().panelMat);
            GameObject goParent = MAIN.GOsellected.transform.parent.gameObject; Destroy(goParent);
            MAIN._issellected = true; MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            MAIN.GOsellected.transform.position = new Vector3(Vitri.x, Vitri.y, Vitri.z);
            MAIN._issellectedZone = true;    MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            float ZoneWidth = modulNew.GetComponent<Frame>().Zone.GetComponent<Renderer>().bounds.size.x;
            float X = ZoneWidth / 2 - ZoneWidth / 3;
            // The single split in this builder, VM3R, runs on the frame zone.
            modulNew.AddComponent<createCube>().Create_VM("VM3R");
            Transform[] transfrom = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform child in transfrom)
            {
                if (child.name == "VM")
                {
                    MAIN._issellected = true;
                    MAIN._issellectedPanel = true;    MAIN.PANELsellected = child.gameObject;
                    // The positive offset is X × 1000 + 3. With a 0.76 wide zone that is about
                    // 129.67.
                    modulNew.AddComponent<infDischange>().MoveHM_VM((X * 1000 + 3).ToString());
                    Transform[] transfromPanel = child.gameObject.GetComponentsInChildren<Transform>(true);
                    foreach (Transform childPanel in transfromPanel)
                    {
                        // Zone1 is selected and not split further. The flag is cleared before the
                        // door.
                        if (childPanel.name == "Zone1")
                        {
                            MAIN._issellectedZone = true; MAIN.ZONEsellected = childPanel.gameObject;
                        }
                        // The piece under VM named Zone2 gets Z2 here, where TCW_FV3 and TCW_D3F
                        // give it Z3.
                        if (childPanel.name == "Zone2")
                        {
                            childPanel.GetComponent<Panel>().ZoneName = "Z2";
                        }
                    }
                }
            }
            // Clears the door and zone flags before btnD3R runs.
            MAIN._issellectedDoor = false; MAIN._issellectedZone = false;
            modulNew.AddComponent<Door>().btnD3R();
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
        
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;

            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
        else
        {
            modulNew = new GameObject();
            modulNew.name = "TCW-D3R";
            modulNew.tag = "ParentModul";
            modulNew.AddComponent<Frame>().FrameType("TCB", "F2", 0.8f, 0.6f, 0.4f, topFront, bottomFront, leftFront, rightFront, b, t, foot, 0, "MS24006");
           
            MAIN._issellected = true; MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
           
            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y, MAIN.GOsellected.transform.position.z);
            MAIN._issellectedZone = true; MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            float ZoneWidth = modulNew.GetComponent<Frame>().Zone.GetComponent<Renderer>().bounds.size.x;
            float X = ZoneWidth / 2 - ZoneWidth / 3;
            modulNew.AddComponent<createCube>().Create_VM("VM3R");
            Transform[] transfrom = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform child in transfrom)
            {
                if (child.name == "VM")
                {
                    MAIN._issellected = true;
                    MAIN._issellectedPanel = true; MAIN.PANELsellected = child.gameObject;
                    // The default path uses the same positive offset from its own measured zone.
                    modulNew.AddComponent<infDischange>().MoveHM_VM((X * 1000 + 3).ToString());
                    Transform[] transfromPanel = child.gameObject.GetComponentsInChildren<Transform>(true);
                    foreach (Transform childPanel in transfromPanel)
                    {
                        if (childPanel.name == "Zone1")
                        {
                            MAIN._issellectedZone = true; MAIN.ZONEsellected = childPanel.gameObject;
                        }
                        if (childPanel.name == "Zone2")
                        {
                            childPanel.GetComponent<Panel>().ZoneName = "Z2";
                        }
                    }
                }
            }
            // The default path clears only the zone flag before the door.
            MAIN._issellectedZone = false;
            modulNew.AddComponent<Door>().btnD3R();
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
       
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;

            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
    }
   
    /// <summary>
    /// Door from btnD4 first, then a two-way split of the frame zone with VM2 and labels Z1 and Z2,
    /// the same order as TCW_D2F but with F2.
    /// </summary>
    public void TCW_D4()
    {
        chooseFrameType();
        if (MAIN._issellected == true)
        {

            modulNew = new GameObject();
            modulNew.name = "TCW-D4";
            modulNew.tag = "ParentModul";
            
            Vector3 Vitri = MAIN.GOsellected.transform.position;
            modulNew.AddComponent<Frame>().FrameType("TCW", "F2", MAIN.GOsellected.transform.localScale.x, MAIN.GOsellected.transform.localScale.y, MAIN.GOsellected.transform.localScale.z, topFront, bottomFront, leftFront, rightFront, MAIN.GOsellected.GetComponent<Panel>().modulBack, t, foot, 0, MAIN.GOsellected.GetComponent<Panel>().panelMat);
            GameObject goParent = MAIN.GOsellected.transform.parent.gameObject; Destroy(goParent);
            MAIN._issellected = true; MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            MAIN.GOsellected.transform.position = new Vector3(Vitri.x, Vitri.y, Vitri.z);
            // The flags are cleared for the door. The zone flag is then set again for the split
            // that follows.
            MAIN._issellectedDoor = false; MAIN._issellectedZone = false;
            modulNew.AddComponent<Door>().btnD4();
            MAIN._issellectedZone = true; MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            // Reuses no earlier createCube, because a new component is added for this single
            // split.
            modulNew.AddComponent<createCube>().Create_VM("VM2");
            // Labels every Zone1 and Zone2 found under the cube. Each needs a Panel component.
            Transform[] transfrom = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform child in transfrom)
            {
                if (child.name == "Zone1")
                {
                    child.GetComponent<Panel>().ZoneName = "Z1";
                }
                if (child.name == "Zone2")
                {
                    child.GetComponent<Panel>().ZoneName = "Z2";
                }
            }
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
           
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
        else
        {
            modulNew = new GameObject();
            modulNew.name = "TCW-D4";
            modulNew.tag = "ParentModul";
            // The default build makes no position write-back and does not clear the flags before
            // the door.
            modulNew.AddComponent<Frame>().FrameType("TCB", "F2", 0.8f, 0.6f, 0.4f, topFront, bottomFront, leftFront, rightFront, b, t, foot, 0, "MS24006");
            MAIN._issellected = true; MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            modulNew.AddComponent<Door>().btnD4();
            MAIN._issellectedZone = true; MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            modulNew.AddComponent<createCube>().Create_VM("VM2");
            Transform[] transfrom = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform child in transfrom)
            {
                if (child.name == "Zone1")
                {
                    child.GetComponent<Panel>().ZoneName = "Z1";
                }
                if (child.name == "Zone2")
                {
                    child.GetComponent<Panel>().ZoneName = "Z2";
                }
            }
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
      
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
    }
    /// <summary>
    /// Door from btnD1V, then a drawer in every descendant named exactly Zone. There is no split
    /// with Create_VM.
    /// </summary>
    public void TCW_DR1()
    {
        chooseFrameType();
        if (MAIN._issellected == true)
        {
            modulNew = new GameObject();
            modulNew.name = "TCW-DR1";
            modulNew.tag = "ParentModul";
            Vector3 Vitri = MAIN.GOsellected.transform.position;
            modulNew.AddComponent<Frame>().FrameType("TCW", "F2", MAIN.GOsellected.transform.localScale.x, MAIN.GOsellected.transform.localScale.y, MAIN.GOsellected.transform.localScale.z, topFront, bottomFront, leftFront, rightFront, MAIN.GOsellected.GetComponent<Panel>().modulBack, t, foot, 0, MAIN.GOsellected.GetComponent<Panel>().panelMat);
            GameObject goParent = MAIN.GOsellected.transform.parent.gameObject; Destroy(goParent);
            MAIN._issellected = true; MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            MAIN.GOsellected.transform.position = new Vector3(Vitri.x, Vitri.y, Vitri.z);
            // The flags are cleared before the door. The zone flag is set again inside the loop
            // for each drawer.
            MAIN._issellectedDoor = false; MAIN._issellectedZone = false;
            modulNew.AddComponent<Door>().btnD1V();
            // The array is fixed before any drawer is added, so objects the drawers create are not
            // visited.
            Transform[] transfrom = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform child in transfrom)
            {
                // Each match becomes the selected zone and gets its own new Drawer component.
                // _issellectedPanel is cleared after each one.
                if (child.name == "Zone")
                {
                    MAIN._issellectedZone = true; MAIN.ZONEsellected = child.gameObject;
                    modulNew.AddComponent<Drawer>().DrawerDRB();
                    MAIN._issellectedPanel = false;
                }
            }
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;

            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
           
        }
        else
        {
            modulNew = new GameObject();
            modulNew.name = "TCW-DR1";
            modulNew.tag = "ParentModul";
            // The default size is 0.8 wide, 0.3 high, 0.4 deep, half the usual 0.6 height.
            modulNew.AddComponent<Frame>().FrameType("TCB", "F2", 0.8f, 0.3f, 0.4f, topFront, bottomFront, leftFront, rightFront, b, t, foot, 0, "MS24006");
            MAIN._issellected = true; MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y, MAIN.GOsellected.transform.position.z);
            // The default build reaches the door call without clearing the selection flags.
            modulNew.AddComponent<Door>().btnD1V();
            Transform[] transfrom = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform child in transfrom)
            {
                if (child.name == "Zone")
                {
                    MAIN._issellectedZone = true; MAIN.ZONEsellected = child.gameObject;
                    modulNew.AddComponent<Drawer>().DrawerDRB();
                    MAIN._issellectedPanel = false;
                }
            }
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
          
        }
    }
    /// <summary>
    /// Door from btnD2H, a two-way VM2 split, then a drawer in each of the two parts. The parts are
    /// labelled Z1 and Z2 as they are visited.
    /// </summary>
    public void TCW_DR2H()
    {
        chooseFrameType();
        if (MAIN._issellected == true)
        {

            modulNew = new GameObject();
            modulNew.name = "TCW-DR2H";
            modulNew.tag = "ParentModul";
            
            Vector3 Vitri = MAIN.GOsellected.transform.position;
            modulNew.AddComponent<Frame>().FrameType("TCW", "F2", MAIN.GOsellected.transform.localScale.x, MAIN.GOsellected.transform.localScale.y, MAIN.GOsellected.transform.localScale.z, topFront, bottomFront, leftFront, rightFront, MAIN.GOsellected.GetComponent<Panel>().modulBack, t, foot, 0, MAIN.GOsellected.GetComponent<Panel>().panelMat);
            GameObject goParent = MAIN.GOsellected.transform.parent.gameObject; Destroy(goParent);
            MAIN._issellected = true; MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            MAIN.GOsellected.transform.position = new Vector3(Vitri.x, Vitri.y, Vitri.z);
            MAIN._issellectedDoor = false; MAIN._issellectedZone = false;
            // The door is built on the undivided frame, before the split.
            modulNew.AddComponent<Door>().btnD2H();
            MAIN._issellectedZone = true; MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            modulNew.AddComponent<createCube>().Create_VM("VM2");
            Transform[] transfrom = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform child in transfrom)
            {
                if (child.name == "Zone1")
                {
                    child.GetComponent<Panel>().ZoneName = "Z1";
                    // _issellectedZone is still true from the split, so only the zone object is
                    // swapped before each drawer.
                    MAIN.ZONEsellected = child.gameObject;
                    // Each of Zone1 and Zone2 gets its own Drawer component. Any further object
                    // with either name would get one too.
                    modulNew.AddComponent<Drawer>().DrawerDRB();
                    MAIN._issellectedPanel = false;
                }
                if (child.name == "Zone2")
                {
                    child.GetComponent<Panel>().ZoneName = "Z2";
                    MAIN.ZONEsellected = child.gameObject;
                    modulNew.AddComponent<Drawer>().DrawerDRB();
                    MAIN._issellectedPanel = false;
                }
            }
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
       
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
           
        }
        else
        {
            modulNew = new GameObject();
            modulNew.name = "TCW-DR2H";
            modulNew.tag = "ParentModul";
            // The default size is 0.8 wide and 0.3 high, the same as TCW_DR1.
            modulNew.AddComponent<Frame>().FrameType("TCB", "F2", 0.8f, 0.3f, 0.4f, topFront, bottomFront, leftFront, rightFront, b, t, foot, 0, "MS24006");
            MAIN._issellected = true; MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
           
            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y, MAIN.GOsellected.transform.position.z);
            modulNew.AddComponent<Door>().btnD2H();
            MAIN._issellectedZone = true; MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            modulNew.AddComponent<createCube>().Create_VM("VM2");
            Transform[] transfrom = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform child in transfrom)
            {
                if (child.name == "Zone1")
                {
                    child.GetComponent<Panel>().ZoneName = "Z1";
                    MAIN.ZONEsellected = child.gameObject;
                    modulNew.AddComponent<Drawer>().DrawerDRB();
                    MAIN._issellectedPanel = false;
                }
                if (child.name == "Zone2")
                {
                    child.GetComponent<Panel>().ZoneName = "Z2";
                    // The default path fills both halves with drawers just as the replace path
                    // does.
                    MAIN.ZONEsellected = child.gameObject;
                    modulNew.AddComponent<Drawer>().DrawerDRB();
                    MAIN._issellectedPanel = false;
                }
            }
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
          
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
           
        }
    }
    /// <summary>
    /// Three-part split like TCW_FV3, door from btnD3H, and then a drawer in each Zone-tagged part.
    /// The drawers are added only after the cube has been linked to its parent.
    /// </summary>
    public void TCW_DR3H()
    {
        chooseFrameType();
        if (MAIN._issellected == true)
        {

            modulNew = new GameObject();
            modulNew.name = "TCW-DR3H";
            modulNew.tag = "ParentModul";
           
            Vector3 Vitri = MAIN.GOsellected.transform.position;
            modulNew.AddComponent<Frame>().FrameType("TCW", "F2", MAIN.GOsellected.transform.localScale.x, MAIN.GOsellected.transform.localScale.y, MAIN.GOsellected.transform.localScale.z, topFront, bottomFront, leftFront, rightFront, MAIN.GOsellected.GetComponent<Panel>().modulBack, t, foot, 0, MAIN.GOsellected.GetComponent<Panel>().panelMat);
            GameObject goParent = MAIN.GOsellected.transform.parent.gameObject; Destroy(goParent);
            MAIN._issellected = true; MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            MAIN.GOsellected.transform.position = new Vector3(Vitri.x, Vitri.y, Vitri.z);
            MAIN._issellectedZone = true;    MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            float ZoneWidth = modulNew.GetComponent<Frame>().Zone.GetComponent<Renderer>().bounds.size.x;
            float X = ZoneWidth / 2 - ZoneWidth / 3;
            // VM3R splits the frame zone, and the VM piece is shifted by X × 1000 + 3, about
            // 129.67 for a 0.76 wide zone.
            modulNew.AddComponent<createCube>().Create_VM("VM3R");
            Transform[] transfrom = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform child in transfrom)
            {
                if (child.name == "VM")
                {
                    MAIN._issellected = true;
                    MAIN._issellectedPanel = true;    MAIN.PANELsellected = child.gameObject;
                    modulNew.AddComponent<infDischange>().MoveHM_VM((X * 1000 + 3).ToString());
                    Transform[] transfromPanel = child.gameObject.GetComponentsInChildren<Transform>(true);
                    foreach (Transform childPanel in transfromPanel)
                    {
                        // Zone1 inside VM is split again with VM3L, and Zone2 is relabelled Z3.
                        // The arrays are taken before the split, so new pieces are not visited.
                        if (childPanel.name == "Zone1")
                        {
                            MAIN._issellectedZone = true; MAIN.ZONEsellected = childPanel.gameObject;
                            modulNew.GetComponent<createCube>().Create_VM("VM3L");
                        }
                        if (childPanel.name == "Zone2")
                        {
                            childPanel.GetComponent<Panel>().ZoneName = "Z3";
                        }
                    }
                }
            }
            // The flags are cleared before the door. The drawer loop below sets the zone flag
            // again for each drawer.
            MAIN._issellectedDoor = false; MAIN._issellectedZone = false;
            modulNew.AddComponent<Door>().btnD3H();
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
            // Points the selection back at this cube before scanning, so the drawer loop walks
            // this module whatever MAIN.GOsellected held after the door call.
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            // A new array is taken here, so it does include the pieces made by both splits, unlike
            // the arrays used during splitting.
            Transform[] transformZone = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform child in transformZone)
            {
                // As in the default path, ZoneFoot and the plain Zone get no drawer.
                if (child.tag == "Zone" && child.name!= "ZoneFoot" && child.name != "Zone")
                {
                    MAIN._issellectedZone = true; MAIN.ZONEsellected = child.gameObject;
                    // Each qualifying zone gets its own Drawer component, selected through MAIN
                    // just before.
                    modulNew.AddComponent<Drawer>().DrawerDRB();
                    MAIN._issellectedPanel = false;
                }
            }
        }
        else
        {
            modulNew = new GameObject();
            modulNew.name = "TCW-DR3H";
            modulNew.tag = "ParentModul";
            // The default size is 1.2 wide and 0.3 high, the widest default in this class. A 1.16
            // wide zone would give X ≈ 0.1933 and an offset string of about 196.33.
            modulNew.AddComponent<Frame>().FrameType("TCB", "F2", 1.2f, 0.3f, 0.4f, topFront, bottomFront, leftFront, rightFront, b, t, foot, 0, "MS24006");
            MAIN._issellected = true; MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y, MAIN.GOsellected.transform.position.z);
            MAIN._issellectedZone = true; MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            float ZoneWidth = modulNew.GetComponent<Frame>().Zone.GetComponent<Renderer>().bounds.size.x;
            float X = ZoneWidth / 2 - ZoneWidth / 3;
            modulNew.AddComponent<createCube>().Create_VM("VM3R");
            Transform[] transfrom = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform child in transfrom)
            {
                if (child.name == "VM")
                {
                    MAIN._issellected = true;
                    MAIN._issellectedPanel = true; MAIN.PANELsellected = child.gameObject;
                    modulNew.AddComponent<infDischange>().MoveHM_VM((X * 1000 + 3).ToString());
                    Transform[] transfromPanel = child.gameObject.GetComponentsInChildren<Transform>(true);
                    foreach (Transform childPanel in transfromPanel)
                    {
                        if (childPanel.name == "Zone1")
                        {
                            MAIN._issellectedZone = true; MAIN.ZONEsellected = childPanel.gameObject;
                            modulNew.GetComponent<createCube>().Create_VM("VM3L");
                        }
                        if (childPanel.name == "Zone2")
                        {
                            childPanel.GetComponent<Panel>().ZoneName = "Z3";
                        }
                    }
                }
            }
            // The default path clears only the zone flag before the door.
            MAIN._issellectedZone = false;
            modulNew.AddComponent<Door>().btnD3H();
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            Transform[] transformZone = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform child in transformZone)
            {
                // The same tag and name filter as the replace path: the object must be tagged Zone
                // and must not be named ZoneFoot or Zone.
                if (child.tag == "Zone" && child.name!= "ZoneFoot" && child.name != "Zone")
                {
                    // Writes DR to the log once for each zone that receives a drawer.
                    print("DR");
                    MAIN._issellectedZone = true; MAIN.ZONEsellected = child.gameObject;
                        modulNew.AddComponent<Drawer>().DrawerDRB();
                        MAIN._issellectedPanel = false;
                }
            }
        }
    }
    /// <summary>
    /// Two drawers in the frame zone with no Create_VM split. The order is a drawer, then a
    /// MoveHM_VM shift of half the zone height, then a second drawer, then the door from btnD2V.
    /// </summary>
    public void TCW_DR2V()
    {
        chooseFrameType();
        if (MAIN._issellected == true)
        {

            modulNew = new GameObject();
            modulNew.name = "TCW-DR2V";
            modulNew.tag = "ParentModul";
           
            Vector3 Vitri = MAIN.GOsellected.transform.position;
            modulNew.AddComponent<Frame>().FrameType("TCW", "F2", MAIN.GOsellected.transform.localScale.x, MAIN.GOsellected.transform.localScale.y, MAIN.GOsellected.transform.localScale.z, topFront, bottomFront, leftFront, rightFront, MAIN.GOsellected.GetComponent<Panel>().modulBack, t, foot, 0, MAIN.GOsellected.GetComponent<Panel>().panelMat);
            GameObject goParent = MAIN.GOsellected.transform.parent.gameObject; Destroy(goParent);
            MAIN._issellected = true;
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            MAIN.GOsellected.transform.position = new Vector3(Vitri.x, Vitri.y, Vitri.z);
            MAIN._issellectedZone = true;    MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            // The height comes from renderer bounds on y. Y is half of it, so a 0.56 high zone
            // gives Y = 0.28 and the string is about 280.
            float ZoneHight = modulNew.GetComponent<Frame>().Zone.GetComponent<Renderer>().bounds.size.y;
            float Y = ZoneHight / 2;
            // The zone selected in MAIN stays the frame's Zone for both drawers. Each DrawerDRB
            // call adds a new Drawer component.
            modulNew.AddComponent<Drawer>().DrawerDRB();
            // A new infDischange is added for this one shift. It receives only the offset string
            // and runs between the two drawers.
            modulNew.AddComponent<infDischange>().MoveHM_VM((Y * 1000).ToString());
            MAIN._issellectedPanel = false;
           
            // The second drawer follows the shift, with no offset of its own after it.
            modulNew.AddComponent<Drawer>().DrawerDRB();
            MAIN._issellectedPanel = false;
            // All selection flags are cleared before the door, so the door call comes after both
            // drawers.
            MAIN._issellectedDoor = false;MAIN._issellectedZone = false;
            modulNew.AddComponent<Door>().btnD2V();
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
           
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
        else
        {
            modulNew = new GameObject();
            modulNew.name = "TCW-DR2V";
            modulNew.tag = "ParentModul";
            modulNew.AddComponent<Frame>().FrameType("TCB", "F2", 0.8f, 0.6f, 0.4f, topFront, bottomFront, leftFront, rightFront, b, t, foot, 0, "MS24006");
            MAIN._issellected = true; MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y, MAIN.GOsellected.transform.position.z);
            MAIN._issellectedZone = true;    MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            float ZoneHight = modulNew.GetComponent<Frame>().Zone.GetComponent<Renderer>().bounds.size.y;
            // The same half-height offset on the default frame. The zone height comes from the
            // Frame as built, not from the 0.6 passed in.
            float Y = ZoneHight / 2;
            modulNew.AddComponent<Drawer>().DrawerDRB();
            modulNew.AddComponent<infDischange>().MoveHM_VM((Y * 1000).ToString());
            MAIN._issellectedPanel = false;
         
            modulNew.AddComponent<Drawer>().DrawerDRB();
            MAIN._issellectedPanel = false;
            // The default path clears only the zone flag before the door.
            MAIN._issellectedZone = false;
            modulNew.AddComponent<Door>().btnD2V();
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
          
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
    }
    /// <summary>
    /// Three drawers in the frame zone with no split. A shift of one third of the zone height
    /// follows the first drawer and a shift of two thirds follows the second. The door from btnD3V
    /// comes last.
    /// </summary>
    public void TCW_DR3V()
    {
        chooseFrameType();
        if (MAIN._issellected == true)
        {

            modulNew = new GameObject();
            modulNew.name = "TCW-DR3V";
            modulNew.tag = "ParentModul";
            
            Vector3 Vitri = MAIN.GOsellected.transform.position;
            modulNew.AddComponent<Frame>().FrameType("TCW", "F2", MAIN.GOsellected.transform.localScale.x, MAIN.GOsellected.transform.localScale.y, MAIN.GOsellected.transform.localScale.z, topFront, bottomFront, leftFront, rightFront, MAIN.GOsellected.GetComponent<Panel>().modulBack, t, foot, 0, MAIN.GOsellected.GetComponent<Panel>().panelMat);
            GameObject goParent = MAIN.GOsellected.transform.parent.gameObject; Destroy(goParent);
            MAIN._issellected = true;
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            MAIN.GOsellected.transform.position = new Vector3(Vitri.x, Vitri.y, Vitri.z);
            MAIN._issellectedZone = true;    MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            float ZoneHight = modulNew.GetComponent<Frame>().Zone.GetComponent<Renderer>().bounds.size.y;
            // Y is a third of the height. A 0.6 high zone gives Y = 0.2, so the strings are about
            // 200 and 400.
            float Y = ZoneHight / 3;
            modulNew.AddComponent<Drawer>().DrawerDRB();
            modulNew.AddComponent<infDischange>().MoveHM_VM((Y * 1000).ToString());
            MAIN._issellectedPanel = false;
         
            modulNew.AddComponent<Drawer>().DrawerDRB();
            // The second shift is twice the first, and each shift gets its own infDischange
            // component.
            modulNew.AddComponent<infDischange>().MoveHM_VM((Y * 1000*2).ToString());
            MAIN._issellectedPanel = false;
          
            // The third drawer has no shift after it.
            modulNew.AddComponent<Drawer>().DrawerDRB();
            MAIN._issellectedPanel = false;
            // Both flags are cleared before the door.
            MAIN._issellectedDoor = false; MAIN._issellectedZone = false;
            modulNew.AddComponent<Door>().btnD3V();
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
         
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
        else
        {
            modulNew = new GameObject();
            modulNew.name = "TCW-DR3V";
            modulNew.tag = "ParentModul";
            modulNew.AddComponent<Frame>().FrameType("TCB", "F2", 0.8f, 0.6f, 0.4f, topFront, bottomFront, leftFront, rightFront, b, t, foot, 0, "MS24006");
            MAIN._issellected = true; MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
           
            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y, MAIN.GOsellected.transform.position.z);
            MAIN._issellectedZone = true;    MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            float ZoneHight = modulNew.GetComponent<Frame>().Zone.GetComponent<Renderer>().bounds.size.y;
            // The same third-height steps on the default frame's measured zone.
            float Y = ZoneHight / 3;
            modulNew.AddComponent<Drawer>().DrawerDRB();
            modulNew.AddComponent<infDischange>().MoveHM_VM((Y * 1000).ToString());
            MAIN._issellectedPanel = false;
          
            modulNew.AddComponent<Drawer>().DrawerDRB();
            modulNew.AddComponent<infDischange>().MoveHM_VM((Y * 1000*2).ToString());
            MAIN._issellectedPanel = false;
           
            modulNew.AddComponent<Drawer>().DrawerDRB();
            MAIN._issellectedPanel = false;
            // The default path clears only the zone flag before the door.
            MAIN._issellectedZone = false;
            modulNew.AddComponent<Door>().btnD3V();
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
           
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
    }
    /// <summary>
    /// Four drawers in the frame zone with no split. Shifts of one, two and three quarters of the
    /// zone height come between them, and the door from btnD4V is added last.
    /// </summary>
    public void TCW_DR4V()
    {
        chooseFrameType();
        if (MAIN._issellected == true)
        {

            modulNew = new GameObject();
            modulNew.name = "TCW-DR4V";
            modulNew.tag = "ParentModul";
           
            Vector3 Vitri = MAIN.GOsellected.transform.position;
            modulNew.AddComponent<Frame>().FrameType("TCW", "F2", MAIN.GOsellected.transform.localScale.x, MAIN.GOsellected.transform.localScale.y, MAIN.GOsellected.transform.localScale.z, topFront, bottomFront, leftFront, rightFront, MAIN.GOsellected.GetComponent<Panel>().modulBack, t, foot, 0, MAIN.GOsellected.GetComponent<Panel>().panelMat);
            GameObject goParent = MAIN.GOsellected.transform.parent.gameObject; Destroy(goParent);
            MAIN._issellected = true;
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            MAIN.GOsellected.transform.position = new Vector3(Vitri.x, Vitri.y, Vitri.z);
            MAIN._issellectedZone = true;    MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            float ZoneHight = modulNew.GetComponent<Frame>().Zone.GetComponent<Renderer>().bounds.size.y;
            // Y is a quarter of the height. A 0.96 high zone gives Y = 0.24 and strings of about
            // 240, 480 and 720.
            float Y = ZoneHight / 4;
            modulNew.AddComponent<Drawer>().DrawerDRB();
            modulNew.AddComponent<infDischange>().MoveHM_VM((Y * 1000).ToString());
            MAIN._issellectedPanel = false;
           
            modulNew.AddComponent<Drawer>().DrawerDRB();
            modulNew.AddComponent<infDischange>().MoveHM_VM((Y * 1000 * 2).ToString());
            MAIN._issellectedPanel = false;
           
            modulNew.AddComponent<Drawer>().DrawerDRB();
            // The third shift is three times the first. The fourth drawer below gets no shift.
            modulNew.AddComponent<infDischange>().MoveHM_VM((Y * 1000 * 3).ToString());
            MAIN._issellectedPanel = false;
            
            modulNew.AddComponent<Drawer>().DrawerDRB();
            MAIN._issellectedPanel = false;
            // Both flags are cleared before the door.
            MAIN._issellectedDoor = false; MAIN._issellectedZone = false;
            modulNew.AddComponent<Door>().btnD4V();
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
         
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
        else
        {
            modulNew = new GameObject();
            modulNew.name = "TCW-DR4V";
            modulNew.tag = "ParentModul";
            // The default height is 1, the tallest default, passed as an int literal that converts
            // to float.
            modulNew.AddComponent<Frame>().FrameType("TCB", "F2", 0.8f, 1, 0.4f, topFront, bottomFront, leftFront, rightFront, b, t, foot, 0, "MS24006");
            MAIN._issellected = true; MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
           
            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y, MAIN.GOsellected.transform.position.z);
            MAIN._issellectedZone = true;    MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            float ZoneHight = modulNew.GetComponent<Frame>().Zone.GetComponent<Renderer>().bounds.size.y;
            // A quarter of the default frame zone's measured height. The three shifts are one, two
            // and three times that value.
            float Y = ZoneHight / 4;
            modulNew.AddComponent<Drawer>().DrawerDRB();
            modulNew.AddComponent<infDischange>().MoveHM_VM((Y * 1000).ToString());
            MAIN._issellectedPanel = false;
           
            modulNew.AddComponent<Drawer>().DrawerDRB();
            modulNew.AddComponent<infDischange>().MoveHM_VM((Y * 1000 * 2).ToString());
            MAIN._issellectedPanel = false;
          
            modulNew.AddComponent<Drawer>().DrawerDRB();
            modulNew.AddComponent<infDischange>().MoveHM_VM((Y * 1000 * 3).ToString());
            MAIN._issellectedPanel = false;
           
            modulNew.AddComponent<Drawer>().DrawerDRB();
            MAIN._issellectedPanel = false;
            // The default path clears only the zone flag before the door.
            MAIN._issellectedZone = false;
            modulNew.AddComponent<Door>().btnD4V();
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
           
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent = true;
            modulNew.GetComponent<ParentChild>().isChild = false; modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID = modulNew.GetInstanceID();
        }
    }

}
