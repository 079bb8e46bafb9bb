/*
 * Changes the depth (z size) of the selected cabinet module, drawer front or section from a
 * millimetre value typed into an InputField. Start routes the field's end-edit event to changeD.
 * changeD saves an undo step, turns the module back to zero rotation and detaches its "Option"
 * children, then calls SubmitName to rescale the module and re-place its named parts. It then
 * snaps each "OP-DR" option to a 50 mm depth step, rebuilds its fronts and drawer boxes, and
 * restores the module's rotation. All of these methods share the static MAIN selection fields and
 * the static zMove and GO fields, so nested calls on new instances change what later steps read.
 */
using UnityEngine;
using UnityEngine.UI;
public class infDchange : MonoBehaviour
{
    /// <summary>
    /// Static, so the last Start() to run decides which InputField this points at; every instance
    /// added through AddComponent on an InputField overwrites it.
    /// </summary>
    public static InputField infD = null;
    /// <summary>
    /// Last object resized by SubmitName; it is static, so every instance, including the ones
    /// created for drawer fronts, writes to this same slot.
    /// </summary>
    static GameObject GO = null;
    /// <summary>
    /// Set by each SubmitName call to the new minus the old z scale in metres. A nested SubmitName
    /// call overwrites it, so callers must read it straight after their own call.
    /// </summary>
    public static float zMove;
    // Use this for initialization
    void Start()
    {
        if (gameObject.GetComponent<InputField>() == null) return; // added as a helper elsewhere: keep the field
        infD = this.gameObject.GetComponent<InputField>();
        InputField mainInputField = this.gameObject.GetComponent<InputField>();
        // Assigning a new SubmitEvent to onEndEdit replaces the whole event, so any listeners
        // already on the field are dropped and changeD becomes its only handler.
        InputField.SubmitEvent se = new InputField.SubmitEvent();
        se.AddListener(changeD);
        mainInputField.onEndEdit = se;
    }
    /// <summary>
    /// Same sequence as changeD's module branch, but with no undo step and no root-parent check. It
    /// uses float.Parse, so non-numeric text throws here instead of returning early.
    /// </summary>
    public void changeDinBlock(string txt)
    {
        GameObject gameobj=MAIN.GOsellected;
        float D1 = MAIN.GOsellected.GetComponent<Panel>().panelD;
        // Depth change in metres, measured against the stored panelD and not the current scale;
        // for example txt "600" with panelD 0.55 gives 0.05. It is computed before SubmitName, so
        // nested calls cannot alter it.
        float change = (float.Parse(txt) / 1000) - D1;
        MAIN.GOsellected.transform.Rotate(Vector3.down, -MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);

        // Snapshot of all descendants, including inactive ones, taken before any detaching. The
        // later loop therefore still visits the options after their parent is cleared.
        Transform[] GOchildTF = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
        foreach (Transform childTF in GOchildTF)
        {
            // Options are detached so SubmitName neither stretches nor reattaches them; they are
            // resized separately below.
            if (childTF.tag == "Option")
            {
                childTF.transform.parent = null;
            }
        }

        // Acts on MAIN.GOsellected only when MAIN._issellected is set, and also on
        // MAIN.SECTIONsellected when a section is selected.
        SubmitName(txt);

        // These values carry over between "OP-DR" options. If a later option's depth falls below
        // 0.200 m, no branch fires: Dr keeps its raw value and indexDr keeps the previous option's
        // index.
        float Dr = 0;
        int indexDr = 0;
        foreach (Transform childTF in GOchildTF)
        {
            if (childTF.name == "OP-DR")
            {

                GameObject ZO = childTF.GetComponent<Panel>().ZoneParent.gameObject;
                // World depth of the option's zone, read after SubmitName has already stretched
                // the zones.
                float Dz = ZO.GetComponent<Renderer>().bounds.size.z;
                // Subtracts a 0.04 m clearance, then rounds down to a 50 mm step from 0.200 to
                // 0.500. For example Dz 0.37 gives 0.33, so Dr = 0.300 and index 2; Dz 0.60 gives
                // 0.56, capped at 0.500 with index 6. Each snapped value is the lower bound of its
                // own range, so the later if tests do not fire again.
                Dr = Dz - 0.04f;
                if (Dr >= 0.200f && Dr < 0.250f)
                {
                    Dr = 0.200f;
                    indexDr = 0;
                }
                if (Dr >= 0.250f && Dr < 0.300f)
                {
                    Dr = 0.250f;
                    indexDr = 1;
                }
                if (Dr >= 0.300f && Dr < 0.350f)
                {
                    Dr = 0.300f;
                    indexDr = 2;
                }
                if (Dr >= 0.350f && Dr < 0.400f)
                {
                    Dr = 0.350f;
                    indexDr = 3;
                }
                if (Dr >= 0.400f && Dr < 0.450f)
                {
                    Dr = 0.400f;
                    indexDr = 4;
                }
                if (Dr >= 0.450f && Dr < 0.500f)
                {
                    Dr = 0.450f;
                    indexDr = 5;
                }
                if (Dr >= 0.500f)
                {
                    Dr = 0.500f;
                    indexDr = 6;
                }


                // The result includes the option itself. Every transform it returns must carry a
                // Panel, because GetComponent<Panel>() is dereferenced with no null check.
                Transform[] opChildTF = childTF.GetComponentsInChildren<Transform>(true);
                foreach (Transform opChildTF1 in opChildTF)
                {
                    if (opChildTF1.GetComponent<Panel>().modulType == "DR-F")
                    {
                        // Makes the front the current selection so the nested SubmitName call
                        // below resizes the front rather than the module.
                        MAIN._issellected = true;
                        MAIN.GOsellected = opChildTF1.gameObject;

                        string GeT = (Dr * 1000).ToString();

                        // Each call adds another infDchange component to the front. When that
                        // component's Start runs, it returns at once unless the front has an
                        // InputField. The nested call also overwrites the static zMove and GO.
                        opChildTF1.gameObject.AddComponent<infDchange>().SubmitName(GeT);
                        // Places the front's centre at the zone's lower-z face plus 0.04 m plus
                        // Dr/2. A body Dr deep therefore begins 0.04 m inside the zone; with zone
                        // centre 0, Dz 0.6 and Dr 0.5, z = -0.01.
                        opChildTF1.transform.position = new Vector3(opChildTF1.transform.position.x, opChildTF1.transform.position.y, childTF.GetComponent<Panel>().ZoneParent.transform.position.z - (Dz / 2) + (Dr / 2) + 0.04f);
                        childTF.transform.parent = childTF.GetComponent<Panel>().GoParent.transform;

                        childTF.gameObject.GetComponent<Panel>().panelD = opChildTF1.GetComponent<Renderer>().bounds.size.z;
                        childTF.GetComponent<Panel>().D = childTF.GetComponent<Panel>().panelD;
                    }


                    if (opChildTF1.name == "DRB" || opChildTF1.name == "DR")
                    {
                        MAIN._issellectedPanel = true;
                        MAIN.PANELsellected = opChildTF1.gameObject;
                        print("ZoneParentOP_D DR=" + Dr);
                        // Passes the snapped depth to EditDrawer.ChangeDepthDR, and the matching
                        // step index 0–6 is stored on the drawer's Panel.
                        opChildTF1.gameObject.AddComponent<EditDrawer>().ChangeDepthDR(Dr);
                        MAIN.PANELsellected.GetComponent<Panel>().panelDrIndex = indexDr;
                    }
                }
                // Width is taken from the zone's rendered bounds. The option's depth is then set
                // to the snapped Dr, which replaces the value read from the front's bounds inside
                // the loop.
                childTF.GetComponent<Panel>().panelW = ZO.GetComponent<Renderer>().bounds.size.x;
                childTF.GetComponent<Panel>().panelH = childTF.GetComponent<Panel>().panelH;
                childTF.GetComponent<Panel>().panelD = Dr;
                childTF.GetComponent<Panel>().W = childTF.GetComponent<Panel>().panelW;
                childTF.GetComponent<Panel>().H = childTF.GetComponent<Panel>().panelH;
                childTF.GetComponent<Panel>().D = childTF.GetComponent<Panel>().panelD;

            }
            childTF.transform.parent = childTF.GetComponent<Panel>().GoParent.transform;
        }
        // The loop left the selection on a drawer front, so the module selected at the start is
        // restored before it is moved back.
        MAIN.GOsellected = gameobj;
        // SubmitName kept the module's lower-z face fixed and moved its centre by +change/2.
        // Subtracting change/2 re-centres the module, so it grows evenly front and back; for 0.55
        // to 0.60 m both shifts are 0.025.
        MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y, MAIN.GOsellected.transform.position.z - change / 2);

        MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
    }

    /// <summary>
    /// onEndEdit handler. Text that does not parse as a float returns before any undo step or
    /// change is made.
    /// </summary>
    public void changeD(string txt)
    {
        float parsedD;
        if (!float.TryParse(txt, out parsedD))
        {
            return;
        }
        // Undo snapshot is taken before anything moves. A new UndoRedo component is added on every
        // accepted edit.
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        // The module branch runs only when the selected object's GoParent sits at the scene root.
        if ((MAIN.GOsellected.GetComponent<Panel>().GoParent.transform.parent == null))
        {
            GameObject gameobj = MAIN.GOsellected;
            MAIN.GOsellected.transform.Rotate(Vector3.down, -MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);

            // Same snapshot as in changeDinBlock: taken before detaching, so the options are still
            // revisited and reattached later.
            Transform[] GOchildTF = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform childTF in GOchildTF)
            {
                if (childTF.tag == "Option")
                {
                    childTF.transform.parent = null;
                }
            }

            // This sets zMove, which is kept below before the drawer fronts are resized.
            SubmitName(txt);
            float moduleZMove = zMove;

            // Same carry-over behaviour as in changeDinBlock: a depth below 0.200 m leaves Dr raw
            // and keeps the previous indexDr.
            float Dr = 0;
            int indexDr = 0;
            foreach (Transform childTF in GOchildTF)
            {
                if (childTF.name == "OP-DR")
                {

                    GameObject ZO = childTF.GetComponent<Panel>().ZoneParent.gameObject;
                    float Dz = ZO.GetComponent<Renderer>().bounds.size.z;
                    // 0.04 m clearance, then rounding down to 50 mm steps between 0.200 and 0.500
                    // m, with indexDr 0 to 6.
                    Dr = Dz - 0.04f;
                    if (Dr >= 0.200f && Dr < 0.250f)
                    {
                        Dr = 0.200f;
                        indexDr = 0;
                    }
                    if (Dr >= 0.250f && Dr < 0.300f)
                    {
                        Dr = 0.250f;
                        indexDr = 1;
                    }
                    if (Dr >= 0.300f && Dr < 0.350f)
                    {
                        Dr = 0.300f;
                        indexDr = 2;
                    }
                    if (Dr >= 0.350f && Dr < 0.400f)
                    {
                        Dr = 0.350f;
                        indexDr = 3;
                    }
                    if (Dr >= 0.400f && Dr < 0.450f)
                    {
                        Dr = 0.400f;
                        indexDr = 4;
                    }
                    if (Dr >= 0.450f && Dr < 0.500f)
                    {
                        Dr = 0.450f;
                        indexDr = 5;
                    }
                    if (Dr >= 0.500f)
                    {
                        Dr = 0.500f;
                        indexDr = 6;
                    }


                    Transform[] opChildTF = childTF.GetComponentsInChildren<Transform>(true);
                    foreach (Transform opChildTF1 in opChildTF)
                    {
                        if (opChildTF1.GetComponent<Panel>().modulType == "DR-F")
                        {
                            MAIN._issellected = true;
                            MAIN.GOsellected = opChildTF1.gameObject;

                            string GeT = (Dr * 1000).ToString();

                            // The nested SubmitName resizes the front to the snapped depth in
                            // millimetres and overwrites zMove. That is why moduleZMove was saved
                            // beforehand.
                            opChildTF1.gameObject.AddComponent<infDchange>().SubmitName(GeT);
                            // Front's centre sits 0.04 m plus Dr/2 beyond the zone's lower-z face,
                            // as in changeDinBlock.
                            opChildTF1.transform.position = new Vector3(opChildTF1.transform.position.x, opChildTF1.transform.position.y, childTF.GetComponent<Panel>().ZoneParent.transform.position.z - (Dz / 2) + (Dr / 2) + 0.04f);
                            childTF.transform.parent = childTF.GetComponent<Panel>().GoParent.transform;

                            childTF.gameObject.GetComponent<Panel>().panelD = opChildTF1.GetComponent<Renderer>().bounds.size.z;
                            childTF.GetComponent<Panel>().D = childTF.GetComponent<Panel>().panelD;
                        }


                        if (opChildTF1.name == "DRB" || opChildTF1.name == "DR")
                        {
                            MAIN._issellectedPanel = true;
                            MAIN.PANELsellected = opChildTF1.gameObject;
                            opChildTF1.gameObject.AddComponent<EditDrawer>().ChangeDepthDR(Dr);
                            MAIN.PANELsellected.GetComponent<Panel>().panelDrIndex = indexDr;
                        }
                    }
                    childTF.GetComponent<Panel>().panelW = ZO.GetComponent<Renderer>().bounds.size.x;
                    childTF.GetComponent<Panel>().panelH = childTF.GetComponent<Panel>().panelH;
                    childTF.GetComponent<Panel>().panelD = Dr;
                    childTF.GetComponent<Panel>().W = childTF.GetComponent<Panel>().panelW;
                    childTF.GetComponent<Panel>().H = childTF.GetComponent<Panel>().panelH;
                    childTF.GetComponent<Panel>().D = childTF.GetComponent<Panel>().panelD;

                }
                // Every descendant goes back under its GoParent, so each must carry a Panel with a
                // GoParent set.
                childTF.transform.parent = childTF.GetComponent<Panel>().GoParent.transform;
            }

            MAIN.GOsellected = gameobj;
            // Unlike changeDinBlock, the re-centring happens only for rotated modules. An
            // unrotated module keeps its lower-z face where it was and grows only toward +z.
            if (MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle != 0)
            {
                MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, MAIN.GOsellected.transform.position.y, MAIN.GOsellected.transform.position.z - moduleZMove / 2);
            }
            MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);

        }

        // Runs whether or not the module branch ran, and passes the raw text to BlockDchange when
        // a block is selected outside block-edit mode.
        if (MAIN._issellectedBLOCK && !Block.editBlockMode)
        {
            gameObject.AddComponent<BlockDchange>().ChangeBlockD(txt);
        }
    }
    /// <summary>
    /// Takes depth text in millimetres and applies it in metres (divided by 1000). The module part
    /// and the section part are independent, so both run when both selection flags are set.
    /// </summary>
    void SubmitName(string txt)
    {
        if (MAIN._issellected)
        {
            GO = MAIN.GOsellected;


            // An option front is detached first. With no parent, localScale is in world units, so
            // the z scale set below equals the depth in metres. The final loop reattaches it,
            // because the snapshot includes GO itself.
            if (GO.GetComponent<Panel>().modulType == "DR-F" && GO.GetComponent<Panel>().isOption)
            {
                GO.transform.parent = null;
            }
            // Old depth and old centre. The new position keeps the old lower-z face (zp1 - z1/2)
            // fixed.
            float z1 = GO.transform.localScale.z;
            float zp1 = GO.transform.position.z;
            float zp2 = zp1 + (z1 / 2);
            // Snapshot taken before any detaching. It includes GO itself and every nested
            // descendant, so the loops below reach parts at any depth.
            Transform[] childTFs = GO.GetComponentsInChildren<Transform>(true);

            foreach (Transform childTF in childTFs)
            {
                // These parts are pulled out so that scaling GO does not stretch them. The second
                // loop then resizes or moves each one before reattaching it.
                if (childTF.tag == "Door" || childTF.tag == "Door" || childTF.tag == "Foot" || childTF.name == "FT1" || childTF.name == "FT2" || childTF.name == "FB1" || childTF.name == "FB2" || childTF.name == "DR" || childTF.name == "DRB" || childTF.name == "FT" || childTF.name == "FB" || childTF.name == "VR" || childTF.name == "VL" || (childTF.name == "HM") || (childTF.name == "VM") || childTF.name == "BA" || childTF.tag == "Cam" || (childTF.name == "camRanhLeft" || childTF.name == "camRanhRight" || childTF.name == "camRanhTop" || childTF.name == "camRanhBottom" || childTF.tag == "Osnap"))
                {
                    childTF.transform.parent = null;
                }
                if (childTF.name == "PG" || childTF.name == "FootFront" || childTF.name == "FootBack" || childTF.name == "TopFront" || childTF.name == "TopBack")
                {
                    childTF.transform.parent = null;
                }
                if (childTF.name == "Zone" || childTF.name == "Zone1" || childTF.name == "Zone2")
                {
                    childTF.transform.parent = null;
                }
            }
            GO.transform.localScale = new Vector3(GO.transform.localScale.x, GO.transform.localScale.y, (float.Parse(txt) / 1000));
            // Example: z1 0.55, zp1 1.0 and txt "600" give scale 0.6 and position 1.025. The lower
            // face stays at 0.725 and the back face moves by d = 0.05.
            GO.transform.position = new Vector3(GO.transform.position.x, GO.transform.position.y, zp1 + ((GO.transform.localScale.z / 2) - (z1 / 2)));
            float d = GO.transform.localScale.z - z1;

            // Published for callers: changeD reads it as the amount to re-centre by.
            zMove = d;
            GO.GetComponent<Panel>().panelD = float.Parse(txt) / 1000;
            if (GO.GetComponent<Panel>().modulType == "Wall")
            {
                GO.GetComponent<Panel>().panelD = float.Parse(txt) / 1000;
                GO.GetComponent<Panel>().D = GO.GetComponent<Panel>().panelD;
            }
            foreach (Transform childTF in childTFs)
            {

                // Zones grow by d and shift d/2, so their lower face stays and their far face
                // follows the module's back. Their own children are detached first so they are not
                // stretched, then reattached.
                if (childTF.name == "Zone" || childTF.name == "Zone1" || childTF.name == "Zone2")
                {
                    Transform[] opChildTF = childTF.GetComponentsInChildren<Transform>(true);
                    foreach (Transform opChildTF1 in opChildTF)
                    {
                        opChildTF1.transform.parent = null;
                    }

                    childTF.transform.localScale = new Vector3(childTF.transform.localScale.x, childTF.transform.localScale.y, childTF.transform.localScale.z + d);
                    childTF.transform.position = new Vector3(childTF.transform.position.x, childTF.transform.position.y, childTF.transform.position.z + d / 2);

                    childTF.transform.parent = childTF.GetComponent<Panel>().GoParent.transform;
                    childTF.GetComponent<Panel>().panelD = childTF.GetComponent<Panel>().panelD + d;
                    childTF.GetComponent<Panel>().D = childTF.GetComponent<Panel>().panelD;


                    foreach (Transform opChildTF1 in opChildTF)
                    {
                        // Osnap-tagged children are skipped here; the final loop over the snapshot
                        // reattaches them.
                        if (opChildTF1.tag != "Osnap")
                        {
                            opChildTF1.transform.parent = opChildTF1.GetComponent<Panel>().GoParent.transform;
                        }


                    }
                }

                // Door depth is reset to the part's stored thickness panelT rather than scaled by
                // d, and the door is parented to its zone instead of to GoParent.
                if (childTF.tag == "Door" && childTF.name != "PG")
                {
                    childTF.transform.localScale = new Vector3(childTF.transform.localScale.x, childTF.transform.localScale.y, childTF.GetComponent<Panel>().panelT);
                    childTF.transform.position = new Vector3(childTF.transform.position.x, childTF.transform.position.y, childTF.transform.position.z);
                    childTF.transform.parent = childTF.GetComponent<Panel>().ZoneParent.transform;
                    Panel.addPanelData(childTF.gameObject, GO);
                }
                if (childTF.name == "BA")
                {
                    childTF.transform.localScale = new Vector3(childTF.transform.localScale.x, childTF.transform.localScale.y, childTF.GetComponent<Panel>().panelD);
                    // Places the BA part against the module's new back face: GO centre plus half
                    // depth, minus panelBackOverFloat, plus half its own depth.
                    childTF.transform.position = new Vector3(childTF.transform.position.x, childTF.transform.position.y, GO.transform.position.z + ((GO.transform.localScale.z / 2) - GO.GetComponent<Panel>().panelBackOverFloat + childTF.GetComponent<Panel>().panelD / 2));
                    childTF.transform.parent = GO.transform;
                    Panel.addPanelData(childTF.gameObject, GO);
                }
                if (childTF.name == "DR" || childTF.name == "DRB")
                {
                    childTF.transform.parent = childTF.GetComponent<Panel>().ZoneParent.transform;
                }
                if (childTF.tag == "Foot")
                {
                    if (childTF.name == "footCube")
                    {
                        childTF.DetachChildren();
                        // footCube gives up its children, then matches the module's full new depth
                        // and centre.
                        childTF.transform.localScale = new Vector3(childTF.transform.localScale.x, childTF.transform.localScale.y, GO.transform.localScale.z);
                        childTF.transform.position = new Vector3(childTF.transform.position.x, childTF.transform.position.y, GO.transform.position.z);
                        childTF.transform.parent = childTF.GetComponent<Panel>().GoParent.transform;
                    }
                    // These parts sit at the back, so they move by the full d, matching how far
                    // the back face moved.
                    if (childTF.name == "Foot3" || childTF.name == "Foot4" || childTF.name == "FootW2" || childTF.name == "FootBack" || childTF.name == "TopBack")
                    {

                        childTF.transform.position = new Vector3(childTF.transform.position.x, childTF.transform.position.y, childTF.transform.position.z + d);
                        childTF.transform.parent = childTF.GetComponent<Panel>().GoParent.transform;
                    }
                    // Front-side feet need no move, because the front face did not change.
                    if (childTF.name == "Foot1" || childTF.name == "Foot2" || childTF.name == "FootW1")
                    {
                        childTF.transform.parent = childTF.GetComponent<Panel>().GoParent.transform;
                    }

                }
                if (childTF.name == "FootFront" || childTF.name == "TopFront")
                {
                    childTF.transform.parent = childTF.GetComponent<Panel>().GoParent.transform;
                }
                if (childTF.name == "FootBack" || childTF.name == "TopBack")
                {
                    childTF.transform.position = new Vector3(childTF.transform.position.x, childTF.transform.position.y, childTF.transform.position.z + d);
                    childTF.transform.parent = childTF.GetComponent<Panel>().GoParent.transform;
                }
                // FT2 and FB2 shift by the full d along with the back face; FT1 and FB1 below are
                // only reattached.
                if (childTF.name == "FT2" || childTF.name == "FB2")
                {
                    childTF.transform.position = new Vector3(childTF.transform.position.x, childTF.transform.position.y, childTF.transform.position.z + d);
                    childTF.transform.parent = childTF.GetComponent<Panel>().GoParent.transform;
                    Panel.addPanelData(childTF.gameObject, childTF.GetComponent<Panel>().GoParent);

                }

                if (childTF.name == "FT1" || childTF.name == "FB1")
                {
                    childTF.transform.parent = childTF.GetComponent<Panel>().GoParent.transform;
                }

                if (childTF.tag == "Cam")
                {
                    // The listed cam names, and cams whose GoParent is FT2 or FootBack, follow the
                    // back face by d. Other cams are only reattached.
                    if (childTF.name == "camD15BT" || childTF.name == "camD15BB" || childTF.name == "camD15BL" || childTF.name == "camD15BR" || childTF.name == "camD3TBL" || childTF.name == "camD3TBR" || childTF.name == "camD3TBT" || childTF.name == "camD3TBB" || childTF.GetComponent<Panel>().GoParent.name == "FT2" || childTF.GetComponent<Panel>().GoParent.name == "FootBack")
                    {
                        childTF.transform.position = new Vector3(childTF.transform.position.x, childTF.transform.position.y, childTF.transform.position.z + d);
                    }
                    childTF.transform.parent = childTF.GetComponent<Panel>().GoParent.transform;
                }
                if (childTF.name == "camRanhLeft" || childTF.name == "camRanhRight" || childTF.name == "camRanhTop" || childTF.name == "camRanhBottom")
                {
                    childTF.transform.position = new Vector3(childTF.transform.position.x, childTF.transform.position.y, childTF.transform.position.z + d);
                    childTF.transform.parent = childTF.GetComponent<Panel>().GoParent.transform;
                }



                if ((childTF.name == "HM") || (childTF.name == "VM"))
                {
                    // HM and VM span the depth, so they grow by d and move d/2, keeping their
                    // front edge in place.
                    childTF.transform.localScale = new Vector3(childTF.transform.localScale.x, childTF.transform.localScale.y, childTF.transform.localScale.z + d);
                    childTF.transform.position = new Vector3(childTF.transform.position.x, childTF.transform.position.y, childTF.transform.position.z + d / 2);

                    childTF.transform.parent = childTF.GetComponent<Panel>().GoParent.transform;
                    Panel.addPanelData(childTF.gameObject, GO);
                }


                if (childTF.name == "FT" || childTF.name == "FB" || childTF.name == "VR" || childTF.name == "VL")
                {
                    // Uses the stored panelD plus d rather than the current scale, so panelD must
                    // hold this part's depth before the call.
                    childTF.transform.localScale = new Vector3(childTF.transform.localScale.x, childTF.transform.localScale.y, childTF.GetComponent<Panel>().panelD + d);
                    childTF.transform.position = new Vector3(childTF.transform.position.x, childTF.transform.position.y, childTF.transform.position.z + d / 2);

                    childTF.transform.parent = childTF.GetComponent<Panel>().GoParent.transform;
                    Panel.addPanelData(childTF.gameObject, childTF.GetComponent<Panel>().GoParent);
                }
                // "P" panels that are neither walls nor options get panelH copied from D for
                // direction "H" or "V". addPanelData runs before and after that copy, and the next
                // block sets their panelD to the new depth.
                if (childTF.name == "P" && childTF.GetComponent<Panel>().panelType != "Wall" && !childTF.GetComponent<Panel>().isOption)
                {
                    Panel.addPanelData(childTF.gameObject, GO);
                    if (childTF.GetComponent<Panel>().panelDirection == "H")
                    {
                        childTF.GetComponent<Panel>().panelH = childTF.GetComponent<Panel>().D;
                    }
                    if (childTF.GetComponent<Panel>().panelDirection == "V")
                    {
                        childTF.GetComponent<Panel>().panelH = childTF.GetComponent<Panel>().D;
                    }
                    Panel.addPanelData(childTF.gameObject, GO);
                }
                if (childTF.name == "P" && childTF.GetComponent<Panel>().panelType != "Wall" && !childTF.GetComponent<Panel>().isOption)
                {
                    childTF.GetComponent<Panel>().panelD = float.Parse(txt) / 1000;
                }
            }
            foreach (Transform childTF in childTFs)
            {
                childTF.transform.parent = childTF.GetComponent<Panel>().GoParent.transform;
            }
        }

        if (MAIN._issellectedSection)
        {
            // A zero value is ignored for sections.
            if (float.Parse(txt) != 0)
            {
                GO = MAIN.SECTIONsellected;
                float newDepth = float.Parse(txt) / 1000;
                float oldDepth = GO.GetComponent<Panel>().D;
                // Change is measured from the stored D. The section grows by that amount and moves
                // by half of it, so its lower-z face stays. For example, D 0.5 and "450" give a
                // delta of -0.05, so the scale z shrinks by 0.05 and the section moves by -0.025.
                float deltaDepth = newDepth - oldDepth;
                GO.transform.localScale = new Vector3(GO.GetComponent<Renderer>().bounds.size.x, GO.transform.localScale.y, GO.transform.localScale.z + deltaDepth);
                GO.transform.position = new Vector3(GO.transform.position.x, GO.transform.position.y, GO.transform.position.z + deltaDepth / 2);
                Panel.addPanelData(GO.gameObject, GO);
            }
        }
    }
}
