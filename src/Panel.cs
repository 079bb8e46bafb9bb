/*
 * Stores the sizes, positions, materials, door, hardware and layout settings of one scene part as
 * public fields, and fills the size-related ones from the part's Renderer. The static addPanelData
 * is called with a part and its parent object. It picks blocks by the part's name and tag and
 * writes W/H/D, panelW/H/D, the thickness panelT, the grain direction panelMaterialDirection, the
 * face area panelSqr and the banded edge length panelEdge. The blocks are separate ifs run from
 * top to bottom, so a part that matches several is written more than once, and the last matching
 * block wins. Rails and the PG strip also get a Cam component with their default joint settings.
 */
using UnityEngine;

public class Panel : MonoBehaviour
{
    public string panelName;
    /// <summary>
    /// Set to the parent object's name for most tagged parts and for P. Foot and top rails take
    /// instead the name of the grandparent that the parent's Panel records in GoParent.
    /// </summary>
    public string parentModulName;
    /// <summary>
    /// For Modul, HM and VM parts this holds the object's name, such as "VL" or "FT", rather than a
    /// separate type code.
    /// </summary>
    public string panelType;
    public string modulType;
    public string frameType;

    public float modulFootHight;
    public float modulBack;
    public float modulFrontTop;
    public float modulFrontBotom;
    public float modulFrontLeft;
    public float modulFrontRight;
    public float modulTopHight;
    public bool modulRotate;
    public float modulRotateAngle;
    public bool modulDeleteBack;
    

    public float oldLocalScaleX;
    public float oldLocalScaleY;
    public float oldLocalScaleZ;

    public float oldPositionX;
    public float oldPositionY;
    public float oldPositionZ;

    public bool isBlock;
    public string BlockName;
    public float BlockX1;
    public float BlockY1;

    public GameObject ZoneParent;
    /// <summary>
    /// Set only for VL, VR, FT, FB, FT1, FT2, FB1, FB2, PG and BA modul parts. FootFront, FootBack,
    /// TopFront and TopBack read it from their parent's Panel.
    /// </summary>
    public GameObject GoParent;

    public int parentModulStt;

    public string panelNestStt;
    public string panelAssembleStt;

    public float nestH;
    public float nestW;
    public bool FG1;
    public bool FG2;
    public bool PG1;
    public bool PG2;
    public float dis;
    /// <summary>
    /// W, H and D hold the full world-space bounds size on X, Y and Z. addPanelData writes them for
    /// zones, Modul, HM, VM, Door, PG, Sec, P and drawer parts.
    /// </summary>
    public float W;
    public float H;
    public float D;
    /// <summary>
    /// X, Y and Z are written only for Modul parts and SecL, SecR and SecB. They hold
    /// transform.position, which is the world position and not the local position.
    /// </summary>
    public float X;
    public float Y;
    public float Z;
    public float nestX;
    public float nestY;
    public float nestZ;

    /// <summary>
    /// addPanelData reads this value and never writes it. "F" marks an upright part, "H" a flat one
    /// and "V" a vertical one. For FT1, FT2, FB1, FB2 and PG, any value other than "F" counts as
    /// flat, and that includes an unset null.
    /// </summary>
    public string panelDirection;
    public float panelX;
    public float panelY;
    public float panelZ;
    /// <summary>
    /// panelW, panelH and panelD mostly copy the bounds X, Y and Z. The exception is flat rails,
    /// where panelH takes Z, the depth of the lying strip.
    /// </summary>
    public float panelW;
    public float panelH;
    public float panelD;
    /// <summary>
    /// The thickness, picked per part from whichever bounds axis is thin: X for side and vertical
    /// panels, Y for horizontal panels and drawer bottoms, and Z for backs, doors and front-facing
    /// rails.
    /// </summary>
    public float panelT;
    public float panelDis;
    public float panelFoot;
    public float panelFront;
    public bool panelBackOver;
    public float panelBackOverFloat;
    /// <summary>
    /// Copied by Modul, HM and VM parts from their parent's Panel, so the parent's value must be
    /// set before its parts are added.
    /// </summary>
    public float panelBack;

    public string VMname;
    public string ZoneName;

    public string panelMat;    
    public Material panelMaterial;
    public Material panelMaterialH;
    public Material panelMaterialV;
    /// <summary>
    /// Only "H" or "V" is written here. It follows the part type, or panelDirection for P, where
    /// "F" also maps to "V".
    /// </summary>
    public string panelMaterialDirection;
    public int panelDrIndex;



    public bool front;
    public bool G;

    public string SecName;
    public float SecW;
    public float SecH;
    public float SecX;
    public float SecY;
    public string SecNumber;

