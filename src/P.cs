/*
 * Builds panels against one side of the object selected in MAIN, each as a three-level tree: an
 * empty holder named "P", an invisible cube that carries the size and Panel data, and a visible
 * cube that renders it. Every public method first saves an undo step, then builds only when MAIN
 * reports a selection with a frame and no zone, placing the new geometry flush against the chosen
 * frame side (FT/FB above or below, VL/VR left or right) using the selected object's size,
 * position and Panel thickness panelT. PH and PV add one full panel; PFH and PFV add a 0.05 strip
 * of depth T; the P34 methods group several panels under one hidden block root through Pbase. Each
 * invisible cube is added to MAIN.ListSttModul and left in cubeOrigin, so after a block call that
 * field points at the last panel Pbase built. Every method ends by showing MAIN.pnlCube and hiding
 * pnlPH or pnlPV, even when nothing was built.
 */
using UnityEngine;

public class P : MonoBehaviour
{
    /// <summary>
    /// Holds the invisible cube of the most recently built panel; each build overwrites it, and
    /// Pbase overwrites it once per panel, so after a P34 method it refers to the last piece of
    /// that block.
    /// </summary>
    public GameObject cubeOrigin;
/// <summary>
/// Adds one full-size horizontal panel on top of (FT) or under (FB) the selected object, as thick
/// as that object's panelT, with the selected object's width and depth.
/// </summary>
public void PH()
    {
        // AddComponent attaches a new UndoRedo to this object on every call and saves the undo
        // stack before anything in the scene changes, so the state before this panel is what gets
        // saved.
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        // Building needs MAIN._issellected and MAIN._issellectedFrame true and
        // MAIN._issellectedZone false; otherwise the method only switches the UI panels at its
        // end.
        if (MAIN._issellected && !MAIN._issellectedZone && MAIN._issellectedFrame)
            {
                // Thickness comes from the selected object's Panel, so that object must carry a
                // Panel component or this line throws before any object is created.
                var T = MAIN.GOsellected.GetComponent<Panel>().panelT;
                // Only the top and bottom frame sides are handled here; selecting VL or VR leaves
                // the scene unchanged but the UI panels below are still switched.
                if (MAIN.FRAMEsellected.name == "FB" || MAIN.FRAMEsellected.name == "FT")
                {
                        var Parent = MAIN.GOsellected;
                        var hitPoint = MAIN.hitPoint;
                        // Width a, height b and depth c come from localScale, which is the
                        // selected object's size only while its parent has unit scale; PV and PFV
                        // use renderer bounds instead.
                        var a = Parent.transform.localScale.x;
                        var b = Parent.transform.localScale.y;
                        var c = Parent.transform.localScale.z;
                        var position = Parent.transform.position;
                        // The empty holder sits at the top of the new tree, takes the
                        // "ParentModul" tag and gets a Panel and a ParentChild that marks it as a
                        // parent only.
                        GameObject ParentModul = new GameObject();
                        ParentModul.name = "P";
                        ParentModul.tag = "ParentModul";
                        ParentModul.AddComponent<Panel>();
                        ParentModul.AddComponent<ParentChild>().isParent = true;
                        ParentModul.GetComponent<ParentChild>().isChild = false;
                        // parentID stores the object's own instance ID; the invisible cube below
                        // stores its own ID as parentID and the holder's ID as childID, which
                        // links the levels by ID.
                        ParentModul.GetComponent<ParentChild>().parentID = ParentModul.GetInstanceID();
                        // CreatePrimitive gives a unit cube with a Renderer and collider; it
                        // becomes the invisible data carrier and is stored in the cubeOrigin
                        // field.
                        this.cubeOrigin = GameObject.CreatePrimitive(PrimitiveType.Cube);
                        cubeOrigin.AddComponent<ParentChild>().isParent = true;
                        cubeOrigin.GetComponent<ParentChild>().isChild = true;
                        cubeOrigin.GetComponent<ParentChild>().parentID = this.cubeOrigin.GetInstanceID();
                        cubeOrigin.GetComponent<ParentChild>().childID = ParentModul.GetInstanceID();
                        // The cube is put under the holder before its position and scale are set,
                        // so the world position assigned below is kept and its localScale acts
                        // against the holder's unit scale, i.e. as its world size.
                        cubeOrigin.transform.parent = ParentModul.transform;
                        cubeOrigin.AddComponent<Panel>().GoParent = ParentModul;
                        cubeOrigin.GetComponent<Panel>().modulType = "P";
                        // Only the invisible cube is registered in MAIN.ListSttModul, not the
                        // holder or the visible cube.
                        MAIN.ListSttModul.Add(this.cubeOrigin);
                            if (MAIN.FRAMEsellected.name == "FT")
                            {
                                // Centre y is the parent's top face plus half the thickness, so
                                // the new panel rests on it; e.g. y 1.0, b 0.8, T 0.018 gives 1.0
                                // + 0.4 + 0.009 = 1.409, and the panel's bottom face is at 1.4.
                                this.cubeOrigin.transform.position = new Vector3(position.x, position.y + (b/2) + (T/2), position.z);
                                this.cubeOrigin.transform.localScale = new Vector3(a, T, c);
                                this.cubeOrigin.GetComponent<Panel>().panelMaterial = Parent.GetComponent<Panel>().panelMaterialH;
                                this.cubeOrigin.GetComponent<Panel>().panelMaterialDirection = "H";
                                this.cubeOrigin.GetComponent<Panel>().panelDirection = "H";
                                this.cubeOrigin.GetComponent<Panel>().FixH = true;
                            }
                            if (MAIN.FRAMEsellected.name == "FB")
                            {
                                // Mirror of the FT case: y 1.0, b 0.8, T 0.018 gives 1.0 - 0.4 -
                                // 0.009 = 0.591, so the panel's top face touches the parent's
                                // bottom face at 0.6.
                                this.cubeOrigin.transform.position = new Vector3(position.x, position.y - (b / 2) - (T / 2), position.z);
                                this.cubeOrigin.transform.localScale = new Vector3(a, T, c);
                                this.cubeOrigin.GetComponent<Panel>().panelMaterial = Parent.GetComponent<Panel>().panelMaterialH;
                                this.cubeOrigin.GetComponent<Panel>().panelMaterialDirection = "H";
                                this.cubeOrigin.GetComponent<Panel>().panelDirection = "H";
                                this.cubeOrigin.GetComponent<Panel>().FixH = true;
                            }
                            // The size is read back from the scale just set, so width, height and
                            // depth are exactly (a, T, c) for the FT and FB cases.
                            var width = cubeOrigin.transform.localScale.x;
                            var height = cubeOrigin.transform.localScale.y;
                            var depth = cubeOrigin.transform.localScale.z;
                            var position1 = cubeOrigin.transform.position;

                            this.cubeOrigin.GetComponent<Panel>().panelMat = Parent.GetComponent<Panel>().panelMat;
                            // The carrier cube stays invisible; only the child cube created below
                            // is drawn.
                            this.cubeOrigin.GetComponent<Renderer>().enabled = false;
                            this.cubeOrigin.name = "cubeOrigin";
                            this.cubeOrigin.tag = "Modul";
                            // The carrier goes on layer 9 and the visible cube on layer 8, so
                            // layer masks can select one level without the other.
                            this.cubeOrigin.layer = 9;
                            // Both the panelW/H/D trio and the W/H/D trio are filled with the same
                            // three sizes.
                            this.cubeOrigin.GetComponent<Panel>().panelW = width;
                            this.cubeOrigin.GetComponent<Panel>().panelH = height;
                            this.cubeOrigin.GetComponent<Panel>().panelD = depth;
                            this.cubeOrigin.GetComponent<Panel>().W = width;
                            this.cubeOrigin.GetComponent<Panel>().H = height;
                            this.cubeOrigin.GetComponent<Panel>().D = depth;

                            // The visible cube is the leaf of the tree: isParent false, isChild
                            // true, its own ID as parentID and the carrier's ID as childID.
                            var cube = GameObject.CreatePrimitive(PrimitiveType.Cube);
                            cube.AddComponent<ParentChild>().isParent = false;
                            cube.GetComponent<ParentChild>().isChild = true;
                            cube.GetComponent<ParentChild>().parentID = cube.GetInstanceID();
                            cube.GetComponent<ParentChild>().childID = this.cubeOrigin.GetInstanceID();
                            // It copies the carrier's size and world position exactly, so the
                            // drawn box covers the invisible one.
                            cube.transform.localScale = new Vector3(width, height, depth);
                            cube.transform.position = new Vector3(this.cubeOrigin.transform.position.x, this.cubeOrigin.transform.position.y, this.cubeOrigin.transform.position.z);
                            // The drawn material is the one chosen from the selected object's
                            // panelMaterialH in the FT or FB branch.
                            cube.GetComponent<Renderer>().material = this.cubeOrigin.GetComponent<Panel>().panelMaterial;
                            cube.name = "P";
                            cube.tag = "Modul";
                            cube.layer = 8;
                            // Assigning transform.parent keeps the world position, rotation and
                            // scale, so setting them first and parenting last leaves the cube
                            // where it was placed.
                            cube.transform.parent = cubeOrigin.transform;

                            // Nothing earlier in this method adds a Panel to cube, so the
                            // GetComponent<Panel>() calls that follow depend on this call having
                            // given it one.
                            Panel.addPanelData(cube, cubeOrigin);

                            // These assignments run after addPanelData, so for each field set here
                            // the carrier's value is what remains on the visible cube.
                            cube.GetComponent<Panel>().panelW = cubeOrigin.GetComponent<Panel>().panelW;
                            cube.GetComponent<Panel>().panelH = cubeOrigin.GetComponent<Panel>().panelH;
                            cube.GetComponent<Panel>().panelD = cubeOrigin.GetComponent<Panel>().panelD;
                            cube.GetComponent<Panel>().panelMat = cubeOrigin.GetComponent<Panel>().panelMat;
                            cube.GetComponent<Panel>().parentModulName = "P";
                            cube.GetComponent<Panel>().panelMaterial = this.cubeOrigin.GetComponent<Panel>().panelMaterial;
                            cube.GetComponent<Panel>().GoParent = this.cubeOrigin;
                            cube.GetComponent<Panel>().panelDirection = this.cubeOrigin.GetComponent<Panel>().panelDirection;
                            cube.GetComponent<Panel>().panelMaterialDirection = this.cubeOrigin.GetComponent<Panel>().panelMaterialDirection;
                            cube.GetComponent<Panel>().FixW = this.cubeOrigin.GetComponent<Panel>().FixW;
                            cube.GetComponent<Panel>().FixH = this.cubeOrigin.GetComponent<Panel>().FixH;
                            // All four edge fields get the same literal string.
                            cube.GetComponent<Panel>().panelEdgeE1 = "Edge-MS101G";
                            cube.GetComponent<Panel>().panelEdgeE2 = "Edge-MS101G";
                            cube.GetComponent<Panel>().panelEdgeE3 = "Edge-MS101G";
                            cube.GetComponent<Panel>().panelEdgeE4 = "Edge-MS101G";
                }
            }
        // Runs whether or not a panel was built: the cube panel is shown and the horizontal-panel
        // menu hidden.
        MAIN.pnlCube.SetActive(true);
        MAIN.pnlPH.SetActive(false);
    }

