/*
 * Builds cabinet door leaves as scaled cube primitives, placed in front of or inside a cabinet
 * zone. Layouts have one to four leaves, set side by side or stacked. Each btn method records undo
 * state, makes an empty group object whose name records the layout, and calls DoorD1 once per
 * leaf. DoorD1 reads the shared selection in MAIN to get the zone, the opening size and the hinge
 * type, then picks the leaf's size, hinge edge, handle and material from its type string and
 * passes everything to DoorBaseCreate. DoorBaseCreate offsets the leaf from the opening's center,
 * parents it to the group and the group to the zone, fills its Panel record and adds a handle.
 * When a door is selected, the new layout replaces it and divides that door's own footprint.
 */
using UnityEngine;

public class Door : MonoBehaviour
{
    public float t;
    public float backPanel;
    public Transform mainZone;
    /// <summary>
    /// Per-edge reveal taken off an overlay opening in DoorD1. It is also half of the gap left
    /// between the two leaves of a two-leaf layout, so leaves end up 0.002 apart.
    /// </summary>
    public float gap1 = 0.001f;
    /// <summary>
    /// Gap between neighbouring leaves in three- and four-leaf layouts, and the per-edge reveal
    /// taken off an inset opening in DoorD1.
    /// </summary>
    public float gap2 = 0.002f;
    public string materialPanel = "6161";

    /// <summary>
    /// Every btn method follows the same order. SaveStackUndo is called before any object is made,
    /// so whatever it records is taken before the new doors exist. A new UndoRedo component is
    /// added on each click. One empty group object is then shared by all DoorD1 calls of that
    /// button.
    /// </summary>
    public void btnD1L()
    {
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        GameObject a = new GameObject();
        // The group's name is the layout key. When one of its leaves is later selected and
        // replaced, DoorD1 removes a whole "D1H" group but takes single leaves out of the
        // multi-leaf groups.
        a.name = "D1H";
        DoorD1("D1L", a);
    }

    public void btnD1R()
    {
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        GameObject a = new GameObject();
        a.name = "D1H";
        DoorD1("D1R", a);
    }

    public void btnD1F()
    {
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        GameObject a = new GameObject();
        a.name = "D1H";
        DoorD1("D1F", a);
    }

    public void btnD1V()
    {
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        GameObject a = new GameObject();
        a.name = "D1H";
        DoorD1("D1V", a);
    }

    /// <summary>
    /// Both leaves get the same parent a, so DoorD1 runs twice. Each run undoes the module rotation
    /// and applies it again on its own.
    /// </summary>
    public void btnD2()
    {
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        GameObject a = new GameObject();
        a.name = "D2H";
        DoorD1("D2L", a);
        DoorD1("D2R", a);
    }

    /// <summary>
    /// The group is named "D2H" here as in btnD2 and btnD2H, so all three layouts are replaced the
    /// same way.
    /// </summary>
    public void btnD2F()
    {
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        GameObject a = new GameObject();
        a.name = "D2H";
        DoorD1("D2FL", a);
        DoorD1("D2FR", a);
    }

    /// <summary>
    /// Stacked layouts use a "V" group name. DoorD1's replace path treats these names like the
    /// side-by-side ones.
    /// </summary>
    public void btnD2V()
    {
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        GameObject a = new GameObject();
        a.name = "D2V";
        DoorD1("D2VT", a);
        DoorD1("D2VB", a);
    }

    public void btnD2H()
    {
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        GameObject a = new GameObject();
        a.name = "D2H";
        DoorD1("D2HL", a);
        DoorD1("D2HR", a);
    }

    /// <summary>
    /// btnD3L and btnD3R differ only in the middle leaf: D3ML takes DoorD1's Left hinge and D3MR
    /// its Right hinge, while the outer leaves are the same.
    /// </summary>
    public void btnD3L()
    {
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        GameObject a = new GameObject();
        a.name = "D3H";
        DoorD1("D3L", a);
        DoorD1("D3R", a);
        DoorD1("D3ML", a);
    }

    public void btnD3R()
    {
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        GameObject a = new GameObject();
        a.name = "D3H";
        DoorD1("D3L", a);
        DoorD1("D3R", a);
        DoorD1("D3MR", a);
    }

    public void btnD3F()
    {
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        GameObject a = new GameObject();
        a.name = "D3H";
        DoorD1("D3FL", a);
        DoorD1("D3FR", a);
        DoorD1("D3FM", a);
    }

    public void btnD3H()
    {
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        GameObject a = new GameObject();
        a.name = "D3H";
        DoorD1("D3HL", a);
        DoorD1("D3HR", a);
        DoorD1("D3HM", a);
    }

    public void btnD3V()
    {
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        GameObject a = new GameObject();
        a.name = "D3V";
        DoorD1("D3VT", a);
        DoorD1("D3VM", a);
        DoorD1("D3VB", a);
    }

    /// <summary>
    /// Leaves are made left to right. DoorD1 hinges D4L and D4M2 on the left and D4M1 and D4R on
    /// the right, so the handles of D4L and D4M1 face each other, as do those of D4M2 and D4R.
    /// </summary>
    public void btnD4()
    {
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        GameObject a = new GameObject();
        a.name = "D4H";
        DoorD1("D4L", a);
        DoorD1("D4M1", a);
        DoorD1("D4M2", a);
        DoorD1("D4R", a);
    }

    public void btnD4F()
    {
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        GameObject a = new GameObject();
        a.name = "D4H";
        DoorD1("D4FL", a);
        DoorD1("D4FM1", a);
        DoorD1("D4FM2", a);
        DoorD1("D4FR", a);
    }

    public void btnD4H()
    {
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        GameObject a = new GameObject();
        a.name = "D4H";
        DoorD1("D4HL", a);
        DoorD1("D4HM1", a);
        DoorD1("D4HM2", a);
        DoorD1("D4HR", a);
    }

    /// <summary>
    /// DoorBaseCreate puts D4VM1 just above the opening's center and D4VM2 just below it, so these
    /// calls go from top to bottom.
    /// </summary>
    public void btnD4V()
    {
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        GameObject a = new GameObject();
        a.name = "D4V";
        DoorD1("D4VT", a);
        DoorD1("D4VM1", a);
        DoorD1("D4VM2", a);
        DoorD1("D4VB", a);
    }

