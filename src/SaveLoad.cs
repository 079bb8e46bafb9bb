/*
 * Saves the design objects in the scene to binary .mf files under Application.persistentDataPath
 * and builds them back into the scene. SaveBase gathers active objects by tag, copies each one's
 * transform, renderer bounds and Panel, ParentChild and Cam fields into one Modul record, and
 * serializes the List<Modul> with BinaryFormatter. Load, LoadIos, LoadAndroid and InsertBase read
 * such a list through ModulBinder, create one primitive per record, copy the fields back, relink
 * parents through the stored parentID and childID numbers, and then renumber those numbers from
 * the new instance IDs. Save turns layer-9 Modul objects back to zero rotation around the capture,
 * and each reader turns them again afterwards. The five slot buttons, the mode flags, btnID and
 * btnFileOld decide which file a slot click saves over, opens or inserts, and all of this state is
 * static, so it is shared by every instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using UnityEngine.UI;

/// <summary>
/// A MonoBehaviour that serves as the entry point. Awake registers the instance and Start wires the
/// name field to Save. The slot handlers, openFile and Insert are instance methods. The loaders,
/// SelectMaterial and FindSaveFile are static and work only on the static fields, so they run
/// without any particular instance.
/// </summary>
public class SaveLoad : MonoBehaviour
{
    /// <summary>
    /// Set in Awake. If there are several SaveLoad instances, the last one to wake is kept, while
    /// the static lists and flags below are shared by all of them anyway.
    /// </summary>
    public static SaveLoad SaveLoadInstance;
    /// <summary>
    /// Root of the most recent insert. InsertBase creates it as an invisible cube tagged
    /// ParentModul, and Insert then resizes, moves and unblocks it. Each insert replaces the
    /// reference and leaves earlier roots in the scene.
    /// </summary>
    public GameObject PaGO;

    /// <summary>
    /// Holds the records written by the last SaveBase or read by the last reader. SaveBase clears
    /// and refills this list in place, while each reader replaces it with the newly deserialized
    /// list.
    /// </summary>
    public static List<Modul> Modullist = new List<Modul>();
    /// <summary>
    /// Scene objects gathered by SaveBase, one per record, in tag order: ParentModul, Modul, Zone,
    /// HM, VM, Hide, the four named Invisible objects, Door, ParentDoor, Drawer, Handle, Foot, Cam,
    /// CamClone, Option. Each GameObject has a single tag, so no object appears twice.
    /// </summary>
    public static List<GameObject> allObject = new List<GameObject>();
    /// <summary>
    /// Objects created by the last Load, LoadIos, LoadAndroid or InsertBase, in record order. The
    /// linking passes, the renumbering and RotateLoadedModulsBack all walk this list, so it must
    /// hold only the objects of that one file.
    /// </summary>
    public static List<GameObject> allObjectLoad = new List<GameObject>();
    /// <summary>
    /// Snapshot arrays that each SaveBase call refreshes from FindGameObjectsWithTag. They keep the
    /// last save's objects until the next save; any of those objects destroyed in the meantime then
    /// compares equal to null.
    /// </summary>
    public static GameObject[] allParentModul;
    public static GameObject[] allParentDoor;
    public static GameObject[] allModul;
    public static GameObject[] allZone;
    public static GameObject[] allPanelHM;
    public static GameObject[] allPanelVM;
    public static GameObject[] allHide;
    public static GameObject[] allInvisible;
    public static GameObject[] allDoor;
    public static GameObject[] allDrawer;
    public static GameObject[] allHandle;
    public static GameObject[] allFoot;
    public static GameObject[] allCam;
    public static GameObject[] allCamClone;
    public static GameObject[] allOption;

    /// <summary>
    /// The text label of each of these five buttons is the file name that the slot handlers act on.
    /// Start fills in the references, and FindSaveFile and SaveBase write the labels.
    /// </summary>
    public static Button btnFile1;
    public static Button btnFile2;
    public static Button btnFile3;
    public static Button btnFile4;
    public static Button btnFile5;

    /// <summary>
    /// Mode flags that btn1 to btn5 read to decide whether a click saves, opens or inserts. This
    /// class never sets them to true; it only clears them: isSave and isSaveAs in SaveBase, isOpen
    /// at the end of a Load that found its file, and isInsert at the end of InsertBase.
    /// </summary>
    public static bool isSave;
    public static bool isSaveAs; 
    public static bool isOpen;
    public static bool isInsert;
    /// <summary>
    /// Slot number as text, "1" to "5", set by a slot handler in save mode. SaveBase compares it
    /// against each digit to choose which button label gets the saved name.
    /// </summary>
    public static string btnID;
    // The file of the slot picked in save mode: SaveBase deletes it once the new design is saved.
    public static string btnFileOld;

    // Restricts what a saved layout file may instantiate when it is read back.
    private sealed class ModulBinder : SerializationBinder
    {
        /// <summary>
        /// BinaryFormatter calls this for each type named in the stream. The type is resolved from
        /// its assembly-qualified name. An unresolvable or disallowed type throws
        /// SerializationException, which aborts Deserialize before any object of that type is
        /// built.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            // Type.GetType returns null when the type cannot be found. A record naming a type that
            // no longer exists in the build is therefore rejected by the null check below instead
            // of failing here.
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (type == null || !IsAllowed(type))
            {
                throw new SerializationException("Type not allowed: " + typeName);
            }
            return type;
        }

        /// <summary>
        /// Decides recursively. Example: List&lt;Modul&gt; passes because its generic definition
        /// lives in System.Collections.Generic and Modul lies in Modul's own assembly. Modul[]
        /// passes through the array case. Dictionary&lt;string, object&gt; fails because object
        /// matches none of the cases.
        /// </summary>
        private static bool IsAllowed(Type type)
        {
            // Arrays are judged by their element type, so float[] reduces to float and passes, and
            // a jagged int[][] is unwrapped twice before int is accepted.
            if (type.IsArray)
                return IsAllowed(type.GetElementType());
            // IsPrimitive covers bool, char and the built-in integer and floating types, but not
            // decimal, string or DateTime, so those three are listed here explicitly.
            if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime))
                return true;
            // Any type compiled into the same assembly as Modul passes, not only Modul itself, so
            // every game type from that assembly may appear in a file.
            if (type.Assembly == typeof(Modul).Assembly)
                return true;
            // A generic type qualifies only if its namespace is System.Collections.Generic and
            // every type argument passes in turn. A List<object> therefore fails on its argument
            // even though List itself is accepted.
            if (type.IsGenericType && type.Namespace == "System.Collections.Generic")
            {
                // Each argument goes through the same rules, so List<List<Modul>> needs two levels
                // of recursion to be accepted.
                foreach (Type arg in type.GetGenericArguments())
                {
                    if (!IsAllowed(arg))
                        return false;
                }
                return true;
            }
            // Everything else is refused, for example object or any framework type outside the
            // listed cases.
            return false;
        }
    }

    /// <summary>
    /// Awake runs before any Start in the scene, so other scripts can rely on SaveLoadInstance from
    /// their own Start.
    /// </summary>
    void Awake()
    {
        SaveLoadInstance = this;
    }

    /// <summary>
    /// Looks up the five slot buttons by name. GameObject.Find returns only active objects and the
    /// first match it finds, so each btnFileN must be active when this runs, carry a Button and
    /// have a unique name.
    /// </summary>
    void Start()
    {
        btnFile1 = GameObject.Find("btnFile1").gameObject.GetComponent<Button>();
        btnFile2 = GameObject.Find("btnFile2").gameObject.GetComponent<Button>();
        btnFile3 = GameObject.Find("btnFile3").gameObject.GetComponent<Button>();
        btnFile4 = GameObject.Find("btnFile4").gameObject.GetComponent<Button>();
        btnFile5 = GameObject.Find("btnFile5").gameObject.GetComponent<Button>();

        // The InputField must be on this same GameObject. Assigning a new SubmitEvent replaces the
        // field's end-of-edit event instead of adding to it, so Save becomes its only listener and
        // any listener set up before is dropped.
        InputField txtFileName = this.gameObject.GetComponent<InputField>();
        InputField.SubmitEvent se = new InputField.SubmitEvent();
        // Binding the method group ties the event to this instance's Save. The string the event
        // passes is the field's current text.
        se.AddListener(Save);
        // When editing of the field ends, Save receives the typed text as the file name, without
        // the .mf extension, which SaveBase appends.
        txtFileName.onEndEdit = se;
    }

    /// <summary>
    /// Wraps SaveBase in two opposite rotations so that the records hold the layer-9 Modul objects
    /// in their unturned pose. Example: a module with modulRotateAngle 90 is turned by -90 about
    /// Vector3.down, saved, then turned by +90, ending where it started.
    /// </summary>
    public void Save(string txt)
    {
        // Only active objects tagged Modul are found. Of those, only layer-9 objects are turned,
        // and each of them must carry a Panel.
        GameObject[] Objs = GameObject.FindGameObjectsWithTag("Modul");

        foreach (GameObject obj in Objs)
        {
            if (obj.gameObject.layer == 9)
            {
                // Transform.Rotate works in local space by default, so the turn is about the
                // object's own down axis. Its children turn with it, so the bounds SaveBase reads
                // are the axis-aligned boxes of the unturned module and its parts.
                obj.transform.Rotate(Vector3.down, -obj.GetComponent<Panel>().modulRotateAngle);
            }
        }

        // SaveBase runs while the modules are unturned, and the second loop turns them back as
        // soon as it returns.
        SaveBase(txt);

        foreach (GameObject obj in Objs)
        {
            if (obj.gameObject.layer == 9)
            {
                // The same local axis with the opposite sign cancels the first turn exactly and
                // restores the orientation shown on screen.
                obj.transform.Rotate(Vector3.down, obj.GetComponent<Panel>().modulRotateAngle);
            }
        }

    }

    // The loaded modules take their saved rotation again: Save stores them unrotated.
    static void RotateLoadedModulsBack()
    {
        // Walks only the objects made by the last reader. Each layer-9 object needs a Panel, which
        // every reader adds before this runs.
        foreach (GameObject obj in allObjectLoad)
        {
            if (obj.layer == 9)
            {
                // Runs after parenting. Because Rotate is local, the children of a layer-9 object
                // turn with it around its own pivot instead of each turning in place.
                obj.transform.Rotate(Vector3.down, obj.GetComponent<Panel>().modulRotateAngle);
            }
        }
    }

    /// <summary>
    /// Writes the current scene to persistentDataPath/txt.mf. It gathers the tagged objects into
    /// allObject, turns each into a Modul record in Modullist, serializes the list, removes a
    /// replaced slot file, relabels the slot button and updates MAIN's status. Rotations are read
    /// as they stand, so the layer-9 unturn is done only when the call comes through Save.
    /// </summary>
    public void SaveBase(string txt)
    {
        // txt is used as given, without trimming or checks. It becomes both the stem of the file
        // name and the active name shown through MAIN.
        string FILE_NAME = txt;
        // MAIN's three file fields point at the new name before anything is written, so they
        // change even if writing later throws.
        MAIN.fileNameMail = FILE_NAME;
        MAIN.fileIsActive = true;
        MAIN.fileActiveName = FILE_NAME;

        print("filename=" + FILE_NAME);

        // FindGameObjectsWithTag returns only active objects and throws if a tag is not defined in
        // the project. Every tag listed here must therefore exist, and inactive objects are left
        // out of the file.
        allParentModul = GameObject.FindGameObjectsWithTag("ParentModul");
        allParentDoor = GameObject.FindGameObjectsWithTag("ParentDoor");
        allModul = GameObject.FindGameObjectsWithTag("Modul");
        allZone = GameObject.FindGameObjectsWithTag("Zone");
        allPanelHM = GameObject.FindGameObjectsWithTag("HM");
        allPanelVM = GameObject.FindGameObjectsWithTag("VM");
        allHide = GameObject.FindGameObjectsWithTag("Hide");
        allInvisible = GameObject.FindGameObjectsWithTag("Invisible");
        allDoor = GameObject.FindGameObjectsWithTag("Door");
        allDrawer = GameObject.FindGameObjectsWithTag("Drawer");
        allHandle = GameObject.FindGameObjectsWithTag("Handle");
        allFoot = GameObject.FindGameObjectsWithTag("Foot");
        allCam = GameObject.FindGameObjectsWithTag("Cam");
        allCamClone = GameObject.FindGameObjectsWithTag("CamClone");
        allOption = GameObject.FindGameObjectsWithTag("Option");

        // Clearing first keeps objects gathered by an earlier save out of this file.
        if (allObject != null)
        {
            allObject.Clear();
        }
        // The order of these loops is the order of the records in the file, and so the order in
        // which the readers create objects. Door records, for example, come before ParentDoor
        // records.
        foreach (GameObject pg in allParentModul)
        {
            allObject.Add(pg);
        }
        foreach (GameObject modul in allModul)
        {
            allObject.Add(modul);
        }
        foreach (GameObject pgZone in allZone)
        {
            allObject.Add(pgZone);
        }

        foreach (GameObject pgPanelHM in allPanelHM)
        {
            allObject.Add(pgPanelHM);
        }

        foreach (GameObject pgPanelVM in allPanelVM)
        {
            allObject.Add(pgPanelVM);
        }

        foreach (GameObject hide in allHide)
        {
            allObject.Add(hide);
        }

        // Invisible objects are saved only under these four names. Any other Invisible object is
        // left out of the file and does not come back on load.
        foreach (GameObject pgInvisible in allInvisible)
        {
            if (pgInvisible.name == "SecL" || pgInvisible.name == "SecR" ||
                   pgInvisible.name == "SecB" ||
                   pgInvisible.name == "SecElement")
            {
                allObject.Add(pgInvisible);
            }

        }

        foreach (GameObject pgDoor in allDoor)
        {
            allObject.Add(pgDoor);
        }

        foreach (GameObject pgParentDoor in allParentDoor)
        {
            allObject.Add(pgParentDoor);
        }

        foreach (GameObject pgDrawer in allDrawer)
        {
            allObject.Add(pgDrawer);
        }

        foreach (GameObject pgHandle in allHandle)
        {
            allObject.Add(pgHandle);
        }

        foreach (GameObject pgFoot in allFoot)
        {
            allObject.Add(pgFoot);
        }
        foreach (GameObject pgCam in allCam)
        {
            allObject.Add(pgCam);
        }
        foreach (GameObject pgCamC in allCamClone)
        {
            allObject.Add(pgCamC);
        }

        foreach (GameObject pgOption in allOption)
        {
            allObject.Add(pgOption);
        }

        // Cleared for the same reason as allObject: the list is reused across saves.
        if (Modullist != null)
        {
            Modullist.Clear();
        }
        // Builds one record per gathered object. Panel and ParentChild are added when missing so
        // every read below finds them, and the added components stay on the scene objects after
        // the save.
        foreach (GameObject Go in allObject)
        {
            if (Go.GetComponent("Panel") == null)
                Go.AddComponent<Panel>();
            if (Go.GetComponent("ParentChild") == null)
                Go.AddComponent<ParentChild>();

            // Modul.current is a shared static slot used for the record being filled. A new Modul
            // is made for each object and added to the list at the end of the loop body, so the
            // list holds distinct records.
            Modul.current = new Modul();
            Modul.current.modul_modulName = Go.name;
            Modul.current.modul_Tag = Go.tag;
            Modul.current.modul_Layer = Go.layer;

            // Objects other than the two parent tags need a Renderer. Their size comes from the
            // world-space axis-aligned bounds, and the readers later feed it into a unit cube's
            // localScale. Example: bounds of 0.6 by 0.72 by 0.018 give a cube scaled (0.6, 0.72,
            // 0.018).
            if (Go.tag != "ParentModul" && Go.tag != "ParentDoor")
            {
                Modul.current.modul_W = Go.GetComponent<Renderer>().bounds.size.x;
                Modul.current.modul_H = Go.GetComponent<Renderer>().bounds.size.y;
                Modul.current.modul_D = Go.GetComponent<Renderer>().bounds.size.z;

                // transform.position is in world space even for children, matching the world-space
                // bounds above. The readers place each cube with it before any parent is assigned.
                Modul.current.modul_X = Go.transform.position.x;
                Modul.current.modul_Y = Go.transform.position.y;
                Modul.current.modul_Z = Go.transform.position.z;
            }

            // A block root saves the dimensions and position held in its Panel instead of renderer
            // and transform data. Other ParentModul and ParentDoor objects leave these six fields
            // as a new Modul holds them.
            if (Go.tag == "ParentModul" && Go.GetComponent<Panel>().BlockName == "BlockRoot")
            {
                Modul.current.modul_W = Go.GetComponent<Panel>().panelW;
                Modul.current.modul_H = Go.GetComponent<Panel>().panelH;
                Modul.current.modul_D = Go.GetComponent<Panel>().panelD;

                Modul.current.modul_panelW = Go.GetComponent<Panel>().panelW;
                Modul.current.modul_panelH = Go.GetComponent<Panel>().panelH;
                Modul.current.modul_panelD = Go.GetComponent<Panel>().panelD;

                // For a block root, Panel.X, Y and Z are saved in place of the transform position.
                // On load they go back into Panel and into the cube's position.
                Modul.current.modul_X = Go.GetComponent<Panel>().X;
                Modul.current.modul_Y = Go.GetComponent<Panel>().Y;
                Modul.current.modul_Z = Go.GetComponent<Panel>().Z;
            }

            // From here every object, parents included, copies its Panel state field by field. The
            // readers copy the same fields back in matching assignments, so a field added to Panel
            // is kept only when SaveBase and all four readers are extended together.
            Modul.current.modul_parentModulName = Go.GetComponent<Panel>().parentModulName;
            Modul.current.modul_modulType = Go.GetComponent<Panel>().modulType;
            Modul.current.modul_panelType = Go.GetComponent<Panel>().panelType;
            Modul.current.modul_frameType = Go.GetComponent<Panel>().frameType;

            Modul.current.modul_modulFootHight = Go.GetComponent<Panel>().modulFootHight;
            Modul.current.modul_modulBack = Go.GetComponent<Panel>().modulBack;
            Modul.current.modul_modulFrontTop = Go.GetComponent<Panel>().modulFrontTop;
            Modul.current.modul_modulFrontBotom = Go.GetComponent<Panel>().modulFrontBotom;
            Modul.current.modul_modulFrontLeft = Go.GetComponent<Panel>().modulFrontLeft;
            Modul.current.modul_modulFrontRight = Go.GetComponent<Panel>().modulFrontRight;
            Modul.current.modul_modulTopHight = Go.GetComponent<Panel>().modulTopHight;

            // modulRotateAngle is the angle Save removed before capture. RotateLoadedModulsBack,
            // or the final loop in InsertBase, reapplies it from the restored Panel.
            Modul.current.modul_modulRotate = Go.GetComponent<Panel>().modulRotate;
            Modul.current.modul_modulRotateAngle = Go.GetComponent<Panel>().modulRotateAngle;

            // The old scale and position fields pass through unchanged; nothing in this class
            // computes them.
            Modul.current.modul_oldLocalScaleX = Go.GetComponent<Panel>().oldLocalScaleX;
            Modul.current.modul_oldLocalScaleY = Go.GetComponent<Panel>().oldLocalScaleY;
            Modul.current.modul_oldLocalScaleZ = Go.GetComponent<Panel>().oldLocalScaleZ;
            Modul.current.modul_oldPositionX = Go.GetComponent<Panel>().oldPositionX;
            Modul.current.modul_oldPositionY = Go.GetComponent<Panel>().oldPositionY;
            Modul.current.modul_oldPositionZ = Go.GetComponent<Panel>().oldPositionZ;
            // isBlock and BlockName travel with every object. The readers test BlockName against
            // BlockRoot to decide which objects start a renumbering.
            Modul.current.modul_isBlock = Go.GetComponent<Panel>().isBlock;
            Modul.current.modul_BlockName = Go.GetComponent<Panel>().BlockName;
            Modul.current.modul_BlockX1 = Go.GetComponent<Panel>().BlockX1;
            Modul.current.modul_BlockY1 = Go.GetComponent<Panel>().BlockY1;

            Modul.current.modul_parentModulStt = Go.GetComponent<Panel>().parentModulStt;

            Modul.current.modul_panelNestStt = Go.GetComponent<Panel>().panelNestStt;
            Modul.current.modul_panelAssembleStt = Go.GetComponent<Panel>().panelAssembleStt;
            Modul.current.modul_nestH = Go.GetComponent<Panel>().nestH;
            Modul.current.modul_nestW = Go.GetComponent<Panel>().nestW;

            // The ParentChild numbers saved here are the links the readers use to rebuild the
            // hierarchy: an object whose childID equals another object's parentID becomes its
            // child.
            Modul.current.modul_IsParent = Go.GetComponent<ParentChild>().isParent;
            Modul.current.modul_IsChild = Go.GetComponent<ParentChild>().isChild;
            // When the objects came from a load, these are the instance IDs the renumbering passes
            // gave them. They only need to match each other within one file.
            Modul.current.modul_ParentID = Go.GetComponent<ParentChild>().parentID;
            Modul.current.modul_ChildID = Go.GetComponent<ParentChild>().childID;

            // Zone IDs are saved as well. Readers use them to pair HM, VM, Option and a few named
            // objects with a zone object before the numbers are renewed.
            Modul.current.modul_ZoneParentID = Go.GetComponent<Panel>().zoneParentID;
            Modul.current.modul_ZoneChildID = Go.GetComponent<Panel>().zoneChildID;

            Modul.current.modul_FG1 = Go.GetComponent<Panel>().FG1;
            Modul.current.modul_FG2 = Go.GetComponent<Panel>().FG2;
            Modul.current.modul_PG1 = Go.GetComponent<Panel>().PG1;
            Modul.current.modul_PG2 = Go.GetComponent<Panel>().PG2;

            Modul.current.modul_dis = Go.GetComponent<Panel>().dis;

            // The panel placement and size fields are copied from Panel as they stand. For a block
            // root, panelW, panelH and panelD were also written above as its size.
            Modul.current.modul_panelDirection = Go.GetComponent<Panel>().panelDirection;
            Modul.current.modul_panelX = Go.GetComponent<Panel>().panelX;
            Modul.current.modul_panelY = Go.GetComponent<Panel>().panelY;
            Modul.current.modul_panelZ = Go.GetComponent<Panel>().panelZ;
            Modul.current.modul_panelW = Go.GetComponent<Panel>().panelW;
            Modul.current.modul_panelH = Go.GetComponent<Panel>().panelH;
            Modul.current.modul_panelD = Go.GetComponent<Panel>().panelD;

            Modul.current.modul_panelT = Go.GetComponent<Panel>().panelT;
            Modul.current.modul_panelMat = Go.GetComponent<Panel>().panelMat;
            Modul.current.modul_panelFoot = Go.GetComponent<Panel>().panelFoot;
            Modul.current.modul_panelFront = Go.GetComponent<Panel>().panelFront;
            Modul.current.modul_panelBackOver = Go.GetComponent<Panel>().panelBackOver;
            Modul.current.modul_panelBackOverFloat = Go.GetComponent<Panel>().panelBackOverFloat;

            Modul.current.modul_panelDis = Go.GetComponent<Panel>().panelDis;
            Modul.current.modul_PanelBack = Go.GetComponent<Panel>().panelBack;

            // VMname and ZoneName are plain strings that round-trip unchanged.
            Modul.current.modul_VMname = Go.GetComponent<Panel>().VMname;

            Modul.current.modul_ZoneName = Go.GetComponent<Panel>().ZoneName;

            //Material

            Modul.current.modul_panelMat = Go.GetComponent<Panel>().panelMat;
            // panelMat and panelMaterialDirection are what let SelectMaterial pick the material
            // again on load. The Material objects themselves are not saved, only these codes.
            Modul.current.modul_panelMaterialDirection = Go.GetComponent<Panel>().panelMaterialDirection;
            Modul.current.modul_panelDrIndex = Go.GetComponent<Panel>().panelDrIndex;
            Modul.current.modul_SecName = Go.GetComponent<Panel>().SecName;
            Modul.current.modul_SecW = Go.GetComponent<Panel>().SecW;
            Modul.current.modul_SecH = Go.GetComponent<Panel>().SecH;
            Modul.current.modul_SecX = Go.GetComponent<Panel>().SecX;
            Modul.current.modul_SecY = Go.GetComponent<Panel>().SecY;
            Modul.current.modul_SecNumber = Go.GetComponent<Panel>().SecNumber;

            //Door
            Modul.current.modul_doorIn = Go.GetComponent<Panel>().doorIn;
            // Door fields are copied for every gathered object, not only for doors. Other objects
            // save whatever their Panel holds in them.
            Modul.current.modul_doorMultiType = Go.GetComponent<Panel>().doorMultiType;
            Modul.current.modul_doorType = Go.GetComponent<Panel>().doorType;
            Modul.current.modul_doorW = Go.GetComponent<Panel>().doorW;
            Modul.current.modul_doorH = Go.GetComponent<Panel>().doorH;
            Modul.current.modul_doorT = Go.GetComponent<Panel>().doorT;
            Modul.current.modul_doorFront = Go.GetComponent<Panel>().doorFront;
            Modul.current.modul_doorLeft = Go.GetComponent<Panel>().doorLeft;
            Modul.current.modul_doorRight = Go.GetComponent<Panel>().doorRight;
            Modul.current.modul_doorTop = Go.GetComponent<Panel>().doorTop;
            Modul.current.modul_doorBottom = Go.GetComponent<Panel>().doorBottom;

            // Each of these four fields is saved alongside the door data.
            Modul.current.modul_leftDoorInVM = Go.GetComponent<Panel>().leftDoorInVM;
            Modul.current.modul_rightDoorInVM = Go.GetComponent<Panel>().rightDoorInVM;
            Modul.current.modul_topDoorInHM = Go.GetComponent<Panel>().topDoorInHM;
            Modul.current.modul_bottomDoorInHM = Go.GetComponent<Panel>().bottomDoorInHM;

            // The names on both sides must match the Panel fields exactly. Renaming one needs the
            // same change here and in all four readers.
            Modul.current.modul_hingleType = Go.GetComponent<Panel>().hingleType;
            Modul.current.modul_hingleEdge = Go.GetComponent<Panel>().hingleEdge;
            Modul.current.modul_hingleNumber = Go.GetComponent<Panel>().hingleNumber;
            //Handle
            Modul.current.modul_handleType = Go.GetComponent<Panel>().handleType;
            // Handle fields are copied for every object, like the door fields.
            Modul.current.modul_handleLocation = Go.GetComponent<Panel>().handleLocation;
            Modul.current.modul_handleRotation = Go.GetComponent<Panel>().handleRotation;
            Modul.current.modul_handleLenght = Go.GetComponent<Panel>().handleLenght;

            // PanelDoorTag is saved as a separate field and is not the GameObject's tag, which
            // modul_Tag already holds.
            Modul.current.modul_PanelDoorTag = Go.GetComponent<Panel>().PanelDoorTag;

            //Cam
            if (Go.GetComponent("Cam") == null)
                Go.AddComponent<Cam>();

            // These fields come from the Cam component, not Panel. The readers add a fresh Cam to
            // every object before copying them back.
            Modul.current.modul_connectNameLeft = Go.GetComponent<Cam>().connectNameLeft;
            Modul.current.modul_connectNameRight = Go.GetComponent<Cam>().connectNameRight;
            Modul.current.modul_connectNameTop = Go.GetComponent<Cam>().connectNameTop;
            Modul.current.modul_connectNameBottom = Go.GetComponent<Cam>().connectNameBottom;
            Modul.current.modul_camFace = Go.GetComponent<Cam>().camFace;
            Modul.current.modul_camEdge = Go.GetComponent<Cam>().camEdge;
            Modul.current.modul_camFromSide = Go.GetComponent<Cam>().camFromSide;
            Modul.current.modul_camPosision = Go.GetComponent<Cam>().camPosision;
            Modul.current.modul_camDirection = Go.GetComponent<Cam>().camDirection;

            //List misc
            Modul.current.modul_panelSqr = Go.GetComponent<Panel>().panelSqr;
            // These hardware fields only round-trip: SaveBase copies them out and every reader
            // copies them back, and nothing in this class reads them otherwise.
            Modul.current.modul_panelEdge = Go.GetComponent<Panel>().panelEdge;
            Modul.current.modul_panelChotgo = Go.GetComponent<Panel>().panelChotgo;
            Modul.current.modul_panelChotdot = Go.GetComponent<Panel>().panelChotdot;
            Modul.current.modul_panelCam3 = Go.GetComponent<Panel>().panelCam3;
            Modul.current.modul_panelCam2 = Go.GetComponent<Panel>().panelCam2;
            Modul.current.modul_panelScrew5 = Go.GetComponent<Panel>().panelScrew5;
            Modul.current.modul_panelChanbep = Go.GetComponent<Panel>().panelChanbep;
            Modul.current.modul_panelBastreo = Go.GetComponent<Panel>().panelBastreo;
            Modul.current.modul_panelBatsuot = Go.GetComponent<Panel>().panelBatsuot;
            Modul.current.modul_panelSuot = Go.GetComponent<Panel>().panelSuot;
            Modul.current.modul_panelTayU = Go.GetComponent<Panel>().panelTayU;
            Modul.current.modul_panelTaynamSL = Go.GetComponent<Panel>().panelTaynamSL;
            Modul.current.modul_panelTaynamMa = Go.GetComponent<Panel>().panelTaynamMa;
            Modul.current.modul_panelBanleSL = Go.GetComponent<Panel>().panelBanleSL;
            Modul.current.modul_panelBanleMa = Go.GetComponent<Panel>().panelBanleMa;
            Modul.current.modul_panelRaySL = Go.GetComponent<Panel>().panelRaySL;
            Modul.current.modul_panelRayMa = Go.GetComponent<Panel>().panelRayMa;
            Modul.current.modul_panelRayamSL = Go.GetComponent<Panel>().panelRayamSL;
            Modul.current.modul_panelRayamMa = Go.GetComponent<Panel>().panelRayamMa;
            Modul.current.modul_panelPitton = Go.GetComponent<Panel>().panelPitton;
            Modul.current.modul_panelPittonMa = Go.GetComponent<Panel>().panelPittonMa;
            Modul.current.modul_panelDrillE1 = Go.GetComponent<Panel>().panelDrillE1;
            Modul.current.modul_panelDrillE2 = Go.GetComponent<Panel>().panelDrillE2;
            Modul.current.modul_panelDrillE3 = Go.GetComponent<Panel>().panelDrillE3;
            Modul.current.modul_panelDrillE4 = Go.GetComponent<Panel>().panelDrillE4;
            Modul.current.modul_panelEdgeE1 = Go.GetComponent<Panel>().panelEdgeE1;
            Modul.current.modul_panelEdgeE2 = Go.GetComponent<Panel>().panelEdgeE2;
            Modul.current.modul_panelEdgeE3 = Go.GetComponent<Panel>().panelEdgeE3;
            Modul.current.modul_panelEdgeE4 = Go.GetComponent<Panel>().panelEdgeE4;

            // The level and distance fields are saved for all objects, whether or not they are
            // named HM or VM.
            Modul.current.modul_LevelVM = Go.GetComponent<Panel>().LevelVM;
            Modul.current.modul_LevelHM = Go.GetComponent<Panel>().LevelHM;
            Modul.current.modul_FIXdistLeftVM = Go.GetComponent<Panel>().FIXdistLeftVM;
            Modul.current.modul_FIXdistRightVM = Go.GetComponent<Panel>().FIXdistRightVM;
            Modul.current.modul_distLeftVM = Go.GetComponent<Panel>().distLeftVM;
            Modul.current.modul_distRightVM = Go.GetComponent<Panel>().distRightVM;
            Modul.current.modul_distBottomHM = Go.GetComponent<Panel>().distBottomHM;
            Modul.current.modul_distTopHM = Go.GetComponent<Panel>().distTopHM;
            Modul.current.modul_FIXdistBottomHM = Go.GetComponent<Panel>().FIXdistBottomHM;
            Modul.current.modul_FIXdistTopHM = Go.GetComponent<Panel>().FIXdistTopHM;

            //For Zone
            Modul.current.modul_oldZoneParentW = Go.GetComponent<Panel>().oldZoneParentW;
            // These zone and fixed-size fields are stored for every object as the Panel holds
            // them.
            Modul.current.modul_oldZoneParentH = Go.GetComponent<Panel>().oldZoneParentH;
            Modul.current.modul_zoneFixW = Go.GetComponent<Panel>().zoneFixW;
            Modul.current.modul_zoneFixH = Go.GetComponent<Panel>().zoneFixH;
            Modul.current.modul_zoneFixD = Go.GetComponent<Panel>().zoneFixD;
            Modul.current.modul_FixW = Go.GetComponent<Panel>().FixW;
            Modul.current.modul_FixH = Go.GetComponent<Panel>().FixH;
            Modul.current.modul_FixD = Go.GetComponent<Panel>().FixD;

            //For Option
            Modul.current.modul_isOption = Go.GetComponent<Panel>().isOption;
            // Object references cannot go into the file, so OptionRootID is what the readers use
            // to pair option objects with their OP-DR object again.
            Modul.current.modul_OptionRootID = Go.GetComponent<Panel>().OptionRootID;
            Modul.current.modul_frontOption = Go.GetComponent<Panel>().frontOption;

            // The record is added by reference. The next pass assigns a new Modul to
            // Modul.current, so entries already in the list are not overwritten.
            Modullist.Add(Modul.current);
        }

        // BinaryFormatter writes the whole List<Modul> graph, so Modul and every type it
        // references must be serializable or Serialize throws.
        BinaryFormatter bf = new BinaryFormatter();

        // The target path is persistentDataPath, a slash, the name and .mf. If a file of that name
        // exists, it is deleted and created again, so the new file starts empty.
        if (!File.Exists(Application.persistentDataPath + "/" + FILE_NAME + ".mf"))
        {
            FileStream file = File.Create(Application.persistentDataPath + "/" + FILE_NAME + ".mf");
            // The stream is closed right after writing so that the next save or load in the same
            // session can open the file again.
            bf.Serialize(file, Modullist);
            file.Close();

        }
        else
        {
            File.Delete(Application.persistentDataPath + "/" + FILE_NAME + ".mf");
            FileStream file = File.Create(Application.persistentDataPath + "/" + FILE_NAME + ".mf");
            bf.Serialize(file, Modullist);
            file.Close();
        }

        // The picked slot's old file goes only now that the design is saved in its place, and only
        // for the save typed in the panel that the slot opened (not after it was closed).
        if (MAIN.pnlSave.activeInHierarchy && btnFileOld != null && btnFileOld != FILE_NAME && File.Exists(Application.persistentDataPath + "/" + btnFileOld + ".mf"))
        {
            // Example: slot 2 shows kitchen and the user types kitchen2. kitchen2.mf has just been
            // written, so kitchen.mf is removed and the slot will read kitchen2. Typing kitchen
            // again removes nothing, since btnFileOld then equals the saved name.
            File.Delete(Application.persistentDataPath + "/" + btnFileOld + ".mf");
        }
        // Cleared after every save, so a later save from the field without picking a slot deletes
        // nothing.
        btnFileOld = null;
        // The panel is hidden only after the check above, which needs to know whether it was still
        // open.
        MAIN.pnlSave.SetActive(false);
        print("Save Done");

        // btnID holds at most one value, so at most one label changes. With btnID null no label
        // changes, and FindSaveFile is the other place in this class that writes these labels.
        if (btnID == "1")
        {
            btnFile1.GetComponentInChildren<Text>().text = FILE_NAME;
        }
        if (btnID == "2")
        {
            btnFile2.GetComponentInChildren<Text>().text = FILE_NAME;
        }
        if (btnID == "3")
        {
            btnFile3.GetComponentInChildren<Text>().text = FILE_NAME;
        }
        if (btnID == "4")
        {
            btnFile4.GetComponentInChildren<Text>().text = FILE_NAME;
        }
        if (btnID == "5")
        {
            btnFile5.GetComponentInChildren<Text>().text = FILE_NAME;
        }
        // Both save modes end with any save, so a later slot click opens or inserts instead of
        // entering save mode, until the flags are set again.
        isSave = false;
        isSaveAs = false;
        // The slot is relabelled once; a later save of another file leaves it as it is.
        btnID = null;


        // MAIN is updated again here so its file fields and status text show the name just
        // written.
        MAIN.fileIsActive = true;
        MAIN.fileActiveName = FILE_NAME;
        MAIN.fileNameMail = FILE_NAME;
        MAIN.txtStatus1.GetComponent<Text>().text = MAIN.fileActiveName;
    }

    /// <summary>
    /// Reloads the file named by MAIN.fileNameMail, as set by the last save or load, after writing
    /// that name into the status text.
    /// </summary>
    public void LoadTest()
    {
        MAIN.txtStatus.GetComponent<Text>().text = "LoadTest=" + MAIN.fileNameMail;
        Load(MAIN.fileNameMail);
    }

    /// <summary>
    /// Replaces the scene with the design in persistentDataPath/fileNameOpen.mf. It deserializes
    /// the records, creates one object per record, copies the saved fields back, relinks parents
    /// from the stored numbers, renews those numbers, turns layer-9 modules back and destroys the
    /// scene's previous content. If the file is missing, only MAIN's active-file fields change and
    /// the undo stack is cleared.
    /// </summary>
    public static void Load(string fileNameOpen)
    {
        // These are set before the existence check, so a name with no file still becomes the
        // active file name.
        MAIN.fileIsActive = true;
        MAIN.fileActiveName = fileNameOpen;
        MAIN.fileNameMail = fileNameOpen;

        print("fileNameOpen=" + fileNameOpen);

        // fileNameOpen is a name without extension. Passing a slot's default label such as File 1
        // finds no file when none of that name exists.
        if (File.Exists(Application.persistentDataPath + "/" + fileNameOpen + ".mf"))
        {
            // The snapshot of existing objects is taken before anything is created, so the destroy
            // loop at the end removes only earlier content and never the objects built below.
            // FindObjectsOfType returns active objects only, so inactive ones survive the load.
            GameObject[] tmpObjDestroy = UnityEngine.Object.FindObjectsOfType<GameObject>();
            BinaryFormatter bf = new BinaryFormatter();
            // With the binder set, a file naming any type outside ModulBinder's rules makes
            // Deserialize throw. Load then stops here, before any object is created or destroyed.
            bf.Binder = new ModulBinder();
            FileStream file = File.Open(Application.persistentDataPath + "/" + fileNameOpen + ".mf", FileMode.Open);
            // The cast requires the file's root to be a List<Modul>. A file whose root is another
            // allowed type throws InvalidCastException here.
            Modullist = (List<Modul>)bf.Deserialize(file);
            file.Close();

            // The status text shows the active name set at the top of Load.
            MAIN.txtStatus1.GetComponent<Text>().text = MAIN.fileActiveName;

            // Clearing keeps the previous load's objects out of the linking passes below, which
            // search only this list.
            if (allObjectLoad != null)
            {
                allObjectLoad.Clear();
            }
            // Objects are created in record order. Parenting waits until every object exists,
            // because a child's record can come before its parent's; doors, for example, are saved
            // before ParentDoor objects.
            foreach (Modul modul in Modullist)
            {
                GameObject obj = null;


                // Parent records become empty GameObjects with no mesh, at the origin with unit
                // scale. Their transform is not moved to the saved values; only their Panel
                // receives them below.
                if (modul.modul_Tag == "ParentModul" || modul.modul_Tag == "ParentDoor")
                {
                    if (modul.modul_Tag == "ParentModul" || modul.modul_Tag == "ParentDoor")
                    {
                        obj = new GameObject();
                    }
                }
                else
                {
                    if (modul.modul_BlockName == "BlockRoot")
                    {
                        obj = GameObject.CreatePrimitive(PrimitiveType.Cube);
                        obj.name = "Block" + obj.GetInstanceID();
                        obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                        obj.transform.localScale = new Vector3(modul.modul_W, modul.modul_H, modul.modul_D);
                        obj.GetComponent<MeshRenderer>().enabled = false;
                    }

                    // Every record not tagged Cam or CamClone becomes a unit cube. Setting
                    // localPosition and localScale while it has no parent makes them its world
                    // position and scale, which matches the bounds SaveBase saved.
                    if (modul.modul_Tag != "Cam" && modul.modul_Tag != "CamClone")
                    {
                        obj = GameObject.CreatePrimitive(PrimitiveType.Cube);
                        obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                        obj.transform.localScale = new Vector3(modul.modul_W, modul.modul_H, modul.modul_D);
                    }

                    // Cam and CamClone records get a shape chosen by their exact name. Each such
                    // record needs one of the names below so that obj is set before the shared
                    // assignments that follow.
                    if (modul.modul_Tag == "Cam" || modul.modul_Tag == "CamClone")
                    {
                        // These names keep their saved size: they are cubes scaled to W, H and D
                        // like ordinary records, only coloured red.
                        if (modul.modul_modulName == "camRanhLeft" || modul.modul_modulName == "camRanhRight" ||
                            modul.modul_modulName == "camRanhTop" || modul.modul_modulName == "camRanhBottom" ||
                            modul.modul_modulName == "camRanhTopDR" || modul.modul_modulName == "camRanhBottomDR")
                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cube);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(modul.modul_W, modul.modul_H, modul.modul_D);
                            // Reading Renderer.material gives this object its own copy of the
                            // material, so the colour change does not affect other objects that
                            // share the default material.
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
                        }
                        // The DR variants of these names get the same red cube as the group above.
                        if (modul.modul_modulName == "camRanhLeftDR" || modul.modul_modulName == "camRanhRightDR")
                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cube);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(modul.modul_W, modul.modul_H, modul.modul_D);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
                        }

                        // camT is another saved-size red cube.
                        if (modul.modul_modulName == "camT")
                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cube);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(modul.modul_W, modul.modul_H, modul.modul_D);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
                        }

                        //15
                        if (modul.modul_modulName == "camD15FL" || modul.modul_modulName == "camD15FR" ||
                            modul.modul_modulName == "camD15BL" || modul.modul_modulName == "camD15BR")
                        {
                            // These cylinders use fixed sizes instead of the saved W, H and D.
                            // Unity's cylinder mesh is one unit across and two tall, so scale
                            // (0.015, 0.006, 0.015) gives a cylinder 0.015 across and 0.012 long,
                            // with its axis along Y.
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.015f, 0.006f, 0.015f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
                        }
                        if (modul.modul_modulName == "camD15FT" || modul.modul_modulName == "camD15BT" ||
                           modul.modul_modulName == "camD15FB" || modul.modul_modulName == "camD15BB")
                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.015f, 0.006f, 0.015f);
                            // Turning 90 degrees about the local forward axis swings the
                            // cylinder's axis from Y onto X.
                            obj.transform.Rotate(Vector3.forward, 90f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
                        }
                        if (modul.modul_modulName == "camD15TL" || modul.modul_modulName == "camD15TR" ||
                           modul.modul_modulName == "camD15BOL" || modul.modul_modulName == "camD15BOR")
                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.015f, 0.006f, 0.015f);
                            // Turning about Vector3.left swings the axis from Y onto Z instead.
                            obj.transform.Rotate(Vector3.left, 90f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
                        }


                        //10
                        if (modul.modul_modulName == "camD10FL" || modul.modul_modulName == "camD10FR" || modul.modul_modulName == "camD10BL" || modul.modul_modulName == "camD10BR" ||
                            modul.modul_modulName == "camD10TL" || modul.modul_modulName == "camD10TR" || modul.modul_modulName == "camD10BOL" || modul.modul_modulName == "camD10BOR")

                        {
                            // Scale (0.01, 0.005, 0.01) gives a cylinder 0.01 across and 0.01
                            // long. All eight names in this group are turned so the axis lies
                            // along X.
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.01f, 0.005f, 0.01f);
                            obj.transform.Rotate(Vector3.forward, 90f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
                        }

                        if (modul.modul_modulName == "camD10FT" || modul.modul_modulName == "camD10BT" ||
                            modul.modul_modulName == "camD10FB" || modul.modul_modulName == "camD10BB")

                        {
                            // These four keep the cylinder upright along Y; they are the only
                            // names of this size without a turn.
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.01f, 0.005f, 0.01f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
                        }

                        //5
                        if (modul.modul_modulName == "camD5FL" || modul.modul_modulName == "camD5FR" ||
                            modul.modul_modulName == "camD5BL" || modul.modul_modulName == "camD5BR")
                        {
                            // A uniform scale of 0.005 gives a cylinder 0.005 across and 0.01
                            // long, turned onto X.
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.005f, 0.005f, 0.005f);
                            obj.transform.Rotate(Vector3.forward, 90f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.blue);
                        }

                        //3TTrai
                        if (modul.modul_modulName == "camD3TFL" || modul.modul_modulName == "camD3TFR" ||
                            modul.modul_modulName == "camD3TBL" || modul.modul_modulName == "camD3TBR" ||
                            modul.modul_modulName == "camD3TTL" || modul.modul_modulName == "camD3TTR" ||
                            modul.modul_modulName == "camD3TBOL" || modul.modul_modulName == "camD3TBOR")
                        {
                            // Scale (0.003, 0.005, 0.003) gives a cylinder 0.003 across and 0.01
                            // long, on X after the turn. The four names in the next group use the
                            // same size but stay on Y.
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f);
                            obj.transform.Rotate(Vector3.forward, 90f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
                        }

                        //3TTren
                        if (modul.modul_modulName == "camD3TFT" || modul.modul_modulName == "camD3TBT" ||
                            modul.modul_modulName == "camD3TFB" || modul.modul_modulName == "camD3TBB")
                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
                        }



                        // camD4T is the longest of these shapes: 0.004 across and 0.036 long,
                        // turned onto Z.
                        if (modul.modul_modulName == "camD4T")
                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.004f, 0.018f, 0.004f);
                            obj.transform.Rotate(Vector3.left, 90f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
                        }

                        //Cam chot
                        if (modul.modul_modulName == "camChotFL" || modul.modul_modulName == "camChotFR" || modul.modul_modulName == "camChotBL" || modul.modul_modulName == "camChotBR" ||
                            modul.modul_modulName == "camChotTL" || modul.modul_modulName == "camChotTR" || modul.modul_modulName == "camChotBOL" || modul.modul_modulName == "camChotBOR")

                        {
                            // A cylinder 0.0085 across and 0.01 long, coloured green. It lies on X
                            // for these eight names and stays on Y for the four that follow.
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(.0085f, .005f, .0085f);
                            obj.transform.Rotate(Vector3.forward, 90f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
                        }

                        if (modul.modul_modulName == "camChotFT" || modul.modul_modulName == "camChotBT" ||
                            modul.modul_modulName == "camChotFB" || modul.modul_modulName == "camChotBB")

                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
                        }
                    }
                }
                // From here every record, whatever its shape, gets the saved name, tag and layer.
                // Assigning a tag that is not defined in the project throws.
                obj.name = modul.modul_modulName;
                obj.tag = modul.modul_Tag;
                obj.layer = modul.modul_Layer;
                // A new object never carries a Panel, so it is added without a check; ParentChild
                // and Cam are added the same way further down.
                obj.AddComponent<Panel>();
                obj.GetComponent<Panel>().parentModulName = modul.modul_parentModulName;
                obj.GetComponent<Panel>().modulType = modul.modul_modulType;
                obj.GetComponent<Panel>().panelType = modul.modul_panelType;
                obj.GetComponent<Panel>().frameType = modul.modul_frameType;
                obj.GetComponent<Panel>().modulFootHight = modul.modul_modulFootHight;
                obj.GetComponent<Panel>().modulBack = modul.modul_modulBack;
                obj.GetComponent<Panel>().modulFrontTop = modul.modul_modulFrontTop;
                obj.GetComponent<Panel>().modulFrontBotom = modul.modul_modulFrontBotom;
                obj.GetComponent<Panel>().modulFrontLeft = modul.modul_modulFrontLeft;
                obj.GetComponent<Panel>().modulFrontRight = modul.modul_modulFrontRight;
                obj.GetComponent<Panel>().modulTopHight = modul.modul_modulTopHight;
                obj.GetComponent<Panel>().modulRotate = modul.modul_modulRotate;
                // modulRotateAngle must be restored here, because RotateLoadedModulsBack reads it
                // at the end of Load.
                obj.GetComponent<Panel>().modulRotateAngle = modul.modul_modulRotateAngle;

                // The old scale and position fields are restored exactly as saved.
                obj.GetComponent<Panel>().oldLocalScaleX = modul.modul_oldLocalScaleX;
                obj.GetComponent<Panel>().oldLocalScaleY = modul.modul_oldLocalScaleY;
                obj.GetComponent<Panel>().oldLocalScaleZ = modul.modul_oldLocalScaleZ;
                obj.GetComponent<Panel>().oldPositionX = modul.modul_oldPositionX;
                obj.GetComponent<Panel>().oldPositionY = modul.modul_oldPositionY;
                obj.GetComponent<Panel>().oldPositionZ = modul.modul_oldPositionZ;

                // isBlock and BlockName come back before the renumbering pass, which tests
                // BlockName for BlockRoot.
                obj.GetComponent<Panel>().isBlock = modul.modul_isBlock;
                obj.GetComponent<Panel>().BlockName = modul.modul_BlockName;
                obj.GetComponent<Panel>().BlockX1 = modul.modul_BlockX1;
                obj.GetComponent<Panel>().BlockY1 = modul.modul_BlockY1;

                // Panel's status and nest fields receive their saved values unchanged.
                obj.GetComponent<Panel>().parentModulStt = modul.modul_parentModulStt;

                obj.GetComponent<Panel>().panelNestStt = modul.modul_panelNestStt;
                obj.GetComponent<Panel>().panelAssembleStt = modul.modul_panelAssembleStt;
                obj.GetComponent<Panel>().nestW = modul.modul_nestW;
                obj.GetComponent<Panel>().nestH = modul.modul_nestH;


                // AddComponent returns the new ParentChild, so isParent is set on it directly. The
                // four numbers are the instance IDs from the session that saved the file, and they
                // serve only to rebuild the links below before being replaced.
                obj.AddComponent<ParentChild>().isParent = modul.modul_IsParent;
                obj.GetComponent<ParentChild>().isChild = modul.modul_IsChild;
                obj.GetComponent<ParentChild>().parentID = modul.modul_ParentID;
                obj.GetComponent<ParentChild>().childID = modul.modul_ChildID;

                // zoneParentID also holds the saving session's number at first. The zone match
                // below relies on that, and it is renewed afterwards.
                obj.GetComponent<Panel>().zoneParentID = modul.modul_ZoneParentID;
                obj.GetComponent<Panel>().zoneChildID = modul.modul_ZoneChildID;

                obj.GetComponent<Panel>().FG1 = modul.modul_FG1;
                obj.GetComponent<Panel>().FG2 = modul.modul_FG2;
                obj.GetComponent<Panel>().PG1 = modul.modul_PG1;
                obj.GetComponent<Panel>().PG2 = modul.modul_PG2;

                obj.GetComponent<Panel>().dis = modul.modul_dis;

                // Panel's W, H, D, X, Y and Z take the record's modul_W to modul_Z. For non-parent
                // objects those are the saved bounds size and world position, and for block roots
                // the Panel values saved from the block.
                obj.GetComponent<Panel>().W = modul.modul_W;
                obj.GetComponent<Panel>().H = modul.modul_H;
                obj.GetComponent<Panel>().D = modul.modul_D;
                obj.GetComponent<Panel>().X = modul.modul_X;
                obj.GetComponent<Panel>().Y = modul.modul_Y;
                obj.GetComponent<Panel>().Z = modul.modul_Z;

                // The panel placement and size fields are restored as saved. panelDirection is
                // read again a few steps below for the FT1 and FT2 case.
                obj.GetComponent<Panel>().panelDirection = modul.modul_panelDirection;
                obj.GetComponent<Panel>().panelX = modul.modul_panelX;
                obj.GetComponent<Panel>().panelY = modul.modul_panelY;
                obj.GetComponent<Panel>().panelZ = modul.modul_panelZ;
                obj.GetComponent<Panel>().panelW = modul.modul_panelW;
                obj.GetComponent<Panel>().panelH = modul.modul_panelH;
                obj.GetComponent<Panel>().panelD = modul.modul_panelD;
                obj.GetComponent<Panel>().panelT = modul.modul_panelT;
                obj.GetComponent<Panel>().VMname = modul.modul_VMname;
                obj.GetComponent<Panel>().ZoneName = modul.modul_ZoneName;

                obj.GetComponent<Panel>().panelFoot = modul.modul_panelFoot;

                obj.GetComponent<Panel>().panelFront = modul.modul_panelFront;
                obj.GetComponent<Panel>().panelBackOver = modul.modul_panelBackOver;
                obj.GetComponent<Panel>().panelBackOverFloat = modul.modul_panelBackOverFloat;
                obj.GetComponent<Panel>().panelDis = modul.modul_panelDis;
                obj.GetComponent<Panel>().panelBack = modul.modul_PanelBack;


                //material
                obj.GetComponent<Panel>().panelMat = modul.modul_panelMat;
                // panelMaterialDirection and panelMat must both be in place before SelectMaterial
                // runs below.
                obj.GetComponent<Panel>().panelMaterialDirection = modul.modul_panelMaterialDirection;
                obj.GetComponent<Panel>().panelDrIndex = modul.modul_panelDrIndex;
                obj.GetComponent<Panel>().SecName = modul.modul_SecName;
                obj.GetComponent<Panel>().SecW = modul.modul_SecW;
                obj.GetComponent<Panel>().SecH = modul.modul_SecH;
                obj.GetComponent<Panel>().SecX = modul.modul_SecX;
                obj.GetComponent<Panel>().SecY = modul.modul_SecY;
                obj.GetComponent<Panel>().SecNumber = modul.modul_SecNumber;

                //door
                obj.GetComponent<Panel>().doorIn = modul.modul_doorIn;
                // The door fields come back for every object, matching how SaveBase stored them.
                obj.GetComponent<Panel>().doorMultiType = modul.modul_doorMultiType;
                obj.GetComponent<Panel>().doorType = modul.modul_doorType;
                obj.GetComponent<Panel>().doorW = modul.modul_doorW;
                obj.GetComponent<Panel>().doorH = modul.modul_doorH;
                obj.GetComponent<Panel>().doorT = modul.modul_doorT;
                obj.GetComponent<Panel>().doorFront = modul.modul_doorFront;
                obj.GetComponent<Panel>().doorLeft = modul.modul_doorLeft;
                obj.GetComponent<Panel>().doorRight = modul.modul_doorRight;
                obj.GetComponent<Panel>().doorTop = modul.modul_doorTop;
                obj.GetComponent<Panel>().doorBottom = modul.modul_doorBottom;


                // Each of these four fields is restored as saved.
                obj.GetComponent<Panel>().leftDoorInVM = modul.modul_leftDoorInVM;
                obj.GetComponent<Panel>().rightDoorInVM = modul.modul_rightDoorInVM;
                obj.GetComponent<Panel>().topDoorInHM = modul.modul_topDoorInHM;
                obj.GetComponent<Panel>().bottomDoorInHM = modul.modul_bottomDoorInHM;

                // Hinge and handle data are restored exactly as saved.
                obj.GetComponent<Panel>().hingleType = modul.modul_hingleType;
                obj.GetComponent<Panel>().hingleEdge = modul.modul_hingleEdge;
                obj.GetComponent<Panel>().hingleNumber = modul.modul_hingleNumber;

                //handle

                obj.GetComponent<Panel>().handleType = modul.modul_handleType;
                // Handle placement fields are restored as saved; the handle colour is set
                // separately below.
                obj.GetComponent<Panel>().handleLocation = modul.modul_handleLocation;
                obj.GetComponent<Panel>().handleRotation = modul.modul_handleRotation;
                obj.GetComponent<Panel>().handleLenght = modul.modul_handleLenght;

                // PanelDoorTag is restored into Panel and is separate from the tag assigned above.
                obj.GetComponent<Panel>().PanelDoorTag = modul.modul_PanelDoorTag;

                //camtag 

                obj.AddComponent<Cam>();
                // A fresh Cam was added just before this, so these fields land on an empty
                // component.
                obj.GetComponent<Cam>().connectNameLeft = modul.modul_connectNameLeft;
                obj.GetComponent<Cam>().connectNameRight = modul.modul_connectNameRight;
                obj.GetComponent<Cam>().connectNameTop = modul.modul_connectNameTop;
                obj.GetComponent<Cam>().connectNameBottom = modul.modul_connectNameBottom;
                obj.GetComponent<Cam>().camFace = modul.modul_camFace;
                obj.GetComponent<Cam>().camEdge = modul.modul_camEdge;
                obj.GetComponent<Cam>().camFromSide = modul.modul_camFromSide;
                obj.GetComponent<Cam>().camPosision = modul.modul_camPosision;
                obj.GetComponent<Cam>().camDirection = modul.modul_camDirection;

                //hardware tag

                obj.GetComponent<Panel>().panelSqr = modul.modul_panelSqr;
                // The hardware fields are restored as saved, without changes.
                obj.GetComponent<Panel>().panelEdge = modul.modul_panelEdge;
                obj.GetComponent<Panel>().panelChotgo = modul.modul_panelChotgo;
                obj.GetComponent<Panel>().panelChotdot = modul.modul_panelChotdot;
                obj.GetComponent<Panel>().panelCam3 = modul.modul_panelCam3;
                obj.GetComponent<Panel>().panelCam2 = modul.modul_panelCam2;
                obj.GetComponent<Panel>().panelScrew5 = modul.modul_panelScrew5;
                obj.GetComponent<Panel>().panelChanbep = modul.modul_panelChanbep;
                obj.GetComponent<Panel>().panelBastreo = modul.modul_panelBastreo;
                obj.GetComponent<Panel>().panelBatsuot = modul.modul_panelBatsuot;
                obj.GetComponent<Panel>().panelSuot = modul.modul_panelSuot;
                obj.GetComponent<Panel>().panelTayU = modul.modul_panelTayU;
                obj.GetComponent<Panel>().panelTaynamSL = modul.modul_panelTaynamSL;
                obj.GetComponent<Panel>().panelTaynamMa = modul.modul_panelTaynamMa;
                obj.GetComponent<Panel>().panelBanleSL = modul.modul_panelBanleSL;
                obj.GetComponent<Panel>().panelBanleMa = modul.modul_panelBanleMa;
                obj.GetComponent<Panel>().panelRaySL = modul.modul_panelRaySL;
                obj.GetComponent<Panel>().panelRayMa = modul.modul_panelRayMa;
                obj.GetComponent<Panel>().panelRayamSL = modul.modul_panelRayamSL;
                obj.GetComponent<Panel>().panelRayamMa = modul.modul_panelRayamMa;
                obj.GetComponent<Panel>().panelPitton = modul.modul_panelPitton;
                obj.GetComponent<Panel>().panelPittonMa = modul.modul_panelPittonMa;
                obj.GetComponent<Panel>().panelDrillE1 = modul.modul_panelDrillE1;
                obj.GetComponent<Panel>().panelDrillE2 = modul.modul_panelDrillE2;
                obj.GetComponent<Panel>().panelDrillE3 = modul.modul_panelDrillE3;
                obj.GetComponent<Panel>().panelDrillE4 = modul.modul_panelDrillE4;
                obj.GetComponent<Panel>().panelEdgeE1 = modul.modul_panelEdgeE1;
                obj.GetComponent<Panel>().panelEdgeE2 = modul.modul_panelEdgeE2;
                obj.GetComponent<Panel>().panelEdgeE3 = modul.modul_panelEdgeE3;
                obj.GetComponent<Panel>().panelEdgeE4 = modul.modul_panelEdgeE4;


                //for VM 
                obj.GetComponent<Panel>().LevelVM = modul.modul_LevelVM;
                // The level and distance fields are restored for every object, as they were saved.
                obj.GetComponent<Panel>().LevelHM = modul.modul_LevelHM;
                obj.GetComponent<Panel>().FIXdistLeftVM = modul.modul_FIXdistLeftVM;
                obj.GetComponent<Panel>().FIXdistRightVM = modul.modul_FIXdistRightVM;
                obj.GetComponent<Panel>().distLeftVM = modul.modul_distLeftVM;
                obj.GetComponent<Panel>().distRightVM = modul.modul_distRightVM;

                //for HM 
                obj.GetComponent<Panel>().distBottomHM = modul.modul_distBottomHM;
                obj.GetComponent<Panel>().distTopHM = modul.modul_distTopHM;
                obj.GetComponent<Panel>().FIXdistBottomHM = modul.modul_FIXdistBottomHM;
                obj.GetComponent<Panel>().FIXdistTopHM = modul.modul_FIXdistTopHM;

                //For Zone
                obj.GetComponent<Panel>().oldZoneParentW = modul.modul_oldZoneParentW;
                // The zone and fixed-size fields are restored as saved.
                obj.GetComponent<Panel>().oldZoneParentH = modul.modul_oldZoneParentH;
                obj.GetComponent<Panel>().zoneFixW = modul.modul_zoneFixW;
                obj.GetComponent<Panel>().zoneFixH = modul.modul_zoneFixH;
                obj.GetComponent<Panel>().zoneFixD = modul.modul_zoneFixD;
                obj.GetComponent<Panel>().FixW = modul.modul_FixW;
                obj.GetComponent<Panel>().FixH = modul.modul_FixH;
                obj.GetComponent<Panel>().FixD = modul.modul_FixD;

                //For Option
                obj.GetComponent<Panel>().isOption = modul.modul_isOption;
                // OptionRootID must be restored before the option pairing in the linking loop.
                obj.GetComponent<Panel>().OptionRootID = modul.modul_OptionRootID;
                obj.GetComponent<Panel>().frontOption = modul.modul_frontOption;

                // For FT1 and FT2 facing F, the y and z scales swap and the cube turns 90 degrees
                // about its local X axis, which keeps the saved box. Example: scale (0.6, 0.1,
                // 0.018) becomes (0.6, 0.018, 0.1); after the turn, local y lies along world Z and
                // local z along world Y, so the box again spans 0.6, 0.1 and 0.018.
                if (obj.GetComponent<Panel>().panelDirection == "F")
                {
                    if (obj.name == "FT1" || obj.name == "FT2")
                    {
                        obj.transform.localScale = new Vector3(obj.transform.localScale.x, obj.transform.localScale.z, obj.transform.localScale.y);
                        obj.transform.Rotate(Vector3.left, -90f);
                    }
                }

                // Layer-9 objects get their materials chosen, including both direction variants,
                // and are then hidden. The renderer is disabled whatever the choice set.
                if (obj.layer == 9)
                {
                    SelectMaterial(obj);
                    obj.GetComponent<Renderer>().enabled = false;
                }

                //FT, FB, VL, VR, BA
                if (obj.name == "FT" || obj.name == "FB" || obj.name == "VL" || obj.name == "VR" || obj.name == "BA")
                {

                    // SelectMaterial picks the material from panelMat and panelMaterialDirection,
                    // both copied above. An object can match several of these checks, for example
                    // a layer-9 object named P, and then the call simply repeats with the same
                    // result.
                    SelectMaterial(obj);
                }
                // The FT and FB numbered variants get the same material treatment as their plain
                // names.
                if (obj.name == "FT1" || obj.name == "FT2" || obj.name == "FB1" || obj.name == "FB2")
                {

                    SelectMaterial(obj);
                }
                //DRFT, DRFB, DRVL, DRVR, BDR
                if (obj.name == "DRFT" || obj.name == "DRFB" ||
                    obj.name == "DRVL" || obj.name == "DRVR" || obj.name == "BDR")
                {

                    // These DR-prefixed parts take their material the same way.
                    SelectMaterial(obj);
                }

                //Zone, footCube, ZoneFoot, ZoneTop
                if (obj.name == "Zone" || obj.name == "Zone1" || obj.name == "Zone2" ||
                    obj.name == "footCube" || obj.name == "ZoneFoot" || obj.name == "ZoneTop")
                {
                    // Zone helper objects keep their cube and collider but are not drawn. They
                    // still take part in the zone passes below.
                    obj.GetComponent<Renderer>().enabled = false;
                }

                if (obj.name == "P")
                {

                    // Objects named P are matched by name alone, whatever their tag.
                    SelectMaterial(obj);
                }

                //HM, VM
                if (obj.name == "HM" || obj.name == "VM")
                {

                    // HM and VM get their material here; their zone is resolved later.
                    SelectMaterial(obj);
                }
                if (obj.tag == "Door")
                {

                    // Every object tagged Door takes its material by code, regardless of its name.
                    SelectMaterial(obj);
                }
                if (obj.tag == "Drawer")
                {
                    // Among Drawer objects, DR and DRB are hidden and every other drawer part gets
                    // its material.
                    if (obj.name == "DR" || obj.name == "DRB")
                    {
                        obj.GetComponent<Renderer>().enabled = false;
                    }
                    else
                    {
                        SelectMaterial(obj);
                    }
                }

                //handle

                if (obj.tag == "Handle")
                {
                    // Handles are tinted grey on their own material copy. SelectMaterial is not
                    // called for them, so their panelMat has no visible effect.
                    obj.GetComponent<Renderer>().material.SetColor("_Color", Color.grey);
                }

                if (obj.name == "Foot1" || obj.name == "Foot2" || obj.name == "Foot3" || obj.name == "Foot4")
                {
                    // The four feet take MAIN.matFootKitchen regardless of panelMat, and
                    // Panel.panelMaterial records it too.
                    obj.GetComponent<Renderer>().material = MAIN.matFootKitchen;
                    obj.GetComponent<Panel>().panelMaterial = MAIN.matFootKitchen;
                }

                // These foot and top parts, and PG, use the material-code path instead.
                if (obj.name == "FootW1" || obj.name == "FootW2" || obj.name == "FootFront" || obj.name == "FootBack" ||
                    obj.name == "TopFront" || obj.name == "TopBack" || obj.name == "PG")

                {
                    SelectMaterial(obj);
                }

                //SecL, SecR, SecB

                if (obj.name == "SecL" || obj.name == "SecR" || obj.name == "SecB" || obj.name == "SecElement")
                {
                    // SelectMaterial applies its own section rules to these four names, including
                    // hiding Invisible ones.
                    SelectMaterial(obj);

                }

                // Each record adds one object, so the list ends with as many entries as the file
                // has records, in the same order.
                allObjectLoad.Add(obj);
            }

            //rebuild hierarchy
            foreach (GameObject obj in allObjectLoad)
            {
                // For each parent, every object whose saved childID equals its saved parentID is
                // moved under it. Example: a ParentModul with parentID 100 adopts a Modul with
                // childID 100, and that Modul, with parentID 120, adopts a Zone with childID 120.
                if (obj.GetComponent<ParentChild>().isParent == true)
                {
                    int getParentID = obj.GetComponent<ParentChild>().parentID;
                    foreach (GameObject objX in allObjectLoad)
                    {
                        // Matching is by equal numbers only, so the same child can be adopted more
                        // than once; the last assignment in loop order decides.
                        if (objX.GetComponent<ParentChild>().childID == getParentID)
                        {
                            // Setting transform.parent keeps the world position and rotation, so
                            // the world placement built above survives the move into the
                            // hierarchy.
                            objX.transform.parent = obj.transform;
                            objX.GetComponent<Panel>().GoParent = obj;

                            if (objX.tag == "Door")
                            {
                                // A door gets its direct parent as ZoneParent for now; the loop
                                // after this one replaces it with the grandparent.
                                objX.GetComponent<Panel>().ZoneParent = obj;
                            }
                        }
                    }
                }

                // Children also look for their parent themselves. A link is therefore made even
                // when only the child side carries the flag. If several objects carry the matching
                // parentID, the last one in the list wins.
                if (obj.GetComponent<ParentChild>().isChild == true)
                {
                    int getChildID = obj.GetComponent<ParentChild>().childID;
                    foreach (GameObject objY in allObjectLoad)
                    {
                        if (objY.GetComponent<ParentChild>().parentID == getChildID)
                        {
                            obj.transform.parent = objY.transform;
                            obj.GetComponent<Panel>().GoParent = objY;

                            if (obj.name == "DRB" || obj.name == "DR")
                            {
                                // DR and DRB take their parent as ZoneParent. The drawer parts
                                // relinked at the end read it from here through their GoParent.
                                obj.GetComponent<Panel>().ZoneParent = objY;
                            }
                        }
                    }
                }

                // Option objects are tied to the object named OP-DR that has the same
                // OptionRootID. An OP-DR that is itself an option matches itself.
                if (obj.GetComponent<Panel>().isOption == true)
                {
                    int getOptionRootID = obj.GetComponent<Panel>().OptionRootID;
                    foreach (GameObject objZ in allObjectLoad)
                    {
                        if (objZ.GetComponent<Panel>().OptionRootID == getOptionRootID && objZ.name == "OP-DR")
                        {
                            obj.GetComponent<Panel>().OptionRoot = objZ;
                        }
                    }
                }

                // These objects find their zone through the saved zoneParentID, which still holds
                // the saving session's number on both sides. The match must therefore run before
                // the Zone pass below overwrites zoneParentID.
                if (obj.name == "HM" || obj.name == "VM" || obj.tag == "Option" || obj.name == "DR-F" || obj.name == "PFL" || obj.name == "PFR")
                {
                    foreach (GameObject objT in allObjectLoad)
                    {
                        // Example: a VM saved with zoneParentID 300 gets as ZoneParent the object
                        // named Zone, Zone1 or Zone2 whose saved zoneParentID is also 300; if
                        // there are several, the last in the list wins.
                        if (objT.GetComponent<Panel>().zoneParentID == obj.GetComponent<Panel>().zoneParentID)
                        {
                            if (objT.name == "Zone" || objT.name == "Zone1" || objT.name == "Zone2")
                            {
                                obj.GetComponent<Panel>().ZoneParent = objT.gameObject;
                            }
                        }
                    }
                }
            }

            // Runs after the whole linking loop, when every door's GoParent is set.
            foreach (GameObject obj in allObjectLoad)
            {
                if (obj.tag == "Door")
                {
                    // Reads through two GoParent levels, so each door must sit at least two levels
                    // down in the rebuilt hierarchy.
                    obj.GetComponent<Panel>().ZoneParent = obj.GetComponent<Panel>().GoParent.GetComponent<Panel>().GoParent;
                }
            }

            //for Block Dimension ParentChild has not child parent
            //'BlockRoot' ParentModul
            foreach (GameObject obj in allObjectLoad)
            {
                // Renumbering starts from each object that is not a child, is a ParentModul or is
                // a block root. Every Transform in its subtree gets parentID set to its own
                // Transform instance ID and childID set to its parent Transform's instance ID, so
                // the next save writes links that match this session's objects.
                if (obj.GetComponent<ParentChild>().isChild == false ||
                    obj.tag == "ParentModul" || obj.GetComponent<Panel>().BlockName == "BlockRoot")

                {
                    // GetComponentsInChildren includes the starting object itself and, with true,
                    // inactive descendants. Each of them carries a ParentChild, since every loaded
                    // object got one.
                    Transform[] allChildren = obj.GetComponentsInChildren<Transform>(true);

                    foreach (Transform t in allChildren)
                    {
                        // Example: a Transform whose instance ID is 2468, under a parent Transform
                        // with ID 2440, ends with parentID 2468 and childID 2440. Subtrees reached
                        // from more than one start get the same numbers again.
                        t.GetComponent<ParentChild>().parentID = t.GetInstanceID();
                        // The starting object keeps its saved childID, and so does any descendant
                        // that shares its name; every other object points at its current parent.
                        if (t.name != obj.name)
                        {
                            // t.parent exists here, because every Transform other than the
                            // starting object lies below it.
                            t.GetComponent<ParentChild>().childID = t.parent.GetInstanceID();
                        }
                    }
                }

                // Option P and DR-F objects also tie themselves to their current parent Transform.
                // The parent's parentID is set in the same step, so the two numbers match even
                // when the parent lay outside every renumbered subtree.
                if (obj.GetComponent<Panel>().isOption == true && obj.name == "P")
                {
                    obj.transform.parent.GetComponent<ParentChild>().parentID = obj.transform.parent.GetInstanceID();
                    obj.GetComponent<ParentChild>().childID = obj.transform.parent.GetInstanceID();
                }

                // Same pairing for DR-F options as for P just above.
                if (obj.GetComponent<Panel>().isOption == true && obj.name == "DR-F")
                {
                    obj.transform.parent.GetComponent<ParentChild>().parentID = obj.transform.parent.GetInstanceID();
                    obj.GetComponent<ParentChild>().childID = obj.transform.parent.GetInstanceID();
                }
            }

            //'Zone' parentID
            foreach (GameObject obj in allObjectLoad)
            {
                // Zone objects take their GameObject's instance ID, not their Transform's, as both
                // parentID and zoneParentID. This pass runs after the renumbering, so for zones it
                // overrides the number set there.
                if (obj.name == "Zone" || obj.name == "Zone1" || obj.name == "Zone2" || obj.name == "ZoneFoot" ||
                    obj.name == "ZoneTop")
                {
                    obj.GetComponent<ParentChild>().parentID = obj.GetInstanceID();
                    // zoneParentID now equals the zone's own new number, which the HM, VM and
                    // similar objects copy a few passes later.
                    obj.GetComponent<Panel>().zoneParentID = obj.GetComponent<ParentChild>().parentID;

                    //Solve multi same zoneParentID
                    {
                        // Only direct children, whose GoParent is this zone, are pointed at the
                        // zone's new number. Deeper descendants keep the number the renumbering
                        // gave them, which points at their own parent.
                        Transform[] allChildren = obj.GetComponentsInChildren<Transform>(true);

                        foreach (Transform t in allChildren)
                        {
                            if (t.GetComponent<Panel>().GoParent == obj)
                            {
                                t.GetComponent<ParentChild>().childID = obj.GetInstanceID();
                            }
                        }
                    }
                }

                // A P on layer 8 takes its own GameObject ID as parentID and its GoParent's
                // current parentID as childID. Its GoParent must have been set during linking.
                if (obj.name == "P" && obj.layer == 8)
                {
                    obj.GetComponent<ParentChild>().parentID = obj.GetInstanceID();
                    obj.GetComponent<ParentChild>().childID = obj.GetComponent<Panel>().GoParent.GetComponent<ParentChild>().parentID;
                }

            }

            //OP-DR, PFL, PFR, DR-F, HM, VM zoneParentID
            foreach (GameObject obj in allObjectLoad)
            {
                // These objects copy the new zoneParentID from the ZoneParent found before the
                // Zone pass. The order is: match by old number, renumber zones, then copy here.
                // Each of these objects needs a ZoneParent by this point.
                if (obj.name == "OP-DR" || obj.name == "PFL" || obj.name == "PFR" || obj.name == "DR-F" || obj.name == "HM" || obj.name == "VM")
                {
                    // Example: a Zone renumbered to 5000 passes 5000 to every HM, VM or OP-DR that
                    // was matched to it.
                    obj.GetComponent<Panel>().zoneParentID = obj.GetComponent<Panel>().ZoneParent.GetComponent<Panel>().zoneParentID;
                }
            }

            //BDR, DRVL, DRVR, DRFT, DRFB
            foreach (GameObject obj in allObjectLoad)
            {
                // Runs last, after DR and DRB received their ZoneParent during linking.
                if (obj.name == "BDR" || obj.name == "DRVL" || obj.name == "DRVR" || obj.name == "DRFT" || obj.name == "DRFB")
                {
                    // Drawer parts take the ZoneParent of their GoParent, so that GoParent must
                    // have one.
                    obj.GetComponent<Panel>().ZoneParent = obj.GetComponent<Panel>().GoParent.GetComponent<Panel>().ZoneParent;
                }
            }

            //saved rotation back
            RotateLoadedModulsBack();

            //remove the previous scene content
            for (int hhh = 0; hhh < tmpObjDestroy.Length; hhh++)

            {
                // Everything in the snapshot is destroyed except objects tagged Plane or
                // MainCamera, objects named Light, EventSystem, GameObject or NativeBridge, and
                // objects on layer 5. An excluded object that sits under a destroyed parent goes
                // with that parent.
                if (tmpObjDestroy[hhh].tag != "Plane" && tmpObjDestroy[hhh].tag != "MainCamera" &&
                    tmpObjDestroy[hhh].name != "Light" && tmpObjDestroy[hhh].name != "EventSystem" &&
                    tmpObjDestroy[hhh].name != "GameObject" && tmpObjDestroy[hhh].name != "NativeBridge"
                    && tmpObjDestroy[hhh].layer != 5
                    )
                {
                    // Destroy takes effect at the end of the frame, so the old content is still
                    // present while the rest of this method runs.
                    Destroy(tmpObjDestroy[hhh]);
                }
            }

            // The open panel closes and isOpen ends only when a file was read; a missing file
            // leaves both as they were.
            MAIN.pnlOpen.SetActive(false);
            print("Load Done");
            isOpen = false;
        }
        // The undo history is cleared on every call, whether or not a file was found.
        MAIN.stackUndo.Clear();
    }

    /// <summary>
    /// Takes a design file from an outside path: it moves the file into persistentDataPath under
    /// the same file name, builds its objects as Load does, then deletes that copy too. Unlike
    /// Load, it does not destroy the scene's current objects, so the loaded design is added beside
    /// them, and the name keeps its extension. Example: a source ending in plan.mf becomes
    /// persistentDataPath/plan.mf with the active name plan.mf.
    /// </summary>
    public static void LoadIos(string filePath)
    {
        string FILE_NAME;
        // Path.GetFileName keeps the extension, so the name is used as it is and .mf is not
        // appended.
        FILE_NAME = Path.GetFileName(filePath);
        // The destination is persistentDataPath plus the bare file name, whatever folder the
        // source came from.
        string path = Application.persistentDataPath + "/" + FILE_NAME;
        var sourcePath = filePath;

        MAIN.fileIsActive = true;
        // The active name is set before the copy, so it changes even if the copy throws.
        MAIN.fileActiveName = FILE_NAME;


        // A new name is copied in and the source deleted, which together move the file. An
        // existing file of the same name is deleted first and then replaced the same way.
        if (!File.Exists(path))
        {
            // fileNameMail changes only when no file of that name was there; on a replace it keeps
            // its previous value.
            MAIN.fileNameMail = FILE_NAME;
            File.Copy(sourcePath, path);
            File.Delete(sourcePath);
        }
        else
        {
            File.Delete(path);
            File.Copy(sourcePath, path);
            File.Delete(sourcePath);
        }

        // From here the method reads the copy inside persistentDataPath, not the source.
        filePath = path;

        // The status text shows the name with its extension.
        MAIN.txtStatus1.GetComponent<Text>().text = MAIN.fileActiveName;

        if (File.Exists(filePath))
        {
            BinaryFormatter bf = new BinaryFormatter();
            // The same ModulBinder guards this read. A disallowed type makes Deserialize throw
            // before any object is built, and the copied file is then left in place.
            bf.Binder = new ModulBinder();
            FileStream file = File.Open(filePath, FileMode.Open);
            // As in Load, the root must be a List<Modul> or the cast throws.
            Modullist = (List<Modul>)bf.Deserialize(file);
            file.Close();


            // Only this list is cleared. The objects already in the scene stay, and they are not
            // searched by the linking passes, which walk this list alone.
            if (allObjectLoad != null)
            {
                allObjectLoad.Clear();
            }

            // Object creation, field copying and the visibility and colour rules follow the same
            // rules as in Load, record for record.
            foreach (Modul modul in Modullist)
            {

                GameObject obj = null;


                // Parent records again become empty objects at the origin.
                if (modul.modul_Tag == "ParentModul" || modul.modul_Tag == "ParentDoor")
                {
                    if (modul.modul_Tag == "ParentModul" || modul.modul_Tag == "ParentDoor")
                    {
                        obj = new GameObject();
                    }
                }
                else
                {
                    if (modul.modul_BlockName == "BlockRoot")
                    {
                        obj = GameObject.CreatePrimitive(PrimitiveType.Cube);
                        obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                        obj.transform.localScale = new Vector3(modul.modul_W, modul.modul_H, modul.modul_D);
                        obj.GetComponent<MeshRenderer>().enabled = false;
                        obj.name = "Block" + obj.GetInstanceID();
                    }

                    // Non-Cam records become unit cubes placed and scaled from the record, which
                    // is world placement since they have no parent yet.
                    if (modul.modul_Tag != "Cam" && modul.modul_Tag != "CamClone")
                    {
                        obj = GameObject.CreatePrimitive(PrimitiveType.Cube);
                        obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                        obj.transform.localScale = new Vector3(modul.modul_W, modul.modul_H, modul.modul_D);
                    }

                    // Cam and CamClone records need one of the known names so a shape is chosen.
                    if (modul.modul_Tag == "Cam" || modul.modul_Tag == "CamClone")
                    {
                        if (modul.modul_modulName == "camRanhLeft" || modul.modul_modulName == "camRanhRight" ||
                            modul.modul_modulName == "camRanhTop" || modul.modul_modulName == "camRanhBottom" ||
                            modul.modul_modulName == "camRanhTopDR" || modul.modul_modulName == "camRanhBottomDR")
                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cube);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(modul.modul_W, modul.modul_H, modul.modul_D);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
                        }
                        if (modul.modul_modulName == "camRanhLeftDR" || modul.modul_modulName == "camRanhRightDR")
                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cube);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(modul.modul_W, modul.modul_H, modul.modul_D);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
                        }

                        if (modul.modul_modulName == "camT")
                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cube);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(modul.modul_W, modul.modul_H, modul.modul_D);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
                        }

                        //15
                        if (modul.modul_modulName == "camD15FL" || modul.modul_modulName == "camD15FR" ||
                            modul.modul_modulName == "camD15BL" || modul.modul_modulName == "camD15BR")
                        {
                            // Unity's cylinder mesh is one unit across and two tall, so this scale
                            // gives a cylinder 0.015 across and 0.012 long.
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.015f, 0.006f, 0.015f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
                        }
                        if (modul.modul_modulName == "camD15FT" || modul.modul_modulName == "camD15BT" ||
                           modul.modul_modulName == "camD15FB" || modul.modul_modulName == "camD15BB")
                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.015f, 0.006f, 0.015f);
                            obj.transform.Rotate(Vector3.forward, 90f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
                        }
                        if (modul.modul_modulName == "camD15TL" || modul.modul_modulName == "camD15TR" ||
                           modul.modul_modulName == "camD15BOL" || modul.modul_modulName == "camD15BOR")
                        {
                            // The turn about Vector3.left lays this group's axis along Z.
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.015f, 0.006f, 0.015f);
                            obj.transform.Rotate(Vector3.left, 90f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
                        }


                        //10
                        if (modul.modul_modulName == "camD10FL" || modul.modul_modulName == "camD10FR" || modul.modul_modulName == "camD10BL" || modul.modul_modulName == "camD10BR" ||
                            modul.modul_modulName == "camD10TL" || modul.modul_modulName == "camD10TR" || modul.modul_modulName == "camD10BOL" || modul.modul_modulName == "camD10BOR")

                        {
                            // Scale (0.01, 0.005, 0.01) gives a cylinder 0.01 across and 0.01
                            // long, turned onto X.
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.01f, 0.005f, 0.01f);
                            obj.transform.Rotate(Vector3.forward, 90f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
                        }

                        if (modul.modul_modulName == "camD10FT" || modul.modul_modulName == "camD10BT" ||
                            modul.modul_modulName == "camD10FB" || modul.modul_modulName == "camD10BB")

                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.01f, 0.005f, 0.01f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
                        }

                        //5
                        if (modul.modul_modulName == "camD5FL" || modul.modul_modulName == "camD5FR" ||
                            modul.modul_modulName == "camD5BL" || modul.modul_modulName == "camD5BR")
                        {
                            // A uniform scale of 0.005 gives a cylinder 0.005 across and 0.01
                            // long.
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.005f, 0.005f, 0.005f);
                            obj.transform.Rotate(Vector3.forward, 90f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.blue);
                        }

                        //3TTrai
                        if (modul.modul_modulName == "camD3TFL" || modul.modul_modulName == "camD3TFR" ||
                            modul.modul_modulName == "camD3TBL" || modul.modul_modulName == "camD3TBR" ||
                            modul.modul_modulName == "camD3TTL" || modul.modul_modulName == "camD3TTR" ||
                            modul.modul_modulName == "camD3TBOL" || modul.modul_modulName == "camD3TBOR")
                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f);
                            obj.transform.Rotate(Vector3.forward, 90f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
                        }

                        //3TTren
                        if (modul.modul_modulName == "camD3TFT" || modul.modul_modulName == "camD3TBT" ||
                            modul.modul_modulName == "camD3TFB" || modul.modul_modulName == "camD3TBB")
                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
                        }



                        // 0.004 across and 0.036 long, turned onto Z.
                        if (modul.modul_modulName == "camD4T")
                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.004f, 0.018f, 0.004f);
                            obj.transform.Rotate(Vector3.left, 90f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
                        }

                        //Cam chot
                        if (modul.modul_modulName == "camChotFL" || modul.modul_modulName == "camChotFR" || modul.modul_modulName == "camChotBL" || modul.modul_modulName == "camChotBR" ||
                            modul.modul_modulName == "camChotTL" || modul.modul_modulName == "camChotTR" || modul.modul_modulName == "camChotBOL" || modul.modul_modulName == "camChotBOR")

                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(.0085f, .005f, .0085f);
                            obj.transform.Rotate(Vector3.forward, 90f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
                        }

                        if (modul.modul_modulName == "camChotFT" || modul.modul_modulName == "camChotBT" ||
                            modul.modul_modulName == "camChotFB" || modul.modul_modulName == "camChotBB")

                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
                        }
                    }
                }
                // Name, tag and layer come from the record; an undefined tag throws here as well.
                obj.name = modul.modul_modulName;
                obj.tag = modul.modul_Tag;
                obj.layer = modul.modul_Layer;
                obj.AddComponent<Panel>();
                obj.GetComponent<Panel>().parentModulName = modul.modul_parentModulName;
                obj.GetComponent<Panel>().modulType = modul.modul_modulType;
                obj.GetComponent<Panel>().panelType = modul.modul_panelType;
                obj.GetComponent<Panel>().frameType = modul.modul_frameType;
                obj.GetComponent<Panel>().modulFootHight = modul.modul_modulFootHight;
                obj.GetComponent<Panel>().modulBack = modul.modul_modulBack;
                obj.GetComponent<Panel>().modulFrontTop = modul.modul_modulFrontTop;
                obj.GetComponent<Panel>().modulFrontBotom = modul.modul_modulFrontBotom;
                obj.GetComponent<Panel>().modulFrontLeft = modul.modul_modulFrontLeft;
                obj.GetComponent<Panel>().modulFrontRight = modul.modul_modulFrontRight;
                obj.GetComponent<Panel>().modulTopHight = modul.modul_modulTopHight;
                obj.GetComponent<Panel>().modulRotate = modul.modul_modulRotate;
                // The saved angle is restored here for RotateLoadedModulsBack to reapply later.
                obj.GetComponent<Panel>().modulRotateAngle = modul.modul_modulRotateAngle;

                obj.GetComponent<Panel>().oldLocalScaleX = modul.modul_oldLocalScaleX;
                obj.GetComponent<Panel>().oldLocalScaleY = modul.modul_oldLocalScaleY;
                obj.GetComponent<Panel>().oldLocalScaleZ = modul.modul_oldLocalScaleZ;
                obj.GetComponent<Panel>().oldPositionX = modul.modul_oldPositionX;
                obj.GetComponent<Panel>().oldPositionY = modul.modul_oldPositionY;
                obj.GetComponent<Panel>().oldPositionZ = modul.modul_oldPositionZ;

                obj.GetComponent<Panel>().isBlock = modul.modul_isBlock;
                obj.GetComponent<Panel>().BlockName = modul.modul_BlockName;
                obj.GetComponent<Panel>().BlockX1 = modul.modul_BlockX1;
                obj.GetComponent<Panel>().BlockY1 = modul.modul_BlockY1;

                obj.GetComponent<Panel>().parentModulStt = modul.modul_parentModulStt;

                obj.GetComponent<Panel>().panelNestStt = modul.modul_panelNestStt;
                obj.GetComponent<Panel>().panelAssembleStt = modul.modul_panelAssembleStt;
                obj.GetComponent<Panel>().nestW = modul.modul_nestW;
                obj.GetComponent<Panel>().nestH = modul.modul_nestH;


                // The saved link numbers go into a fresh ParentChild for the rebuild below.
                obj.AddComponent<ParentChild>().isParent = modul.modul_IsParent;
                obj.GetComponent<ParentChild>().isChild = modul.modul_IsChild;
                obj.GetComponent<ParentChild>().parentID = modul.modul_ParentID;
                obj.GetComponent<ParentChild>().childID = modul.modul_ChildID;

                obj.GetComponent<Panel>().zoneParentID = modul.modul_ZoneParentID;
                obj.GetComponent<Panel>().zoneChildID = modul.modul_ZoneChildID;

                obj.GetComponent<Panel>().FG1 = modul.modul_FG1;
                obj.GetComponent<Panel>().FG2 = modul.modul_FG2;
                obj.GetComponent<Panel>().PG1 = modul.modul_PG1;
                obj.GetComponent<Panel>().PG2 = modul.modul_PG2;

                obj.GetComponent<Panel>().dis = modul.modul_dis;

                // Panel's W to Z take the record's saved size and position values.
                obj.GetComponent<Panel>().W = modul.modul_W;
                obj.GetComponent<Panel>().H = modul.modul_H;
                obj.GetComponent<Panel>().D = modul.modul_D;
                obj.GetComponent<Panel>().X = modul.modul_X;
                obj.GetComponent<Panel>().Y = modul.modul_Y;
                obj.GetComponent<Panel>().Z = modul.modul_Z;

                obj.GetComponent<Panel>().panelDirection = modul.modul_panelDirection;
                obj.GetComponent<Panel>().panelX = modul.modul_panelX;
                obj.GetComponent<Panel>().panelY = modul.modul_panelY;
                obj.GetComponent<Panel>().panelZ = modul.modul_panelZ;
                obj.GetComponent<Panel>().panelW = modul.modul_panelW;
                obj.GetComponent<Panel>().panelH = modul.modul_panelH;
                obj.GetComponent<Panel>().panelD = modul.modul_panelD;

                obj.GetComponent<Panel>().panelT = modul.modul_panelT;
                obj.GetComponent<Panel>().VMname = modul.modul_VMname;
                obj.GetComponent<Panel>().ZoneName = modul.modul_ZoneName;
                obj.GetComponent<Panel>().panelFoot = modul.modul_panelFoot;
                obj.GetComponent<Panel>().panelFront = modul.modul_panelFront;
                obj.GetComponent<Panel>().panelBackOver = modul.modul_panelBackOver;
                obj.GetComponent<Panel>().panelBackOverFloat = modul.modul_panelBackOverFloat;
                obj.GetComponent<Panel>().panelDis = modul.modul_panelDis;
                obj.GetComponent<Panel>().panelBack = modul.modul_PanelBack;


                //material
                obj.GetComponent<Panel>().panelMat = modul.modul_panelMat;
                obj.GetComponent<Panel>().panelMaterialDirection = modul.modul_panelMaterialDirection;
                obj.GetComponent<Panel>().panelDrIndex = modul.modul_panelDrIndex;
                obj.GetComponent<Panel>().SecName = modul.modul_SecName;
                obj.GetComponent<Panel>().SecW = modul.modul_SecW;
                obj.GetComponent<Panel>().SecH = modul.modul_SecH;
                obj.GetComponent<Panel>().SecX = modul.modul_SecX;
                obj.GetComponent<Panel>().SecY = modul.modul_SecY;
                obj.GetComponent<Panel>().SecNumber = modul.modul_SecNumber;

                //door
                obj.GetComponent<Panel>().doorIn = modul.modul_doorIn;
                obj.GetComponent<Panel>().doorMultiType = modul.modul_doorMultiType;
                obj.GetComponent<Panel>().doorType = modul.modul_doorType;
                obj.GetComponent<Panel>().doorW = modul.modul_doorW;
                obj.GetComponent<Panel>().doorH = modul.modul_doorH;
                obj.GetComponent<Panel>().doorT = modul.modul_doorT;
                obj.GetComponent<Panel>().doorFront = modul.modul_doorFront;
                obj.GetComponent<Panel>().doorLeft = modul.modul_doorLeft;
                obj.GetComponent<Panel>().doorRight = modul.modul_doorRight;
                obj.GetComponent<Panel>().doorTop = modul.modul_doorTop;
                obj.GetComponent<Panel>().doorBottom = modul.modul_doorBottom;


                obj.GetComponent<Panel>().leftDoorInVM = modul.modul_leftDoorInVM;
                obj.GetComponent<Panel>().rightDoorInVM = modul.modul_rightDoorInVM;
                obj.GetComponent<Panel>().topDoorInHM = modul.modul_topDoorInHM;
                obj.GetComponent<Panel>().bottomDoorInHM = modul.modul_bottomDoorInHM;

                obj.GetComponent<Panel>().hingleType = modul.modul_hingleType;
                obj.GetComponent<Panel>().hingleEdge = modul.modul_hingleEdge;
                obj.GetComponent<Panel>().hingleNumber = modul.modul_hingleNumber;

                //handle

                obj.GetComponent<Panel>().handleType = modul.modul_handleType;
                obj.GetComponent<Panel>().handleLocation = modul.modul_handleLocation;
                obj.GetComponent<Panel>().handleRotation = modul.modul_handleRotation;
                obj.GetComponent<Panel>().handleLenght = modul.modul_handleLenght;

                obj.GetComponent<Panel>().PanelDoorTag = modul.modul_PanelDoorTag;

                //camtag 

                obj.AddComponent<Cam>();
                obj.GetComponent<Cam>().connectNameLeft = modul.modul_connectNameLeft;
                obj.GetComponent<Cam>().connectNameRight = modul.modul_connectNameRight;
                obj.GetComponent<Cam>().connectNameTop = modul.modul_connectNameTop;
                obj.GetComponent<Cam>().connectNameBottom = modul.modul_connectNameBottom;
                obj.GetComponent<Cam>().camFace = modul.modul_camFace;
                obj.GetComponent<Cam>().camEdge = modul.modul_camEdge;
                obj.GetComponent<Cam>().camFromSide = modul.modul_camFromSide;
                obj.GetComponent<Cam>().camPosision = modul.modul_camPosision;
                obj.GetComponent<Cam>().camDirection = modul.modul_camDirection;

                //hardware tag

                obj.GetComponent<Panel>().panelSqr = modul.modul_panelSqr;
                obj.GetComponent<Panel>().panelEdge = modul.modul_panelEdge;
                obj.GetComponent<Panel>().panelChotgo = modul.modul_panelChotgo;
                obj.GetComponent<Panel>().panelChotdot = modul.modul_panelChotdot;
                obj.GetComponent<Panel>().panelCam3 = modul.modul_panelCam3;
                obj.GetComponent<Panel>().panelCam2 = modul.modul_panelCam2;
                obj.GetComponent<Panel>().panelScrew5 = modul.modul_panelScrew5;
                obj.GetComponent<Panel>().panelChanbep = modul.modul_panelChanbep;
                obj.GetComponent<Panel>().panelBastreo = modul.modul_panelBastreo;
                obj.GetComponent<Panel>().panelBatsuot = modul.modul_panelBatsuot;
                obj.GetComponent<Panel>().panelSuot = modul.modul_panelSuot;
                obj.GetComponent<Panel>().panelTayU = modul.modul_panelTayU;
                obj.GetComponent<Panel>().panelTaynamSL = modul.modul_panelTaynamSL;
                obj.GetComponent<Panel>().panelTaynamMa = modul.modul_panelTaynamMa;
                obj.GetComponent<Panel>().panelBanleSL = modul.modul_panelBanleSL;
                obj.GetComponent<Panel>().panelBanleMa = modul.modul_panelBanleMa;
                obj.GetComponent<Panel>().panelRaySL = modul.modul_panelRaySL;
                obj.GetComponent<Panel>().panelRayMa = modul.modul_panelRayMa;
                obj.GetComponent<Panel>().panelRayamSL = modul.modul_panelRayamSL;
                obj.GetComponent<Panel>().panelRayamMa = modul.modul_panelRayamMa;
                obj.GetComponent<Panel>().panelPitton = modul.modul_panelPitton;
                obj.GetComponent<Panel>().panelPittonMa = modul.modul_panelPittonMa;
                obj.GetComponent<Panel>().panelDrillE1 = modul.modul_panelDrillE1;
                obj.GetComponent<Panel>().panelDrillE2 = modul.modul_panelDrillE2;
                obj.GetComponent<Panel>().panelDrillE3 = modul.modul_panelDrillE3;
                obj.GetComponent<Panel>().panelDrillE4 = modul.modul_panelDrillE4;
                obj.GetComponent<Panel>().panelEdgeE1 = modul.modul_panelEdgeE1;
                obj.GetComponent<Panel>().panelEdgeE2 = modul.modul_panelEdgeE2;
                obj.GetComponent<Panel>().panelEdgeE3 = modul.modul_panelEdgeE3;
                obj.GetComponent<Panel>().panelEdgeE4 = modul.modul_panelEdgeE4;


                //for VM 
                obj.GetComponent<Panel>().LevelVM = modul.modul_LevelVM;
                obj.GetComponent<Panel>().LevelHM = modul.modul_LevelHM;
                obj.GetComponent<Panel>().FIXdistLeftVM = modul.modul_FIXdistLeftVM;
                obj.GetComponent<Panel>().FIXdistRightVM = modul.modul_FIXdistRightVM;
                obj.GetComponent<Panel>().distLeftVM = modul.modul_distLeftVM;
                obj.GetComponent<Panel>().distRightVM = modul.modul_distRightVM;

                //for HM 
                obj.GetComponent<Panel>().distBottomHM = modul.modul_distBottomHM;
                obj.GetComponent<Panel>().distTopHM = modul.modul_distTopHM;
                obj.GetComponent<Panel>().FIXdistBottomHM = modul.modul_FIXdistBottomHM;
                obj.GetComponent<Panel>().FIXdistTopHM = modul.modul_FIXdistTopHM;

                //For Zone
                obj.GetComponent<Panel>().oldZoneParentW = modul.modul_oldZoneParentW;
                obj.GetComponent<Panel>().oldZoneParentH = modul.modul_oldZoneParentH;
                obj.GetComponent<Panel>().zoneFixW = modul.modul_zoneFixW;
                obj.GetComponent<Panel>().zoneFixH = modul.modul_zoneFixH;
                obj.GetComponent<Panel>().zoneFixD = modul.modul_zoneFixD;
                obj.GetComponent<Panel>().FixW = modul.modul_FixW;
                obj.GetComponent<Panel>().FixH = modul.modul_FixH;
                obj.GetComponent<Panel>().FixD = modul.modul_FixD;

                //For Option
                obj.GetComponent<Panel>().isOption = modul.modul_isOption;
                obj.GetComponent<Panel>().OptionRootID = modul.modul_OptionRootID;
                obj.GetComponent<Panel>().frontOption = modul.modul_frontOption;

                // Example with other numbers: FT1 facing F with scale (0.8, 0.06, 0.018) becomes
                // (0.8, 0.018, 0.06) and turns about local X, so it still spans 0.8, 0.06 and
                // 0.018 in the world.
                if (obj.GetComponent<Panel>().panelDirection == "F")
                {
                    if (obj.name == "FT1" || obj.name == "FT2")
                    {
                        obj.transform.localScale = new Vector3(obj.transform.localScale.x, obj.transform.localScale.z, obj.transform.localScale.y);
                        obj.transform.Rotate(Vector3.left, -90f);
                    }
                }

                // Layer-9 modules get their materials and are hidden, as in Load.
                if (obj.layer == 9)
                {
                    SelectMaterial(obj);
                    obj.GetComponent<Renderer>().enabled = false;
                }

                //FT, FB, VL, VR, BA
                if (obj.name == "FT" || obj.name == "FB" || obj.name == "VL" || obj.name == "VR" || obj.name == "BA")
                {

                    SelectMaterial(obj);
                }
                if (obj.name == "FT1" || obj.name == "FT2" || obj.name == "FB1" || obj.name == "FB2")
                {

                    SelectMaterial(obj);
                }
                //DRFT, DRFB, DRVL, DRVR, BDR
                if (obj.name == "DRFT" || obj.name == "DRFB" ||
                    obj.name == "DRVL" || obj.name == "DRVR" || obj.name == "BDR")
                {

                    SelectMaterial(obj);
                }

                //Zone, footCube, ZoneFoot, ZoneTop
                if (obj.name == "Zone" || obj.name == "Zone1" || obj.name == "Zone2" ||
                    obj.name == "footCube" || obj.name == "ZoneFoot" || obj.name == "ZoneTop")
                {
                    // Zone helpers stay invisible but keep their colliders.
                    obj.GetComponent<Renderer>().enabled = false;
                }

                if (obj.name == "P")
                {

                    SelectMaterial(obj);
                }

                //HM, VM
                if (obj.name == "HM" || obj.name == "VM")
                {

                    SelectMaterial(obj);
                }
                if (obj.tag == "Door")
                {

                    SelectMaterial(obj);
                }
                if (obj.tag == "Drawer")
                {
                    // DR and DRB are hidden; the other drawer parts take their material.
                    if (obj.name == "DR" || obj.name == "DRB")
                    {
                        obj.GetComponent<Renderer>().enabled = false;
                    }
                    else
                    {
                        SelectMaterial(obj);
                    }
                }

                //handle

                if (obj.tag == "Handle")
                {
                    // Handles get a grey tint on their own material copy.
                    obj.GetComponent<Renderer>().material.SetColor("_Color", Color.grey);
                }

                if (obj.name == "Foot1" || obj.name == "Foot2" || obj.name == "Foot3" || obj.name == "Foot4")
                {
                    // The four feet take the shared foot material from MAIN.
                    obj.GetComponent<Renderer>().material = MAIN.matFootKitchen;
                    obj.GetComponent<Panel>().panelMaterial = MAIN.matFootKitchen;
                }

                if (obj.name == "FootW1" || obj.name == "FootW2" || obj.name == "FootFront" || obj.name == "FootBack" ||
                    obj.name == "TopFront" || obj.name == "TopBack" || obj.name == "PG")

                {
                    SelectMaterial(obj);
                }

                //SecL, SecR, SecB

                if (obj.name == "SecL" || obj.name == "SecR" || obj.name == "SecB" || obj.name == "SecElement")
                {
                    SelectMaterial(obj);

                }

                // One object per record, in file order.
                allObjectLoad.Add(obj);
            }

            //rebuild hierarchy
            foreach (GameObject obj in allObjectLoad)
            {
                // Linking by equal numbers works as in Load: parents adopt objects whose childID
                // equals their parentID.
                if (obj.GetComponent<ParentChild>().isParent == true)
                {
                    int getParentID = obj.GetComponent<ParentChild>().parentID;
                    foreach (GameObject objX in allObjectLoad)
                    {
                        if (objX.GetComponent<ParentChild>().childID == getParentID)
                        {
                            objX.transform.parent = obj.transform;
                            objX.GetComponent<Panel>().GoParent = obj;

                            if (objX.tag == "Door")
                            {
                                objX.GetComponent<Panel>().ZoneParent = obj;
                            }

                        }
                    }
                }

                // Children search for their parent too, and the last match wins.
                if (obj.GetComponent<ParentChild>().isChild == true)
                {
                    int getChildID = obj.GetComponent<ParentChild>().childID;
                    foreach (GameObject objY in allObjectLoad)
                    {
                        if (objY.GetComponent<ParentChild>().parentID == getChildID)
                        {
                            obj.transform.parent = objY.transform;
                            obj.GetComponent<Panel>().GoParent = objY;

                            if (obj.name == "DRB" || obj.name == "DR")
                            {
                                obj.GetComponent<Panel>().ZoneParent = objY;
                            }
                        }
                    }
                }

                // Options are paired with the OP-DR object that has the same OptionRootID.
                if (obj.GetComponent<Panel>().isOption == true)
                {
                    int getOptionRootID = obj.GetComponent<Panel>().OptionRootID;
                    foreach (GameObject objZ in allObjectLoad)
                    {
                        if (objZ.GetComponent<Panel>().OptionRootID == getOptionRootID && objZ.name == "OP-DR")
                        {
                            obj.GetComponent<Panel>().OptionRoot = objZ;
                        }
                    }
                }

                // The zone match uses the old numbers, so it must come before the Zone pass
                // renumbers them.
                if (obj.name == "HM" || obj.name == "VM" || obj.tag == "Option" || obj.name == "DR-F" || obj.name == "PFL" || obj.name == "PFR")
                {
                    foreach (GameObject objT in allObjectLoad)
                    {
                        if (objT.GetComponent<Panel>().zoneParentID == obj.GetComponent<Panel>().zoneParentID)
                        {
                            if (objT.name == "Zone" || objT.name == "Zone1" || objT.name == "Zone2")
                            {
                                print("Zone");
                                obj.GetComponent<Panel>().ZoneParent = objT.gameObject;
                            }
                        }
                    }
                }
            }

            // Each door's ZoneParent becomes its grandparent, which requires two GoParent levels
            // above it.
            foreach (GameObject obj in allObjectLoad)
            {
                if (obj.tag == "Door")
                {
                    obj.GetComponent<Panel>().ZoneParent = obj.GetComponent<Panel>().GoParent.GetComponent<Panel>().GoParent;
                }
            }

            //for Block Dimension ParentChild has not child parent
            //'BlockRoot' ParentModul
            foreach (GameObject obj in allObjectLoad)
            {
                // The same renumbering as in Load: each qualifying start hands every Transform
                // below it its own and its parent's Transform instance IDs.
                if (obj.GetComponent<ParentChild>().isChild == false ||
                    obj.tag == "ParentModul" || obj.GetComponent<Panel>().BlockName == "BlockRoot")

                {
                    Transform[] allChildren = obj.GetComponentsInChildren<Transform>(true);

                    foreach (Transform t in allChildren)
                    {
                        t.GetComponent<ParentChild>().parentID = t.GetInstanceID();
                        if (t.name != obj.name)
                        {
                            t.GetComponent<ParentChild>().childID = t.parent.GetInstanceID();
                        }
                    }
                }

                // Option P and DR-F take their parent Transform's ID as childID and write the same
                // number into the parent's parentID.
                if (obj.GetComponent<Panel>().isOption == true && obj.name == "P")
                {
                    obj.transform.parent.GetComponent<ParentChild>().parentID = obj.transform.parent.GetInstanceID();
                    print("isOption=" + obj.transform.parent.name + obj.transform.parent.GetInstanceID());
                    obj.GetComponent<ParentChild>().childID = obj.transform.parent.GetInstanceID();
                }

                if (obj.GetComponent<Panel>().isOption == true && obj.name == "DR-F")
                {
                    obj.transform.parent.GetComponent<ParentChild>().parentID = obj.transform.parent.GetInstanceID();
                    print("isOption=" + obj.transform.parent.name + obj.transform.parent.GetInstanceID());
                    obj.GetComponent<ParentChild>().childID = obj.transform.parent.GetInstanceID();
                }
            }

            //'Zone' parentID
            foreach (GameObject obj in allObjectLoad)
            {
                // Zones switch to their GameObject instance ID and pass it to their direct
                // children.
                if (obj.name == "Zone" || obj.name == "Zone1" || obj.name == "Zone2" || obj.name == "ZoneFoot" ||
                    obj.name == "ZoneTop")
                {
                    obj.GetComponent<ParentChild>().parentID = obj.GetInstanceID();
                    obj.GetComponent<Panel>().zoneParentID = obj.GetComponent<ParentChild>().parentID;

                    //Solve multi same zoneParentID
                    {
                        Transform[] allChildren = obj.GetComponentsInChildren<Transform>(true);

                        foreach (Transform t in allChildren)
                        {
                            if (t.GetComponent<Panel>().GoParent == obj)
                            {
                                t.GetComponent<ParentChild>().childID = obj.GetInstanceID();
                            }
                        }
                    }
                }

                // A layer-8 P links to its GoParent's current parentID.
                if (obj.name == "P" && obj.layer == 8)
                {
                    obj.GetComponent<ParentChild>().parentID = obj.GetInstanceID();
                    obj.GetComponent<ParentChild>().childID = obj.GetComponent<Panel>().GoParent.GetComponent<ParentChild>().parentID;
                }

            }

            //OP-DR, PFL, PFR, DR-F, HM, VM zoneParentID
            foreach (GameObject obj in allObjectLoad)
            {
                // These names copy the renewed zoneParentID from the ZoneParent found earlier.
                if (obj.name == "OP-DR" || obj.name == "PFL" || obj.name == "PFR" || obj.name == "DR-F" || obj.name == "HM" || obj.name == "VM")
                {
                    obj.GetComponent<Panel>().zoneParentID = obj.GetComponent<Panel>().ZoneParent.GetComponent<Panel>().zoneParentID;
                }
            }

            //BDR, DRVL, DRVR, DRFT, DRFB
            foreach (GameObject obj in allObjectLoad)
            {
                // Drawer parts inherit the ZoneParent of their GoParent.
                if (obj.name == "BDR" || obj.name == "DRVL" || obj.name == "DRVR" || obj.name == "DRFT" || obj.name == "DRFB")
                {
                    obj.GetComponent<Panel>().ZoneParent = obj.GetComponent<Panel>().GoParent.GetComponent<Panel>().ZoneParent;
                }
            }

            //saved rotation back
            RotateLoadedModulsBack();

            // The open panel closes here, but isOpen is left as it was, unlike in Load.
            MAIN.pnlOpen.SetActive(false);

            // The copy in persistentDataPath is deleted once the objects exist, so FindSaveFile
            // will not list it afterwards and it cannot be loaded again by name.
            File.Delete(path);


        }

        // The undo history is cleared even when the copied file was not found.
        MAIN.stackUndo.Clear();
    }

    /// <summary>
    /// Loads a file that already sits in persistentDataPath, with fileNameAndroid as its full file
    /// name, and deletes the file after building. Like LoadIos, it leaves the current scene objects
    /// in place. It does not touch fileNameMail, the open panel or isOpen.
    /// </summary>
    public static void LoadAndroid(string fileNameAndroid)
    {
        MAIN.fileIsActive = true;
        MAIN.fileActiveName = fileNameAndroid;

        string FILE_NAME;
        FILE_NAME = fileNameAndroid;
        // Example: fileNameAndroid plan.mf reads persistentDataPath/plan.mf, while plan alone
        // would look for a file without an extension.
        string path = Application.persistentDataPath + "/" + FILE_NAME;

        string filePath = path;

        // The status text and active name change before the existence check, so a missing file
        // still shows its name.
        MAIN.txtStatus1.GetComponent<Text>().text = MAIN.fileActiveName;

        // With no file, only the active name, the status text and the undo stack change.
        if (File.Exists(filePath))
        {
            BinaryFormatter bf = new BinaryFormatter();
            // The binder applies the same type rules as in Load and LoadIos.
            bf.Binder = new ModulBinder();
            FileStream file = File.Open(filePath, FileMode.Open);
            // The root must be a List<Modul>; any other root type throws at the cast.
            Modullist = (List<Modul>)bf.Deserialize(file);
            file.Close();


            // Clearing keeps earlier loads out of the linking passes; the scene's other objects
            // are not searched.
            if (allObjectLoad != null)
            {
                allObjectLoad.Clear();
            }

            // Each record becomes one object under the same shape and field rules as in Load.
            foreach (Modul modul in Modullist)
            {

                GameObject obj = null;


                // Parent records again become empty objects.
                if (modul.modul_Tag == "ParentModul" || modul.modul_Tag == "ParentDoor")
                {
                    if (modul.modul_Tag == "ParentModul" || modul.modul_Tag == "ParentDoor")
                    {
                        obj = new GameObject();
                    }
                }
                else
                {
                    if (modul.modul_BlockName == "BlockRoot")
                    {
                        obj = GameObject.CreatePrimitive(PrimitiveType.Cube);
                        obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                        obj.transform.localScale = new Vector3(modul.modul_W, modul.modul_H, modul.modul_D);
                        obj.GetComponent<MeshRenderer>().enabled = false;
                        obj.name = "Block" + obj.GetInstanceID();
                    }

                    // Every non-Cam record becomes a unit cube scaled to the saved size.
                    if (modul.modul_Tag != "Cam" && modul.modul_Tag != "CamClone")
                    {
                        obj = GameObject.CreatePrimitive(PrimitiveType.Cube);
                        obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                        obj.transform.localScale = new Vector3(modul.modul_W, modul.modul_H, modul.modul_D);
                    }

                    // Cam and CamClone records must carry one of the listed names.
                    if (modul.modul_Tag == "Cam" || modul.modul_Tag == "CamClone")
                    {
                        if (modul.modul_modulName == "camRanhLeft" || modul.modul_modulName == "camRanhRight" ||
                            modul.modul_modulName == "camRanhTop" || modul.modul_modulName == "camRanhBottom" ||
                            modul.modul_modulName == "camRanhTopDR" || modul.modul_modulName == "camRanhBottomDR")
                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cube);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(modul.modul_W, modul.modul_H, modul.modul_D);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
                        }
                        if (modul.modul_modulName == "camRanhLeftDR" || modul.modul_modulName == "camRanhRightDR")
                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cube);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(modul.modul_W, modul.modul_H, modul.modul_D);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
                        }

                        if (modul.modul_modulName == "camT")
                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cube);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(modul.modul_W, modul.modul_H, modul.modul_D);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
                        }

                        //15
                        if (modul.modul_modulName == "camD15FL" || modul.modul_modulName == "camD15FR" ||
                            modul.modul_modulName == "camD15BL" || modul.modul_modulName == "camD15BR")
                        {
                            // A cylinder 0.015 across and 0.012 long, upright on Y.
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.015f, 0.006f, 0.015f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
                        }
                        if (modul.modul_modulName == "camD15FT" || modul.modul_modulName == "camD15BT" ||
                           modul.modul_modulName == "camD15FB" || modul.modul_modulName == "camD15BB")
                        {
                            // Same size turned about forward, so the axis lies on X.
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.015f, 0.006f, 0.015f);
                            obj.transform.Rotate(Vector3.forward, 90f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
                        }
                        if (modul.modul_modulName == "camD15TL" || modul.modul_modulName == "camD15TR" ||
                           modul.modul_modulName == "camD15BOL" || modul.modul_modulName == "camD15BOR")
                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.015f, 0.006f, 0.015f);
                            obj.transform.Rotate(Vector3.left, 90f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
                        }


                        //10
                        if (modul.modul_modulName == "camD10FL" || modul.modul_modulName == "camD10FR" || modul.modul_modulName == "camD10BL" || modul.modul_modulName == "camD10BR" ||
                            modul.modul_modulName == "camD10TL" || modul.modul_modulName == "camD10TR" || modul.modul_modulName == "camD10BOL" || modul.modul_modulName == "camD10BOR")

                        {
                            // The eight 10-size names lie on X after the turn.
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.01f, 0.005f, 0.01f);
                            obj.transform.Rotate(Vector3.forward, 90f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
                        }

                        if (modul.modul_modulName == "camD10FT" || modul.modul_modulName == "camD10BT" ||
                            modul.modul_modulName == "camD10FB" || modul.modul_modulName == "camD10BB")

                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.01f, 0.005f, 0.01f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
                        }

                        //5
                        if (modul.modul_modulName == "camD5FL" || modul.modul_modulName == "camD5FR" ||
                            modul.modul_modulName == "camD5BL" || modul.modul_modulName == "camD5BR")
                        {
                            // 0.005 across and 0.01 long, on X.
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.005f, 0.005f, 0.005f);
                            obj.transform.Rotate(Vector3.forward, 90f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.blue);
                        }

                        //3TTrai
                        if (modul.modul_modulName == "camD3TFL" || modul.modul_modulName == "camD3TFR" ||
                            modul.modul_modulName == "camD3TBL" || modul.modul_modulName == "camD3TBR" ||
                            modul.modul_modulName == "camD3TTL" || modul.modul_modulName == "camD3TTR" ||
                            modul.modul_modulName == "camD3TBOL" || modul.modul_modulName == "camD3TBOR")
                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f);
                            obj.transform.Rotate(Vector3.forward, 90f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
                        }

                        //3TTren
                        if (modul.modul_modulName == "camD3TFT" || modul.modul_modulName == "camD3TBT" ||
                            modul.modul_modulName == "camD3TFB" || modul.modul_modulName == "camD3TBB")
                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
                        }



                        if (modul.modul_modulName == "camD4T")
                        {
                            // 0.004 across and 0.036 long, on Z.
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.004f, 0.018f, 0.004f);
                            obj.transform.Rotate(Vector3.left, 90f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
                        }

                        //Cam chot
                        if (modul.modul_modulName == "camChotFL" || modul.modul_modulName == "camChotFR" || modul.modul_modulName == "camChotBL" || modul.modul_modulName == "camChotBR" ||
                            modul.modul_modulName == "camChotTL" || modul.modul_modulName == "camChotTR" || modul.modul_modulName == "camChotBOL" || modul.modul_modulName == "camChotBOR")

                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(.0085f, .005f, .0085f);
                            obj.transform.Rotate(Vector3.forward, 90f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
                        }

                        if (modul.modul_modulName == "camChotFT" || modul.modul_modulName == "camChotBT" ||
                            modul.modul_modulName == "camChotFB" || modul.modul_modulName == "camChotBB")

                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
                        }
                    }
                }
                // Name, tag and layer come back from the record before any component is added.
                obj.name = modul.modul_modulName;
                obj.tag = modul.modul_Tag;
                obj.layer = modul.modul_Layer;
                obj.AddComponent<Panel>();
                obj.GetComponent<Panel>().parentModulName = modul.modul_parentModulName;
                obj.GetComponent<Panel>().modulType = modul.modul_modulType;
                obj.GetComponent<Panel>().panelType = modul.modul_panelType;
                obj.GetComponent<Panel>().frameType = modul.modul_frameType;
                obj.GetComponent<Panel>().modulFootHight = modul.modul_modulFootHight;
                obj.GetComponent<Panel>().modulBack = modul.modul_modulBack;
                obj.GetComponent<Panel>().modulFrontTop = modul.modul_modulFrontTop;
                obj.GetComponent<Panel>().modulFrontBotom = modul.modul_modulFrontBotom;
                obj.GetComponent<Panel>().modulFrontLeft = modul.modul_modulFrontLeft;
                obj.GetComponent<Panel>().modulFrontRight = modul.modul_modulFrontRight;
                obj.GetComponent<Panel>().modulTopHight = modul.modul_modulTopHight;
                obj.GetComponent<Panel>().modulRotate = modul.modul_modulRotate;
                obj.GetComponent<Panel>().modulRotateAngle = modul.modul_modulRotateAngle;

                obj.GetComponent<Panel>().oldLocalScaleX = modul.modul_oldLocalScaleX;
                obj.GetComponent<Panel>().oldLocalScaleY = modul.modul_oldLocalScaleY;
                obj.GetComponent<Panel>().oldLocalScaleZ = modul.modul_oldLocalScaleZ;
                obj.GetComponent<Panel>().oldPositionX = modul.modul_oldPositionX;
                obj.GetComponent<Panel>().oldPositionY = modul.modul_oldPositionY;
                obj.GetComponent<Panel>().oldPositionZ = modul.modul_oldPositionZ;

                obj.GetComponent<Panel>().isBlock = modul.modul_isBlock;
                obj.GetComponent<Panel>().BlockName = modul.modul_BlockName;
                obj.GetComponent<Panel>().BlockX1 = modul.modul_BlockX1;
                obj.GetComponent<Panel>().BlockY1 = modul.modul_BlockY1;

                obj.GetComponent<Panel>().parentModulStt = modul.modul_parentModulStt;

                obj.GetComponent<Panel>().panelNestStt = modul.modul_panelNestStt;
                obj.GetComponent<Panel>().panelAssembleStt = modul.modul_panelAssembleStt;
                obj.GetComponent<Panel>().nestW = modul.modul_nestW;
                obj.GetComponent<Panel>().nestH = modul.modul_nestH;


                // The saved numbers only feed the rebuild and are renewed afterwards.
                obj.AddComponent<ParentChild>().isParent = modul.modul_IsParent;
                obj.GetComponent<ParentChild>().isChild = modul.modul_IsChild;
                obj.GetComponent<ParentChild>().parentID = modul.modul_ParentID;
                obj.GetComponent<ParentChild>().childID = modul.modul_ChildID;

                obj.GetComponent<Panel>().zoneParentID = modul.modul_ZoneParentID;
                obj.GetComponent<Panel>().zoneChildID = modul.modul_ZoneChildID;

                obj.GetComponent<Panel>().FG1 = modul.modul_FG1;
                obj.GetComponent<Panel>().FG2 = modul.modul_FG2;
                obj.GetComponent<Panel>().PG1 = modul.modul_PG1;
                obj.GetComponent<Panel>().PG2 = modul.modul_PG2;

                obj.GetComponent<Panel>().dis = modul.modul_dis;

                // Panel's W to Z take the record's saved size and position values.
                obj.GetComponent<Panel>().W = modul.modul_W;
                obj.GetComponent<Panel>().H = modul.modul_H;
                obj.GetComponent<Panel>().D = modul.modul_D;
                obj.GetComponent<Panel>().X = modul.modul_X;
                obj.GetComponent<Panel>().Y = modul.modul_Y;
                obj.GetComponent<Panel>().Z = modul.modul_Z;

                obj.GetComponent<Panel>().panelDirection = modul.modul_panelDirection;
                obj.GetComponent<Panel>().panelX = modul.modul_panelX;
                obj.GetComponent<Panel>().panelY = modul.modul_panelY;
                obj.GetComponent<Panel>().panelZ = modul.modul_panelZ;
                obj.GetComponent<Panel>().panelW = modul.modul_panelW;
                obj.GetComponent<Panel>().panelH = modul.modul_panelH;
                obj.GetComponent<Panel>().panelD = modul.modul_panelD;

                obj.GetComponent<Panel>().panelT = modul.modul_panelT;
                obj.GetComponent<Panel>().VMname = modul.modul_VMname;
                obj.GetComponent<Panel>().ZoneName = modul.modul_ZoneName;
                obj.GetComponent<Panel>().panelFoot = modul.modul_panelFoot;
                obj.GetComponent<Panel>().panelFront = modul.modul_panelFront;
                obj.GetComponent<Panel>().panelBackOver = modul.modul_panelBackOver;
                obj.GetComponent<Panel>().panelBackOverFloat = modul.modul_panelBackOverFloat;
                obj.GetComponent<Panel>().panelDis = modul.modul_panelDis;
                obj.GetComponent<Panel>().panelBack = modul.modul_PanelBack;


                //material
                obj.GetComponent<Panel>().panelMat = modul.modul_panelMat;
                obj.GetComponent<Panel>().panelMaterialDirection = modul.modul_panelMaterialDirection;
                obj.GetComponent<Panel>().panelDrIndex = modul.modul_panelDrIndex;
                obj.GetComponent<Panel>().SecName = modul.modul_SecName;
                obj.GetComponent<Panel>().SecW = modul.modul_SecW;
                obj.GetComponent<Panel>().SecH = modul.modul_SecH;
                obj.GetComponent<Panel>().SecX = modul.modul_SecX;
                obj.GetComponent<Panel>().SecY = modul.modul_SecY;
                obj.GetComponent<Panel>().SecNumber = modul.modul_SecNumber;

                //door
                obj.GetComponent<Panel>().doorIn = modul.modul_doorIn;
                obj.GetComponent<Panel>().doorMultiType = modul.modul_doorMultiType;
                obj.GetComponent<Panel>().doorType = modul.modul_doorType;
                obj.GetComponent<Panel>().doorW = modul.modul_doorW;
                obj.GetComponent<Panel>().doorH = modul.modul_doorH;
                obj.GetComponent<Panel>().doorT = modul.modul_doorT;
                obj.GetComponent<Panel>().doorFront = modul.modul_doorFront;
                obj.GetComponent<Panel>().doorLeft = modul.modul_doorLeft;
                obj.GetComponent<Panel>().doorRight = modul.modul_doorRight;
                obj.GetComponent<Panel>().doorTop = modul.modul_doorTop;
                obj.GetComponent<Panel>().doorBottom = modul.modul_doorBottom;


                obj.GetComponent<Panel>().leftDoorInVM = modul.modul_leftDoorInVM;
                obj.GetComponent<Panel>().rightDoorInVM = modul.modul_rightDoorInVM;
                obj.GetComponent<Panel>().topDoorInHM = modul.modul_topDoorInHM;
                obj.GetComponent<Panel>().bottomDoorInHM = modul.modul_bottomDoorInHM;

                obj.GetComponent<Panel>().hingleType = modul.modul_hingleType;
                obj.GetComponent<Panel>().hingleEdge = modul.modul_hingleEdge;
                obj.GetComponent<Panel>().hingleNumber = modul.modul_hingleNumber;

                //handle

                obj.GetComponent<Panel>().handleType = modul.modul_handleType;
                obj.GetComponent<Panel>().handleLocation = modul.modul_handleLocation;
                obj.GetComponent<Panel>().handleRotation = modul.modul_handleRotation;
                obj.GetComponent<Panel>().handleLenght = modul.modul_handleLenght;

                obj.GetComponent<Panel>().PanelDoorTag = modul.modul_PanelDoorTag;

                //camtag 

                obj.AddComponent<Cam>();
                obj.GetComponent<Cam>().connectNameLeft = modul.modul_connectNameLeft;
                obj.GetComponent<Cam>().connectNameRight = modul.modul_connectNameRight;
                obj.GetComponent<Cam>().connectNameTop = modul.modul_connectNameTop;
                obj.GetComponent<Cam>().connectNameBottom = modul.modul_connectNameBottom;
                obj.GetComponent<Cam>().camFace = modul.modul_camFace;
                obj.GetComponent<Cam>().camEdge = modul.modul_camEdge;
                obj.GetComponent<Cam>().camFromSide = modul.modul_camFromSide;
                obj.GetComponent<Cam>().camPosision = modul.modul_camPosision;
                obj.GetComponent<Cam>().camDirection = modul.modul_camDirection;

                //hardware tag

                obj.GetComponent<Panel>().panelSqr = modul.modul_panelSqr;
                obj.GetComponent<Panel>().panelEdge = modul.modul_panelEdge;
                obj.GetComponent<Panel>().panelChotgo = modul.modul_panelChotgo;
                obj.GetComponent<Panel>().panelChotdot = modul.modul_panelChotdot;
                obj.GetComponent<Panel>().panelCam3 = modul.modul_panelCam3;
                obj.GetComponent<Panel>().panelCam2 = modul.modul_panelCam2;
                obj.GetComponent<Panel>().panelScrew5 = modul.modul_panelScrew5;
                obj.GetComponent<Panel>().panelChanbep = modul.modul_panelChanbep;
                obj.GetComponent<Panel>().panelBastreo = modul.modul_panelBastreo;
                obj.GetComponent<Panel>().panelBatsuot = modul.modul_panelBatsuot;
                obj.GetComponent<Panel>().panelSuot = modul.modul_panelSuot;
                obj.GetComponent<Panel>().panelTayU = modul.modul_panelTayU;
                obj.GetComponent<Panel>().panelTaynamSL = modul.modul_panelTaynamSL;
                obj.GetComponent<Panel>().panelTaynamMa = modul.modul_panelTaynamMa;
                obj.GetComponent<Panel>().panelBanleSL = modul.modul_panelBanleSL;
                obj.GetComponent<Panel>().panelBanleMa = modul.modul_panelBanleMa;
                obj.GetComponent<Panel>().panelRaySL = modul.modul_panelRaySL;
                obj.GetComponent<Panel>().panelRayMa = modul.modul_panelRayMa;
                obj.GetComponent<Panel>().panelRayamSL = modul.modul_panelRayamSL;
                obj.GetComponent<Panel>().panelRayamMa = modul.modul_panelRayamMa;
                obj.GetComponent<Panel>().panelPitton = modul.modul_panelPitton;
                obj.GetComponent<Panel>().panelPittonMa = modul.modul_panelPittonMa;
                obj.GetComponent<Panel>().panelDrillE1 = modul.modul_panelDrillE1;
                obj.GetComponent<Panel>().panelDrillE2 = modul.modul_panelDrillE2;
                obj.GetComponent<Panel>().panelDrillE3 = modul.modul_panelDrillE3;
                obj.GetComponent<Panel>().panelDrillE4 = modul.modul_panelDrillE4;
                obj.GetComponent<Panel>().panelEdgeE1 = modul.modul_panelEdgeE1;
                obj.GetComponent<Panel>().panelEdgeE2 = modul.modul_panelEdgeE2;
                obj.GetComponent<Panel>().panelEdgeE3 = modul.modul_panelEdgeE3;
                obj.GetComponent<Panel>().panelEdgeE4 = modul.modul_panelEdgeE4;


                //for VM 
                obj.GetComponent<Panel>().LevelVM = modul.modul_LevelVM;
                obj.GetComponent<Panel>().LevelHM = modul.modul_LevelHM;
                obj.GetComponent<Panel>().FIXdistLeftVM = modul.modul_FIXdistLeftVM;
                obj.GetComponent<Panel>().FIXdistRightVM = modul.modul_FIXdistRightVM;
                obj.GetComponent<Panel>().distLeftVM = modul.modul_distLeftVM;
                obj.GetComponent<Panel>().distRightVM = modul.modul_distRightVM;

                //for HM 
                obj.GetComponent<Panel>().distBottomHM = modul.modul_distBottomHM;
                obj.GetComponent<Panel>().distTopHM = modul.modul_distTopHM;
                obj.GetComponent<Panel>().FIXdistBottomHM = modul.modul_FIXdistBottomHM;
                obj.GetComponent<Panel>().FIXdistTopHM = modul.modul_FIXdistTopHM;

                //For Zone
                obj.GetComponent<Panel>().oldZoneParentW = modul.modul_oldZoneParentW;
                obj.GetComponent<Panel>().oldZoneParentH = modul.modul_oldZoneParentH;
                obj.GetComponent<Panel>().zoneFixW = modul.modul_zoneFixW;
                obj.GetComponent<Panel>().zoneFixH = modul.modul_zoneFixH;
                obj.GetComponent<Panel>().zoneFixD = modul.modul_zoneFixD;
                obj.GetComponent<Panel>().FixW = modul.modul_FixW;
                obj.GetComponent<Panel>().FixH = modul.modul_FixH;
                obj.GetComponent<Panel>().FixD = modul.modul_FixD;

                //For Option
                obj.GetComponent<Panel>().isOption = modul.modul_isOption;
                obj.GetComponent<Panel>().OptionRootID = modul.modul_OptionRootID;
                obj.GetComponent<Panel>().frontOption = modul.modul_frontOption;

                // FT1 and FT2 facing F swap their y and z scales and turn about local X, keeping
                // the same world box.
                if (obj.GetComponent<Panel>().panelDirection == "F")
                {
                    if (obj.name == "FT1" || obj.name == "FT2")
                    {
                        obj.transform.localScale = new Vector3(obj.transform.localScale.x, obj.transform.localScale.z, obj.transform.localScale.y);
                        obj.transform.Rotate(Vector3.left, -90f);
                    }
                }

                // Layer-9 objects get their materials and stay hidden until shown elsewhere.
                if (obj.layer == 9)
                {
                    SelectMaterial(obj);
                    obj.GetComponent<Renderer>().enabled = false;
                }

                //FT, FB, VL, VR, BA
                if (obj.name == "FT" || obj.name == "FB" || obj.name == "VL" || obj.name == "VR" || obj.name == "BA")
                {

                    SelectMaterial(obj);
                }
                if (obj.name == "FT1" || obj.name == "FT2" || obj.name == "FB1" || obj.name == "FB2")
                {

                    SelectMaterial(obj);
                }
                //DRFT, DRFB, DRVL, DRVR, BDR
                if (obj.name == "DRFT" || obj.name == "DRFB" ||
                    obj.name == "DRVL" || obj.name == "DRVR" || obj.name == "BDR")
                {

                    SelectMaterial(obj);
                }

                //Zone, footCube, ZoneFoot, ZoneTop
                if (obj.name == "Zone" || obj.name == "Zone1" || obj.name == "Zone2" ||
                    obj.name == "footCube" || obj.name == "ZoneFoot" || obj.name == "ZoneTop")
                {
                    // Zone helpers are not drawn.
                    obj.GetComponent<Renderer>().enabled = false;
                }

                if (obj.name == "P")
                {

                    SelectMaterial(obj);
                }

                //HM, VM
                if (obj.name == "HM" || obj.name == "VM")
                {

                    SelectMaterial(obj);
                }
                if (obj.tag == "Door")
                {

                    SelectMaterial(obj);
                }
                if (obj.tag == "Drawer")
                {
                    // DR and DRB are hidden; other drawer parts get materials.
                    if (obj.name == "DR" || obj.name == "DRB")
                    {
                        obj.GetComponent<Renderer>().enabled = false;
                    }
                    else
                    {
                        SelectMaterial(obj);
                    }
                }

                //handle

                if (obj.tag == "Handle")
                {
                    obj.GetComponent<Renderer>().material.SetColor("_Color", Color.grey);
                }

                if (obj.name == "Foot1" || obj.name == "Foot2" || obj.name == "Foot3" || obj.name == "Foot4")
                {
                    // The four feet take MAIN.matFootKitchen.
                    obj.GetComponent<Renderer>().material = MAIN.matFootKitchen;
                    obj.GetComponent<Panel>().panelMaterial = MAIN.matFootKitchen;
                }

                if (obj.name == "FootW1" || obj.name == "FootW2" || obj.name == "FootFront" || obj.name == "FootBack" ||
                    obj.name == "TopFront" || obj.name == "TopBack" || obj.name == "PG")

                {
                    SelectMaterial(obj);
                }

                //SecL, SecR, SecB

                if (obj.name == "SecL" || obj.name == "SecR" || obj.name == "SecB" || obj.name == "SecElement")
                {
                    SelectMaterial(obj);

                }

                // The list ends with one object per record.
                allObjectLoad.Add(obj);
            }

            //rebuild hierarchy
            foreach (GameObject obj in allObjectLoad)
            {
                // Parents adopt objects whose childID matches their parentID, keeping world
                // placement.
                if (obj.GetComponent<ParentChild>().isParent == true)
                {
                    int getParentID = obj.GetComponent<ParentChild>().parentID;
                    foreach (GameObject objX in allObjectLoad)
                    {
                        if (objX.GetComponent<ParentChild>().childID == getParentID)
                        {
                            objX.transform.parent = obj.transform;
                            objX.GetComponent<Panel>().GoParent = obj;

                            if (objX.tag == "Door")
                            {
                                objX.GetComponent<Panel>().ZoneParent = obj;
                            }

                        }
                    }
                }

                // Children find their parent by the same numbers; the last match wins.
                if (obj.GetComponent<ParentChild>().isChild == true)
                {
                    int getChildID = obj.GetComponent<ParentChild>().childID;
                    foreach (GameObject objY in allObjectLoad)
                    {
                        if (objY.GetComponent<ParentChild>().parentID == getChildID)
                        {
                            obj.transform.parent = objY.transform;
                            obj.GetComponent<Panel>().GoParent = objY;

                            if (obj.name == "DRB" || obj.name == "DR")
                            {
                                obj.GetComponent<Panel>().ZoneParent = objY;
                            }
                        }
                    }
                }

                // Options pair with their OP-DR object through OptionRootID.
                if (obj.GetComponent<Panel>().isOption == true)
                {
                    int getOptionRootID = obj.GetComponent<Panel>().OptionRootID;
                    foreach (GameObject objZ in allObjectLoad)
                    {
                        if (objZ.GetComponent<Panel>().OptionRootID == getOptionRootID && objZ.name == "OP-DR")
                        {
                            obj.GetComponent<Panel>().OptionRoot = objZ;
                        }
                    }
                }

                // The zone match by the old numbers runs before the Zone pass.
                if (obj.name == "HM" || obj.name == "VM" || obj.tag == "Option" || obj.name == "DR-F" || obj.name == "PFL" || obj.name == "PFR")
                {
                    foreach (GameObject objT in allObjectLoad)
                    {
                        if (objT.GetComponent<Panel>().zoneParentID == obj.GetComponent<Panel>().zoneParentID)
                        {
                            if (objT.name == "Zone" || objT.name == "Zone1" || objT.name == "Zone2")
                            {
                                print("Zone");
                                obj.GetComponent<Panel>().ZoneParent = objT.gameObject;
                            }
                        }
                    }
                }
            }

            // A door's zone is its grandparent.
            foreach (GameObject obj in allObjectLoad)
            {
                if (obj.tag == "Door")
                {
                    obj.GetComponent<Panel>().ZoneParent = obj.GetComponent<Panel>().GoParent.GetComponent<Panel>().GoParent;
                }
            }

            //for Block Dimension ParentChild has not child parent
            //'BlockRoot' ParentModul
            foreach (GameObject obj in allObjectLoad)
            {
                // The renumbering starts from each object that is not a child, is a ParentModul or
                // is a block root.
                if (obj.GetComponent<ParentChild>().isChild == false ||
                    obj.tag == "ParentModul" || obj.GetComponent<Panel>().BlockName == "BlockRoot")

                {
                    Transform[] allChildren = obj.GetComponentsInChildren<Transform>(true);

                    foreach (Transform t in allChildren)
                    {
                        t.GetComponent<ParentChild>().parentID = t.GetInstanceID();
                        if (t.name != obj.name)
                        {
                            t.GetComponent<ParentChild>().childID = t.parent.GetInstanceID();
                        }
                    }
                }

                if (obj.GetComponent<Panel>().isOption == true && obj.name == "P")
                {
                    obj.transform.parent.GetComponent<ParentChild>().parentID = obj.transform.parent.GetInstanceID();
                    print("isOption=" + obj.transform.parent.name + obj.transform.parent.GetInstanceID());
                    obj.GetComponent<ParentChild>().childID = obj.transform.parent.GetInstanceID();
                }

                if (obj.GetComponent<Panel>().isOption == true && obj.name == "DR-F")
                {
                    obj.transform.parent.GetComponent<ParentChild>().parentID = obj.transform.parent.GetInstanceID();
                    print("isOption=" + obj.transform.parent.name + obj.transform.parent.GetInstanceID());
                    obj.GetComponent<ParentChild>().childID = obj.transform.parent.GetInstanceID();
                }
            }

            //'Zone' parentID
            foreach (GameObject obj in allObjectLoad)
            {
                if (obj.name == "Zone" || obj.name == "Zone1" || obj.name == "Zone2" || obj.name == "ZoneFoot" ||
                    obj.name == "ZoneTop")
                {
                    // A zone's own GameObject ID becomes both of its numbers.
                    obj.GetComponent<ParentChild>().parentID = obj.GetInstanceID();
                    obj.GetComponent<Panel>().zoneParentID = obj.GetComponent<ParentChild>().parentID;

                    //Solve multi same zoneParentID
                    {
                        Transform[] allChildren = obj.GetComponentsInChildren<Transform>(true);

                        foreach (Transform t in allChildren)
                        {
                            if (t.GetComponent<Panel>().GoParent == obj)
                            {
                                t.GetComponent<ParentChild>().childID = obj.GetInstanceID();
                            }
                        }
                    }
                }

                // A layer-8 P takes its GoParent's current parentID as childID.
                if (obj.name == "P" && obj.layer == 8)
                {
                    obj.GetComponent<ParentChild>().parentID = obj.GetInstanceID();
                    obj.GetComponent<ParentChild>().childID = obj.GetComponent<Panel>().GoParent.GetComponent<ParentChild>().parentID;
                }

            }

            //OP-DR, PFL, PFR, DR-F, HM, VM zoneParentID
            foreach (GameObject obj in allObjectLoad)
            {
                // These names copy their zone's new zoneParentID.
                if (obj.name == "OP-DR" || obj.name == "PFL" || obj.name == "PFR" || obj.name == "DR-F" || obj.name == "HM" || obj.name == "VM")
                {
                    obj.GetComponent<Panel>().zoneParentID = obj.GetComponent<Panel>().ZoneParent.GetComponent<Panel>().zoneParentID;
                }
            }

            //BDR, DRVL, DRVR, DRFT, DRFB
            foreach (GameObject obj in allObjectLoad)
            {
                // Drawer parts copy their GoParent's ZoneParent.
                if (obj.name == "BDR" || obj.name == "DRVL" || obj.name == "DRVR" || obj.name == "DRFT" || obj.name == "DRFB")
                {
                    obj.GetComponent<Panel>().ZoneParent = obj.GetComponent<Panel>().GoParent.GetComponent<Panel>().ZoneParent;
                }
            }

            //saved rotation back
            RotateLoadedModulsBack();

            // Deleting the file after building means the same name cannot be loaded again unless
            // the file is placed there anew.
            File.Delete(path);


        }
        // The undo history is cleared whether or not the file existed.
        MAIN.stackUndo.Clear();
    }


    /// <summary>
    /// Chooses the renderer material from panelMat and panelMaterialDirection. Codes with H and V
    /// variants apply the variant named by the direction, and any other direction leaves the
    /// current material. MS101G and BMS101G use one material for both directions. The section-name
    /// checks at the end come last, so for those objects they decide the final look.
    /// </summary>
    public static void SelectMaterial(GameObject g)
    {

        // g needs a Panel and a Renderer. Every caller in this class sets panelMat and the
        // direction before calling.
        string mat = g.GetComponent<Panel>().panelMat;
        // Each code and its B-prefixed twin share the same materials.
        if (mat == "MS24006" || mat == "BMS24006")
        {
            {
                // Layer-9 objects store both variants in panelMaterialH and panelMaterialV; other
                // layers store neither for this code.
                if (g.layer == 9)
                {
                    g.GetComponent<Panel>().panelMaterialH = MAIN.matMS24006H;
                    g.GetComponent<Panel>().panelMaterialV = MAIN.matMS24006V;
                }
                // Directions are compared exactly: only H or V select a material, and any other
                // value leaves both the renderer and panelMaterial as they were.
                if (g.GetComponent<Panel>().panelMaterialDirection == "H")
                {
                    g.GetComponent<Renderer>().material = MAIN.matMS24006H;
                    g.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
                }
                // With V, the vertical variant goes to both the renderer and panelMaterial.
                if (g.GetComponent<Panel>().panelMaterialDirection == "V")
                {
                    g.GetComponent<Renderer>().material = MAIN.matMS24006V;
                    g.GetComponent<Panel>().panelMaterial = MAIN.matMS24006V;
                }
            }
        }

        // Same rule for the second code: both variants on layer 9, one applied by direction.
        if (mat == "ST6161" || mat == "BST6161")
        {
            if (g.layer == 9)
            {
                g.GetComponent<Panel>().panelMaterialH = MAIN.matST6161H;
                g.GetComponent<Panel>().panelMaterialV = MAIN.matST6161V;
            }
            // The H branch applies the horizontal variant.
            if (g.GetComponent<Panel>().panelMaterialDirection == "H")
            {
                g.GetComponent<Renderer>().material = MAIN.matST6161H;
                g.GetComponent<Panel>().panelMaterial = MAIN.matST6161H;
            }
            if (g.GetComponent<Panel>().panelMaterialDirection == "V")
            {
                g.GetComponent<Renderer>().material = MAIN.matST6161V;
                g.GetComponent<Panel>().panelMaterial = MAIN.matST6161V;
            }
        }

        // This code stores the same material as both variants on every layer, not only layer 9,
        // and applies it regardless of direction.
        if (mat == "MS101G" || mat == "BMS101G")
        {
            g.GetComponent<Panel>().panelMaterialH = MAIN.matMS101G;
            g.GetComponent<Panel>().panelMaterialV = MAIN.matMS101G;
            g.GetComponent<Renderer>().material = MAIN.matMS101G;
            g.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
        }

        //Section, SecElement

        if (g.name == "SecL" || g.name == "SecR" || g.name == "SecB")
        {
            // An Invisible section is hidden; any other section gets MAIN.mat in place of whatever
            // the checks above applied.
            if (g.tag == "Invisible")
            {
                g.GetComponent<Renderer>().enabled = false;

            }
            else
            {
                // MAIN.mat replaces the material chosen from panelMat for these three names.
                g.GetComponent<Renderer>().material = MAIN.mat;
            }
        }

        // SecElement is handled separately from the other three section names.
        if (g.name == "SecElement")
        {
            if (g.tag == "Invisible")
            {
                g.GetComponent<Renderer>().enabled = false;

            }
            else
            {
                // A visible SecElement is tinted yellow on its own material copy, on top of any
                // material set above.
                g.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
            }
        }
    }

    /// <summary>
    /// Opens the file named on the first slot button, then hides the menu.
    /// </summary>
    public void openFile()
    {

        string FILE_NAME;
        // The label is used as the file name. A default label such as File 1, with no file of that
        // name, only changes MAIN's active name and clears the undo stack.
        FILE_NAME = btnFile1.GetComponentInChildren<Text>().text;
        Load(FILE_NAME);
        // The menu is hidden even when Load found no file.
        MAIN.pnlMenu.SetActive(false);

    }

    /// <summary>
    /// Labels the five slot buttons with the first five .mf files, in the order GetFiles returns
    /// them and without the extension. Slots without a file show File 1 to File 5. Example: with
    /// a.mf and b.mf present, slots 1 and 2 read a and b, and slots 3 to 5 show their default
    /// labels; a sixth file is not shown.
    /// </summary>
    public static void FindSaveFile()
    {
        // Reads only the top level of persistentDataPath, the folder SaveBase writes to.
        DirectoryInfo dirInfo = new DirectoryInfo(Application.persistentDataPath);

        // Files loaded through LoadIos or LoadAndroid are deleted after loading and so drop out of
        // this listing.
        FileInfo[] fileInfo = dirInfo.GetFiles("*.mf");

        // Each slot checks the count on its own, so slot N shows a file only when at least N files
        // exist.
        if (fileInfo.Length == 0)
        {
            btnFile1.GetComponentInChildren<Text>().text = "File 1";
        }
        else
        {
            // GetFileNameWithoutExtension strips .mf, so the label is exactly the name Load and
            // SaveBase expect.
            btnFile1.GetComponentInChildren<Text>().text = Path.GetFileNameWithoutExtension(fileInfo[0].FullName);
        }

        // Slot 2 needs at least two files.
        if (fileInfo.Length < 2)
        {
            btnFile2.GetComponentInChildren<Text>().text = "File 2";
        }
        else
        {
            btnFile2.GetComponentInChildren<Text>().text = Path.GetFileNameWithoutExtension(fileInfo[1].FullName);
        }
        if (fileInfo.Length < 3)
        {
            btnFile3.GetComponentInChildren<Text>().text = "File 3";
        }
        else
        {
            btnFile3.GetComponentInChildren<Text>().text = Path.GetFileNameWithoutExtension(fileInfo[2].FullName);
        }
        if (fileInfo.Length < 4)
        {
            btnFile4.GetComponentInChildren<Text>().text = "File 4";
        }
        else
        {
            btnFile4.GetComponentInChildren<Text>().text = Path.GetFileNameWithoutExtension(fileInfo[3].FullName);
        }
        // Slot 5 needs at least five files.
        if (fileInfo.Length < 5)
        {
            btnFile5.GetComponentInChildren<Text>().text = "File 5";
        }
        else
        {
            btnFile5.GetComponentInChildren<Text>().text = Path.GetFileNameWithoutExtension(fileInfo[4].FullName);
        }

    }

    /// <summary>
    /// Click handler for slot 1; its label is the file name every mode uses. In save mode it only
    /// remembers the label and opens the save panel, and the save itself happens when the name
    /// field's edit ends. Open and insert run at once. The three checks are independent, so if
    /// several flags are set, one click does each in turn.
    /// </summary>
    public void btn1()
    {
        // The label is read at click time, so it reflects the last FindSaveFile or SaveBase
        // relabel.
        string FILE_NAME = btnFile1.GetComponentInChildren<Text>().text;
        // Either save flag leads to the same steps.
        if (isSave || isSaveAs)
        {
            // Even a default label such as File 1 is kept; SaveBase removes a file for it only if
            // one of that name exists.
            btnFileOld = FILE_NAME;

            MAIN.pnlSave.SetActive(true);
            MAIN.pnlOpen.SetActive(false);
            // btnID tells SaveBase which button to relabel with the saved name.
            btnID = "1";
        }

        // Opening replaces the scene through Load with the slot's name.
        if (isOpen)
        {
            Load(FILE_NAME);
        }

        // Inserting adds the slot's design through Insert, which may replace the selection.
        if (isInsert)
        {
            Insert(FILE_NAME);
        }
    }

    /// <summary>
    /// Handler for slot 2: the same steps as btn1, with trace prints on open and insert.
    /// </summary>
    public void btn2()
    {
        // Slot 2's label is the file name used here.
        string FILE_NAME = btnFile2.GetComponentInChildren<Text>().text;
        if (isSave || isSaveAs)
        {
            btnFileOld = FILE_NAME;
            MAIN.pnlSave.SetActive(true);
            MAIN.pnlOpen.SetActive(false);
            // btnID "2" makes SaveBase relabel btnFile2.
            btnID = "2";
        }
        if (isOpen)
        {
            print("isOpen IN");
            Load(FILE_NAME);
        }
        if (isInsert)
        {
            print("isInsert IN");
            Insert(FILE_NAME);
        }
    }

    /// <summary>
    /// Handler for slot 3: the same steps as btn1.
    /// </summary>
    public void btn3()
    {
        string FILE_NAME = btnFile3.GetComponentInChildren<Text>().text;
        if (isSave || isSaveAs)
        {
            btnFileOld = FILE_NAME;
            MAIN.pnlSave.SetActive(true);
            MAIN.pnlOpen.SetActive(false);
            // btnID "3" makes SaveBase relabel btnFile3.
            btnID = "3";
        }
        if (isOpen)
        {
            print("isOpen IN");
            Load(FILE_NAME);
        }
        if (isInsert)
        {
            print("isInsert IN");
            Insert(FILE_NAME);
        }
    }

    /// <summary>
    /// Handler for slot 4: the same steps as btn1.
    /// </summary>
    public void btn4()
    {
        string FILE_NAME = btnFile4.GetComponentInChildren<Text>().text;
        if (isSave || isSaveAs)
        {
            btnFileOld = FILE_NAME;
            MAIN.pnlSave.SetActive(true);
            MAIN.pnlOpen.SetActive(false);
            // btnID "4" makes SaveBase relabel btnFile4.
            btnID = "4";
        }
        if (isOpen)
        {
            print("isOpen IN");
            Load(FILE_NAME);
        }
        if (isInsert)
        {
            print("isInsert IN");
            Insert(FILE_NAME);
        }
    }

    /// <summary>
    /// Handler for slot 5: the same steps as btn1.
    /// </summary>
    public void btn5()
    {
        string FILE_NAME = btnFile5.GetComponentInChildren<Text>().text;
        if (isSave || isSaveAs)
        {
            btnFileOld = FILE_NAME;
            MAIN.pnlSave.SetActive(true);
            MAIN.pnlOpen.SetActive(false);
            // btnID "5" makes SaveBase relabel btnFile5.
            btnID = "5";
        }
        // An open request loads slot 5's file and replaces the scene.
        if (isOpen)
        {
            print("isOpen IN");
            Load(FILE_NAME);
        }
        // An insert request builds slot 5's design as a block.
        if (isInsert)
        {
            print("isInsert IN");
            Insert(FILE_NAME);
        }
    }

    /// <summary>
    /// Adds a saved design as a block. With nothing selected, it only builds the block through
    /// InsertBase. With a selection, the selected object's whole root is replaced: the selection's
    /// Panel size and world position are kept, the root is destroyed, and the new block is built,
    /// resized to that size, moved to that position, and its first grandchild unblocked and left
    /// selected.
    /// </summary>
    public void Insert(string fileNameOpen)
    {
        // An undo snapshot is taken before anything changes. Each call adds another UndoRedo
        // component to this GameObject to do it.
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        // With nothing selected, only the block is built and the selection stays empty.
        if (!(MAIN._issellected))
        {
            InsertBase(fileNameOpen);
        }

        // The replace path runs only when something is selected.
        if (MAIN._issellected)
        {
            // The size comes from the selected object's Panel, not from its renderer, and is read
            // before its root is destroyed.
            float W0 = MAIN.GOsellected.GetComponent<Panel>().panelW;
            float H0 = MAIN.GOsellected.GetComponent<Panel>().panelH;
            float D0 = MAIN.GOsellected.GetComponent<Panel>().panelD;

            // The world position of the selected object, not of its root, becomes the new block's
            // position.
            Vector3 vt = MAIN.GOsellected.transform.position;

            // Destroy takes effect at the end of the frame, so the old root still exists while
            // InsertBase builds the new block.
            Destroy(MAIN.GOsellected.transform.root.gameObject);
            // All selection flags are cleared, since the selected object goes with its root.
            MAIN._issellected = false;
            MAIN._issellectedDoor = false; MAIN._issellectedZone = false; MAIN._issellectedPanel = false;

            // InsertBase sets PaGO to the new root, which the steps below work on.
            InsertBase(fileNameOpen);

            // The new root is the selected block for the length of the three resize calls and is
            // unselected again afterwards.
            MAIN._issellectedBLOCK = true;
            MAIN.GOsellectedBlock = PaGO;

            print("W=" + W0);

            // Each size is passed as a string of the value times 1000. Example: panelW 0.6 becomes
            // "600" and panelH 0.72 becomes "720". Each call adds a new component to PaGO.
            PaGO.AddComponent<BlockWchange>().ChangeBlockInsertW((W0 * 1000).ToString());
            PaGO.AddComponent<BlockHchange>().ChangeBlockInsertH((H0 * 1000).ToString());
            PaGO.AddComponent<BlockDchange>().ChangeBlockD((D0 * 1000).ToString());

            // The block is placed at the old selection's world position after the resize calls,
            // overriding the Z offset InsertBase applied.
            PaGO.transform.position = vt;

            print("PaGO.transform.GetChild (0).name=" + PaGO.transform.GetChild(0).transform.GetChild(0).name);
            // PaGO must have a child that itself has a child. That first grandchild becomes the
            // selected object.
            MAIN.GOsellected = PaGO.transform.GetChild(0).transform.GetChild(0).gameObject;
            // UnBlockModul runs on the new selection through a Block component added to it.
            MAIN.GOsellected.AddComponent<Block>().UnBlockModul();

            // Only the block selection is cleared; MAIN.GOsellected keeps pointing at the
            // grandchild.
            MAIN._issellectedBLOCK = false;
            MAIN.GOsellectedBlock = null;
        }



    }

    /// <summary>
    /// Reads a file like Load but keeps the scene as it is. Every new object hangs under a fresh
    /// invisible root cube, PaGO, which ends 2 units further along Z, has its block dimension
    /// computed, and has its layer-9 descendants turned back and flagged as blocks. isInsert and
    /// the open-panel flag are cleared whether or not the file existed.
    /// </summary>
    public void InsertBase(string fileNameOpen)
    {
        // The menu and its ShowPanel flag are turned off before the file check, so they close even
        // when the file is missing.
        MAIN.pnlMenu.SetActive(false);
        ShowPanel.menuPnlOn = false;
        // As in Load, the name has no extension and .mf is appended.
        if (File.Exists(Application.persistentDataPath + "/" + fileNameOpen + ".mf"))
        {
            BinaryFormatter bf = new BinaryFormatter();
            // The same binder guards inserts; a rejected type throws before the root cube is
            // created.
            bf.Binder = new ModulBinder();
            FileStream file = File.Open(Application.persistentDataPath + "/" + fileNameOpen + ".mf", FileMode.Open);
            // The root must be a List<Modul> or the cast throws.
            Modullist = (List<Modul>)bf.Deserialize(file);
            file.Close();

            // The status text keeps showing the active file; inserting does not change MAIN's
            // active name.
            MAIN.txtStatus1.GetComponent<Text>().text = MAIN.fileActiveName;

            // Clearing keeps earlier loads out of the passes below.
            if (allObjectLoad != null)
            {
                allObjectLoad.Clear();
            }

            // Offset added to the root's Z once everything is built. Example: the root starts at
            // (0, 0, 0), so the whole insert ends 2 units along Z from its saved positions.
            float z = 2f;

            // The root is created before any record so that top-level parents can be hung under it
            // as they are made.
            PaGO = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // Only the mesh renderer is disabled, so the root cube is not drawn but keeps its
            // collider.
            PaGO.GetComponent<MeshRenderer>().enabled = false;
            // Naming by instance ID gives each inserted root a name distinct from other live
            // roots.
            PaGO.name = "Block" + PaGO.GetInstanceID();
            // The ParentModul tag makes SaveBase include the root in later saves.
            PaGO.tag = "ParentModul";
            // The root is marked as a block root, the same BlockName the readers test for.
            PaGO.AddComponent<Panel>().isBlock = true;
            PaGO.GetComponent<Panel>().BlockName = "BlockRoot";
            // The root counts as a parent and not as a child.
            PaGO.AddComponent<ParentChild>().isParent = true;
            PaGO.GetComponent<ParentChild>().isChild = false;
            // Its parentID is its GameObject instance ID; top-level records use it as their
            // childID.
            PaGO.GetComponent<ParentChild>().parentID = PaGO.GetInstanceID();
            PaGO.AddComponent<Frame>();

            MAIN.txtStatus.GetComponent<Text>().text = "Pago1";
            // Each record builds one object as in Load, except that top-level parents are attached
            // to the root as they are created.
            foreach (Modul modul in Modullist)
            {

                GameObject obj = null;


                // Parent records become empty objects carrying a Panel with isBlock set.
                if (modul.modul_Tag == "ParentModul" || modul.modul_Tag == "ParentDoor")
                {
                    if (modul.modul_Tag == "ParentModul" || modul.modul_Tag == "ParentDoor")
                    {
                        obj = new GameObject();
                        // The Panel is added here already, which is why the shared code below adds
                        // one only when it is missing.
                        obj.AddComponent<Panel>().isBlock = true;
                        // Only parents that were not children in the file go straight under the
                        // root; nested parents wait for the linking loop. The ParentChild values
                        // set here are overwritten by the saved ones further down, and a pass
                        // after linking restores isChild and childID for those still under the
                        // root.
                        if (!modul.modul_IsChild)
                        {
                            print("name=" + modul.modul_modulName);
                            // PaGO is still at the origin with unit scale, so hanging the empty
                            // parent under it changes nothing in world space.
                            obj.transform.parent = PaGO.transform;
                            obj.GetComponent<Panel>().GoParent = PaGO;
                            obj.AddComponent<ParentChild>().isParent = true;
                            obj.GetComponent<ParentChild>().isChild = true;
                            obj.GetComponent<ParentChild>().parentID = obj.GetInstanceID();
                            // childID points at the root's parentID, the link that the pass after
                            // linking restores.
                            obj.GetComponent<ParentChild>().childID = PaGO.GetComponent<ParentChild>().parentID;
                            print("Pago2");
                        }

                    }
                }
                else
                {
                    if (modul.modul_BlockName == "BlockRoot")
                    {
                        obj = GameObject.CreatePrimitive(PrimitiveType.Cube);
                        obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                        obj.transform.localScale = new Vector3(modul.modul_W, modul.modul_H, modul.modul_D);
                        obj.GetComponent<MeshRenderer>().enabled = false;

                        obj.name = "Block" + obj.GetInstanceID();

                        obj.AddComponent<Panel>().isBlock = true;
                        if (!modul.modul_IsChild)
                        {
                            print("name=" + modul.modul_modulName);
                            obj.transform.parent = PaGO.transform;
                            obj.GetComponent<Panel>().GoParent = PaGO;
                            obj.AddComponent<ParentChild>().isParent = true;
                            obj.GetComponent<ParentChild>().isChild = true;
                            obj.GetComponent<ParentChild>().parentID = obj.GetInstanceID();
                            obj.GetComponent<ParentChild>().childID = PaGO.GetComponent<ParentChild>().parentID;
                        }
                    }



                    // Non-Cam records become unit cubes at their saved place and size, as in Load.
                    if (modul.modul_Tag != "Cam" && modul.modul_Tag != "CamClone")
                    {
                        obj = GameObject.CreatePrimitive(PrimitiveType.Cube);
                        obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                        obj.transform.localScale = new Vector3(modul.modul_W, modul.modul_H, modul.modul_D);
                    }

                    // Cam shapes follow the same name table as in Load.
                    if (modul.modul_Tag == "Cam" || modul.modul_Tag == "CamClone")
                    {
                        if (modul.modul_modulName == "camRanhLeft" || modul.modul_modulName == "camRanhRight" ||
                            modul.modul_modulName == "camRanhTop" || modul.modul_modulName == "camRanhBottom" ||
                            modul.modul_modulName == "camRanhTopDR" || modul.modul_modulName == "camRanhBottomDR")
                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cube);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(modul.modul_W, modul.modul_H, modul.modul_D);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
                        }
                        if (modul.modul_modulName == "camRanhLeftDR" || modul.modul_modulName == "camRanhRightDR")
                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cube);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(modul.modul_W, modul.modul_H, modul.modul_D);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
                        }

                        if (modul.modul_modulName == "camT")
                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cube);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(modul.modul_W, modul.modul_H, modul.modul_D);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
                        }

                        //15
                        if (modul.modul_modulName == "camD15FL" || modul.modul_modulName == "camD15FR" ||
                            modul.modul_modulName == "camD15BL" || modul.modul_modulName == "camD15BR")
                        {
                            // A yellow cylinder 0.015 across and 0.012 long, upright on Y.
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.015f, 0.006f, 0.015f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
                        }
                        if (modul.modul_modulName == "camD15FT" || modul.modul_modulName == "camD15BT" ||
                           modul.modul_modulName == "camD15FB" || modul.modul_modulName == "camD15BB")
                        {
                            // Same size, turned onto X.
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.015f, 0.006f, 0.015f);
                            obj.transform.Rotate(Vector3.forward, 90f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
                        }
                        if (modul.modul_modulName == "camD15TL" || modul.modul_modulName == "camD15TR" ||
                           modul.modul_modulName == "camD15BOL" || modul.modul_modulName == "camD15BOR")
                        {
                            // Same size, turned onto Z.
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.015f, 0.006f, 0.015f);
                            obj.transform.Rotate(Vector3.left, 90f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
                        }


                        //10
                        if (modul.modul_modulName == "camD10FL" || modul.modul_modulName == "camD10FR" || modul.modul_modulName == "camD10BL" || modul.modul_modulName == "camD10BR" ||
                            modul.modul_modulName == "camD10TL" || modul.modul_modulName == "camD10TR" || modul.modul_modulName == "camD10BOL" || modul.modul_modulName == "camD10BOR")

                        {
                            // A cyan cylinder 0.01 across and 0.01 long, on X.
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.01f, 0.005f, 0.01f);
                            obj.transform.Rotate(Vector3.forward, 90f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
                        }

                        if (modul.modul_modulName == "camD10FT" || modul.modul_modulName == "camD10BT" ||
                            modul.modul_modulName == "camD10FB" || modul.modul_modulName == "camD10BB")

                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.01f, 0.005f, 0.01f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
                        }

                        //5
                        if (modul.modul_modulName == "camD5FL" || modul.modul_modulName == "camD5FR" ||
                            modul.modul_modulName == "camD5BL" || modul.modul_modulName == "camD5BR")
                        {
                            // A blue cylinder 0.005 across and 0.01 long, on X.
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.005f, 0.005f, 0.005f);
                            obj.transform.Rotate(Vector3.forward, 90f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.blue);
                        }

                        //3TTrai
                        if (modul.modul_modulName == "camD3TFL" || modul.modul_modulName == "camD3TFR" ||
                            modul.modul_modulName == "camD3TBL" || modul.modul_modulName == "camD3TBR" ||
                            modul.modul_modulName == "camD3TTL" || modul.modul_modulName == "camD3TTR" ||
                            modul.modul_modulName == "camD3TBOL" || modul.modul_modulName == "camD3TBOR")
                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f);
                            obj.transform.Rotate(Vector3.forward, 90f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
                        }

                        //3TTren
                        if (modul.modul_modulName == "camD3TFT" || modul.modul_modulName == "camD3TBT" ||
                            modul.modul_modulName == "camD3TFB" || modul.modul_modulName == "camD3TBB")
                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
                        }



                        if (modul.modul_modulName == "camD4T")
                        {
                            // 0.004 across and 0.036 long, turned onto Z.
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.004f, 0.018f, 0.004f);
                            obj.transform.Rotate(Vector3.left, 90f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.red);
                        }

                        //Cam chot
                        if (modul.modul_modulName == "camChotFL" || modul.modul_modulName == "camChotFR" || modul.modul_modulName == "camChotBL" || modul.modul_modulName == "camChotBR" ||
                            modul.modul_modulName == "camChotTL" || modul.modul_modulName == "camChotTR" || modul.modul_modulName == "camChotBOL" || modul.modul_modulName == "camChotBOR")

                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(.0085f, .005f, .0085f);
                            obj.transform.Rotate(Vector3.forward, 90f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
                        }

                        if (modul.modul_modulName == "camChotFT" || modul.modul_modulName == "camChotBT" ||
                            modul.modul_modulName == "camChotFB" || modul.modul_modulName == "camChotBB")

                        {
                            obj = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                            obj.transform.localPosition = new Vector3(modul.modul_X, modul.modul_Y, modul.modul_Z);
                            obj.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f);
                            obj.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
                        }
                    }
                }
                // From here the shared copy code runs; name, tag and layer come from the record.
                obj.name = modul.modul_modulName;
                obj.tag = modul.modul_Tag;
                obj.layer = modul.modul_Layer;
                // Parent records already have a Panel from above, so no second one is added.
                if (obj.GetComponent("Panel") == null)
                    obj.AddComponent<Panel>();
                obj.GetComponent<Panel>().parentModulName = modul.modul_parentModulName;
                obj.GetComponent<Panel>().modulType = modul.modul_modulType;
                obj.GetComponent<Panel>().panelType = modul.modul_panelType;
                obj.GetComponent<Panel>().frameType = modul.modul_frameType;
                obj.GetComponent<Panel>().modulFootHight = modul.modul_modulFootHight;
                obj.GetComponent<Panel>().modulBack = modul.modul_modulBack;
                obj.GetComponent<Panel>().modulFrontTop = modul.modul_modulFrontTop;
                obj.GetComponent<Panel>().modulFrontBotom = modul.modul_modulFrontBotom;
                obj.GetComponent<Panel>().modulFrontLeft = modul.modul_modulFrontLeft;
                obj.GetComponent<Panel>().modulFrontRight = modul.modul_modulFrontRight;
                obj.GetComponent<Panel>().modulTopHight = modul.modul_modulTopHight;
                obj.GetComponent<Panel>().modulRotate = modul.modul_modulRotate;
                obj.GetComponent<Panel>().modulRotateAngle = modul.modul_modulRotateAngle;

                obj.GetComponent<Panel>().oldLocalScaleX = modul.modul_oldLocalScaleX;
                obj.GetComponent<Panel>().oldLocalScaleY = modul.modul_oldLocalScaleY;
                obj.GetComponent<Panel>().oldLocalScaleZ = modul.modul_oldLocalScaleZ;
                obj.GetComponent<Panel>().oldPositionX = modul.modul_oldPositionX;
                obj.GetComponent<Panel>().oldPositionY = modul.modul_oldPositionY;
                obj.GetComponent<Panel>().oldPositionZ = modul.modul_oldPositionZ;

                // The saved isBlock replaces the true set on parent records above.
                obj.GetComponent<Panel>().isBlock = modul.modul_isBlock;
                obj.GetComponent<Panel>().BlockName = modul.modul_BlockName;
                obj.GetComponent<Panel>().BlockX1 = modul.modul_BlockX1;
                obj.GetComponent<Panel>().BlockY1 = modul.modul_BlockY1;

                obj.GetComponent<Panel>().parentModulStt = modul.modul_parentModulStt;

                obj.GetComponent<Panel>().panelNestStt = modul.modul_panelNestStt;
                obj.GetComponent<Panel>().panelAssembleStt = modul.modul_panelAssembleStt;
                obj.GetComponent<Panel>().nestW = modul.modul_nestW;
                obj.GetComponent<Panel>().nestH = modul.modul_nestH;


                // ParentChild is added only where it is missing, since top-level parents received
                // one above.
                if (obj.GetComponent("ParentChild") == null)
                    obj.AddComponent<ParentChild>();
                // These four assignments overwrite the links set for top-level parents above,
                // including isChild true and the childID pointing at PaGO.
                obj.GetComponent<ParentChild>().isParent = modul.modul_IsParent;
                obj.GetComponent<ParentChild>().isChild = modul.modul_IsChild;
                obj.GetComponent<ParentChild>().parentID = modul.modul_ParentID;
                obj.GetComponent<ParentChild>().childID = modul.modul_ChildID;

                // zoneParentID starts with the saving session's number, which the zone match
                // needs.
                obj.GetComponent<Panel>().zoneParentID = modul.modul_ZoneParentID;
                obj.GetComponent<Panel>().zoneChildID = modul.modul_ZoneChildID;

                obj.GetComponent<Panel>().FG1 = modul.modul_FG1;
                obj.GetComponent<Panel>().FG2 = modul.modul_FG2;
                obj.GetComponent<Panel>().PG1 = modul.modul_PG1;
                obj.GetComponent<Panel>().PG2 = modul.modul_PG2;

                obj.GetComponent<Panel>().dis = modul.modul_dis;

                obj.GetComponent<Panel>().W = modul.modul_W;
                obj.GetComponent<Panel>().H = modul.modul_H;
                obj.GetComponent<Panel>().D = modul.modul_D;
                obj.GetComponent<Panel>().X = modul.modul_X;
                obj.GetComponent<Panel>().Y = modul.modul_Y;
                obj.GetComponent<Panel>().Z = modul.modul_Z;

                obj.GetComponent<Panel>().panelDirection = modul.modul_panelDirection;
                obj.GetComponent<Panel>().panelX = modul.modul_panelX;
                obj.GetComponent<Panel>().panelY = modul.modul_panelY;
                obj.GetComponent<Panel>().panelZ = modul.modul_panelZ;
                obj.GetComponent<Panel>().panelW = modul.modul_panelW;
                obj.GetComponent<Panel>().panelH = modul.modul_panelH;
                obj.GetComponent<Panel>().panelD = modul.modul_panelD;

                obj.GetComponent<Panel>().panelT = modul.modul_panelT;
                obj.GetComponent<Panel>().VMname = modul.modul_VMname;
                obj.GetComponent<Panel>().ZoneName = modul.modul_ZoneName;
                obj.GetComponent<Panel>().panelFoot = modul.modul_panelFoot;
                obj.GetComponent<Panel>().panelFront = modul.modul_panelFront;
                obj.GetComponent<Panel>().panelBackOver = modul.modul_panelBackOver;
                obj.GetComponent<Panel>().panelBackOverFloat = modul.modul_panelBackOverFloat;
                obj.GetComponent<Panel>().panelDis = modul.modul_panelDis;
                obj.GetComponent<Panel>().panelBack = modul.modul_PanelBack;


                //material
                obj.GetComponent<Panel>().panelMat = modul.modul_panelMat;
                obj.GetComponent<Panel>().panelMaterialDirection = modul.modul_panelMaterialDirection;
                obj.GetComponent<Panel>().panelDrIndex = modul.modul_panelDrIndex;
                obj.GetComponent<Panel>().SecName = modul.modul_SecName;
                obj.GetComponent<Panel>().SecW = modul.modul_SecW;
                obj.GetComponent<Panel>().SecH = modul.modul_SecH;
                obj.GetComponent<Panel>().SecX = modul.modul_SecX;
                obj.GetComponent<Panel>().SecY = modul.modul_SecY;
                obj.GetComponent<Panel>().SecNumber = modul.modul_SecNumber;

                //door
                obj.GetComponent<Panel>().doorIn = modul.modul_doorIn;
                obj.GetComponent<Panel>().doorMultiType = modul.modul_doorMultiType;
                obj.GetComponent<Panel>().doorType = modul.modul_doorType;
                obj.GetComponent<Panel>().doorW = modul.modul_doorW;
                obj.GetComponent<Panel>().doorH = modul.modul_doorH;
                obj.GetComponent<Panel>().doorT = modul.modul_doorT;
                obj.GetComponent<Panel>().doorFront = modul.modul_doorFront;
                obj.GetComponent<Panel>().doorLeft = modul.modul_doorLeft;
                obj.GetComponent<Panel>().doorRight = modul.modul_doorRight;
                obj.GetComponent<Panel>().doorTop = modul.modul_doorTop;
                obj.GetComponent<Panel>().doorBottom = modul.modul_doorBottom;


                obj.GetComponent<Panel>().leftDoorInVM = modul.modul_leftDoorInVM;
                obj.GetComponent<Panel>().rightDoorInVM = modul.modul_rightDoorInVM;
                obj.GetComponent<Panel>().topDoorInHM = modul.modul_topDoorInHM;
                obj.GetComponent<Panel>().bottomDoorInHM = modul.modul_bottomDoorInHM;

                obj.GetComponent<Panel>().hingleType = modul.modul_hingleType;
                obj.GetComponent<Panel>().hingleEdge = modul.modul_hingleEdge;
                obj.GetComponent<Panel>().hingleNumber = modul.modul_hingleNumber;

                //handle

                obj.GetComponent<Panel>().handleType = modul.modul_handleType;
                obj.GetComponent<Panel>().handleLocation = modul.modul_handleLocation;
                obj.GetComponent<Panel>().handleRotation = modul.modul_handleRotation;
                obj.GetComponent<Panel>().handleLenght = modul.modul_handleLenght;

                obj.GetComponent<Panel>().PanelDoorTag = modul.modul_PanelDoorTag;

                //camtag 

                obj.AddComponent<Cam>();
                // A fresh Cam receives the saved Cam fields.
                obj.GetComponent<Cam>().connectNameLeft = modul.modul_connectNameLeft;
                obj.GetComponent<Cam>().connectNameRight = modul.modul_connectNameRight;
                obj.GetComponent<Cam>().connectNameTop = modul.modul_connectNameTop;
                obj.GetComponent<Cam>().connectNameBottom = modul.modul_connectNameBottom;
                obj.GetComponent<Cam>().camFace = modul.modul_camFace;
                obj.GetComponent<Cam>().camEdge = modul.modul_camEdge;
                obj.GetComponent<Cam>().camFromSide = modul.modul_camFromSide;
                obj.GetComponent<Cam>().camPosision = modul.modul_camPosision;
                obj.GetComponent<Cam>().camDirection = modul.modul_camDirection;

                //hardware tag

                obj.GetComponent<Panel>().panelSqr = modul.modul_panelSqr;
                obj.GetComponent<Panel>().panelEdge = modul.modul_panelEdge;
                obj.GetComponent<Panel>().panelChotgo = modul.modul_panelChotgo;
                obj.GetComponent<Panel>().panelChotdot = modul.modul_panelChotdot;
                obj.GetComponent<Panel>().panelCam3 = modul.modul_panelCam3;
                obj.GetComponent<Panel>().panelCam2 = modul.modul_panelCam2;
                obj.GetComponent<Panel>().panelScrew5 = modul.modul_panelScrew5;
                obj.GetComponent<Panel>().panelChanbep = modul.modul_panelChanbep;
                obj.GetComponent<Panel>().panelBastreo = modul.modul_panelBastreo;
                obj.GetComponent<Panel>().panelBatsuot = modul.modul_panelBatsuot;
                obj.GetComponent<Panel>().panelSuot = modul.modul_panelSuot;
                obj.GetComponent<Panel>().panelTayU = modul.modul_panelTayU;
                obj.GetComponent<Panel>().panelTaynamSL = modul.modul_panelTaynamSL;
                obj.GetComponent<Panel>().panelTaynamMa = modul.modul_panelTaynamMa;
                obj.GetComponent<Panel>().panelBanleSL = modul.modul_panelBanleSL;
                obj.GetComponent<Panel>().panelBanleMa = modul.modul_panelBanleMa;
                obj.GetComponent<Panel>().panelRaySL = modul.modul_panelRaySL;
                obj.GetComponent<Panel>().panelRayMa = modul.modul_panelRayMa;
                obj.GetComponent<Panel>().panelRayamSL = modul.modul_panelRayamSL;
                obj.GetComponent<Panel>().panelRayamMa = modul.modul_panelRayamMa;
                obj.GetComponent<Panel>().panelPitton = modul.modul_panelPitton;
                obj.GetComponent<Panel>().panelPittonMa = modul.modul_panelPittonMa;
                obj.GetComponent<Panel>().panelDrillE1 = modul.modul_panelDrillE1;
                obj.GetComponent<Panel>().panelDrillE2 = modul.modul_panelDrillE2;
                obj.GetComponent<Panel>().panelDrillE3 = modul.modul_panelDrillE3;
                obj.GetComponent<Panel>().panelDrillE4 = modul.modul_panelDrillE4;
                obj.GetComponent<Panel>().panelEdgeE1 = modul.modul_panelEdgeE1;
                obj.GetComponent<Panel>().panelEdgeE2 = modul.modul_panelEdgeE2;
                obj.GetComponent<Panel>().panelEdgeE3 = modul.modul_panelEdgeE3;
                obj.GetComponent<Panel>().panelEdgeE4 = modul.modul_panelEdgeE4;


                //for VM 
                obj.GetComponent<Panel>().LevelVM = modul.modul_LevelVM;
                obj.GetComponent<Panel>().LevelHM = modul.modul_LevelHM;
                obj.GetComponent<Panel>().FIXdistLeftVM = modul.modul_FIXdistLeftVM;
                obj.GetComponent<Panel>().FIXdistRightVM = modul.modul_FIXdistRightVM;
                obj.GetComponent<Panel>().distLeftVM = modul.modul_distLeftVM;
                obj.GetComponent<Panel>().distRightVM = modul.modul_distRightVM;

                //for HM 
                obj.GetComponent<Panel>().distBottomHM = modul.modul_distBottomHM;
                obj.GetComponent<Panel>().distTopHM = modul.modul_distTopHM;
                obj.GetComponent<Panel>().FIXdistBottomHM = modul.modul_FIXdistBottomHM;
                obj.GetComponent<Panel>().FIXdistTopHM = modul.modul_FIXdistTopHM;

                //For Zone
                obj.GetComponent<Panel>().oldZoneParentW = modul.modul_oldZoneParentW;
                obj.GetComponent<Panel>().oldZoneParentH = modul.modul_oldZoneParentH;
                obj.GetComponent<Panel>().zoneFixW = modul.modul_zoneFixW;
                obj.GetComponent<Panel>().zoneFixH = modul.modul_zoneFixH;
                obj.GetComponent<Panel>().zoneFixD = modul.modul_zoneFixD;
                obj.GetComponent<Panel>().FixW = modul.modul_FixW;
                obj.GetComponent<Panel>().FixH = modul.modul_FixH;
                obj.GetComponent<Panel>().FixD = modul.modul_FixD;

                //For Option
                obj.GetComponent<Panel>().isOption = modul.modul_isOption;
                obj.GetComponent<Panel>().OptionRootID = modul.modul_OptionRootID;
                obj.GetComponent<Panel>().frontOption = modul.modul_frontOption;

                // FT1 and FT2 facing F swap their y and z scales and turn, keeping their world
                // box.
                if (obj.GetComponent<Panel>().panelDirection == "F")
                {
                    if (obj.name == "FT1" || obj.name == "FT2")
                    {
                        obj.transform.localScale = new Vector3(obj.transform.localScale.x, obj.transform.localScale.z, obj.transform.localScale.y);
                        obj.transform.Rotate(Vector3.left, -90f);
                    }
                }

                // Layer-9 modules get their materials and stay hidden.
                if (obj.layer == 9)
                {
                    SelectMaterial(obj);
                    obj.GetComponent<Renderer>().enabled = false;
                }

                //FT, FB, VL, VR, BA
                if (obj.name == "FT" || obj.name == "FB" || obj.name == "VL" || obj.name == "VR" || obj.name == "BA")
                {

                    SelectMaterial(obj);
                }
                if (obj.name == "FT1" || obj.name == "FT2" || obj.name == "FB1" || obj.name == "FB2")
                {

                    SelectMaterial(obj);
                }
                //DRFT, DRFB, DRVL, DRVR, BDR
                if (obj.name == "DRFT" || obj.name == "DRFB" ||
                    obj.name == "DRVL" || obj.name == "DRVR" || obj.name == "BDR")
                {

                    SelectMaterial(obj);
                }

                //Zone, footCube, ZoneFoot, ZoneTop
                if (obj.name == "Zone" || obj.name == "Zone1" || obj.name == "Zone2" ||
                    obj.name == "footCube" || obj.name == "ZoneFoot" || obj.name == "ZoneTop")
                {
                    // Zone helpers are not drawn.
                    obj.GetComponent<Renderer>().enabled = false;
                }

                if (obj.name == "P")
                {

                    SelectMaterial(obj);
                }

                //HM, VM
                if (obj.name == "HM" || obj.name == "VM")
                {

                    SelectMaterial(obj);
                }
                if (obj.tag == "Door")
                {

                    SelectMaterial(obj);
                }
                if (obj.tag == "Drawer")
                {
                    // DR and DRB are hidden; other drawer parts get materials.
                    if (obj.name == "DR" || obj.name == "DRB")
                    {
                        obj.GetComponent<Renderer>().enabled = false;
                    }
                    else
                    {
                        SelectMaterial(obj);
                    }
                }

                //handle

                if (obj.tag == "Handle")
                {
                    // Handles are tinted grey.
                    obj.GetComponent<Renderer>().material.SetColor("_Color", Color.grey);
                }

                if (obj.name == "Foot1" || obj.name == "Foot2" || obj.name == "Foot3" || obj.name == "Foot4")
                {
                    // The four feet take MAIN.matFootKitchen.
                    obj.GetComponent<Renderer>().material = MAIN.matFootKitchen;
                    obj.GetComponent<Panel>().panelMaterial = MAIN.matFootKitchen;
                }

                if (obj.name == "FootW1" || obj.name == "FootW2" || obj.name == "FootFront" || obj.name == "FootBack" ||
                    obj.name == "TopFront" || obj.name == "TopBack" || obj.name == "PG")

                {
                    SelectMaterial(obj);
                }

                //SecL, SecR, SecB

                if (obj.name == "SecL" || obj.name == "SecR" || obj.name == "SecB" || obj.name == "SecElement")
                {
                    SelectMaterial(obj);

                }

                // Every record adds one object to the list.
                allObjectLoad.Add(obj);
            }

            //rebuild hierarchy
            foreach (GameObject obj in allObjectLoad)
            {
                // Parents adopt objects by equal numbers as in Load. Top-level parents were placed
                // under the root, and this may move them only if a saved link claims them.
                if (obj.GetComponent<ParentChild>().isParent == true)
                {
                    int getParentID = obj.GetComponent<ParentChild>().parentID;
                    foreach (GameObject objX in allObjectLoad)
                    {
                        if (objX.GetComponent<ParentChild>().childID == getParentID)
                        {
                            objX.transform.parent = obj.transform;
                            objX.GetComponent<Panel>().GoParent = obj;

                            if (objX.tag == "Door")
                            {
                                objX.GetComponent<Panel>().ZoneParent = obj;
                            }
                        }
                    }
                }

                // Children search for their parent too.
                if (obj.GetComponent<ParentChild>().isChild == true)
                {
                    int getChildID = obj.GetComponent<ParentChild>().childID;
                    foreach (GameObject objY in allObjectLoad)
                    {
                        if (objY.GetComponent<ParentChild>().parentID == getChildID)
                        {
                            obj.transform.parent = objY.transform;
                            obj.GetComponent<Panel>().GoParent = objY;

                            // Unlike Load, a door linked from the child side also takes that
                            // parent as ZoneParent; the door pass below still replaces it with the
                            // grandparent.
                            if (obj.tag == "Door")
                            {
                                obj.GetComponent<Panel>().ZoneParent = objY;
                            }

                            // DR and DRB take their parent as ZoneParent.
                            if (obj.name == "DRB" || obj.name == "DR")
                            {
                                obj.GetComponent<Panel>().ZoneParent = objY;
                            }
                        }
                    }
                }

                // Options pair with their OP-DR object.
                if (obj.GetComponent<Panel>().isOption == true)
                {
                    int getOptionRootID = obj.GetComponent<Panel>().OptionRootID;
                    foreach (GameObject objZ in allObjectLoad)
                    {
                        if (objZ.GetComponent<Panel>().OptionRootID == getOptionRootID && objZ.name == "OP-DR")
                        {
                            obj.GetComponent<Panel>().OptionRoot = objZ;
                        }
                    }
                }

                // The zone match uses the old numbers before the Zone pass.
                if (obj.name == "HM" || obj.name == "VM" || obj.tag == "Option" || obj.name == "DR-F" || obj.name == "PFL" || obj.name == "PFR")
                {
                    foreach (GameObject objT in allObjectLoad)
                    {
                        if (objT.GetComponent<Panel>().zoneParentID == obj.GetComponent<Panel>().zoneParentID)
                        {
                            if (objT.name == "Zone" || objT.name == "Zone1" || objT.name == "Zone2")
                            {
                                print("Zone");
                                obj.GetComponent<Panel>().ZoneParent = objT.gameObject;
                            }
                        }
                    }
                }
            }

            // Restores the link to the root: top-level parents and block roots whose GoParent is
            // still PaGO after linking are marked as children again, with PaGO's parentID as their
            // childID.
            foreach (GameObject obj in allObjectLoad)
            {
                if (obj.tag == "ParentModul" || obj.GetComponent<Panel>().BlockName == "BlockRoot")
                {
                    // GoParent was set to PaGO only for top-level parent records.
                    if (obj.GetComponent<Panel>().GoParent == PaGO)
                    {
                        obj.GetComponent<ParentChild>().isChild = true;
                        obj.GetComponent<ParentChild>().childID = PaGO.GetComponent<ParentChild>().parentID;
                    }
                }
            }

            // Runs after linking, so door parents are set.
            foreach (GameObject obj in allObjectLoad)
            {
                if (obj.tag == "Door")
                {
                    // A door's grandparent is PaGO when the door's parent hangs directly under the
                    // root.
                    obj.GetComponent<Panel>().ZoneParent = obj.GetComponent<Panel>().GoParent.GetComponent<Panel>().GoParent;
                }
            }

            //for Block Dimension ParentChild has not child parent
            foreach (GameObject obj in allObjectLoad)
            {
                // Only objects still flagged as not children start a renumbering here. The
                // top-level objects were just flagged as children and PaGO is not in
                // allObjectLoad, so fewer subtrees are renumbered than in Load.
                if (obj.GetComponent<ParentChild>().isChild == false)
                {
                    Transform[] allChildren = obj.GetComponentsInChildren<Transform>(true);

                    foreach (Transform t in allChildren)
                    {
                        // Each Transform in such a subtree takes its own Transform instance ID as
                        // parentID.
                        t.GetComponent<ParentChild>().parentID = t.GetInstanceID();
                        if (t.name != obj.name)
                        {
                            t.GetComponent<ParentChild>().childID = t.parent.GetInstanceID();
                        }
                    }
                }

                // Option P and DR-F still tie themselves to their parent Transform's ID.
                if (obj.GetComponent<Panel>().isOption == true && obj.name == "P")
                {
                    obj.transform.parent.GetComponent<ParentChild>().parentID = obj.transform.parent.GetInstanceID();
                    obj.GetComponent<ParentChild>().childID = obj.transform.parent.GetInstanceID();
                }

                if (obj.GetComponent<Panel>().isOption == true && obj.name == "DR-F")
                {
                    obj.transform.parent.GetComponent<ParentChild>().parentID = obj.transform.parent.GetInstanceID();
                    obj.GetComponent<ParentChild>().childID = obj.transform.parent.GetInstanceID();
                }
            }

            // The menu and open panel are hidden again once the objects exist.
            MAIN.pnlMenu.SetActive(false);
            MAIN.pnlOpen.SetActive(false);

            //'Zone' parentID
            foreach (GameObject obj in allObjectLoad)
            {
                // Zones switch to their GameObject instance ID and pass it to their direct
                // children.
                if (obj.name == "Zone" || obj.name == "Zone1" || obj.name == "Zone2" || obj.name == "ZoneFoot" ||
                    obj.name == "ZoneTop")
                {
                    obj.GetComponent<ParentChild>().parentID = obj.GetInstanceID();
                    obj.GetComponent<Panel>().zoneParentID = obj.GetComponent<ParentChild>().parentID;

                    //Solve multi same zoneParentID
                    {
                        Transform[] allChildren = obj.GetComponentsInChildren<Transform>(true);

                        foreach (Transform t in allChildren)
                        {
                            if (t.GetComponent<Panel>().GoParent == obj)
                            {
                                t.GetComponent<ParentChild>().childID = obj.GetInstanceID();
                            }
                        }
                    }
                }

                // A layer-8 P links to its GoParent's current parentID.
                if (obj.name == "P" && obj.layer == 8)
                {
                    obj.GetComponent<ParentChild>().parentID = obj.GetInstanceID();
                    obj.GetComponent<ParentChild>().childID = obj.GetComponent<Panel>().GoParent.GetComponent<ParentChild>().parentID;
                }

            }

            //OP-DR, PFL, PFR, DR-F zoneParentID
            foreach (GameObject obj in allObjectLoad)
            {
                // HM and VM are left out here, so they keep the zoneParentID read from the file
                // rather than their zone's new one.
                if (obj.name == "OP-DR" || obj.name == "PFL" || obj.name == "PFR" || obj.name == "DR-F")
                {
                    obj.GetComponent<Panel>().zoneParentID = obj.GetComponent<Panel>().ZoneParent.GetComponent<Panel>().zoneParentID;
                }
            }

            //BDR, DRVL, DRVR, DRFT, DRFB
            foreach (GameObject obj in allObjectLoad)
            {
                // Drawer parts copy their GoParent's ZoneParent.
                if (obj.name == "BDR" || obj.name == "DRVL" || obj.name == "DRVR" || obj.name == "DRFT" || obj.name == "DRFB")
                {
                    obj.GetComponent<Panel>().ZoneParent = obj.GetComponent<Panel>().GoParent.GetComponent<Panel>().ZoneParent;
                }
            }

            // Moving the root moves every object hung under it, since children follow their
            // parent's transform.
            PaGO.transform.position = new Vector3(PaGO.transform.position.x, PaGO.transform.position.y, PaGO.transform.position.z + z);

            //Find Dimension
            gameObject.AddComponent<Block>().FindBlockDimension(PaGO);

            // FindBlockDimension runs first, on the moved but still unturned block. Then every
            // layer-9 descendant of the root, inactive ones included, is turned back by its saved
            // angle and flagged as part of a block.
            Transform[] allChildrenP = PaGO.GetComponentsInChildren<Transform>(true);
            foreach (Transform t1 in allChildrenP)
            {
                // Only layer-9 objects under the root are turned; the root itself is not on that
                // layer unless a record set it.
                if (t1.gameObject.layer == 9)
                {
                    // The same local turn as RotateLoadedModulsBack, so children turn around their
                    // module's pivot.
                    t1.transform.Rotate(Vector3.down, t1.GetComponent<Panel>().modulRotateAngle);
                    t1.GetComponent<Panel>().isBlock = true;
                }
            }
        }

        // Reached whether or not the file existed, so the insert mode always ends here.
        isInsert = false;
        // The open-panel flag in ShowPanel is cleared together with isInsert.
        ShowPanel.openPnlOn = false;
    }
}