    /// <summary>
    /// Adds a narrow horizontal strip, 0.05 high and T deep, on top of (FT) or under (FB) the
    /// selected object, flush with the selected object's minimum-Z face.
    /// </summary>
    public void PFH()
    {
        // Saves the undo stack before building, like PH.
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        if (MAIN._issellected && !MAIN._issellectedZone && MAIN._issellectedFrame)
            {
                // The thickness read here becomes the strip's depth, not its height.
                var T = MAIN.GOsellected.GetComponent<Panel>().panelT;
                if (MAIN.FRAMEsellected.name == "FB" || MAIN.FRAMEsellected.name == "FT")
                {
                        var Parent = MAIN.GOsellected;
                        var hitPoint = MAIN.hitPoint;
                        // Size again comes from localScale, so the same unit-scale-parent
                        // condition as in PH applies.
                        var a = Parent.transform.localScale.x;
                        var b = Parent.transform.localScale.y;
                        var c = Parent.transform.localScale.z;
                        var position = Parent.transform.position;
                        // The holder, carrier and registration steps match PH, giving the same
                        // three-level tree.
                        GameObject ParentModul = new GameObject();
                        ParentModul.name = "P";
                        ParentModul.tag = "ParentModul";
                        ParentModul.AddComponent<Panel>();
                        ParentModul.AddComponent<ParentChild>().isParent = true;
                        ParentModul.GetComponent<ParentChild>().isChild = false;
                        ParentModul.GetComponent<ParentChild>().parentID = ParentModul.GetInstanceID();
                        this.cubeOrigin = GameObject.CreatePrimitive(PrimitiveType.Cube);
                        cubeOrigin.AddComponent<ParentChild>().isParent = true;
                        cubeOrigin.GetComponent<ParentChild>().isChild = true;
                        cubeOrigin.GetComponent<ParentChild>().parentID = this.cubeOrigin.GetInstanceID();
                        cubeOrigin.GetComponent<ParentChild>().childID = ParentModul.GetInstanceID();
                        cubeOrigin.transform.parent = ParentModul.transform;
                        cubeOrigin.AddComponent<Panel>().GoParent = ParentModul;
                        cubeOrigin.GetComponent<Panel>().modulType = "P";
                        MAIN.ListSttModul.Add(this.cubeOrigin);
                            if (MAIN.FRAMEsellected.name == "FT")
                            {
                                // y is the top face plus 0.025, half the fixed 0.05 height; z is
                                // the minimum-Z face plus T/2. E.g. z 0, c 0.6, T 0.018 gives -0.3
                                // + 0.009 = -0.291, so the strip spans -0.3 to -0.282.
                                this.cubeOrigin.transform.position = new Vector3(position.x, position.y + (b/2) + (0.025f), (position.z - c/2) + T/2);
                                // Width a is the full parent width; the strip is 0.05 tall and T
                                // deep.
                                this.cubeOrigin.transform.localScale = new Vector3(a, 0.05f, T);
                                this.cubeOrigin.GetComponent<Panel>().panelMaterial = Parent.GetComponent<Panel>().panelMaterialH;
                                this.cubeOrigin.GetComponent<Panel>().panelMaterialDirection = "H";
                                this.cubeOrigin.GetComponent<Panel>().panelDirection = "F";
                                // FixD is set here, where PH sets FixH; the direction string is
                                // "F" while the material direction stays "H".
                                this.cubeOrigin.GetComponent<Panel>().FixD = true;
                            }
                            if (MAIN.FRAMEsellected.name == "FB")
                            {
                                // Same as FT but below: y is the bottom face minus 0.025, and z
                                // keeps the strip flush with the minimum-Z face.
                                this.cubeOrigin.transform.position = new Vector3(position.x, position.y - (b/2) - (0.025f), (position.z - c / 2) + T / 2);
                                this.cubeOrigin.transform.localScale = new Vector3(a, 0.05f, T);
                                this.cubeOrigin.GetComponent<Panel>().panelMaterial = Parent.GetComponent<Panel>().panelMaterialH;
                                this.cubeOrigin.GetComponent<Panel>().panelMaterialDirection = "H";
                                this.cubeOrigin.GetComponent<Panel>().panelDirection = "F";
                                this.cubeOrigin.GetComponent<Panel>().FixD = true;
                            }
                            // width, height, depth read back as (a, 0.05, T).
                            var width = cubeOrigin.transform.localScale.x;
                            var height = cubeOrigin.transform.localScale.y;
                            var depth = cubeOrigin.transform.localScale.z;
                            var position1 = cubeOrigin.transform.position;

                            this.cubeOrigin.GetComponent<Panel>().panelMat = Parent.GetComponent<Panel>().panelMat;
                            this.cubeOrigin.GetComponent<Renderer>().enabled = false;
                            this.cubeOrigin.name = "cubeOrigin";
                            this.cubeOrigin.tag = "Modul";
                            this.cubeOrigin.layer = 9;
                            this.cubeOrigin.GetComponent<Panel>().panelW = width;
                            this.cubeOrigin.GetComponent<Panel>().panelH = height;
                            this.cubeOrigin.GetComponent<Panel>().panelD = depth;
                            this.cubeOrigin.GetComponent<Panel>().W = width;
                            this.cubeOrigin.GetComponent<Panel>().H = height;
                            this.cubeOrigin.GetComponent<Panel>().D = depth;

                            // The visible cube copies the carrier's size, position and material,
                            // then is parented last so its world placement is kept.
                            var cube = GameObject.CreatePrimitive(PrimitiveType.Cube);
                            cube.AddComponent<ParentChild>().isParent = false;
                            cube.GetComponent<ParentChild>().isChild = true;
                            cube.GetComponent<ParentChild>().parentID = cube.GetInstanceID();
                            cube.GetComponent<ParentChild>().childID = this.cubeOrigin.GetInstanceID();
                            cube.transform.localScale = new Vector3(width, height, depth);
                            cube.transform.position = new Vector3(this.cubeOrigin.transform.position.x, this.cubeOrigin.transform.position.y, this.cubeOrigin.transform.position.z);
                            cube.GetComponent<Renderer>().material = this.cubeOrigin.GetComponent<Panel>().panelMaterial;
                            cube.name = "P";
                            cube.tag = "Modul";
                            cube.layer = 8;
                            cube.transform.parent = cubeOrigin.transform;

                            // Same ordering as in PH: the Panel fields on cube are read and
                            // written only after this call.
                            Panel.addPanelData(cube, cubeOrigin);

                            cube.GetComponent<Panel>().panelW = cubeOrigin.GetComponent<Panel>().panelW;
                            cube.GetComponent<Panel>().panelH = cubeOrigin.GetComponent<Panel>().panelH;
                            cube.GetComponent<Panel>().panelD = cubeOrigin.GetComponent<Panel>().panelD;
                            cube.GetComponent<Panel>().panelMat = cubeOrigin.GetComponent<Panel>().panelMat;
                            cube.GetComponent<Panel>().parentModulName = "P";
                            cube.GetComponent<Panel>().panelMaterial = this.cubeOrigin.GetComponent<Panel>().panelMaterial;
                            cube.GetComponent<Panel>().GoParent = this.cubeOrigin;
                            cube.GetComponent<Panel>().panelDirection = this.cubeOrigin.GetComponent<Panel>().panelDirection;
                            cube.GetComponent<Panel>().panelMaterialDirection = this.cubeOrigin.GetComponent<Panel>().panelMaterialDirection;
                            cube.GetComponent<Panel>().FixW = this.cubeOrigin.GetComponent<Panel>().FixW;
                            cube.GetComponent<Panel>().FixH = this.cubeOrigin.GetComponent<Panel>().FixH;
                            cube.GetComponent<Panel>().panelEdgeE1 = "Edge-MS101G";
                            cube.GetComponent<Panel>().panelEdgeE2 = "Edge-MS101G";
                            cube.GetComponent<Panel>().panelEdgeE3 = "Edge-MS101G";
                            cube.GetComponent<Panel>().panelEdgeE4 = "Edge-MS101G";
                }
            }
        // Closes with the same UI switch as PH, hiding pnlPH.
        MAIN.pnlCube.SetActive(true);
        MAIN.pnlPH.SetActive(false);
    }

