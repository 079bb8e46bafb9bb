/*
 * Groups selected items into a block: an invisible cube root whose scale and position are fitted
 * to the combined world bounds of its members. Adding takes two calls to BlockModul, driven by
 * static flags. The first call picks or creates the target root. Once startAddBlock is set, the
 * next call links the current selection to that root and resets the flags. UnBlockModul dissolves
 * a block, EditBlockMode detaches and reattaches members, and FindBlockDimension refits the root
 * after changes. Every method works on MAIN's current selection and expects each object involved
 * to carry a Panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Block : MonoBehaviour {
    /// <summary>
    /// While true, members stay detached from their root, so BlockModul skips reparenting and
    /// refitting for existing blocks.
    /// </summary>
    public static bool editBlockMode = false;
    /// <summary>
    /// Set once BlockModul has chosen a target root; cleared when the next selection is attached.
    /// </summary>
    public static bool selectModulAddBlock = false;
    public static bool startAddBlock = false;
    /// <summary>
    /// BlockModul clears it at both steps of an add.
    /// </summary>
    public static List<GameObject> listModulAddBlock = new List<GameObject>();
    /// <summary>
    /// Target root for the pending add, set in BlockModul's first step and read in its second.
    /// </summary>
    public static GameObject BlockParent;

    private GameObject btnEditBlock;
    /// <summary>
    /// True only between building a new root and attaching the next item, so that attach reparents
    /// and refits even in edit mode.
    /// </summary>
    public static bool createNewBlock = false;
    /// <summary>
    /// Only one step runs per call, because the first step never sets startAddBlock.
    /// </summary>
    public void BlockModul()
    {
        if (!startAddBlock)
        {
            if (listModulAddBlock != null)
            {
                listModulAddBlock.Clear();
            }
              // The selected item's GoParent has its own GoParent pointing at the block root, so
              // an item already in a block reuses that root as the target.
              if (MAIN.GOsellected.GetComponent<Panel>().isBlock)
            {
               BlockParent = MAIN.GOsellected.GetComponent<Panel>().GoParent.GetComponent<Panel>().GoParent;

                selectModulAddBlock = true;
            }
            else
            {
                if (!MAIN.GOsellected.GetComponent<Panel>().isBlock)
                {
                    // A cube primitive gives the root a transform whose scale can carry the block
                    // size; its renderer is hidden so only members show.
                    var BlockRoot = GameObject.CreatePrimitive(PrimitiveType.Cube);
                    BlockRoot.GetComponent<Renderer>().enabled = false;
                    // The instance ID keeps each root's name unique, and FindBlockDimension tells
                    // the root apart from members by name.
                    BlockRoot.name = "Block" + BlockRoot.GetInstanceID();
                    BlockRoot.tag = "ParentModul";
                    BlockRoot.AddComponent<Panel>().isBlock = true;
                    // The BlockName "BlockRoot" lets unblocking and edit-mode reattach skip the
                    // root.
                    BlockRoot.GetComponent<Panel>().BlockName = "BlockRoot";
                    BlockRoot.AddComponent<ParentChild>().isParent = true;
                    BlockRoot.GetComponent<ParentChild>().isChild = false;
                    BlockRoot.GetComponent<ParentChild>().parentID = BlockRoot.GetInstanceID();
                    BlockRoot.AddComponent<Frame>();
                    BlockParent = BlockRoot;
                    // FindBlockDimension later reparents by these GoParent references, so they
                    // must be set before it runs.
                    MAIN.GOsellected.GetComponent<Panel>().isBlock = true;
                    MAIN.GOsellected.GetComponent<Panel>().GoParent.GetComponent<Panel>().isBlock = true;
                    MAIN.GOsellected.GetComponent<Panel>().GoParent.GetComponent<Panel>().GoParent = BlockParent;
                    MAIN.GOsellected.GetComponent<Panel>().GoParent.transform.parent = BlockParent.transform;
                    MAIN.GOsellected.GetComponent<Panel>().GoParent.GetComponent<ParentChild>().isParent = true;
                    MAIN.GOsellected.GetComponent<Panel>().GoParent.GetComponent<ParentChild>().isChild = true;
                    MAIN.GOsellected.GetComponent<Panel>().GoParent.GetComponent<ParentChild>().childID = BlockRoot.GetInstanceID();
                    FindBlockDimension(BlockRoot);
                    selectModulAddBlock = true;
                    createNewBlock = true;
                }
            }
        }
        if (startAddBlock)
        {
            // The grandparent link is written even in edit mode, so membership is recorded while
            // the transform stays detached.
            MAIN.GOsellected.GetComponent<Panel>().GoParent.GetComponent<Panel>().GoParent = BlockParent;
            MAIN.GOsellected.GetComponent<Panel>().GoParent.GetComponent<Panel>().isBlock = true;
            MAIN.GOsellected.GetComponent<Panel>().isBlock = true;
            // An existing block in edit mode has detached members, so attaching and refitting are
            // skipped; a freshly created block is always handled.
            if (createNewBlock || !editBlockMode)
            {
                if (BlockParent!=null)
                {
                    MAIN.GOsellected.GetComponent<Panel>().GoParent.transform.parent = BlockParent.transform;
                }
            }
            if (BlockParent != null)
            {
                MAIN.GOsellected.GetComponent<Panel>().GoParent.GetComponent<ParentChild>().isParent = true;
                MAIN.GOsellected.GetComponent<Panel>().GoParent.GetComponent<ParentChild>().isChild = true;
                MAIN.GOsellected.GetComponent<Panel>().GoParent.GetComponent<ParentChild>().childID = BlockParent.GetInstanceID();
                if (createNewBlock || !editBlockMode)
                {
                    FindBlockDimension(BlockParent);
                }
            }
            // Reset so the next call starts a new add.
            startAddBlock = false;
            selectModulAddBlock = false;
            createNewBlock = false;
            listModulAddBlock.Clear();
           
        }
    }

    /// <summary>
    /// Outside edit mode, with the block attached, member links are cleared and the root is
    /// destroyed. In edit mode only the selected item's links are cleared. The selection state in
    /// MAIN is reset either way.
    /// </summary>
    public void UnBlockModul()
    {
        // GOsellectedBlock must be set before this is called.
        print("MAIN.GOsellectedBlock11=" + MAIN.GOsellectedBlock.name);
        if (!editBlockMode && MAIN.GOsellected.GetComponent<Panel>().isBlock && MAIN.GOsellected.GetComponent<Panel>().GoParent.transform.parent!= null)
        {
            // The true argument includes inactive objects, and the array also holds the block
            // itself.
            Transform[] blockTransform = MAIN.GOsellectedBlock.GetComponentsInChildren<Transform>(true);
            foreach (var CHILD in blockTransform)
            {
                if (CHILD.tag == "ParentModul" && CHILD.GetComponent<Panel>().GoParent == MAIN.GOsellectedBlock)
                {
                    CHILD.transform.parent = null;
                    CHILD.GetComponent<Panel>().GoParent = null;
                    CHILD.GetComponent<Panel>().isBlock = false;
                    CHILD.GetComponent<ParentChild>().isChild = false;
                    // Members other than the root also have isBlock cleared on their first child.
                    if (CHILD.GetComponent<Panel>().BlockName != "BlockRoot")
                    {
                        CHILD.transform.GetChild(0).GetComponent<Panel>().isBlock = false;
                    }
                   
                }
            }
            // The selected item's own flag and its GoParent's link are cleared when that link
            // points at the block being dissolved.
            if (MAIN.GOsellected.GetComponent<Panel>().GoParent.GetComponent<Panel>().GoParent == MAIN.GOsellectedBlock)
            {
                MAIN.GOsellected.GetComponent<Panel>().isBlock = false;
                MAIN.GOsellected.GetComponent<Panel>().GoParent.GetComponent<Panel>().GoParent = null;
            }
            // Members were unparented first, so destroying the root leaves them in the scene.
            Destroy(MAIN.GOsellectedBlock);
        }
        if (editBlockMode && MAIN.GOsellected.GetComponent<Panel>().isBlock && MAIN.GOsellected.GetComponent<Panel>().GoParent.transform.parent == null)
        {
            MAIN.GOsellected.GetComponent<Panel>().GoParent.GetComponent<Panel>().GoParent = null;
            MAIN.GOsellected.GetComponent<Panel>().isBlock = false;
            MAIN.GOsellected.GetComponent<Panel>().GoParent.GetComponent<Panel>().isBlock = false;
        }
        MAIN._issellected = false;
        MAIN.GOsellectedBlock = null;
        MAIN._issellectedBLOCK = false;
    }

    /// <summary>
    /// Entering unparents each transform under the block whose GoParent is that block and turns the
    /// button green; the GoParent references keep the membership. Leaving parents each non-root
    /// member's scene root back under its GoParent and turns the button white.
    /// </summary>
    public void EditBlockMode()
    {
        // Gathered before any state changes, but only used when leaving edit mode.
        GameObject[] FindModulesParent = GameObject.FindGameObjectsWithTag("ParentModul");
        if (!editBlockMode && MAIN.GOsellected.GetComponent<Panel>().isBlock && MAIN.GOsellected.GetComponent<Panel>().GoParent.transform.parent != null)
        {
            Transform[] blockTransform = MAIN.GOsellectedBlock.GetComponentsInChildren<Transform>(true);
            foreach (Transform CHILD in blockTransform)
            {
                if (CHILD.GetComponent<Panel>().GoParent == MAIN.GOsellectedBlock)
                {
                    CHILD.transform.parent = null;
                }
            }
            print("GoBlock.name="+ MAIN.GOsellectedBlock.name);
            editBlockMode = true;
            ColorBlock cb = GetComponent<Button>().colors;
            cb.normalColor = Color.green;
            cb.highlightedColor = Color.green;
            GetComponent<Button>().colors = cb;
            MAIN._issellected = false;
            MAIN._issellectedBLOCK = false;
        }
        else
        {
  
            if (editBlockMode && MAIN.GOsellected.GetComponent<Panel>().isBlock)
            {

                foreach (var item in FindModulesParent)
                {
 
                    // transform.root is used because detached members sit at the scene root; roots
                    // without a GoParent stay in place.
                    if (item.GetComponent<Panel>().BlockName != "BlockRoot"  && item.transform.root.GetComponent<Panel>().GoParent != null)
                    {
                            item.transform.root.transform.parent = item.transform.root.GetComponent<Panel>().GoParent.transform;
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
        }
        FindModulesParent = null;
      }



    /// <summary>
    /// The box is axis-aligned, taken from the pivot and renderer size of each Modul-tagged
    /// descendant. For example, two 1-unit-wide Modul children at x=0 and x=2 give minX2=-0.5,
    /// maxX1=2.5, W=3 and CX=1.
    /// </summary>
    public void FindBlockDimension(GameObject BLOCK)
    {


        float W = 0, H = 0, D = 0, CX = 0, CY = 0, CZ = 0;
        float minX2 = 0, maxX1 = 0;
        float minY2 = 0, maxY1 = 0;
        float minZ2 = 0, maxZ1 = 0;
        float bx1, by1;
        Transform[] BlockTransform = BLOCK.GetComponentsInChildren<Transform>(true);
        foreach (var CHILD in BlockTransform)
        {
            // Unparenting everything first, BLOCK included, means scaling and moving BLOCK does
            // not move or stretch the members; BLOCK itself stays at the scene root.
            CHILD.transform.parent = null;
        }
        foreach (var CHILD in BlockTransform)
        {
            // Seeds the minima and maxima from the last Modul child.
            if (CHILD.tag == "Modul")
            {
                // Renderer bounds are world space, so half the size around the pivot gives each
                // extent. Every Modul child must have a Renderer.
                float chMaxY = CHILD.transform.position.y + CHILD.GetComponent<Renderer>().bounds.size.y / 2;
                float chMinY = CHILD.transform.position.y - CHILD.GetComponent<Renderer>().bounds.size.y / 2;
                float chMinX = CHILD.transform.position.x - CHILD.GetComponent<Renderer>().bounds.size.x / 2;
                float chMaxX = CHILD.transform.position.x + CHILD.GetComponent<Renderer>().bounds.size.x / 2;
                float chMinZ = CHILD.transform.position.z - CHILD.GetComponent<Renderer>().bounds.size.z / 2;
                float chMaxZ = CHILD.transform.position.z + CHILD.GetComponent<Renderer>().bounds.size.z / 2;

                minY2 = chMinY;
                minX2 = chMinX;
                minZ2 = chMinZ;
                maxY1 = chMaxY;
                maxX1 = chMaxX;
                maxZ1 = chMaxZ;
            }

        }

        // The box widens to cover every Modul child; with no Modul children all extents stay 0 and
        // the block gets zero size.
        foreach (var CHILD in BlockTransform)
        {
            if (CHILD.tag == "Modul")
            {
 
                float chMaxY = CHILD.transform.position.y + CHILD.GetComponent<Renderer>().bounds.size.y / 2;
                float chMinY = CHILD.transform.position.y - CHILD.GetComponent<Renderer>().bounds.size.y / 2;
                float chMinX = CHILD.transform.position.x - CHILD.GetComponent<Renderer>().bounds.size.x / 2;
                float chMaxX = CHILD.transform.position.x + CHILD.GetComponent<Renderer>().bounds.size.x / 2;
                float chMinZ = CHILD.transform.position.z - CHILD.GetComponent<Renderer>().bounds.size.z / 2;
                float chMaxZ = CHILD.transform.position.z + CHILD.GetComponent<Renderer>().bounds.size.z / 2;

                if (chMaxY >= maxY1)
                {
                    maxY1 = chMaxY;
                }


                if (chMinY <= minY2)
                {
                    minY2 = chMinY;
                }
 
                if (chMinX <= minX2)
                {
                    minX2 = chMinX;
                }
         
                if (chMaxX >= maxX1)
                {
                    maxX1 = chMaxX;
                }

                if (chMinZ <= minZ2)
                {
                    minZ2 = chMinZ;
                }

        
                if (chMaxZ >= maxZ1)
                {
                    maxZ1 = chMaxZ;
                }

             }
        }

        W = maxX1 - minX2;


        H = maxY1 - minY2;
        D = maxZ1 - minZ2;


        // The centre is the maximum minus half the size, e.g. maxX1=2.5 and W=3 give CX=1.
        CX = maxX1 - W / 2;

        CY = maxY1 - H / 2;
      
        CZ = maxZ1 - D / 2;


        BLOCK.GetComponent<Panel>().panelW = W;
        BLOCK.GetComponent<Panel>().panelH = H;
        BLOCK.GetComponent<Panel>().panelD = D;
        BLOCK.GetComponent<Panel>().X = CX;
        BLOCK.GetComponent<Panel>().Y = CY;
        BLOCK.GetComponent<Panel>().Z = CZ;

        // Starting at the full width and height lets any member pivot inside the box lower them.
        bx1 = W;
        by1 = H;
        
        foreach (var CHILD in BlockTransform)
        {

            // BlockX1/BlockY1 become the smallest offset of a layer-9 Modul pivot from the box's
            // lower corner; a pivot at x=0 with minX2=-0.5 gives 0.5.
            if (CHILD.tag == "Modul" && CHILD.gameObject.layer==9)
            {

                float x1 = CHILD.transform.position.x - minX2;
                float y1 = CHILD.transform.position.y - minY2;

                if (x1 <= bx1)
                {
                    bx1 = x1;
                }
                if (y1 <= by1)
                {
                    by1 = y1;
                }
                
            }

        }

        BLOCK.GetComponent<Panel>().BlockX1 = bx1;
        BLOCK.GetComponent<Panel>().BlockY1 = by1;
  
        // The scale equals the size because the cube primitive is one unit per side.
        BLOCK.transform.localScale = new Vector3(W, H, D);
        BLOCK.transform.position = new Vector3(CX, CY, CZ);

        foreach (var CHILD in BlockTransform)
        {
            // The name check skips BLOCK; every other transform needs a Panel with a GoParent,
            // which rebuilds the nesting the first loop removed.
            if (CHILD.name != BLOCK.name)
            {
                Transform ParentTransform = CHILD.GetComponent<Panel>().GoParent.transform;
                CHILD.transform.parent = ParentTransform;
            }
        }
    }
}