    public string doorMultiType;
    public string doorType;
    public float doorW;
    public float doorH;
    public float doorT;
    public float doorFront;
    public float doorLeft;
    public float doorRight;
    public float doorTop;
    public float doorBottom;
    public bool doorIn;
    public bool rightDoorInVM;
    public bool leftDoorInVM;
    public bool topDoorInHM;
    public bool bottomDoorInHM;
    public string hingleType;
    public string hingleEdge;
    public int hingleNumber;
    public string handleType;
    public string handleLocation;
    public string handleRotation;
    public float handleLenght;
    public Material doorMaterial;

    public int zoneParentID;
    public int zoneChildID;
    public bool dimX;
    public bool dimY;
    public bool dimZ;
    public string PanelDoorTag;

    public string panelMatPrice;
    /// <summary>
    /// panelSqr is the area of the face across the thickness. panelEdge adds up the lengths of the
    /// edges that each block counts, which are sometimes all four and sometimes only two.
    /// </summary>
    public float panelSqr;
    public float panelEdge;
    public int panelChotgo;
    public int panelChotdot;
    public int panelCam3;
    public int panelCam2;
    public int panelScrew5;
    public int panelChanbep;
    public int panelBastreo;
    public int panelBatsuot;
    public float panelSuot;
    public float panelTayU;
    public int panelTaynamSL;
    public string panelTaynamMa;
    public int panelBanleSL;
    public string panelBanleMa;
    public int panelRaySL;
    public string panelRayMa;
    public int panelRayamSL;
    public string panelRayamMa;
    public int panelPitton;
    public string panelPittonMa;

    public string panelDrillE1;
    public string panelDrillE2;
    public string panelDrillE3;
    public string panelDrillE4;

    public string panelEdgeE1;
    public string panelEdgeE2;
    public string panelEdgeE3;
    public string panelEdgeE4;

    public float LevelVM;
    public float LevelHM;
    public bool FIXdistLeftVM;
    public bool FIXdistRightVM;
    public float distLeftVM;
    public float distRightVM;
    public float distBottomHM;
    public float distTopHM;
    public bool FIXdistBottomHM;
    public bool FIXdistTopHM;

    public float oldZoneParentW;
    public float oldZoneParentH;

    public bool zoneFixW;
    public bool zoneFixH;
    public bool zoneFixD;

    public bool FixW;
    public bool FixH;
    public bool FixD;

    /// <summary>
    /// When this is true, addPanelData skips the whole P block, so an option P keeps whatever sizes
    /// it already has.
    /// </summary>
    public bool isOption;
    public float frontOption;
    public int OptionRootID;
    public GameObject OptionRoot;


    



