/*
 * Moves the current selection up or down by the number typed into an InputField, reading the
 * selection from MAIN's static flags and objects. Start binds MoveY to the field's end-of-edit
 * event. MoveY saves an undo step and then either hands selected panels named HM to ChangeModulH
 * or calls SubmitName. SubmitName runs separate checks for a plain object, a panel inside a
 * module, a PG frame, a block and a section, so one edit can match more than one of them. The
 * panel case takes the module's rotation off, resizes the pieces touching the moved panel, records
 * panel data and then puts the rotation back.
 */
using UnityEngine;
using UnityEngine.UI;

public class infYchange : MonoBehaviour
{
    /// <summary>
    /// Static and shared by all instances; holds the object being moved by the current call.
    /// </summary>
    static GameObject GO;

    /// <summary>
    /// Y position of the plain object before its last move; only the first branch of SubmitName
    /// writes it.
    /// </summary>
    public float oldPosY;
    /// <summary>
    /// Static; the selected panel inside the module, used by the HM and Drawer cases.
    /// </summary>
    static GameObject GOPanel;

    /// <summary>
    /// Static, so it refers to the InputField of the last instance with an InputField to run Start.
    /// </summary>
    static public InputField infY;
    /// <summary>
    /// Offset used in the panel and PG frame branches: the typed value divided by 1000, so typing
    /// 50 gives 0.05.
    /// </summary>
    public float moveDis;
        void Start()
        {
        if (gameObject.GetComponent<InputField>() == null) return; // added as a helper elsewhere: keep the field
        infY = this.gameObject.GetComponent<InputField>();
            InputField mainInputField = this.gameObject.GetComponent<InputField>();
            // Assigning a new SubmitEvent to onEndEdit drops any listeners on the old one, so
            // MoveY is left as the only handler.
            InputField.SubmitEvent se = new InputField.SubmitEvent();
            se.AddListener(MoveY);
            mainInputField.onEndEdit = se;
        }
    public void MoveY(string txt)
    {

        // Each edit adds a fresh UndoRedo component to this GameObject and calls SaveStackUndo
        // before any transform is changed.
        this.gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        // Panels named HM go to ChangeModulH.HMmoveY with the value already divided by 1000.
        // SubmitName checks the HM tag instead, so through MoveY its HM handling runs only for
        // HM-tagged panels with some other name.
        if (MAIN._issellectedPanel && MAIN.PANELsellected.name == "HM")
        {
            this.gameObject.AddComponent<ChangeModulH>().HMmoveY(float.Parse(txt) / 1000);
        }
        else
        {
            SubmitName(txt);
        }





    }
        /// <summary>
        /// Expects txt to be numeric for float.Parse. The ifs below are not chained with else, so a
        /// selection that matches several of them is moved by each one.
        /// </summary>
        public void SubmitName(string txt)
        {
        //luu y cac truong hop : block , panel, fasad,section
        //fasad
        if (MAIN._issellected && MAIN._issellectedPanel == false && MAIN._issellectedDoor == false && MAIN._issellectedBLOCK == false && MAIN.FRAMEsellected.name != "PG")
        {
            // Plain object case: something is selected, it is not a panel, door or block, and the
            // selected frame is not named PG. Example: y 1.2 and text 300 give y 1.5.
            GO = MAIN.GOsellected;

            oldPosY = GO.transform.position.y;
            float moveY = float.Parse(txt) / 1000;

            GO.transform.position = new Vector3(GO.transform.position.x, oldPosY + moveY, GO.transform.position.z);
        }
        //panel
        if (MAIN._issellectedPanel && MAIN._issellected)
        {
            // Panel case; moveDis is the signed distance the panel travels, e.g. text -20 gives
            // -0.02.
            moveDis = float.Parse(txt) / 1000;
            // Takes the module's rotation about the vertical axis off first, so the x and y
            // comparisons below work in the module's unrotated frame. The matching Rotate at the
            // end of this branch restores it, so the two calls must stay paired.
            MAIN.GOsellected.transform.Rotate(Vector3.down, -MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
            GO = MAIN.GOsellected;
            GOPanel = MAIN.PANELsellected;

            // Snapshot of the whole module, inactive objects included, taken before any
            // reparenting; the addPanelData pass at the end also walks it.
            Transform[] GOChild = GO.GetComponentsInChildren<Transform>(true);
            // HM case: the selected panel moves by moveDis, and pieces touching it above or below
            // are resized to follow.
            if (GOPanel.tag == "HM")
            {
                // The panel is detached from the module before its neighbours are edited and goes
                // back under GO only after its own move.
                GOPanel.transform.parent = null;

                foreach (Transform child in GOChild)
                {
                    if (child.tag == "VM")
                    {
                        // The bounds below treat localScale as the piece's size, which matches its
                        // world scale once it has no parent.
                        child.parent = null;
                        float VMdown = child.transform.position.y - child.transform.localScale.y / 2;
                        float VMup = child.transform.position.y + child.transform.localScale.y / 2;
                        float Pup = GOPanel.transform.position.y + GOPanel.transform.localScale.y / 2;
                        float Pdown = GOPanel.transform.position.y - GOPanel.transform.localScale.y / 2;
                        float Pleft = GOPanel.transform.position.x - GOPanel.transform.localScale.x / 2;
                        float Pright = GOPanel.transform.position.x + GOPanel.transform.localScale.x / 2;
                        // Top is the gap from the panel's top to the VM's bottom, and Bot is the
                        // gap from the panel's bottom to the VM's top. A gap within 0.0002 counts
                        // as touching. Both are computed before either resize.
                        float Top = VMdown - Pup;
                        float Bot = VMup - Pdown;
                        // Only VMs whose centre lies strictly between the panel's left and right
                        // edges are adjusted.
                        if (child.transform.position.x > Pleft)
                        { if (child.transform.position.x < Pright)
                            {
                                // VM below the panel: its height grows by moveDis and its centre
                                // rises by half that, so its bottom stays and its top follows the
                                // panel. Example: a VM spanning 0 to 1 with moveDis 0.1 becomes
                                // height 1.1 centred at 0.55, spanning 0 to 1.1.
                                if (Bot >= -0.0002f && Bot <= 0.0002f)
                                {
                                    print("VMin");
                                    child.transform.localScale = new Vector3(child.transform.localScale.x, child.transform.localScale.y + moveDis, child.transform.localScale.z);
                                    child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y + moveDis / 2, child.transform.position.z);
                                    print("VM check1");
                                    // panelH and H are kept equal to the new height.
                                    child.GetComponent<Panel>().panelH = child.GetComponent<Panel>().panelH + moveDis;
                                    child.GetComponent<Panel>().H = child.GetComponent<Panel>().panelH;

                                }
                                // VM above the panel: its height shrinks by moveDis and its centre
                                // rises by half that, so its top stays and its bottom follows the
                                // panel.
                                if (Top >= -0.0002f && Top <= 0.0002f)
                                {
                                    child.transform.localScale = new Vector3(child.transform.localScale.x, child.transform.localScale.y - moveDis, child.transform.localScale.z);
                                    child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y + moveDis / 2, child.transform.position.z);
                                    print("VM check2");
                                    child.GetComponent<Panel>().panelH = child.GetComponent<Panel>().panelH - moveDis;
                                    child.GetComponent<Panel>().H = child.GetComponent<Panel>().panelH;
                                }
                                
                            }
                        }
                        // Each VM goes back under GO, whether or not it was resized.
                        child.transform.parent = GO.transform;
                    }

                    if (child.tag == "HM")
                    {
                        // Other HM pieces in the same column: x must match exactly, and the
                        // differing y check excludes the selected panel, which is also in the
                        // snapshot.
                        if (child.transform.position.x == GOPanel.transform.position.x)
                        {
                            if (child.transform.position.y != GOPanel.transform.position.y)
                            {
                                print("HM other");
                                Transform[] HMOChlid = child.GetComponentsInChildren<Transform>(true);
                                // Only direct children are detached, so the loop edits those whose
                                // parent is now null and skips deeper descendants, which keep
                                // their parents.
                                child.transform.DetachChildren();

                                foreach (Transform HM in HMOChlid)
                                {
                                    if (HM.parent != null) continue;
                                    float HMdown = HM.transform.position.y - HM.transform.localScale.y / 2;
                                    float HMup = HM.transform.position.y + HM.transform.localScale.y / 2;
                                    float Pup = GOPanel.transform.position.y + GOPanel.transform.localScale.y / 2;
                                    float Pdown = GOPanel.transform.position.y - GOPanel.transform.localScale.y / 2;
                                    float Top = HMdown - Pup;
                                    float Bot = HMup - Pdown;
                                    // Same touching test as for VMs, but on y only with no x range
                                    // check. A piece below grows and one above shrinks, and both
                                    // have their centre raised by moveDis/2.
                                    if (Bot >= -0.0002f && Bot <= 0.0002f)
                                    {
                                        HM.transform.localScale = new Vector3(HM.transform.localScale.x, HM.transform.localScale.y + moveDis, HM.transform.localScale.z);
                                        HM.transform.position = new Vector3(HM.transform.position.x, HM.transform.position.y + moveDis / 2, HM.transform.position.z);
                                        HM.GetComponent<Panel>().panelH = HM.GetComponent<Panel>().panelH + moveDis;
                                        HM.GetComponent<Panel>().H = HM.GetComponent<Panel>().panelH;
                                    }
                                    if (Top >= -0.0002f && Top <= 0.0002f)
                                    {
                                        HM.transform.localScale = new Vector3(HM.transform.localScale.x, HM.transform.localScale.y - moveDis, HM.transform.localScale.z);
                                        HM.transform.position = new Vector3(HM.transform.position.x, HM.transform.position.y + moveDis / 2, HM.transform.position.z);
                                        HM.GetComponent<Panel>().panelH = HM.GetComponent<Panel>().panelH - moveDis;
                                        HM.GetComponent<Panel>().H = HM.GetComponent<Panel>().panelH;
                                    }
                                    // Each detached child is returned to this HM.
                                    HM.transform.parent = child.transform;
                                }
                            }
                        }
                    }   



                }
                // The panel's descendants are snapshotted and its direct children detached before
                // it moves, so they stay where they were and are placed one by one below.
                Transform[] GOPchild = GOPanel.GetComponentsInChildren<Transform>(true);
                GOPanel.transform.DetachChildren();
                GOPanel.transform.position = new Vector3(GOPanel.transform.position.x, GOPanel.transform.position.y + moveDis, GOPanel.transform.position.z);

                foreach (Transform child in GOPchild)
                {
                    // Cam and CamClone pieces move by the full moveDis, leave their own children
                    // behind, and go under their GoParent rather than the panel.
                    if (child.tag == "Cam" || child.tag == "CamClone")
                    {
                        child.parent = null;
                        child.DetachChildren();
                        child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y + moveDis, child.transform.position.z);
                        child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                    }

                    //Zone
                    if (child.name == "Zone1")
                    {
                        // Zone1 grows by moveDis with its bottom fixed, so its top edge follows
                        // the panel. Its direct children are detached first so they are not
                        // stretched with it.
                        Transform[] Zchild = child.GetComponentsInChildren<Transform>(true);
                        child.DetachChildren();

                        child.transform.localScale = new Vector3(child.transform.localScale.x, child.transform.localScale.y + moveDis, child.transform.localScale.z);
                        child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y + moveDis / 2, child.transform.position.z);
                        child.GetComponent<Panel>().panelH = child.GetComponent<Panel>().panelH + moveDis;
                        child.GetComponent<Panel>().H = child.GetComponent<Panel>().panelH;
                        foreach (Transform childZ in Zchild)
                        {
                            if (childZ.tag == "Door")
                            {
                                // The door's height is rebuilt from its renderer's world bounds
                                // plus moveDis, and then it returns under the zone.
                                childZ.transform.localScale = new Vector3(childZ.transform.localScale.x, childZ.GetComponent<Renderer>().bounds.size.y + moveDis, childZ.transform.localScale.z);
                                childZ.transform.position = new Vector3(childZ.transform.position.x, childZ.transform.position.y + moveDis / 2, childZ.transform.position.z);
                                childZ.transform.parent = child.transform;
                            }
                            if (childZ.name == "HandleCube")
                            {
                                
                                // Handles are not moved. A new one is built through
                                // Handle.HandleBase at the stored handleLocation under the cube's
                                // GoParent, and the old cube is destroyed.
                                GameObject Zparent = childZ.GetComponent<Panel>().GoParent;
                                print(Zparent.name);
                                childZ.transform.parent = null;
                                this.gameObject.AddComponent<Handle>().HandleBase("H1", childZ.GetComponent<Panel>().handleLocation, 0.02f, 0.02f, 0.02f, 0f, Zparent);
                                Destroy(childZ.gameObject);
                            }
                            if (childZ.tag == "Drawer")
                            {
                                // Zone1 drawers keep their position and go back under their
                                // ZoneParent.
                                childZ.transform.parent = childZ.GetComponent<Panel>().ZoneParent.transform;
                            }
                        }
                        // The zone returns under the panel, which has already moved.
                        child.transform.parent = GOPanel.transform;
                    }
                    //Zone2
                    if (child.name == "Zone2")
                    {
                        // Zone2 shrinks by moveDis with its top fixed, so its bottom edge follows
                        // the panel.
                        Transform[] Zchild = child.GetComponentsInChildren<Transform>(true);
                        child.DetachChildren();
                        child.transform.localScale = new Vector3(child.transform.localScale.x, child.transform.localScale.y - moveDis, child.transform.localScale.z);
                        child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y + moveDis / 2, child.transform.position.z);
                        child.GetComponent<Panel>().panelH = child.GetComponent<Panel>().panelH - moveDis;
                        child.GetComponent<Panel>().H = child.GetComponent<Panel>().panelH;

                        foreach (Transform childZ in Zchild)
                        {
                            if (childZ.tag == "Door")
                            {
                                // Doors shrink to match, again taking their starting height from
                                // the renderer bounds.
                                childZ.transform.localScale = new Vector3(childZ.transform.localScale.x, childZ.GetComponent<Renderer>().bounds.size.y - moveDis, childZ.transform.localScale.z);
                                childZ.transform.position = new Vector3(childZ.transform.position.x, childZ.transform.position.y + moveDis / 2, childZ.transform.position.z);
                                childZ.transform.parent = child.transform;
                            }
                            if (childZ.name == "HandleCube")
                            {
                                GameObject Zparent = childZ.GetComponent<Panel>().GoParent;
                                print(Zparent.name);
                                childZ.transform.parent = null;
                                this.gameObject.AddComponent<Handle>().HandleBase("H1", childZ.GetComponent<Panel>().handleLocation, 0.02f, 0.02f, 0.02f, 0f, Zparent);
                                Destroy(childZ.gameObject);
                            }
                            if (childZ.tag == "Drawer")
                            {
                                // Unlike Zone1 drawers, Zone2 drawers are lifted by the full
                                // moveDis before returning to their ZoneParent.
                                childZ.transform.position = new Vector3(childZ.transform.position.x, childZ.transform.position.y + moveDis, childZ.transform.position.z);
                                childZ.transform.parent = childZ.GetComponent<Panel>().ZoneParent.transform;
                            }
                        }
                        child.transform.parent = GOPanel.transform;
                    }
                }
                // The panel goes back under GO only after all its parts are placed.
                GOPanel.transform.parent = GO.transform;
            }
            //Drawer
            print("Drawer1");
            // This check also runs after the HM case. A selected drawer moves by moveDis under its
            // ZoneParent, and its Panel.dis grows by the same amount: dis 0.1 with moveDis 0.05
            // gives 0.15.
            if (GOPanel.tag == "Drawer")
            {
                print("Drawer2");
                GOPanel.transform.parent = null;
                GOPanel.transform.position = new Vector3(GOPanel.transform.position.x, GOPanel.transform.position.y + moveDis, GOPanel.transform.position.z);
                GOPanel.transform.parent = GOPanel.GetComponent<Panel>().ZoneParent.transform;
                GOPanel.GetComponent<Panel>().dis = GOPanel.GetComponent<Panel>().dis + moveDis;
            }

            // Records panel data, with its GoParent, for every object in the snapshot taken before
            // the edits; each one needs a Panel component.
            foreach (Transform t in GOChild)
            {
                Panel.addPanelData(t.gameObject, t.GetComponent<Panel>().GoParent);
            }

            // Puts back the module rotation taken off at the start of this branch.
            MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
        }
        //frame   fasad
        if (MAIN._issellectedFrame && MAIN.FRAMEsellected.name == "PG")
        {
            // PG frame case: the frame moves by moveDis in world space and is then placed under
            // its GoParent. Assigning a parent keeps the world position, so the move survives the
            // reparenting.
            GameObject parentgoph = MAIN.FRAMEsellected.gameObject;
            moveDis = float.Parse(txt) / 1000;

            parentgoph.transform.parent = null;

            parentgoph.transform.position = new Vector3(parentgoph.transform.position.x, parentgoph.transform.position.y + moveDis, parentgoph.transform.position.z);
            parentgoph.transform.parent = parentgoph.GetComponent<Panel>().GoParent.transform;
        }
        // block
        if (MAIN._issellectedBLOCK)
        {
            Transform[] BLchild;
            GameObject GOph = MAIN.GOsellectedBlock;
            // Block case: each descendant on layer 9, inactive ones and the block itself included,
            // is lifted by the typed value divided by 1000 and put under its GoParent.
            BLchild = GOph.GetComponentsInChildren<Transform>(true);
            foreach (Transform child in BLchild)
            {
                if (child.gameObject.layer == 9)
                {
                    print(child.name);
                    float MOve_Y = float.Parse(txt) / 1000;
                    child.parent = null;
                    float pos_y = child.transform.position.y;
                    child.transform.position = new Vector3(child.transform.position.x, pos_y + MOve_Y, child.transform.position.z);
                    child.parent = child.GetComponent<Panel>().GoParent.transform;
                }
            }
        }
       //section 
        if (MAIN._issellectedSection && float.Parse(txt) != 0)
        {
            // A zero value skips the section case. Otherwise the section moves and its panel data
            // is recorded with the section itself as parent.
            GO = MAIN.SECTIONsellected;
            float moveY = float.Parse(txt) / 1000;
            GO.transform.position = new Vector3(GO.transform.position.x, GO.transform.position.y + moveY, GO.transform.position.z);
            Panel.addPanelData(GO.gameObject, GO);
        }
    }

 }
