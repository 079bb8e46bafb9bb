/*
 * Moves a selected divider panel of the selected cabinet by a distance typed into an InputField,
 * and makes the parts around it follow so they stay in contact. Start binds the field's
 * end-of-edit event to MoveHM_VM. MoveVM and MoveVMnew take the same kind of string but act only
 * on a VM-tagged divider. Each method reads the selection from MAIN, turns the text into moveDis,
 * unparents the parts it changes, resizes every part whose edge lies within 0.0002 of a divider
 * face, moves the divider and its two zones, and then parents everything again. Parts are told
 * apart by tag (HM, VM, Cam, Door) and by name (Zone1, Zone2, DR, DRB, HandleCube and the drawer
 * pieces), and GOPanel is static, so all instances share the last selected divider.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Meant for a GameObject that carries an InputField. The Move methods never read the field; they
/// work only on MAIN's selection and the scene objects under it.
/// </summary>
public class infDischange : MonoBehaviour
{
    /// <summary>
    /// Static, so it is shared by every instance. Each Move method overwrites it with
    /// MAIN.PANELsellected at the start of a call, and the last call in any instance decides its
    /// value.
    /// </summary>
    static GameObject GOPanel;

    /// <summary>
    /// The selected cabinet root, taken from MAIN.GOsellected. Neighbours of the divider are
    /// searched for in its subtree, and the divider and the neighbours are parented back under it
    /// or under their recorded GoParent.
    /// </summary>
    GameObject GO;

    /// <summary>
    /// Set by Start to the InputField on this GameObject. Because the field is static, with several
    /// instances it holds the field of whichever instance ran Start last.
    /// </summary>
    public static InputField infDis;
    public static InputField infPanelW;
    public static InputField infPanelH;
    public static InputField infPanelD;

    /// <summary>
    /// moveDis is the signed distance of the current move, in the same units as the scene
    /// positions. It is the typed text divided by 1000, so "25" gives 0.025, and "-25" moves
    /// everything the other way through the same formulas.
    /// </summary>
    public float d, oldD, moveDis;

    /// <summary>
    /// Default thickness. MoveHM_VM overwrites it with the selected panel's panelT. The drawer
    /// loops keep each side's own thickness in their local t.
    /// </summary>
    float t = 0.018f;

    // Use this for initialization
    void Start()
    {
        if (gameObject.GetComponent<InputField>() == null) return; // added as a helper elsewhere: keep the field
        infDis = gameObject.GetComponent<InputField>();
        InputField _if = gameObject.GetComponent<InputField>();
        // Assigning a new SubmitEvent replaces onEndEdit as a whole. Any listener wired to it
        // before Start is dropped, and MoveHM_VM becomes the only one. It runs when editing ends
        // and receives the field's text.
        InputField.SubmitEvent se = new InputField.SubmitEvent();
        se.AddListener(MoveHM_VM);
        _if.onEndEdit = se;
    }

    /// <summary>
    /// Moves the selected divider by the typed amount. An HM divider moves along y, a VM divider
    /// along x, and a panel named DR or DRB moves along y. Neighbouring panels that touch the
    /// divider are stretched or shortened so they stay in contact, and the divider's two zones are
    /// resized. Doors and drawers in the zones follow, and handle cubes are rebuilt. At the end,
    /// every zone and divider gathered at the start has its data stored again through
    /// Panel.addPanelData.
    /// </summary>
    public void MoveHM_VM(string txt)
    {
        // Nothing happens unless MAIN reports both a selected cabinet and a selected panel in it.
        // Without both flags the typed text is not even parsed.
        if (MAIN._issellectedPanel && MAIN._issellected)
        {
            GO = MAIN.GOsellected;
            GOPanel = MAIN.PANELsellected;
            t = MAIN.PANELsellected.GetComponent<Panel>().panelT;
            // float.Parse throws a FormatException for text that is not a number, such as an empty
            // field. When it throws, only GO, GOPanel and t have changed and nothing in the scene
            // has moved. For "50", moveDis becomes 0.05.
            moveDis = float.Parse(txt) / 1000;

            // The list is gathered once, before anything is unparented. It includes GO itself and
            // inactive children. It still holds the divider after the divider is unparented below,
            // so the later loops skip the divider by comparing positions.
            Transform[] tfs = GO.GetComponentsInChildren<Transform>(true);

            // HM branch. The divider moves along y by moveDis, and VM panels that end on its lower
            // or upper face change height so their ends stay on it.
            if (GOPanel.tag == "HM")
            {
                // The divider is unparented first, so its localScale.y and position are read in
                // world terms by the edge tests. It is reattached under GO only after all
                // neighbours, zones and cameras are done.
                GOPanel.transform.parent = null;
                print("MoveHM_VM1");
                foreach (Transform tf in tfs)
                {
                    // A VM neighbour is unparented so its height and centre can be read and
                    // written as world values. It goes back under GO at the end of this block
                    // whether or not it touched the divider.
                    if (tf.tag == "VM")
                    {
                        tf.parent = null;

                        // Despite the names, tfVMTop is the neighbour's lower edge and tfVMBot is
                        // its upper edge. HMTop and HMBot are the divider's upper and lower faces.
                        // The divider's faces do not change during this loop because the divider
                        // moves only after it.
                        float tfVMTop = (tf.transform.position.y) - tf.transform.localScale.y / 2;
                        float tfVMBot = (tf.transform.position.y) + tf.transform.localScale.y / 2;

                        float HMTop = (GOPanel.transform.position.y) + GOPanel.transform.localScale.y / 2;
                        float HMBot = (GOPanel.transform.position.y) - GOPanel.transform.localScale.y / 2;

                        // tempTop compares the neighbour's lower edge with the divider's upper
                        // face, and tempBot compares the neighbour's upper edge with the divider's
                        // lower face. A difference within plus or minus 0.0002 counts as touching,
                        // which absorbs small float error in positions.
                        float tempTop = tfVMTop - HMTop;
                        float tempBot = tfVMBot - HMBot;

                        // The neighbour ends just under the divider. It grows by moveDis and its
                        // centre rises by half, so its lower end stays and its upper end follows
                        // the divider. Example: a VM centred at y = 0.4 and 0.8 high spans 0 to
                        // 0.8, and a divider spanning 0.8 to 0.818 gives tempBot = 0. With moveDis
                        // = 0.05 the VM becomes 0.85 high, centred at 0.425, and spans 0 to 0.85.
                        // The divider then moves to span 0.85 to 0.868.
                        if (tempBot >= -0.0002 && tempBot <= 0.0002)
                        {
                            tf.transform.localScale = new Vector3(tf.transform.localScale.x, tf.transform.localScale.y + moveDis, tf.transform.localScale.z);

                            tf.transform.position = new Vector3(tf.transform.position.x, tf.transform.position.y + moveDis / 2, tf.transform.position.z);
                        }

                        // The neighbour starts on top of the divider. It loses moveDis and its
                        // centre rises by half, so its lower end rises with the divider and its
                        // upper end stays. Example: a VM spanning 0.818 to 1.618 with moveDis =
                        // 0.05 ends up spanning 0.868 to 1.618.
                        if (tempTop >= -0.0002 && tempTop <= 0.0002)
                        {
                            tf.transform.localScale = new Vector3(tf.transform.localScale.x, tf.transform.localScale.y - moveDis, tf.transform.localScale.z);

                            tf.transform.position = new Vector3(tf.transform.position.x, tf.transform.position.y + moveDis / 2, tf.transform.position.z);
                        }

                        tf.transform.parent = GO.transform;
                    }

                    // Past this point only HM panels are handled. VM panels were dealt with just
                    // above, and every other tag is skipped here.
                    if (tf.tag != "HM")
                    {
                        continue;
                    }
                    // When the divider sits under GO, it is still in tfs even though it has been
                    // unparented. It is recognised by having the same x and y as GOPanel and is
                    // skipped. Any other HM at exactly that x and y is skipped too.
                    if (tf.transform.position.x == GOPanel.transform.position.x && tf.transform.position.y == GOPanel.transform.position.y)
                    {
                        continue;
                    }

                    // Panels nested under another HM are tested against the divider with the same
                    // edge rule. The list is taken before DetachChildren, so each listed transform
                    // can be reattached to this HM afterwards. It also contains the HM itself.
                    Transform[] tfs2 = tf.GetComponentsInChildren<Transform>(true);

                    // Only the direct children are detached. Their localScale and position then
                    // act as world values while they are measured and resized.
                    tf.transform.DetachChildren();

                    foreach (Transform tf2 in tfs2)
                    {
                        // Same reversed naming and the same tolerance as the VM neighbours above:
                        // tfVMTop is the lower edge and tfVMBot is the upper edge of the nested
                        // panel.
                        float tfVMTop = (tf2.transform.position.y) - tf2.transform.localScale.y / 2;
                        float tfVMBot = (tf2.transform.position.y) + tf2.transform.localScale.y / 2;

                        float HMTop = (GOPanel.transform.position.y) + GOPanel.transform.localScale.y / 2;
                        float HMBot = (GOPanel.transform.position.y) - GOPanel.transform.localScale.y / 2;

                        float tempTop = tfVMTop - HMTop;
                        float tempBot = tfVMBot - HMBot;

                        // The nested panel ends under the divider, so it grows upward with it and
                        // keeps its lower end.
                        if (tempBot >= -0.0002 && tempBot <= 0.0002)
                        {
                            tf2.transform.localScale = new Vector3(tf2.transform.localScale.x, tf2.transform.localScale.y + moveDis, tf2.transform.localScale.z);

                            tf2.transform.position = new Vector3(tf2.transform.position.x, tf2.transform.position.y + moveDis / 2, tf2.transform.position.z);
                        }

                        // The nested panel starts on the divider, so it loses moveDis at its lower
                        // end and keeps its upper end.
                        if (tempTop >= -0.0002 && tempTop <= 0.0002)
                        {
                            tf2.transform.localScale = new Vector3(tf2.transform.localScale.x, tf2.transform.localScale.y - moveDis, tf2.transform.localScale.z);

                            tf2.transform.position = new Vector3(tf2.transform.position.x, tf2.transform.position.y + moveDis / 2, tf2.transform.position.z);
                        }

                        // Each listed transform goes back under the HM it was gathered from, after
                        // its size and position have been set.
                        tf2.transform.parent = tf.transform;
                    }
                }

                // The divider's whole subtree is listed, and its direct children are detached
                // before it moves. That way the children do not ride along, and each kind is moved
                // or resized on its own below.
                Transform[] tfs3 = GOPanel.transform.GetComponentsInChildren<Transform>(true);

                GOPanel.transform.DetachChildren();

                // The divider moves by the full moveDis. The zones next to it move by only half of
                // that because one end of each zone stays fixed.
                GOPanel.transform.position = new Vector3(GOPanel.transform.position.x, GOPanel.transform.position.y + moveDis, GOPanel.transform.position.z);
                print("MoveHM_VM2");
                foreach (Transform tf2 in tfs3)
                {
                    // Cameras were detached with the other children and would stay behind
                    // otherwise. They move by the same moveDis as the divider and are reattached
                    // to it.
                    if (tf2.tag == "Cam")
                    {
                        tf2.transform.position = new Vector3(tf2.transform.position.x, tf2.transform.position.y + moveDis, tf2.transform.position.z);

                        tf2.transform.parent = GOPanel.transform;
                    }

                    // Zone1 is resized as the zone whose upper edge follows the divider. It grows
                    // by moveDis with its centre raised by half, so its lower edge stays. Example:
                    // a zone 0.6 high spanning 0.2 to 0.8 becomes 0.65 high and spans 0.2 to 0.85
                    // for moveDis = 0.05.
                    if (tf2.name == "Zone1")
                    {
                        print("MoveHM_VMZone1");
                        Transform[] tfs2 = tf2.GetComponentsInChildren<Transform>(true);

                        // Zone1's direct children are detached before the zone is resized, so the
                        // new zone scale does not stretch them. Each child is then sized by hand.
                        tf2.DetachChildren();

                        tf2.transform.localScale = new Vector3(tf2.transform.localScale.x, tf2.transform.localScale.y + moveDis, tf2.transform.localScale.z);
                        tf2.transform.position = new Vector3(tf2.transform.position.x, tf2.transform.position.y + moveDis / 2, tf2.transform.position.z);
                        foreach (Transform tf in tfs2)
                        {
                            if (tf.tag == "Door")
                            {
                                // A door's new local height is its current world height from the
                                // renderer bounds plus moveDis. Its centre moves up by half, so
                                // its lower edge stays and it fills the grown zone. Example: a
                                // 0.70 high door with moveDis = 0.05 becomes 0.75 high and its
                                // centre rises by 0.025.
                                tf.transform.localScale = new Vector3(tf.transform.localScale.x, tf.GetComponent<Renderer>().bounds.size.y + moveDis, tf.transform.localScale.z);
                                tf.transform.position = new Vector3(tf.transform.position.x, tf.transform.position.y + moveDis / 2, tf.transform.position.z);
                                tf.transform.parent = tf2.transform;
                            }

                            // A handle cube is not resized but rebuilt. A new Handle component is
                            // added to this GameObject, and HandleBase is called on it with the
                            // cube's stored handleLocation and GoParent. The old cube is then
                            // destroyed. Each rebuilt handle adds one more Handle component to
                            // this GameObject.
                            if (tf.name == "HandleCube")
                            {
                                // GoParent and handleLocation are read from the cube's Panel
                                // before Destroy. The cube must carry a Panel component.
                                GameObject go = tf.GetComponent<Panel>().GoParent;
                                print(go.name);
                                tf.transform.parent = null;
                                gameObject.AddComponent<Handle>().HandleBase("H1", tf.GetComponent<Panel>().handleLocation, 0.02f, 0.02f, 0.02f, 0, go);
                                Destroy(tf.gameObject);
                            }

                            // Drawers under Zone1 keep their size and position in the HM case.
                            // They only go back under the zone recorded in their Panel.ZoneParent.
                            if (tf.name == "DR" || tf.name == "DRB")
                            {
                                tf.transform.parent = tf.GetComponent<Panel>().ZoneParent.transform;
                            }
                        }
                        // Zone1 goes back under the moved divider once all its children have been
                        // handled.
                        tf2.transform.parent = GOPanel.transform;
                    }

                    // Zone2 is resized as the zone whose lower edge follows the divider. It loses
                    // moveDis and its centre rises by half, so its top stays. Example: a zone 0.6
                    // high spanning 0.818 to 1.418 with moveDis = 0.05 becomes 0.55 high, with its
                    // centre going from 1.118 to 1.143, and spans 0.868 to 1.418.
                    if (tf2.name == "Zone2")
                    {
                        Transform[] tfs2 = tf2.GetComponentsInChildren<Transform>(true);

                        tf2.DetachChildren();
                        tf2.transform.localScale = new Vector3(tf2.transform.localScale.x, tf2.transform.localScale.y - moveDis, tf2.transform.localScale.z);
                        tf2.transform.position = new Vector3(tf2.transform.position.x, tf2.transform.position.y + moveDis / 2, tf2.transform.position.z);

                        foreach (Transform tf in tfs2)
                        {
                            if (tf.tag == "Door")
                            {
                                // Doors in Zone2 lose moveDis from their world height and rise by
                                // half, so their top edge stays and their lower edge follows the
                                // divider.
                                tf.transform.localScale = new Vector3(tf.transform.localScale.x, tf.GetComponent<Renderer>().bounds.size.y - moveDis, tf.transform.localScale.z);
                                tf.transform.position = new Vector3(tf.transform.position.x, tf.transform.position.y + moveDis / 2, tf.transform.position.z);
                                tf.transform.parent = tf2.transform;
                            }

                            if (tf.name == "HandleCube")
                            {
                                GameObject go = tf.GetComponent<Panel>().GoParent;
                                print(go.name);
                                tf.transform.parent = null;
                                gameObject.AddComponent<Handle>().HandleBase("H1", tf.GetComponent<Panel>().handleLocation, 0.02f, 0.02f, 0.02f, 0, go);
                                Destroy(tf.gameObject);
                            }

                            // Drawers in Zone2 keep their size but move up by the full moveDis.
                            // They keep the same distance from the divider before returning under
                            // their ZoneParent.
                            if (tf.name == "DR" || tf.name == "DRB")
                            {
                                tf.transform.position = new Vector3(tf.transform.position.x, tf.transform.position.y + moveDis, tf.transform.position.z);
                                tf.transform.parent = tf.GetComponent<Panel>().ZoneParent.transform;
                            }
                        }
                        tf2.transform.parent = GOPanel.transform;
                    }
                }
                // The divider goes back under the cabinet root, which closes the unparenting done
                // at the start of the HM branch.
                GOPanel.transform.parent = GO.transform;

            }

            // VM branch. The same steps run on the x axis: HM panels that end on the divider's
            // left or right face change width so their ends stay on it.
            if (GOPanel.tag == "VM")
            {
                GOPanel.transform.parent = null;
                foreach (Transform tf in tfs)
                {
                    if (tf.tag == "HM")
                    {
                        // The HM neighbour is unparented so its x scale and centre are world
                        // values for the test and the resize.
                        tf.parent = null;

                        // The names are reversed again. tfHMTop is the neighbour's left edge and
                        // tfHMBot its right edge. tfVMTop is the divider's right face and tfVMBot
                        // its left face.
                        float tfHMTop = (tf.transform.position.x) - tf.transform.localScale.x / 2;
                        float tfHMBot = (tf.transform.position.x) + tf.transform.localScale.x / 2;

                        float tfVMTop = (GOPanel.transform.position.x) + GOPanel.transform.localScale.x / 2;
                        float tfVMBot = (GOPanel.transform.position.x) - GOPanel.transform.localScale.x / 2;

                        // tempTop near zero means the neighbour starts at the divider's right
                        // face. tempBot near zero means it ends at the divider's left face. Both
                        // use the same plus or minus 0.0002 tolerance.
                        float tempTop = tfHMTop - tfVMTop;
                        float tempBot = tfHMBot - tfVMBot;

                        // The neighbour lies left of the divider. Its width grows by moveDis and
                        // its centre moves right by half, so its left end stays. Example: an HM
                        // 0.5 wide centred at x = 0.25 spans 0 to 0.5 and meets a divider spanning
                        // 0.5 to 0.518. With moveDis = 0.03 it becomes 0.53 wide, centred at
                        // 0.265, spanning 0 to 0.53, while the divider moves to 0.53 to 0.548.
                        if (tempBot >= -0.0002 && tempBot <= 0.0002)
                        {
                            tf.transform.localScale = new Vector3(tf.transform.localScale.x + moveDis, tf.transform.localScale.y, tf.transform.localScale.z);

                            tf.transform.position = new Vector3(tf.transform.position.x + moveDis / 2, tf.transform.position.y, tf.transform.position.z);
                        }

                        // The neighbour lies right of the divider. It loses moveDis and its centre
                        // moves right by half, so its right end stays and its left end follows the
                        // divider.
                        if (tempTop >= -0.0002 && tempTop <= 0.0002)
                        {
                            tf.transform.localScale = new Vector3(tf.transform.localScale.x - moveDis, tf.transform.localScale.y, tf.transform.localScale.z);

                            tf.transform.position = new Vector3(tf.transform.position.x + moveDis / 2, tf.transform.position.y, tf.transform.position.z);
                        }

                        // Every HM neighbour returns under GO, whether it was resized or not.
                        tf.transform.parent = GO.transform;
                    }

                    // Only VM panels other than the divider go on past here.
                    if (tf.tag != "VM")
                    {
                        continue;
                    }
                    // The divider is still listed in tfs. It is skipped by matching its x and y
                    // exactly.
                    if (tf.transform.position.y == GOPanel.transform.position.y && tf.transform.position.x == GOPanel.transform.position.x)
                    {
                        continue;
                    }

                    // Another VM is unparented and its direct children detached. The transforms
                    // listed under it are then tested against the selected divider on x.
                    tf.parent = null;

                    Transform[] tfs2 = tf.GetComponentsInChildren<Transform>(true);
                    tf.transform.DetachChildren();

                    foreach (Transform tf2 in tfs2)
                    {
                        // Each listed transform is unparented, so its localScale.x can be read as
                        // a width in world terms for the edge test.
                        tf2.parent = null;
                        float tfHMTop = (tf2.transform.position.x) - tf2.transform.localScale.x / 2;
                        float tfHMBot = (tf2.transform.position.x) + tf2.transform.localScale.x / 2;

                        float tfVMTop = (GOPanel.transform.position.x) + GOPanel.transform.localScale.x / 2;
                        float tfVMBot = (GOPanel.transform.position.x) - GOPanel.transform.localScale.x / 2;

                        float tempTop = tfHMTop - tfVMTop;
                        float tempBot = tfHMBot - tfVMBot;

                        // A part that touches the divider's left face widens by moveDis and keeps
                        // its left end.
                        if (tempBot >= -0.0002 && tempBot <= 0.0002)
                        {
                            tf2.transform.localScale = new Vector3(tf2.transform.localScale.x + moveDis, tf2.transform.localScale.y, tf2.transform.localScale.z);

                            tf2.transform.position = new Vector3(tf2.transform.position.x + moveDis / 2, tf2.transform.position.y, tf2.transform.position.z);
                        }

                        // A part that touches the divider's right face narrows by moveDis and
                        // keeps its right end.
                        if (tempTop >= -0.0002 && tempTop <= 0.0002)
                        {
                            tf2.transform.localScale = new Vector3(tf2.transform.localScale.x - moveDis, tf2.transform.localScale.y, tf2.transform.localScale.z);

                            tf2.transform.position = new Vector3(tf2.transform.position.x + moveDis / 2, tf2.transform.position.y, tf2.transform.position.z);
                        }

                        // Each listed transform goes back under the VM it was gathered from.
                        tf2.transform.parent = tf.transform;
                    }
                    // That VM returns under GO after its children are back under it.
                    tf.parent = GO.transform;
                }

                // As in the HM branch, the subtree is listed and the direct children are detached
                // before the divider moves along x. None of them moves with it automatically.
                Transform[] tfs99 = GOPanel.GetComponentsInChildren<Transform>(true);

                GOPanel.transform.DetachChildren();

                GOPanel.transform.position = new Vector3(GOPanel.transform.position.x + moveDis, GOPanel.transform.position.y, GOPanel.transform.position.z);

                foreach (Transform tf2 in tfs99)
                {
                    // Cameras move by the same moveDis as the divider and are reattached to it.
                    if (tf2.tag == "Cam")
                    {
                        tf2.transform.position = new Vector3(tf2.transform.position.x + moveDis, tf2.transform.position.y, tf2.transform.position.z);

                        tf2.transform.parent = GOPanel.transform;
                    }

                    // Zone1 is resized as the zone on the divider's left. It widens by moveDis
                    // with its left edge fixed. Example: a zone spanning 0.018 to 0.5 with moveDis
                    // = 0.03 ends up spanning 0.018 to 0.53.
                    if (tf2.name == "Zone1")
                    {
                        Transform[] tfs2 = tf2.GetComponentsInChildren<Transform>(true);

                        tf2.DetachChildren();

                        tf2.transform.localScale = new Vector3(tf2.transform.localScale.x + moveDis, tf2.transform.localScale.y, tf2.transform.localScale.z);

                        tf2.transform.position = new Vector3(tf2.transform.position.x + moveDis / 2, tf2.transform.position.y, tf2.transform.position.z);

                        foreach (Transform tf in tfs2)
                        {
                            if (tf.tag == "Door")
                            {
                                // A pair of doors shares the extra width, each gaining half of
                                // moveDis. The left door's centre moves by a quarter, so its left
                                // edge stays. The right door's centre moves by three quarters, so
                                // its left edge moves by half and still meets the left door. With
                                // moveDis = 0.04 each door gains 0.02, both inner edges move 0.02,
                                // and the right door's outer edge moves 0.04.
                                if (tf.name == "D2Li" || tf.name == "D2L")
                                {
                                    tf.transform.localScale = new Vector3(tf.GetComponent<Renderer>().bounds.size.x +moveDis / 2, tf.transform.localScale.y, tf.transform.localScale.z);

                                    tf.transform.position = new Vector3(tf.transform.position.x+ moveDis / 4, tf.transform.position.y, tf.transform.position.z);
                                }

                                if (tf.name == "D2Ri" || tf.name == "D2R")
                                {
                                    tf.transform.localScale = new Vector3(tf.GetComponent<Renderer>().bounds.size.x + moveDis / 2, tf.transform.localScale.y, tf.transform.localScale.z);

                                    tf.transform.position = new Vector3(tf.transform.position.x + moveDis / 2+ moveDis / 4, tf.transform.position.y, tf.transform.position.z);
                                }
                                // A door that is not one of the pair takes the whole moveDis, with
                                // its left edge kept.
                                if (tf.name!="D2Ri"&&tf.name != "D2R"&&tf.name != "D2Li"&&tf.name != "D2L")
                                {
                                    tf.transform.localScale = new Vector3(tf.GetComponent<Renderer>().bounds.size.x +moveDis, tf.transform.localScale.y, tf.transform.localScale.z);

                                    tf.transform.position = new Vector3(tf.transform.position.x + moveDis / 2, tf.transform.position.y, tf.transform.position.z);
                                }
                                // The door goes back under Zone1.
                                tf.transform.parent = tf2.transform;
                            }

                            // A drawer widens with the zone. Its left side stays, its right side
                            // moves by moveDis, and the front, bottom and drawer box grow by
                            // moveDis with their centres moved by half. The drawer's own transform
                            // is among tfsDR, so the DR/DRB case below resizes the drawer root
                            // too.
                            if (tf.name == "DR" || tf.name == "DRB")
                            {
                                Transform[] tfsDR = tf.GetComponentsInChildren<Transform>(true);

                                tf.DetachChildren();

                                print("OK");

                                foreach (Transform tfDR in tfsDR)
                                {
                                    float t = tfDR.transform.localScale.x;
                                    // DRVL is on the fixed left, so its width and position are
                                    // written back unchanged.
                                    if (tfDR.name == "DRVL")
                                    {
                                        tfDR.transform.localScale = new Vector3(t, tfDR.transform.localScale.y, tfDR.transform.localScale.z);

                                        tfDR.transform.position = new Vector3(tfDR.transform.position.x, tfDR.transform.position.y, tfDR.transform.position.z);
                                    }

                                    // DRVR moves by the full moveDis, which makes the inside of
                                    // the drawer wider by that amount.
                                    if (tfDR.name == "DRVR")
                                    {
                                        print ("DRVR");
                                        tfDR.transform.localScale = new Vector3(t, tfDR.transform.localScale.y, tfDR.transform.localScale.z);

                                        tfDR.transform.position = new Vector3(tfDR.transform.position.x  +moveDis, tfDR.transform.position.y, tfDR.transform.position.z);
                                    }

                                    // The front pieces take their world width from the renderer
                                    // bounds, add moveDis and move by half. They keep spanning
                                    // from the left side to the moved right side.
                                    if (tfDR.name == "DRFB" || tfDR.name == "DRFT")
                                    {
                                        tfDR.transform.localScale = new Vector3(tfDR.GetComponent<Renderer>().bounds.size.x + moveDis, tfDR.transform.localScale.y, tfDR.transform.localScale.z);

                                        tfDR.transform.position = new Vector3(tfDR.transform.position.x + moveDis/2, tfDR.transform.position.y, tfDR.transform.position.z);
                                    }

                                    // The bottom widens the same way as the fronts, with its left
                                    // edge kept.
                                    if (tfDR.name == "BDR")
                                    {
                                        tfDR.transform.localScale = new Vector3(tfDR.GetComponent<Renderer>().bounds.size.x + moveDis, tfDR.transform.localScale.y, tfDR.transform.localScale.z);

                                        tfDR.transform.position = new Vector3(tfDR.transform.position.x + moveDis/2, tfDR.transform.position.y, tfDR.transform.position.z);
                                    }

                                    if (tfDR.name == "DR" || tfDR.name == "DRB")
                                    {
                                        print("DR");

                                        tfDR.transform.localScale = new Vector3(tfDR.GetComponent<Renderer>().bounds.size.x + moveDis, tfDR.transform.localScale.y, tfDR.transform.localScale.z);

                                        tfDR.transform.position = new Vector3(tfDR.transform.position.x + moveDis / 2, tfDR.transform.position.y, tfDR.transform.position.z);
                                    }

                                    // Each piece goes back under the drawer after it has been
                                    // sized.
                                    tfDR.transform.parent = tf.transform;
                                }
                                // The drawer goes back under its recorded ZoneParent, not directly
                                // under Zone1.
                                tf.transform.parent = tf.GetComponent<Panel>().ZoneParent.transform;
                            }

                            // Handles are rebuilt through HandleBase, not resized, as in the HM
                            // branch.
                            if (tf.name == "HandleCube")
                            {
                                GameObject go = tf.GetComponent<Panel>().GoParent;
                                print(go.name);
                                tf.transform.parent = null;
                                gameObject.AddComponent<Handle>().HandleBase("H1", tf.GetComponent<Panel>().handleLocation, 0.02f, 0.02f, 0.02f, 0, go);
                                Destroy(tf.gameObject);
                            }
                        }
                        // Zone1 goes back under the moved divider.
                        tf2.transform.parent = GOPanel.transform;
                    }

                    // Zone2 is resized as the zone on the divider's right. It narrows by moveDis
                    // with its right edge fixed. Example: a zone 0.4 wide spanning 0.518 to 0.918
                    // with moveDis = 0.03 becomes 0.37 wide, with its centre going from 0.718 to
                    // 0.733, and spans 0.548 to 0.918.
                    if (tf2.name == "Zone2")
                    {
                        Transform[] tfs2 = tf2.GetComponentsInChildren<Transform>(true);

                        tf2.DetachChildren();

                        tf2.transform.localScale = new Vector3(tf2.transform.localScale.x - moveDis, tf2.transform.localScale.y, tf2.transform.localScale.z);

                        tf2.transform.position = new Vector3(tf2.transform.position.x + moveDis / 2, tf2.transform.position.y, tf2.transform.position.z);

                        foreach (Transform tf in tfs2)
                        {
                            if (tf.tag == "Door")
                            {
                                // In the door pair, the left door loses half of moveDis and moves
                                // by three quarters, so its left edge follows the divider by the
                                // full moveDis. The right door loses half and moves by a quarter,
                                // keeping its right edge. With moveDis = 0.04 both doors become
                                // 0.02 narrower and still meet, 0.02 further right.
                                if (tf.name == "D2Li" || tf.name == "D2L")
                                {
                                    tf.transform.localScale = new Vector3(tf.GetComponent<Renderer>().bounds.size.x - moveDis /2, tf.transform.localScale.y, tf.transform.localScale.z);

                                    tf.transform.position = new Vector3(tf.transform.position.x + moveDis / 4+moveDis / 2, tf.transform.position.y, tf.transform.position.z);
                                }

                                if (tf.name == "D2Ri" || tf.name == "D2R")
                                {
                                    tf.transform.localScale = new Vector3(tf.GetComponent<Renderer>().bounds.size.x - moveDis / 2, tf.transform.localScale.y, tf.transform.localScale.z);

                                    tf.transform.position = new Vector3(tf.transform.position.x + moveDis / 4, tf.transform.position.y, tf.transform.position.z);
                                }
                                // A single door loses moveDis and keeps its right edge.
                                if (tf.name != "D2Ri" && tf.name != "D2R" && tf.name != "D2Li" && tf.name != "D2L")
                                {
                                    tf.transform.localScale = new Vector3(tf.GetComponent<Renderer>().bounds.size.x - moveDis, tf.transform.localScale.y, tf.transform.localScale.z);

                                    tf.transform.position = new Vector3(tf.transform.position.x + moveDis / 2, tf.transform.position.y, tf.transform.position.z);
                                }

                                tf.transform.parent = tf2.transform;
                            }

                            // A drawer in Zone2 narrows from the left. DRVL moves by moveDis, DRVR
                            // stays, and the front, bottom and box lose moveDis with their centres
                            // moved right by half.
                            if (tf.name == "DR" || tf.name == "DRB")
                            {
                                Transform[] tfsDR = tf.GetComponentsInChildren<Transform>(true);
                                tf.DetachChildren();

                                foreach (Transform tfDR in tfsDR)
                                {
                                    float t = tfDR.transform.localScale.x;
                                    if (tfDR.name == "DRVL")
                                    {
                                        tfDR.transform.localScale = new Vector3(t, tfDR.transform.localScale.y, tfDR.transform.localScale.z);

                                        tfDR.transform.position = new Vector3(tfDR.transform.position.x + moveDis, tfDR.transform.position.y, tfDR.transform.position.z);
                                    }

                                    if (tfDR.name == "DRVR")
                                    {
                                        tfDR.transform.localScale = new Vector3(t, tfDR.transform.localScale.y, tfDR.transform.localScale.z);

                                        tfDR.transform.position = new Vector3(tfDR.transform.position.x, tfDR.transform.position.y, tfDR.transform.position.z);
                                    }

                                    if (tfDR.name == "DRFB" || tfDR.name == "DRFT")
                                    {
                                        tfDR.transform.localScale = new Vector3(tfDR.GetComponent<Renderer>().bounds.size.x - moveDis, tfDR.transform.localScale.y, tfDR.transform.localScale.z);
                                        tfDR.transform.position = new Vector3(tfDR.transform.position.x + moveDis/2, tfDR.transform.position.y, tfDR.transform.position.z);
                                    }

                                    if (tfDR.name == "BDR")
                                    {
                                        tfDR.transform.localScale = new Vector3(tfDR.GetComponent<Renderer>().bounds.size.x - moveDis, tfDR.transform.localScale.y, tfDR.transform.localScale.z);
                                        tfDR.transform.position = new Vector3(tfDR.transform.position.x + moveDis/2, tfDR.transform.position.y, tfDR.transform.position.z);
                                    }

                                    if (tfDR.name == "DR" || tfDR.name == "DRB")
                                    {
                                        tfDR.transform.localScale = new Vector3(tfDR.GetComponent<Renderer>().bounds.size.x - moveDis, tfDR.transform.localScale.y, tfDR.transform.localScale.z);
                                        tfDR.transform.position = new Vector3(tfDR.transform.position.x + moveDis/2, tfDR.transform.position.y, tfDR.transform.position.z);
                                    }

                                    tfDR.transform.parent = tf.transform;
                                }
                                // The narrowed drawer goes back under its ZoneParent.
                                tf.transform.parent = tf.GetComponent<Panel>().ZoneParent.transform;
                            }

                            // Handles in Zone2 are rebuilt the same way as in Zone1.
                            if (tf.name == "HandleCube")
                            {
                                GameObject go = tf.GetComponent<Panel>().GoParent;
                                print(go.name);
                                tf.transform.parent = null;
                                gameObject.AddComponent<Handle>().HandleBase("H1", tf.GetComponent<Panel>().handleLocation, 0.02f, 0.02f, 0.02f, 0, go);
                                Destroy(tf.gameObject);
                            }
                        }

                        tf2.transform.parent = GOPanel.transform;
                    }
                }
                // The divider goes back under the cabinet root.
                GOPanel.transform.parent = GO.transform;
            }

            // A DR or DRB selection moves up by moveDis as a whole, goes back to its zone, and its
            // Panel.dis grows by the same amount, so two moves of 0.02 add 0.04. This check is on
            // the name, not the tag, and runs after the HM and VM checks.
            if (GOPanel.name == "DR" || GOPanel.name == "DRB")
            {
                GOPanel.transform.parent = null;

                GOPanel.transform.position = new Vector3(GOPanel.transform.position.x, GOPanel.transform.position.y + moveDis, GOPanel.transform.position.z);

                GOPanel.transform.parent = GOPanel.GetComponent<Panel>().ZoneParent.transform;
                GOPanel.GetComponent<Panel>().dis += moveDis;
                print("GOpanel");
            }
            // The sizes changed above are stored again (as infXchange does after a move), so the
            // zone and divider fields and later edits read the new sizes.
            foreach (Transform tf in tfs)
            {
                // Only Zone1, Zone2 and HM- or VM-tagged transforms from the first list are stored
                // again, each with GO as the cabinet. Doors and drawers are not re-stored here.
                if (tf.name == "Zone1" || tf.name == "Zone2" || tf.tag == "HM" || tf.tag == "VM") Panel.addPanelData(tf.gameObject, GO);
            }
        }
    }

    /// <summary>
    /// Moves a VM divider along x much like the VM branch of MoveHM_VM. Cameras in the cabinet are
    /// put under their Panel.GoParent, and HM neighbours return to their own GoParent instead of
    /// GO. Drawers inside parts nested under other VMs are resized too. The divider's cameras are
    /// reattached before it moves, so they ride along. It does nothing for other tags and has no
    /// Panel.addPanelData pass.
    /// </summary>
    public void MoveVM(string txt)
    {
        if (MAIN._issellectedPanel && MAIN._issellected)
        {
            GO = MAIN.GOsellected;
            GOPanel = MAIN.PANELsellected;
            // Parsing works as in MoveHM_VM: "30" gives 0.03, and text that is not a number throws
            // before anything in the scene changes.
            moveDis = float.Parse(txt) / 1000;

            Transform[] tfs = GO.GetComponentsInChildren<Transform>(true);


            if (GOPanel.tag == "VM")
            {
                print("GOPanel.tag=VM");
                GOPanel.transform.parent = null;
                foreach (Transform tf in tfs)
                {
                    // Every Cam-tagged transform in the cabinet is moved under its Panel.GoParent,
                    // so each one must carry a Panel component.
                    if (tf.tag == "Cam")
                    {
                        tf.transform.parent = tf.GetComponent<Panel>().GoParent.transform;
                    }

                    if (tf.tag == "HM")
                    {
                        tf.parent = null;

                        // This is the x-axis edge test of MoveHM_VM's VM branch, with the same
                        // reversed names and the same tolerance.
                        float tfHMTop = (tf.transform.position.x) - tf.transform.localScale.x / 2;
                        float tfHMBot = (tf.transform.position.x) + tf.transform.localScale.x / 2;

                        float tfVMTop = (GOPanel.transform.position.x) + GOPanel.transform.localScale.x / 2;
                        float tfVMBot = (GOPanel.transform.position.x) - GOPanel.transform.localScale.x / 2;

                        float tempTop = tfHMTop - tfVMTop;
                        float tempBot = tfHMBot - tfVMBot;

                        if (tempBot >= -0.0002 && tempBot <= 0.0002)
                        {
                            tf.transform.localScale = new Vector3(tf.transform.localScale.x + moveDis, tf.transform.localScale.y, tf.transform.localScale.z);

                            tf.transform.position = new Vector3(tf.transform.position.x + moveDis / 2, tf.transform.position.y, tf.transform.position.z);
                        }

                        if (tempTop >= -0.0002 && tempTop <= 0.0002)
                        {
                            tf.transform.localScale = new Vector3(tf.transform.localScale.x - moveDis, tf.transform.localScale.y, tf.transform.localScale.z);

                            tf.transform.position = new Vector3(tf.transform.position.x + moveDis / 2, tf.transform.position.y, tf.transform.position.z);
                        }

                        // The neighbour returns under the GoParent recorded in its Panel, not
                        // straight under GO.
                        tf.transform.parent = tf.GetComponent<Panel>().GoParent.transform;
                    }

                    if (tf.tag != "VM")
                    {
                        continue;
                    }
                    if (tf.transform.position.y == GOPanel.transform.position.y && tf.transform.position.x == GOPanel.transform.position.x)
                    {
                        continue;
                    }

                    tf.parent = null;

                    Transform[] tfs2 = tf.GetComponentsInChildren<Transform>(true);
                    tf.transform.DetachChildren();

                    foreach (Transform tf2 in tfs2)
                    {
                        // Cameras under this VM go back under their GoParent first. The next loop
                        // still visits them because they are in tfs2.
                        if (tf2.tag == "Cam")
                        {
                            tf2.transform.parent = tf.GetComponent<Panel>().GoParent.transform;
                        }
                    }

                    foreach (Transform tf2 in tfs2)
                    {
                        // Each listed transform, cameras included, is unparented and measured with
                        // the x-axis test.
                        tf2.parent = null;

                        float tfHMTop = (tf2.transform.position.x) - tf2.transform.localScale.x / 2;
                        float tfHMBot = (tf2.transform.position.x) + tf2.transform.localScale.x / 2;

                        float tfVMTop = (GOPanel.transform.position.x) + GOPanel.transform.localScale.x / 2;
                        float tfVMBot = (GOPanel.transform.position.x) - GOPanel.transform.localScale.x / 2;

                        float tempTop = tfHMTop - tfVMTop;
                        float tempBot = tfHMBot - tfVMBot;

                        // A part ending at the divider's left face widens by moveDis. Its drawers
                        // widen the way they do in Zone1: the left side stays, the right side
                        // moves, and the front, bottom and box grow.
                        if (tempBot >= -0.0002 && tempBot <= 0.0002)
                        {
                            Transform[] tfsDR = tf2.GetComponentsInChildren<Transform>(true);
                            tf2.transform.DetachChildren();

                            tf2.transform.localScale = new Vector3(tf2.transform.localScale.x + moveDis, tf2.transform.localScale.y, tf2.transform.localScale.z);

                            tf2.transform.position = new Vector3(tf2.transform.position.x + moveDis / 2, tf2.transform.position.y, tf2.transform.position.z);

                            foreach (Transform tfDR in tfsDR)
                            {
                                if (tfDR.name == "DR" || tfDR.name == "DRB")
                                {
                                    Transform[] tfsDRDoKINH = tfDR.GetComponentsInChildren<Transform>(true);
                                    tfDR.DetachChildren();
                                    foreach (Transform tfDRDoKINH in tfsDRDoKINH)
                                    {
                                        if (tfDRDoKINH.name == "DRVL")
                                        {
                                            // DRVL's local x is reset to its world width from the
                                            // renderer while it is detached, and its position is
                                            // written back unchanged.
                                            float t1 = tfDRDoKINH.GetComponent<Renderer>().bounds.size.x;
                                            tfDRDoKINH.transform.localScale = new Vector3(t1, tfDRDoKINH.transform.localScale.y, tfDRDoKINH.transform.localScale.z);

                                            tfDRDoKINH.transform.position = new Vector3(tfDRDoKINH.transform.position.x, tfDRDoKINH.transform.position.y, tfDRDoKINH.transform.position.z);

                                            print("DRVL");

                                            print(tfDRDoKINH.GetComponent<Renderer>().bounds.size.x);
                                        }

                                        if (tfDRDoKINH.name == "DRVR")
                                        {
                                            float t1 = tfDRDoKINH.GetComponent<Renderer>().bounds.size.x;

                                            tfDRDoKINH.transform.localScale = new Vector3(t1, tfDRDoKINH.transform.localScale.y, tfDRDoKINH.transform.localScale.z);

                                            // DRVR follows the widened part's right end by
                                            // moveDis.
                                            tfDRDoKINH.transform.position = new Vector3(tfDRDoKINH.transform.position.x + moveDis, tfDRDoKINH.transform.position.y, tfDRDoKINH.transform.position.z);
                                        }

                                        if (tfDRDoKINH.name == "DRFB" || tfDRDoKINH.name == "DRFT")
                                        {
                                            tfDRDoKINH.transform.localScale = new Vector3(tfDRDoKINH.GetComponent<Renderer>().bounds.size.x + moveDis, tfDRDoKINH.transform.localScale.y, tfDRDoKINH.transform.localScale.z);
                                            tfDRDoKINH.transform.position = new Vector3(tfDRDoKINH.transform.position.x + moveDis / 2, tfDRDoKINH.transform.position.y, tfDRDoKINH.transform.position.z);
                                        }

                                        if (tfDRDoKINH.name == "BDR")
                                        {
                                            tfDRDoKINH.transform.localScale = new Vector3(tfDRDoKINH.GetComponent<Renderer>().bounds.size.x + moveDis, tfDRDoKINH.transform.localScale.y, tfDRDoKINH.transform.localScale.z);
                                            tfDRDoKINH.transform.position = new Vector3(tfDRDoKINH.transform.position.x + moveDis / 2, tfDRDoKINH.transform.position.y, tfDRDoKINH.transform.position.z);
                                        }

                                        if (tfDRDoKINH.name == "DR" || tfDRDoKINH.name == "DRB")
                                        {
                                            tfDRDoKINH.transform.localScale = new Vector3(tfDRDoKINH.GetComponent<Renderer>().bounds.size.x + moveDis, tfDRDoKINH.transform.localScale.y, tfDRDoKINH.transform.localScale.z);
                                            tfDRDoKINH.transform.position = new Vector3(tfDRDoKINH.transform.position.x + moveDis / 2, tfDRDoKINH.transform.position.y, tfDRDoKINH.transform.position.z);
                                        }

                                        tfDRDoKINH.transform.parent = tfDR.transform;
                                    }

                                    // The drawer goes back under the resized part.
                                    tfDR.transform.parent = tf2.transform;
                                }
                            }
                        }

                        // A part starting at the divider's right face narrows by moveDis. Its
                        // drawers narrow from the left, as in Zone2.
                        if (tempTop >= -0.0002 && tempTop <= 0.0002)
                        {
                            Transform[] tfsDR = tf2.GetComponentsInChildren<Transform>(true);
                            tf2.transform.DetachChildren();

                            tf2.transform.localScale = new Vector3(tf2.transform.localScale.x - moveDis, tf2.transform.localScale.y, tf2.transform.localScale.z);

                            tf2.transform.position = new Vector3(tf2.transform.position.x + moveDis / 2, tf2.transform.position.y, tf2.transform.position.z);

                            foreach (Transform tfDR in tfsDR)
                            {
                                if (tfDR.name == "DR" || tfDR.name == "DRB")
                                {
                                    print("Zone2-DR");
                                    Transform[] tfDRKIHs = tfDR.GetComponentsInChildren<Transform>(true);

                                    tfDR.DetachChildren();

                                    foreach (Transform tfDRKINH in tfDRKIHs)
                                    {
                                        float t = tfDRKINH.transform.localScale.x;
                                        if (tfDRKINH.name == "DRVL")
                                        {
                                            tfDRKINH.transform.localScale = new Vector3(t, tfDRKINH.transform.localScale.y, tfDRKINH.transform.localScale.z);

                                            // In the narrowing case DRVL moves right by moveDis
                                            // and DRVR stays.
                                            tfDRKINH.transform.position = new Vector3(tfDRKINH.transform.position.x + moveDis, tfDRKINH.transform.position.y, tfDRKINH.transform.position.z);
                                        }

                                        if (tfDRKINH.name == "DRVR")
                                        {
                                            tfDRKINH.transform.localScale = new Vector3(t, tfDRKINH.transform.localScale.y, tfDRKINH.transform.localScale.z);

                                            tfDRKINH.transform.position = new Vector3(tfDRKINH.transform.position.x, tfDRKINH.transform.position.y, tfDRKINH.transform.position.z);
                                        }

                                        if (tfDRKINH.name == "DRFB" || tfDRKINH.name == "DRFT")
                                        {
                                            tfDRKINH.transform.localScale = new Vector3(tfDRKINH.GetComponent<Renderer>().bounds.size.x - moveDis, tfDRKINH.transform.localScale.y, tfDRKINH.transform.localScale.z);
                                            tfDRKINH.transform.position = new Vector3(tfDRKINH.transform.position.x + moveDis / 2, tfDRKINH.transform.position.y, tfDRKINH.transform.position.z);
                                        }

                                        if (tfDRKINH.name == "BDR")
                                        {
                                            tfDRKINH.transform.localScale = new Vector3(tfDRKINH.GetComponent<Renderer>().bounds.size.x - moveDis, tfDRKINH.transform.localScale.y, tfDRKINH.transform.localScale.z);
                                            tfDRKINH.transform.position = new Vector3(tfDRKINH.transform.position.x + moveDis / 2, tfDRKINH.transform.position.y, tfDRKINH.transform.position.z);
                                        }

                                        if (tfDRKINH.name == "DR" || tfDRKINH.name == "DRB")
                                        {
                                            tfDRKINH.transform.localScale = new Vector3(tfDRKINH.GetComponent<Renderer>().bounds.size.x - moveDis, tfDRKINH.transform.localScale.y, tfDRKINH.transform.localScale.z);
                                            tfDRKINH.transform.position = new Vector3(tfDRKINH.transform.position.x + moveDis / 2, tfDRKINH.transform.position.y, tfDRKINH.transform.position.z);
                                        }

                                        tfDRKINH.transform.parent = tfDR.transform;
                                    }

                                    tfDR.transform.parent = tf2.transform;
                                }
                            }

                        }

                        // Each part returns under its Panel.GoParent, so every transform listed
                        // under this VM must carry a Panel component.
                        tf2.transform.parent = tf2.GetComponent<Panel>().GoParent.transform;
                    }
                    // The VM itself goes back under GO after its parts.
                    tf.parent = GO.transform;
                }

                Transform[] tfs99 = GOPanel.GetComponentsInChildren<Transform>(true);

                GOPanel.transform.DetachChildren();

                // Cameras under the divider are reattached before it moves, so they travel with
                // it. MoveHM_VM moves them by hand instead.
                foreach (Transform tf2 in tfs99)
                {
                    if (tf2.tag == "Cam")
                    {
                        tf2.transform.parent = GOPanel.transform;
                    }
                }

                // The divider moves after its cameras are back under it and before the zones are
                // resized.
                GOPanel.transform.position = new Vector3(GOPanel.transform.position.x + moveDis, GOPanel.transform.position.y, GOPanel.transform.position.z);

                foreach (Transform tf2 in tfs99)
                {
                    // Zone1 is handled as in MoveHM_VM's VM branch, except that drawers go back
                    // under Zone1 itself rather than their ZoneParent.
                    if (tf2.name == "Zone1")
                    {
                        Transform[] tfs2 = tf2.GetComponentsInChildren<Transform>(true);

                        tf2.DetachChildren();

                        tf2.transform.localScale = new Vector3(tf2.transform.localScale.x + moveDis, tf2.transform.localScale.y, tf2.transform.localScale.z);

                        tf2.transform.position = new Vector3(tf2.transform.position.x + moveDis / 2, tf2.transform.position.y, tf2.transform.position.z);

                        foreach (Transform tf in tfs2)
                        {
                            if (tf.tag == "Door")
                            {
                                if (tf.name == "D2Li" || tf.name == "D2L")
                                {
                                    tf.transform.localScale = new Vector3(tf.GetComponent<Renderer>().bounds.size.x + moveDis / 2, tf.transform.localScale.y, tf.transform.localScale.z);

                                    tf.transform.position = new Vector3(tf.transform.position.x + moveDis / 4, tf.transform.position.y, tf.transform.position.z);
                                }

                                if (tf.name == "D2Ri" || tf.name == "D2R")
                                {
                                    tf.transform.localScale = new Vector3(tf.GetComponent<Renderer>().bounds.size.x + moveDis / 2, tf.transform.localScale.y, tf.transform.localScale.z);

                                    tf.transform.position = new Vector3(tf.transform.position.x + moveDis / 2 + moveDis / 4, tf.transform.position.y, tf.transform.position.z);
                                }
                                if (tf.name != "D2Ri" && tf.name != "D2R" && tf.name != "D2Li" && tf.name != "D2L")
                                {
                                    tf.transform.localScale = new Vector3(tf.GetComponent<Renderer>().bounds.size.x + moveDis, tf.transform.localScale.y, tf.transform.localScale.z);

                                    tf.transform.position = new Vector3(tf.transform.position.x + moveDis / 2, tf.transform.position.y, tf.transform.position.z);
                                }
                                tf.transform.parent = tf2.transform;
                            }

                            if (tf.name == "DR" || tf.name == "DRB")
                            {
                                Transform[] tfsDR = tf.GetComponentsInChildren<Transform>(true);

                                tf.DetachChildren();

                                foreach (Transform tfDR in tfsDR)
                                {
                                    // DRVL's local x is reset to its world width and its position
                                    // kept, since the left side is fixed.
                                    if (tfDR.name == "DRVL")
                                    {
                                        tfDR.transform.localScale = new Vector3(tfDR.GetComponent<Renderer>().bounds.size.x, tfDR.transform.localScale.y, tfDR.transform.localScale.z);

                                        tfDR.transform.position = new Vector3(tfDR.transform.position.x, tfDR.transform.position.y, tfDR.transform.position.z);

                                        print("DRVL");

                                        print(tfDR.GetComponent<Renderer>().bounds.size.x);
                                    }

                                    if (tfDR.name == "DRVR")
                                    {
                                        tfDR.transform.localScale = new Vector3(tfDR.GetComponent<Renderer>().bounds.size.x, tfDR.transform.localScale.y, tfDR.transform.localScale.z);

                                        // DRVR moves by moveDis so the drawer widens to the right.
                                        tfDR.transform.position = new Vector3(tfDR.transform.position.x + moveDis, tfDR.transform.position.y, tfDR.transform.position.z);
                                    }

                                    if (tfDR.name == "DRFB" || tfDR.name == "DRFT")
                                    {
                                        tfDR.transform.localScale = new Vector3(tfDR.GetComponent<Renderer>().bounds.size.x + moveDis, tfDR.transform.localScale.y, tfDR.transform.localScale.z);
                                        tfDR.transform.position = new Vector3(tfDR.transform.position.x + moveDis / 2, tfDR.transform.position.y, tfDR.transform.position.z);
                                    }

                                    if (tfDR.name == "BDR")
                                    {
                                        tfDR.transform.localScale = new Vector3(tfDR.GetComponent<Renderer>().bounds.size.x + moveDis, tfDR.transform.localScale.y, tfDR.transform.localScale.z);
                                        tfDR.transform.position = new Vector3(tfDR.transform.position.x + moveDis / 2, tfDR.transform.position.y, tfDR.transform.position.z);
                                    }

                                    if (tfDR.name == "DR" || tfDR.name == "DRB")
                                    {
                                        tfDR.transform.localScale = new Vector3(tfDR.GetComponent<Renderer>().bounds.size.x + moveDis, tfDR.transform.localScale.y, tfDR.transform.localScale.z);
                                        tfDR.transform.position = new Vector3(tfDR.transform.position.x + moveDis / 2, tfDR.transform.position.y, tfDR.transform.position.z);
                                    }

                                    tfDR.transform.parent = tf.transform;
                                }
                                // The drawer goes back under Zone1.
                                tf.transform.parent = tf2.transform;
                            }
                            if (tf.name == "HandleCube")
                            {
                                GameObject go = tf.GetComponent<Panel>().GoParent;
                                print(go.name);
                                tf.transform.parent = null;
                                gameObject.AddComponent<Handle>().HandleBase("H1", tf.GetComponent<Panel>().handleLocation, 0.02f, 0.02f, 0.02f, 0, go);
                                Destroy(tf.gameObject);
                            }
                        }

                        tf2.transform.parent = GOPanel.transform;
                    }

                    // Zone2 narrows from the left. Its width comes from the renderer bounds, and
                    // its children are detached before the resize.
                    if (tf2.name == "Zone2")
                    {
                        print("Zone2 W=" + tf2.GetComponent<Renderer>().bounds.size.x);
                        print("moveDis W=" + moveDis);
                        Transform[] tfs2 = tf2.GetComponentsInChildren<Transform>(true);

                        tf2.DetachChildren();

                        // This zone's scale is rebuilt from its renderer's world size on all three
                        // axes; it loses moveDis on the divider's side.
                        tf2.transform.localScale = new Vector3(tf2.GetComponent<Renderer>().bounds.size.x - moveDis, tf2.GetComponent<Renderer>().bounds.size.y, tf2.GetComponent<Renderer>().bounds.size.z);

                        tf2.transform.position = new Vector3(tf2.transform.position.x + moveDis / 2, tf2.transform.position.y, tf2.transform.position.z);

                        foreach (Transform tf in tfs2)
                        {
                            if (tf.tag == "Door")
                            {
                                if (tf.name == "D2Li" || tf.name == "D2L")
                                {
                                    tf.transform.localScale = new Vector3(tf.GetComponent<Renderer>().bounds.size.x - moveDis / 2, tf.transform.localScale.y, tf.transform.localScale.z);

                                    tf.transform.position = new Vector3(tf.transform.position.x + moveDis / 4 + moveDis / 2, tf.transform.position.y, tf.transform.position.z);
                                }

                                if (tf.name == "D2Ri" || tf.name == "D2R")
                                {
                                    tf.transform.localScale = new Vector3(tf.GetComponent<Renderer>().bounds.size.x - moveDis / 2, tf.transform.localScale.y, tf.transform.localScale.z);

                                    tf.transform.position = new Vector3(tf.transform.position.x + moveDis / 4, tf.transform.position.y, tf.transform.position.z);
                                }
                                if (tf.name != "D2Ri" && tf.name != "D2R" && tf.name != "D2Li" && tf.name != "D2L")
                                {
                                    tf.transform.localScale = new Vector3(tf.GetComponent<Renderer>().bounds.size.x - moveDis, tf.transform.localScale.y, tf.transform.localScale.z);

                                    tf.transform.position = new Vector3(tf.transform.position.x + moveDis / 2, tf.transform.position.y, tf.transform.position.z);
                                }

                                tf.transform.parent = tf2.transform;
                            }

                            // Drawers in Zone2 narrow from the left: DRVL moves by moveDis, DRVR
                            // stays, and the other pieces lose moveDis.
                            if (tf.name == "DR" || tf.name == "DRB")
                            {
                                print("Zone2-DR");
                                Transform[] tfsDR = tf.GetComponentsInChildren<Transform>(true);
                                tf.DetachChildren();

                                foreach (Transform tfDR in tfsDR)
                                {
                                    float t = tfDR.transform.localScale.x;
                                    if (tfDR.name == "DRVL")
                                    {
                                        tfDR.transform.localScale = new Vector3(t, tfDR.transform.localScale.y, tfDR.transform.localScale.z);

                                        tfDR.transform.position = new Vector3(tfDR.transform.position.x + moveDis, tfDR.transform.position.y, tfDR.transform.position.z);
                                    }

                                    if (tfDR.name == "DRVR")
                                    {
                                        tfDR.transform.localScale = new Vector3(t, tfDR.transform.localScale.y, tfDR.transform.localScale.z);

                                        tfDR.transform.position = new Vector3(tfDR.transform.position.x, tfDR.transform.position.y, tfDR.transform.position.z);
                                    }

                                    if (tfDR.name == "DRFB" || tfDR.name == "DRFT")
                                    {
                                        tfDR.transform.localScale = new Vector3(tfDR.GetComponent<Renderer>().bounds.size.x - moveDis, tfDR.transform.localScale.y, tfDR.transform.localScale.z);
                                        tfDR.transform.position = new Vector3(tfDR.transform.position.x + moveDis / 2, tfDR.transform.position.y, tfDR.transform.position.z);
                                    }

                                    if (tfDR.name == "BDR")
                                    {
                                        tfDR.transform.localScale = new Vector3(tfDR.GetComponent<Renderer>().bounds.size.x - moveDis, tfDR.transform.localScale.y, tfDR.transform.localScale.z);
                                        tfDR.transform.position = new Vector3(tfDR.transform.position.x + moveDis / 2, tfDR.transform.position.y, tfDR.transform.position.z);
                                    }

                                    if (tfDR.name == "DR" || tfDR.name == "DRB")
                                    {
                                        tfDR.transform.localScale = new Vector3(tfDR.GetComponent<Renderer>().bounds.size.x - moveDis, tfDR.transform.localScale.y, tfDR.transform.localScale.z);
                                        tfDR.transform.position = new Vector3(tfDR.transform.position.x + moveDis / 2, tfDR.transform.position.y, tfDR.transform.position.z);
                                    }

                                    tfDR.transform.parent = tf.transform;
                                }
                                // The drawer goes back under Zone2.
                                tf.transform.parent = tf2.transform;
                            }

                            if (tf.name == "HandleCube")
                            {
                                GameObject go = tf.GetComponent<Panel>().GoParent;
                                print(go.name);
                                tf.transform.parent = null;
                                gameObject.AddComponent<Handle>().HandleBase("H1", tf.GetComponent<Panel>().handleLocation, 0.02f, 0.02f, 0.02f, 0, go);
                                Destroy(tf.gameObject);
                            }
                        }

                        tf2.transform.parent = GOPanel.transform;
                    }
                }
                // The divider goes back under the cabinet root.
                GOPanel.transform.parent = GO.transform;
            }
        }
    }

    /// <summary>
    /// A further variant of MoveVM for a VM divider. It also moves the listed Cam parts on HM
    /// neighbours, and holds the groove markers of drawer bottoms in place while the bottoms are
    /// resized. It updates the stored panelW of drawer fronts and grooves. Cameras under the
    /// divider are moved by hand after the divider has moved, and a last pass returns every groove
    /// marker under the divider to its GoParent.
    /// </summary>
    public void MoveVMnew(string txt)
    {
        if (MAIN._issellectedPanel && MAIN._issellected)
        {
            GO = MAIN.GOsellected;
            GOPanel = MAIN.PANELsellected;
            moveDis = float.Parse(txt) / 1000;

            Transform[] tfs = GO.GetComponentsInChildren<Transform>(true);


            if (GOPanel.tag == "VM")
            {
                GOPanel.transform.parent = null;
                foreach (Transform tf in tfs)
                {
                    if (tf.tag == "HM")
                    {
                        tf.parent = null;

                        float tfHMTop = (tf.transform.position.x) - tf.transform.localScale.x / 2;
                        float tfHMBot = (tf.transform.position.x) + tf.transform.localScale.x / 2;

                        float tfVMTop = (GOPanel.transform.position.x) + GOPanel.transform.localScale.x / 2;
                        float tfVMBot = (GOPanel.transform.position.x) - GOPanel.transform.localScale.x / 2;

                        float tempTop = tfHMTop - tfVMTop;
                        float tempBot = tfHMBot - tfVMBot;

                        // The neighbour's Cam-tagged descendants are listed before it is resized,
                        // so they can be lifted off and placed on their own.
                        Transform[] tfsCam = tf.GetComponentsInChildren<Transform>(true);
                        foreach (Transform tfCam in tfsCam)
                        {
                            // For a neighbour ending at the divider's left face, its Cam parts are
                            // unparented so the resize leaves them in place. Those named in this
                            // list, all ending in R, move by moveDis with the neighbour's right
                            // end.
                            if (tfCam.tag == "Cam" && tempBot >= -0.0002 && tempBot <= 0.0002)
                            {
                                tfCam.transform.parent = null;
                                if (tfCam.name == "camD15FR" || tfCam.name == "camD15BR" || tfCam.name == "camD3FR" || tfCam.name == "camD3BR" || tfCam.name == "camChotFR" || tfCam.name == "camChotBR" || tfCam.name == "camD5FR" || tfCam.name == "camD5BR")
                                {
                                    tfCam.transform.position = new Vector3(tfCam.transform.position.x + moveDis, tfCam.transform.position.y, tfCam.transform.position.z);
                                }
                            }

                            // For a neighbour starting at the divider's right face, the listed
                            // parts ending in L move by moveDis with its left end. Cam parts not
                            // named in either list keep their world position.
                            if (tfCam.tag == "Cam" && tempTop >= -0.0002 && tempTop <= 0.0002)
                            {
                                tfCam.transform.parent = null;
                                if (tfCam.name == "camD15FL" || tfCam.name == "camD15BL" || tfCam.name == "camD3FL" || tfCam.name == "camD3BL" || tfCam.name == "camChotFL" || tfCam.name == "camChotBL" || tfCam.name == "camD5FL" || tfCam.name == "camD5BL")
                                {
                                    tfCam.transform.position = new Vector3(tfCam.transform.position.x + moveDis, tfCam.transform.position.y, tfCam.transform.position.z);
                                }
                            }
                        }

                        if (tempBot >= -0.0002 && tempBot <= 0.0002)
                        {
                            tf.transform.localScale = new Vector3(tf.transform.localScale.x + moveDis, tf.transform.localScale.y, tf.transform.localScale.z);

                            tf.transform.position = new Vector3(tf.transform.position.x + moveDis / 2, tf.transform.position.y, tf.transform.position.z);
                        }

                        if (tempTop >= -0.0002 && tempTop <= 0.0002)
                        {
                            tf.transform.localScale = new Vector3(tf.transform.localScale.x - moveDis, tf.transform.localScale.y, tf.transform.localScale.z);

                            tf.transform.position = new Vector3(tf.transform.position.x + moveDis / 2, tf.transform.position.y, tf.transform.position.z);
                        }

                        // The neighbour is resized after its Cam parts were lifted off and then
                        // returns to its GoParent. Every Cam part under it is then put under its
                        // own GoParent.
                        tf.transform.parent = tf.GetComponent<Panel>().GoParent.transform;

                        foreach (Transform tfCam in tfsCam)
                        {
                            if (tfCam.tag == "Cam")
                            {
                                tfCam.transform.parent = tfCam.GetComponent<Panel>().GoParent.transform;
                            }
                        }
                    }

                    if (tf.tag != "VM")
                    {
                        continue;
                    }
                    // The divider itself is skipped by matching its x and y.
                    if (tf.transform.position.y == GOPanel.transform.position.y && tf.transform.position.x == GOPanel.transform.position.x)
                    {
                        continue;
                    }

                    tf.parent = null;

                    Transform[] tfs2 = tf.GetComponentsInChildren<Transform>(true);
                    tf.transform.DetachChildren();

                    foreach (Transform tf2 in tfs2)
                    {
                        tf2.parent = null;

                        // Same x-axis edge test as above, with the same reversed names.
                        float tfHMTop = (tf2.transform.position.x) - tf2.transform.localScale.x / 2;
                        float tfHMBot = (tf2.transform.position.x) + tf2.transform.localScale.x / 2;

                        float tfVMTop = (GOPanel.transform.position.x) + GOPanel.transform.localScale.x / 2;
                        float tfVMBot = (GOPanel.transform.position.x) - GOPanel.transform.localScale.x / 2;

                        float tempTop = tfHMTop - tfVMTop;
                        float tempBot = tfHMBot - tfVMBot;

                        // Widening case. The part and its drawers grow as in MoveVM, and the
                        // bottom's grooves are handled as well.
                        if (tempBot >= -0.0002 && tempBot <= 0.0002)
                        {
                            Transform[] tfsDR = tf2.GetComponentsInChildren<Transform>(true);
                            tf2.transform.DetachChildren();

                            tf2.transform.localScale = new Vector3(tf2.transform.localScale.x + moveDis, tf2.transform.localScale.y, tf2.transform.localScale.z);

                            tf2.transform.position = new Vector3(tf2.transform.position.x + moveDis / 2, tf2.transform.position.y, tf2.transform.position.z);

                            foreach (Transform tfDR in tfsDR)
                            {
                                if (tfDR.name == "DR" || tfDR.name == "DRB")
                                {
                                    Transform[] tfsDRDoKINH = tfDR.GetComponentsInChildren<Transform>(true);
                                    tfDR.DetachChildren();
                                    foreach (Transform tfDRDoKINH in tfsDRDoKINH)
                                    {
                                        if (tfDRDoKINH.name == "DRVL")
                                        {
                                            float t1 = tfDRDoKINH.GetComponent<Renderer>().bounds.size.x;
                                            tfDRDoKINH.transform.localScale = new Vector3(t1, tfDRDoKINH.transform.localScale.y, tfDRDoKINH.transform.localScale.z);

                                            tfDRDoKINH.transform.position = new Vector3(tfDRDoKINH.transform.position.x, tfDRDoKINH.transform.position.y, tfDRDoKINH.transform.position.z);

                                            print("DRVL");

                                            print(tfDRDoKINH.GetComponent<Renderer>().bounds.size.x);
                                        }

                                        if (tfDRDoKINH.name == "DRVR")
                                        {
                                            float t1 = tfDRDoKINH.GetComponent<Renderer>().bounds.size.x;

                                            tfDRDoKINH.transform.localScale = new Vector3(t1, tfDRDoKINH.transform.localScale.y, tfDRDoKINH.transform.localScale.z);

                                            // DRVR moves right by moveDis with the widened part.
                                            tfDRDoKINH.transform.position = new Vector3(tfDRDoKINH.transform.position.x + moveDis, tfDRDoKINH.transform.position.y, tfDRDoKINH.transform.position.z);
                                        }

                                        if (tfDRDoKINH.name == "DRFB" || tfDRDoKINH.name == "DRFT")
                                        {
                                            tfDRDoKINH.transform.localScale = new Vector3(tfDRDoKINH.GetComponent<Renderer>().bounds.size.x + moveDis, tfDRDoKINH.transform.localScale.y, tfDRDoKINH.transform.localScale.z);
                                            tfDRDoKINH.transform.position = new Vector3(tfDRDoKINH.transform.position.x + moveDis / 2, tfDRDoKINH.transform.position.y, tfDRDoKINH.transform.position.z);
                                        }

                                        if (tfDRDoKINH.name == "BDR")
                                        {
                                            // Groove markers are listed first. All four are
                                            // unparented so scaling the bottom does not stretch
                                            // them.
                                            Transform[] tffcs = tfDRDoKINH.GetComponentsInChildren<Transform>(true);
                                            foreach (Transform tff in tffcs)
                                            {
                                                if (tff.name == "camRanhRightDR" || tff.name == "camRanhLeftDR" || tff.name == "camRanhTopDR" || tff.name == "camRanhBottomDR")
                                                {
                                                    tff.parent = null;
                                                }
                                            }
                                            tfDRDoKINH.transform.localScale = new Vector3(tfDRDoKINH.GetComponent<Renderer>().bounds.size.x + moveDis, tfDRDoKINH.transform.localScale.y, tfDRDoKINH.transform.localScale.z);
                                            tfDRDoKINH.transform.position = new Vector3(tfDRDoKINH.transform.position.x + moveDis / 2, tfDRDoKINH.transform.position.y, tfDRDoKINH.transform.position.z);
                                            // After the bottom is resized in this widening case,
                                            // the right groove moves by moveDis while the left
                                            // groove keeps its place.
                                            foreach (Transform tff in tffcs)
                                            {
                                                if (tff.name == "camRanhRightDR")
                                                {
                                                    tff.transform.position = new Vector3(tff.transform.position.x + moveDis, tff.transform.position.y, tff.transform.position.z);

                                                }

                                                if (tff.name == "camRanhTopDR" || tff.name == "camRanhBottomDR")
                                                {
                                                    // The top and bottom grooves grow by moveDis, as
                                                    // the bottom does, and their stored width with them.
                                                    tff.transform.localScale = new Vector3(tff.GetComponent<Renderer>().bounds.size.x + moveDis, tff.transform.localScale.y, tff.transform.localScale.z);
                                                    tff.transform.position = new Vector3(tff.transform.position.x + moveDis / 2, tff.transform.position.y, tff.transform.position.z);
                                                    tff.GetComponent<Panel>().panelW = tff.GetComponent<Panel>().panelW + moveDis;
                                                }
                                                // Each listed transform goes back under its
                                                // Panel.GoParent. The bottom itself is then put
                                                // under the drawer by the line after the named
                                                // cases.
                                                tff.transform.parent = tff.GetComponent<Panel>().GoParent.transform;
                                            }
                                        }

                                        if (tfDRDoKINH.name == "DR" || tfDRDoKINH.name == "DRB")
                                        {
                                            tfDRDoKINH.transform.localScale = new Vector3(tfDRDoKINH.GetComponent<Renderer>().bounds.size.x + moveDis, tfDRDoKINH.transform.localScale.y, tfDRDoKINH.transform.localScale.z);
                                            tfDRDoKINH.transform.position = new Vector3(tfDRDoKINH.transform.position.x + moveDis / 2, tfDRDoKINH.transform.position.y, tfDRDoKINH.transform.position.z);
                                        }

                                        tfDRDoKINH.transform.parent = tfDR.transform;
                                    }

                                    tfDR.transform.parent = tf2.transform;
                                }
                            }
                        }

                        // Narrowing case. The part loses moveDis, and its drawers narrow from the
                        // left.
                        if (tempTop >= -0.0002 && tempTop <= 0.0002)
                        {
                            Transform[] tfsDR = tf2.GetComponentsInChildren<Transform>(true);
                            tf2.transform.DetachChildren();

                            tf2.transform.localScale = new Vector3(tf2.transform.localScale.x - moveDis, tf2.transform.localScale.y, tf2.transform.localScale.z);

                            tf2.transform.position = new Vector3(tf2.transform.position.x + moveDis / 2, tf2.transform.position.y, tf2.transform.position.z);

                            foreach (Transform tfDR in tfsDR)
                            {
                                if (tfDR.name == "DR" || tfDR.name == "DRB")
                                {
                                    print("Zone2-DR");
                                    Transform[] tfDRKIHs = tfDR.GetComponentsInChildren<Transform>(true);

                                    tfDR.DetachChildren();

                                    foreach (Transform tfDRKINH in tfDRKIHs)
                                    {
                                        float t = tfDRKINH.transform.localScale.x;
                                        if (tfDRKINH.name == "DRVL")
                                        {
                                            tfDRKINH.transform.localScale = new Vector3(t, tfDRKINH.transform.localScale.y, tfDRKINH.transform.localScale.z);

                                            // DRVL moves right by moveDis and DRVR stays.
                                            tfDRKINH.transform.position = new Vector3(tfDRKINH.transform.position.x + moveDis, tfDRKINH.transform.position.y, tfDRKINH.transform.position.z);
                                        }

                                        if (tfDRKINH.name == "DRVR")
                                        {
                                            tfDRKINH.transform.localScale = new Vector3(t, tfDRKINH.transform.localScale.y, tfDRKINH.transform.localScale.z);

                                            tfDRKINH.transform.position = new Vector3(tfDRKINH.transform.position.x, tfDRKINH.transform.position.y, tfDRKINH.transform.position.z);
                                        }

                                        if (tfDRKINH.name == "DRFB" || tfDRKINH.name == "DRFT")
                                        {
                                            tfDRKINH.transform.localScale = new Vector3(tfDRKINH.GetComponent<Renderer>().bounds.size.x - moveDis, tfDRKINH.transform.localScale.y, tfDRKINH.transform.localScale.z);
                                            tfDRKINH.transform.position = new Vector3(tfDRKINH.transform.position.x + moveDis / 2, tfDRKINH.transform.position.y, tfDRKINH.transform.position.z);
                                        }

                                        // In the narrowing case the grooves are lifted off the
                                        // bottom the same way, but it is the left groove that
                                        // moves.
                                        if (tfDRKINH.name == "BDR")
                                        {
                                            Transform[] tffcs = tfDRKINH.GetComponentsInChildren<Transform>(true);
                                            foreach (Transform tff in tffcs)
                                            {
                                                if (tff.name == "camRanhRightDR" || tff.name == "camRanhLeftDR" || tff.name == "camRanhTopDR" || tff.name == "camRanhBottomDR")
                                                {
                                                    tff.parent = null;
                                                }
                                            }
                                            tfDRKINH.transform.localScale = new Vector3(tfDRKINH.GetComponent<Renderer>().bounds.size.x - moveDis, tfDRKINH.transform.localScale.y, tfDRKINH.transform.localScale.z);
                                            tfDRKINH.transform.position = new Vector3(tfDRKINH.transform.position.x + moveDis / 2, tfDRKINH.transform.position.y, tfDRKINH.transform.position.z);

                                            foreach (Transform tff in tffcs)
                                            {
                                                if (tff.name == "camRanhLeftDR")
                                                {
                                                    // On a shrinking drawer the left groove follows the
                                                    // moved left side.
                                                    tff.transform.position = new Vector3(tff.transform.position.x + moveDis, tff.transform.position.y, tff.transform.position.z);

                                                }

                                                if (tff.name == "camRanhTopDR" || tff.name == "camRanhBottomDR")
                                                {
                                                    // The groove and its stored width are reduced by
                                                    // the same amount as the bottom.
                                                    tff.transform.localScale = new Vector3(tff.GetComponent<Renderer>().bounds.size.x - moveDis, tff.transform.localScale.y, tff.transform.localScale.z);
                                                    tff.transform.position = new Vector3(tff.transform.position.x + moveDis / 2, tff.transform.position.y, tff.transform.position.z);
                                                    tff.GetComponent<Panel>().panelW = tff.GetComponent<Panel>().panelW - moveDis;
                                                }
                                                tff.transform.parent = tff.GetComponent<Panel>().GoParent.transform;
                                            }
                                        }

                                        if (tfDRKINH.name == "DR" || tfDRKINH.name == "DRB")
                                        {
                                            tfDRKINH.transform.localScale = new Vector3(tfDRKINH.GetComponent<Renderer>().bounds.size.x - moveDis, tfDRKINH.transform.localScale.y, tfDRKINH.transform.localScale.z);
                                            tfDRKINH.transform.position = new Vector3(tfDRKINH.transform.position.x + moveDis / 2, tfDRKINH.transform.position.y, tfDRKINH.transform.position.z);
                                        }

                                        tfDRKINH.transform.parent = tfDR.transform;
                                    }

                                    tfDR.transform.parent = tf2.transform;
                                }
                            }

                        }

                        // Each part returns under its Panel.GoParent.
                        tf2.transform.parent = tf2.GetComponent<Panel>().GoParent.transform;
                    }

                    // The other VM goes back under GO.
                    tf.parent = GO.transform;
                }

                Transform[] tfs99 = GOPanel.GetComponentsInChildren<Transform>(true);

                // The divider's direct children are detached and it moves before any of them is
                // handled. Its cameras are moved by hand in the Cam case at the end of the loop.
                GOPanel.transform.DetachChildren();

                GOPanel.transform.position = new Vector3(GOPanel.transform.position.x + moveDis, GOPanel.transform.position.y, GOPanel.transform.position.z);

                foreach (Transform tf2 in tfs99)
                {
                    // Zone1 widens as in MoveVM. In addition, the drawer fronts and the bottom's
                    // top and bottom grooves record their new width in panelW.
                    if (tf2.name == "Zone1")
                    {
                        Transform[] tfs2 = tf2.GetComponentsInChildren<Transform>(true);

                        tf2.DetachChildren();

                        tf2.transform.localScale = new Vector3(tf2.transform.localScale.x + moveDis, tf2.transform.localScale.y, tf2.transform.localScale.z);

                        tf2.transform.position = new Vector3(tf2.transform.position.x + moveDis / 2, tf2.transform.position.y, tf2.transform.position.z);

                        foreach (Transform tf in tfs2)
                        {
                            if (tf.tag == "Door")
                            {
                                if (tf.name == "D2Li" || tf.name == "D2L")
                                {
                                    tf.transform.localScale = new Vector3(tf.GetComponent<Renderer>().bounds.size.x + moveDis / 2, tf.transform.localScale.y, tf.transform.localScale.z);

                                    tf.transform.position = new Vector3(tf.transform.position.x + moveDis / 4, tf.transform.position.y, tf.transform.position.z);
                                }

                                if (tf.name == "D2Ri" || tf.name == "D2R")
                                {
                                    tf.transform.localScale = new Vector3(tf.GetComponent<Renderer>().bounds.size.x + moveDis / 2, tf.transform.localScale.y, tf.transform.localScale.z);

                                    tf.transform.position = new Vector3(tf.transform.position.x + moveDis / 2 + moveDis / 4, tf.transform.position.y, tf.transform.position.z);
                                }
                                if (tf.name != "D2Ri" && tf.name != "D2R" && tf.name != "D2Li" && tf.name != "D2L")
                                {
                                    tf.transform.localScale = new Vector3(tf.GetComponent<Renderer>().bounds.size.x + moveDis, tf.transform.localScale.y, tf.transform.localScale.z);

                                    tf.transform.position = new Vector3(tf.transform.position.x + moveDis / 2, tf.transform.position.y, tf.transform.position.z);
                                }
                                tf.transform.parent = tf2.transform;
                            }

                            if (tf.name == "DR" || tf.name == "DRB")
                            {
                                Transform[] tfsDR = tf.GetComponentsInChildren<Transform>(true);

                                tf.DetachChildren();

                                foreach (Transform tfDR in tfsDR)
                                {
                                    if (tfDR.name == "DRVL")
                                    {
                                        tfDR.transform.localScale = new Vector3(tfDR.GetComponent<Renderer>().bounds.size.x, tfDR.transform.localScale.y, tfDR.transform.localScale.z);

                                        tfDR.transform.position = new Vector3(tfDR.transform.position.x, tfDR.transform.position.y, tfDR.transform.position.z);
                                    }

                                    if (tfDR.name == "DRVR")
                                    {
                                        tfDR.transform.localScale = new Vector3(tfDR.GetComponent<Renderer>().bounds.size.x, tfDR.transform.localScale.y, tfDR.transform.localScale.z);

                                        // DRVR follows the wider zone by the full moveDis.
                                        tfDR.transform.position = new Vector3(tfDR.transform.position.x + moveDis, tfDR.transform.position.y, tfDR.transform.position.z);
                                    }

                                    if (tfDR.name == "DRFT" || tfDR.name == "DRFB")
                                    {
                                        tfDR.transform.localScale = new Vector3(tfDR.GetComponent<Renderer>().bounds.size.x + moveDis, tfDR.transform.localScale.y, tfDR.transform.localScale.z);
                                        tfDR.transform.position = new Vector3(tfDR.transform.position.x + moveDis / 2, tfDR.transform.position.y, tfDR.transform.position.z);
                                        // The stored width grows with the front. For example, 0.40
                                        // becomes 0.43 for moveDis = 0.03.
                                        tfDR.GetComponent<Panel>().panelW = tfDR.GetComponent<Panel>().panelW + moveDis;
                                    }

                                    if (tfDR.name == "BDR")
                                    {
                                        Transform[] tffcs = tfDR.GetComponentsInChildren<Transform>(true);
                                        foreach (Transform tff in tffcs)
                                        {
                                            if (tff.name == "camRanhRightDR" || tff.name == "camRanhLeftDR" || tff.name == "camRanhTopDR" || tff.name == "camRanhBottomDR")
                                            {
                                                tff.parent = null;
                                            }
                                        }
                                        tfDR.transform.localScale = new Vector3(tfDR.GetComponent<Renderer>().bounds.size.x + moveDis, tfDR.transform.localScale.y, tfDR.transform.localScale.z);
                                        tfDR.transform.position = new Vector3(tfDR.transform.position.x + moveDis / 2, tfDR.transform.position.y, tfDR.transform.position.z);
                                        foreach (Transform tff in tffcs)
                                        {
                                            // The right groove moves with the drawer's right side.
                                            if (tff.name == "camRanhRightDR")
                                            {
                                                tff.transform.position = new Vector3(tff.transform.position.x + moveDis, tff.transform.position.y, tff.transform.position.z);
                                            }

                                            if (tff.name == "camRanhTopDR" || tff.name == "camRanhBottomDR")
                                            {
                                                // The groove's local x carries its length. It is set
                                                // from the world width plus moveDis, and its centre
                                                // is moved by half.
                                                tff.transform.localScale = new Vector3(tff.GetComponent<Renderer>().bounds.size.x + moveDis, tff.transform.localScale.y, tff.transform.localScale.z);
                                                tff.transform.position = new Vector3(tff.transform.position.x + moveDis / 2, tff.transform.position.y, tff.transform.position.z);
                                                tff.GetComponent<Panel>().panelW = tff.GetComponent<Panel>().panelW + moveDis;
                                            }
                                            tff.transform.parent = tff.GetComponent<Panel>().GoParent.transform;
                                        }
                                    }

                                    if (tfDR.name == "DR" || tfDR.name == "DRB")
                                    {
                                        tfDR.transform.localScale = new Vector3(tfDR.GetComponent<Renderer>().bounds.size.x + moveDis, tfDR.transform.localScale.y, tfDR.transform.localScale.z);
                                        tfDR.transform.position = new Vector3(tfDR.transform.position.x + moveDis / 2, tfDR.transform.position.y, tfDR.transform.position.z);
                                    }

                                    tfDR.transform.parent = tf.transform;
                                }
                                tf.transform.parent = tf2.transform;
                            }
                            if (tf.name == "HandleCube")
                            {
                                GameObject go = tf.GetComponent<Panel>().GoParent;
                                print(go.name);
                                tf.transform.parent = null;
                                gameObject.AddComponent<Handle>().HandleBase("H1", tf.GetComponent<Panel>().handleLocation, 0.02f, 0.02f, 0.02f, 0, go);
                                Destroy(tf.gameObject);
                            }
                        }

                        tf2.transform.parent = GOPanel.transform;
                    }

                    // Zone2 narrows from the left as in MoveVM. The fronts' and grooves' panelW
                    // shrink by moveDis.
                    if (tf2.name == "Zone2")
                    {
                        Transform[] tfs2 = tf2.GetComponentsInChildren<Transform>(true);

                        tf2.DetachChildren();

                        tf2.transform.localScale = new Vector3(tf2.transform.localScale.x - moveDis, tf2.transform.localScale.y, tf2.transform.localScale.z);

                        tf2.transform.position = new Vector3(tf2.transform.position.x + moveDis / 2, tf2.transform.position.y, tf2.transform.position.z);

                        foreach (Transform tf in tfs2)
                        {
                            if (tf.tag == "Door")
                            {
                                if (tf.name == "D2Li" || tf.name == "D2L")
                                {
                                    tf.transform.localScale = new Vector3(tf.GetComponent<Renderer>().bounds.size.x - moveDis / 2, tf.transform.localScale.y, tf.transform.localScale.z);

                                    tf.transform.position = new Vector3(tf.transform.position.x + moveDis / 4 + moveDis / 2, tf.transform.position.y, tf.transform.position.z);
                                }

                                if (tf.name == "D2Ri" || tf.name == "D2R")
                                {
                                    tf.transform.localScale = new Vector3(tf.GetComponent<Renderer>().bounds.size.x - moveDis / 2, tf.transform.localScale.y, tf.transform.localScale.z);

                                    tf.transform.position = new Vector3(tf.transform.position.x + moveDis / 4, tf.transform.position.y, tf.transform.position.z);
                                }
                                if (tf.name != "D2Ri" && tf.name != "D2R" && tf.name != "D2Li" && tf.name != "D2L")
                                {
                                    tf.transform.localScale = new Vector3(tf.GetComponent<Renderer>().bounds.size.x - moveDis, tf.transform.localScale.y, tf.transform.localScale.z);

                                    tf.transform.position = new Vector3(tf.transform.position.x + moveDis / 2, tf.transform.position.y, tf.transform.position.z);
                                }

                                tf.transform.parent = tf2.transform;
                            }

                            if (tf.name == "DR" || tf.name == "DRB")
                            {
                                Transform[] tfsDR = tf.GetComponentsInChildren<Transform>(true);
                                tf.DetachChildren();


                                foreach (Transform tfDR in tfsDR)
                                {
                                    float t = tfDR.transform.localScale.x;
                                    if (tfDR.name == "DRVL")
                                    {
                                        tfDR.transform.localScale = new Vector3(t, tfDR.transform.localScale.y, tfDR.transform.localScale.z);
                                        tfDR.transform.position = new Vector3(tfDR.transform.position.x + moveDis, tfDR.transform.position.y, tfDR.transform.position.z);
                                    }

                                    if (tfDR.name == "DRVR")
                                    {
                                        tfDR.transform.localScale = new Vector3(t, tfDR.transform.localScale.y, tfDR.transform.localScale.z);
                                        tfDR.transform.position = new Vector3(tfDR.transform.position.x, tfDR.transform.position.y, tfDR.transform.position.z);
                                    }

                                    if (tfDR.name == "DRFT" || tfDR.name == "DRFB")
                                    {
                                        tfDR.transform.localScale = new Vector3(tfDR.GetComponent<Renderer>().bounds.size.x - moveDis, tfDR.transform.localScale.y, tfDR.transform.localScale.z);
                                        tfDR.transform.position = new Vector3(tfDR.transform.position.x + moveDis / 2, tfDR.transform.position.y, tfDR.transform.position.z);
                                        // panelW drops by the amount the front lost, so 0.40
                                        // becomes 0.37 for moveDis = 0.03.
                                        tfDR.GetComponent<Panel>().panelW = tfDR.GetComponent<Panel>().panelW - moveDis;
                                    }

                                    if (tfDR.name == "BDR")
                                    {
                                        Transform[] tffcs = tfDR.GetComponentsInChildren<Transform>(true);
                                        foreach (Transform tff in tffcs)
                                        {
                                            if (tff.name == "camRanhRightDR" || tff.name == "camRanhLeftDR" || tff.name == "camRanhTopDR" || tff.name == "camRanhBottomDR")
                                            {
                                                tff.parent = null;
                                            }
                                        }
                                        tfDR.transform.localScale = new Vector3(tfDR.GetComponent<Renderer>().bounds.size.x - moveDis, tfDR.transform.localScale.y, tfDR.transform.localScale.z);
                                        tfDR.transform.position = new Vector3(tfDR.transform.position.x + moveDis / 2, tfDR.transform.position.y, tfDR.transform.position.z);

                                        foreach (Transform tff in tffcs)
                                        {
                                            // Here the left groove moves by moveDis, as DRVL did.
                                            if (tff.name == "camRanhLeftDR")
                                            {
                                                tff.transform.position = new Vector3(tff.transform.position.x + moveDis, tff.transform.position.y, tff.transform.position.z);

                                            }

                                            if (tff.name == "camRanhTopDR" || tff.name == "camRanhBottomDR")
                                            {
                                                tff.transform.localScale = new Vector3(tff.GetComponent<Renderer>().bounds.size.x - moveDis, tff.transform.localScale.y, tff.transform.localScale.z);
                                                tff.transform.position = new Vector3(tff.transform.position.x + moveDis / 2, tff.transform.position.y, tff.transform.position.z);
                                                tff.GetComponent<Panel>().panelW = tff.GetComponent<Panel>().panelW - moveDis;
                                            }
                                            tff.transform.parent = tff.GetComponent<Panel>().GoParent.transform;
                                        }
                                    }

                                    if (tfDR.name == "DR" || tfDR.name == "DRB")
                                    {
                                        tfDR.transform.localScale = new Vector3(tfDR.GetComponent<Renderer>().bounds.size.x - moveDis, tfDR.transform.localScale.y, tfDR.transform.localScale.z);
                                        tfDR.transform.position = new Vector3(tfDR.transform.position.x + moveDis / 2, tfDR.transform.position.y, tfDR.transform.position.z);
                                    }

                                    tfDR.transform.parent = tf.transform;
                                }
                                tf.transform.parent = tf2.transform;
                            }

                            if (tf.name == "HandleCube")
                            {
                                GameObject go = tf.GetComponent<Panel>().GoParent;
                                print(go.name);
                                tf.transform.parent = null;
                                gameObject.AddComponent<Handle>().HandleBase("H1", tf.GetComponent<Panel>().handleLocation, 0.02f, 0.02f, 0.02f, 0, go);
                                Destroy(tf.gameObject);
                            }
                        }

                        tf2.transform.parent = GOPanel.transform;
                    }

                    // Cameras under the divider move by the same moveDis as the divider and are
                    // reattached to it.
                    if (tf2.tag == "Cam")
                    {
                        tf2.transform.position = new Vector3(tf2.transform.position.x + moveDis, tf2.transform.position.y, tf2.transform.position.z);

                        tf2.transform.parent = GOPanel.transform;
                    }
                }
                // Every groove marker gathered from the divider's subtree is returned to its
                // Panel.GoParent, whether or not a BDR case above already did so.
                foreach (Transform tf2b in tfs99)
                {
                    if (tf2b.name == "camRanhLeftDR" || tf2b.name == "camRanhRightDR" || tf2b.name == "camRanhTopDR" || tf2b.name == "camRanhBottomDR")
                    {
                        tf2b.transform.parent = tf2b.GetComponent<Panel>().GoParent.transform;
                    }
                }
                // The divider goes back under the cabinet root.
                GOPanel.transform.parent = GO.transform;
            }
        }
    }
}