    /// <summary>
    /// Adds one full-size vertical panel to the left (VL) or right (VR) of the selected object, T
    /// wide and as tall and deep as that object.
    /// </summary>
    public void PV()
    {
        // Saves the undo stack before building.
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        if (MAIN._issellected && !MAIN._issellectedZone && MAIN._issellectedFrame)
            {
                var T = MAIN.GOsellected.GetComponent<Panel>().panelT;
                // Only the left and right frame sides are handled; FT or FB leaves the scene
                // unchanged.
                if (MAIN.FRAMEsellected.name == "VL" || MAIN.FRAMEsellected.name == "VR")
                {
                        var Parent = MAIN.GOsellected;
                        var hitPoint = MAIN.hitPoint;
                        // Size here comes from Renderer.bounds, the world-space axis-aligned box,
                        // so it includes any parent scale and grows with rotation, unlike
                        // localScale used in PH.
                        var a = Parent.GetComponent<Renderer>().bounds.size.x;
                        var b = Parent.GetComponent<Renderer>().bounds.size.y;
                        var c = Parent.GetComponent<Renderer>().bounds.size.z;

                        var position = Parent.transform.position;

                        // Same holder, carrier and registration sequence as PH.
                        GameObject ParentModul = new GameObject();
                        ParentModul.name = "P";
                        ParentModul.tag = "ParentModul";
                        ParentModul.AddComponent<Panel>();
                        ParentModul.AddComponent<ParentChild>().isParent = true;
                        ParentModul.GetComponent<ParentChild>().isChild = false;
                        ParentModul.GetComponent<ParentChild>().parentID = ParentModul.GetInstanceID();
                        this.cubeOrigin = GameObject.CreatePrimitive(PrimitiveType.Cube);
                        cubeOrigin.AddComponent<ParentChild>().isParent = true;
                        cubeOrigin.GetComponent<ParentChild>().isChild = true;
                        cubeOrigin.GetComponent<ParentChild>().parentID = this.cubeOrigin.GetInstanceID();
                        cubeOrigin.GetComponent<ParentChild>().childID = ParentModul.GetInstanceID();
                        cubeOrigin.transform.parent = ParentModul.transform;
                        cubeOrigin.AddComponent<Panel>().GoParent = ParentModul;
                        cubeOrigin.GetComponent<Panel>().modulType = "P";
                        MAIN.ListSttModul.Add(this.cubeOrigin);
                            if (MAIN.FRAMEsellected.name == "VL")
                            {
                                // x is the left face minus half the thickness; e.g. x 0, a 0.6, T
                                // 0.018 gives -0.3 - 0.009 = -0.309, so the panel spans -0.318 to
                                // -0.3 and touches the left face.
                                this.cubeOrigin.transform.position = new Vector3(position.x - (a/2) - (T / 2), position.y, position.z);
                                // The panel is T wide and takes the full height b and depth c of
                                // the bounds.
                                this.cubeOrigin.transform.localScale = new Vector3(T, b, c);
                                this.cubeOrigin.GetComponent<Panel>().panelMaterial = Parent.GetComponent<Panel>().panelMaterialV;
                                this.cubeOrigin.GetComponent<Panel>().panelMaterialDirection = "V";
                                this.cubeOrigin.GetComponent<Panel>().panelDirection = "V";
                                // Vertical panels set FixW and take their material from
                                // panelMaterialV.
                                this.cubeOrigin.GetComponent<Panel>().FixW = true;
                            }
                            if (MAIN.FRAMEsellected.name == "VR")
                            {
                                // Mirror of VL: x 0, a 0.6, T 0.018 gives 0.309, so the panel
                                // spans 0.3 to 0.318.
                                this.cubeOrigin.transform.position = new Vector3(position.x + (a / 2) + (T / 2), position.y, position.z);
                                this.cubeOrigin.transform.localScale = new Vector3(T, b, c);
                                this.cubeOrigin.GetComponent<Panel>().panelMaterial = Parent.GetComponent<Panel>().panelMaterialV;
                                this.cubeOrigin.GetComponent<Panel>().panelMaterialDirection = "V";
                                this.cubeOrigin.GetComponent<Panel>().panelDirection = "V";
                                this.cubeOrigin.GetComponent<Panel>().FixW = true;
                            }
                            // Size is read back as (T, b, c) from the scale just set.
                            var width = cubeOrigin.transform.localScale.x;
                            var height = cubeOrigin.transform.localScale.y;
                            var depth = cubeOrigin.transform.localScale.z;
                            var position1 = cubeOrigin.transform.position;

                            this.cubeOrigin.GetComponent<Panel>().panelMat = Parent.GetComponent<Panel>().panelMat;
                            this.cubeOrigin.GetComponent<Renderer>().enabled = false;
                            this.cubeOrigin.name = "cubeOrigin";
                            this.cubeOrigin.tag = "Modul";
                            this.cubeOrigin.layer = 9;
                            this.cubeOrigin.GetComponent<Panel>().panelW = width;
                            this.cubeOrigin.GetComponent<Panel>().panelH = height;
                            this.cubeOrigin.GetComponent<Panel>().panelD = depth;
                            this.cubeOrigin.GetComponent<Panel>().W = width;
                            this.cubeOrigin.GetComponent<Panel>().H = height;
                            this.cubeOrigin.GetComponent<Panel>().D = depth;

                            // Visible cube built as in PH: same size and position as the carrier,
                            // drawn with panelMaterialV, parented last.
                            var cube = GameObject.CreatePrimitive(PrimitiveType.Cube);
                            cube.AddComponent<ParentChild>().isParent = false;
                            cube.GetComponent<ParentChild>().isChild = true;
                            cube.GetComponent<ParentChild>().parentID = cube.GetInstanceID();
                            cube.GetComponent<ParentChild>().childID = this.cubeOrigin.GetInstanceID();
                            cube.transform.localScale = new Vector3(width, height, depth);
                            cube.transform.position = new Vector3(this.cubeOrigin.transform.position.x, this.cubeOrigin.transform.position.y, this.cubeOrigin.transform.position.z);
                            cube.GetComponent<Renderer>().material = this.cubeOrigin.GetComponent<Panel>().panelMaterial;
                            cube.name = "P";
                            cube.tag = "Modul";
                            cube.layer = 8;
                            cube.transform.parent = cubeOrigin.transform;

                            // The Panel fields on cube are written after this call, as in PH.
                            Panel.addPanelData(cube, cubeOrigin);

                            cube.GetComponent<Panel>().panelW = cubeOrigin.GetComponent<Panel>().panelW;
                            cube.GetComponent<Panel>().panelH = cubeOrigin.GetComponent<Panel>().panelH;
                            cube.GetComponent<Panel>().panelD = cubeOrigin.GetComponent<Panel>().panelD;
                            cube.GetComponent<Panel>().panelMat = cubeOrigin.GetComponent<Panel>().panelMat;
                            cube.GetComponent<Panel>().parentModulName = "P";
                            cube.GetComponent<Panel>().panelMaterial = this.cubeOrigin.GetComponent<Panel>().panelMaterial;
                            cube.GetComponent<Panel>().GoParent = this.cubeOrigin;
                            cube.GetComponent<Panel>().panelDirection = this.cubeOrigin.GetComponent<Panel>().panelDirection;
                            cube.GetComponent<Panel>().panelMaterialDirection = this.cubeOrigin.GetComponent<Panel>().panelMaterialDirection;
                            cube.GetComponent<Panel>().FixW = this.cubeOrigin.GetComponent<Panel>().FixW;
                            cube.GetComponent<Panel>().FixH = this.cubeOrigin.GetComponent<Panel>().FixH;
                            cube.GetComponent<Panel>().panelEdgeE1 = "Edge-MS101G";
                            cube.GetComponent<Panel>().panelEdgeE2 = "Edge-MS101G";
                            cube.GetComponent<Panel>().panelEdgeE3 = "Edge-MS101G";
                            cube.GetComponent<Panel>().panelEdgeE4 = "Edge-MS101G";
                }
            }
        // Hides the vertical-panel menu pnlPV, not pnlPH.
        MAIN.pnlCube.SetActive(true);
        MAIN.pnlPV.SetActive(false);
    }

