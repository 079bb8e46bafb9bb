/*
 * Edits the door that MAIN marks as selected, and each method does nothing to the door unless
 * MAIN._issellectedDoor is set. DoorIn moves a door, or a zone's D2 doors, along z by their panel
 * thickness when a toggle changes. The edge methods grow the door's width or height by a typed
 * amount divided by 1000 while the opposite edge stays put. infDoorLeft changes the gap on one
 * side of an opening and resizes the named doors in it. Each edge method saves an undo state,
 * collects and detaches the children, unparents, rescales, moves and re-attaches the door under
 * Panel.GoParent, then moves and re-attaches handles, rebuilding them through Handle.HandleRedraw
 * when the door's handleType is HandleFloat. State is shared through MAIN's static selection and
 * the Panel size fields (panelW, W, panelH, H, doorLeft, doorW), which are updated to match the
 * new geometry.
 */
using UnityEngine;
using UnityEngine.UI;

public class DoorEdit : MonoBehaviour
{
    public float backPanel;

    /// <summary>
    /// Copied from the static createCube.t once, when the component is created, so later changes to
    /// createCube.t do not reach this field; as a public field Unity can also replace it with a
    /// serialized value.
    /// </summary>
    public float t = createCube.t;

    public float gap1 = 0.001f;
    public float gap2 = 0.002f;

    public string materialPanel = "6161";

    /// <summary>
    /// Static, so every DoorEdit shares it; DoorIn looks it up by name again on each call instead
    /// of relying on an earlier value.
    /// </summary>
    public static GameObject togDoorIn;


    // Use this for initialization
    void Start()
    {
    }


