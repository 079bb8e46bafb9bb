/*
 * Assembles modules as Unity GameObject hierarchies: each public method creates a new root object,
 * has a Frame component build the body, then adds feet, doors, drawers and other parts through
 * components that work from the static selection state on MAIN. Every method except KCB_DR1 has
 * two paths. When MAIN._issellected is set, the selected cube's rendered size and Panel settings
 * are reused, its parent module is destroyed and the new module takes its place. Otherwise fixed
 * default sizes and a default placement are used. Between component calls the shared MAIN flags
 * and objects are pointed at parts of the new module, so the order of those assignments matters.
 * Each module is finally linked to its cubeOrigin through ParentChild IDs and Panel.GoParent.
 */
using UnityEngine;

public class Kitchen : MonoBehaviour
{
    /// <summary>
    /// Root of the module built most recently; every method overwrites it, so after a call it
    /// refers only to that call's module.
    /// </summary>
    public GameObject modulNew;
    /// <summary>
    /// Copied from Frame.t once, when this component is created, so later changes to Frame.t are
    /// not seen here; the default paths pass it to FrameType in the argument slot where the rebuild
    /// paths pass the old Panel's panelT.
    /// </summary>
    float t = Frame.t;
    /// <summary>
    /// Amount the base modules' default placement is raised by, and the height handed to
    /// FootKitchen; e.g. a cubeOrigin that Frame leaves at y = 0 ends at y = 0.1.
    /// </summary>
    float footHight = 0.1f;
    /// <summary>
    /// Default-path value for the FrameType argument slot that the rebuild paths fill with the old
    /// Panel's modulBack.
    /// </summary>
    float b = 0.004f;
    /// <summary>
    /// Builds a module with frame, feet and the Create_HM step but no door; in the rebuild path it
    /// replaces the selected module at its current position, otherwise it makes a 0.8 × 0.7 × 0.57
    /// body raised by footHight.
    /// </summary>
    public void KCB_F()
    {
        // The flag decides between rebuilding from the selected cube and creating from defaults;
        // in the rebuild path MAIN.GOsellected must be a cube with a Renderer, a Panel and a
        // parent, or the reads below throw.
        if (MAIN._issellected)
        {
            modulNew = new GameObject();
            modulNew.name = "KCB-F";
            // The tag and the name give the module's kind on the root object; the same pair is set
            // in both branches so both produce the same kind of root.
            modulNew.tag = "ParentModul";
            modulNew.AddComponent<Panel>();
            // Captured before the old module is destroyed and before GOsellected is reassigned,
            // since afterwards there is no way back to the old cube's position.
            Vector3 SellectedPos = MAIN.GOsellected.transform.position;
            // Renderer.bounds is the world-space axis-aligned box, so the new frame takes the old
            // cube's rendered size including scale; the back, panelT, foot and material values are
            // carried over from the old Panel so the rebuilt module keeps them.
            modulNew.AddComponent<Frame>().FrameType("KCB", "KitchenBase",
            MAIN.GOsellected.GetComponent<Renderer>().bounds.size.x,
            MAIN.GOsellected.GetComponent<Renderer>().bounds.size.y,
            MAIN.GOsellected.GetComponent<Renderer>().bounds.size.z,
            0f, 0f, 0, 0,
             MAIN.GOsellected.GetComponent<Panel>().modulBack,
             MAIN.GOsellected.GetComponent<Panel>().panelT,
             MAIN.GOsellected.GetComponent<Panel>().panelFoot,
             0,
              MAIN.GOsellected.GetComponent<Panel>().panelMat);
            // The old cube's parent is the old module root; destroying it also destroys the cube
            // and every other child. Object.Destroy takes effect at the end of the frame, and the
            // old cube is not read after this point anyway.
            GameObject oos = MAIN.GOsellected.transform.parent.gameObject;
            UnityEngine.Object.Destroy(oos);
            // GOsellected now points at the new cubeOrigin; the flag is set to true so that the
            // selection state matches the object just assigned.
            MAIN._issellected = true;
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            // The saved position is copied over unchanged, with no footHight offset, because the
            // old cube already sat at its final height; e.g. a cube at (1, 0.1, 0) stays at (1,
            // 0.1, 0).
            MAIN.GOsellected.transform.position = new Vector3(SellectedPos.x, SellectedPos.y, SellectedPos.z);
            // FootKitchen receives the cube after it has been moved, so it is given the final
            // position rather than the one Frame created.
            modulNew.AddComponent<Foot>().FootKitchen(footHight, MAIN.GOsellected);
            // Create_HM takes no arguments; the zone flag and ZONEsellected are set immediately
            // before it to the new Frame's Zone and cleared after it.
            MAIN._issellectedZone = true;
            MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            modulNew.AddComponent<createCube>().Create_HM();
            // Both flags end false, so after the call nothing is left marked as selected in MAIN.
            MAIN._issellected = false;
            MAIN._issellectedZone = false;
            // Assigning Transform.parent keeps the world position, so the position set above is
            // preserved when the cube moves under the root.
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            // GoParent lets the cube's Panel reach its module root; the rebuild path reads this
            // hierarchy back through transform.parent.
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            // AddComponent returns the new ParentChild, so isParent is set on it directly; the
            // next lines fetch the same component again by GetComponent.
            modulNew.AddComponent<ParentChild>().isParent=true;
            modulNew.GetComponent<ParentChild>().isChild=false;
            // The root's own instance ID serves as both its parentID and the cube's childID, which
            // is how the pair is matched; the cube must already carry a ParentChild, since
            // GetComponent returns null otherwise.
            modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID=modulNew.GetInstanceID();
        }
        else
        {
            // Default path: nothing is destroyed and no earlier position is reused.
            modulNew = new GameObject();
            modulNew.name = "KCB-F";
            modulNew.tag = "ParentModul";
            modulNew.AddComponent<Panel>();
            // Fixed defaults 0.8, 0.7 and 0.57 for width, height and depth, with b and t in the
            // back and panelT slots, zero foot value and a fixed material code.
            modulNew.AddComponent<Frame>().FrameType("KCB", "KitchenBase", 0.8f, 0.7f, 0.57f, 0, 0, 0, 0, b, t, 0,0, "MS24006");
            MAIN._issellected = true;
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            // Only y changes: the cube is lifted by footHight so the feet added next fit beneath
            // it; e.g. y = 0.0 becomes 0.1 while x and z keep Frame's values.
            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y + footHight, MAIN.GOsellected.transform.position.z);
            modulNew.AddComponent<Foot>().FootKitchen(footHight, MAIN.GOsellected);
            MAIN._issellectedZone = true;
            MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            modulNew.AddComponent<createCube>().Create_HM();
            MAIN._issellected = false;
            MAIN._issellectedZone = false;
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent=true;
            modulNew.GetComponent<ParentChild>().isChild=false;
            modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID=modulNew.GetInstanceID();
        }
    }

    /// <summary>
    /// Same flow as KCB_F with one door added through Door.btnD1R before the feet; the default size
    /// is again 0.8 × 0.7 × 0.57.
    /// </summary>
    public void KCB_D1R()
    {
        if (MAIN._issellected)
        {
            modulNew = new GameObject();
            modulNew.name = "KCB-D1R";
            modulNew.tag = "ParentModul";
            modulNew.AddComponent<Panel>();
            Vector3 SellectedPos = MAIN.GOsellected.transform.position;
            modulNew.AddComponent<Frame>().FrameType("KCB", "KitchenBase",
            MAIN.GOsellected.GetComponent<Renderer>().bounds.size.x,
            MAIN.GOsellected.GetComponent<Renderer>().bounds.size.y,
            MAIN.GOsellected.GetComponent<Renderer>().bounds.size.z,
            0f, 0f, 0, -0,
             MAIN.GOsellected.GetComponent<Panel>().modulBack,
             MAIN.GOsellected.GetComponent<Panel>().panelT,
             MAIN.GOsellected.GetComponent<Panel>().panelFoot,
             0,
              MAIN.GOsellected.GetComponent<Panel>().panelMat);
            GameObject oos = MAIN.GOsellected.transform.parent.gameObject;
            UnityEngine.Object.Destroy(oos);
            MAIN._issellected = true;
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            MAIN.GOsellected.transform.position = new Vector3(SellectedPos.x, SellectedPos.y, SellectedPos.z);
            // Door and zone selections are cleared before btnD1R runs, so that no zone or door
            // remaining from an earlier action is still marked as selected when the door is added.
            MAIN._issellectedDoor = false;
            MAIN._issellectedZone = false;
            // The door is added while GOsellected is the new cube and _issellected is true, after
            // the cube has been moved to the saved position.
            modulNew.AddComponent<Door>().btnD1R();
            modulNew.AddComponent<Foot>().FootKitchen(footHight, MAIN.GOsellected);
            MAIN._issellectedZone = true;
            MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            modulNew.AddComponent<createCube>().Create_HM();
            MAIN._issellected = false;
            MAIN._issellectedZone = false;
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            // GoParent is assigned here and again on the next line; modulNew.transform.gameObject
            // is modulNew itself, so both assignments store the same object.
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew.transform.gameObject;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent=true;
            modulNew.GetComponent<ParentChild>().isChild=false;
            modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID=modulNew.GetInstanceID();
        }
        else
        {
            // Default path: unlike the rebuild path, it does not clear the door and zone flags
            // before adding the door.
            modulNew = new GameObject();
            modulNew.name = "KCB-D1R";
            modulNew.tag = "ParentModul";
            modulNew.AddComponent<Panel>();
            modulNew.AddComponent<Frame>().FrameType("KCB", "KitchenBase", 0.8f, 0.7f, 0.57f, 0, 0, 0,
            0, b, t, 0, 0, "MS24006");
            MAIN._issellected = true;
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            // Lifted by footHight as in KCB_F, before the door and feet are added so both see the
            // raised position.
            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y + footHight, MAIN.GOsellected.transform.position.z);
            // btnD1R is called with GOsellected set to the new cube, and runs before FootKitchen,
            // as in the rebuild path.
            modulNew.AddComponent<Door>().btnD1R();
            modulNew.AddComponent<Foot>().FootKitchen(footHight, MAIN.GOsellected);
            MAIN._issellectedZone = true;
            MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            modulNew.AddComponent<createCube>().Create_HM();
            MAIN._issellected = false;
            MAIN._issellectedZone = false;
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew.transform.gameObject;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent=true;
            modulNew.GetComponent<ParentChild>().isChild=false;
            modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID=modulNew.GetInstanceID();
        }
    }


    /// <summary>
    /// Mirror of KCB_D1R whose door step is Door.btnD1L; the frame, foot, Create_HM and linking
    /// steps are identical.
    /// </summary>
    public void KCB_D1L()
    {
        if (MAIN._issellected)
        {
            modulNew = new GameObject();
            modulNew.name = "KCB-D1L";
            modulNew.tag = "ParentModul";
            modulNew.AddComponent<Panel>();
            // Saved here for the same reason as in KCB_F: the old module is destroyed a few lines
            // below.
            Vector3 SellectedPos = MAIN.GOsellected.transform.position;
            modulNew.AddComponent<Frame>().FrameType("KCB", "KitchenBase",
            MAIN.GOsellected.GetComponent<Renderer>().bounds.size.x,
            MAIN.GOsellected.GetComponent<Renderer>().bounds.size.y,
            MAIN.GOsellected.GetComponent<Renderer>().bounds.size.z,
            0f, 0f, 0, 0,
             MAIN.GOsellected.GetComponent<Panel>().modulBack,
             MAIN.GOsellected.GetComponent<Panel>().panelT,
             MAIN.GOsellected.GetComponent<Panel>().panelFoot,
             0,
              MAIN.GOsellected.GetComponent<Panel>().panelMat);
            // Removes the whole old module root; the new module is already built and holds the old
            // sizes and panel values.
            GameObject oos = MAIN.GOsellected.transform.parent.gameObject;
            UnityEngine.Object.Destroy(oos);
            MAIN._issellected = true;
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            MAIN.GOsellected.transform.position = new Vector3(SellectedPos.x, SellectedPos.y, SellectedPos.z);
            // Door and zone flags are cleared so btnD1L starts without an earlier door or zone
            // selected.
            MAIN._issellectedDoor = false;
            MAIN._issellectedZone = false;
            // Runs after the cube has been moved back to the saved position.
            modulNew.AddComponent<Door>().btnD1L();
            modulNew.AddComponent<Foot>().FootKitchen(footHight, MAIN.GOsellected);
            MAIN._issellectedZone = true;
            MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            modulNew.AddComponent<createCube>().Create_HM();
            MAIN._issellected = false;
            MAIN._issellectedZone = false;
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew.transform.gameObject;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent=true;
            modulNew.GetComponent<ParentChild>().isChild=false;
            modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID=modulNew.GetInstanceID();
        }
        else
        {
            modulNew = new GameObject();
            modulNew.name = "KCB-D1L";
            modulNew.tag = "ParentModul";
            modulNew.AddComponent<Panel>();
            // Default body 0.8 × 0.7 × 0.57, the same as the other base modules in this class.
            modulNew.AddComponent<Frame>().FrameType("KCB", "KitchenBase", 0.8f, 0.7f, 0.57f, 0, 0,
            0, 0, b, t, 0, 0, "MS24006");
            MAIN._issellected = true;
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            // Only the y coordinate is shifted, by footHight, as for the other base modules.
            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y + footHight, MAIN.GOsellected.transform.position.z);
            // Added before the feet, matching the order in the rebuild path above.
            modulNew.AddComponent<Door>().btnD1L();
            modulNew.AddComponent<Foot>().FootKitchen(footHight, MAIN.GOsellected);
            MAIN._issellectedZone = true;
            MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            modulNew.AddComponent<createCube>().Create_HM();
            MAIN._issellected = false;
            MAIN._issellectedZone = false;
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew.transform.gameObject;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent=true;
            modulNew.GetComponent<ParentChild>().isChild=false;
            modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID=modulNew.GetInstanceID();
        }
    }

    /// <summary>
    /// Same flow as KCB_D1R with Door.btnD2 as the door step; the default body keeps the 0.8 width.
    /// </summary>
    public void KCB_D2()
    {
        if (MAIN._issellected)
        {
            modulNew = new GameObject();
            modulNew.name = "KCB-D2";
            modulNew.tag = "ParentModul";
            modulNew.AddComponent<Panel>();
            // Saved before FrameType and before the old module is destroyed.
            Vector3 SellectedPos = MAIN.GOsellected.transform.position;
            modulNew.AddComponent<Frame>().FrameType("KCB", "KitchenBase",
            MAIN.GOsellected.GetComponent<Renderer>().bounds.size.x,
            MAIN.GOsellected.GetComponent<Renderer>().bounds.size.y,
            MAIN.GOsellected.GetComponent<Renderer>().bounds.size.z,
            0f, 0f, 0, 0,
             MAIN.GOsellected.GetComponent<Panel>().modulBack,
             MAIN.GOsellected.GetComponent<Panel>().panelT,
             MAIN.GOsellected.GetComponent<Panel>().panelFoot,
             0,
              MAIN.GOsellected.GetComponent<Panel>().panelMat);
            GameObject oos = MAIN.GOsellected.transform.parent.gameObject;
            UnityEngine.Object.Destroy(oos);
            MAIN._issellected = true;
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            MAIN.GOsellected.transform.position = new Vector3(SellectedPos.x, SellectedPos.y, SellectedPos.z);
            // Cleared so btnD2 does not start with a door or zone still selected from earlier.
            MAIN._issellectedDoor = false;
            MAIN._issellectedZone = false;
            // Runs while _issellected is true and GOsellected is the repositioned cube.
            modulNew.AddComponent<Door>().btnD2();
            modulNew.AddComponent<Foot>().FootKitchen(footHight, MAIN.GOsellected);
            MAIN._issellectedZone = true;
            MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            modulNew.AddComponent<createCube>().Create_HM();
            MAIN._issellected = false;
            MAIN._issellectedZone = false;
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew.transform.gameObject;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent=true;
            modulNew.GetComponent<ParentChild>().isChild=false;
            modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID=modulNew.GetInstanceID();
        }
        else
        {
            modulNew = new GameObject();
            modulNew.name = "KCB-D2";
            modulNew.tag = "ParentModul";
            modulNew.AddComponent<Panel>();
            modulNew.AddComponent<Frame>().FrameType("KCB", "KitchenBase", 0.8f, 0.7f, 0.57f, 0, 0,
            0, 0, b, t, 0, 0, "MS24006");
            MAIN._issellected = true;
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            // Raised by footHight before the door and feet are added.
            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y + footHight, MAIN.GOsellected.transform.position.z);
            modulNew.AddComponent<Door>().btnD2();
            modulNew.AddComponent<Foot>().FootKitchen(footHight, MAIN.GOsellected);
            MAIN._issellectedZone = true;
            MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            modulNew.AddComponent<createCube>().Create_HM();
            MAIN._issellected = false;
            MAIN._issellectedZone = false;
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew.transform.gameObject;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent=true;
            modulNew.GetComponent<ParentChild>().isChild=false;
            modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID=modulNew.GetInstanceID();
        }
    }
    /// <summary>
    /// Always builds a new module from defaults, with no rebuild path, then finds named children
    /// under the cube and resizes or fills them one after another; MAIN selection state is moved
    /// from part to part along the way and fully cleared at the end.
    /// </summary>
    public void KCB_DR1()
    {
        modulNew = new GameObject();
        modulNew.name = "KCB-DR1";
        modulNew.tag = "ParentModul";
        modulNew.AddComponent<Panel>();
        modulNew.AddComponent<Frame>().FrameType("KCB", "KitchenBase", 0.8f, 0.7f, 0.57f, 0, 0,
        0, 0, b, t, 0, 0, "MS24006");
        MAIN._issellected = true;
        MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
        // Raised by footHight as in the other base modules, before any parts are added.
        MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y + footHight, MAIN.GOsellected.transform.position.z);
        // Here parenting and ID linking happen before the feet, door and Create_HM, the reverse of
        // the other methods' order.
        modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
        modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew.transform.gameObject;
        modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
        modulNew.AddComponent<ParentChild>().isParent=true;
        modulNew.GetComponent<ParentChild>().isChild=false;
        modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
        modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID=modulNew.GetInstanceID();
        modulNew.AddComponent<Foot>().FootKitchen(footHight, MAIN.GOsellected);
        // btnD1V runs with GOsellected on the raised cube; its door is looked up by the name D1V
        // further down.
        modulNew.AddComponent<Door>().btnD1V();
        MAIN._issellectedZone = true;
        MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
        modulNew.AddComponent<createCube>().Create_HM();
        // The true argument includes inactive descendants; the array also contains the cube's own
        // Transform, so a root named like a target would match too.
        Transform[] a = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
        // Derived from the zone's rendered height; e.g. a zone 0.6 high gives 0.25 − 0.3 − 0.017 −
        // 0.0085 = −0.0755, which is passed to HMmoveY.
        float moveHM = 0.25f - MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.y / 2f - 0.017f - 0.0085f;
        // MonoBehaviour.print writes the value to the Unity console through Debug.Log.
        print("moveHM="+moveHM);
        // Each child named HM is selected as the panel and gets its own HMmoveY call; every match
        // adds another ChangeModulH component to modulNew.
        foreach (Transform child in a)
        {
            if (child.name == "HM")
            {
                MAIN._issellected = true;
                MAIN._issellectedPanel = true;
                MAIN.PANELsellected = child.gameObject;
                modulNew.AddComponent<ChangeModulH>().HMmoveY(moveHM);
            }
        }
        // Walks the same array, so only objects that existed before the HM step are considered;
        // each Zone1 becomes ZONEsellected and gets a DrawerDRB call on a newly added Drawer.
        foreach (Transform child in a)
        {
            if (child.name == "Zone1")
            {
                MAIN._issellected = true;
                MAIN.ZONEsellected = child.gameObject;
                modulNew.AddComponent<Drawer>().DrawerDRB();
            }
        }

        // Collected again after the drawer step, so objects added under the cube since the first
        // collection, such as any named DRB, are included.
        a = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
        foreach (Transform child in a)
        {
            // Each DRB is selected as the panel and changeDepthDR receives 5; every match adds
            // another EditDrawer component.
            if (child.name == "DRB")
            {
                MAIN._issellectedPanel = true;
                MAIN.PANELsellected = child.gameObject;
                modulNew.AddComponent<EditDrawer>().changeDepthDR(5);
            }
        }
        // Uses the array collected after the drawer step, not a fresh one after changeDepthDR.
        foreach (Transform child in a)
        {
            if (child.name == "D1V")
            {
                MAIN._issellectedDoor = true;
                MAIN.DOORsellected = child.gameObject;
                // The door's rendered height is subtracted from 0.25 and scaled by 1000 into a
                // string; e.g. a door 0.7 high gives 0.25 − 0.7 = −0.45, about −450.
                float doorSizeReduction=0.25f -MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.y;
                modulNew.AddComponent<DoorEdit>().DoorTopBase((doorSizeReduction*1000).ToString());
            }
        }
        // All four selection flags are cleared, so later actions start with nothing selected; the
        // object references in MAIN are left in place.
        MAIN._issellected = false;
        MAIN._issellectedZone = false;
        MAIN._issellectedPanel = false;
        MAIN._issellectedDoor = false;
        return;
    }

    /// <summary>
    /// Builds a module with frame and the Create_HM step but no feet or door, using the KCW type
    /// and F1 variant in both paths.
    /// </summary>
    public void KCW_F()
    {
        if (MAIN._issellected)
        {
            modulNew = new GameObject();
            modulNew.name = "KCW-F";
            modulNew.tag = "ParentModul";
            modulNew.AddComponent<Panel>();
            // Saved before the old module is destroyed so the new one can take its place.
            Vector3 SellectedPos = MAIN.GOsellected.transform.position;
            // Sizes and panel values come from the old cube exactly as in the base-module rebuild
            // paths; only the first two FrameType arguments differ.
            modulNew.AddComponent<Frame>().FrameType("KCW", "F1",
            MAIN.GOsellected.GetComponent<Renderer>().bounds.size.x,
            MAIN.GOsellected.GetComponent<Renderer>().bounds.size.y,
            MAIN.GOsellected.GetComponent<Renderer>().bounds.size.z,
            0f, 0f, 0, 0,
            MAIN.GOsellected.GetComponent<Panel>().modulBack,
            MAIN.GOsellected.GetComponent<Panel>().panelT,
            MAIN.GOsellected.GetComponent<Panel>().panelFoot,
            0,
            MAIN.GOsellected.GetComponent<Panel>().panelMat);
            // The old module root and all its children are removed.
            GameObject oos = MAIN.GOsellected.transform.parent.gameObject;
            UnityEngine.Object.Destroy(oos);
            MAIN._issellected = true;
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            // Restored as saved; no feet are added in this method, so there is no footHight
            // adjustment in either path.
            MAIN.GOsellected.transform.position = new Vector3(SellectedPos.x, SellectedPos.y, SellectedPos.z);
            MAIN._issellectedZone = true;
            MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            modulNew.AddComponent<createCube>().Create_HM();
            MAIN._issellected = false;
            MAIN._issellectedZone = false;
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew.transform.gameObject;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent=true;
            modulNew.GetComponent<ParentChild>().isChild=false;
            modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID=modulNew.GetInstanceID();
        }
        else {
            // Default path with a 0.4 × 0.8 × 0.33 body.
            modulNew = new GameObject();
            modulNew.name = "KCW-F";
            modulNew.tag = "ParentModul";
            modulNew.AddComponent<Panel>();
            modulNew.AddComponent<Frame>().FrameType("KCW", "F1", 0.4f, 0.8f, 0.33f, 0, 0, 0, 0, b, t, 0, 0, "MS24006");
            MAIN._issellected = true;
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            // The cube is lifted by 1.4 and pushed 0.24 along z from where Frame placed it; e.g.
            // (0, 0, 0) becomes (0, 1.4, 0.24).
            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y + 1.4f, MAIN.GOsellected.transform.position.z + 0.24f);
            MAIN._issellectedZone = true;
            MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            modulNew.AddComponent<createCube>().Create_HM();
            MAIN._issellected = false;
            MAIN._issellectedZone = false;
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew.transform.gameObject;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent=true;
            modulNew.GetComponent<ParentChild>().isChild=false;
            modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID=modulNew.GetInstanceID();
        }
    }


    /// <summary>
    /// Same as KCW_F with a door from Door.btnD1L added before Create_HM; still no feet.
    /// </summary>
    public void KCW_D1L()
    {
        if (MAIN._issellected)
        {
            modulNew = new GameObject();
            modulNew.name = "KCW-D1L";
            modulNew.tag = "ParentModul";
            modulNew.AddComponent<Panel>();
            // Saved before FrameType runs and before the old root is destroyed.
            Vector3 SellectedPos = MAIN.GOsellected.transform.position;
            modulNew.AddComponent<Frame>().FrameType("KCW", "F1",
            MAIN.GOsellected.GetComponent<Renderer>().bounds.size.x,
            MAIN.GOsellected.GetComponent<Renderer>().bounds.size.y,
            MAIN.GOsellected.GetComponent<Renderer>().bounds.size.z,
            0f, 0f, 0, 0,
            MAIN.GOsellected.GetComponent<Panel>().modulBack,
            MAIN.GOsellected.GetComponent<Panel>().panelT,
            MAIN.GOsellected.GetComponent<Panel>().panelFoot,
            0,
            MAIN.GOsellected.GetComponent<Panel>().panelMat);
            GameObject oos = MAIN.GOsellected.transform.parent.gameObject;
            UnityEngine.Object.Destroy(oos);
            MAIN._issellected = true;
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            MAIN.GOsellected.transform.position = new Vector3(SellectedPos.x, SellectedPos.y, SellectedPos.z);
            // Cleared so btnD1L starts with no door or zone selected.
            MAIN._issellectedDoor = false;
            MAIN._issellectedZone = false;
            // Added after the cube is back at the saved position, so the door is built against its
            // final placement.
            modulNew.AddComponent<Door>().btnD1L();
            MAIN._issellectedZone = true;
            MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            modulNew.AddComponent<createCube>().Create_HM();
            MAIN._issellected = false;
            MAIN._issellectedZone = false;
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew.transform.gameObject;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent=true;
            modulNew.GetComponent<ParentChild>().isChild=false;
            modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID=modulNew.GetInstanceID();
        }
        else
        {
            modulNew = new GameObject();
            modulNew.name = "KCW-D1L";
            modulNew.tag = "ParentModul";
            modulNew.AddComponent<Panel>();
            // Default body 0.4 × 0.8 × 0.33, as in KCW_F.
            modulNew.AddComponent<Frame>().FrameType("KCW", "F1", 0.4f, 0.8f, 0.33f, 0, 0,
            0, 0, b, t, 0, 0, "MS24006");
            MAIN._issellected = true;
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            // Placed with the same 1.4 lift and 0.24 z offset as KCW_F, before the door is added.
            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y + 1.4f, MAIN.GOsellected.transform.position.z + 0.24f);
            modulNew.AddComponent<Door>().btnD1L();
            MAIN._issellectedZone = true;
            MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            modulNew.AddComponent<createCube>().Create_HM();
            MAIN._issellected = false;
            MAIN._issellectedZone = false;
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew.transform.gameObject;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent=true;
            modulNew.GetComponent<ParentChild>().isChild=false;
            modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID=modulNew.GetInstanceID();
        }
    }

    /// <summary>
    /// Same as KCW_D1L with Door.btnD1R as the door step.
    /// </summary>
    public void KCW_D1R()
    {
        if (MAIN._issellected)
        {
            modulNew = new GameObject();
            modulNew.name = "KCW-D1R";
            modulNew.tag = "ParentModul";
            modulNew.AddComponent<Panel>();
            // Saved here because GOsellected is replaced and its module destroyed below.
            Vector3 SellectedPos = MAIN.GOsellected.transform.position;
            modulNew.AddComponent<Frame>().FrameType("KCW", "F1",
            MAIN.GOsellected.GetComponent<Renderer>().bounds.size.x,
            MAIN.GOsellected.GetComponent<Renderer>().bounds.size.y,
            MAIN.GOsellected.GetComponent<Renderer>().bounds.size.z,
            0f, 0f, 0, 0,
            MAIN.GOsellected.GetComponent<Panel>().modulBack,
            MAIN.GOsellected.GetComponent<Panel>().panelT,
            MAIN.GOsellected.GetComponent<Panel>().panelFoot,
            0,
            MAIN.GOsellected.GetComponent<Panel>().panelMat);
            GameObject oos = MAIN.GOsellected.transform.parent.gameObject;
            UnityEngine.Object.Destroy(oos);
            MAIN._issellected = true;
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            MAIN.GOsellected.transform.position = new Vector3(SellectedPos.x, SellectedPos.y, SellectedPos.z);
            // Cleared so btnD1R runs without a door or zone selected from earlier.
            MAIN._issellectedDoor = false;
            MAIN._issellectedZone = false;
            modulNew.AddComponent<Door>().btnD1R();
            MAIN._issellectedZone = true;
            MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            modulNew.AddComponent<createCube>().Create_HM();
            MAIN._issellected = false;
            MAIN._issellectedZone = false;
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew.transform.gameObject;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent=true;
            modulNew.GetComponent<ParentChild>().isChild=false;
            modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID=modulNew.GetInstanceID();
        }
        else
        {
            modulNew = new GameObject();
            modulNew.name = "KCW-D1R";
            modulNew.tag = "ParentModul";
            modulNew.AddComponent<Panel>();
            // Default body 0.4 × 0.8 × 0.33, the same as the other single-door KCW variants.
            modulNew.AddComponent<Frame>().FrameType("KCW", "F1", 0.4f, 0.8f, 0.33f, 0, 0, 0,
            0, b, t, 0, 0, "MS24006");
            MAIN._issellected = true;
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            // Same 1.4 lift and 0.24 z offset, applied before the door is built.
            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y + 1.4f, MAIN.GOsellected.transform.position.z + 0.24f);
            modulNew.AddComponent<Door>().btnD1R();
            MAIN._issellectedZone = true;
            MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            modulNew.AddComponent<createCube>().Create_HM();
            MAIN._issellected = false;
            MAIN._issellectedZone = false;
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew.transform.gameObject;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent=true;
            modulNew.GetComponent<ParentChild>().isChild=false;
            modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID=modulNew.GetInstanceID();
        }
    }

    /// <summary>
    /// Same as KCW_D1R with Door.btnD2 as the door step; only its default body is wider.
    /// </summary>
    public void KCW_D2()
    {
        if (MAIN._issellected)
        {
            modulNew = new GameObject();
            modulNew.name = "KCW-D2";
            modulNew.tag = "ParentModul";
            modulNew.AddComponent<Panel>();
            // Saved before the old module is destroyed.
            Vector3 SellectedPos = MAIN.GOsellected.transform.position;
            modulNew.AddComponent<Frame>().FrameType("KCW", "F1",
            MAIN.GOsellected.GetComponent<Renderer>().bounds.size.x,
            MAIN.GOsellected.GetComponent<Renderer>().bounds.size.y,
            MAIN.GOsellected.GetComponent<Renderer>().bounds.size.z,
            0f, 0f, 0, 0,
            MAIN.GOsellected.GetComponent<Panel>().modulBack,
            MAIN.GOsellected.GetComponent<Panel>().panelT,
            MAIN.GOsellected.GetComponent<Panel>().panelFoot,
            0,
            MAIN.GOsellected.GetComponent<Panel>().panelMat);
            GameObject oos = MAIN.GOsellected.transform.parent.gameObject;
            UnityEngine.Object.Destroy(oos);
            MAIN._issellected = true;
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            MAIN.GOsellected.transform.position = new Vector3(SellectedPos.x, SellectedPos.y, SellectedPos.z);
            // Cleared so btnD2 starts without a door or zone selected.
            MAIN._issellectedDoor = false;
            MAIN._issellectedZone = false;
            modulNew.AddComponent<Door>().btnD2();
            MAIN._issellectedZone = true;
            MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            modulNew.AddComponent<createCube>().Create_HM();
            MAIN._issellected = false;
            MAIN._issellectedZone = false;
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew.transform.gameObject;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent=true;
            modulNew.GetComponent<ParentChild>().isChild=false;
            modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID=modulNew.GetInstanceID();
        }
        else
        {
            modulNew = new GameObject();
            modulNew.name = "KCW-D2";
            modulNew.tag = "ParentModul";
            modulNew.AddComponent<Panel>();
            // Default width is 0.8 here against 0.4 in the other KCW methods; height 0.8 and depth
            // 0.33 are unchanged.
            modulNew.AddComponent<Frame>().FrameType("KCW", "F1", 0.8f, 0.8f, 0.33f, 0, 0, 0, 0, b, t, 0, 0, "MS24006");
            MAIN._issellected = true;
            MAIN.GOsellected = modulNew.GetComponent<Frame>().cubeOrigin;
            // Placed with the same 1.4 lift and 0.24 z offset as the other KCW defaults.
            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y + 1.4f, MAIN.GOsellected.transform.position.z + 0.24f);
            modulNew.AddComponent<Door>().btnD2();
            MAIN._issellectedZone = true;
            MAIN.ZONEsellected = modulNew.GetComponent<Frame>().Zone;
            modulNew.AddComponent<createCube>().Create_HM();
            MAIN._issellected = false;
            MAIN._issellectedZone = false;
            // Parenting and ID linking come last here, as in every method in this class except
            // KCB_DR1.
            modulNew.GetComponent<Frame>().cubeOrigin.transform.parent = modulNew.transform;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew.transform.gameObject;
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<Panel>().GoParent = modulNew;
            modulNew.AddComponent<ParentChild>().isParent=true;
            modulNew.GetComponent<ParentChild>().isChild=false;
            modulNew.GetComponent<ParentChild>().parentID = modulNew.GetInstanceID();
            modulNew.GetComponent<Frame>().cubeOrigin.GetComponent<ParentChild>().childID=modulNew.GetInstanceID();
        }
    }
}