    /// <summary>
    /// Adds a narrow vertical strip, 0.05 wide and T deep, to the left (VL) or right (VR) of the
    /// selected object, flush with its minimum-Z face.
    /// </summary>
    public void PFV()
    {
        // Saves the undo stack before building.
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        if (MAIN._issellected && !MAIN._issellectedZone && MAIN._issellectedFrame)
            {
                var T = MAIN.GOsellected.GetComponent<Panel>().panelT;
                if (MAIN.FRAMEsellected.name == "VL" || MAIN.FRAMEsellected.name == "VR")
                {
                        var Parent = MAIN.GOsellected;
                        // Size comes from renderer bounds, as in PV.
                        var a = Parent.GetComponent<Renderer>().bounds.size.x;
                        var b = Parent.GetComponent<Renderer>().bounds.size.y;
                        var c = Parent.GetComponent<Renderer>().bounds.size.z;

                        var position = Parent.transform.position;

                        // Same three-level tree and list registration as the other single-panel
                        // methods.
                        GameObject ParentModul = new GameObject();
                        ParentModul.name = "P";
                        ParentModul.tag = "ParentModul";
                        ParentModul.AddComponent<Panel>();
                        ParentModul.AddComponent<ParentChild>().isParent = true;
                        ParentModul.GetComponent<ParentChild>().isChild = false;
                        ParentModul.GetComponent<ParentChild>().parentID = ParentModul.GetInstanceID();
                        this.cubeOrigin = GameObject.CreatePrimitive(PrimitiveType.Cube);
                        cubeOrigin.AddComponent<ParentChild>().isParent = true;
                        cubeOrigin.GetComponent<ParentChild>().isChild = true;
                        cubeOrigin.GetComponent<ParentChild>().parentID = this.cubeOrigin.GetInstanceID();
                        cubeOrigin.GetComponent<ParentChild>().childID = ParentModul.GetInstanceID();
                        cubeOrigin.transform.parent = ParentModul.transform;
                        cubeOrigin.AddComponent<Panel>().GoParent = ParentModul;
                        cubeOrigin.GetComponent<Panel>().modulType = "P";
                        MAIN.ListSttModul.Add(this.cubeOrigin);
                            if (MAIN.FRAMEsellected.name == "VL")
                            {
                                // x is the left face minus 0.025, half the strip width; z puts the
                                // strip flush with the minimum-Z face. E.g. x 0, a 0.6 gives
                                // -0.325, spanning -0.35 to -0.3.
                                this.cubeOrigin.transform.position = new Vector3(position.x -(a/2) - (0.025f), position.y, position.z - (c/2) + T/2);
                                // Full height b, fixed 0.05 width, depth equal to the thickness T.
                                this.cubeOrigin.transform.localScale = new Vector3(0.05f, b, T);
                                this.cubeOrigin.GetComponent<Panel>().panelMaterial = Parent.GetComponent<Panel>().panelMaterialV;
                                this.cubeOrigin.GetComponent<Panel>().panelMaterialDirection = "V";
                                this.cubeOrigin.GetComponent<Panel>().panelDirection = "F";
                                // Direction "F" with material direction "V", and FixD instead of
                                // FixW.
                                this.cubeOrigin.GetComponent<Panel>().FixD = true;
                            }
                            if (MAIN.FRAMEsellected.name == "VR")
                            {
                                // Mirror of VL: x 0, a 0.6 gives 0.325, so the strip spans 0.3 to
                                // 0.35.
                                this.cubeOrigin.transform.position = new Vector3(position.x +(a/2) + (0.025f), position.y, position.z - (c/2) + T/2);
                                this.cubeOrigin.transform.localScale = new Vector3(0.05f, b, T);
                                this.cubeOrigin.GetComponent<Panel>().panelMaterial = Parent.GetComponent<Panel>().panelMaterialV;
                                this.cubeOrigin.GetComponent<Panel>().panelMaterialDirection = "V";
                                this.cubeOrigin.GetComponent<Panel>().panelDirection = "F";
                                this.cubeOrigin.GetComponent<Panel>().FixD = true;
                            }
                            // Size read back as (0.05, b, T).
                            var width = cubeOrigin.transform.localScale.x;
                            var height = cubeOrigin.transform.localScale.y;
                            var depth = cubeOrigin.transform.localScale.z;
                            var position1 = cubeOrigin.transform.position;

                            this.cubeOrigin.GetComponent<Panel>().panelMat = Parent.GetComponent<Panel>().panelMat;
                            this.cubeOrigin.GetComponent<Renderer>().enabled = false;
                            this.cubeOrigin.name = "cubeOrigin";
                            this.cubeOrigin.tag = "Modul";
                            this.cubeOrigin.layer = 9;
                            this.cubeOrigin.GetComponent<Panel>().panelW = width;
                            this.cubeOrigin.GetComponent<Panel>().panelH = height;
                            this.cubeOrigin.GetComponent<Panel>().panelD = depth;
                            this.cubeOrigin.GetComponent<Panel>().W = width;
                            this.cubeOrigin.GetComponent<Panel>().H = height;
                            this.cubeOrigin.GetComponent<Panel>().D = depth;

                            // The visible cube mirrors the carrier's size, position and material
                            // and is parented last.
                            var cube = GameObject.CreatePrimitive(PrimitiveType.Cube);
                            cube.AddComponent<ParentChild>().isParent = false;
                            cube.GetComponent<ParentChild>().isChild = true;
                            cube.GetComponent<ParentChild>().parentID = cube.GetInstanceID();
                            cube.GetComponent<ParentChild>().childID = this.cubeOrigin.GetInstanceID();
                            cube.transform.localScale = new Vector3(width, height, depth);
                            cube.transform.position = new Vector3(this.cubeOrigin.transform.position.x, this.cubeOrigin.transform.position.y, this.cubeOrigin.transform.position.z);
                            cube.GetComponent<Renderer>().material = this.cubeOrigin.GetComponent<Panel>().panelMaterial;
                            cube.name = "P";
                            cube.tag = "Modul";
                            cube.layer = 8;
                            cube.transform.parent = cubeOrigin.transform;

                            Panel.addPanelData(cube, cubeOrigin);

                            cube.GetComponent<Panel>().panelW = cubeOrigin.GetComponent<Panel>().panelW;
                            cube.GetComponent<Panel>().panelH = cubeOrigin.GetComponent<Panel>().panelH;
                            cube.GetComponent<Panel>().panelD = cubeOrigin.GetComponent<Panel>().panelD;
                            cube.GetComponent<Panel>().panelMat = cubeOrigin.GetComponent<Panel>().panelMat;
                            cube.GetComponent<Panel>().parentModulName = "P";
                            cube.GetComponent<Panel>().panelMaterial = this.cubeOrigin.GetComponent<Panel>().panelMaterial;
                            cube.GetComponent<Panel>().GoParent = this.cubeOrigin;
                            cube.GetComponent<Panel>().panelDirection = this.cubeOrigin.GetComponent<Panel>().panelDirection;
                            cube.GetComponent<Panel>().panelMaterialDirection = this.cubeOrigin.GetComponent<Panel>().panelMaterialDirection;
                            cube.GetComponent<Panel>().FixW = this.cubeOrigin.GetComponent<Panel>().FixW;
                            cube.GetComponent<Panel>().FixH = this.cubeOrigin.GetComponent<Panel>().FixH;
                            cube.GetComponent<Panel>().panelEdgeE1 = "Edge-MS101G";
                            cube.GetComponent<Panel>().panelEdgeE2 = "Edge-MS101G";
                            cube.GetComponent<Panel>().panelEdgeE3 = "Edge-MS101G";
                            cube.GetComponent<Panel>().panelEdgeE4 = "Edge-MS101G";
                }
            }
        // Hides pnlPV after the call, built or not.
        MAIN.pnlCube.SetActive(true);
        MAIN.pnlPV.SetActive(false);
    }