    /// <summary>
    /// Measures PanelAdd through Renderer.bounds, which is an axis-aligned box in world space. A
    /// rotated part therefore reports its sizes on swapped axes, and the axis choices below hold
    /// only for unrotated parts. PanelAdd must have a Renderer. GoParent is read only by the tag
    /// branches and by P.
    /// </summary>
    public static void addPanelData(GameObject PanelAdd, GameObject GoParent)
    {
        // Zone objects get only their outer size, with the same values in W/H/D and panelW/H/D.
        // They get no thickness, area or position. Zone parts match by name alone, so a zone that
        // is also tagged runs the tag block too.
        if (PanelAdd.name == "Zone" || PanelAdd.name == "Zone1" || PanelAdd.name == "Zone2" || PanelAdd.name == "ZoneFoot")
        {
            if (PanelAdd.GetComponent<Panel>() == null) PanelAdd.AddComponent<Panel>();
            PanelAdd.GetComponent<Panel>().W = PanelAdd.GetComponent<Renderer>().bounds.size.x;
            PanelAdd.GetComponent<Panel>().H = PanelAdd.GetComponent<Renderer>().bounds.size.y;
            PanelAdd.GetComponent<Panel>().D = PanelAdd.GetComponent<Renderer>().bounds.size.z;
            PanelAdd.GetComponent<Panel>().panelW = PanelAdd.GetComponent<Renderer>().bounds.size.x;
            PanelAdd.GetComponent<Panel>().panelH = PanelAdd.GetComponent<Renderer>().bounds.size.y;
            PanelAdd.GetComponent<Panel>().panelD = PanelAdd.GetComponent<Renderer>().bounds.size.z;
        }
        // Modul parts get a Panel here if they have none. Every later branch other than Door, PG
        // and the drawer parts reads GetComponent<Panel>() and assumes a Panel already exists on
        // the object.
        if (PanelAdd.tag == "Modul")
        {
            if (PanelAdd.GetComponent<Panel>() == null) PanelAdd.AddComponent<Panel>();
            // This and the next lines are shared by every Modul part. The name-based blocks that
            // follow add the per-part thickness, area and edge.
            PanelAdd.GetComponent<Panel>().parentModulName = GoParent.name;
            PanelAdd.GetComponent<Panel>().modulType = GoParent.AddComponent<Panel>().modulType;
            // panelType ends up equal to the object name, which the later blocks in this branch
            // also test.
            PanelAdd.GetComponent<Panel>().panelType = PanelAdd.name;
            PanelAdd.GetComponent<Panel>().panelBack = GoParent.GetComponent<Panel>().panelBack;
            PanelAdd.GetComponent<Panel>().W = PanelAdd.GetComponent<Renderer>().bounds.size.x;
            PanelAdd.GetComponent<Panel>().H = PanelAdd.GetComponent<Renderer>().bounds.size.y;
            PanelAdd.GetComponent<Panel>().D = PanelAdd.GetComponent<Renderer>().bounds.size.z;
            // World position is used here, so moving the parent changes these values on the next
            // call.
            PanelAdd.GetComponent<Panel>().X = PanelAdd.transform.position.x;
            PanelAdd.GetComponent<Panel>().Y = PanelAdd.transform.position.y;
            PanelAdd.GetComponent<Panel>().Z = PanelAdd.transform.position.z;

            // Side panels: thickness is X and area is Y by Z, with all four edges banded. Example:
            // bounds of 0.018 by 0.7 by 0.5 give panelT 0.018, panelSqr 0.35 and panelEdge
            // (0.7+0.5)*2 = 2.4.
            if (PanelAdd.name == "VL" || PanelAdd.name == "VR")
            {
                PanelAdd.GetComponent<Panel>().panelW = PanelAdd.GetComponent<Renderer>().bounds.size.x;
                PanelAdd.GetComponent<Panel>().panelH = PanelAdd.GetComponent<Renderer>().bounds.size.y;
                PanelAdd.GetComponent<Panel>().panelD = PanelAdd.GetComponent<Renderer>().bounds.size.z;
                PanelAdd.GetComponent<Panel>().panelT = PanelAdd.GetComponent<Renderer>().bounds.size.x;
                PanelAdd.GetComponent<Panel>().panelMaterialDirection = "V";
                PanelAdd.GetComponent<Panel>().GoParent = GoParent;
                PanelAdd.GetComponent<Panel>().panelSqr = PanelAdd.GetComponent<Renderer>().bounds.size.y * PanelAdd.GetComponent<Renderer>().bounds.size.z;
                PanelAdd.GetComponent<Panel>().panelEdge = (PanelAdd.GetComponent<Renderer>().bounds.size.y + PanelAdd.GetComponent<Renderer>().bounds.size.z) * 2;
            }

            // Top and bottom panels: thickness is Y and area is X by Z, but only the two X edges
            // count. Example: 0.8 by 0.018 by 0.5 gives panelSqr 0.4 and panelEdge 1.6.
            if (PanelAdd.name == "FT" || PanelAdd.name == "FB")
            {
                PanelAdd.GetComponent<Panel>().panelW = PanelAdd.GetComponent<Renderer>().bounds.size.x;
                PanelAdd.GetComponent<Panel>().panelH = PanelAdd.GetComponent<Renderer>().bounds.size.y;
                PanelAdd.GetComponent<Panel>().panelD = PanelAdd.GetComponent<Renderer>().bounds.size.z;
                PanelAdd.GetComponent<Panel>().panelT = PanelAdd.GetComponent<Renderer>().bounds.size.y;
                PanelAdd.GetComponent<Panel>().panelMaterialDirection = "H";
                PanelAdd.GetComponent<Panel>().GoParent = GoParent;
                PanelAdd.GetComponent<Panel>().panelSqr = PanelAdd.GetComponent<Renderer>().bounds.size.x * PanelAdd.GetComponent<Renderer>().bounds.size.z;
                PanelAdd.GetComponent<Panel>().panelEdge = PanelAdd.GetComponent<Renderer>().bounds.size.x * 2;
            }

            // A flat rail's height (what EditFGPG reads as panelH) runs along Z and its thickness
            // is Y; an upright one ("F") the other way round. Area is X by that height. A
            // Modul-tagged "PG" also matches the PG block further down, which fills the same Panel
            // again.
            if (PanelAdd.name == "FT1" || PanelAdd.name == "FT2" || PanelAdd.name == "FB1" || PanelAdd.name == "FB2" || PanelAdd.name == "PG")
            {
                // This reads panelDirection from the Panel as it stands before this call. A fresh
                // Panel has null here, so it is treated as flat.
                bool upright = PanelAdd.GetComponent<Panel>().panelDirection == "F";
                PanelAdd.GetComponent<Panel>().GoParent = GoParent;
                PanelAdd.GetComponent<Panel>().panelW = PanelAdd.GetComponent<Renderer>().bounds.size.x;
                PanelAdd.GetComponent<Panel>().panelH = upright ? PanelAdd.GetComponent<Renderer>().bounds.size.y : PanelAdd.GetComponent<Renderer>().bounds.size.z;
                PanelAdd.GetComponent<Panel>().panelT = upright ? PanelAdd.GetComponent<Renderer>().bounds.size.z : PanelAdd.GetComponent<Renderer>().bounds.size.y;
                PanelAdd.GetComponent<Panel>().panelD = PanelAdd.GetComponent<Renderer>().bounds.size.z;
                PanelAdd.GetComponent<Panel>().panelMaterialDirection = "H";
                // Example of a flat rail: bounds of 0.8 by 0.018 by 0.1 give panelH 0.1, panelT
                // 0.018, panelSqr 0.08 and panelEdge 1.6. Upright with 0.8 by 0.1 by 0.018 gives
                // the same area, and panelD becomes 0.018.
                PanelAdd.GetComponent<Panel>().panelSqr = PanelAdd.GetComponent<Renderer>().bounds.size.x * PanelAdd.GetComponent<Panel>().panelH;
                PanelAdd.GetComponent<Panel>().panelEdge = PanelAdd.GetComponent<Renderer>().bounds.size.x * 2;
            }

            // Foot and top rails face front, so thickness is Z and area is X*Y. parentModulName is
            // read from the parent's own GoParent, which must already be set on the parent's Panel
            // or this throws.
            if (PanelAdd.name == "FootFront" || PanelAdd.name == "FootBack" || PanelAdd.name == "TopFront" || PanelAdd.name == "TopBack")
            {
                PanelAdd.GetComponent<Panel>().panelW = PanelAdd.GetComponent<Renderer>().bounds.size.x;
                PanelAdd.GetComponent<Panel>().panelH = PanelAdd.GetComponent<Renderer>().bounds.size.y;
                PanelAdd.GetComponent<Panel>().panelD = PanelAdd.GetComponent<Renderer>().bounds.size.z;
                PanelAdd.GetComponent<Panel>().panelT = PanelAdd.GetComponent<Renderer>().bounds.size.z;
                PanelAdd.GetComponent<Panel>().panelMaterialDirection = "H";
                PanelAdd.GetComponent<Panel>().parentModulName = GoParent.GetComponent<Panel>().GoParent.name;
                PanelAdd.GetComponent<Panel>().panelSqr = PanelAdd.GetComponent<Renderer>().bounds.size.x * PanelAdd.GetComponent<Renderer>().bounds.size.y;
                PanelAdd.GetComponent<Panel>().panelEdge = PanelAdd.GetComponent<Renderer>().bounds.size.x * 2;
            }

            // Back panel: thickness is Z and area is X by Y, with all four edges. Example: 0.8 by
            // 0.7 by 0.008 gives panelSqr 0.56 and panelEdge 3.0. GoParent is set here, as for the
            // other named modul parts.
            if (PanelAdd.name == "BA")
            {
                PanelAdd.GetComponent<Panel>().W = PanelAdd.GetComponent<Renderer>().bounds.size.x;
                PanelAdd.GetComponent<Panel>().H = PanelAdd.GetComponent<Renderer>().bounds.size.y;
                PanelAdd.GetComponent<Panel>().D = PanelAdd.GetComponent<Renderer>().bounds.size.z;
                PanelAdd.GetComponent<Panel>().panelW = PanelAdd.GetComponent<Renderer>().bounds.size.x;
                PanelAdd.GetComponent<Panel>().panelH = PanelAdd.GetComponent<Renderer>().bounds.size.y;
                PanelAdd.GetComponent<Panel>().panelD = PanelAdd.GetComponent<Renderer>().bounds.size.z;
                PanelAdd.GetComponent<Panel>().panelT = PanelAdd.GetComponent<Renderer>().bounds.size.z;
                PanelAdd.GetComponent<Panel>().panelMaterialDirection = "V";
                PanelAdd.GetComponent<Panel>().GoParent = GoParent;
                PanelAdd.GetComponent<Panel>().panelSqr = PanelAdd.GetComponent<Renderer>().bounds.size.x * PanelAdd.GetComponent<Renderer>().bounds.size.y;
                PanelAdd.GetComponent<Panel>().panelEdge = (PanelAdd.GetComponent<Renderer>().bounds.size.x + PanelAdd.GetComponent<Renderer>().bounds.size.y) * 2;
            }
        }
        // HM parts must already carry a Panel, because nothing is added here. panelBack is read
        // from the parent's Panel, as for Modul parts.
        if (PanelAdd.tag == "HM")
        {
            PanelAdd.GetComponent<Panel>().parentModulName = GoParent.name;
            PanelAdd.GetComponent<Panel>().modulType = GoParent.AddComponent<Panel>().modulType;
            PanelAdd.GetComponent<Panel>().panelType = PanelAdd.GetComponent<Panel>().panelType = PanelAdd.name;
            PanelAdd.GetComponent<Panel>().panelBack = GoParent.GetComponent<Panel>().panelBack;
            // Horizontal dividers: thickness is Y and area is X by Z, with only the two X edges
            // banded. Example: 0.8 by 0.018 by 0.5 gives 0.4 and 1.6.
            PanelAdd.GetComponent<Panel>().W = PanelAdd.GetComponent<Renderer>().bounds.size.x;
            PanelAdd.GetComponent<Panel>().H = PanelAdd.GetComponent<Renderer>().bounds.size.y;
            PanelAdd.GetComponent<Panel>().D = PanelAdd.GetComponent<Renderer>().bounds.size.z;
            PanelAdd.GetComponent<Panel>().panelW = PanelAdd.GetComponent<Renderer>().bounds.size.x;
            PanelAdd.GetComponent<Panel>().panelH = PanelAdd.GetComponent<Renderer>().bounds.size.y;
            PanelAdd.GetComponent<Panel>().panelD = PanelAdd.GetComponent<Renderer>().bounds.size.z;
            PanelAdd.GetComponent<Panel>().panelT = PanelAdd.GetComponent<Renderer>().bounds.size.y;
            PanelAdd.GetComponent<Panel>().panelMaterialDirection = "H";
            PanelAdd.GetComponent<Panel>().panelSqr = PanelAdd.GetComponent<Renderer>().bounds.size.x * PanelAdd.GetComponent<Renderer>().bounds.size.z;
            PanelAdd.GetComponent<Panel>().panelEdge = PanelAdd.GetComponent<Renderer>().bounds.size.x * 2;
        }

        // VM parts, like HM parts, need a Panel already, because none is added in this branch.
        if (PanelAdd.tag == "VM")
        {
            PanelAdd.GetComponent<Panel>().parentModulName = GoParent.name;
            PanelAdd.GetComponent<Panel>().modulType = GoParent.AddComponent<Panel>().modulType;
            PanelAdd.GetComponent<Panel>().panelType = PanelAdd.name;
            PanelAdd.GetComponent<Panel>().panelBack = GoParent.GetComponent<Panel>().panelBack;
            // Vertical dividers: thickness is X and area is Y by Z, but the edge counts only the
            // two Y lengths. Example: 0.018 by 0.7 by 0.5 gives panelSqr 0.35 and panelEdge 1.4.
            PanelAdd.GetComponent<Panel>().panelMaterialDirection = "V";
            PanelAdd.GetComponent<Panel>().W = PanelAdd.GetComponent<Renderer>().bounds.size.x;
            PanelAdd.GetComponent<Panel>().H = PanelAdd.GetComponent<Renderer>().bounds.size.y;
            PanelAdd.GetComponent<Panel>().D = PanelAdd.GetComponent<Renderer>().bounds.size.z;
            PanelAdd.GetComponent<Panel>().panelW = PanelAdd.GetComponent<Renderer>().bounds.size.x;
            PanelAdd.GetComponent<Panel>().panelH = PanelAdd.GetComponent<Renderer>().bounds.size.y;
            PanelAdd.GetComponent<Panel>().panelD = PanelAdd.GetComponent<Renderer>().bounds.size.z;
            PanelAdd.GetComponent<Panel>().panelT = PanelAdd.GetComponent<Renderer>().bounds.size.x;
            PanelAdd.GetComponent<Panel>().panelSqr = PanelAdd.GetComponent<Renderer>().bounds.size.y * PanelAdd.GetComponent<Renderer>().bounds.size.z;
            PanelAdd.GetComponent<Panel>().panelEdge = PanelAdd.GetComponent<Renderer>().bounds.size.y * 2;
        }
        
        // A door-tagged PG is left to the PG block below, so it gets the PG measuring rather than
        // door measuring.
        if (PanelAdd.tag == "Door" && PanelAdd.name!="PG")
        {
            // A Panel is added only if the door has none yet.
            if (PanelAdd.GetComponent<Panel>() == null) PanelAdd.AddComponent<Panel>();
            PanelAdd.GetComponent<Panel>().panelW = PanelAdd.GetComponent<Renderer>().bounds.size.x;
            PanelAdd.GetComponent<Panel>().panelH = PanelAdd.GetComponent<Renderer>().bounds.size.y;
            PanelAdd.GetComponent<Panel>().panelD = PanelAdd.GetComponent<Renderer>().bounds.size.z;
            PanelAdd.GetComponent<Panel>().panelT = PanelAdd.GetComponent<Renderer>().bounds.size.z;
            PanelAdd.GetComponent<Panel>().W = PanelAdd.GetComponent<Renderer>().bounds.size.x;
            PanelAdd.GetComponent<Panel>().H = PanelAdd.GetComponent<Renderer>().bounds.size.y;
            PanelAdd.GetComponent<Panel>().D = PanelAdd.GetComponent<Renderer>().bounds.size.z;
            // Doors: thickness is Z and area is X by Y, with all four edges. Example: 0.4 by 0.7
            // by 0.018 gives panelSqr 0.28 and panelEdge 2.2.
            PanelAdd.GetComponent<Panel>().panelMaterialDirection = "V";
            PanelAdd.GetComponent<Panel>().panelSqr = PanelAdd.GetComponent<Renderer>().bounds.size.x * PanelAdd.GetComponent<Renderer>().bounds.size.y;
            PanelAdd.GetComponent<Panel>().panelEdge = (PanelAdd.GetComponent<Renderer>().bounds.size.x + PanelAdd.GetComponent<Renderer>().bounds.size.y) * 2;
        }

        // This matches PG by name whatever its tag. For a Modul-tagged PG it runs after the rail
        // block and overwrites panelSqr and panelEdge. panelH, panelD and panelT keep the values
        // from that block or from before.
        if ( PanelAdd.name == "PG")
        {
            if (PanelAdd.GetComponent<Panel>() == null) PanelAdd.AddComponent<Panel>();
            PanelAdd.GetComponent<Panel>().W = PanelAdd.GetComponent<Renderer>().bounds.size.x;
            PanelAdd.GetComponent<Panel>().H = PanelAdd.GetComponent<Renderer>().bounds.size.y;
            PanelAdd.GetComponent<Panel>().D = PanelAdd.GetComponent<Renderer>().bounds.size.z;
            PanelAdd.GetComponent<Panel>().panelW = PanelAdd.GetComponent<Panel>().W;
            PanelAdd.GetComponent<Panel>().panelMaterialDirection = "H";
            // The strip's height runs along Y when upright and along Z when laid flat ("H").
            float heightPG = PanelAdd.GetComponent<Panel>().panelDirection == "H" ? PanelAdd.GetComponent<Renderer>().bounds.size.z : PanelAdd.GetComponent<Renderer>().bounds.size.y;
            // Example: an upright strip of 0.8 by 0.1 by 0.018 gives heightPG 0.1, panelSqr 0.08
            // and panelEdge (0.8+0.1)*2 = 1.8. The rail block alone would have given an edge of
            // 1.6.
            PanelAdd.GetComponent<Panel>().panelSqr = PanelAdd.GetComponent<Renderer>().bounds.size.x * heightPG;
            PanelAdd.GetComponent<Panel>().panelEdge = (PanelAdd.GetComponent<Renderer>().bounds.size.x + heightPG) * 2;
        }

        // Rails and the PG strip carry their joint data (as EditFGPG.changeFG1/changeFG2 give it),
        // which ShowPanel.Edit, CreateCam and EditFGPG read.
        if ((PanelAdd.name == "FT1" || PanelAdd.name == "FT2" || PanelAdd.name == "FB1" || PanelAdd.name == "FB2" || PanelAdd.name == "PG") && PanelAdd.GetComponent<Cam>() == null)
        {
            // AddComponent returns the new Cam, and the next lines reach it again through
            // GetComponent. Because of the null guard, a part that already has a Cam keeps its
            // settings when the method is called again. PG gets faceFront and fromTop. FT2 and FB2
            // get faceTop and fromBack. FT1 and FB1 get faceTop and fromFront.
            PanelAdd.AddComponent<Cam>().camFace = PanelAdd.name == "PG" ? "faceFront" : "faceTop";
            PanelAdd.GetComponent<Cam>().camFromSide = PanelAdd.name == "PG" ? "fromTop" : (PanelAdd.name == "FT2" || PanelAdd.name == "FB2") ? "fromBack" : "fromFront";
            PanelAdd.GetComponent<Cam>().connectNameLeft = "None";
            PanelAdd.GetComponent<Cam>().connectNameRight = "None";
        }

        // Sec parts get only their size and world position, and no panel* sizes, thickness, area
        // or edge. They need an existing Panel.
        if(PanelAdd.name == "SecL" || PanelAdd.name == "SecR" || PanelAdd.name == "SecB")
        {
            PanelAdd.GetComponent<Panel>().W = PanelAdd.GetComponent<Renderer>().bounds.size.x;
            PanelAdd.GetComponent<Panel>().H = PanelAdd.GetComponent<Renderer>().bounds.size.y;
            PanelAdd.GetComponent<Panel>().D = PanelAdd.GetComponent<Renderer>().bounds.size.z;
            PanelAdd.GetComponent<Panel>().X = PanelAdd.transform.position.x;
            PanelAdd.GetComponent<Panel>().Y = PanelAdd.transform.position.y;
            PanelAdd.GetComponent<Panel>().Z = PanelAdd.transform.position.z;
        }

        // isOption and panelDirection are read from the existing Panel. A missing Panel throws
        // here. If panelDirection is not H, V or F, panelT and panelW/H/D are left unchanged.
        if (PanelAdd.name == "P" && !PanelAdd.GetComponent<Panel>().isOption)
        {
            if (PanelAdd.GetComponent<Panel>() == null) PanelAdd.AddComponent<Panel>();
            // The three direction tests exclude each other by value. A direction other than H, V
            // or F still reaches the W/H/D, parent name and area lines below.
            if(PanelAdd.GetComponent<Panel>().panelDirection == "H")
            {
                PanelAdd.GetComponent<Panel>().panelMaterialDirection = "H";
                PanelAdd.GetComponent<Panel>().panelW = PanelAdd.GetComponent<Renderer>().bounds.size.x;
                PanelAdd.GetComponent<Panel>().panelH = PanelAdd.GetComponent<Renderer>().bounds.size.y;
                PanelAdd.GetComponent<Panel>().panelD = PanelAdd.GetComponent<Renderer>().bounds.size.z;
                PanelAdd.GetComponent<Panel>().panelT = PanelAdd.GetComponent<Renderer>().bounds.size.y;
            }
            if (PanelAdd.GetComponent<Panel>().panelDirection == "V")
            {
                PanelAdd.GetComponent<Panel>().panelMaterialDirection = "V";
                PanelAdd.GetComponent<Panel>().panelW = PanelAdd.GetComponent<Renderer>().bounds.size.x;
                PanelAdd.GetComponent<Panel>().panelH = PanelAdd.GetComponent<Renderer>().bounds.size.y;
                PanelAdd.GetComponent<Panel>().panelD = PanelAdd.GetComponent<Renderer>().bounds.size.z;
                PanelAdd.GetComponent<Panel>().panelT = PanelAdd.GetComponent<Renderer>().bounds.size.x;
            }
            if (PanelAdd.GetComponent<Panel>().panelDirection == "F")
            {
                PanelAdd.GetComponent<Panel>().panelMaterialDirection = "V";
                PanelAdd.GetComponent<Panel>().panelW = PanelAdd.GetComponent<Renderer>().bounds.size.x;
                PanelAdd.GetComponent<Panel>().panelH = PanelAdd.GetComponent<Renderer>().bounds.size.y;
                PanelAdd.GetComponent<Panel>().panelD = PanelAdd.GetComponent<Renderer>().bounds.size.z;
                PanelAdd.GetComponent<Panel>().panelT = PanelAdd.GetComponent<Renderer>().bounds.size.z;
            }
            // W/H/D and parentModulName are written for every direction, including unknown ones.
            PanelAdd.GetComponent<Panel>().W = PanelAdd.GetComponent<Renderer>().bounds.size.x;
            PanelAdd.GetComponent<Panel>().H = PanelAdd.GetComponent<Renderer>().bounds.size.y;
            PanelAdd.GetComponent<Panel>().D = PanelAdd.GetComponent<Renderer>().bounds.size.z;
            PanelAdd.GetComponent<Panel>().parentModulName = GoParent.name;
            // Area and edge use the face across the thickness: X by Z for H, Z by Y for V, and
            // X by Y for F.
            float faceA = PanelAdd.GetComponent<Panel>().panelDirection == "V" ? PanelAdd.GetComponent<Renderer>().bounds.size.z : PanelAdd.GetComponent<Renderer>().bounds.size.x;
            float faceB = PanelAdd.GetComponent<Panel>().panelDirection == "H" ? PanelAdd.GetComponent<Renderer>().bounds.size.z : PanelAdd.GetComponent<Renderer>().bounds.size.y;
            // Example with V: bounds of 0.018 by 0.7 by 0.5 give faceA 0.5 and faceB 0.7, so
            // panelSqr is 0.35 and panelEdge is 2.4. An unknown direction falls to X by Y, the
            // same as F.
            PanelAdd.GetComponent<Panel>().panelSqr = faceA * faceB;
            PanelAdd.GetComponent<Panel>().panelEdge = (faceA + faceB) * 2;
        }

        // Drawer parts are chosen by tag, then by name. A Drawer-tagged object with another name
        // is left untouched by this block.
        if (PanelAdd.tag == "Drawer")
        {
            // Drawer sides use X as thickness, area Z*Y, with all four Z and Y edges counted.
            if (PanelAdd.name == "DRVL" || PanelAdd.name == "DRVR")
            {
                if (PanelAdd.GetComponent<Panel>() == null) PanelAdd.AddComponent<Panel>();
                PanelAdd.GetComponent<Panel>().panelW = PanelAdd.GetComponent<Renderer>().bounds.size.x;
                PanelAdd.GetComponent<Panel>().panelH = PanelAdd.GetComponent<Renderer>().bounds.size.y;
                PanelAdd.GetComponent<Panel>().panelD = PanelAdd.GetComponent<Renderer>().bounds.size.z;
                PanelAdd.GetComponent<Panel>().panelT = PanelAdd.GetComponent<Renderer>().bounds.size.x;
                PanelAdd.GetComponent<Panel>().W = PanelAdd.GetComponent<Renderer>().bounds.size.x;
                PanelAdd.GetComponent<Panel>().H = PanelAdd.GetComponent<Renderer>().bounds.size.y;
                PanelAdd.GetComponent<Panel>().D = PanelAdd.GetComponent<Renderer>().bounds.size.z;
                PanelAdd.GetComponent<Panel>().panelMaterialDirection = "H";
                // Example: a side of 0.018 by 0.15 by 0.45 gives panelSqr 0.0675 and panelEdge
                // (0.45+0.15)*2 = 1.2.
                PanelAdd.GetComponent<Panel>().panelSqr = PanelAdd.GetComponent<Renderer>().bounds.size.z * PanelAdd.GetComponent<Renderer>().bounds.size.y;
                PanelAdd.GetComponent<Panel>().panelEdge = (PanelAdd.GetComponent<Renderer>().bounds.size.z + PanelAdd.GetComponent<Renderer>().bounds.size.y) * 2;
            }

            // Drawer front and back use Z as thickness, area Y*X, and only the two X edges.
            // Example: X=0.4 gives edge 0.8.
            if (PanelAdd.name == "DRFT" || PanelAdd.name == "DRFB")
            {
                if (PanelAdd.GetComponent<Panel>() == null) PanelAdd.AddComponent<Panel>();
                PanelAdd.GetComponent<Panel>().panelW = PanelAdd.GetComponent<Renderer>().bounds.size.x;
                PanelAdd.GetComponent<Panel>().panelH = PanelAdd.GetComponent<Renderer>().bounds.size.y;
                PanelAdd.GetComponent<Panel>().panelD = PanelAdd.GetComponent<Renderer>().bounds.size.z;
                PanelAdd.GetComponent<Panel>().panelT = PanelAdd.GetComponent<Renderer>().bounds.size.z;
                PanelAdd.GetComponent<Panel>().W = PanelAdd.GetComponent<Renderer>().bounds.size.x;
                PanelAdd.GetComponent<Panel>().H = PanelAdd.GetComponent<Renderer>().bounds.size.y;
                PanelAdd.GetComponent<Panel>().D = PanelAdd.GetComponent<Renderer>().bounds.size.z;
                PanelAdd.GetComponent<Panel>().panelMaterialDirection = "H";
                // Example: a front of 0.4 by 0.15 by 0.018 gives panelSqr 0.06. The side edges are
                // not counted.
                PanelAdd.GetComponent<Panel>().panelSqr = PanelAdd.GetComponent<Renderer>().bounds.size.y * PanelAdd.GetComponent<Renderer>().bounds.size.x;
                PanelAdd.GetComponent<Panel>().panelEdge = PanelAdd.GetComponent<Renderer>().bounds.size.x * 2;
            }

            // Drawer bottom: thickness is Y and area is X by Z, with all four edges. Example: 0.4
            // by 0.008 by 0.45 gives panelSqr 0.18 and panelEdge (0.4+0.45)*2 = 1.7.
            if (PanelAdd.name == "BDR")
            {
                if (PanelAdd.GetComponent<Panel>() == null) PanelAdd.AddComponent<Panel>();
                PanelAdd.GetComponent<Panel>().panelW = PanelAdd.GetComponent<Renderer>().bounds.size.x;
                PanelAdd.GetComponent<Panel>().panelH = PanelAdd.GetComponent<Renderer>().bounds.size.y;
                PanelAdd.GetComponent<Panel>().panelD = PanelAdd.GetComponent<Renderer>().bounds.size.z;
                PanelAdd.GetComponent<Panel>().panelT = PanelAdd.GetComponent<Renderer>().bounds.size.y;
                PanelAdd.GetComponent<Panel>().W = PanelAdd.GetComponent<Renderer>().bounds.size.x;
                PanelAdd.GetComponent<Panel>().H = PanelAdd.GetComponent<Renderer>().bounds.size.y;
                PanelAdd.GetComponent<Panel>().D = PanelAdd.GetComponent<Renderer>().bounds.size.z;
                PanelAdd.GetComponent<Panel>().panelMaterialDirection = "H";
                PanelAdd.GetComponent<Panel>().panelSqr = PanelAdd.GetComponent<Renderer>().bounds.size.x * PanelAdd.GetComponent<Renderer>().bounds.size.z;
                PanelAdd.GetComponent<Panel>().panelEdge = (PanelAdd.GetComponent<Renderer>().bounds.size.x + PanelAdd.GetComponent<Renderer>().bounds.size.z) * 2;
            }
        }
    }
}