    /// <summary>
    /// Moves doors in or out along z only when the TogDoorIn toggle and the selected door's
    /// Panel.doorIn flag disagree, then sets the flag to the toggle's state. Because the flag is
    /// checked first, a second call with the same toggle state moves nothing, so the offset is
    /// never applied twice.
    /// </summary>
    public void DoorIn()
    {
        // GameObject.Find only returns active objects, so the toggle must be active in the scene
        // or the GetComponent calls below throw.
        togDoorIn = GameObject.Find("TogDoorIn");

        if (MAIN._issellectedDoor)
        {
            // Pushing in adds panelT to z: with z at 0.5 and panelT 0.018 the door ends at 0.518,
            // and the reverse branch below subtracts the same amount to bring it back to 0.5.
            if (togDoorIn.GetComponent<Toggle>().isOn && !MAIN.DOORsellected.GetComponent<Panel>().doorIn)
            {
                // A D1 door moves on its own; only the selected object changes.
                if (MAIN.DOORsellected.name == "D1L" || MAIN.DOORsellected.name == "D1R" || MAIN.DOORsellected.name == "D1F")
                {
                    MAIN.DOORsellected.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x, MAIN.DOORsellected.transform.position.y, MAIN.DOORsellected.transform.position.z + MAIN.DOORsellected.GetComponent<Panel>().panelT);
                    MAIN.DOORsellected.GetComponent<Panel>().doorIn = true;

                }

                // A D2 door moves together with its partners: every D2L, D2R, D2T or D2B under the
                // door's ZoneParent is shifted, each by its own panelT.
                if (MAIN.DOORsellected.name == "D2L" || MAIN.DOORsellected.name == "D2R" || MAIN.DOORsellected.name == "D2T" || MAIN.DOORsellected.name == "D2B")
                {
                    GameObject PD = MAIN.DOORsellected.GetComponent<Panel>().ZoneParent.gameObject;
                    // The true argument includes inactive children, and the array also holds
                    // ZoneParent's own Transform; only the name check below decides what moves.
                    Transform[] allC = PD.GetComponentsInChildren<Transform>(true);
                    foreach (Transform child in allC)
                    {
                        if (child.name == "D2L" || child.name == "D2R" || child.name == "D2T" || child.name == "D2B")
                        {
                            child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y, child.transform.position.z + child.GetComponent<Panel>().panelT);
                            // The flag is set on every moved door, but the guard above reads only
                            // the selected door's flag, so the zone moves as one unit.
                            child.GetComponent<Panel>().doorIn = true;

                        }
                    }
                }


            }
            // Pulling out mirrors pushing in: the same name groups, panelT subtracted from z and
            // doorIn cleared, so an in-then-out pair returns the doors to their starting z.
            if (!togDoorIn.GetComponent<Toggle>().isOn && MAIN.DOORsellected.GetComponent<Panel>().doorIn)
            {
                if (MAIN.DOORsellected.name == "D1L" || MAIN.DOORsellected.name == "D1R" || MAIN.DOORsellected.name == "D1F")
                {
                    MAIN.DOORsellected.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x, MAIN.DOORsellected.transform.position.y, MAIN.DOORsellected.transform.position.z - MAIN.DOORsellected.GetComponent<Panel>().panelT);
                    MAIN.DOORsellected.GetComponent<Panel>().doorIn = false;

                }
                if (MAIN.DOORsellected.name == "D2L" || MAIN.DOORsellected.name == "D2R" || MAIN.DOORsellected.name == "D2T" || MAIN.DOORsellected.name == "D2B")
                {
                    GameObject PD = MAIN.DOORsellected.GetComponent<Panel>().ZoneParent.gameObject;
                    Transform[] allC = PD.GetComponentsInChildren<Transform>(true);
                    foreach (Transform child in allC)
                    {
                        if (child.name == "D2L" || child.name == "D2R" || child.name == "D2T" || child.name == "D2B")
                        {
                            child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y, child.transform.position.z - child.GetComponent<Panel>().panelT);
                            child.GetComponent<Panel>().doorIn = false;

                        }
                    }
                }

            }
        }




    }

    /// <summary>
    /// Widens the selected door by the infDoorLeft field's value divided by 1000. The higher-x edge
    /// stays in place and the lower-x edge moves outward by that amount. The txt argument is not
    /// read; the text comes from the field itself, which is emptied at the end.
    /// </summary>
    public void DoorLeft(string txt)
    {
        // The undo state is saved before the door changes, so undoing returns to the size it had
        // before this edit.
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();

        GameObject Inf = GameObject.Find("infDoorLeft");
        string txt2 = Inf.GetComponent<InputField>().text;

        // float.Parse uses the current culture and throws on empty or non-numeric text, which ends
        // the method before the door is touched.
        float panelLeft = float.Parse(txt2);

        if (MAIN._issellectedDoor)
        {
            // Renderer bounds are a world-space box, so these are the door's real width and height
            // whatever its parent's scale.
            float sizeX = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.x;
            float sizeY = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.y;
            Vector3 centerB = MAIN.DOORsellected.transform.position;

            float mixY = centerB.y - sizeY / 2;
            float maxY = centerB.y + sizeY / 2;
            float minX = centerB.x - sizeX / 2;
            float maxX = centerB.x + sizeX / 2;
            // Entries are divided by 1000: typing 50 gives k = 0.05.
            float k = panelLeft / 1000;


            // Collected before detaching so the array still reaches the former children
            // afterwards; it also contains the door's own Transform.
            Transform[] allC = MAIN.DOORsellected.GetComponentsInChildren<Transform>(true);  //get all childs panels and toilet paper holder

            // Children are detached so the new scale does not stretch them, and the door is
            // unparented so its localScale is in world units and can be set from the measured
            // size.
            MAIN.DOORsellected.transform.DetachChildren();  //detach childs
            MAIN.DOORsellected.transform.parent = null;

            // The X scale becomes world width plus k, which equals the new width as long as the
            // mesh is one unit wide; the Y scale is likewise set from the measured world height.
            MAIN.DOORsellected.transform.localScale = new Vector3(sizeX + k, sizeY, MAIN.DOORsellected.transform.localScale.z);
            // Example: width 0.6 centred at 0.3 with k 0.05 gives width 0.65, and moving the
            // centre by -k/2 to 0.275 leaves the higher-x edge at 0.6 and moves the lower-x edge
            // from 0 to -0.05.
            MAIN.DOORsellected.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x - k / 2, MAIN.DOORsellected.transform.position.y, MAIN.DOORsellected.transform.position.z);

            // Re-parenting only after the resize keeps the parent's scale out of the calculation;
            // panelW grows by the same k and W is copied from it, so both size fields agree.
            MAIN.DOORsellected.transform.parent = MAIN.DOORsellected.GetComponent<Panel>().GoParent.transform;
            MAIN.DOORsellected.GetComponent<Panel>().panelW = MAIN.DOORsellected.GetComponent<Panel>().panelW + k;
            MAIN.DOORsellected.GetComponent<Panel>().W = MAIN.DOORsellected.GetComponent<Panel>().panelW;

            foreach (Transform child in allC)   //attach
            {

                // Only children named HandleCube are moved and re-attached in this loop. Their
                // place is read from the selected door's Panel, unlike DoorTop and DoorBottom,
                // which read each handle's own.
                if (child.name == "HandleCube")
                {
                    // Handles on the lower-x side follow that edge by the full k, centre handles
                    // follow the centre by k/2, and handles on the other side stay where they
                    // were.
                    if (MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "UpLeft" || MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "CenterLeft" || MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "DownLeft")
                    {
                        child.transform.position = new Vector3(child.transform.position.x - k, child.transform.position.y, child.transform.position.z);
                        print("handle");
                    }

                    if (MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "Center" || MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "CenterTop" || MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "CenterBottom")
                    {
                        child.transform.position = new Vector3(child.transform.position.x - k / 2, child.transform.position.y, child.transform.position.z);

                    }

                    // Each handle is re-attached under the object its own Panel.GoParent names, so
                    // every HandleCube needs a Panel component.
                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;

                }


                }

                //ReDraw
                //  -------------  handle  ------------
                if (MAIN.DOORsellected.GetComponent<Panel>().handleType == "HandleFloat")
                {
                    // For a HandleFloat door the handles are rebuilt rather than kept: first every
                    // HandleCube collected above is destroyed.
                    foreach (Transform child in allC)
                    {
                        if (child.name == "HandleCube")
                        {
                            print("deletHandle");
                            // Destroy takes effect at the end of the frame, so the old cubes still
                            // exist while the redraw loop below runs.
                            Destroy(child.gameObject);
                        }
                    }

                    foreach (Transform  child in allC)
                    {
                    // Every collected object tagged Door, other than those named ParentDoor or PG,
                    // has its handle redrawn unless its handleType is None; each redraw adds a new
                    // Handle component to this object and passes it the door.
                    if ((child.tag == "Door") && (child.name != "ParentDoor") && (child.name != "PG"))
                    {
                        print("redraw");
                        if (child.GetComponent<Panel>().handleType != "None")
                        {
                            gameObject.AddComponent<Handle>().HandleRedraw(child.gameObject );
                        }
                    }
                }
                }
            }

        // The field is emptied after each call, whether or not a door was selected, ready for the
        // next entry.
        GameObject.Find("infDoorLeft").GetComponentInChildren<InputField>().text = string.Empty;

    }

    /// <summary>
    /// Works like DoorLeft, with the value taken from the infDoorRight field, but the centre moves
    /// by +k/2, so the lower-x edge stays and the higher-x edge grows by k.
    /// </summary>
    public void DoorRight(string txt)
    {
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();

        GameObject Inf = GameObject.Find("infDoorRight");
        string txt2 = Inf.GetComponent<InputField>().text;

        float panelRight = float.Parse(txt2);

        if (MAIN._issellectedDoor)
        {
            float sizeX = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.x;
            float sizeY = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.y;
            Vector3 centerB = MAIN.DOORsellected.transform.position;

            float mixY = centerB.y - sizeY / 2;
            float maxY = centerB.y + sizeY / 2;
            float minX = centerB.x - sizeX / 2;
            float maxX = centerB.x + sizeX / 2;
            // Example: width 0.6 centred at 0.3 and an entry of 50 give k = 0.05, width 0.65 and
            // centre 0.325, so the lower-x edge stays at 0 and the higher-x edge reaches 0.65.
            float k = panelRight / 1000;

            Transform[] allC = MAIN.DOORsellected.GetComponentsInChildren<Transform>(true);  //get all childs panels and toilet paper holder

            MAIN.DOORsellected.transform.DetachChildren();  //detach childs
            MAIN.DOORsellected.transform.parent = null;

            float mixX = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.x;

            MAIN.DOORsellected.transform.localScale = new Vector3(sizeX + k, sizeY, MAIN.DOORsellected.transform.localScale.z);
            MAIN.DOORsellected.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x + k / 2, MAIN.DOORsellected.transform.position.y, MAIN.DOORsellected.transform.position.z);

            MAIN.DOORsellected.transform.parent = MAIN.DOORsellected.GetComponent<Panel>().GoParent.transform;
            MAIN.DOORsellected.GetComponent<Panel>().panelW = MAIN.DOORsellected.GetComponent<Panel>().panelW + k;
            MAIN.DOORsellected.GetComponent<Panel>().W = MAIN.DOORsellected.GetComponent<Panel>().panelW;

            foreach (Transform child in allC)   //attach
            {

                if (child.name == "HandleCube")
                {
                    // Right-side handles take the full k and centre handles k/2; left-side handles
                    // keep their place, as the lower-x edge does.
                    if (MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "UpRight" || MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "CenterRight" || MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "DownRight")
                    {
                        child.transform.position = new Vector3(child.transform.position.x + k, child.transform.position.y, child.transform.position.z);
                        print("handle");
                    }

                    if (MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "Center" || MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "CenterTop" || MAIN.DOORsellected.GetComponent<Panel>().handleLocation == "CenterBottom")
                    {
                        child.transform.position = new Vector3(child.transform.position.x + k / 2, child.transform.position.y, child.transform.position.z);

                    }

                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;


                }

            }
            //ReDraw
            //  -------------  handle  ------------
            if (MAIN.DOORsellected.GetComponent<Panel>().handleType == "HandleFloat")
            {
                foreach (Transform child in allC)
                {
                    if (child.name == "HandleCube")
                    {
                        print("deletHandle");
                        Destroy(child.gameObject);
                    }
                }

                foreach (Transform child in allC)
                {
                    if ((child.tag == "Door") && (child.name != "ParentDoor") && (child.name != "PG"))
                    {
                        print("redraw");
                        if (child.GetComponent<Panel>().handleType != "None")
                        {
                            gameObject.AddComponent<Handle>().HandleRedraw(child.gameObject);
                        }
                    }
                }
            }
        }

        GameObject.Find("infDoorRight").GetComponentInChildren<InputField>().text = string.Empty;

    }

    /// <summary>
    /// Makes the selected door taller by the infDoorTop value divided by 1000, keeping the bottom
    /// edge and raising the top. Unlike the width methods, the X scale is kept from localScale.x,
    /// which after unparenting holds the door's world X scale because Unity keeps world transforms
    /// when a parent is cleared.
    /// </summary>
    public void DoorTop(string txt)
    {
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();

        GameObject Inf = GameObject.Find("infDoorTop");
        string txt2 = Inf.GetComponent<InputField>().text;

        float panelTop = float.Parse(txt2);

        if (MAIN._issellectedDoor)
        {
            float sizeX = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.x;
            float sizeY = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.y;
            Vector3 centerB = MAIN.DOORsellected.transform.position;

            float mixY = centerB.y - sizeY / 2;
            float maxY = centerB.y + sizeY / 2;
            float minX = centerB.x - sizeX / 2;
            float maxX = centerB.x + sizeX / 2;
            float k = panelTop / 1000;

            Transform[] allC = MAIN.DOORsellected.GetComponentsInChildren<Transform>(true);  //get all childs panels and toilet paper holder

            MAIN.DOORsellected.transform.DetachChildren();  //detach childs
            MAIN.DOORsellected.transform.parent = null;

            // Height is measured again after unparenting; bounds are world-space, so it equals
            // sizeY.
            float mixX = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.y;

            MAIN.DOORsellected.transform.localScale = new Vector3(MAIN.DOORsellected.transform.localScale.x, mixX + k, MAIN.DOORsellected.transform.localScale.z);
            // Example: height 0.7 centred at 0.35 with k 0.02 gives height 0.72 centred at 0.36,
            // so the bottom stays at 0 and the top moves from 0.7 to 0.72.
            MAIN.DOORsellected.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x, MAIN.DOORsellected.transform.position.y + k / 2, MAIN.DOORsellected.transform.position.z);

            MAIN.DOORsellected.transform.parent = MAIN.DOORsellected.GetComponent<Panel>().GoParent.transform;
            print("Doorparent");

            // panelH grows by k and H copies it, as the width methods do with panelW and W.
            MAIN.DOORsellected.GetComponent<Panel>().panelH = MAIN.DOORsellected.GetComponent<Panel>().panelH + k;
            MAIN.DOORsellected.GetComponent<Panel>().H = MAIN.DOORsellected.GetComponent<Panel>().panelH;

            foreach (Transform child in allC)   //attach
            {

                if (child.name == "HandleCube")
                {
                    // Top-edge handles move by the full k, and centre-row handles move by k/2. The place is
                    // the handle's own: a U/V grip bar is "Top", while its door keeps the surface handle's.
                    if (child.GetComponent<Panel>().handleLocation == "Top" || child.GetComponent<Panel>().handleLocation == "CenterTop" || child.GetComponent<Panel>().handleLocation == "UpRight" || child.GetComponent<Panel>().handleLocation == "UpLeft")
                    {
                        child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y + k, child.transform.position.z);

                    }

                    // With k 0.02 a centre-row handle rises 0.01, which keeps it at the door's new
                    // mid-height.
                    if (child.GetComponent<Panel>().handleLocation == "Center" || child.GetComponent<Panel>().handleLocation == "CenterRight" || child.GetComponent<Panel>().handleLocation == "CenterLeft")
                    {
                        child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y + k / 2, child.transform.position.z);

                    }

                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                }

            }
            //ReDraw
            //  -------------  handle  ------------
            if (MAIN.DOORsellected.GetComponent<Panel>().handleType == "HandleFloat")
            {
                foreach (Transform child in allC)
                {
                    if (child.name == "HandleCube")
                    {
                        print("deletHandle");
                        Destroy(child.gameObject);
                    }
                }

                foreach (Transform child in allC)
                {
                    if ((child.tag == "Door") && (child.name != "ParentDoor") && (child.name != "PG"))
                    {
                        print("redraw");
                        if (child.GetComponent<Panel>().handleType != "None")
                        {
                            gameObject.AddComponent<Handle>().HandleRedraw(child.gameObject);
                        }
                    }
                }
            }
        }

        GameObject.Find("infDoorTop").GetComponentInChildren<InputField>().text = string.Empty;

    }

    /// <summary>
    /// Performs the same resize as DoorTop, but the amount comes from the txt argument instead of
    /// the infDoorTop field and no field is emptied, so any caller that has the value as text can
    /// drive it.
    /// </summary>
    public void DoorTopBase(string txt)
    {
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();

        // txt must hold a number in the current culture's format; 20 becomes k = 0.02 below.
        float panelTop = float.Parse(txt);

        if (MAIN._issellectedDoor)
        {
            float sizeX = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.x;
            float sizeY = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.y;
            Vector3 centerB = MAIN.DOORsellected.transform.position;

            float mixY = centerB.y - sizeY / 2;
            float maxY = centerB.y + sizeY / 2;
            float minX = centerB.x - sizeX / 2;
            float maxX = centerB.x + sizeX / 2;
            float k = panelTop / 1000;

            Transform[] allC = MAIN.DOORsellected.GetComponentsInChildren<Transform>(true);  //get all childs panels and toilet paper holder

            MAIN.DOORsellected.transform.DetachChildren();  //detach childs
            MAIN.DOORsellected.transform.parent = null;

            float mixX = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.y;

            MAIN.DOORsellected.transform.localScale = new Vector3(MAIN.DOORsellected.transform.localScale.x, mixX + k, MAIN.DOORsellected.transform.localScale.z);
            MAIN.DOORsellected.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x, MAIN.DOORsellected.transform.position.y + k / 2, MAIN.DOORsellected.transform.position.z);

            MAIN.DOORsellected.transform.parent = MAIN.DOORsellected.GetComponent<Panel>().GoParent.transform;
            print("Doorparent");

            MAIN.DOORsellected.GetComponent<Panel>().panelH = MAIN.DOORsellected.GetComponent<Panel>().panelH + k;
            MAIN.DOORsellected.GetComponent<Panel>().H = MAIN.DOORsellected.GetComponent<Panel>().panelH;

            foreach (Transform child in allC)   //attach
            {

                if (child.name == "HandleCube")
                {
                    if (child.GetComponent<Panel>().handleLocation == "Top" || child.GetComponent<Panel>().handleLocation == "CenterTop" || child.GetComponent<Panel>().handleLocation == "UpRight" || child.GetComponent<Panel>().handleLocation == "UpLeft")
                    {
                        child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y + k, child.transform.position.z);

                    }

                    if (child.GetComponent<Panel>().handleLocation == "Center" || child.GetComponent<Panel>().handleLocation == "CenterRight" || child.GetComponent<Panel>().handleLocation == "CenterLeft")
                    {
                        child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y + k / 2, child.transform.position.z);

                    }

                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                }

            }
            //ReDraw
            //  -------------  handle  ------------
            if (MAIN.DOORsellected.GetComponent<Panel>().handleType == "HandleFloat")
            {
                foreach (Transform child in allC)
                {
                    if (child.name == "HandleCube")
                    {
                        print("deletHandle");
                        Destroy(child.gameObject);
                    }
                }

                foreach (Transform child in allC)
                {
                    if ((child.tag == "Door") && (child.name != "ParentDoor") && (child.name != "PG"))
                    {
                        print("redraw");
                        if (child.GetComponent<Panel>().handleType != "None")
                        {
                            gameObject.AddComponent<Handle>().HandleRedraw(child.gameObject);
                        }
                    }
                }
            }
        }


    }

    /// <summary>
    /// Makes the selected door taller downward by the infDoorBottom value divided by 1000: the
    /// centre drops by k/2, so the top edge stays and the bottom edge moves down by k.
    /// </summary>
    public void DoorBottom(string txt)
    {
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();

        GameObject Inf = GameObject.Find("infDoorBottom");
        string txt2 = Inf.GetComponent<InputField>().text;

        float panelBottom = float.Parse(txt2);

        if (MAIN._issellectedDoor)
        {
            float sizeX = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.x;
            float sizeY = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.y;
            Vector3 centerB = MAIN.DOORsellected.transform.position;

            float mixY = centerB.y - sizeY / 2;
            float maxY = centerB.y + sizeY / 2;
            float minX = centerB.x - sizeX / 2;
            float maxX = centerB.x + sizeX / 2;
            float k = panelBottom / 1000;

            Transform[] allC = MAIN.DOORsellected.GetComponentsInChildren<Transform>(true);  //get all childs panels and toilet paper holder

            MAIN.DOORsellected.transform.DetachChildren();  //detach childs
            MAIN.DOORsellected.transform.parent = null;

            float mixX = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.y;

            MAIN.DOORsellected.transform.localScale = new Vector3(MAIN.DOORsellected.transform.localScale.x, mixX + k, MAIN.DOORsellected.transform.localScale.z);
            // Example: height 0.7 centred at 0.35 with k 0.02 gives height 0.72 centred at 0.34,
            // so the top stays at 0.7 and the bottom moves from 0 to -0.02.
            MAIN.DOORsellected.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x, MAIN.DOORsellected.transform.position.y - k / 2, MAIN.DOORsellected.transform.position.z);

            MAIN.DOORsellected.transform.parent = MAIN.DOORsellected.GetComponent<Panel>().GoParent.transform;

            // The height fields grow by k just as in DoorTop; only the door's position and the
            // handles chosen to move differ.
            MAIN.DOORsellected.GetComponent<Panel>().panelH = MAIN.DOORsellected.GetComponent<Panel>().panelH + k;
            MAIN.DOORsellected.GetComponent<Panel>().H = MAIN.DOORsellected.GetComponent<Panel>().panelH;

            foreach (Transform child in allC)   //attach
            {

                if (child.name == "HandleCube")
                {
                    // Bottom-edge handles move by the full k, centre-row handles by k/2, top ones stay.
                    if (child.GetComponent<Panel>().handleLocation == "CenterBottom" || child.GetComponent<Panel>().handleLocation == "DownRight" || child.GetComponent<Panel>().handleLocation == "DownLeft")
                    {
                        child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y - k, child.transform.position.z);
                    }
                    if (child.GetComponent<Panel>().handleLocation == "Center" || child.GetComponent<Panel>().handleLocation == "CenterRight" || child.GetComponent<Panel>().handleLocation == "CenterLeft")
                    {
                        child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y - k / 2, child.transform.position.z);
                    }
                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;

                }

            }
            //ReDraw
            //  -------------  handle  ------------
            if (MAIN.DOORsellected.GetComponent<Panel>().handleType == "HandleFloat")
            {
                foreach (Transform child in allC)
                {
                    if (child.name == "HandleCube")
                    {
                        print("deletHandle");
                        Destroy(child.gameObject);
                    }
                }

                foreach (Transform child in allC)
                {
                    if ((child.tag == "Door") && (child.name != "ParentDoor") && (child.name != "PG"))
                    {
                        print("redraw");
                        if (child.GetComponent<Panel>().handleType != "None")
                        {
                            gameObject.AddComponent<Handle>().HandleRedraw(child.gameObject);
                        }
                    }
                }
            }
        }

        // The field is emptied like the other edge fields once the edit is done.
        GameObject.Find("infDoorBottom").GetComponentInChildren<InputField>().text = string.Empty;
    }

    /// <summary>
    /// Sets the gap on one side of the opening that holds the selected door, reading the same
    /// infDoorLeft field that DoorLeft uses and dividing by 1000. The change from the stored
    /// doorLeft to the new gap is spread over the opening's named doors, their handles, doorW and
    /// doorLeft. No undo state is saved here and the field is not emptied.
    /// </summary>
    public void infDoorLeft(string txt)
    {
        //input
        GameObject Inf = GameObject.Find("infDoorLeft");
        string txt2 = Inf.GetComponent<InputField>().text;

        float inf = float.Parse(txt2);

        if (MAIN._issellectedDoor)
        {
            // The opening is the selected door's parent; it needs a Panel component, as does every
            // object collected below, since each one is re-attached through its Panel.GoParent.
            GameObject PD = MAIN.DOORsellected.transform.parent.gameObject;
            float k1opening = PD.GetComponent<Panel>().doorW;
            float k2opening = PD.GetComponent<Panel>().doorH;

            float gap = inf / 1000;

            // oldK is read before doorLeft is overwritten at the end; every shift below depends on
            // gap - oldK, so entering the stored value again moves nothing.
            float oldK = PD.GetComponent<Panel>().doorLeft;
            print("oldK=" + oldK);
            print("k=" + gap);
            // Includes PD itself, inactive children, and the doors' own handles, which are still
            // under their doors at this point.
            Transform[] allC = PD.GetComponentsInChildren<Transform>(true);  //get all childs panels and toilet paper holder

            // Only PD's direct children are detached here; each door detaches its own handles in
            // the loop below before it is rescaled.
            PD.transform.DetachChildren();  //detach childs
            PD.transform.parent = null;
            // The loop puts PD back too, under its GoParent: the cabinet that holds the opening.
            PD.GetComponent<Panel>().GoParent = MAIN.GOsellected;
            foreach (Transform child in allC)
            {

                // These doors take the whole change in width, gap - oldK.
                if (child.name == "D1L" || child.name == "D1R" || child.name == "D1V" || child.name == "D2T" || child.name == "D2B")
                {
                    float mixPos = child.transform.position.x;
                    child.transform.parent = null;
                    // Detaching the door's own children before its scale changes keeps its handle
                    // from being stretched with it.
                    child.transform.DetachChildren();

                    // The width becomes old width - oldK + gap. The centre moves by (oldK -
                    // gap)/2, which keeps the right edge fixed while the left edge follows the new
                    // gap.
                    child.transform.localScale = new Vector3(child.GetComponent<Renderer>().bounds.size.x - oldK + gap, child.transform.localScale.y, child.transform.localScale.z);
                    // Example: width 0.6, oldK 0.002 and gap 0.004 make the width 0.602 and move
                    // the centre by -0.001.
                    child.transform.position = new Vector3(child.transform.position.x + oldK / 2 - gap / 2 , child.transform.position.y, child.transform.position.z);
                }

                // D2L and D2R share the change, each widening by half of gap - oldK. With gap -
                // oldK = 0.002, D2L widens by 0.001 and its centre moves by -0.0015, so its
                // lower-x edge moves by -0.002 and its higher-x edge by -0.001.
                if (child.name == "D2L")
                {
                    
                    child.transform.parent = null;
                    child.transform.DetachChildren();
                    child.transform.localScale = new Vector3(child.GetComponent<Renderer>().bounds.size.x - oldK / 2 + gap / 2, child.transform.localScale.y, child.transform.localScale.z);
                    child.transform.position = new Vector3(child.transform.position.x + oldK * 3 / 4 - gap * 3 / 4, child.transform.position.y, child.transform.position.z);
                }

                // D2R widens by the same 0.001 but its centre moves by only -0.0005, so its
                // higher-x edge stays and its lower-x edge moves by -0.001, meeting D2L's higher-x
                // edge, which moved by the same amount.
                if (child.name == "D2R")
                {
                    child.transform.parent = null;
                    child.transform.DetachChildren();
                    child.transform.localScale = new Vector3(child.GetComponent<Renderer>().bounds.size.x - oldK / 2 + gap / 2, child.transform.localScale.y, child.transform.localScale.z);
                    child.transform.position = new Vector3(child.transform.position.x + oldK / 4 - gap / 4, child.transform.position.y, child.transform.position.z);
                }

                // A handle is shifted according to the name of its own Panel.GoParent; one whose
                // GoParent is D1L matches none of these checks and keeps its place.
                if (child.name == "HandleCube")
                {

                    if (child.GetComponent<Panel>().GoParent.transform.name == "D1R")
                    {

                        // A D1R handle moves by the full change, oldK - gap, like that door's
                        // lower-x edge; with the numbers above that is -0.002.
                        child.transform.position = new Vector3(child.transform.position.x + oldK - gap , child.transform.position.y, child.transform.position.z);
                    }

                    if ((child.GetComponent<Panel>().GoParent.transform.name == "D1V") || (child.GetComponent<Panel>().GoParent.transform.name == "D2T") || (child.GetComponent<Panel>().GoParent.transform.name == "D2B"))
                    {

                        // Handles on D1V, D2T and D2B follow their door's centre, which moves by
                        // (oldK - gap)/2.
                        child.transform.position = new Vector3(child.transform.position.x + oldK / 2 - gap / 2 , child.transform.position.y, child.transform.position.z);

                    }

                    if ((child.GetComponent<Panel>().GoParent.transform.name == "D2L") || (child.GetComponent<Panel>().GoParent.transform.name == "D2R"))
                    {

                        // D2L and D2R handles move by half the change, -0.001 in the example, the
                        // same as the edge where those two doors meet.
                        child.transform.position = new Vector3(child.transform.position.x + oldK / 2 - gap / 2 , child.transform.position.y, child.transform.position.z);

                    }


                    // Re-attached here and again by the general line below, which gives the same
                    // parent.
                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;


                }
                // Every collected object, the doors included, goes back under its own
                // Panel.GoParent, so an object in allC without a Panel component stops the loop
                // with an exception.
                child.transform.parent = child.GetComponent<Panel>().GoParent.transform;

            }



            // PD is placed under the selected object once more after the loop, matching the
            // GoParent assigned before it.
            PD.transform.parent = MAIN.GOsellected.transform;
            // Stored so the next call uses this gap as its oldK.
            PD.GetComponent<Panel>().doorLeft = gap;
            // The opening width changes as its doors do: the old gap off, the new one on.
            PD.GetComponent<Panel>().doorW = PD.GetComponent<Panel>().doorW -  oldK + gap;

        }


    }
}