    /// <summary>
    /// Builds a three-piece vertical block beside the selected object: one full panel one thickness
    /// further out and two 0.06-deep strips that fill the gap at the minimum-Z and maximum-Z edges.
    /// </summary>
    public void P34V()
    {
        // Saves the undo stack before building.
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        if (MAIN._issellected && !MAIN._issellectedZone && MAIN._issellectedFrame)
        {
                // The block root is an invisible unit cube created at the scene origin; Pbase puts
                // each piece's holder under it, and it is tagged ParentModul with isBlock set.
                GameObject BlockParentGo = GameObject.CreatePrimitive(PrimitiveType.Cube);
                BlockParentGo.GetComponent<Renderer>().enabled = false;
                BlockParentGo.name = "BlockP34V";
                BlockParentGo.tag = "ParentModul";
                BlockParentGo.AddComponent<Panel>().isBlock = true;
                BlockParentGo.GetComponent<Panel>().BlockName = "BlockRoot";
                BlockParentGo.AddComponent<ParentChild>().isParent = true;
                BlockParentGo.GetComponent<ParentChild>().isChild = false;
                BlockParentGo.GetComponent<ParentChild>().parentID = BlockParentGo.GetInstanceID();
                
                var Parent = MAIN.GOsellected;
                // Block sizes use localScale, like PH, not renderer bounds.
                var a = Parent.transform.localScale.x;
                var b = Parent.transform.localScale.y;
                var c = Parent.transform.localScale.z;
                var position = Parent.transform.position;
                var T = Parent.GetComponent<Panel>().panelT;
                var panelW = a;
                var panelH = b;
                var panelD = c;
                var X = position.x;
                var Y = position.y;
                var Z = position.z;
                var panelMat = Parent.GetComponent<Panel>().panelMat;
                var panelMaterial = Parent.GetComponent<Panel>().panelMaterialV;
                var panelMaterialDirection = Parent.GetComponent<Panel>().panelMaterialDirection;
                var panelDirection = Parent.GetComponent<Panel>().panelDirection;

                // Outer panel centre is 1.5 T past the left face: x 0, panelW 0.6, T 0.018 gives
                // -0.327, spanning -0.336 to -0.318; the strips at -0.309 span -0.318 to -0.3,
                // between the face and the panel.
                if (MAIN.FRAMEsellected.name == "VL")
                {
                    Pbase(BlockParentGo, T, panelH, panelD, X - (panelW/2) - T - (T/2), Y, Z, panelMat, panelMaterial, "V", "V");
                    // Strip centres sit 0.03 in from each Z face, so each 0.06-deep strip is flush
                    // with its face; e.g. Z 0, panelD 0.6 gives -0.27 and 0.27.
                    Pbase(BlockParentGo, T, panelH, 0.06f, X - (panelW / 2) - (T / 2), Y, Z - (panelD/2) + (0.06f/2), panelMat, panelMaterial, "V", "V");
                    Pbase(BlockParentGo, T, panelH, 0.06f, X - (panelW / 2) - (T / 2), Y, Z + (panelD/2) - (0.06f/2), panelMat, panelMaterial, "V", "V");
                }

                if (MAIN.FRAMEsellected.name == "VR")
                {
                    // Mirror of VL on the right: x 0, panelW 0.6, T 0.018 gives 0.327 for the
                    // outer panel and 0.309 for the two strips.
                    Pbase(BlockParentGo, T, panelH, panelD, X + (panelW/2) + T + (T/2), Y, Z, panelMat, panelMaterial, "V", "V");
                    Pbase(BlockParentGo, T, panelH, 0.06f, X + (panelW / 2) + (T / 2), Y, Z - (panelD/2) + (0.06f/2), panelMat, panelMaterial, "V", "V");
                    Pbase(BlockParentGo, T, panelH, 0.06f, X + (panelW / 2) + (T / 2), Y, Z + (panelD/2) - (0.06f/2), panelMat, panelMaterial, "V", "V");
                }
        }
        // Ends with the same UI switch as PV.
        MAIN.pnlCube.SetActive(true);
        MAIN.pnlPV.SetActive(false);
    }
/// <summary>
/// Same block as P34V plus two horizontal strips along the top and bottom, so the gap between the
/// face and the outer panel is closed on all four sides.
/// </summary>
public void P34FullV()
    {
        // Saves the undo stack before building.
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        if (MAIN._issellected && !MAIN._issellectedZone && MAIN._issellectedFrame)
        {
                // Block root set up as in P34V, under its own name, and also created before the
                // frame side is checked.
                GameObject BlockParentGo = GameObject.CreatePrimitive(PrimitiveType.Cube);
                BlockParentGo.GetComponent<Renderer>().enabled = false;
                BlockParentGo.name = "BlockP34FullV";
                BlockParentGo.tag = "ParentModul";
                BlockParentGo.AddComponent<Panel>().isBlock = true;
                BlockParentGo.GetComponent<Panel>().BlockName = "BlockRoot";
                BlockParentGo.AddComponent<ParentChild>().isParent = true;
                BlockParentGo.GetComponent<ParentChild>().isChild = false;
                BlockParentGo.GetComponent<ParentChild>().parentID = BlockParentGo.GetInstanceID();
                
                var Parent = MAIN.GOsellected;
                var a = Parent.transform.localScale.x;
                var b = Parent.transform.localScale.y;
                var c = Parent.transform.localScale.z;
                var position = Parent.transform.position;
                var T = Parent.GetComponent<Panel>().panelT;
                var panelW = a;
                var panelH = b;
                var panelD = c;
                var X = position.x;
                var Y = position.y;
                var Z = position.z;
                var panelMat = Parent.GetComponent<Panel>().panelMat;
                var panelMaterial = Parent.GetComponent<Panel>().panelMaterialV;
                var panelMaterialDirection = Parent.GetComponent<Panel>().panelMaterialDirection;
                var panelDirection = Parent.GetComponent<Panel>().panelDirection;

                if (MAIN.FRAMEsellected.name == "VL")
                {
                    // These three pieces are identical to P34V: outer panel at 1.5 T past the face
                    // and two 0.06 strips at the Z faces.
                    Pbase(BlockParentGo, T, panelH, panelD, X - (panelW/2) - T - (T/2), Y, Z, panelMat, panelMaterial, "V", "V");
                    Pbase(BlockParentGo, T, panelH, 0.06f, X - (panelW / 2) - (T / 2), Y, Z - (panelD/2) + (0.06f/2), panelMat, panelMaterial, "V", "V");
                    Pbase(BlockParentGo, T, panelH, 0.06f, X - (panelW / 2) - (T / 2), Y, Z + (panelD/2) - (0.06f/2), panelMat, panelMaterial, "V", "V");
                    
                    // Top and bottom strips are 0.06 high and panelD - 0.122 deep; the two side
                    // strips take 0.12, so 0.002 of depth is left, 0.001 at each end. E.g. panelD
                    // 0.6 gives 0.478; y is 0.03 inside the top or bottom face.
                    Pbase(BlockParentGo, T, 0.06f, panelD - 0.122f, X - (panelW / 2) - (T / 2), Y + (panelH/2) - (0.06f/2), Z, panelMat, panelMaterial, "V", "V");
                    Pbase(BlockParentGo, T, 0.06f, panelD - 0.122f, X - (panelW / 2) - (T / 2), Y - (panelH/2) + (0.06f/2), Z, panelMat, panelMaterial, "V", "V");
                }

                if (MAIN.FRAMEsellected.name == "VR")
                {
                    // Right-hand version of the same five pieces, all on the +x side.
                    Pbase(BlockParentGo, T, panelH, panelD, X + (panelW/2) + T + (T/2), Y, Z, panelMat, panelMaterial, "V", "V");
                    Pbase(BlockParentGo, T, panelH, 0.06f, X + (panelW / 2) + (T / 2), Y, Z - (panelD/2) + (0.06f/2), panelMat, panelMaterial, "V", "V");
                    Pbase(BlockParentGo, T, panelH, 0.06f, X + (panelW / 2) + (T / 2), Y, Z + (panelD/2) - (0.06f/2), panelMat, panelMaterial, "V", "V");

                    // Same top and bottom strips on the right, x at the right face plus T/2.
                    Pbase(BlockParentGo, T, 0.06f, panelD - 0.122f, X + (panelW / 2) + (T / 2), Y + (panelH/2) - (0.06f/2), Z, panelMat, panelMaterial, "V", "V");
                    Pbase(BlockParentGo, T, 0.06f, panelD - 0.122f, X + (panelW / 2) + (T / 2), Y - (panelH/2) + (0.06f/2), Z, panelMat, panelMaterial, "V", "V");
                }
        }
        // Hides pnlPV afterwards.
        MAIN.pnlCube.SetActive(true);
        MAIN.pnlPV.SetActive(false);
    }

/// <summary>
/// Horizontal counterpart of P34V: a full panel one thickness above (FT) or below (FB) the selected
/// object, with two full-width 0.06-deep strips filling the gap at the Z faces.
/// </summary>
public void P34H()
    {
        // Saves the undo stack before building.
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        if (MAIN._issellected && !MAIN._issellectedZone && MAIN._issellectedFrame)
        {
                // Block root created at the origin before the FT/FB check, as in the vertical
                // versions.
                GameObject BlockParentGo = GameObject.CreatePrimitive(PrimitiveType.Cube);
                BlockParentGo.GetComponent<Renderer>().enabled = false;
                BlockParentGo.name = "BlockP34H";
                BlockParentGo.tag = "ParentModul";
                BlockParentGo.AddComponent<Panel>().isBlock = true;
                BlockParentGo.GetComponent<Panel>().BlockName = "BlockRoot";
                BlockParentGo.AddComponent<ParentChild>().isParent = true;
                BlockParentGo.GetComponent<ParentChild>().isChild = false;
                BlockParentGo.GetComponent<ParentChild>().parentID = BlockParentGo.GetInstanceID();
                
                var Parent = MAIN.GOsellected;
                var a = Parent.transform.localScale.x;
                var b = Parent.transform.localScale.y;
                var c = Parent.transform.localScale.z;
                var position = Parent.transform.position;
                var T = Parent.GetComponent<Panel>().panelT;
                var panelW = a;
                var panelH = b;
                var panelD = c;
                var X = position.x;
                var Y = position.y;
                var Z = position.z;
                var panelMat = Parent.GetComponent<Panel>().panelMat;
                // Horizontal blocks use panelMaterialH for every piece.
                var panelMaterial = Parent.GetComponent<Panel>().panelMaterialH;
                var panelMaterialDirection = Parent.GetComponent<Panel>().panelMaterialDirection;
                var panelDirection = Parent.GetComponent<Panel>().panelDirection;

                if (MAIN.FRAMEsellected.name == "FT")
                {
                    // Outer panel centre is 1.5 T above the top face: Y 1.0, panelH 0.8, T 0.018
                    // gives 1.427, spanning 1.418 to 1.436; the strips at 1.409 span 1.4 to 1.418.
                    Pbase(BlockParentGo, panelW, T, panelD, X, Y + (panelH/2) + T + (T/2), Z, panelMat, panelMaterial, "H", "H");
                    Pbase(BlockParentGo, panelW, T, 0.06f, X, Y + (panelH/2) + (T/2), Z - (panelD/2) + (0.06f/2), panelMat, panelMaterial, "H", "H");
                    Pbase(BlockParentGo, panelW, T, 0.06f, X, Y + (panelH/2) + (T/2), Z + (panelD/2) - (0.06f/2), panelMat, panelMaterial, "H", "H");
                }
                
                if (MAIN.FRAMEsellected.name == "FB")
                {
                    // Below the object: Y 1.0, panelH 0.8, T 0.018 gives 0.573 for the outer panel
                    // and 0.591 for the strips.
                    Pbase(BlockParentGo, panelW, T, panelD, X, Y - (panelH/2) - T - (T/2), Z, panelMat, panelMaterial, "H", "H");
                    Pbase(BlockParentGo, panelW, T, 0.06f, X, Y - (panelH/2) - (T/2), Z - (panelD/2) + (0.06f/2), panelMat, panelMaterial, "H", "H");
                    Pbase(BlockParentGo, panelW, T, 0.06f, X, Y - (panelH/2) - (T/2), Z + (panelD/2) - (0.06f/2), panelMat, panelMaterial, "H", "H");
                }
        }
        // Hides pnlPH afterwards.
        MAIN.pnlCube.SetActive(true);
        MAIN.pnlPH.SetActive(false);
    }
/// <summary>
/// Same as P34H plus two side strips at the X faces, closing the gap on all four sides of the
/// horizontal block.
/// </summary>
public void P34FullH()
    {
        // Saves the undo stack before building.
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        if (MAIN._issellected && !MAIN._issellectedZone && MAIN._issellectedFrame)
        {
                GameObject BlockParentGo = GameObject.CreatePrimitive(PrimitiveType.Cube);
                BlockParentGo.GetComponent<Renderer>().enabled = false;
                BlockParentGo.name = "BlockP34FullH";
                BlockParentGo.tag = "ParentModul";
                BlockParentGo.AddComponent<Panel>().isBlock = true;
                BlockParentGo.GetComponent<Panel>().BlockName = "BlockRoot";
                BlockParentGo.AddComponent<ParentChild>().isParent = true;
                BlockParentGo.GetComponent<ParentChild>().isChild = false;
                BlockParentGo.GetComponent<ParentChild>().parentID = BlockParentGo.GetInstanceID();
                
                var Parent = MAIN.GOsellected;
                var a = Parent.transform.localScale.x;
                var b = Parent.transform.localScale.y;
                var c = Parent.transform.localScale.z;
                var position = Parent.transform.position;
                var T = Parent.GetComponent<Panel>().panelT;
                var panelW = a;
                var panelH = b;
                var panelD = c;
                var X = position.x;
                var Y = position.y;
                var Z = position.z;
                var panelMat = Parent.GetComponent<Panel>().panelMat;
                var panelMaterial = Parent.GetComponent<Panel>().panelMaterialH;
                var panelMaterialDirection = Parent.GetComponent<Panel>().panelMaterialDirection;
                var panelDirection = Parent.GetComponent<Panel>().panelDirection;

                if (MAIN.FRAMEsellected.name == "FT")
                {
                    // The first three pieces match P34H exactly.
                    Pbase(BlockParentGo, panelW, T, panelD, X, Y + (panelH / 2) + T + (T / 2), Z, panelMat, panelMaterial, "H", "H");
                    Pbase(BlockParentGo, panelW, T, 0.06f, X, Y + (panelH / 2) + (T / 2), Z - (panelD/2) + (0.06f/2), panelMat, panelMaterial, "H", "H");
                    Pbase(BlockParentGo, panelW, T, 0.06f, X, Y + (panelH / 2) + (T / 2), Z + (panelD/2) - (0.06f/2), panelMat, panelMaterial, "H", "H");

                    // Side strips are 0.06 wide and panelD - 0.122 deep, centred 0.03 inside each
                    // X face; e.g. X 0, panelW 0.6 gives -0.27 and 0.27, each in the same layer as
                    // the Z strips.
                    Pbase(BlockParentGo, 0.06f, T, panelD - 0.122f, X - (panelW/2) + (0.06f/2), Y + (panelH/2) + (T/2), Z, panelMat, panelMaterial, "H", "H");
                    Pbase(BlockParentGo, 0.06f, T, panelD - 0.122f, X + (panelW/2) - (0.06f/2), Y + (panelH/2) + (T/2), Z, panelMat, panelMaterial, "H", "H");
                }
                
                if (MAIN.FRAMEsellected.name == "FB")
                {
                    // Below-the-object version of the same five pieces.
                    Pbase(BlockParentGo, panelW, T, panelD, X, Y - (panelH / 2) - T - (T / 2), Z, panelMat, panelMaterial, "H", "H");
                    Pbase(BlockParentGo, panelW, T, 0.06f, X, Y - (panelH / 2) - (T / 2), Z - (panelD/2) + (0.06f/2), panelMat, panelMaterial, "H", "H");
                    Pbase(BlockParentGo, panelW, T, 0.06f, X, Y - (panelH / 2) - (T / 2), Z + (panelD/2) - (0.06f/2), panelMat, panelMaterial, "H", "H");

                    // Side strips below the object, at the same y as the Z strips.
                    Pbase(BlockParentGo, 0.06f, T, panelD - 0.122f, X - (panelW/2) + (0.06f/2), Y - (panelH/2) - (T/2), Z, panelMat, panelMaterial, "H", "H");
                    Pbase(BlockParentGo, 0.06f, T, panelD - 0.122f, X + (panelW/2) - (0.06f/2), Y - (panelH/2) - (T/2), Z, panelMat, panelMaterial, "H", "H");
                }
        }
        // Hides pnlPH afterwards.
        MAIN.pnlCube.SetActive(true);
        MAIN.pnlPH.SetActive(false);
    }