    /// <summary>
    /// Makes one leaf and links it into its group and zone. DoorPosition is the center of the whole
    /// opening, not of this leaf; doorType chooses the offset from it, and doorW and doorH are the
    /// size of a single leaf. ZoneParent must have a Renderer, a ParentChild and a Panel, because
    /// all three are read or written here.
    /// </summary>
    public void DoorBaseCreate(GameObject DoorParent,
                               GameObject GO,
                               GameObject ZoneParent,
                               Vector3 DoorPosition,
                               string doorType,
                               float doorW,
                               float doorH,
                               float doorFront,
                               float doorLeft,
                               float doorRight,
                               float doorTop,
                               float doorBottom,
                               string hingleType,
                               string hingleEdge,
                               int hingleNumber,
                               string handleType,
                               string handleLocation,
                               string handleRotation,
                               Material doorMaterial,
                               string doorMaterialDirection,
                               float doorThickness)
    {
        float zw = 0;

        // Renderer.bounds is a world-space box, so this is the zone's real depth only while the
        // module is unrotated. DoorD1 undoes the module rotation before calling in.
        zw = ZoneParent.GetComponent<Renderer>().bounds.size.z;

        GameObject panel = GameObject.CreatePrimitive(PrimitiveType.Cube);
        // Panel is added right away because every position branch below writes doorMultiType on
        // it.
        panel.AddComponent<Panel>();
        // Over a cabinet the leaf's back face touches the zone's front face (zone depth 0.56 and
        // thickness 0.018 give zPoint = z - 0.289); made on a zone it sits inset, its front face
        // flush with the zone's front face (z - 0.271).
        float zPoint = DoorPosition.z - (zw / 2 + (MAIN._issellectedZone ? -doorThickness : doorThickness) / 2);
        // When a selected door is being replaced, DoorPosition is that door's center. Keeping its
        // z puts the new leaves in the old leaf's plane.
        if (MAIN._issellectedDoor)
        {
            zPoint = DoorPosition.z;
        }
        // These are separate ifs rather than else-ifs. Each listed type name appears in exactly
        // one of them, so each listed type is moved by exactly one branch.
        if (doorType == "D1L" || doorType == "D1R" || doorType == "D1V" || doorType == "D1F")
        {
            float xPoint = DoorPosition.x;
            panel.transform.position = new Vector3(xPoint, DoorPosition.y, zPoint);
            panel.GetComponent<Panel>().doorMultiType = "D1H";
        }
        if (doorType == "D2L" || doorType == "D2FL" || doorType == "D2HL")
        {
            // With w = zoneW/2 - gap1 from DoorD1, the offset w/2 + gap1 puts each outer edge on
            // the opening's edge and leaves 2*gap1 between the leaves. For example, zoneW 0.8
            // gives w 0.399 and centers at ±0.2005, so the edges fall at ±0.001 and ±0.4.
            float xPoint = DoorPosition.x - (doorW / 2 + gap1);
            panel.transform.position = new Vector3(xPoint, DoorPosition.y, zPoint);
            panel.GetComponent<Panel>().doorMultiType = "D2H";
        }
        if (doorType == "D2R" || doorType == "D2FR" || doorType == "D2HR")
        {
            float xPoint = DoorPosition.x + (doorW / 2 + gap1);
            panel.transform.position = new Vector3(xPoint, DoorPosition.y, zPoint);
            panel.GetComponent<Panel>().doorMultiType = "D2H";
        }
        if (doorType == "D2VT")
        {
            // Stacked pairs use the same offset on y, with positive values upward, so D2VT is the
            // upper leaf.
            float yPoint = DoorPosition.y + (doorH / 2 + gap1);
            panel.transform.position = new Vector3(DoorPosition.x, yPoint, zPoint);
            panel.GetComponent<Panel>().doorMultiType = "D2V";
        }
        if (doorType == "D2VB")
        {
            float yPoint = DoorPosition.y - (doorH / 2 + gap1);
            panel.transform.position = new Vector3(DoorPosition.x, yPoint, zPoint);
            panel.GetComponent<Panel>().doorMultiType = "D2V";
        }
        if (doorType == "D3L" || doorType == "D3FL" || doorType == "D3HL")
        {
            // Side leaves sit one leaf width plus gap2 from the center leaf. For example, zoneW
            // 0.9 gives w = (0.9 - 0.004)/3 ≈ 0.2987 and an offset ≈ 0.3007, so the outer edge
            // lands at 0.45 and the three leaves fill the opening with gap2 between each.
            float xPoint = DoorPosition.x - (doorW / 2 + gap2 + doorW / 2);
            panel.transform.position = new Vector3(xPoint, DoorPosition.y, zPoint);
            panel.GetComponent<Panel>().doorMultiType = "D3H";
        }
        if (doorType == "D3R" || doorType == "D3FR" || doorType == "D3HR")
        {
            float xPoint = DoorPosition.x + (doorW / 2 + gap2 + doorW / 2);
            panel.transform.position = new Vector3(xPoint, DoorPosition.y, zPoint);
            panel.GetComponent<Panel>().doorMultiType = "D3H";
        }
        // Every middle variant stays on the opening's center. D3VM has its own branch only because
        // it records "D3V" rather than "D3H".
        if (doorType == "D3MR" || doorType == "D3ML" || doorType == "D3HM" || doorType == "D3FM")
        {
            float xPoint = DoorPosition.x;
            panel.transform.position = new Vector3(xPoint, DoorPosition.y, zPoint);
            panel.GetComponent<Panel>().doorMultiType = "D3H";
        }
        if (doorType == "D3VM")
        {
            float xPoint = DoorPosition.x;
            panel.transform.position = new Vector3(xPoint, DoorPosition.y, zPoint);
            panel.GetComponent<Panel>().doorMultiType = "D3V";
        }
        if (doorType == "D3VT")
        {
            float yPoint = DoorPosition.y + (doorH / 2 + gap2 + doorH / 2);
            panel.transform.position = new Vector3(DoorPosition.x, yPoint, zPoint);
            panel.GetComponent<Panel>().doorMultiType = "D3V";
        }
        if (doorType == "D3VB")
        {
            float yPoint = DoorPosition.y - (doorH / 2 + gap2 + doorH / 2);
            panel.transform.position = new Vector3(DoorPosition.x, yPoint, zPoint);
            panel.GetComponent<Panel>().doorMultiType = "D3V";
        }
        if (doorType == "D4L" || doorType == "D4FL" || doorType == "D4HL")
        {
            // Outer leaves sit 1.5 leaf widths plus 1.5 gaps from the center, and inner leaves
            // half a width plus half a gap. For example, zoneW 1.0 gives w 0.2485, inner centers
            // at ±0.12525 and outer centers at ±0.37575, so the outer edges fall at ±0.5 with gap2
            // between all four leaves.
            float xPoint = DoorPosition.x - (doorW / 2 + gap2 + doorW + gap2 / 2);
            panel.transform.position = new Vector3(xPoint, DoorPosition.y, zPoint);
            panel.GetComponent<Panel>().doorMultiType = "D4H";
        }
        if (doorType == "D4R" || doorType == "D4FR" || doorType == "D4HR")
        {
            float xPoint = DoorPosition.x + (doorW / 2 + gap2 + doorW + gap2 / 2);
            panel.transform.position = new Vector3(xPoint, DoorPosition.y, zPoint);
            panel.GetComponent<Panel>().doorMultiType = "D4H";
        }
        if (doorType == "D4M1" || doorType == "D4HM1" || doorType == "D4FM1")
        {
            float xPoint = DoorPosition.x - (doorW / 2 + gap2 / 2);
            panel.transform.position = new Vector3(xPoint, DoorPosition.y, zPoint);
            panel.GetComponent<Panel>().doorMultiType = "D4H";
        }
        if (doorType == "D4M2" || doorType == "D4HM2" || doorType == "D4FM2")
        {
            float xPoint = DoorPosition.x + (doorW / 2 + gap2 / 2);
            panel.transform.position = new Vector3(xPoint, DoorPosition.y, zPoint);
            panel.GetComponent<Panel>().doorMultiType = "D4H";
        }
        if (doorType == "D4VT")
        {
            // Stacked four-leaf layouts repeat those offsets on y, with positive values upward.
            // D4VT is the top leaf and D4VM1 the one just above center.
            float yPoint = DoorPosition.y + (doorH / 2 + gap2 + doorH + gap2 / 2);
            panel.transform.position = new Vector3(DoorPosition.x, yPoint, zPoint);
            panel.GetComponent<Panel>().doorMultiType = "D4V";
        }
        if (doorType == "D4VB")
        {
            float yPoint = DoorPosition.y - (doorH / 2 + gap2 + doorH + gap2 / 2);
            panel.transform.position = new Vector3(DoorPosition.x, yPoint, zPoint);
            panel.GetComponent<Panel>().doorMultiType = "D4V";
        }
        if (doorType == "D4VM1")
        {
            float yPoint = DoorPosition.y + (doorH / 2 + gap2 / 2);
            panel.transform.position = new Vector3(DoorPosition.x, yPoint, zPoint);
            panel.GetComponent<Panel>().doorMultiType = "D4V";
        }
        if (doorType == "D4VM2")
        {
            float yPoint = DoorPosition.y - (doorH / 2 + gap2 / 2);
            panel.transform.position = new Vector3(DoorPosition.x, yPoint, zPoint);
            panel.GetComponent<Panel>().doorMultiType = "D4V";
        }

        // The cube primitive is one unit on each side, so this scale makes the leaf doorW by doorH
        // by doorThickness in world units. Position and scale are both set before parenting, and
        // the transform.parent setter keeps world position when the parent changes.
        panel.transform.localScale = new Vector3(doorW, doorH, doorThickness);
        panel.GetComponent<Renderer>().material = doorMaterial;
        panel.name = doorType;
        panel.tag = "Door";
        panel.layer = 8;
        panel.transform.parent = DoorParent.transform;
        // For later leaves of the same layout the group already sits under this zone, so setting
        // its parent again does not move it.
        DoorParent.transform.parent = ZoneParent.transform;

        //doorları grupla
        DoorParent.tag = "ParentDoor";
        // The group may already have ParentChild and Panel from an earlier leaf of the same
        // layout, so each is added only when missing.
        if (DoorParent.GetComponent<ParentChild>() == null)
        {
            DoorParent.AddComponent<ParentChild>();
        }
        DoorParent.GetComponent<ParentChild>().isParent = true;
        DoorParent.GetComponent<ParentChild>().isChild = true;
        // IDs chain leaf to group to zone. Each parentID is the object's own instance ID, and each
        // childID copies the parentID of the object one level up, so the zone's ParentChild needs
        // its parentID before doors are made.
        DoorParent.GetComponent<ParentChild>().parentID = DoorParent.GetInstanceID();
        DoorParent.GetComponent<ParentChild>().childID = ZoneParent.GetComponent<ParentChild>().parentID;
        if (DoorParent.GetComponent<Panel>() == null)
        {
            DoorParent.AddComponent<Panel>();
        }
        // The group's GoParent points at the zone and the leaf's GoParent, set below, points at
        // the group. DoorD1 goes from a selected leaf to its group through this field.
        DoorParent.GetComponent<Panel>().GoParent = ZoneParent;
        //paneli doorun gruba eşleme
        panel.AddComponent<ParentChild>().isParent = true;
        panel.GetComponent<ParentChild>().isChild = true;
        panel.GetComponent<ParentChild>().parentID = panel.GetInstanceID();
        panel.GetComponent<ParentChild>().childID = DoorParent.GetComponent<ParentChild>().parentID;
        // GO is the selected module; only its name is stored on the leaf.
        panel.GetComponent<Panel>().parentModulName = GO.name;
        panel.GetComponent<Panel>().doorW = doorW;
        panel.GetComponent<Panel>().doorH = doorH;
        panel.GetComponent<Panel>().doorT = doorThickness;
        // W, H and D repeat the requested size. The panelW to panelD values below are read back
        // from the transform after parenting, so they are in the group's local units. DoorD1
        // reuses panelW and panelH as the opening size when this leaf is replaced.
        panel.GetComponent<Panel>().W = doorW;
        panel.GetComponent<Panel>().H = doorH;
        panel.GetComponent<Panel>().D = doorThickness;
        // X, Y and Z hold the leaf's world center at the moment it is made.
        panel.GetComponent<Panel>().X = panel.transform.position.x;
        panel.GetComponent<Panel>().Y = panel.transform.position.y;
        panel.GetComponent<Panel>().Z = panel.transform.position.z;
        panel.GetComponent<Panel>().panelW = panel.transform.localScale.x;
        panel.GetComponent<Panel>().panelH = panel.transform.localScale.y;
        panel.GetComponent<Panel>().panelD = panel.transform.localScale.z;
        panel.GetComponent<Panel>().panelMaterial = doorMaterial;
        panel.GetComponent<Panel>().panelMaterialDirection = doorMaterialDirection;
        panel.GetComponent<Panel>().panelDirection = "F";
        panel.GetComponent<Panel>().ZoneParent = ZoneParent;
        // The zone's instance ID is written on both the zone and the leaf, so a leaf can be
        // matched to its zone through zoneParentID.
        ZoneParent.GetComponent<Panel>().zoneParentID = ZoneParent.GetInstanceID();
        panel.GetComponent<Panel>().zoneParentID = ZoneParent.GetInstanceID();
        panel.GetComponent<Panel>().GoParent = DoorParent;
        panel.GetComponent<Panel>().panelType = doorType;
        panel.GetComponent<Panel>().doorType = doorType;
        panel.GetComponent<Panel>().doorFront = doorFront;
        panel.GetComponent<Panel>().doorLeft = doorLeft;
        panel.GetComponent<Panel>().doorRight = doorRight;
        panel.GetComponent<Panel>().doorTop = doorTop;
        panel.GetComponent<Panel>().doorBottom = doorBottom;
        panel.GetComponent<Panel>().hingleType = hingleType;
        panel.GetComponent<Panel>().hingleEdge = hingleEdge;
        panel.GetComponent<Panel>().hingleNumber = hingleNumber;
        panel.GetComponent<Panel>().handleType = handleType;
        panel.GetComponent<Panel>().handleLocation = handleLocation;
        panel.GetComponent<Panel>().handleRotation = handleRotation;
        panel.GetComponent<Panel>().handleLenght = 0.128F;
        panel.GetComponent<Panel>().doorMaterial = doorMaterial;
        panel.GetComponent<Panel>().panelT = doorThickness;
        panel.GetComponent<Panel>().panelMat = "MS24006";
        panel.GetComponent<Panel>().panelEdgeE1 = "Edge-MS24006";
        panel.GetComponent<Panel>().panelEdgeE2 = "Edge-MS24006";
        panel.GetComponent<Panel>().panelEdgeE3 = "Edge-MS24006";
        panel.GetComponent<Panel>().panelEdgeE4 = "Edge-MS24006";
        // doorIn is true for a leaf built on a selected zone and false for one built over the
        // module. The replace path requires that no zone is selected, so a replacing leaf is
        // always marked false.
        if (MAIN._issellectedZone)
        {
            panel.GetComponent<Panel>().doorIn = true;
        }
        if (!MAIN._issellectedZone)
        {
            panel.GetComponent<Panel>().doorIn = false;
        }
        // Only hinge types "A", "B" and "C" set panelBanleMa. Any other value, including null,
        // leaves it unset.
        if (panel.GetComponent<Panel>().hingleType == "A")
        {
            panel.GetComponent<Panel>().panelBanleMa = "A15";
        }
        if (panel.GetComponent<Panel>().hingleType == "B")
        {
            panel.GetComponent<Panel>().panelBanleMa = "B15";
        }
        if (panel.GetComponent<Panel>().hingleType == "C")
        {
            panel.GetComponent<Panel>().panelBanleMa = "C15";
        }
        // The hinge count is overridden by the leaf width in bands. For example, 0.399 gives 2,
        // 1.2 gives 3, 1.6 gives 4 and 2.2 gives 5. Above 2.44 neither field changes, and
        // hingleNumber keeps the passed value.
        if (doorW < 1)
        {
            panel.GetComponent<Panel>().hingleNumber = 2;
            panel.GetComponent<Panel>().panelBanleSL = 2;
        }
        if (doorW >= 1 && doorW < 1.5f)
        {
            panel.GetComponent<Panel>().hingleNumber = 3;
            panel.GetComponent<Panel>().panelBanleSL = 3;
        }
        if (doorW >= 1.5f && doorW < 2)
        {
            panel.GetComponent<Panel>().hingleNumber = 4;
            panel.GetComponent<Panel>().panelBanleSL = 4;
        }
        if (doorW >= 2 && doorW <= 2.44f)
        {
            panel.GetComponent<Panel>().hingleNumber = 5;
            panel.GetComponent<Panel>().panelBanleSL = 5;
        }
        // The handle is added last, once the leaf's transform and Panel fields are final. Its
        // location and rotation strings come from DoorD1's type table.
        panel.AddComponent<Handle>().HandleCreate("HandleFloat", handleLocation, handleRotation, 0.01f, 0.128f, 0.01f, 0.128f, panel);
    }

