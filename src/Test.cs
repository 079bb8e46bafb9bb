/*
 * Groups scene modules into blocks and resizes a whole block by spreading a change in width,
 * height or depth over its modules. BlockModul works across two calls. The first call, made while
 * startAddBlock is false, picks or builds a block root and stores it in the static BlockParent.
 * The second call, made once startAddBlock is true, attaches the current selection to that root
 * and resets the flags. UnBlockModul and EditBlockMode undo the parenting or lift it for a while,
 * and EditBlockMode also recolours this object's Button. The three ChangeBlock methods read the
 * block from MAIN.GOsellectedBlock and point MAIN.GOsellected at each module before handing it to
 * a resize helper; they call FindBlockDimension before and after, so the block Panel's size,
 * centre, BlockX1 and BlockY1 match the moved modules.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// All state apart from the button colour is static, so every Test instance shares one block in
/// progress and one edit mode.
/// </summary>
public class Test : MonoBehaviour
{
    /// <summary>
    /// Root that the second BlockModul call attaches selections to. The first call sets it, either
    /// to an existing root or to a newly built one, and it keeps that value between calls.
    /// </summary>
    public static GameObject BlockParent;

    /// <summary>
    /// While true, block members have been unparented by EditBlockMode; BlockModul and UnBlockModul
    /// read it to decide whether to reparent, destroy or only unlink.
    /// </summary>
    public static bool editBlockMode = false;

    private GameObject btnEditBlock;

    /// <summary>
    /// Set by the first BlockModul call when it builds a fresh root; the second call then reparents
    /// under BlockParent even while editBlockMode is on, and clears it.
    /// </summary>
    public static bool createNewBlock;

    /// <summary>
    /// Raised at the end of the first BlockModul phase and lowered at the end of the second.
    /// </summary>
    public static bool selectModulAddBlock = false;

    public static bool startAddBlock = false;

    /// <summary>
    /// Cleared at the start of the first BlockModul phase and at the end of the second, so each
    /// grouping starts with an empty list.
    /// </summary>
    public static List<GameObject> listModulAddBlock = new List<GameObject>();

    /// <summary>
    /// A single call runs at most one phase, because the first branch never sets startAddBlock and
    /// the second if is then skipped. Both phases need MAIN.GOsellected to carry a Panel whose
    /// GoParent carries a Panel and a ParentChild, or the chained GetComponent calls throw.
    /// </summary>
    public void BlockModul()
    {
        if (startAddBlock == false)
        {
            if (listModulAddBlock != null)
            {
                listModulAddBlock.Clear();
            }

            // A selection that is already in a block reuses that block: the root is two links up,
            // at the GoParent of the selection's GoParent.
            if (MAIN.GOsellected.GetComponent<Panel>().isBlock == true)
            {
                BlockParent = MAIN.GOsellected.GetComponent<Panel>().GoParent.GetComponent<Panel>().GoParent;
                selectModulAddBlock = true;
            }
            else if (MAIN.GOsellected.GetComponent<Panel>().isBlock == false)
            {
                // With no block yet, an empty root is built and marked as the top of a hierarchy:
                // isParent set, isChild cleared, and parentID set to its own instance ID.
                // UnBlockModul and EditBlockMode find roots and members by the "ParentModul" tag.
                GameObject Block = new GameObject();
                // Appending the instance ID keeps the names of roots created in one run distinct.
                Block.name = "Block" + Block.GetInstanceID();
                Block.tag = "ParentModul";
                Block.AddComponent<Panel>().isBlock = true;
                // "BlockRoot" marks the root itself; UnBlockModul and EditBlockMode test for this
                // name to treat the root differently from members.
                Block.GetComponent<Panel>().BlockName = "BlockRoot";
                Block.AddComponent<ParentChild>().isParent = true;
                Block.GetComponent<ParentChild>().isChild = false;
                Block.GetComponent<ParentChild>().parentID = Block.GetInstanceID();
                Block.AddComponent<Frame>();

                // Storing the root now lets the second phase reach it after the selection has
                // changed.
                BlockParent = Block;
                MAIN.GOsellected.GetComponent<Panel>().isBlock = true;

                // Both the selected object and its GoParent are flagged as block members;
                // UnBlockModul and EditBlockMode test the selected object's flag before doing
                // anything.
                MAIN.GOsellected.GetComponent<Panel>().GoParent.GetComponent<Panel>().isBlock = true;


                // The link is made twice: once as the Panel.GoParent field, which EditBlockMode
                // later uses to rebuild parenting, and once as the real transform parent.
                MAIN.GOsellected.GetComponent<Panel>().GoParent.GetComponent<Panel>().GoParent = BlockParent;
                MAIN.GOsellected.GetComponent<Panel>().GoParent.transform.parent = BlockParent.transform;

                // The GoParent becomes both parent and child, and its childID records the root's
                // instance ID, the same value the root holds as parentID.
                MAIN.GOsellected.GetComponent<Panel>().GoParent.GetComponent<ParentChild>().isParent = true;
                MAIN.GOsellected.GetComponent<Panel>().GoParent.GetComponent<ParentChild>().isChild = true;
                MAIN.GOsellected.GetComponent<Panel>().GoParent.GetComponent<ParentChild>().childID =
                    Block.GetInstanceID();

                // Sizes the new root at once, so its Panel holds the bounds of its first member
                // before any other module joins.
                FindBlockDimension(Block);

                selectModulAddBlock = true;
                createNewBlock = true;
            }
        }

        if (startAddBlock == true)
        {
            // Second phase: the object now selected is linked to the stored root in the same way
            // that the first phase linked the first member.
            MAIN.GOsellected.GetComponent<Panel>().GoParent.GetComponent<Panel>().GoParent = BlockParent;
            MAIN.GOsellected.GetComponent<Panel>().GoParent.GetComponent<Panel>().isBlock = true;
            MAIN.GOsellected.GetComponent<Panel>().isBlock = true;

            // In edit mode the members stay unparented, so the transform link is made only for a
            // freshly built root or outside edit mode. The Panel.GoParent link above is made in
            // every case, so leaving edit mode can restore the parenting.
            if (createNewBlock == true || editBlockMode == false)
            {
                if (BlockParent != null)
                {
                    MAIN.GOsellected.GetComponent<Panel>().GoParent.transform.parent = BlockParent.transform;
                }
            }

            // With no stored root the flags above are still set and everything is reset below, but
            // there is no ParentChild link and no resize.
            if (BlockParent != null)
            {
                MAIN.GOsellected.GetComponent<Panel>().GoParent.GetComponent<ParentChild>().isParent = true;
                MAIN.GOsellected.GetComponent<Panel>().GoParent.GetComponent<ParentChild>().isChild = true;
                MAIN.GOsellected.GetComponent<Panel>().GoParent.GetComponent<ParentChild>().childID =
                    BlockParent.GetInstanceID();

                FindBlockDimension(BlockParent);
            }

            // Clearing every flag returns BlockModul to its first phase for the next call.
            startAddBlock = false;
            selectModulAddBlock = false;
            createNewBlock = false;

            listModulAddBlock.Clear();
        }
    }

    /// <summary>
    /// Outside edit mode this dissolves MAIN.GOsellectedBlock; in edit mode it only unlinks the
    /// selection from its block. In every case the selection globals are cleared at the end.
    /// MAIN.GOsellected must carry a Panel with a non-null GoParent, since both tests read through
    /// it.
    /// </summary>
    public void UnBlockModul()
    {
        if (editBlockMode == false && MAIN.GOsellected.GetComponent<Panel>().isBlock == true &&
            MAIN.GOsellected.GetComponent<Panel>().GoParent.transform.parent != null)
        {
            // The true argument includes inactive children; the array also holds the block's own
            // transform.
            Transform[] components2 = MAIN.GOsellectedBlock.GetComponentsInChildren<Transform>(true);
            foreach (Transform tr in components2)
            {
                // Only tagged objects whose Panel.GoParent is this block are released, and each
                // tagged object needs a Panel.
                if (tr.tag == "ParentModul")
                {
                    if (tr.GetComponent<Panel>().GoParent == MAIN.GOsellectedBlock)
                    {
                        tr.transform.parent = null;
                        tr.GetComponent<Panel>().GoParent = null;
                        tr.GetComponent<Panel>().isBlock = false;

                        // For a released member that is not a root, the block flag of its first
                        // child is also cleared; GetChild(0) fails if that member has no child.
                        if (tr.GetComponent<Panel>().BlockName != "BlockRoot")
                        {
                            tr.transform.GetChild(0).GetComponent<Panel>().isBlock = false;
                        }
                    }
                }
            }

            // The selection's own flags are cleared only when its grandparent link points at this
            // block, so a selection in another block keeps its flags.
            if (MAIN.GOsellected.GetComponent<Panel>().GoParent.GetComponent<Panel>().GoParent ==
                MAIN.GOsellectedBlock)
            {
                MAIN.GOsellected.GetComponent<Panel>().isBlock = false;
                MAIN.GOsellected.GetComponent<Panel>().GoParent.GetComponent<Panel>().GoParent = null;
            }

            // Unity destroys the object at the end of the frame. The members released above are no
            // longer its children by then, so they are not destroyed with it.
            Destroy(MAIN.GOsellectedBlock);
        }

        // In edit mode the members are already unparented, so only the selection's links and flags
        // are cleared and the block root stays.
        if (editBlockMode == true && MAIN.GOsellected.GetComponent<Panel>().isBlock == true &&
            MAIN.GOsellected.GetComponent<Panel>().GoParent.transform.parent == null)
        {
            MAIN.GOsellected.GetComponent<Panel>().GoParent.GetComponent<Panel>().GoParent = null;
            MAIN.GOsellected.GetComponent<Panel>().isBlock = false;
            MAIN.GOsellected.GetComponent<Panel>().GoParent.GetComponent<Panel>().isBlock = false;
        }

        MAIN._issellected = false;
        MAIN.GOsellectedBlock = null;
    }

    /// <summary>
    /// Toggles edit mode. Entering detaches the block's members so they can be moved on their own;
    /// leaving reattaches each one under the object its Panel.GoParent names. The colour of the
    /// Button on this GameObject shows the state, so this component must share its object with a
    /// Button.
    /// </summary>
    public void EditBlockMode()
    {
        // Collected before the branch but used only when leaving edit mode. FindGameObjectsWithTag
        // returns active objects only, so an inactive member is not reattached.
        GameObject[] ListBlock = GameObject.FindGameObjectsWithTag("ParentModul");
        if (editBlockMode == false && MAIN.GOsellected.GetComponent<Panel>().isBlock == true &&
            MAIN.GOsellected.GetComponent<Panel>().GoParent.transform.parent != null)
        {
            Transform[] components2 = MAIN.GOsellectedBlock.GetComponentsInChildren<Transform>(true);
            foreach (Transform tr in components2)
            {
                // There is no tag check here, so every transform under the block, the root
                // included, must carry a Panel.
                if (tr.GetComponent<Panel>().GoParent == MAIN.GOsellectedBlock)
                {
                    tr.transform.parent = null;
                }
            }

            // Writes the name of the block being opened to the Unity console.
            print("GoBlock.name=" + MAIN.GOsellectedBlock.name);
            editBlockMode = true;
            // ColorBlock is a struct, so it is copied, edited and assigned back; without the
            // assignment the Button would keep its old colours.
            ColorBlock cb = GetComponent<Button>().colors;
            cb.normalColor = Color.green;
            cb.highlightedColor = Color.green;

            GetComponent<Button>().colors = cb;
            // Unlike the leaving branch, this one keeps GOsellectedBlock.
            MAIN._issellected = false;
        }
        else if (editBlockMode == true && MAIN.GOsellected.GetComponent<Panel>().isBlock == true)
        {
            // Leaving needs only the selection to be a block member. The transform test used when
            // entering is dropped because the members are unparented at this point.
            foreach (GameObject gBlock in ListBlock)
            {
                // Roots are skipped. For every other tagged object, the root of its hierarchy is
                // reparented under the GoParent recorded in that root's Panel, which restores the
                // links removed when edit mode was entered.
                if (gBlock.GetComponent<Panel>().BlockName != "BlockRoot")
                {
                    if (gBlock.transform.root.GetComponent<Panel>().GoParent != null)
                    {
                        gBlock.transform.root.transform.parent =
                            gBlock.transform.root.GetComponent<Panel>().GoParent.transform;
                    }
                }
            }

            editBlockMode = false;
            ColorBlock cb = GetComponent<Button>().colors;
            cb.normalColor = Color.white;
            cb.highlightedColor = Color.white;

            GetComponent<Button>().colors = cb;
            MAIN._issellected = false;
            MAIN.GOsellectedBlock = null;
        }

        ListBlock = null;
    }


    /// <summary>
    /// Sets the block's width to txt divided by 1000 and shares the difference, BW, among the
    /// modules in proportion to their width. Work runs in a fixed order: mark quarter-turned
    /// modules, mark neighbours for stretching, resize and shift every module, apply the stretches,
    /// then measure again. float.Parse uses the current culture and throws on null or non-numeric
    /// text.
    /// </summary>
    public void ChangeBlockW(string txt)
    {
        FindBlockDimension(MAIN.GOsellectedBlock);

        // Right edge of the block. A module whose right edge lies within 0.002 of it counts as
        // touching the right side.
        float PX2BlockMax = MAIN.GOsellectedBlock.GetComponent<Panel>().X +
                            MAIN.GOsellectedBlock.GetComponent<Panel>().panelW / 2;
        // Example: panelW 1.2 and txt "1500" give BW = 1.5 - 1.2 = 0.3. A negative BW shrinks the
        // block.
        float BW = float.Parse(txt) / 1000 -
                   MAIN.GOsellectedBlock.GetComponent<Panel>().panelW;
        // Half of the narrowest left-edge module's share of BW. It stays 0 when no module touches
        // the left edge, and then the proportional shift below is 0 for every module.
        float changeBlockDeltaX = 0;
        // Running minimum of left-edge module widths. It starts at the block width, so the first
        // left-edge module always qualifies.
        float PW = MAIN.GOsellectedBlock.GetComponent<Panel>().panelW;

        // Captured once; every later loop in this call walks this same array.
        Transform[] componentsInBlock = MAIN.GOsellectedBlock.GetComponentsInChildren<Transform>(true);

        foreach (Transform tr in componentsInBlock)
        {
            // Objects on layer 9 that are not tagged "Osnap" are treated as modules in every loop
            // here, and each needs a Renderer and a Panel.
            if (tr.gameObject.layer == 9)
            {
                if (tr.tag != "Osnap")
                {
                    // A quarter turn is matched only for these four exact angle values.
                    if (tr.GetComponent<Panel>().modulRotateAngle == 90 ||
                        tr.GetComponent<Panel>().modulRotateAngle == -270 ||
                        tr.GetComponent<Panel>().modulRotateAngle == -90 ||
                        tr.GetComponent<Panel>().modulRotateAngle == 270)
                    {
                        // Each quarter-turned module gets a PanelTemp with modulFixTempW set; the
                        // later passes add a PanelTemp only where none is found.
                        tr.gameObject.AddComponent<PanelTemp>();
                        tr.gameObject.GetComponent<PanelTemp>().modulFixTempW = true;
                    }
                }
            }
        }

        // Marks stretch work only; no module is resized or moved in this loop.
        foreach (Transform tr in componentsInBlock)
        {
            if (tr.gameObject.layer == 9)
            {
                if (tr.tag != "Osnap")
                {
                    #region ===================Поиск модулей, которых нужно удлинить

                    // Edges are the transform position plus or minus half the world-space Renderer
                    // bounds, so they match the drawn box only when the pivot sits at its centre.
                    // Y1 is the top edge and Y2 the bottom.
                    float X1 = tr.transform.position.x - tr.GetComponent<Renderer>().bounds.size.x / 2;
                    float X2 = tr.transform.position.x + tr.GetComponent<Renderer>().bounds.size.x / 2;
                    float Y1 = tr.transform.position.y + tr.GetComponent<Renderer>().bounds.size.y / 2;
                    float Y2 = tr.transform.position.y - tr.GetComponent<Renderer>().bounds.size.y / 2;

                    float PX2Block = PX2BlockMax - X2;
                    float X1Block = MAIN.GOsellectedBlock.GetComponent<Panel>().X -
                                    MAIN.GOsellectedBlock.GetComponent<Panel>().panelW / 2;

                    // Example: block panelW 1.0, BW 0.2 and a 0.4-wide module on the left edge
                    // give rBW 0.4 and changeBlockDeltaX = 0.2 * 0.4 / 2 = 0.04. A narrower
                    // left-edge module found later replaces it, so the narrowest one wins.
                    if (X1 <= X1Block + 0.002f)
                    {
                        if (tr.GetComponent<Renderer>().bounds.size.x <= PW)
                        {
                            float rBW = tr.GetComponent<Renderer>().bounds.size.x /
                                        MAIN.GOsellectedBlock.GetComponent<Panel>().panelW;
                            changeBlockDeltaX = BW * rBW / 2;
                            PW = tr.GetComponent<Renderer>().bounds.size.x;
                        }
                    }

                    #endregion


                    #region==================стретч слева====================

                    // A module that keeps its width, through FixW or a quarter turn, passes its
                    // share of BW to the modules on its right, which grow on their left side
                    // instead.
                    if (tr.GetComponent<Panel>().FixW == true ||
                        tr.GetComponent<Panel>().modulRotateAngle == 90 ||
                        tr.GetComponent<Panel>().modulRotateAngle == -270 ||
                        tr.GetComponent<Panel>().modulRotateAngle == -90 ||
                        tr.GetComponent<Panel>().modulRotateAngle == 270)
                    {
                        // Example: a 0.3-wide fixed module in a 1.0 block with BW 0.2 passes on
                        // 0.2 * 0.3 = 0.06.
                        float rWchangelBlock = tr.GetComponent<Renderer>().bounds.size.x /
                                               MAIN.GOsellectedBlock.GetComponent<Panel>().panelW;
                        float changeWleftBlock = BW * rWchangelBlock;

                        foreach (Transform tr1 in componentsInBlock)
                        {
                            if (tr1.gameObject.layer == 9)
                            {
                                if (tr1.tag != "Osnap")
                                {
                                    #region поиск элементов чтобы увеличить их ширину

                                    float X1S = tr1.transform.position.x - tr1.GetComponent<Renderer>().bounds.size.x / 2;
                                    float X2S = tr1.transform.position.x + tr1.GetComponent<Renderer>().bounds.size.x / 2;
                                    float Y1S = tr1.transform.position.y + tr1.GetComponent<Renderer>().bounds.size.y / 2;
                                    float Y2S = tr1.transform.position.y - tr1.GetComponent<Renderer>().bounds.size.y / 2;

                                    // A neighbour qualifies when its left edge lies within 0.002
                                    // of this module's right edge. The module itself does not
                                    // match unless it is that narrow.
                                    float deltaX2L = X2 - X1S;
                                    if (Mathf.Abs(deltaX2L) <= 0.002f)
                                    {
                                        tr1.gameObject.AddComponent<PanelTemp>();
                                        tr1.gameObject.GetComponent<PanelTemp>().modulStretchLeft = true;
                                        // The share is stored for the stretch-left pass, so the
                                        // neighbour's extra width and shift are applied only after
                                        // every module has gone through the resize loop.
                                        tr1.gameObject.GetComponent<PanelTemp>().modulStretchLeftK = changeWleftBlock;
                                    }

                                    #endregion
                                }
                            }
                        }
                    }

                    #endregion


                    #region==================стретч справа====================

                    // The right-side case also needs this module's right edge on the block's right
                    // edge. Neighbours whose right edge meets its left edge are then marked to
                    // grow on their right.
                    if (tr.GetComponent<Panel>().FixW == true ||
                        tr.GetComponent<Panel>().modulRotateAngle == 90 ||
                        tr.GetComponent<Panel>().modulRotateAngle == -270 ||
                        tr.GetComponent<Panel>().modulRotateAngle == -90 ||
                        tr.GetComponent<Panel>().modulRotateAngle == 270)
                    {
                        float rWchangeRBlock = tr.GetComponent<Renderer>().bounds.size.x /
                                               MAIN.GOsellectedBlock.GetComponent<Panel>().panelW;
                        float changeWRBlock = BW * rWchangeRBlock;

                        if (Mathf.Abs(PX2Block) <= 0.002f)
                        {
                            foreach (Transform tr1 in componentsInBlock)
                            {
                                if (tr1.gameObject.layer == 9)
                                {
                                    if (tr1.tag != "Osnap")
                                    {
                                        #region поиск элементов чтобы увеличить их ширину

                                        float X1S = tr1.transform.position.x -
                                                    tr1.GetComponent<Renderer>().bounds.size.x / 2;
                                        float X2S = tr1.transform.position.x +
                                                    tr1.GetComponent<Renderer>().bounds.size.x / 2;
                                        float Y1S = tr1.transform.position.y +
                                                    tr1.GetComponent<Renderer>().bounds.size.y / 2;
                                        float Y2S = tr1.transform.position.y -
                                                    tr1.GetComponent<Renderer>().bounds.size.y / 2;

                                        // Example: a fixed module from 0.7 to 1.0 on a 1.0-wide
                                        // block marks a neighbour ending at 0.699, since |0.7 -
                                        // 0.699| is within 0.002.
                                        float deltaX2R = X1 - X2S;

                                        if (Mathf.Abs(deltaX2R) <= 0.002f)
                                        {
                                            tr1.gameObject.AddComponent<PanelTemp>();
                                            tr1.gameObject.GetComponent<PanelTemp>().modulStretchRight = true;
                                            tr1.gameObject.GetComponent<PanelTemp>().modulStretchRightK = changeWRBlock;

                                            print("find modul need stret right");
                                        }

                                        #endregion
                                    }
                                }
                            }
                        }
                    }

                    #endregion
                }
            }
        }

        // Resizes and shifts every module once, using the block geometry measured at the start of
        // the method.
        foreach (Transform tr in componentsInBlock)
        {
            if (tr.gameObject.layer == 9)
            {
                if (tr.tag != "Osnap")
                {
                    #region Если ШИРИНА панели !!!ФИКСИРОВАНАЯ!!! то надо поставить её позицию чтобы ,относительно сторон блока,их относительное положение не изменялось

                    float X1 = tr.transform.position.x - tr.GetComponent<Renderer>().bounds.size.x / 2;
                    float X2 = tr.transform.position.x + tr.GetComponent<Renderer>().bounds.size.x / 2;
                    float Y1 = tr.transform.position.y + tr.GetComponent<Renderer>().bounds.size.y / 2;
                    float Y2 = tr.transform.position.y - tr.GetComponent<Renderer>().bounds.size.y / 2;

                    float PX2Block = PX2BlockMax - X2;
                    // BlockX1 is the smallest distance from the block's left edge to a module
                    // centre, as FindBlockDimension records it.
                    float X1Block = MAIN.GOsellectedBlock.GetComponent<Panel>().BlockX1;
                    // Distance of this module's centre from the block's left edge.
                    float changeRBlock = tr.transform.position.x -
                                         (MAIN.GOsellectedBlock.GetComponent<Panel>().X -
                                          MAIN.GOsellectedBlock.GetComponent<Panel>().panelW / 2);

                    float rWchange = tr.GetComponent<Renderer>().bounds.size.x /
                                     MAIN.GOsellectedBlock.GetComponent<Panel>().panelW;

                    // Multiplying by 1000 returns to the scale in which txt was read. Example: a
                    // 0.4-wide module in a 1.0 block with BW 0.2 gets (0.4 + 0.08) * 1000, that is
                    // "480".
                    string WnewModul =
                        ((tr.GetComponent<Renderer>().bounds.size.x + BW * rWchange) * 1000).ToString();

                    // The selection globals are pointed at this module just before the helper
                    // call, and they are left on the last module handled when the method returns.
                    MAIN._issellected = true;
                    MAIN.GOsellected = tr.gameObject;

                    // Only unrotated modules without FixW are resized in this loop. Quarter-turned
                    // and fixed-width modules keep their width here, and their share reaches their
                    // neighbours through the stretch passes.
                    if (tr.GetComponent<Panel>().modulRotateAngle == 0 ||
                        tr.GetComponent<Panel>().modulRotateAngle == 180 ||
                        tr.GetComponent<Panel>().modulRotateAngle == -180)
                    {
                        if (MAIN.GOsellected.GetComponent<Panel>().FixW == false)
                        {
                            // AddComponent attaches a new ChangeTempW to this GameObject on every
                            // call before invoking it.
                            gameObject.AddComponent<ChangeTempW>().ChangeTemplateModulW(WnewModul);
                        }
                    }

                    float beR = BW * rWchange;

                    // The shift grows with distance from the left edge. With BlockX1 0.2 and
                    // changeBlockDeltaX 0.04, a centre 0.6 from the edge moves 0.6 * 0.04 / 0.2 =
                    // 0.12.
                    float changeNewR = changeRBlock * changeBlockDeltaX / X1Block;

                    // Passes for modules whose centre is no more than 0.005 to the left of the
                    // leftmost module centre recorded in BlockX1.
                    if (tr.transform.position.x + 0.005f >
                        MAIN.GOsellectedBlock.GetComponent<Panel>().X -
                        MAIN.GOsellectedBlock.GetComponent<Panel>().panelW / 2 + X1Block &&
                        tr.transform.position.x + 0.005f >
                        MAIN.GOsellectedBlock.GetComponent<Panel>().X -
                        MAIN.GOsellectedBlock.GetComponent<Panel>().panelW / 2 + X1Block)
                    {
                        if (tr.GetComponent<Panel>().modulRotateAngle == 0 ||
                            tr.GetComponent<Panel>().modulRotateAngle == 180 ||
                            tr.GetComponent<Panel>().modulRotateAngle == -180)
                        {
                            // A fixed-width module on the right edge moves right by half its
                            // share; every other unrotated module moves left by half its share.
                            // Example: the 0.4-wide left module above shifts by 0.04 - 0.08 / 2 =
                            // 0.
                            if (tr.GetComponent<Panel>().FixW == true && Mathf.Abs(PX2Block) <= 0.002f)
                            {
                                MAIN.GOsellected.transform.position = new Vector3(
                                    MAIN.GOsellected.transform.position.x + changeNewR + beR / 2,
                                    MAIN.GOsellected.transform.position.y,
                                    MAIN.GOsellected.transform.position.z);
                            }
                            else
                            {
                                MAIN.GOsellected.transform.position = new Vector3(
                                    MAIN.GOsellected.transform.position.x + changeNewR - beR / 2,
                                    MAIN.GOsellected.transform.position.y, MAIN.GOsellected.transform.position.z);
                            }
                        }

                        if (tr.GetComponent<Panel>().modulRotateAngle == 90 ||
                            tr.GetComponent<Panel>().modulRotateAngle == -270 ||
                            tr.GetComponent<Panel>().modulRotateAngle == -90 ||
                            tr.GetComponent<Panel>().modulRotateAngle == 270)
                        {
                            // Quarter-turned modules use the same split, decided only by whether
                            // they touch the right edge.
                            if (Mathf.Abs(PX2Block) <= 0.002f)
                            {
                                MAIN.GOsellected.transform.position = new Vector3(
                                    MAIN.GOsellected.transform.position.x + changeNewR + beR / 2,
                                    MAIN.GOsellected.transform.position.y,
                                    MAIN.GOsellected.transform.position.z);
                            }
                            else
                            {
                                MAIN.GOsellected.transform.position = new Vector3(
                                    MAIN.GOsellected.transform.position.x + changeNewR - beR / 2,
                                    MAIN.GOsellected.transform.position.y, MAIN.GOsellected.transform.position.z);
                            }
                        }
                    }

                    #endregion
                }
            }
        }


        #region Если надо стретчить слева

        // After this loop every transform under the block, module or not, has at least one
        // PanelTemp. A marked module grows by its stored share and moves left by the same amount.
        // Its flag and share are then cleared, so a later call starts clean.
        foreach (Transform tr in componentsInBlock)
        {
            if (tr.GetComponent<PanelTemp>() == null)
            {
                tr.gameObject.AddComponent<PanelTemp>();
            }

            if (tr.GetComponent<PanelTemp>().modulStretchLeft == true)
            {
                if (tr.gameObject.layer == 9)
                {
                    if (tr.tag != "Osnap")
                    {
                        float X1 = tr.transform.position.x - tr.GetComponent<Renderer>().bounds.size.x / 2;
                        float X2 = tr.transform.position.x + tr.GetComponent<Renderer>().bounds.size.x / 2;
                        float Y1 = tr.transform.position.y + tr.GetComponent<Renderer>().bounds.size.y / 2;
                        float Y2 = tr.transform.position.y - tr.GetComponent<Renderer>().bounds.size.y / 2;

                        float WstretchK = tr.GetComponent<PanelTemp>().modulStretchLeftK;
                        string WnewModul =
                            ((tr.GetComponent<Renderer>().bounds.size.x + WstretchK) * 1000)
                            .ToString();

                        MAIN._issellected = true;
                        MAIN.GOsellected = tr.gameObject;

                        gameObject.AddComponent<ChangeTempW>().ChangeTemplateModulW(WnewModul);

                        // Example: a share of 0.06 turns a 0.3-wide neighbour into "360" and moves
                        // its position 0.06 to the left.
                        MAIN.GOsellected.transform.position = new Vector3(
                            MAIN.GOsellected.transform.position.x - WstretchK, MAIN.GOsellected.transform.position.y,
                            MAIN.GOsellected.transform.position.z);

                        tr.GetComponent<PanelTemp>().modulStretchLeft = false;
                        tr.GetComponent<PanelTemp>().modulStretchLeftK = 0;
                    }
                }
            }
        }

        #endregion

        #region Если надо стретчить справа

        // Works like the left pass, except that the position is not changed after the width
        // change.
        foreach (Transform tr in componentsInBlock)
        {
            if (tr.GetComponent<PanelTemp>() == null)
            {
                tr.gameObject.AddComponent<PanelTemp>();
            }

            if (tr.GetComponent<PanelTemp>().modulStretchRight == true)
            {
                if (tr.gameObject.layer == 9)
                {
                    if (tr.tag != "Osnap")
                    {
                        float X1 = tr.transform.position.x - tr.GetComponent<Renderer>().bounds.size.x / 2;
                        float X2 = tr.transform.position.x + tr.GetComponent<Renderer>().bounds.size.x / 2;
                        float Y1 = tr.transform.position.y + tr.GetComponent<Renderer>().bounds.size.y / 2;
                        float Y2 = tr.transform.position.y - tr.GetComponent<Renderer>().bounds.size.y / 2;

                        float WstretchK = tr.GetComponent<PanelTemp>().modulStretchRightK;
                        string WnewModul =
                            ((tr.GetComponent<Renderer>().bounds.size.x + WstretchK) * 1000)
                            .ToString();

                        MAIN._issellected = true;
                        MAIN.GOsellected = tr.gameObject;

                        gameObject.AddComponent<ChangeTempW>().ChangeTemplateModulW(WnewModul);

                        tr.GetComponent<PanelTemp>().modulStretchRight = false;
                        tr.GetComponent<PanelTemp>().modulStretchRightK = 0;
                    }
                }
            }
        }

        #endregion

        // Measures again so the block's Panel holds the size after every shift and stretch.
        FindBlockDimension(MAIN.GOsellectedBlock);
    }

    /// <summary>
    /// Height counterpart of ChangeBlockW: the Y axis replaces X, with the bottom edge in place of
    /// the left and the top in place of the right. Stretch marking here looks only at FixH and
    /// ignores rotation.
    /// </summary>
    public void ChangeBlockH(string txt)
    {
        FindBlockDimension(MAIN.GOsellectedBlock);

        float PY2BlockMax = MAIN.GOsellectedBlock.GetComponent<Panel>().Y +
                            MAIN.GOsellectedBlock.GetComponent<Panel>().panelH / 2;
        // Example: panelH 0.8 and txt "1000" give BH = 1.0 - 0.8 = 0.2.
        float BH = float.Parse(txt) / 1000 -
                   MAIN.GOsellectedBlock.GetComponent<Panel>().panelH;
        float changeBlockDeltaY = 0;
        float PH = MAIN.GOsellectedBlock.GetComponent<Panel>().panelH;

        Transform[] componentsInBlock = MAIN.GOsellectedBlock.GetComponentsInChildren<Transform>(true);


        foreach (Transform tr in componentsInBlock)
        {
            if (tr.gameObject.layer == 9)
            {
                if (tr.tag != "Osnap")
                {
                    #region ===================Поиск модулей, которых нужно удлинить

                    float X1 = tr.transform.position.x - tr.GetComponent<Renderer>().bounds.size.x / 2;
                    float X2 = tr.transform.position.x + tr.GetComponent<Renderer>().bounds.size.x / 2;
                    float Y1 = tr.transform.position.y + tr.GetComponent<Renderer>().bounds.size.y / 2;
                    float Y2 = tr.transform.position.y - tr.GetComponent<Renderer>().bounds.size.y / 2;

                    float PY2Block = PY2BlockMax - Y1;
                    float Y1Block = MAIN.GOsellectedBlock.GetComponent<Panel>().Y -
                                    MAIN.GOsellectedBlock.GetComponent<Panel>().panelH / 2;

                    // The narrowest-module test reads the Renderer height, while the ratio reads
                    // Panel.panelH. Example: a module 0.3 high at the bottom of a 0.8 block with
                    // BH 0.2 gives changeBlockDeltaY = 0.2 * 0.375 / 2 = 0.0375.
                    if (Y2 <= Y1Block + 0.002f)
                    {
                        if (tr.GetComponent<Renderer>().bounds.size.y <= PH)
                        {
                            float rBH = tr.GetComponent<Panel>().panelH /
                                        MAIN.GOsellectedBlock.GetComponent<Panel>().panelH;
                            changeBlockDeltaY = BH * rBH / 2;
                            PH = tr.GetComponent<Renderer>().bounds.size.y;
                        }
                    }

                    #endregion

                    #region==================стретч СНИЗУ====================

                    // Neighbours whose bottom edge meets the top edge of this FixH module are
                    // marked modulStretchBottom with its share; in the stretch-bottom pass they
                    // grow and move down.
                    if (tr.GetComponent<Panel>().FixH == true)
                    {
                        float rHchangelBlock = tr.GetComponent<Renderer>().bounds.size.y /
                                               MAIN.GOsellectedBlock.GetComponent<Panel>().panelH;
                        float changeHleftBlock = BH * rHchangelBlock;

                        foreach (Transform tr1 in componentsInBlock)
                        {
                            if (tr1.gameObject.layer == 9)
                            {
                                if (tr1.tag != "Osnap")
                                {
                                    #region поиск элементов чтобы увеличить их ширину

                                    float X1S = tr1.transform.position.x - tr1.GetComponent<Renderer>().bounds.size.x / 2;
                                    float X2S = tr1.transform.position.x + tr1.GetComponent<Renderer>().bounds.size.x / 2;
                                    float Y1S = tr1.transform.position.y + tr1.GetComponent<Renderer>().bounds.size.y / 2;
                                    float Y2S = tr1.transform.position.y - tr1.GetComponent<Renderer>().bounds.size.y / 2;

                                    float deltaY2L = Y1 - Y2S;
                                    if (Mathf.Abs(deltaY2L) <= 0.002f)
                                    {
                                        tr1.gameObject.AddComponent<PanelTemp>();
                                        tr1.gameObject.GetComponent<PanelTemp>().modulStretchBottom = true;
                                        tr1.gameObject.GetComponent<PanelTemp>().modulStretchBottomK =
                                            changeHleftBlock;
                                    }

                                    #endregion
                                }
                            }
                        }
                    }

                    #endregion

                    #region==================стретч СВЕРХУ====================

                    // Applies only when this module's top reaches the block's top; neighbours
                    // whose top meets its bottom are then marked modulStretchTop.
                    if (tr.GetComponent<Panel>().FixH == true)
                    {
                        if (Mathf.Abs(PY2Block) <= 0.002f)
                        {
                            float rHchangeRBlock = tr.GetComponent<Renderer>().bounds.size.y /
                                                   MAIN.GOsellectedBlock.GetComponent<Panel>().panelH;
                            float changeHRBlock = BH * rHchangeRBlock;

                            foreach (Transform tr1 in componentsInBlock)
                            {
                                if (tr1.gameObject.layer == 9)
                                {
                                    if (tr1.tag != "Osnap")
                                    {
                                        #region поиск элементов чтобы увеличить их ширину

                                        float X1S = tr1.transform.position.x -
                                                    tr1.GetComponent<Renderer>().bounds.size.x / 2;
                                        float X2S = tr1.transform.position.x +
                                                    tr1.GetComponent<Renderer>().bounds.size.x / 2;
                                        float Y1S = tr1.transform.position.y +
                                                    tr1.GetComponent<Renderer>().bounds.size.y / 2;
                                        float Y2S = tr1.transform.position.y -
                                                    tr1.GetComponent<Renderer>().bounds.size.y / 2;

                                        float deltaY2R = Y2 - Y1S;

                                        if (Mathf.Abs(deltaY2R) <= 0.002f)
                                        {
                                            tr1.gameObject.AddComponent<PanelTemp>();
                                            tr1.gameObject.GetComponent<PanelTemp>().modulStretchTop = true;
                                            tr1.gameObject.GetComponent<PanelTemp>().modulStretchTopK = changeHRBlock;
                                        }

                                        #endregion
                                    }
                                }
                            }
                        }
                    }

                    #endregion
                }
            }
        }


        // Resizes and shifts every module vertically, using the geometry measured at the start of
        // the method.
        foreach (Transform tr in componentsInBlock)
        {
            if (tr.gameObject.layer == 9)
            {
                if (tr.tag != "Osnap")
                {
                    #region Если ВЫСОТА панели !!!ФИКСИРОВАНАЯ!!! то надо поставить её позицию чтобы ,относительно сторон блока,их относительное положение не изменялось

                    float X1 = tr.transform.position.x - tr.GetComponent<Renderer>().bounds.size.x / 2;
                    float X2 = tr.transform.position.x + tr.GetComponent<Renderer>().bounds.size.x / 2;
                    float Y1 = tr.transform.position.y + tr.GetComponent<Renderer>().bounds.size.y / 2;
                    float Y2 = tr.transform.position.y - tr.GetComponent<Renderer>().bounds.size.y / 2;

                    float PY2Block = PY2BlockMax - Y1;
                    // BlockY1 is the smallest distance from the block's bottom to a module centre.
                    float Y1Block = MAIN.GOsellectedBlock.GetComponent<Panel>().BlockY1;
                    float changeBBlock = tr.transform.position.y -
                                         (MAIN.GOsellectedBlock.GetComponent<Panel>().Y -
                                          MAIN.GOsellectedBlock.GetComponent<Panel>().panelH / 2);

                    float rHchange = tr.GetComponent<Renderer>().bounds.size.y /
                                     MAIN.GOsellectedBlock.GetComponent<Panel>().panelH;
                    string HnewModul =
                        ((tr.GetComponent<Renderer>().bounds.size.y + BH * rHchange) * 1000).ToString();

                    MAIN._issellected = true;
                    MAIN.GOsellected = tr.gameObject;

                    // Unrotated modules without FixH are resized here. Quarter-turned modules are
                    // resized by height below whatever their FixH says.
                    if (tr.GetComponent<Panel>().modulRotateAngle == 0 ||
                        tr.GetComponent<Panel>().modulRotateAngle == 180 ||
                        tr.GetComponent<Panel>().modulRotateAngle == -180)
                    {
                        if (MAIN.GOsellected.GetComponent<Panel>().FixH == false)
                        {
                            gameObject.AddComponent<ChangeModulH>().ChangeTemplateModulH(HnewModul);
                        }
                    }

                    if (tr.GetComponent<Panel>().modulRotateAngle == 90 ||
                        tr.GetComponent<Panel>().modulRotateAngle == -270 ||
                        tr.GetComponent<Panel>().modulRotateAngle == -90 ||
                        tr.GetComponent<Panel>().modulRotateAngle == 270)
                    {
                        gameObject.AddComponent<ChangeModulH>().ChangeTemplateModulH(HnewModul);
                    }

                    float beB = BH * rHchange;

                    // Example: BlockY1 0.15, changeBlockDeltaY 0.0375 and a centre 0.45 above the
                    // bottom give 0.45 * 0.0375 / 0.15 = 0.1125.
                    float changeNewB = changeBBlock * changeBlockDeltaY / Y1Block;


                    if (tr.transform.position.y + 0.005f >
                        MAIN.GOsellectedBlock.GetComponent<Panel>().Y -
                        MAIN.GOsellectedBlock.GetComponent<Panel>().panelH / 2 + Y1Block && tr.transform.position.y +
                        0.005f > MAIN.GOsellectedBlock.GetComponent<Panel>().Y -
                        MAIN.GOsellectedBlock.GetComponent<Panel>().panelH / 2 + Y1Block)
                    {
                        if (tr.GetComponent<Panel>().modulRotateAngle == 0 ||
                            tr.GetComponent<Panel>().modulRotateAngle == 180 ||
                            tr.GetComponent<Panel>().modulRotateAngle == -180)
                        {
                            // A FixH module at the top moves up by half its share. Every other
                            // module that passes the test, quarter-turned ones included, moves
                            // down by half its share on top of the proportional term.
                            if (tr.GetComponent<Panel>().FixH == true && Mathf.Abs(PY2Block) <= 0.002f)
                            {
                                MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x,
                                    MAIN.GOsellected.transform.position.y + changeNewB + beB / 2,
                                    MAIN.GOsellected.transform.position.z);
                            }
                            else
                            {
                                MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x,
                                    MAIN.GOsellected.transform.position.y + changeNewB - beB / 2,
                                    MAIN.GOsellected.transform.position.z);
                            }
                        }

                        if (tr.GetComponent<Panel>().modulRotateAngle == 90 ||
                            tr.GetComponent<Panel>().modulRotateAngle == -270)
                        {
                            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x,
                                MAIN.GOsellected.transform.position.y + changeNewB - beB / 2,
                                MAIN.GOsellected.transform.position.z);
                        }

                        if (tr.GetComponent<Panel>().modulRotateAngle == -90 ||
                            tr.GetComponent<Panel>().modulRotateAngle == 270)
                        {
                            MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x,
                                MAIN.GOsellected.transform.position.y + changeNewB - beB / 2,
                                MAIN.GOsellected.transform.position.z);
                        }
                    }

                    #endregion
                }
            }
        }


        #region Если надо стретчить снизу

        // Each marked module grows by its stored share and moves down by the same amount, after
        // which its flag and share are cleared. Every transform under the block ends this loop
        // with a PanelTemp.
        foreach (Transform tr in componentsInBlock)
        {
            if (tr.GetComponent<PanelTemp>() == null)
            {
                tr.gameObject.AddComponent<PanelTemp>();
            }

            if (tr.GetComponent<PanelTemp>().modulStretchBottom == true)
            {
                if (tr.gameObject.layer == 9)
                {
                    if (tr.tag != "Osnap")
                    {
                        float X1 = tr.transform.position.x - tr.GetComponent<Renderer>().bounds.size.x / 2;
                        float X2 = tr.transform.position.x + tr.GetComponent<Renderer>().bounds.size.x / 2;
                        float Y1 = tr.transform.position.y + tr.GetComponent<Renderer>().bounds.size.y / 2;
                        float Y2 = tr.transform.position.y - tr.GetComponent<Renderer>().bounds.size.y / 2;

                        float HstretchK = tr.GetComponent<PanelTemp>().modulStretchBottomK;
                        string HnewModul =
                            ((tr.GetComponent<Renderer>().bounds.size.y + HstretchK) * 1000)
                            .ToString();

                        MAIN._issellected = true;
                        MAIN.GOsellected = tr.gameObject;

                        gameObject.AddComponent<ChangeModulH>().ChangeTemplateModulH(HnewModul);
                        MAIN.GOsellected.transform.position = new Vector3(MAIN.GOsellected.transform.position.x,
                            MAIN.GOsellected.transform.position.y - HstretchK, MAIN.GOsellected.transform.position.z);

                        tr.GetComponent<PanelTemp>().modulStretchBottom = false;
                        tr.GetComponent<PanelTemp>().modulStretchBottomK = 0;
                    }
                }
            }
        }

        #endregion

        #region Если надо стретчить СВЕРХУ

        // Works like the bottom pass, except that the position is not changed after the height
        // change.
        foreach (Transform tr in componentsInBlock)
        {
            if (tr.GetComponent<PanelTemp>() == null)
            {
                tr.gameObject.AddComponent<PanelTemp>();
            }

            if (tr.GetComponent<PanelTemp>().modulStretchTop == true)
            {
                if (tr.gameObject.layer == 9)
                {
                    if (tr.tag != "Osnap")
                    {
                        float X1 = tr.transform.position.x - tr.GetComponent<Renderer>().bounds.size.x / 2;
                        float X2 = tr.transform.position.x + tr.GetComponent<Renderer>().bounds.size.x / 2;
                        float Y1 = tr.transform.position.y + tr.GetComponent<Renderer>().bounds.size.y / 2;
                        float Y2 = tr.transform.position.y - tr.GetComponent<Renderer>().bounds.size.y / 2;

                        float HstretchK = tr.GetComponent<PanelTemp>().modulStretchTopK;
                        string HnewModul =
                            ((tr.GetComponent<Renderer>().bounds.size.y + HstretchK) * 1000)
                            .ToString();

                        MAIN._issellected = true;
                        MAIN.GOsellected = tr.gameObject;

                        gameObject.AddComponent<ChangeModulH>().ChangeTemplateModulH(HnewModul);

                        tr.GetComponent<PanelTemp>().modulStretchTop = false;
                        tr.GetComponent<PanelTemp>().modulStretchTopK = 0;
                    }
                }
            }
        }

        #endregion

        FindBlockDimension(MAIN.GOsellectedBlock);
    }

    /// <summary>
    /// Depth is not shared out: each module is made the selection and passed the same txt through
    /// infDchange.changeD, and the block is measured before and after.
    /// </summary>
    public void ChangeBlockD(string txt)
    {
        FindBlockDimension(MAIN.GOsellectedBlock);

        float BD = float.Parse(txt) / 1000 - MAIN.GOsellectedBlock.GetComponent<Panel>().panelD;

        Transform[] componentsInBlock = MAIN.GOsellectedBlock.GetComponentsInChildren<Transform>(true);
        foreach (Transform tr in componentsInBlock)
        {
            if (tr.gameObject.layer == 9)
            {
                if (tr.tag != "Osnap")
                {
                    MAIN._issellected = true;
                    MAIN.GOsellected = tr.gameObject;

                    gameObject.AddComponent<infDchange>().changeD(txt);
                }
            }
        }

        FindBlockDimension(MAIN.GOsellectedBlock);
    }

    /// <summary>
    /// Measures BLOCK from its children and writes its size, centre, BlockX1 and BlockY1 into its
    /// Panel. The other methods call it before reading those fields and again after moving modules.
    /// BLOCK must carry a Panel.
    /// </summary>
    public void FindBlockDimension(GameObject BLOCK)
    {
        //найти габариты, найти все элементы блока и найти крайние угловые положения, чтобы определить габарит блока
        float BlockW = 0;
        float BlockH = 0;
        float BlockD = 0;
        float BlockPX = 0;
        float BlockPY = 0;
        float BlockPZ = 0;

        float PB = 0;
        float PT = 0;
        float PL = 0;
        float PR = 0;
        float PF = 0;
        float PBk = 0;


        // The true argument includes inactive children, and the array also contains BLOCK's own
        // transform.
        Transform[] componentsInBlock = BLOCK.GetComponentsInChildren<Transform>(true);


        #region Определяем габарит базовой зоны

        // Seeds the minima and maxima from a real edge rather than from zero. When
        // several objects match, the last one in hierarchy order wins. Each one needs a Renderer,
        // or GetComponent returns null and the bounds access throws.
        foreach (Transform tr in componentsInBlock)
        {
            if (tr.name == "Zone" || tr.tag == "Modul")
            {
                float trY1 = tr.transform.position.y + tr.GetComponent<Renderer>().bounds.size.y / 2;
                float trY2 = tr.transform.position.y - tr.GetComponent<Renderer>().bounds.size.y / 2;
                float trX1 = tr.transform.position.x - tr.GetComponent<Renderer>().bounds.size.x / 2;
                float trX2 = tr.transform.position.x + tr.GetComponent<Renderer>().bounds.size.x / 2;
                float trZ1 = tr.transform.position.z - tr.GetComponent<Renderer>().bounds.size.z / 2;
                float trZ2 = tr.transform.position.z + tr.GetComponent<Renderer>().bounds.size.z / 2;


                // The "Modul" loop below then widens these to the full extents.
                PT = trY2;
                PL = trX1;
                PF = trZ1;
                PB = trY1;
                PR = trX2;
                PBk = trZ2;
            }
        }

        #endregion


        #region Определяем габарит каждого элемента

        // Only objects tagged "Modul" widen the box. A "Zone" object can seed the box above but is
        // never part of the min/max search.
        foreach (Transform tr in componentsInBlock)
        {
            if (tr.tag == "Modul")
            {
                float trY1 = tr.transform.position.y + tr.GetComponent<Renderer>().bounds.size.y / 2;
                float trY2 = tr.transform.position.y - tr.GetComponent<Renderer>().bounds.size.y / 2;
                float trX1 = tr.transform.position.x - tr.GetComponent<Renderer>().bounds.size.x / 2;
                float trX2 = tr.transform.position.x + tr.GetComponent<Renderer>().bounds.size.x / 2;
                float trZ1 = tr.transform.position.z - tr.GetComponent<Renderer>().bounds.size.z / 2;
                float trZ2 = tr.transform.position.z + tr.GetComponent<Renderer>().bounds.size.z / 2;


                // PB ends as the highest top edge and PT as the lowest bottom edge; on ties the
                // value is taken again with no effect.
                if (trY1 >= PB)
                {
                    PB = trY1;
                }

                if (trY2 <= PT)
                {
                    PT = trY2;
                }

                if (trX1 <= PL)
                {
                    PL = trX1;
                }

                if (trX2 >= PR)
                {
                    PR = trX2;
                }

                if (trZ1 <= PF)
                {
                    PF = trZ1;
                }

                if (trZ2 >= PBk)
                {
                    PBk = trZ2;
                }
            }
        }

        #endregion

        // Example: modules spanning x 0 to 0.4 and 0.4 to 1.0 give PL 0, PR 1.0, BlockW 1.0 and
        // BlockPX 0.5. With no "Zone" or "Modul" object everything stays 0, which gives a
        // zero-size block at the origin.
        BlockW = PR - PL;
        BlockH = PB - PT;
        BlockD = PBk - PF;

        BlockPX = PR - BlockW / 2;
        BlockPY = PB - BlockH / 2;
        BlockPZ = PBk - BlockD / 2;

        BLOCK.GetComponent<Panel>().panelW = BlockW;
        BLOCK.GetComponent<Panel>().panelH = BlockH;
        BLOCK.GetComponent<Panel>().panelD = BlockD;
        BLOCK.GetComponent<Panel>().X = BlockPX;
        BLOCK.GetComponent<Panel>().Y = BlockPY;
        BLOCK.GetComponent<Panel>().Z = BlockPZ;


        // These start at the full width and height and fall to the smallest centre offsets from
        // the left and bottom edges among layer 9 "Modul" objects. With no such object, BlockX1
        // and BlockY1 equal the block's width and height.
        float WBlockMin = BlockW;
        float HBlockMin = BlockH;

        foreach (Transform tr in componentsInBlock)
        {
            if (tr.tag == "Modul" && tr.gameObject.layer == 9)
            {
                // Example: with PL 0, a 0.4-wide module centred at 0.2 and another centred at 0.7
                // leave BlockX1 at 0.2.
                float deltaX = tr.transform.position.x - PL;
                float deltaY = tr.transform.position.y - PT;
                if (deltaX <= WBlockMin)
                {
                    WBlockMin = deltaX;
                }

                if (deltaY <= HBlockMin)
                {
                    HBlockMin = deltaY;
                }
            }
        }


        // ChangeBlockW and ChangeBlockH divide by these values when they scale each module's
        // proportional shift.
        BLOCK.GetComponent<Panel>().BlockX1 = WBlockMin;
        BLOCK.GetComponent<Panel>().BlockY1 = HBlockMin;
    }
}