    /// <summary>
    /// Builds one block piece of world size (W, H, D) centred at (X, Y, Z): an empty holder under
    /// GoParent, an invisible carrier cube and a visible child cube, with isBlock set on the holder
    /// and carrier. Unlike the single-panel methods it sets no Fix flags or edge names.
    /// </summary>
    public void Pbase(GameObject GoParent, float W, float H, float D, float X, float Y, float Z, string panelMat, Material panelMaterial, string panelMaterialDirection, string panelDirection)
    {
        GameObject ParentModul = new GameObject();
        ParentModul.name = "P";
        ParentModul.tag = "ParentModul";
        ParentModul.AddComponent<Panel>();
        ParentModul.AddComponent<ParentChild>().isParent = true;
        ParentModul.GetComponent<ParentChild>().isChild = false;
        ParentModul.GetComponent<ParentChild>().parentID = ParentModul.GetInstanceID();
        // The holder is placed under the block root here, so removing the root affects every piece
        // built into it.
        ParentModul.transform.parent = GoParent.transform;
        ParentModul.GetComponent<Panel>().GoParent = GoParent;
        ParentModul.GetComponent<Panel>().isBlock = true;

        // Each call overwrites cubeOrigin, so the field ends up pointing at the last piece built.
        this.cubeOrigin = GameObject.CreatePrimitive(PrimitiveType.Cube);
        cubeOrigin.AddComponent<ParentChild>().isParent = true;
        cubeOrigin.GetComponent<ParentChild>().isChild = true;
        cubeOrigin.GetComponent<ParentChild>().parentID = this.cubeOrigin.GetInstanceID();
        cubeOrigin.GetComponent<ParentChild>().childID = ParentModul.GetInstanceID();
        cubeOrigin.transform.parent = ParentModul.transform;
        cubeOrigin.AddComponent<Panel>().GoParent = ParentModul;
        cubeOrigin.GetComponent<Panel>().modulType = "P";
        cubeOrigin.GetComponent<Panel>().isBlock = true;
        // Every piece's carrier is registered in MAIN.ListSttModul individually; the block root is
        // not added.
        MAIN.ListSttModul.Add(this.cubeOrigin);

        // transform.position is world space, so the piece lands at (X, Y, Z) regardless of where
        // the block root sits.
        this.cubeOrigin.transform.position = new Vector3(X, Y, Z);
        // localScale is relative to the holder; the holder and the block root keep unit scale, so
        // W, H, D end up as the world size.
        this.cubeOrigin.transform.localScale = new Vector3(W, H, D);
        this.cubeOrigin.GetComponent<Panel>().panelMaterial = panelMaterial;
        this.cubeOrigin.GetComponent<Panel>().panelMaterialDirection = panelMaterialDirection;
        this.cubeOrigin.GetComponent<Panel>().panelDirection = panelDirection;

        this.cubeOrigin.GetComponent<Panel>().panelMat = panelMat;
        this.cubeOrigin.GetComponent<Renderer>().enabled = false;
        // Block carriers are named "P34", whereas the single-panel methods name theirs
        // "cubeOrigin".
        this.cubeOrigin.name = "P34";
        this.cubeOrigin.tag = "Modul";
        this.cubeOrigin.layer = 9;
        this.cubeOrigin.GetComponent<Panel>().panelW = W;
        this.cubeOrigin.GetComponent<Panel>().panelH = H;
        this.cubeOrigin.GetComponent<Panel>().panelD = D;
        this.cubeOrigin.GetComponent<Panel>().W = W;
        this.cubeOrigin.GetComponent<Panel>().H = H;
        this.cubeOrigin.GetComponent<Panel>().D = D;

        // The visible cube takes the same size and position as the carrier and is drawn with the
        // material passed in.
        var cube = GameObject.CreatePrimitive(PrimitiveType.Cube);
        cube.AddComponent<ParentChild>().isParent = false;
        cube.GetComponent<ParentChild>().isChild = true;
        cube.GetComponent<ParentChild>().parentID = cube.GetInstanceID();
        cube.GetComponent<ParentChild>().childID = this.cubeOrigin.GetInstanceID();
        cube.transform.localScale = new Vector3(W, H, D);
        cube.transform.position = new Vector3(this.cubeOrigin.transform.position.x, this.cubeOrigin.transform.position.y, this.cubeOrigin.transform.position.z);
        cube.GetComponent<Renderer>().material = this.cubeOrigin.GetComponent<Panel>().panelMaterial;
        cube.name = "P";
        cube.tag = "Modul";
        cube.layer = 8;
        // Parented last so the world placement set above is kept.
        cube.transform.parent = cubeOrigin.transform;

        // The Panel fields on cube are written after this call, so these values are the ones left
        // in place.
        Panel.addPanelData(cube, cubeOrigin);

        cube.GetComponent<Panel>().GoParent = this.cubeOrigin;
        cube.GetComponent<Panel>().panelW = cubeOrigin.GetComponent<Panel>().panelW;
        cube.GetComponent<Panel>().panelH = cubeOrigin.GetComponent<Panel>().panelH;
        cube.GetComponent<Panel>().panelD = cubeOrigin.GetComponent<Panel>().panelD;
        cube.GetComponent<Panel>().panelMat = cubeOrigin.GetComponent<Panel>().panelMat;
        cube.GetComponent<Panel>().parentModulName = "P";
        cube.GetComponent<Panel>().panelMaterial = this.cubeOrigin.GetComponent<Panel>().panelMaterial;
        cube.GetComponent<Panel>().GoParent = this.cubeOrigin;
        cube.GetComponent<Panel>().panelDirection = this.cubeOrigin.GetComponent<Panel>().panelDirection;
        cube.GetComponent<Panel>().panelMaterialDirection = this.cubeOrigin.GetComponent<Panel>().panelMaterialDirection;
    }
}