    /// <summary>
    /// Builds one leaf of layout Type under DoorParent. It gets the opening from the selection in
    /// MAIN, then the leaf's size and fittings from Type, and passes both to DoorBaseCreate. One of
    /// the three selection cases below must match, otherwise ZoneParent stays null and
    /// DoorBaseCreate throws on it. A Type missing from the table leaves w and h at 0 and the
    /// material null.
    /// </summary>
    public void DoorD1(string Type, GameObject DoorParent)
    {
        // The module's rotation is undone for the whole call because zone sizes here and offsets
        // in DoorBaseCreate are measured along world x, y and z. The closing Rotate uses the
        // opposite sign, and the two calls must stay paired or the module is left turned.
        MAIN.GOsellected.transform.Rotate(Vector3.down, -MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
        GameObject ZoneParent = null;
        Vector3 DoorPosition = new Vector3(0, 0, 0);
        float zoneW = 0;
        float zoneH = 0;
        float w = 0;
        float h = 0;
        float front = 0;
        float left = 0;
        float right = 0;
        float top = 0;
        float bottom = 0;
        string hingleType = null;
        string hingleEdge = null;
        // 2 is only a starting value; DoorBaseCreate replaces it from the leaf width for widths up
        // to 2.44.
        int hingleNumber = 2;
        string handleType = "HandleFloat";
        string handleLocation = null;
        string handleRotation = "Vertical";
        Material doorMaterial = null;
        string doorMaterialDirection = null;
        // Every leaf takes the module's panel thickness, whichever case below runs.
        float doorThickness = MAIN.GOsellected.GetComponent<Panel>().panelT;

        // Inset case: the opening is the zone's world size less gap2 on each edge. For example, a
        // 0.564 by 0.72 zone gives 0.56 by 0.716. The edge values are stored on the leaf but play
        // no part in its size here.
        if (MAIN._issellected && MAIN._issellectedZone && !MAIN._issellectedDoor)
        {
            ZoneParent = MAIN.ZONEsellected;
            zoneW = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.x - 2 * gap2;
            zoneH = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.y - 2 * gap2;
            front = 0;
            left = -gap2 - MAIN.GOsellected.GetComponent<Panel>().panelT;
            right = -gap2 - MAIN.GOsellected.GetComponent<Panel>().panelT;
            top = -gap2 - MAIN.GOsellected.GetComponent<Panel>().panelT;
            bottom = -gap2 - MAIN.GOsellected.GetComponent<Panel>().panelT;
            hingleType = "A";
            DoorPosition = ZoneParent.transform.position;
        }
        // Overlay case: the leaf covers the zone plus one panel thickness on each side, less gap1
        // per edge. For example, a 0.564 wide zone with 0.018 panels gives 0.564 + 0.036 - 0.002 =
        // 0.598.
        if (MAIN._issellected && !MAIN._issellectedZone && !MAIN._issellectedDoor)
        {
            front = MAIN.GOsellected.GetComponent<Panel>().panelT;
            left = -gap1;
            right = -gap1;
            top = -gap1;
            bottom = -gap1;
            hingleType = "C";
            // The search includes inactive children and keeps the last qualifying "Zone" in
            // hierarchy order. Every object named "Zone" must have a Panel. If none qualifies,
            // ZoneParent stays null and the size lines below throw.
            Transform[] AllChilreen = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (var item in AllChilreen)
            {
                if (item.name == "Zone" && !item.GetComponent<Panel>().isOption)
                {
                    ZoneParent = item.gameObject;
                }
            }
            zoneW = ZoneParent.GetComponent<Renderer>().bounds.size.x + 2 * MAIN.GOsellected.GetComponent<Panel>().panelT - 2 * gap1;
            zoneH = ZoneParent.GetComponent<Renderer>().bounds.size.y + 2 * MAIN.GOsellected.GetComponent<Panel>().panelT - 2 * gap1;
            DoorPosition = ZoneParent.transform.position;
        }
        // Replace case: the new layout takes the selected leaf's zone, hinge type, size and
        // center. A two-leaf layout chosen on a 0.598 wide leaf therefore splits that 0.598, not
        // the whole opening.
        if (MAIN._issellected && !MAIN._issellectedZone && MAIN._issellectedDoor)
        {
            ZoneParent = MAIN.DOORsellected.GetComponent<Panel>().ZoneParent;
            hingleType = MAIN.DOORsellected.GetComponent<Panel>().hingleType;
            zoneW = MAIN.DOORsellected.GetComponent<Panel>().panelW;
            zoneH = MAIN.DOORsellected.GetComponent<Panel>().panelH;
            DoorPosition = MAIN.DOORsellected.transform.position;
            if (MAIN._issellected && MAIN._issellectedDoor)
            {
                // A single-leaf group is removed whole. In a multi-leaf group only this leaf is
                // removed, unless it is the last child, in which case the group goes.
                if (MAIN.DOORsellected.GetComponent<Panel>().GoParent.name == "D1H")
                {
                    GameObject.Destroy(MAIN.DOORsellected.GetComponent<Panel>().GoParent);
                }
                if (MAIN.DOORsellected.GetComponent<Panel>().GoParent.name == "D2H" || MAIN.DOORsellected.GetComponent<Panel>().GoParent.name == "D3H" || MAIN.DOORsellected.GetComponent<Panel>().GoParent.name == "D4H" || MAIN.DOORsellected.GetComponent<Panel>().GoParent.name == "D2V" || MAIN.DOORsellected.GetComponent<Panel>().GoParent.name == "D3V" || MAIN.DOORsellected.GetComponent<Panel>().GoParent.name == "D4V")
                {
                    if (MAIN.DOORsellected.GetComponent<Panel>().GoParent.transform.childCount > 1)
                    {
                        // Destroy is deferred to the end of the frame, so childCount has not
                        // dropped at the next check and at most one of these two branches fires.
                        // The selected leaf can still be read by the next DoorD1 call of the same
                        // button.
                        GameObject.Destroy(MAIN.DOORsellected);
                    }
                    if (MAIN.DOORsellected.GetComponent<Panel>().GoParent.transform.childCount == 1)
                    {
                        GameObject.Destroy(MAIN.DOORsellected.GetComponent<Panel>().GoParent);
                    }
                }
            }
        }
        // Side-hinged types put the handle on the edge opposite the hinge and use panelMaterialV
        // with direction "V". The other types keep the handle centered or at the bottom, set it to
        // "Horizon" and use panelMaterialH.
        if (Type == "D1L")
        {
            w = zoneW;
            h = zoneH;
            hingleEdge = "Left";
            handleLocation = "CenterRight";
            doorMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterialV;
            doorMaterialDirection = "V";
        }
        if (Type == "D1R")
        {
            w = zoneW;
            h = zoneH;
            hingleEdge = "Right";
            handleLocation = "CenterLeft";
            doorMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterialV;
            doorMaterialDirection = "V";
        }
        if (Type == "D1F")
        {
            w = zoneW;
            h = zoneH;
            hingleEdge = "Top";
            handleLocation = "CenterBottom";
            handleRotation = "Horizon";
            doorMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterialH;
            doorMaterialDirection = "H";
        }
        if (Type == "D1V")
        {
            w = zoneW;
            h = zoneH;
            hingleEdge = "None";
            handleLocation = "Center";
            handleRotation = "Horizon";
            doorMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterialH;
            doorMaterialDirection = "H";
        }
        if (Type == "D2L")
        {
            // Halving and subtracting gap1 leaves room for the 2*gap1 gap that DoorBaseCreate puts
            // between the pair.
            w = zoneW / 2 - gap1;
            h = zoneH;
            hingleEdge = "Left";
            handleLocation = "CenterRight";
            doorMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterialV;
            doorMaterialDirection = "V";
        }
        if (Type == "D2R")
        {
            w = zoneW / 2 - gap1;
            h = zoneH;
            hingleEdge = "Right";
            handleLocation = "CenterLeft";
            doorMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterialV;
            doorMaterialDirection = "V";
        }
        if (Type == "D2HL" || Type == "D2HR")
        {
            w = zoneW / 2 - gap1;
            h = zoneH;
            hingleEdge = "None";
            handleLocation = "Center";
            handleRotation = "Horizon";
            doorMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterialH;
            doorMaterialDirection = "H";
        }
        if (Type == "D2FL" || Type == "D2FR")
        {
            w = zoneW / 2 - gap1;
            h = zoneH;
            hingleEdge = "Top";
            handleLocation = "CenterBottom";
            handleRotation = "Horizon";
            doorMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterialH;
            doorMaterialDirection = "H";
        }
        if (Type == "D2VT" || Type == "D2VB")
        {
            w = zoneW;
            h = zoneH / 2 - gap1;
            hingleEdge = "None";
            handleLocation = "Center";
            handleRotation = "Horizon";
            doorMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterialH;
            doorMaterialDirection = "H";
        }
        if (Type == "D3L")
        {
            // Three leaves share zoneW less two gap2 gaps. D3ML matches D3L and D3MR matches D3R
            // in every value set here; only DoorBaseCreate tells them apart, by position.
            w = (zoneW - 2 * gap2) / 3;
            h = zoneH;
            hingleEdge = "Left";
            handleLocation = "CenterRight";
            doorMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterialV;
            doorMaterialDirection = "V";
        }
        if (Type == "D3ML")
        {
            w = (zoneW - 2 * gap2) / 3;
            h = zoneH;
            hingleEdge = "Left";
            handleLocation = "CenterRight";
            doorMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterialV;
            doorMaterialDirection = "V";
        }
        if (Type == "D3MR")
        {
            w = (zoneW - 2 * gap2) / 3;
            h = zoneH;
            hingleEdge = "Right";
            handleLocation = "CenterLeft";
            doorMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterialV;
            doorMaterialDirection = "V";
        }
        if (Type == "D3R")
        {
            w = (zoneW - 2 * gap2) / 3;
            h = zoneH;
            hingleEdge = "Right";
            handleLocation = "CenterLeft";
            doorMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterialV;
            doorMaterialDirection = "V";
        }
        if (Type == "D3HL" || Type == "D3HM" || Type == "D3HR")
        {
            w = (zoneW - 2 * gap2) / 3;
            h = zoneH;
            hingleEdge = "None";
            handleLocation = "Center";
            handleRotation = "Horizon";
            doorMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterialH;
            doorMaterialDirection = "H";
        }
        if (Type == "D3FL" || Type == "D3FM" || Type == "D3FR")
        {
            w = (zoneW - 2 * gap2) / 3;
            h = zoneH;
            hingleEdge = "Top";
            handleLocation = "CenterBottom";
            handleRotation = "Horizon";
            doorMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterialH;
            doorMaterialDirection = "H";
        }
        if (Type == "D3VT" || Type == "D3VM" || Type == "D3VB")
        {
            w = zoneW;
            h = (zoneH - 2 * gap2) / 3;
            hingleEdge = "None";
            handleLocation = "Center";
            handleRotation = "Horizon";
            doorMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterialH;
            doorMaterialDirection = "H";
        }
        if (Type == "D4L" || Type == "D4M2")
        {
            // Four leaves share zoneW less three gap2 gaps. Hinges alternate Left, Right, Left,
            // Right across D4L, D4M1, D4M2 and D4R.
            w = (zoneW - 3 * gap2) / 4;
            h = zoneH;
            hingleEdge = "Left";
            handleLocation = "CenterRight";
            doorMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterialV;
            doorMaterialDirection = "V";
        }
        if (Type == "D4M1" || Type == "D4R")
        {
            w = (zoneW - 3 * gap2) / 4;
            h = zoneH;
            hingleEdge = "Right";
            handleLocation = "CenterLeft";
            doorMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterialV;
            doorMaterialDirection = "V";
        }
        if (Type == "D4VT" || Type == "D4VM1" || Type == "D4VM2" || Type == "D4VB")
        {
            // Stacked types divide the height instead and keep the full width.
            w = zoneW;
            h = (zoneH - 3 * gap2) / 4;
            hingleEdge = "None";
            handleLocation = "Center";
            handleRotation = "Horizon";
            doorMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterialH;
            doorMaterialDirection = "H";
        }
        if (Type == "D4HL" || Type == "D4HM1" || Type == "D4HM2" || Type == "D4HR")
        {
            w = (zoneW - 3 * gap2) / 4;
            h = zoneH;
            hingleEdge = "None";
            handleLocation = "Center";
            handleRotation = "Horizon";
            doorMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterialH;
            doorMaterialDirection = "H";
        }
        if (Type == "D4FL" || Type == "D4FM1" || Type == "D4FM2" || Type == "D4FR")
        {
            w = (zoneW - 3 * gap2) / 4;
            h = zoneH;
            hingleEdge = "Top";
            handleLocation = "CenterBottom";
            handleRotation = "Horizon";
            doorMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterialH;
            doorMaterialDirection = "H";
        }

        // MAIN.GOsellected is passed as GO so that DoorBaseCreate can store the module's name on
        // the leaf.
        DoorBaseCreate(DoorParent,
                       MAIN.GOsellected,
                       ZoneParent,
                       DoorPosition,
                       Type,
                       w,
                       h,
                       front,
                       left,
                       right,
                       top,
                       bottom,
                       hingleType,
                       hingleEdge,
                       hingleNumber,
                       handleType,
                       handleLocation,
                       handleRotation,
                       doorMaterial,
                       doorMaterialDirection,
                       doorThickness);
        // Reapplies, with the opposite sign, the rotation undone at the start, so the module ends
        // at the angle it began with.
        MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
    }

    public void DoorD2(string Edge)
    {
        GameObject ZoneParent = null;
        float w = 0;
        float h = 0;
        float front = 0;
        float left = 0;
        float right = 0;
        float top = 0;
        float bottom = 0;
        string DoorPosition = null;
        string hingleType = Edge;
        int hingleNumber = 2;
        string handleType = "Hand";
        string handleLocation = "Vertical";
        Material doorMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterial;
        float doorThickness = MAIN.GOsellected.GetComponent<Panel>().panelT;

        if (MAIN._issellected && MAIN._issellectedZone && !MAIN._issellectedDoor)
        {
            ZoneParent = MAIN.ZONEsellected;
            w = (MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.x / 2 - 3 * gap1);
            h = (MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.y - 2 * gap2);
            front = 0;
            left = -gap2 - MAIN.GOsellected.GetComponent<Panel>().panelT;
            right = -gap2 - MAIN.GOsellected.GetComponent<Panel>().panelT;
            top = -gap2 - MAIN.GOsellected.GetComponent<Panel>().panelT;
            bottom = -gap2 - MAIN.GOsellected.GetComponent<Panel>().panelT;
            DoorPosition = "A";
        }
        if (MAIN._issellected && !MAIN._issellectedZone && !MAIN._issellectedDoor)
        {
            w = (MAIN.GOsellected.GetComponent<Panel>().panelW / 2 - 2 * gap1);
            h = (MAIN.GOsellected.GetComponent<Panel>().panelH - 2 * gap1);
            front = MAIN.GOsellected.GetComponent<Panel>().panelT;
            left = -gap1;
            right = -gap1;
            top = -gap1;
            bottom = -gap1;
            DoorPosition = "C";
            Transform[] AllChilreen = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (var item in AllChilreen)
            {
                if (item.name == "Zone")
                {
                    ZoneParent = item.gameObject;
                }
            }
        }
    }

    /// <summary>
    /// Makes one leaf directly under the zone, with no group object. Offsets are taken from the
    /// zone's own center, and the leaf always sits outside the zone's front face. It records no
    /// doorMultiType, panelW to panelD or material direction.
    /// </summary>
    public void DoorBaseCreateBackup(GameObject GO,
                                     GameObject ZoneParent,
                                     Vector3 DoorPosition,
                                     string doorType,
                                     float doorW,
                                     float doorH,
                                     float doorFront,
                                     float doorLeft,
                                     float doorRight,
                                     float doorTop,
                                     float doorBottom,
                                     string hingleType,
                                     string hingleEdge,
                                     int hingleNumber,
                                     string handleType,
                                     string handleLocation,
                                     string handleRotation,
                                     Material doorMaterial, float doorThickness)
    {
        GameObject GOZone = ZoneParent;
        float zw = 0;

        zw = GOZone.GetComponent<Renderer>().bounds.size.z;

        GameObject panel = GameObject.CreatePrimitive(PrimitiveType.Cube);
        // Unlike DoorBaseCreate there is no inset branch: the leaf's back face always meets the
        // zone's front face.
        float zPoint = ZoneParent.transform.position.z - (zw / 2 + doorThickness / 2);
        if (doorType == "D1L" || doorType == "D1R" || doorType == "D1V" || doorType == "D1F")
        {
            float xPoint = ZoneParent.transform.position.x;
            panel.transform.position = new Vector3(xPoint, ZoneParent.transform.position.y, zPoint);
        }
        if (doorType == "D2L" || doorType == "D2FL" || doorType == "D2HL")
        {
            float xPoint = ZoneParent.transform.position.x - (doorW / 2 + gap1);
            panel.transform.position = new Vector3(xPoint, ZoneParent.transform.position.y, zPoint);
        }
        if (doorType == "D2R" || doorType == "D2FR" || doorType == "D2HR")
        {
            float xPoint = ZoneParent.transform.position.x + (doorW / 2 + gap1);
            panel.transform.position = new Vector3(xPoint, ZoneParent.transform.position.y, zPoint);
        }
        if (doorType == "D2VT")
        {
            float yPoint = ZoneParent.transform.position.y + (doorH / 2 + gap1);
            panel.transform.position = new Vector3(ZoneParent.transform.position.x, yPoint, zPoint);
        }
        if (doorType == "D2VB")
        {
            float yPoint = ZoneParent.transform.position.y - (doorH / 2 + gap1);
            panel.transform.position = new Vector3(ZoneParent.transform.position.x, yPoint, zPoint);
        }
        if (doorType == "D3L" || doorType == "D3FL" || doorType == "D3HL")
        {
            float xPoint = ZoneParent.transform.position.x - (doorW / 2 + gap2 + doorW / 2);
            panel.transform.position = new Vector3(xPoint, ZoneParent.transform.position.y, zPoint);
        }
        if (doorType == "D3R" || doorType == "D3FR" || doorType == "D3HR")
        {
            float xPoint = ZoneParent.transform.position.x + (doorW / 2 + gap2 + doorW / 2);
            panel.transform.position = new Vector3(xPoint, ZoneParent.transform.position.y, zPoint);
        }
        // D3VM shares the centered branch here, because its center is the same as the other middle
        // leaves'.
        if (doorType == "D3MR" || doorType == "D3ML" || doorType == "D3HM" || doorType == "D3VM" || doorType == "D3FM")
        {
            float xPoint = ZoneParent.transform.position.x;
            panel.transform.position = new Vector3(xPoint, ZoneParent.transform.position.y, zPoint);
        }
        if (doorType == "D3VT")
        {
            float yPoint = ZoneParent.transform.position.y + (doorH / 2 + gap2 + doorH / 2);
            panel.transform.position = new Vector3(ZoneParent.transform.position.x, yPoint, zPoint);
        }
        if (doorType == "D3VB")
        {
            float yPoint = ZoneParent.transform.position.y - (doorH / 2 + gap2 + doorH / 2);
            panel.transform.position = new Vector3(ZoneParent.transform.position.x, yPoint, zPoint);
        }
        if (doorType == "D4L" || doorType == "D4FL" || doorType == "D4HL")
        {
            float xPoint = ZoneParent.transform.position.x - (doorW / 2 + gap2 + doorW + gap2 / 2);
            panel.transform.position = new Vector3(xPoint, ZoneParent.transform.position.y, zPoint);
        }
        if (doorType == "D4R" || doorType == "D4FR" || doorType == "D4HR")
        {
            float xPoint = ZoneParent.transform.position.x + (doorW / 2 + gap2 + doorW + gap2 / 2);
            panel.transform.position = new Vector3(xPoint, ZoneParent.transform.position.y, zPoint);
        }
        if (doorType == "D4M1" || doorType == "D4HM1" || doorType == "D4FM1")
        {
            float xPoint = ZoneParent.transform.position.x - (doorW / 2 + gap2 / 2);
            panel.transform.position = new Vector3(xPoint, ZoneParent.transform.position.y, zPoint);
        }
        if (doorType == "D4M2" || doorType == "D4HM2" || doorType == "D4FM2")
        {
            float xPoint = ZoneParent.transform.position.x + (doorW / 2 + gap2 / 2);
            panel.transform.position = new Vector3(xPoint, ZoneParent.transform.position.y, zPoint);
        }
        if (doorType == "D4VT")
        {
            float yPoint = ZoneParent.transform.position.y + (doorH / 2 + gap2 + doorH + gap2 / 2);
            panel.transform.position = new Vector3(ZoneParent.transform.position.x, yPoint, zPoint);
        }
        if (doorType == "D4VB")
        {
            float yPoint = ZoneParent.transform.position.y - (doorH / 2 + gap2 + doorH + gap2 / 2);
            panel.transform.position = new Vector3(ZoneParent.transform.position.x, yPoint, zPoint);
        }
        if (doorType == "D4VM1")
        {
            float yPoint = ZoneParent.transform.position.y + (doorH / 2 + gap2 / 2);
            panel.transform.position = new Vector3(ZoneParent.transform.position.x, yPoint, zPoint);
        }
        if (doorType == "D4VM2")
        {
            float yPoint = ZoneParent.transform.position.y - (doorH / 2 + gap2 / 2);
            panel.transform.position = new Vector3(ZoneParent.transform.position.x, yPoint, zPoint);
        }

        panel.transform.localScale = new Vector3(doorW, doorH, doorThickness);
        panel.GetComponent<Renderer>().material = doorMaterial;
        panel.name = doorType;
        panel.tag = "Door";
        panel.layer = 8;
        // The leaf is parented straight to the zone. Its GoParent below is the zone as well, so no
        // group object sits in between.
        panel.transform.parent = ZoneParent.transform;

        panel.AddComponent<ParentChild>().isParent = true;
        panel.GetComponent<ParentChild>().isChild = true;
        panel.GetComponent<ParentChild>().parentID = panel.GetInstanceID();
        panel.GetComponent<ParentChild>().childID = ZoneParent.GetComponent<ParentChild>().parentID;

        print(panel.GetComponent<ParentChild>().childID);
        // The GetComponent<Panel>() calls below need a Panel on this new cube, and this method
        // itself adds none.
        Panel.addPanelData(panel, MAIN.GOsellected);
        panel.GetComponent<Panel>().doorW = doorW;
        panel.GetComponent<Panel>().doorH = doorH;
        panel.GetComponent<Panel>().doorT = doorThickness;
        panel.GetComponent<Panel>().W = doorW;
        panel.GetComponent<Panel>().H = doorH;
        panel.GetComponent<Panel>().D = doorThickness;
        panel.GetComponent<Panel>().X = panel.transform.position.x;
        panel.GetComponent<Panel>().Y = panel.transform.position.y;
        panel.GetComponent<Panel>().Z = panel.transform.position.z;
        panel.GetComponent<Panel>().panelMaterial = doorMaterial;
        panel.GetComponent<Panel>().ZoneParent = ZoneParent;

        ZoneParent.GetComponent<Panel>().zoneParentID = ZoneParent.GetInstanceID();
        panel.GetComponent<Panel>().zoneParentID = ZoneParent.GetInstanceID();
        panel.GetComponent<Panel>().GoParent = ZoneParent;
        panel.GetComponent<Panel>().panelType = doorType;
        panel.GetComponent<Panel>().doorType = doorType;
        panel.GetComponent<Panel>().doorFront = doorFront;
        panel.GetComponent<Panel>().doorLeft = doorLeft;
        panel.GetComponent<Panel>().doorRight = doorRight;
        panel.GetComponent<Panel>().doorTop = doorTop;
        panel.GetComponent<Panel>().doorBottom = doorBottom;
        panel.GetComponent<Panel>().hingleType = hingleType;
        panel.GetComponent<Panel>().hingleEdge = hingleEdge;
        panel.GetComponent<Panel>().hingleNumber = hingleNumber;
        panel.GetComponent<Panel>().handleType = handleType;
        panel.GetComponent<Panel>().handleLocation = handleLocation;
        panel.GetComponent<Panel>().handleRotation = handleRotation;
        panel.GetComponent<Panel>().doorMaterial = doorMaterial;
        panel.GetComponent<Panel>().panelT = doorThickness;
        panel.GetComponent<Panel>().panelMat = "MS24006";
        panel.GetComponent<Panel>().panelEdgeE1 = "Edge-MS24006";
        panel.GetComponent<Panel>().panelEdgeE2 = "Edge-MS24006";
        panel.GetComponent<Panel>().panelEdgeE3 = "Edge-MS24006";
        panel.GetComponent<Panel>().panelEdgeE4 = "Edge-MS24006";
        if (MAIN._issellectedZone)
        {
            panel.GetComponent<Panel>().doorIn = true;
        }
        if (!MAIN._issellectedZone)
        {
            panel.GetComponent<Panel>().doorIn = false;
        }
        if (panel.GetComponent<Panel>().hingleType == "A")
        {
            panel.GetComponent<Panel>().panelBanleMa = "A15";
        }
        if (panel.GetComponent<Panel>().hingleType == "B")
        {
            panel.GetComponent<Panel>().panelBanleMa = "B15";
        }
        if (panel.GetComponent<Panel>().hingleType == "C")
        {
            panel.GetComponent<Panel>().panelBanleMa = "C15";
        }
        // Same width bands as DoorBaseCreate: under 1 gives 2 hinges, and widths up to 2.44 give
        // at most 5.
        if (doorW < 1)
        {
            panel.GetComponent<Panel>().hingleNumber = 2;
            panel.GetComponent<Panel>().panelBanleSL = 2;
        }
        if (doorW >= 1 && doorW < 1.5f)
        {
            panel.GetComponent<Panel>().hingleNumber = 3;
            panel.GetComponent<Panel>().panelBanleSL = 3;
        }
        if (doorW >= 1.5f && doorW < 2)
        {
            panel.GetComponent<Panel>().hingleNumber = 4;
            panel.GetComponent<Panel>().panelBanleSL = 4;
        }
        if (doorW >= 2 && doorW <= 2.44f)
        {
            panel.GetComponent<Panel>().hingleNumber = 5;
            panel.GetComponent<Panel>().panelBanleSL = 5;
        }
        // As in DoorBaseCreate, the handle is added after every Panel field is set.
        panel.AddComponent<Handle>().HandleCreate("HandleFloat", handleLocation, handleRotation, 0.01f, 0.128f, 0.01f, 0.128f, panel);
    }
}
