/*
 * Turns the text typed into an InputField into a move along world X of whatever MAIN reports as
 * selected, reading the text as a number and dividing it by 1000 before use. Start hooks MoveX to
 * the field's end-edit event. MoveX saves an undo step, then hands a panel named "VM" to
 * ChangeTempW and passes every other case to SubmitName. SubmitName checks MAIN's selection flags
 * one after another. It moves a plain object, the layer-9 parts of a block or a section; for a
 * selected panel tagged "VM" it shifts the panel and resizes the HM pieces, neighbouring VM parts,
 * Zone1/Zone2, doors, DR/DRB parts and grooves whose edges touch it. Each resize works on detached
 * transforms and hangs them back under the GoParent stored on their Panel, while the static GO and
 * GOPanel hold the objects of the current call.
 */
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Sits on an object that carries an InputField. GO, GOPanel and infX are static, so all instances
/// share them. oldPosX and moveDis belong to each instance and are overwritten by SubmitName.
/// </summary>
public class infXchange : MonoBehaviour {
    /// <summary>
    /// Object being moved in the current SubmitName call: the selected object, the selected module
    /// or the selected section, depending on which branch runs.
    /// </summary>
    static GameObject GO;
    /// <summary>
    /// Set in Start. With several instances it holds the InputField of whichever instance last ran
    /// Start on an object that has one.
    /// </summary>
    public static InputField infX;
    /// <summary>
    /// World X of GO just before the plain-object move in SubmitName; that branch is the only place
    /// it is written.
    /// </summary>
    public float oldPosX;
    /// <summary>
    /// The selected panel (MAIN.PANELsellected) during the panel branch. Its edges are the
    /// reference that HM pieces and neighbouring VM parts are measured against.
    /// </summary>
    static GameObject GOPanel;
    /// <summary>
    /// Shift in world X for the panel branch: the typed number divided by 1000, so "-20" gives
    /// -0.02. The same value also drives the width changes of every zone, door, DR part and groove
    /// resized in that branch.
    /// </summary>
    public float moveDis;
    // Use this for initialization
    void Start ()
    {
        // Start stops here on an object without an InputField, so infX and the end-edit listener
        // are left as they were.
        if (gameObject.GetComponent<InputField>() == null) return; // added as a helper elsewhere: keep the field
        infX = gameObject.GetComponent<InputField>();
        
        InputField mainInputField2 = gameObject.GetComponent<InputField>();

        // Assigning a new SubmitEvent replaces the field's onEndEdit object, so listeners on the
        // event that was there before no longer fire. MoveX receives the final text whenever
        // editing ends, which includes the field losing focus.
        var se2 = new InputField.SubmitEvent();
        se2.AddListener(MoveX);
        mainInputField2.onEndEdit = se2;



    }
    /// <summary>
    /// Entry point for the field's text. The undo snapshot is taken first, before either path
    /// changes a transform. The test below uses the selected panel's name, while SubmitName's panel
    /// branch tests the panel's tag.
    /// </summary>
    public void MoveX(string txt)
    {
        // AddComponent adds a new UndoRedo to this object on every call, and SaveStackUndo runs on
        // it before anything is moved.
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        if(MAIN._issellectedPanel && MAIN.PANELsellected.name == "VM")
        {
            // This path parses with float.Parse directly, so text that is not a number throws a
            // FormatException here, whereas SubmitName returns without effect on such text. "1500"
            // is passed on as 1.5.
            gameObject.AddComponent<ChangeTempW>().VMmoveX(float.Parse(txt) / 1000);
        }
        else
        {
            SubmitName(txt);
        }
    }
    /// <summary>
    /// Parses txt once as a guard, then runs four independent checks on MAIN's flags, each applying
    /// the same value divided by 1000 to a different selection. The checks are separate ifs, so the
    /// panel, block and section branches can all run for a single edit when their flags are set
    /// together; only the plain-object and panel branches exclude each other.
    /// </summary>
    public void SubmitName(string txt)
    {
        float parsedX;
        // Text that float.TryParse rejects leaves everything untouched. Past this line the later
        // float.Parse calls on the same txt cannot fail. Both parse with the current culture, so
        // the decimal separator follows the system settings.
        if (!float.TryParse(txt, out parsedX)) return;

        // Plain object: runs only when something is selected that is neither a panel nor a block.
        // Example: GO at x 2.0 and txt "250" give oldPosX 2.0, moveX 0.25 and a new x of 2.25,
        // with y and z kept.
        if(MAIN._issellected && !MAIN._issellectedPanel && !MAIN._issellectedBLOCK)
        {
            GO = MAIN.GOsellected;
            oldPosX = GO.transform.position.x;
            float moveX = float.Parse(txt) / 1000;

            GO.transform.position = new Vector3(oldPosX + moveX, GO.transform.position.y, GO.transform.position.z);
        }
        // Panel branch. The whole selected module (GOsellected) is turned first and turned back at
        // the end. addPanelData also runs for its parts when GOPanel is not tagged "VM" and
        // nothing is resized.
        if (MAIN._issellectedPanel && MAIN._issellected)
        {
            // Turns the module about Vector3.down by minus its modulRotateAngle. The Rotate after
            // the addPanelData loop uses plus the same angle, so the module ends at its starting
            // rotation, and every X comparison and shift in between happens in the turned state.
            MAIN.GOsellected.transform.Rotate(Vector3.down, -MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
            GO = MAIN.GOsellected;
            GOPanel = MAIN.PANELsellected;
            // Example: txt "35" gives moveDis 0.035, and every width change below is this amount
            // or half or a quarter of it.
            moveDis = float.Parse(txt) / 1000;
            //-----------------------------------------------------------------------
            Transform[] childrenPanel = GO.GetComponentsInChildren<Transform>(true);
            // Only a panel tagged "VM" is moved and has its neighbours resized; any other tag goes
            // straight to addPanelData and the turn back.
            if (GOPanel.tag == "VM")
            {
                // Outside doors are resized while GOPanel is still at its old x, because
                // ChangeDoorWhenMoveVM measures door edges against the panel's current position
                // and W.
                ChangeDoorWhenMoveVM(moveDis);
                // GOPanel becomes a root here, so position ± localScale/2 below measures it
                // without any parent scale. It is hung back under GO only after its own move.
                GOPanel.transform.parent = null;
                foreach (Transform child2 in childrenPanel)
                {
                    if (child2.tag == "HM")
                    {
                        print("HMin");
                        // Each HM piece is made a root so that position ± localScale/2 gives its
                        // edges in world units and its rescale does not depend on a parent's
                        // scale.
                        child2.parent = null;
                        float xleft = child2.transform.position.x - child2.transform.localScale.x / 2;
                        float xright = child2.transform.position.x + child2.transform.localScale.x / 2;
                        float yup = GOPanel.transform.position.y + (GOPanel.transform.localScale.y / 2);
                        float ydown = GOPanel.transform.position.y - (GOPanel.transform.localScale.y / 2);
                        float xleftpanel = GOPanel.transform.position.x - (GOPanel.transform.localScale.x / 2);
                        float xrightpanel = GOPanel.transform.position.x + (GOPanel.transform.localScale.x / 2);
                        // tolLeftPanel near zero means the HM's left edge lies on GOPanel's right
                        // edge; tolRightPanel near zero means its right edge lies on GOPanel's
                        // left edge. Example: an HM from 0.75 to 1.25 beside a panel from 0.73 to
                        // 0.75 gives tolLeftPanel = 0.75 - 0.75 = 0, while a panel from 1.25 to
                        // 1.27 gives tolRightPanel = 1.25 - 1.25 = 0.
                        float tolLeftPanel = xleft - xrightpanel;
                        float tolRightPanel = xright - xleftpanel;
                        print("tolRightPanel="+tolRightPanel);

                       
                        // The Cam-tagged objects under the HM are detached before the HM is
                        // rescaled, so the HM's new scale and centre do not carry over to them.
                        Transform[] childrenHM = child2.GetComponentsInChildren<Transform>(true);
                        
                        foreach (Transform child3 in childrenHM)
                        {
                            // When the HM's right edge is within ±0.0002 of the panel, every Cam
                            // under it is detached, and the eight FR and BR names listed move with
                            // the panel by moveDis; other Cam names stay where they are.
                            if(child3.tag == "Cam" && tolRightPanel >= -0.0002 && tolRightPanel <= 0.0002)
                            {
                                child3.transform.parent = null;
                                if (child3.name == "camD15FR" || child3.name == "camD15BR"
                                     || child3.name == "camD3FR" || child3.name == "camD3BR"
                                     || child3.name == "camChotFR" || child3.name == "camChotBR"
                                     || child3.name == "camD5FR" || child3.name == "camD5BR")
                                {
                                    child3.transform.position = new Vector3(child3.transform.position.x + moveDis, child3.transform.position.y, child3.transform.position.z);
                                }
                            }
                            // Mirror case for the HM's left edge: each Cam is detached, and only
                            // the eight FL and BL names listed shift by moveDis.
                            if (child3.tag == "Cam" && tolLeftPanel >= -0.0002 && tolLeftPanel <= 0.0002)
                            {
                                child3.transform.parent = null;
                                if (child3.name == "camD15FL" || child3.name == "camD15BL"
                                     || child3.name == "camD3FL" || child3.name == "camD3BL"
                                     || child3.name == "camChotFL" || child3.name == "camChotBL"
                                     || child3.name == "camD5FL" || child3.name == "camD5BL")
                                {
                                    child3.transform.position = new Vector3(child3.transform.position.x + moveDis, child3.transform.position.y, child3.transform.position.z);
                                }

                            }

                        }
                        
                        // The HM is resized only when its centre lies strictly between ydown and
                        // yup. An HM whose centre sits exactly on either bound, or outside it,
                        // keeps its size.
                        if (child2.transform.position.y < yup)
                        {
                            if (child2.transform.position.y > ydown)
                            {                                
                                // Right edge on the panel: the width grows by moveDis and the
                                // centre moves half of it, so the left edge stays and the right
                                // edge follows the panel. Edges 0.75 and 1.25 with moveDis 0.1
                                // give scale 0.6, centre 1.05 and edges 0.75 and 1.35.
                                if (tolRightPanel >= -0.0002 && tolRightPanel <= 0.0002)
                                {
                                    child2.transform.localScale = new Vector3(child2.transform.localScale.x + moveDis, child2.transform.localScale.y, child2.transform.localScale.z);
                                    child2.transform.position = new Vector3(child2.transform.position.x + (moveDis / 2), child2.transform.position.y, child2.transform.position.z);
                                    
                                    print("right");
                                }
                                
                                
                                // Left edge on the panel: the width shrinks by moveDis while the
                                // centre moves moveDis/2, so the right edge stays and the left
                                // edge follows. Edges 0.75 and 1.25 with moveDis 0.1 become 0.85
                                // and 1.25, and the Panel's panelW and W take the same reduction.
                                if (tolLeftPanel >= -0.0002 && tolLeftPanel <= 0.0002)
                                {
                                    child2.transform.localScale = new Vector3(child2.transform.localScale.x - moveDis, child2.transform.localScale.y, child2.transform.localScale.z);
                                    child2.transform.position = new Vector3(child2.transform.position.x + (moveDis / 2), child2.transform.position.y, child2.transform.position.z);
                                    
                                    print("left");
                                    child2.GetComponent<Panel>().panelW = child2.GetComponent<Panel>().panelW - moveDis;
                                    child2.GetComponent<Panel>().W = child2.GetComponent<Panel>().panelW;

                                }
                                
                            }
                        }
                        // The HM goes back under the GoParent stored on its Panel, and then each
                        // Cam under it does the same, whether or not that Cam was detached above.
                        child2.transform.parent = child2.GetComponent<Panel>().GoParent.transform;
                        foreach (Transform child32 in childrenHM)
                        {
                            if (child32.tag == "Cam")
                            {
                                child32.transform.parent = child32.GetComponent<Panel>().GoParent.transform;
                            }

                        }
                    }
                    

                    if (child2.tag == "VM")
                    {
                        // Another VM counts as a neighbour only when its y equals GOPanel's y
                        // exactly, as a float comparison, and its x differs. A VM at GOPanel's own
                        // x is skipped, GOPanel included.
                        if (child2.transform.position.y == GOPanel.transform.position.y)
                        {
                            if (child2.transform.position.x != GOPanel.transform.position.x)
                            {
                                child2.parent = null;
           
                                // children3 includes child2 itself, so the loop also tests
                                // child2's own edges. DetachChildren turns its direct children
                                // into roots, so each part can be measured and resized in world
                                // units.
                                Transform[] children3 = child2.GetComponentsInChildren<Transform>(true);
                                child2.transform.DetachChildren();

                                foreach (Transform zone1sub in children3)
                                {
                                    zone1sub.parent = null;
                                    float xleft = zone1sub.transform.position.x - zone1sub.transform.localScale.x / 2;
                                    float xright = zone1sub.transform.position.x + zone1sub.transform.localScale.x / 2;
                                    // xleftpanel holds GOPanel's right edge (x plus half its
                                    // scale) and xrightpanel its left edge. tolLeftPanel near zero
                                    // therefore means the part's left edge lies on GOPanel's right
                                    // edge, and tolRightPanel near zero means its right edge lies
                                    // on GOPanel's left edge.
                                    float xleftpanel = GOPanel.transform.position.x + (GOPanel.transform.localScale.x / 2);
                                    float xrightpanel = GOPanel.transform.position.x - (GOPanel.transform.localScale.x / 2);
                                    float tolLeftPanel = xleft - xleftpanel;
                                    float tolRightPanel = xright - xrightpanel;
                                    // Part to the left of the panel: it widens by moveDis to the
                                    // right and keeps its left edge, and panelW and W take the
                                    // same change. For example, panelW 0.45 with moveDis 0.05
                                    // becomes 0.5.
                                    if (tolRightPanel >= -0.0002 && tolRightPanel <= 0.0002)
                                    {
                                        // The part's own children are detached first, so the
                                        // rescale does not stretch the DR/DRB objects inside it;
                                        // those are resized one by one below and hung back under
                                        // it.
                                        Transform[] children4 = zone1sub.GetComponentsInChildren<Transform>(true);
                                        zone1sub.transform.DetachChildren();
                                        zone1sub.localScale = new Vector3(zone1sub.transform.localScale.x + moveDis, zone1sub.transform.localScale.y, zone1sub.transform.localScale.z);
                                        zone1sub.position = new Vector3(zone1sub.transform.position.x + (moveDis / 2), zone1sub.transform.position.y, zone1sub.transform.position.z);
                                        
                                        zone1sub.GetComponent<Panel>().panelW = zone1sub.GetComponent<Panel>().panelW + moveDis;
                                        zone1sub.GetComponent<Panel>().W = zone1sub.GetComponent<Panel>().panelW;
                                        foreach (Transform child5 in children4)
                                        {
                                            if (child5.name == "DR" || child5.name == "DRB")
                                            {
                                                // Inside a DR or DRB, every part is detached and its
                                                // new X scale is built from its renderer's
                                                // world-space X bounds, not from its localScale.
                                                // Each part goes back under the DR or DRB at the end
                                                // of its pass.
                                                Transform[] children6 = child5.GetComponentsInChildren<Transform>(true);
                                                child5.transform.DetachChildren();
                                                foreach (Transform child7 in children6)
                                                {
                                                    if (child7.name == "DRVL")
                                                    {
                                                       
                                                        // DRVL keeps its width: the X scale is reset to its
                                                        // bounds width and it stays where it is, since the
                                                        // left side of this zone does not move.
                                                        child7.transform.localScale = new Vector3(child7.GetComponent<Renderer>().bounds.size.x, child7.transform.localScale.y, child7.transform.localScale.z);
                                                        child7.transform.position = new Vector3(child7.transform.position.x, child7.transform.position.y, child7.transform.position.z);
                                                        print("DRVL");
                                                        print(child7.GetComponent<Renderer>().bounds.size.x);
                                                    }
                                                    if (child7.name == "DRVR")
                                                    {
                                                        // DRVR keeps its width and moves by the full
                                                        // moveDis, following the zone's right edge.
                                                        child7.transform.localScale = new Vector3(child7.GetComponent<Renderer>().bounds.size.x, child7.transform.localScale.y, child7.transform.localScale.z);
                                                        child7.transform.position = new Vector3(child7.transform.position.x + moveDis, child7.transform.position.y, child7.transform.position.z);
                                                    }

                                                    if (child7.name == "DRFB" || child7.name == "DRFT")
                                                    {
                                                        // DRFB and DRFT span the width, so they grow by
                                                        // moveDis with a moveDis/2 shift and keep their left
                                                        // end: bounds 0.4 with moveDis 0.05 give scale 0.45
                                                        // and a centre 0.025 further right.
                                                        child7.transform.localScale = new Vector3(child7.GetComponent<Renderer>().bounds.size.x + moveDis, child7.transform.localScale.y, child7.transform.localScale.z);
                                                        child7.transform.position = new Vector3(child7.transform.position.x + moveDis / 2, child7.transform.position.y, child7.transform.position.z);
                                                    }
                                                    // The grooves on the body are detached first, so
                                                    // widening the body does not stretch them. The right
                                                    // groove then follows the moved side, and the top and
                                                    // bottom ones grow by moveDis.
                                                    if(child7.name == "BDR")
                                                    {//ranh trai BDR
                                                        // children9 is taken before the grooves are
                                                        // detached, so the second loop still reaches them
                                                        // after they become roots. It also holds BDR itself,
                                                        // which the end of that loop sends to its GoParent
                                                        // before the pass puts it under the DR or DRB.
                                                        Transform[] children9 = child7.GetComponentsInChildren<Transform>(true);
                                                        foreach (Transform child10 in children9)
                                                        {
                                                            if (child10.name == "camRanhRightDR" || child10.name == "camRanhLeftDR" || child10.name == "camRanhTopDR" || child10.name == "camRanhBottomDR")
                                                            {
                                                                child10.parent = null;

                                                            }
                                                             
                                                        }
                                                        child7.transform.localScale = new Vector3(child7.GetComponent<Renderer>().bounds.size.x + moveDis, child7.transform.localScale.y, child7.transform.localScale.z);
                                                        child7.transform.position = new Vector3(child7.transform.position.x + moveDis/2, child7.transform.position.y, child7.transform.position.z);

                                                        foreach (Transform child10 in children9)
                                                        {
                                                            if (child10.name == "camRanhRightDR")
                                                            {
                                                                child10.transform.position = new Vector3(child10.transform.position.x + moveDis , child10.transform.position.y, child10.transform.position.z);
                                                            }
                                                            if(child10.name == "camRanhTopDR" || child10.name == "camRanhBottomDR")
                                                            {
                                                                child10.transform.localScale = new Vector3(child10.GetComponent<Renderer>().bounds.size.x + moveDis, child10.transform.localScale.y, child10.transform.localScale.z);
                                                                child10.transform.position = new Vector3(child10.transform.position.x + moveDis / 2, child10.transform.position.y, child10.transform.position.z);
                                                                child10.GetComponent<Panel>().panelW = child10.GetComponent<Panel>().panelW + moveDis;
                                                            }
                                                            child10.parent = child10.GetComponent<Panel>().GoParent.transform;
                                                        }                                              
                                                    }

                                                    // The DR or DRB body is itself in children6, so it
                                                    // widens here like the front parts: bounds width
                                                    // plus moveDis, centre plus moveDis/2.
                                                    if (child7.name == "DR" || child7.name == "DRB")
                                                    {
                                                        child7.transform.localScale = new Vector3(child7.GetComponent<Renderer>().bounds.size.x + moveDis , child7.transform.localScale.y, child7.transform.localScale.z);
                                                        child7.transform.position = new Vector3(child7.transform.position.x + (moveDis / 2), child7.transform.position.y, child7.transform.position.z);
                                                    }
                                                    
                                                    child7.transform.parent = child5.transform;
                                                }
                                                // The DR or DRB goes back under the resized zone
                                                // part, which keeps its new world size and position.
                                                child5.transform.parent = zone1sub.transform;

                                            }
                                        }
                                    }
                                    // Part to the right of the panel: it narrows by moveDis while
                                    // its centre moves moveDis/2, so its left edge follows the
                                    // panel and its right edge stays; panelW and W shrink by
                                    // moveDis.
                                    if (tolLeftPanel >= -0.0002 && tolLeftPanel <= 0.0002)
                                    {
                                        // The part's children are detached before the rescale for
                                        // the same reason as in the widening case.
                                        Transform[] children2 = zone1sub.GetComponentsInChildren<Transform>(true);
                                        zone1sub.transform.DetachChildren();                                    
                                        zone1sub.localScale = new Vector3(zone1sub.transform.localScale.x - moveDis, zone1sub.transform.localScale.y, zone1sub.transform.localScale.z);
                                        zone1sub.position = new Vector3(zone1sub.transform.position.x + (moveDis / 2), zone1sub.transform.position.y, zone1sub.transform.position.z);
                                        zone1sub.GetComponent<Panel>().panelW = zone1sub.GetComponent<Panel>().panelW - moveDis;
                                        zone1sub.GetComponent<Panel>().W = zone1sub.GetComponent<Panel>().panelW;

                                        foreach (Transform child22 in children2)
                                        {
                                            if (child22.name == "DR" || child22.name == "DRB")
                                            {
                                                print("Zone2-DR");
                                                Transform[] children33 = child22.GetComponentsInChildren<Transform>(true);
                                                child22.transform.DetachChildren();
                                                foreach (Transform child7 in children33)
                                                {
                                                    // Each drawer side keeps its own thickness, and
                                                    // the left side moves by moveDis.
                                                    float widthSubBreak = child7.transform.localScale.x;
                                                    if (child7.name == "DRVL")
                                                    {
                                                        child7.transform.localScale = new Vector3(widthSubBreak, child7.transform.localScale.y, child7.transform.localScale.z);
                                                        child7.transform.position = new Vector3(child7.transform.position.x + moveDis, child7.transform.position.y, child7.transform.position.z);
                                                    }
                                                    if (child7.name == "DRVR")
                                                    {

                                                        child7.transform.localScale = new Vector3(widthSubBreak, child7.transform.localScale.y, child7.transform.localScale.z);
                                                        // DRVR stays where it is, since this part's right
                                                        // edge is fixed.
                                                        child7.transform.position = new Vector3(child7.transform.position.x, child7.transform.position.y, child7.transform.position.z);
                                                    }
                                                    if (child7.name == "DRFB" || child7.name == "DRFT")
                                                    {
                                                        // Front top and bottom parts narrow by moveDis from
                                                        // their bounds width and shift by moveDis/2, so
                                                        // their right end stays in place.
                                                        child7.transform.localScale = new Vector3(child7.GetComponent<Renderer>().bounds.size.x - moveDis, child7.transform.localScale.y, child7.transform.localScale.z);
                                                        child7.transform.position = new Vector3(child7.transform.position.x + moveDis / 2, child7.transform.position.y, child7.transform.position.z);
                                                    }
                                                    if (child7.name == "BDR")
                                                    {//ranh trai BDR
                                                        Transform[] children9 = child7.GetComponentsInChildren<Transform>(true);
                                                        foreach (Transform child10 in children9)
                                                        {
                                                            if (child10.name == "camRanhRightDR" || child10.name == "camRanhLeftDR" || child10.name == "camRanhTopDR" || child10.name == "camRanhBottomDR")
                                                            {
                                                                child10.parent = null;

                                                            }

                                                        }
                                                        // After the grooves are detached, BDR narrows by
                                                        // moveDis with its centre moving moveDis/2. The
                                                        // right groove is not shifted, since the right side
                                                        // does not move.
                                                        child7.transform.localScale = new Vector3(child7.GetComponent<Renderer>().bounds.size.x - moveDis, child7.transform.localScale.y, child7.transform.localScale.z);
                                                        child7.transform.position = new Vector3(child7.transform.position.x + moveDis / 2, child7.transform.position.y, child7.transform.position.z);

                                                        foreach (Transform child10 in children9)
                                                        {
                                                            if (child10.name == "camRanhLeftDR")
                                                            {
                                                                // In the shrunk zone, the left groove follows the
                                                                // moved left side.
                                                                child10.transform.position = new Vector3(child10.transform.position.x + moveDis, child10.transform.position.y, child10.transform.position.z);
                                                            }
                                                            if (child10.name == "camRanhTopDR" || child10.name == "camRanhBottomDR")
                                                            {
                                                                child10.transform.localScale = new Vector3(child10.GetComponent<Renderer>().bounds.size.x - moveDis, child10.transform.localScale.y, child10.transform.localScale.z);
                                                                child10.transform.position = new Vector3(child10.transform.position.x + moveDis / 2, child10.transform.position.y, child10.transform.position.z);
                                                                // panelW of the top and bottom grooves drops by
                                                                // moveDis to match their narrower width.
                                                                child10.GetComponent<Panel>().panelW = child10.GetComponent<Panel>().panelW - moveDis;
                                                            }
                                                            child10.parent = child10.GetComponent<Panel>().GoParent.transform;
                                                        }
                                                    }

                                                    if (child7.name == "DR" || child7.name == "DRB")
                                                    {
                                                        // The DR or DRB body narrows by moveDis with a
                                                        // moveDis/2 shift, keeping its right end.
                                                        child7.transform.localScale = new Vector3(child7.GetComponent<Renderer>().bounds.size.x - moveDis, child7.transform.localScale.y, child7.transform.localScale.z);
                                                        child7.transform.position = new Vector3(child7.transform.position.x + (moveDis / 2), child7.transform.position.y, child7.transform.position.z);
                                                    }
                                               
                                                    child7.transform.parent = child22.transform;
                                                }
                                                child22.transform.parent = zone1sub.transform;
                                            }
                                        }
                                    }
                                    // Each part of the neighbouring VM, child2 itself included,
                                    // returns to its Panel's GoParent; the line after the loop
                                    // then puts child2 under GO.
                                    zone1sub.parent = zone1sub.GetComponent<Panel>().GoParent.transform;
                                }
                                child2.parent = GO.transform;
                            }
                        }
                    }
                }



                // Second phase: GOPanel's own subtree. Its descendants are captured and its direct
                // children detached, and only then is GOPanel shifted, so Zone1, Zone2 and the Cam
                // parts stay in place during the shift and are resized by hand against it.
                Transform[] children1 = GOPanel.GetComponentsInChildren<Transform>(true);
                GOPanel.transform.DetachChildren();
                // Example: GOPanel at x 1.00 with moveDis 0.05 ends at 1.05, with its scale
                // unchanged.
                GOPanel.transform.position = new Vector3(GOPanel.transform.position.x + moveDis, GOPanel.transform.position.y, GOPanel.transform.position.z);
                foreach (Transform child in children1)
                {
                    // Zone1 grows by moveDis with its centre moving moveDis/2, so its left edge
                    // stays and its right edge moves with the panel; panelW and W get the same
                    // change. A Zone1 from 0.4 to 1.0 with moveDis 0.1 becomes 0.4 to 1.1.
                    if (child.name == "Zone1")
                    {
                        Transform[] children2 = child.GetComponentsInChildren<Transform>(true);
                        child.DetachChildren();
                        child.localScale = new Vector3(child.transform.localScale.x + moveDis, child.transform.localScale.y, child.transform.localScale.z);
                        child.position = new Vector3(child.transform.position.x + (moveDis / 2), child.transform.position.y, child.transform.position.z);
                        child.GetComponent<Panel>().panelW = child.GetComponent<Panel>().panelW + moveDis;
                        child.GetComponent<Panel>().W = child.GetComponent<Panel>().panelW;

                        foreach (Transform child2 in children2)
                        {

                            // Door widths are rebuilt from the renderer's world X bounds. D2L/D2Li
                            // and D2R/D2Ri share the extra width, each growing by moveDis/2.
                            if (child2.tag == "Door")
                            {
                                // D2L/D2Li keep their left edge: width plus moveDis/2 and centre
                                // plus moveDis/4. With moveDis 0.1, a door from 0 to 0.3 becomes 0
                                // to 0.35.
                                if (child2.name == "D2Li" || child2.name == "D2L")
                                {
                                    child2.transform.localScale = new Vector3(child2.GetComponent<Renderer>().bounds.size.x + (moveDis / 2), child2.transform.localScale.y, child2.transform.localScale.z);
                                    child2.transform.position = new Vector3(child2.transform.position.x + (moveDis / 4), child2.transform.position.y, child2.transform.position.z);
                                }
                                // D2R/D2Ri grow by moveDis/2 and shift by 3·moveDis/4, so both of
                                // their edges move. With moveDis 0.1, a door from 0.3 to 0.6
                                // becomes 0.35 to 0.7: it still meets the left door at 0.35 and
                                // its right end moves by the full moveDis.
                                if (child2.name == "D2Ri" || child2.name == "D2R")
                                {
                                    child2.transform.localScale = new Vector3(child2.GetComponent<Renderer>().bounds.size.x + (moveDis / 2), child2.transform.localScale.y, child2.transform.localScale.z);
                                    child2.transform.position = new Vector3(child2.transform.position.x + (moveDis / 2) + (moveDis / 4), child2.transform.position.y, child2.transform.position.z);
                                }
                                // Any other door takes the whole change: width plus moveDis and
                                // centre plus moveDis/2.
                                if (child2.name != "D2Ri" && child2.name != "D2R" && child2.name != "D2Li" && child2.name != "D2L")
                                {
                                    child2.transform.localScale = new Vector3(child2.GetComponent<Renderer>().bounds.size.x + (moveDis), child2.transform.localScale.y, child2.transform.localScale.z);
                                    child2.transform.position = new Vector3(child2.transform.position.x + (moveDis / 2), child2.transform.position.y, child2.transform.position.z);
                                }
                                child2.transform.parent = child.transform;
                            }

                            // DR/DRB in Zone1 follow the widening pattern: DRVL keeps its place,
                            // DRVR moves by moveDis, and the front parts, the BDR body with its
                            // grooves and the DR/DRB body grow by moveDis. Here the front parts
                            // also add moveDis to their panelW.
                            if (child2.name == "DR" || child2.name == "DRB")//zone 1 ngan
                            {
                                Transform[] children3 = child2.GetComponentsInChildren<Transform>(true);
                                child2.transform.DetachChildren();
                                foreach (Transform child22 in children3)
                                {

                                    if (child22.name == "DRVL")
                                    {
                                        child22.transform.localScale = new Vector3(child22.GetComponent<Renderer>().bounds.size.x, child22.transform.localScale.y, child22.transform.localScale.z);
                                        child22.transform.position = new Vector3(child22.transform.position.x, child22.transform.position.y, child22.transform.position.z);
                                        print("DRVL");
                                        print(child22.GetComponent<Renderer>().bounds.size.x);
                                    }
                                    if (child22.name == "DRVR")
                                    {
                                        child22.transform.localScale = new Vector3(child22.GetComponent<Renderer>().bounds.size.x, child22.transform.localScale.y, child22.transform.localScale.z);
                                        child22.transform.position = new Vector3(child22.transform.position.x + moveDis, child22.transform.position.y, child22.transform.position.z);
                                    }

                                    if (child22.name == "DRFT" || child22.name == "DRFB")
                                    {
                                        child22.transform.localScale = new Vector3(child22.GetComponent<Renderer>().bounds.size.x + moveDis, child22.transform.localScale.y, child22.transform.localScale.z);
                                        child22.transform.position = new Vector3(child22.transform.position.x + moveDis / 2, child22.transform.position.y, child22.transform.position.z);
                                        child22.GetComponent<Panel>().panelW = child22.GetComponent<Panel>().panelW + moveDis;
                                    }
                                    if (child22.name == "BDR")
                                    {//ranh trai BDR
                                        Transform[] children9 = child22.GetComponentsInChildren<Transform>(true);
                                        foreach (Transform child10 in children9)
                                        {
                                            if (child10.name == "camRanhRightDR" || child10.name == "camRanhLeftDR" 
                                                || child10.name == "camRanhTopDR" || child10.name == "camRanhBottomDR")
                                            {
                                                child10.parent = null;

                                            }

                                        }
                                        child22.transform.localScale = new Vector3(child22.GetComponent<Renderer>().bounds.size.x + moveDis, child22.transform.localScale.y, child22.transform.localScale.z);
                                        child22.transform.position = new Vector3(child22.transform.position.x + moveDis / 2, child22.transform.position.y, child22.transform.position.z);

                                        foreach (Transform child10 in children9)
                                        {
                                            if (child10.name == "camRanhRightDR")
                                            {
                                                child10.transform.position = new Vector3(child10.transform.position.x + moveDis, child10.transform.position.y, child10.transform.position.z);
                                            }
                                            if (child10.name == "camRanhTopDR" || child10.name == "camRanhBottomDR")
                                            {
                                                // Top and bottom grooves take the new width in their
                                                // X scale, measured from their X bounds.
                                                child10.transform.localScale = new Vector3(child10.GetComponent<Renderer>().bounds.size.x + moveDis, child10.transform.localScale.y, child10.transform.localScale.z);
                                                child10.transform.position = new Vector3(child10.transform.position.x + moveDis / 2, child10.transform.position.y, child10.transform.position.z);
                                                child10.GetComponent<Panel>().panelW = child10.GetComponent<Panel>().panelW + moveDis;
                                            }
                                            child10.parent = child10.GetComponent<Panel>().GoParent.transform;
                                        }
                                    }
                                    if (child22.name == "DR" || child22.name == "DRB")
                                    {
                                        child22.transform.localScale = new Vector3(child22.GetComponent<Renderer>().bounds.size.x + moveDis, child22.transform.localScale.y, child22.transform.localScale.z);
                                        child22.transform.position = new Vector3(child22.transform.position.x + (moveDis / 2), child22.transform.position.y, child22.transform.position.z);
                                    }

                                    child22.transform.parent = child2.transform;

                                }
                                child2.transform.parent = child.transform;
                            }
                            // A HandleCube among the zone's parts is not resized. It is detached,
                            // HandleBase is called on a newly added Handle component with "H1",
                            // the cube's handleLocation, three 0.02f sizes, 0 and the cube's
                            // GoParent, and then the cube is destroyed. Destroy takes effect after
                            // the current update, so the cube still exists for the rest of this
                            // call.
                            if (child2.name == "HandleCube")
                            {
                                GameObject subPanel = child2.GetComponent<Panel>().GoParent;
                                print(subPanel.name);
                                child2.transform.parent = null;
                                gameObject.AddComponent<Handle>().HandleBase("H1", child2.GetComponent<Panel>().handleLocation, 0.02f, 0.02f, 0.02f, 0, subPanel);
                                Destroy(child2.gameObject);
                            }
                        }

                        // Zone1 goes back under GOPanel, which has already moved, so it keeps the
                        // world position and scale set above.
                        child.transform.parent = GOPanel.transform;
                        print("VM");
                    }
                    // Zone2 shrinks by moveDis with its centre moving moveDis/2, so its left edge
                    // follows the panel and its right edge stays. A Zone2 from 1.0 to 1.6 with
                    // moveDis 0.1 becomes 1.1 to 1.6.
                    if (child.name == "Zone2")
                    {
                        Transform[] children2 = child.GetComponentsInChildren<Transform>(true);
                        child.DetachChildren();
                        child.localScale = new Vector3(child.transform.localScale.x - moveDis, child.transform.localScale.y, child.transform.localScale.z);
                        child.position = new Vector3(child.transform.position.x + (moveDis / 2), child.transform.position.y, child.transform.position.z);
                        child.GetComponent<Panel>().panelW = child.GetComponent<Panel>().panelW - moveDis;
                        child.GetComponent<Panel>().W = child.GetComponent<Panel>().panelW;

                        foreach (Transform child2 in children2)
                        {

                            if (child2.tag == "Door")
                            {
                                // D2L/D2Li shrink by moveDis/2 and shift by 3·moveDis/4. With
                                // moveDis 0.1, a door from 0 to 0.3 becomes 0.1 to 0.35, so its
                                // left end follows the zone's moved edge.
                                if (child2.name == "D2Li" || child2.name == "D2L")
                                {
                                    child2.transform.localScale = new Vector3(child2.GetComponent<Renderer>().bounds.size.x - (moveDis / 2), child2.transform.localScale.y, child2.transform.localScale.z);
                                    child2.transform.position = new Vector3(child2.transform.position.x + (moveDis / 4) + (moveDis / 2), child2.transform.position.y, child2.transform.position.z);
                                }
                                // D2R/D2Ri shrink by moveDis/2 and shift by moveDis/4, keeping
                                // their right end: 0.3 to 0.6 becomes 0.35 to 0.6, meeting the
                                // left door at 0.35.
                                if (child2.name == "D2Ri" || child2.name == "D2R")
                                {
                                    child2.transform.localScale = new Vector3(child2.GetComponent<Renderer>().bounds.size.x - (moveDis / 2), child2.transform.localScale.y, child2.transform.localScale.z);
                                    child2.transform.position = new Vector3(child2.transform.position.x + (moveDis / 4), child2.transform.position.y, child2.transform.position.z);
                                }
                                // Any other door in Zone2 loses the whole moveDis, with its centre
                                // moving moveDis/2, so its right end stays.
                                if (child2.name != "D2Ri" && child2.name != "D2R" && child2.name != "D2Li" && child2.name != "D2L")
                                {
                                    child2.transform.localScale = new Vector3(child2.GetComponent<Renderer>().bounds.size.x - (moveDis), child2.transform.localScale.y, child2.transform.localScale.z);
                                    child2.transform.position = new Vector3(child2.transform.position.x + (moveDis / 2), child2.transform.position.y, child2.transform.position.z);
                                }
                                child2.transform.parent = child.transform;
                            }

                            // DR/DRB in Zone2 mirror the narrowing pattern: DRVL moves by moveDis,
                            // DRVR stays, and the front parts, BDR with its grooves and the body
                            // narrow by moveDis with a moveDis/2 shift.
                            if (child2.name == "DR" || child2.name == "DRB")//zone 2
                            {
                                print("Zone2-DR");
                                Transform[] children3 = child2.GetComponentsInChildren<Transform>(true);
                                child2.transform.DetachChildren();
                                foreach (Transform child22 in children3)
                                {
                                    // Each side keeps its own thickness, as in the other
                                    // shrinking zone.
                                    float widthSubBreak = child22.transform.localScale.x;


                                    if (child22.name == "DRVL")
                                    {
                                        child22.transform.localScale = new Vector3(widthSubBreak, child22.transform.localScale.y, child22.transform.localScale.z);
                                        child22.transform.position = new Vector3(child22.transform.position.x + moveDis, child22.transform.position.y, child22.transform.position.z);
                                    }
                                    if (child22.name == "DRVR")
                                    {
                                        child22.transform.localScale = new Vector3(widthSubBreak, child22.transform.localScale.y, child22.transform.localScale.z);
                                        child22.transform.position = new Vector3(child22.transform.position.x, child22.transform.position.y, child22.transform.position.z);
                                    }

                                    if (child22.name == "DRFT" || child22.name == "DRFB")
                                    {
                                        child22.transform.localScale = new Vector3(child22.GetComponent<Renderer>().bounds.size.x - moveDis, child22.transform.localScale.y, child22.transform.localScale.z);
                                        child22.transform.position = new Vector3(child22.transform.position.x + moveDis / 2, child22.transform.position.y, child22.transform.position.z);
                                        child22.GetComponent<Panel>().panelW = child22.GetComponent<Panel>().panelW - moveDis;
                                    }

                                    if (child22.name == "BDR")
                                    {//ranh trai BDR
                                        Transform[] children9 = child22.GetComponentsInChildren<Transform>(true);
                                        foreach (Transform child10 in children9)
                                        {
                                            if (child10.name == "camRanhRightDR" || child10.name == "camRanhLeftDR"
                                                || child10.name == "camRanhTopDR" || child10.name == "camRanhBottomDR")
                                            {
                                                child10.parent = null;

                                            }

                                        }
                                        child22.transform.localScale = new Vector3(child22.GetComponent<Renderer>().bounds.size.x - moveDis, child22.transform.localScale.y, child22.transform.localScale.z);
                                        child22.transform.position = new Vector3(child22.transform.position.x + moveDis / 2, child22.transform.position.y, child22.transform.position.z);

                                        foreach (Transform child10 in children9)
                                        {
                                            if (child10.name == "camRanhLeftDR")
                                            {
                                                child10.transform.position = new Vector3(child10.transform.position.x + moveDis, child10.transform.position.y, child10.transform.position.z);
                                            }
                                            if (child10.name == "camRanhTopDR" || child10.name == "camRanhBottomDR")
                                            {
                                                child10.transform.localScale = new Vector3(child10.GetComponent<Renderer>().bounds.size.x - moveDis, child10.transform.localScale.y, child10.transform.localScale.z);
                                                child10.transform.position = new Vector3(child10.transform.position.x + moveDis / 2, child10.transform.position.y, child10.transform.position.z);
                                                child10.GetComponent<Panel>().panelW = child10.GetComponent<Panel>().panelW - moveDis;
                                            }
                                            child10.parent = child10.GetComponent<Panel>().GoParent.transform;
                                        }
                                    }

                                    if (child22.name == "DR" || child22.name == "DRB")
                                    {
                                        child22.transform.localScale = new Vector3(child22.GetComponent<Renderer>().bounds.size.x - moveDis, child22.transform.localScale.y, child22.transform.localScale.z);
                                        child22.transform.position = new Vector3(child22.transform.position.x + (moveDis / 2), child22.transform.position.y, child22.transform.position.z);
                                    }
                            
                                    child22.transform.parent = child2.transform;
                                }
                                child2.transform.parent = child.transform;
                            }
                            // Handles in Zone2 are replaced through HandleBase in the same way as
                            // in Zone1, and the old cube is destroyed.
                            if (child2.name == "HandleCube")
                            {
                                GameObject subPanel = child2.GetComponent<Panel>().GoParent;
                                print(subPanel.name);
                                child2.transform.parent = null;
                                gameObject.AddComponent<Handle>().HandleBase("H1", child2.GetComponent<Panel>().handleLocation, 0.02f, 0.02f, 0.02f, 0, subPanel);
                                Destroy(child2.gameObject);
                            }
                        }

                        child.transform.parent = GOPanel.transform;
                    }
                    // Any Cam-tagged object in GOPanel's subtree moves by the full moveDis and
                    // goes straight under GOPanel, whatever its parent was before.
                    if (child.tag == "Cam")
                    {

                        child.transform.position = new Vector3(child.transform.position.x + (moveDis), child.transform.position.y, child.transform.position.z);
                        child.transform.parent = GOPanel.transform;
                    }
                    
                    
                }
                // A final pass puts every groove in GOPanel's snapshot under its Panel's GoParent,
                // whatever parent the zone loops left it with.
                foreach (Transform child in children1)
                {
                    if(child.name == "camRanhLeftDR" || child.name == "camRanhRightDR" || child.name == "camRanhTopDR" || child.name == "camRanhBottomDR")
                    {
                        child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                    }
                }

                    // GOPanel goes back under GO at its new x; the module is still turned at this
                    // point.
                    GOPanel.transform.parent = GO.transform;
            }
            // addPanelData runs for every object in the module snapshot once all moves are done,
            // so it sees the final transforms. Every object in the snapshot is expected to carry a
            // Panel, because GetComponent<Panel>() is used here without a check.
            foreach (Transform child8 in childrenPanel)
            {
                Panel.addPanelData(child8.gameObject, child8.GetComponent<Panel>().GoParent);
            }
            MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
        }
        // Block move: every part of the selected block on layer 9 is detached, shifted by moveX in
        // world X and hung back under its GoParent. Parts on other layers are not shifted
        // directly.
        if (MAIN._issellectedBLOCK)
        {
            print("select block move");
            GameObject GOsellecBlock = MAIN.GOsellectedBlock;
            Transform[] childrenPanel = GOsellecBlock.GetComponentsInChildren<Transform>(true);
            foreach (Transform child2 in childrenPanel)
            {
                if (child2.gameObject.layer == 9)
                {
                    print(child2.name);
                    child2.transform.parent = null;
                    // Example: a part at x 0.5 with txt "-100" ends at 0.4.
                    float oldPosXBlock = child2.transform.position.x;
                    float moveX = float.Parse(txt) / 1000;
                    print(" oldPosXBlock =" + oldPosXBlock);
                    print(" moveX =" + moveX);
                    child2.transform.position = new Vector3(oldPosXBlock + moveX, child2.transform.position.y, child2.transform.position.z);
                    child2.transform.parent = child2.GetComponent<Panel>().GoParent.transform;
                    print(child2.GetComponent<Panel>().GoParent.name);
                }
            }
        }
        // The section moves only for a nonzero value. It is shifted in world X, and addPanelData
        // receives the section as both of its arguments.
        if(MAIN._issellectedSection && float.Parse(txt) != 0)
        {
            GO = MAIN.SECTIONsellected;
            float moveX = float.Parse(txt) / 1000;

            GO.transform.position = new Vector3(GO.transform.position.x + moveX, GO.transform.position.y, GO.transform.position.z);
            Panel.addPanelData(GO.gameObject, GO);
        }
    }
    /// <summary>
    /// Resizes doors whose edge lies on the selected divider before the divider moves. A door whose
    /// left edge is inside the divider shrinks by k, and one whose right edge is inside grows by k.
    /// In both cases the centre moves by k/2, so the far edge stays fixed. It only acts when the
    /// selected panel is named "VM"; doors in its own zones are left to SubmitName's zone branches.
    /// </summary>
    public void ChangeDoorWhenMoveVM(float k)
    {

        if (MAIN._issellectedPanel && MAIN._issellected && MAIN.PANELsellected.name == "VM")
        {                                 
            GameObject GOsellectedPanel = MAIN.PANELsellected;
            // The panel's edges come from its Panel H and W, not from its scale, and are read
            // before any door changes.
            float yUpVM = GOsellectedPanel.transform.position.y + (GOsellectedPanel.GetComponent<Panel>().H / 2);
            float yDownVM = GOsellectedPanel.transform.position.y - (GOsellectedPanel.GetComponent<Panel>().H / 2);
            float xRightVM = GOsellectedPanel.transform.position.x + (GOsellectedPanel.GetComponent<Panel>().W / 2);
            float xLeftVM = GOsellectedPanel.transform.position.x - (GOsellectedPanel.GetComponent<Panel>().W / 2);
            // Doors are looked for across the whole selected module, inactive ones included.
            Transform[] childrenPanel = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);  
            foreach (Transform child2 in childrenPanel)
            {
                
                // An IndexOf below 0 means the door is not under the selected panel. The panel's
                // subtree is collected again for each Door-tagged child tested.
                if(child2.tag == "Door" && System.Array.IndexOf(GOsellectedPanel.GetComponentsInChildren<Transform>(true), child2) < 0)
                {
                    // Door edges also come from Panel H and W, so a door whose W does not match
                    // its actual scale is measured by W.
                    float yUpDoor = child2.transform.position.y + (child2.GetComponent<Panel>().H / 2);
                    float yDownDoor = child2.transform.position.y - (child2.GetComponent<Panel>().H / 2);
                    float xRightDoor = child2.transform.position.x + (child2.GetComponent<Panel>().W / 2);
                    float xLeftDoor = child2.transform.position.x - (child2.GetComponent<Panel>().W / 2);
                    // The door's left edge is inside the panel span, with 0.003 of slack past the
                    // right edge: for a panel from 0.99 to 1.01, a left edge at 1.012 still
                    // counts. Such a door lies to the right of the panel, so its left edge follows
                    // the move.
                    if(xLeftDoor >= xLeftVM && xLeftDoor <= xRightVM +0.003f)
                    {
                        float doorWidthX = child2.GetComponent<Panel>().W;
                        float doorWidthY = child2.GetComponent<Panel>().H;
                        Vector3 doorLocation = child2.transform.position;
                        print("IN2");
                        Transform[] children7 = child2.GetComponentsInChildren<Transform>(true);
                        // The door's children and the door itself are detached, so the new X scale
                        // is its world width and the handle is not stretched with it.
                        child2.transform.DetachChildren();
                        child2.transform.parent = null;
                        // The width becomes W - k and the centre moves k/2. With W 0.4 and k 0.05,
                        // the left edge moves right by 0.05 and the right edge stays.
                        child2.transform.localScale = new Vector3(doorWidthX - k, child2.transform.localScale.y, child2.transform.localScale.z);
                        child2.transform.position = new Vector3(child2.transform.position.x + (k / 2), child2.transform.position.y, child2.transform.position.z);
                        child2.GetComponent<Panel>().panelW = child2.GetComponent<Panel>().panelW - k;
                        child2.GetComponent<Panel>().W = child2.GetComponent<Panel>().panelW;
                        foreach (Transform child5 in children7)
                        {
                            if (child5.name == "HandleCube")
                            {
                                child5.transform.parent = null;
                                
                                // Handles on the left of the door move by k with the moved edge,
                                // and centred ones by k/2 to stay centred; any other
                                // handleLocation keeps its place.
                                if (child2.GetComponent<Panel>().handleLocation == "UpLeft" || child2.GetComponent<Panel>().handleLocation == "CenterLeft" || child2.GetComponent<Panel>().handleLocation == "DownLeft")
                                {
                                    child5.transform.position = new Vector3(child5.transform.position.x + k, child5.transform.position.y, child5.transform.position.z);
                                    print("handle");
                                }
                                if(child2.GetComponent<Panel>().handleLocation =="Center" || child2.GetComponent<Panel>().handleLocation == "CenterTop" || child2.GetComponent<Panel>().handleLocation == "CenterBottom")
                                {
                                    child5.transform.position = new Vector3(child5.transform.position.x + k/2, child5.transform.position.y, child5.transform.position.z);
                                }

                                // The handle and then the door go back under the GoParent stored
                                // on their Panel.
                                child5.transform.parent = child5.GetComponent<Panel>().GoParent.transform;
                            }
                        }
                        
                        child2.transform.parent = child2.GetComponent<Panel>().GoParent.transform;
                    }
                    // The door's right edge is inside the span, with 0.003 of slack before the
                    // left edge, so the door sits to the left of the panel and widens by k,
                    // keeping its left edge. With W 0.4 and k 0.05, the width becomes 0.45 and the
                    // centre moves 0.025.
                    if(xRightDoor >= xLeftVM-0.003f && xRightDoor <= xRightVM  )
                    {
                        float doorWidthX = child2.GetComponent<Panel>().W;
                        float doorWidthY = child2.GetComponent<Panel>().H;
                        Vector3 doorLocation = child2.transform.position;
                        print("IN3");
                        Transform[] children7 = child2.GetComponentsInChildren<Transform>(true);
                        child2.transform.DetachChildren();
                        child2.transform.parent = null;
                        child2.transform.localScale = new Vector3(doorWidthX + k, child2.transform.localScale.y, child2.transform.localScale.z);
                        child2.transform.position = new Vector3(child2.transform.position.x + (k / 2), child2.transform.position.y, child2.transform.position.z);
                        child2.GetComponent<Panel>().panelW = child2.GetComponent<Panel>().panelW + k;
                        child2.GetComponent<Panel>().W = child2.GetComponent<Panel>().panelW;
                        foreach (Transform child5 in children7)
                        {
                            if (child5.name == "HandleCube")
                            {
                                child5.transform.parent = null;
                                // Here right-side handles move by k with the moved edge and
                                // centred ones by k/2, while left-side handles stay put.
                                if (child2.GetComponent<Panel>().handleLocation == "UpRight" || child2.GetComponent<Panel>().handleLocation == "CenterRight" || child2.GetComponent<Panel>().handleLocation == "DownRight")
                                {
                                    child5.transform.position = new Vector3(child5.transform.position.x + k, child5.transform.position.y, child5.transform.position.z);
                                    print("handle");
                                }
                                if (child2.GetComponent<Panel>().handleLocation == "Center" || child2.GetComponent<Panel>().handleLocation == "CenterTop" || child2.GetComponent<Panel>().handleLocation == "CenterBottom")
                                {
                                    child5.transform.position = new Vector3(child5.transform.position.x + k / 2, child5.transform.position.y, child5.transform.position.z);
                                }
                                child5.transform.parent = child5.GetComponent<Panel>().GoParent.transform;
                            }
                        }
                        child2.transform.parent = child2.GetComponent<Panel>().GoParent.transform;
                    }
                }
                
            }
        }
    }
}
