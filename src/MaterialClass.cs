using UnityEngine;

public class MaterialClass : MonoBehaviour
{
    /// <summary>
    /// Static, so every MaterialClass instance shares it: the last material button pressed on any
    /// instance decides what the thickness buttons apply. It stays null until a material button
    /// runs, and then no changeMaterial call in btn17, btn18 or btn25 matches.
    /// </summary>
    public static string matterialSellected;
    /// <summary>
    /// Written at the start of changeMaterial and of changeThicknessPanel. Every size change in
    /// this class is a delta against it, so with newT 0.025 and an old thickness of 0.018, parts
    /// grow or shrink by 0.007 or by half of that.
    /// </summary>
    public float newT;//độ dày mới
    /// <summary>
    /// Holds the measured world thickness of the drawer part processed most recently. The BDR step
    /// reads it without measuring again, so it gets the value left by whichever part came before it
    /// in the snapshot.
    /// </summary>
    public float oldT;//độ dày cũ
    public string modulType;//tủ dưới,trên
    public string frameType;//kiểu khung tủ
    public float W1;
    public float H1;
    public float D1;
    public float back;
    public float front;
    public float t;
    public float foot;
    public string matterial1;
    /// <summary>
    /// Set to MAIN.PANELsellected by the selected-drawer step and by changeThicknessPanel; it keeps
    /// that value between calls.
    /// </summary>
    public GameObject GOPanel;
    /// <summary>
    /// The module changeThicknessPanel works inside; a resized HM-tagged panel is parented back to
    /// it.
    /// </summary>
    public GameObject GO;
    public float d;
    /// <summary>
    /// World thickness of the selected HM (bounds height) or VM (bounds width), read before
    /// rescaling. For any other panel name it keeps the value from an earlier call.
    /// </summary>
    public float oldD;
    /// <summary>
    /// Holds a different quantity in each place: newT - oldT for drawer parts in the whole-module
    /// pass, oldT - newT for a selected drawer, and half the thickness change in
    /// changeThicknessPanel.
    /// </summary>
    public float moveDis;

    /// <summary>
    /// Material button: stores its code in matterialSellected, shows pnlSelectThickness at the
    /// world position of pnlPropertiesBase and hides pnlCube. Nothing in the model changes until a
    /// thickness button is pressed.
    /// </summary>
    public void MS101G()
    {
        MAIN.pnlSelectThickness.SetActive(true);
        matterialSellected = "MS101G";
        MAIN.pnlSelectThickness.transform.position = new Vector3(MAIN.pnlPropertiesBase.transform.position.x, MAIN.pnlPropertiesBase.transform.position.y, MAIN.pnlPropertiesBase.transform.position.z);
        MAIN.pnlCube.SetActive(false);
    }
    /// <summary>
    /// Same steps as MS101G with the code ST6161, which the thickness buttons pair with
    /// MAIN.matST6161H.
    /// </summary>
    public void ST6161()
    {
        MAIN.pnlSelectThickness.SetActive(true);
        matterialSellected = "ST6161";
        MAIN.pnlSelectThickness.transform.position = new Vector3(MAIN.pnlPropertiesBase.transform.position.x, MAIN.pnlPropertiesBase.transform.position.y, MAIN.pnlPropertiesBase.transform.position.z);
        MAIN.pnlCube.SetActive(false);
    }
    /// <summary>
    /// Same steps with the code MS24006, which the thickness buttons pair with MAIN.matMS24006H.
    /// </summary>
    public void MS24006()
    {
        MAIN.pnlSelectThickness.SetActive(true);
        matterialSellected = "MS24006";
        MAIN.pnlSelectThickness.transform.position = new Vector3(MAIN.pnlPropertiesBase.transform.position.x, MAIN.pnlPropertiesBase.transform.position.y, MAIN.pnlPropertiesBase.transform.position.z);
        MAIN.pnlCube.SetActive(false);
    }
    /// <summary>
    /// Thickness button for 0.017. btn18 and btn25 repeat these steps with 0.018 and 0.025.
    /// </summary>
    public void btn17()
    {
        // The undo snapshot is taken before changeMaterial edits anything, so it holds the state
        // from before this change. It is taken even when matterialSellected matches none of the
        // three codes.
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        // The three checks are separate ifs on one string, so at most one matches and
        // changeMaterial runs at most once per click.
        if (matterialSellected == "MS101G")
        {
            changeMaterial("MS101G", MAIN.matMS101G, 0.017f, "V");
        }
        if (matterialSellected == "ST6161")
        {
            changeMaterial("ST6161", MAIN.matST6161H, 0.017f, "V");
        }
        if (matterialSellected == "MS24006")
        {
            changeMaterial("MS24006", MAIN.matMS24006H, 0.017f, "V");
        }
        // After the change the thickness panel closes and pnlCube is shown again, undoing the
        // panel toggles made by the material button.
        MAIN.pnlSelectThickness.SetActive(false);
        MAIN.pnlCube.SetActive(true);
    }

    /// <summary>
    /// Same as btn17 with thickness 0.018; the MS101G case also prints a log line.
    /// </summary>
    public void btn18()
    {
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        if (matterialSellected == "MS101G")
        {
            changeMaterial("MS101G", MAIN.matMS101G, 0.018f, "V");
            print("18MS101G");
        }
        if (matterialSellected == "ST6161")
        {
            changeMaterial("ST6161", MAIN.matST6161H, 0.018f, "V");
        }
        if (matterialSellected == "MS24006")
        {
            changeMaterial("MS24006", MAIN.matMS24006H, 0.018f, "V");
        }
        MAIN.pnlSelectThickness.SetActive(false);
        MAIN.pnlCube.SetActive(true);
    }
    /// <summary>
    /// Same as btn17 with thickness 0.025.
    /// </summary>
    public void btn25()
    {
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        if (matterialSellected == "MS101G")
        {
            changeMaterial("MS101G", MAIN.matMS101G, 0.025f, "V");
        }
        if (matterialSellected == "ST6161")
        {
            changeMaterial("ST6161", MAIN.matST6161H, 0.025f, "V");
        }
        if (matterialSellected == "MS24006")
        {
            changeMaterial("MS24006", MAIN.matMS24006H, 0.025f, "V");
        }
        MAIN.pnlSelectThickness.SetActive(false);
        MAIN.pnlCube.SetActive(true);
    }
    //-------------------matterial-----------------------
    public void changeMaterial(string materialName, Material mat, float thickness, string direction)
    {
        // The module is first rotated back by its Panel.modulRotateAngle so its sides line up with
        // the world axes. The steps below measure thickness with world-space Renderer.bounds and
        // move parts along world x, y and z, which match the module's own axes only while it is
        // unrotated. The same angle is applied again as the last step of the method.
        MAIN.GOsellected.transform.Rotate(Vector3.down, -MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
        // MAIN.thickness and newT are updated before any selection check, so they change even when
        // nothing is selected.
        MAIN.thickness = thickness;
        newT = thickness;
        // When nothing is selected, only the rotation pair and the two thickness fields change,
        // and the model is left as it was.
        if (MAIN._issellected)//Nếu đã chọn một đối tượng
        {
            // Read once before the loop. The module's panelT is overwritten with the new thickness
            // during the loop, so the Zone, ZoneFoot, ZoneTop, HM and VM deltas all use this
            // captured value; for example, 0.017 old and 0.025 new gives a delta of 0.008.
            float panelOldT = MAIN.GOsellected.GetComponent<Panel>().panelT;
            // GetComponentsInChildren includes the module itself and inactive descendants. The
            // array is fixed at this point, so later re-parenting does not change which transforms
            // the loops visit.
            Transform[] trans = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            //hủy liên kết tất cả cha con các drawer
            foreach (Transform t in trans)
            {
                // Every drawer in the module is unparented before any resizing, so rescaling a
                // zone or panel cannot stretch it. The loop after the main pass puts each one back
                // under its Panel.GoParent.
                if ((t).tag == "Drawer")
                {
                    (t).transform.parent = null;
                }
            }
            // Main pass. Each transform is tested against a series of independent name and tag
            // checks, so one transform can go through several blocks; FootFront, for example, is
            // recorded in one block and recoloured in a later one.
            foreach (Transform tran in trans)
            {
                // A Panel is attached where one is missing, so the GetComponent<Panel>() reads and
                // writes below do not hit a null component.
                if (tran.GetComponent<Panel>() == null) tran.gameObject.AddComponent<Panel>();
                if (MAIN._issellectedPanel == false && MAIN._issellectedDoor == false)//Thay đổi vật liệu cho cả tủ
                {
                    // Doors, door parents and drawers keep their own thickness and material here.
                    // Drawers are handled in the next block, and doors only get their edge and
                    // name fields updated further down.
                    if (tran.tag != "Door" && tran.tag != "ParentDoor" && tran.tag != "Drawer")
                    {
                        tran.GetComponent<Panel>().panelT = thickness;
                        // BA stores the material name with a B prefix, so for ST6161 its panelMat
                        // becomes BST6161; every other part stores the bare name.
                        if (tran.name != "BA") tran.GetComponent<Panel>().panelMat = materialName;
                        if (tran.name == "BA") tran.GetComponent<Panel>().panelMat = "B" + materialName;
                        tran.GetComponent<Panel>().panelMaterial = mat;
                        tran.GetComponent<Renderer>().material = mat;
                    }

                    //tginh xếp hợp vật liệu
                    if (tran.tag == "Drawer")
                    {
                        // The drawer is unparented, its children are snapshotted, and then they
                        // are detached. Each side, front and BDR can then be scaled in world units
                        // without the drawer's own scale affecting them.
                        tran.transform.parent = null;
                        Transform[] panelsInDrawer = tran.GetComponentsInChildren<Transform>(true);
                        //hủy rổ xung quang drawer
                        tran.transform.DetachChildren();
                        foreach (Transform tranInDrawer in panelsInDrawer)
                        {
                            float T = newT;
                            if (tranInDrawer.name == "DRVR")
                            {
                                // A side's thickness is its world width along x, measured before
                                // rescaling; with 0.017 old and 0.025 new, moveDis is 0.008.
                                oldT = tranInDrawer.GetComponent<Renderer>().bounds.size.x;
                                moveDis = newT - oldT;
                                print("moveDis=" + moveDis);
                                tranInDrawer.transform.localScale = new Vector3(T, tranInDrawer.transform.localScale.y, tranInDrawer.transform.localScale.z);
                                // With moveDis 0.008 the shift is 0.004 + 0.008, so DRVR moves
                                // 0.012 toward -x; DRVL below moves the same amount toward +x.
                                tranInDrawer.transform.position = new Vector3(tranInDrawer.transform.position.x - moveDis / 2 - moveDis, tranInDrawer.transform.position.y, tranInDrawer.transform.position.z);
                                Panel.addPanelData(tranInDrawer.gameObject, MAIN.GOsellected);
                            }
                            if (tranInDrawer.name == "DRVL")
                            {
                                oldT = tranInDrawer.GetComponent<Renderer>().bounds.size.x;
                                moveDis = newT - oldT;
                                tranInDrawer.transform.localScale = new Vector3(T, tranInDrawer.transform.localScale.y, tranInDrawer.transform.localScale.z);
                                tranInDrawer.transform.position = new Vector3(tranInDrawer.transform.position.x + moveDis / 2 + moveDis, tranInDrawer.transform.position.y, tranInDrawer.transform.position.z);
                                Panel.addPanelData(tranInDrawer.gameObject, MAIN.GOsellected);
                            }
                            // Front and back pieces are thick along z. Their depth is set to newT
                            // and their width loses 4 * moveDis, which is 0.032 for a moveDis of
                            // 0.008. DRFT moves +moveDis/2 on z and DRFB moves -moveDis/2.
                            if (tranInDrawer.name == "DRFT")
                            {
                                oldT = tranInDrawer.GetComponent<Renderer>().bounds.size.z;
                                moveDis = newT - oldT;
                                tranInDrawer.transform.localScale = new Vector3(tranInDrawer.transform.localScale.x - 2 * moveDis - 2 * moveDis, tranInDrawer.transform.localScale.y, newT);
                                tranInDrawer.transform.position = new Vector3(tranInDrawer.transform.position.x, tranInDrawer.transform.position.y, tranInDrawer.transform.position.z + moveDis / 2);
                                Panel.addPanelData(tranInDrawer.gameObject, MAIN.GOsellected);
                            }
                            if (tranInDrawer.name == "DRFB")
                            {
                                oldT = tranInDrawer.GetComponent<Renderer>().bounds.size.z;
                                moveDis = newT - oldT;
                                tranInDrawer.transform.localScale = new Vector3(tranInDrawer.transform.localScale.x - 2 * moveDis - 2 * moveDis, tranInDrawer.transform.localScale.y, newT);
                                tranInDrawer.transform.position = new Vector3(tranInDrawer.transform.position.x, tranInDrawer.transform.position.y, tranInDrawer.transform.position.z - moveDis / 2);
                                Panel.addPanelData(tranInDrawer.gameObject, MAIN.GOsellected);
                            }
                            // BDR is not measured. Its x scale is set to its current world width,
                            // moveDis is recomputed from the oldT left by the previous part, and
                            // its panelMat gets the B prefix.
                            if (tranInDrawer.name == "BDR")
                            {
                                moveDis = newT - oldT;
                                tranInDrawer.transform.localScale = new Vector3(tranInDrawer.GetComponent<Renderer>().bounds.size.x, tranInDrawer.transform.localScale.y, tranInDrawer.transform.localScale.z);
                                tranInDrawer.transform.position = new Vector3(tranInDrawer.transform.position.x, tranInDrawer.transform.position.y, tranInDrawer.transform.position.z);
                                tranInDrawer.GetComponent<Panel>().panelMat = "B" + materialName;
                            }
                            // Every transform in the drawer snapshot, matched or not, gets mat in
                            // both the renderer and panelMaterial, and is then parented back to
                            // the drawer.
                            tranInDrawer.GetComponent<Renderer>().material = mat;
                            tranInDrawer.GetComponent<Panel>().panelMaterial = mat;
                            tranInDrawer.transform.parent = tran.transform;
                        }

                        // The drawer goes back to the parent recorded on its Panel, not to its
                        // previous scene parent.
                        tran.transform.parent = tran.GetComponent<Panel>().GoParent.transform;
                    }
                    // Zone is resized, not recoloured, here. It is unparented, its doors and
                    // drawers are pulled out so they keep their size, the zone shrinks, and then
                    // everything is re-parented in the reverse order.
                    if (tran.name == "Zone")//thay đổi vật liệu một ZONE
                    {
                        tran.transform.parent = null;
                        Transform[] doorDrawer = tran.GetComponentsInChildren<Transform>(true);
                        foreach (Transform doors in doorDrawer)
                        {
                            if (doors.tag == "Door" || doors.tag == "Drawer")
                            {
                                doors.transform.parent = null;
                            }
                        }
                        float newFootHight = MAIN.GOsellected.GetComponent<Panel>().modulFootHight;
                        // The zone loses twice the thickness change in both width and height.
                        // Going from 0.017 to 0.025 removes 0.016 from each; a thinner board makes
                        // the delta negative, so the zone grows.
                        tran.transform.localScale = new Vector3(tran.transform.localScale.x - 2 * (newT - panelOldT), tran.transform.localScale.y - 2 * (newT - panelOldT), tran.transform.localScale.z);
                        tran.transform.position = new Vector3(tran.transform.position.x, tran.transform.position.y, tran.transform.position.z);
                        // Doors and drawers go back under the zone only after it has been
                        // rescaled, so they keep their world size.
                        foreach (Transform doors in doorDrawer)
                        {
                            if (doors.tag == "Door" || doors.tag == "Drawer")
                            {
                                doors.transform.parent = tran.transform;
                            }
                        }
                        tran.transform.parent = MAIN.GOsellected.transform;
                    }
                    // ZoneFoot and ZoneTop shrink only in width, by 2 * (newT - panelOldT), and go
                    // back under the module.
                    if (tran.name == "ZoneFoot" || tran.name == "ZoneTop")
                    {
                        tran.transform.parent = null;
                        tran.transform.localScale = new Vector3(tran.transform.localScale.x - 2 * (newT - panelOldT), tran.transform.localScale.y, tran.transform.localScale.z);
                        tran.transform.parent = MAIN.GOsellected.transform;
                    }
                    // These four are passed to Panel.addPanelData with the module; FootFront and
                    // FootBack get their material further down.
                    if (tran.name == "FootFront" || tran.name == "FootBack" || tran.name == "TopFront" || tran.name == "TopBack")
                    {
                        Panel.addPanelData(tran.gameObject, MAIN.GOsellected);
                    }
                    // FB parts follow this sequence: tagged cameras are detached so they do not
                    // scale with the board, the board is measured and resized, and then the
                    // cameras are shifted by the same thickness change.
                    if (tran.name == "FB" || tran.name == "FB1" || tran.name == "FB2")
                    {
                        Transform[] cam = tran.GetComponentsInChildren<Transform>(true);
                        foreach (Transform t in cam)
                        {
                            if (t.tag == "Cam")
                            {
                                t.parent = null;
                            }
                        }
                        float tMau;
                        // tMau is the board's current thickness, taken as its world height before
                        // any change. Every delta in this block is newT - tMau.
                        tMau = tran.GetComponent<Renderer>().bounds.size.y;
                        tran.transform.parent = null;
                        // For frame types F1, F2 and KitchenBase the board also narrows by twice
                        // the delta; for F3 only its thickness changes. Any other frame type keeps
                        // the old size, but the board is still re-parented and recorded.
                        if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F1" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "KitchenBase")
                        {
                            // With tMau 0.018 and newT 0.025 the delta is 0.007. The width drops
                            // by 0.014 and the centre rises 0.0035, so the bottom face stays in
                            // place and the board thickens upward.
                            tran.transform.localScale = new Vector3(tran.transform.localScale.x - 2 * (newT - tMau), newT, tran.transform.localScale.z);
                            tran.transform.position = new Vector3(tran.transform.position.x, tran.transform.position.y + (newT - tMau) / 2, tran.transform.position.z);
                        }
                        if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3")
                        {
                            tran.transform.localScale = new Vector3(tran.transform.localScale.x, newT, tran.transform.localScale.z);
                            tran.transform.position = new Vector3(tran.transform.position.x, tran.transform.position.y + (newT - tMau) / 2, tran.transform.position.z);
                        }
                        tran.transform.parent = MAIN.GOsellected.transform;
                        Panel.addPanelData(tran.gameObject, MAIN.GOsellected);
                        // This loop covers every transform snapshotted from FB, including FB
                        // itself and its non-camera children, and parents each one to its
                        // Panel.GoParent.
                        foreach (Transform cams in cam)
                        {
                            if (cams.name == "camD15FR" || cams.name == "camD15BR" || cams.name == "camD15TR" || cams.name == "camD15BOR")
                            {
                                // camD15FR, camD15BR, camD15TR and camD15BOR move -delta on x, and
                                // the matching L names move +delta; all of them rise delta/2. A
                                // delta of 0.007 moves them 0.007 sideways and 0.0035 up.
                                cams.transform.position = new Vector3(cams.transform.position.x - (newT - tMau), cams.transform.position.y + (newT - tMau) / 2, cams.transform.position.z);
                            }
                            if (cams.name == "camD15FL" || cams.name == "camD15BL" || cams.name == "camD15TL" || cams.name == "camD15BOL")
                            {
                                cams.transform.position = new Vector3(cams.transform.position.x + (newT - tMau), cams.transform.position.y + (newT - tMau) / 2, cams.transform.position.z);
                            }
                            cams.parent = cams.GetComponent<Panel>().GoParent.transform;
                        }
                        // panelT is updated only after the geometry is done, so the block above
                        // measures the board itself rather than reading this field.
                        tran.GetComponent<Panel>().panelT = newT;
                    }
                    // PG is handled here only when its Panel.GoParent is named Zone. Its
                    // panelDirection decides which axis carries the thickness.
                    if (tran.name == "PG" && tran.GetComponent<Panel>().GoParent.name == "Zone")
                    {
                        // Tagged cameras are unparented first so the PG resize below does not
                        // carry them along.
                        Transform[] cam = tran.GetComponentsInChildren<Transform>(true);
                        foreach (Transform t in cam)
                        {
                            if (t.tag == "Cam")
                            {
                                t.parent = null;
                            }
                        }
                        tran.transform.parent = null;
                        float tMau = 0;
                        // Horizontal PG: the thickness is its world height. The width shrinks by 2
                        // * delta and the centre drops delta/2, which keeps the top face fixed; a
                        // delta of 0.007 lowers the centre 0.0035.
                        if (tran.GetComponent<Panel>().panelDirection == "H")
                        {
                            tMau = tran.GetComponent<Renderer>().bounds.size.y;
                            tran.transform.localScale = new Vector3(tran.GetComponent<Renderer>().bounds.size.x - 2 * (newT - tMau), newT, tran.transform.localScale.z);
                            tran.transform.position = new Vector3(tran.transform.position.x, tran.transform.position.y - (newT - tMau) / 2, tran.transform.position.z);
                        }
                        // Front-facing PG: the thickness is its world depth along z. The width
                        // shrinks by 2 * delta and the centre moves -delta/2 on z. For any other
                        // direction tMau stays 0 and the size is left alone.
                        if (tran.GetComponent<Panel>().panelDirection == "F")
                        {
                            tMau = tran.GetComponent<Renderer>().bounds.size.z;

                            tran.transform.localScale = new Vector3(tran.GetComponent<Renderer>().bounds.size.x - 2 * (newT - tMau), tran.transform.localScale.y, newT);
                            tran.transform.position = new Vector3(tran.transform.position.x, tran.transform.position.y, tran.transform.position.z - (newT - tMau) / 2);
                        }
                        // panelW is read from the world bounds after the panel is back under its
                        // parent, and the panel is recorded against that parent rather than
                        // against the module.
                        tran.transform.parent = tran.GetComponent<Panel>().GoParent.transform;
                        tran.GetComponent<Panel>().panelW = tran.GetComponent<Renderer>().bounds.size.x;
                        Panel.addPanelData(tran.gameObject, tran.GetComponent<Panel>().GoParent);
                        tran.GetComponent<Panel>().panelT = newT;
                    }
                    // FT parts follow the same sequence as FB. The thickness axis comes from
                    // panelDirection and the resize is chosen by the module's frameType.
                    if (tran.name == "FT" || tran.name == "FT1" || tran.name == "FT2")
                    {
                        Transform[] cam = tran.GetComponentsInChildren<Transform>(true);
                        foreach (Transform t in cam)
                        {
                            if (t.tag == "Cam")
                            {
                                t.parent = null;
                            }
                        }
                        tran.transform.parent = null;
                        // tMau stays 0 when panelDirection is neither H nor F, and then each delta
                        // equals the full newT.
                        float tMau = 0;
                        if (tran.GetComponent<Panel>().panelDirection == "H")// FT nằm ngang
                        {
                            tMau = tran.GetComponent<Renderer>().bounds.size.y;
                        }
                        if (tran.GetComponent<Panel>().panelDirection == "F")// FT nằm trứớc sau
                        {
                            tMau = tran.GetComponent<Renderer>().bounds.size.z;
                        }
                        // KitchenBase changes only FT1 and FT2. Both narrow by 2 * delta and take
                        // newT as their height; FT1 moves +delta/2 on z and FT2 moves -delta/2.
                        if (MAIN.GOsellected.GetComponent<Panel>().frameType == "KitchenBase")
                        {
                            if (tran.name == "FT1")
                            {
                                tran.transform.localScale = new Vector3(tran.GetComponent<Renderer>().bounds.size.x - 2 * (newT - tMau), newT, tran.transform.localScale.z);
                                tran.transform.position = new Vector3(tran.transform.position.x, tran.transform.position.y, tran.transform.position.z + (newT - tMau) / 2);
                            }
                            if (tran.name == "FT2")
                            {
                                tran.transform.localScale = new Vector3(tran.GetComponent<Renderer>().bounds.size.x - 2 * (newT - tMau), newT, tran.transform.localScale.z);
                                tran.transform.position = new Vector3(tran.transform.position.x, tran.transform.position.y, tran.transform.position.z - (newT - tMau) / 2);
                            }
                        }
                        // F1 narrows the board by 2 * delta and lowers its centre by delta/2, so
                        // its top face stays fixed.
                        if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F1")
                        {
                            tran.transform.localScale = new Vector3(tran.GetComponent<Renderer>().bounds.size.x - 2 * (newT - tMau), newT, tran.transform.localScale.z);
                            tran.transform.position = new Vector3(tran.transform.position.x, tran.transform.position.y - (newT - tMau) / 2, tran.transform.position.z);
                        }
                        // F2 and F3 change only the thickness, again lowering the centre by
                        // delta/2 so the top face stays fixed.
                        if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F3")
                        {
                            tran.transform.localScale = new Vector3(tran.transform.localScale.x, newT, tran.transform.localScale.z);
                            tran.transform.position = new Vector3(tran.transform.position.x, tran.transform.position.y - (newT - tMau) / 2, tran.transform.position.z);
                        }
                        if (tran.name != "FootFront" && tran.name != "FootBack") tran.transform.parent = tran.GetComponent<Panel>().GoParent.transform;
                        if (tran.name == "FootFront" || tran.name == "FootBack") tran.transform.parent = tran.GetComponent<Panel>().GoParent.transform;
                        Panel.addPanelData(tran.gameObject, MAIN.GOsellected);
                        tran.GetComponent<Panel>().panelT = newT;
                        // camD15FR, camD15BR and camD15BOR move -delta on x and their L
                        // counterparts +delta, all dropping delta/2. camD15TR and camD15TL shift
                        // sideways the same way, move on z (+delta/2 under FT1, -delta/2 under
                        // FT2) and do not move vertically.
                        foreach (Transform cams in cam)
                        {
                            if (cams.name == "camD15FR" || cams.name == "camD15BR" || cams.name == "camD15BOR")
                            {
                                cams.transform.position = new Vector3(cams.transform.position.x - (newT - tMau), cams.transform.position.y - (newT - tMau) / 2, cams.transform.position.z);
                            }
                            if (cams.name == "camD15FL" || cams.name == "camD15BL" || cams.name == "camD15BOL")
                            {
                                cams.transform.position = new Vector3(cams.transform.position.x + (newT - tMau), cams.transform.position.y - (newT - tMau) / 2, cams.transform.position.z);
                            }
                            if (cams.name == "camD15TR")
                            {
                                if (cams.GetComponent<Panel>().GoParent.name == "FT1")
                                {
                                    cams.transform.position = new Vector3(cams.transform.position.x - (newT - tMau), cams.transform.position.y, cams.transform.position.z + (newT - tMau) / 2);
                                }
                                if (cams.GetComponent<Panel>().GoParent.name == "FT2")
                                {
                                    cams.transform.position = new Vector3(cams.transform.position.x - (newT - tMau), cams.transform.position.y, cams.transform.position.z - (newT - tMau) / 2);
                                }
                            }
                            if (cams.name == "camD15TL")
                            {
                                if (cams.GetComponent<Panel>().GoParent.name == "FT1")
                                {
                                    cams.transform.position = new Vector3(cams.transform.position.x + (newT - tMau), cams.transform.position.y, cams.transform.position.z + (newT - tMau) / 2);
                                }
                                if (cams.GetComponent<Panel>().GoParent.name == "FT2")
                                {
                                    cams.transform.position = new Vector3(cams.transform.position.x + (newT - tMau), cams.transform.position.y, cams.transform.position.z - (newT - tMau) / 2);
                                }
                            }
                            cams.parent = cams.GetComponent<Panel>().GoParent.transform;
                        }
                    }
                    // For MS24006 and ST6161, VL takes the V variant of the material; MS101G
                    // leaves the material set earlier in the pass.
                    if (tran.name == "VL")//VÁCH TRÁI
                    {
                        if (materialName == "MS24006")
                        {
                            tran.GetComponent<Renderer>().material = MAIN.matMS24006V;
                            tran.GetComponent<Panel>().panelMaterial = MAIN.matMS24006V;
                        }
                        if (materialName == "ST6161")
                        {
                            tran.GetComponent<Renderer>().material = MAIN.matST6161V;
                            tran.GetComponent<Panel>().panelMaterial = MAIN.matST6161V;
                        }
                        Transform[] cam = tran.GetComponentsInChildren<Transform>(true);
                        foreach (Transform t in cam)
                        {
                            if (t.tag == "Cam")
                            {
                                t.parent = null;
                            }
                        }
                        tran.transform.parent = null;
                        float tMau;
                        // VL's thickness is its world width along x before resizing.
                        tMau = tran.GetComponent<Renderer>().bounds.size.x;
                        // For F1 and KitchenBase only the thickness changes. The net x shift is
                        // +delta/2, so with a delta of 0.007 the centre moves 0.0035 toward +x and
                        // the -x face stays where it was.
                        if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F1" || MAIN.GOsellected.GetComponent<Panel>().frameType == "KitchenBase")
                        {
                            tran.transform.localScale = new Vector3(newT, tran.transform.localScale.y, tran.transform.localScale.z);
                            tran.transform.position = new Vector3(tran.transform.position.x - (newT - tMau) / 2 + (newT - tMau), tran.transform.position.y, tran.transform.position.z);
                        }
                        // F2 shortens VL by delta and lowers its centre by delta/2, which keeps
                        // the bottom face fixed. F3 shortens it by 2 * delta without moving it
                        // vertically.
                        if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2")
                        {
                            tran.transform.localScale = new Vector3(newT, tran.GetComponent<Renderer>().bounds.size.y - (newT - tMau), tran.transform.localScale.z);
                            tran.transform.position = new Vector3(tran.transform.position.x - (newT - tMau) / 2 + (newT - tMau), tran.transform.position.y - (newT - tMau) / 2, tran.transform.position.z);
                        }
                        if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3")
                        {
                            tran.transform.localScale = new Vector3(newT, tran.GetComponent<Renderer>().bounds.size.y - 2 * (newT - tMau), tran.transform.localScale.z);
                            tran.transform.position = new Vector3(tran.transform.position.x - (newT - tMau) / 2 + (newT - tMau), tran.transform.position.y, tran.transform.position.z);
                        }
                        tran.transform.parent = tran.GetComponent<Panel>().GoParent.transform;
                        Panel.addPanelData(tran.gameObject, MAIN.GOsellected);
                        tran.GetComponent<Panel>().panelT = newT;
                        // camD15FT and camD15BT move down by delta, and camD15FB and camD15BB move
                        // up by delta; all of them shift +delta/2 on x along with VL's centre.
                        foreach (Transform cams in cam)
                        {
                            if (cams.name == "camD15FT" || cams.name == "camD15BT")
                            {
                                cams.transform.position = new Vector3(cams.transform.position.x + (newT - tMau) / 2, cams.transform.position.y - (newT - tMau), cams.transform.position.z);
                            }
                            if (cams.name == "camD15FB" || cams.name == "camD15BB")
                            {
                                cams.transform.position = new Vector3(cams.transform.position.x + (newT - tMau) / 2, cams.transform.position.y + (newT - tMau), cams.transform.position.z);
                            }
                            cams.parent = cams.GetComponent<Panel>().GoParent.transform;
                        }
                    }
                    // VR mirrors VL: the same frame-type cases with the x shift reversed, so its
                    // net move is -delta/2 and its +x face stays fixed.
                    if (tran.name == "VR")//VÁCH PHẢI
                    {
                        Transform[] cam = tran.GetComponentsInChildren<Transform>(true);
                        foreach (Transform t in cam)
                        {
                            if (t.tag == "Cam")
                            {
                                t.parent = null;
                            }
                        }
                        tran.transform.parent = null;
                        float tMau;
                        tMau = tran.GetComponent<Renderer>().bounds.size.x;
                        if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F1" || MAIN.GOsellected.GetComponent<Panel>().frameType == "KitchenBase")
                        {
                            tran.transform.localScale = new Vector3(newT, tran.transform.localScale.y, tran.transform.localScale.z);
                            tran.transform.position = new Vector3(tran.transform.position.x + (newT - tMau) / 2 - (newT - tMau), tran.transform.position.y, tran.transform.position.z);
                        }
                        if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2")
                        {
                            tran.transform.localScale = new Vector3(newT, tran.GetComponent<Renderer>().bounds.size.y - (newT - tMau), tran.transform.localScale.z);
                            tran.transform.position = new Vector3(tran.transform.position.x + (newT - tMau) / 2 - (newT - tMau), tran.transform.position.y - (newT - tMau) / 2, tran.transform.position.z);
                        }
                        if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3")
                        {
                            tran.transform.localScale = new Vector3(newT, tran.GetComponent<Renderer>().bounds.size.y - 2 * (newT - tMau), tran.transform.localScale.z);
                            tran.transform.position = new Vector3(tran.transform.position.x + (newT - tMau) / 2 - (newT - tMau), tran.transform.position.y, tran.transform.position.z);
                        }
                        // VR's material is chosen after resizing, while VL's is chosen before;
                        // both end up with the V variant for MS24006 and ST6161.
                        if (materialName == "MS24006")
                        {
                            tran.GetComponent<Renderer>().material = MAIN.matMS24006V;
                            tran.GetComponent<Panel>().panelMaterial = MAIN.matMS24006V;
                        }
                        if (materialName == "ST6161")
                        {
                            tran.GetComponent<Renderer>().material = MAIN.matST6161V;
                            tran.GetComponent<Panel>().panelMaterial = MAIN.matST6161V;
                        }
                        tran.transform.parent = tran.GetComponent<Panel>().GoParent.transform;
                        Panel.addPanelData(tran.gameObject, MAIN.GOsellected);
                        tran.GetComponent<Panel>().panelT = newT;
                        foreach (Transform cams in cam)
                        {
                            if (cams.name == "camD15FT" || cams.name == "camD15BT")
                            {
                                cams.transform.position = new Vector3(cams.transform.position.x - (newT - tMau) / 2, cams.transform.position.y - (newT - tMau), cams.transform.position.z);
                            }
                            if (cams.name == "camD15FB" || cams.name == "camD15BB")
                            {
                                cams.transform.position = new Vector3(cams.transform.position.x - (newT - tMau) / 2, cams.transform.position.y + (newT - tMau), cams.transform.position.z);
                            }
                            cams.parent = cams.GetComponent<Panel>().GoParent.transform;
                        }
                    }
                    // BA keeps its size; only its material changes. camClone children and then all
                    // children are detached, and afterwards each snapshotted transform goes back
                    // to its Panel.GoParent.
                    if (tran.name == "BA")
                    {
                        Transform[] cams = tran.GetComponentsInChildren<Transform>(true);
                        foreach (Transform t in cams)
                        {
                            if (t.tag == "camClone")
                            {
                                t.parent = null;
                            }
                        }
                        tran.transform.parent = null;
                        tran.DetachChildren();
                        // The variant follows panelMaterialDirection. MS101G has no case here, so
                        // BA keeps the material set earlier in the pass, and so does a direction
                        // other than V or H for the other two codes.
                        if (materialName == "MS24006")
                        {
                            if (tran.GetComponent<Panel>().panelMaterialDirection == "V")
                            {
                                tran.GetComponent<Renderer>().material = MAIN.matMS24006V;
                                tran.GetComponent<Panel>().panelMaterial = MAIN.matMS24006V;
                            }
                            if (tran.GetComponent<Panel>().panelMaterialDirection == "H")
                            {
                                tran.GetComponent<Renderer>().material = MAIN.matMS24006H;
                                tran.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
                            }
                        }
                        if (materialName == "ST6161")
                        {
                            if (tran.GetComponent<Panel>().panelMaterialDirection == "V")
                            {
                                tran.GetComponent<Renderer>().material = MAIN.matST6161V;
                                tran.GetComponent<Panel>().panelMaterial = MAIN.matST6161V;
                            }
                            if (tran.GetComponent<Panel>().panelMaterialDirection == "H")
                            {
                                tran.GetComponent<Renderer>().material = MAIN.matST6161H;
                                tran.GetComponent<Panel>().panelMaterial = MAIN.matST6161H;
                            }
                        }
                        foreach (Transform cam in cams)
                        {
                            cam.transform.parent = cam.GetComponent<Panel>().GoParent.transform;
                        }
                        tran.transform.parent = tran.GetComponent<Panel>().GoParent.transform;
                        Panel.addPanelData(tran.gameObject, MAIN.GOsellected);
                    }
                    // The four feet always take matFootKitchen, whatever material was chosen.
                    if (tran.name == "Foot1" || tran.name == "Foot2" || tran.name == "Foot3" || tran.name == "Foot4")
                    {
                        tran.GetComponent<Renderer>().material = MAIN.matFootKitchen;
                        tran.GetComponent<Panel>().panelMaterial = MAIN.matFootKitchen;
                    }
                    // FootFront and FootBack take the H variant of the chosen material, or
                    // matMS101G.
                    if (tran.name == "FootFront" || tran.name == "FootBack")
                    {
                        if (materialName == "MS24006")
                        {
                            tran.GetComponent<Renderer>().material = MAIN.matMS24006H;
                            tran.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
                        }
                        if (materialName == "ST6161")
                        {
                            tran.GetComponent<Renderer>().material = MAIN.matST6161H;
                            tran.GetComponent<Panel>().panelMaterial = MAIN.matST6161H;
                        }
                        if (materialName == "MS101G")
                        {
                            tran.GetComponent<Renderer>().material = MAIN.matMS101G;
                            tran.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
                        }
                    }
                    // P panels get all four edge names set to Edge- plus the code, such as
                    // Edge-ST6161. The material follows panelDirection: H gives the H variant, and
                    // V or F gives the V variant. MS101G uses one material for every direction.
                    if (tran.name == "P")
                    {
                        if (materialName == "MS24006")
                        {
                            tran.GetComponent<Panel>().panelEdgeE1 = "Edge-MS24006";
                            tran.GetComponent<Panel>().panelEdgeE2 = "Edge-MS24006";
                            tran.GetComponent<Panel>().panelEdgeE3 = "Edge-MS24006";
                            tran.GetComponent<Panel>().panelEdgeE4 = "Edge-MS24006";
                            if (tran.GetComponent<Panel>().panelDirection == "H")
                            {
                                tran.GetComponent<Renderer>().material = MAIN.matMS24006H;
                                tran.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
                            }
                            if (tran.GetComponent<Panel>().panelDirection == "V")
                            {
                                tran.GetComponent<Renderer>().material = MAIN.matMS24006V;
                                tran.GetComponent<Panel>().panelMaterial = MAIN.matMS24006V;
                            }
                            if (tran.GetComponent<Panel>().panelDirection == "F")
                            {
                                tran.GetComponent<Renderer>().material = MAIN.matMS24006V;
                                tran.GetComponent<Panel>().panelMaterial = MAIN.matMS24006V;
                            }
                        }
                        if (materialName == "ST6161")
                        {
                            tran.GetComponent<Panel>().panelEdgeE1 = "Edge-ST6161";
                            tran.GetComponent<Panel>().panelEdgeE2 = "Edge-ST6161";
                            tran.GetComponent<Panel>().panelEdgeE3 = "Edge-ST6161";
                            tran.GetComponent<Panel>().panelEdgeE4 = "Edge-ST6161";
                            if (tran.GetComponent<Panel>().panelDirection == "H")
                            {
                                tran.GetComponent<Renderer>().material = MAIN.matST6161H;
                                tran.GetComponent<Panel>().panelMaterial = MAIN.matST6161H;
                            }
                            if (tran.GetComponent<Panel>().panelDirection == "V")
                            {
                                tran.GetComponent<Renderer>().material = MAIN.matST6161V;
                                tran.GetComponent<Panel>().panelMaterial = MAIN.matST6161V;
                            }
                            if (tran.GetComponent<Panel>().panelDirection == "F")
                            {
                                tran.GetComponent<Renderer>().material = MAIN.matST6161V;
                                tran.GetComponent<Panel>().panelMaterial = MAIN.matST6161V;
                            }
                        }
                        if (materialName == "MS101G")
                        {
                            tran.GetComponent<Panel>().panelEdgeE1 = "Edge-MS101G";
                            tran.GetComponent<Panel>().panelEdgeE2 = "Edge-MS101G";
                            tran.GetComponent<Panel>().panelEdgeE3 = "Edge-MS101G";
                            tran.GetComponent<Panel>().panelEdgeE4 = "Edge-MS101G";
                            tran.GetComponent<Renderer>().material = MAIN.matMS101G;
                            tran.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
                        }
                    }
                    // Doors are not resized in this pass; only their edge names, renderer material
                    // and panelMat are touched here.
                    if (tran.tag == "Door")
                    {
                        // The edges are built from panelMat before it is replaced below, so they
                        // carry the door's earlier material name. panelMat becomes materialName
                        // only afterward.
                        tran.GetComponent<Panel>().panelEdgeE1 = "Edge-" + tran.GetComponent<Panel>().panelMat;
                        tran.GetComponent<Panel>().panelEdgeE2 = "Edge-" + tran.GetComponent<Panel>().panelMat;
                        tran.GetComponent<Panel>().panelEdgeE3 = "Edge-" + tran.GetComponent<Panel>().panelMat;
                        tran.GetComponent<Panel>().panelEdgeE4 = "Edge-" + tran.GetComponent<Panel>().panelMat;
                        // The renderer is reset to the door's stored panelMaterial, so the door's
                        // look does not take mat in a whole-module change.
                        tran.GetComponent<Renderer>().material = tran.GetComponent<Panel>().panelMaterial;
                        tran.GetComponent<Panel>().panelMaterial = tran.GetComponent<Panel>().panelMaterial;
                        tran.GetComponent<Panel>().panelMat = materialName;
                        string s = materialName;
                        print(s);
                    }
                    // HM inside a Zone: the board takes newT as its height and narrows by twice
                    // the module delta. Then the Zone1, Zone2 and cameras it carried are resized
                    // against it.
                    if (tran.name == "HM" && tran.GetComponent<Panel>().ZoneParent.name == "Zone")//moi larader ngang
                    {
                        tran.transform.parent = null;
                        float tMau;
                        // tMau is HM's own world thickness, kept separate from panelOldT; the zone
                        // sizes below combine both deltas.
                        tMau = tran.GetComponent<Renderer>().bounds.size.y;
                        Transform[] con = tran.GetComponentsInChildren<Transform>(true);

                        tran.DetachChildren();
                        // The width comes from the stored Panel.W, not from the bounds, and W is
                        // updated to match. With panelOldT 0.017 and newT 0.025 the board loses
                        // 0.016.
                        tran.transform.localScale = new Vector3(tran.GetComponent<Panel>().W - 2 * (newT - panelOldT), newT, tran.transform.localScale.z);
                        tran.GetComponent<Panel>().W = tran.GetComponent<Panel>().W - 2 * (newT - panelOldT);
                        tran.GetComponent<Panel>().panelW = tran.GetComponent<Panel>().W;
                        tran.transform.parent = MAIN.GOsellected.transform;
                        // HM takes the H variant of the chosen material, and panelMat is set to
                        // the bare code.
                        if (materialName == "MS24006")
                        {
                            tran.GetComponent<Renderer>().material = MAIN.matMS24006H;
                            tran.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
                            tran.GetComponent<Panel>().panelMat = "MS24006";
                        }
                        if (materialName == "ST6161")
                        {
                            tran.GetComponent<Renderer>().material = MAIN.matST6161H;
                            tran.GetComponent<Panel>().panelMaterial = MAIN.matST6161H;
                            tran.GetComponent<Panel>().panelMat = "ST6161";
                        }
                        if (materialName == "MS101G")
                        {
                            tran.GetComponent<Renderer>().material = MAIN.matMS101G;
                            tran.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
                            tran.GetComponent<Panel>().panelMat = "MS101G";
                        }
                        // This loop covers every transform snapshotted before DetachChildren.
                        // Matched ones are resized, each is parented to its Panel.GoParent, and
                        // Panel.addPanelData is called for HM on every pass.
                        foreach (Transform child in con)
                        {
                            if (child.name == "Zone1")
                            {
                                Transform[] panels = child.GetComponentsInChildren<Transform>(true);
                                foreach (Transform panel in panels)
                                {
                                    if (panel.name == "PG")
                                    {
                                        panel.transform.parent = null;
                                        // PG inside the zone takes HM's new world width for x and
                                        // its own stored H and D for y and z.
                                        panel.transform.localScale = new Vector3(tran.GetComponent<Renderer>().bounds.size.x, panel.GetComponent<Panel>().H, panel.GetComponent<Panel>().D);
                                        panel.transform.position = new Vector3(panel.transform.position.x + (newT - panelOldT) / 2 - (newT - tMau) / 4, panel.transform.position.y, panel.transform.position.z);
                                        panel.GetComponent<Panel>().W = tran.GetComponent<Renderer>().bounds.size.x;
                                        panel.GetComponent<Panel>().panelW = panel.GetComponent<Panel>().W;
                                    }
                                }
                                // Zone1 takes HM's width and loses (newT - panelOldT) + (newT -
                                // tMau)/2 in height; its centre moves up by half the first term
                                // minus a quarter of the second. With both old values 0.017 and
                                // newT 0.025, that is a 0.012 shrink and a 0.004 - 0.002 = 0.002
                                // rise, and Panel.H drops by the same 0.012.
                                child.transform.localScale = new Vector3(tran.GetComponent<Renderer>().bounds.size.x, child.GetComponent<Renderer>().bounds.size.y - (newT - panelOldT) - (newT - tMau) / 2, child.transform.localScale.z);
                                child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y + (newT - panelOldT) / 2 - (newT - tMau) / 4, child.transform.position.z);
                                child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                                child.GetComponent<Panel>().H = child.GetComponent<Panel>().H - (newT - panelOldT) - (newT - tMau) / 2;
                                child.GetComponent<Panel>().W = tran.GetComponent<Panel>().W;
                            }
                            if (child.name == "Zone2")
                            {
                                Transform[] panels = child.GetComponentsInChildren<Transform>(true);
                                foreach (Transform panel in panels)
                                {
                                    if (panel.name == "PG")
                                    {
                                        panel.transform.parent = null;
                                        panel.transform.localScale = new Vector3(tran.GetComponent<Renderer>().bounds.size.x, panel.GetComponent<Panel>().H, panel.GetComponent<Panel>().D);
                                        panel.transform.position = new Vector3(panel.transform.position.x + (newT - panelOldT) / 2 - (newT - tMau) / 4, panel.transform.position.y, panel.transform.position.z);
                                        panel.GetComponent<Panel>().W = tran.GetComponent<Renderer>().bounds.size.x;
                                        panel.GetComponent<Panel>().panelW = panel.GetComponent<Panel>().W;
                                    }
                                }
                                child.transform.localScale = new Vector3(tran.GetComponent<Renderer>().bounds.size.x, child.GetComponent<Renderer>().bounds.size.y - (newT - panelOldT) - (newT - tMau) / 2, child.transform.localScale.z);
                                // Zone2 uses the same amounts with the vertical shift reversed, so
                                // it moves down 0.002 in that example.
                                child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y - (newT - panelOldT) / 2 + (newT - tMau) / 4, child.transform.position.z);
                                child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                                child.GetComponent<Panel>().H = child.GetComponent<Panel>().H - (newT - panelOldT) - (newT - tMau) / 2;
                                child.GetComponent<Panel>().W = tran.GetComponent<Panel>().W;
                            }
                            // Cameras move sideways by the full module delta: the R names toward
                            // -x and the L names toward +x.
                            if (child.name == "camD15FR" || child.name == "camD15BR" || child.name == "camD15TR" || child.name == "camD15BOR")
                            {
                                child.transform.position = new Vector3(child.transform.position.x - (newT - panelOldT), child.transform.position.y, child.transform.position.z);
                            }
                            if (child.name == "camD15FL" || child.name == "camD15BL" || child.name == "camD15TL" || child.name == "camD15BOL")
                            {
                                child.transform.position = new Vector3(child.transform.position.x + (newT - panelOldT), child.transform.position.y, child.transform.position.z);
                            }
                            child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                            Panel.addPanelData(tran.gameObject, MAIN.GOsellected);
                        }
                    }
                    // VM inside a Zone is the vertical counterpart of the HM block. Its height
                    // comes from Panel.H minus twice the module delta, and it takes the V variant
                    // of the material.
                    if (tran.name == "VM" && tran.GetComponent<Panel>().ZoneParent.name == "Zone")//Moi larader doc
                    {
                        tran.transform.parent = null;
                        float tMau;
                        tMau = tran.GetComponent<Renderer>().bounds.size.x;
                        Transform[] con = tran.GetComponentsInChildren<Transform>(true);

                        tran.DetachChildren();
                        // With 0.017 old and 0.025 new, the height drops by 0.016, and H is
                        // updated to match.
                        tran.transform.localScale = new Vector3(newT, tran.GetComponent<Panel>().H - 2 * (newT - panelOldT), tran.GetComponent<Panel>().D);
                        tran.GetComponent<Panel>().H = tran.GetComponent<Panel>().H - 2 * (newT - panelOldT);
                        // For VM, panelW is set from H, so here it holds the board's long
                        // dimension.
                        tran.GetComponent<Panel>().panelW = tran.GetComponent<Panel>().H;
                        if (materialName == "MS24006")
                        {
                            tran.GetComponent<Renderer>().material = MAIN.matMS24006V;
                            tran.GetComponent<Panel>().panelMaterial = MAIN.matMS24006V;
                            tran.GetComponent<Panel>().panelMat = "MS24006";
                        }
                        if (materialName == "ST6161")
                        {
                            tran.GetComponent<Renderer>().material = MAIN.matST6161V;
                            tran.GetComponent<Panel>().panelMaterial = MAIN.matST6161V;
                            tran.GetComponent<Panel>().panelMat = "ST6161";
                        }
                        if (materialName == "MS101G")
                        {
                            tran.GetComponent<Renderer>().material = MAIN.matMS101G;
                            tran.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
                            tran.GetComponent<Panel>().panelMat = "MS101G";
                        }
                        tran.transform.parent = tran.GetComponent<Panel>().GoParent.transform;
                        Panel.addPanelData(tran.gameObject, MAIN.GOsellected);
                        foreach (Transform child in con)
                        {
                            if (child.name == "Zone1")
                            {
                                Transform[] panels = child.GetComponentsInChildren<Transform>(true);
                                foreach (Transform panel in panels)
                                {
                                    if (panel.name == "PG")
                                    {
                                        panel.transform.parent = null;
                                        // PG in Zone1 narrows by (newT - panelOldT) + (newT -
                                        // tMau)/2 and moves +x by half the first term minus a
                                        // quarter of the second. Zone2's PG moves the other way.
                                        panel.transform.localScale = new Vector3(panel.GetComponent<Panel>().W - (newT - panelOldT) - (newT - tMau) / 2, panel.GetComponent<Panel>().H, panel.GetComponent<Panel>().D);
                                        panel.transform.position = new Vector3(panel.transform.position.x + (newT - panelOldT) / 2 - (newT - tMau) / 4, panel.transform.position.y, panel.transform.position.z);
                                        panel.GetComponent<Panel>().W = panel.GetComponent<Panel>().W - (newT - panelOldT) - (newT - tMau) / 2;
                                        panel.GetComponent<Panel>().panelW = panel.GetComponent<Panel>().W;
                                    }
                                }
                                // Zone1 takes VM's new height and narrows by the same amount as
                                // its PG. Its y is set to VM's y, so the two stay vertically
                                // centred together.
                                child.transform.localScale = new Vector3(child.GetComponent<Panel>().W - (newT - panelOldT) - (newT - tMau) / 2, tran.GetComponent<Panel>().H, child.GetComponent<Panel>().D);
                                child.transform.position = new Vector3(child.transform.position.x + (newT - panelOldT) / 2 - (newT - tMau) / 4, tran.transform.position.y, child.transform.position.z);
                                child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                                child.GetComponent<Panel>().W = child.GetComponent<Panel>().W - (newT - panelOldT) - (newT - tMau) / 2;
                                child.GetComponent<Panel>().H = tran.GetComponent<Panel>().H;
                            }
                            if (child.name == "Zone2")
                            {
                                Transform[] panels = child.GetComponentsInChildren<Transform>(true);
                                foreach (Transform panel in panels)
                                {
                                    if (panel.name == "PG")
                                    {
                                        panel.transform.parent = null;
                                        panel.transform.localScale = new Vector3(panel.GetComponent<Panel>().W - (newT - panelOldT) - (newT - tMau) / 2, panel.GetComponent<Panel>().H, panel.GetComponent<Panel>().D);
                                        panel.transform.position = new Vector3(panel.transform.position.x - (newT - panelOldT) / 2 + (newT - tMau) / 4, panel.transform.position.y, panel.transform.position.z);
                                        panel.GetComponent<Panel>().W = panel.GetComponent<Panel>().W - (newT - panelOldT) - (newT - tMau) / 2;
                                        panel.GetComponent<Panel>().panelW = panel.GetComponent<Panel>().W;
                                    }
                                }
                                child.transform.localScale = new Vector3(child.GetComponent<Renderer>().bounds.size.x - (newT - panelOldT) - (newT - tMau) / 2, tran.GetComponent<Renderer>().bounds.size.y, child.transform.localScale.z);
                                child.transform.position = new Vector3(child.transform.position.x - (newT - panelOldT) / 2 + (newT - tMau) / 4, child.transform.position.y, child.transform.position.z);
                                child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                                child.GetComponent<Panel>().W = child.GetComponent<Panel>().W - (newT - panelOldT) - (newT - tMau) / 2;
                                child.GetComponent<Panel>().H = tran.GetComponent<Panel>().H;
                                print("Zone2 material");
                            }
                            // camD15FT and camD15BT move down, and camD15FB and camD15BB move up,
                            // by the full module delta to follow the shortened VM.
                            if (child.name == "camD15FT" || child.name == "camD15BT")
                            {
                                child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y - (newT - panelOldT), child.transform.position.z);
                            }
                            if (child.name == "camD15FB" || child.name == "camD15BB")
                            {
                                child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y + (newT - panelOldT), child.transform.position.z);
                            }
                            child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                        }
                    }
                    // VM not inside a Zone: whether its ends meet the module's top or bottom
                    // boards decides how much it shrinks and where it moves.
                    if (tran.name == "VM" && tran.GetComponent<Panel>().ZoneParent.name != "Zone")//Do larader doc kệ vào
                    {
                        tran.transform.parent = null;
                        float H1; //bên trên
                        float H2; //bên dưới
                        float H3; //bên tráí dựa
                        float H4;//bên phải dựa
                        // H1 and H2 are the module's top and bottom world extents, taken from its
                        // bounds around its position. H3 and H4 are its left and right extents,
                        // used for the zones below.
                        H2 = MAIN.GOsellected.transform.position.y - MAIN.GOsellected.GetComponent<Renderer>().bounds.size.y / 2;
                        H1 = MAIN.GOsellected.transform.position.y + MAIN.GOsellected.GetComponent<Renderer>().bounds.size.y / 2;
                        H3 = MAIN.GOsellected.transform.position.x - MAIN.GOsellected.GetComponent<Renderer>().bounds.size.x / 2;
                        H4 = MAIN.GOsellected.transform.position.x + MAIN.GOsellected.GetComponent<Renderer>().bounds.size.x / 2;
                        // panelT1 and panelT2 are the VM's top and bottom ends, computed from its
                        // position and its stored Panel.H.
                        float panelT1 = (tran.transform.position.y + tran.GetComponent<Panel>().H / 2);
                        float panelT2 = (tran.transform.position.y - tran.GetComponent<Panel>().H / 2);
                        float panelW = tran.GetComponent<Panel>().W;

                        // sum1 is the gap from the VM's top to the module's top extent less
                        // panelOldT. sum2 is the gap from the module's bottom extent plus
                        // panelOldT to the VM's bottom. A value within 0.0002 counts as touching.
                        float sum1 = (H1 - panelOldT) - panelT1;
                        float sum2 = (panelT2) - H2 - panelOldT;
                        Transform[] con = tran.GetComponentsInChildren<Transform>(true);

                        tran.DetachChildren();
                        float h1 = Mathf.Abs(sum1);
                        float h2 = Mathf.Abs(sum2);
                        // Touching the top only: the height drops by (newT - panelOldT) + (newT -
                        // W)/2, with W from the VM's Panel. The centre moves down by half the
                        // first term and up by a quarter of the second; with 0.017 old, 0.025 new
                        // and W 0.017, it shrinks 0.012 and drops 0.002.
                        if ((sum1 >= -0.0002f && sum1 <= 0.0002f) && (h2 > 0.0002f))
                        {
                            tran.transform.localScale = new Vector3(newT, tran.GetComponent<Panel>().H - (newT - panelOldT) - (newT - panelW) / 2, tran.GetComponent<Panel>().D);
                            tran.transform.position = new Vector3(tran.transform.position.x, tran.transform.position.y - (newT - panelOldT) / 2 + (newT - panelW) / 4, tran.transform.position.z);
                            tran.GetComponent<Panel>().H = tran.GetComponent<Panel>().H - (newT - panelOldT) - (newT - panelW) / 2;
                            tran.GetComponent<Panel>().panelW = tran.GetComponent<Panel>().H;
                        }
                        // Touching the bottom only: the same shrink, with the vertical shift
                        // reversed.
                        if ((sum2 >= -0.0002f && sum2 <= 0.0002f) && (h1 > 0.0002f))
                        {
                            tran.transform.localScale = new Vector3(newT, tran.GetComponent<Panel>().H - (newT - panelOldT) - (newT - panelW) / 2, tran.GetComponent<Panel>().D);
                            tran.transform.position = new Vector3(tran.transform.position.x, tran.transform.position.y + (newT - panelOldT) / 2 - (newT - panelW) / 4, tran.transform.position.z);
                            tran.GetComponent<Panel>().H = tran.GetComponent<Panel>().H - (newT - panelOldT) - (newT - panelW) / 2;
                            tran.GetComponent<Panel>().panelW = tran.GetComponent<Panel>().H;
                        }
                        // Touching both: the height drops by twice the module delta and the centre
                        // stays put.
                        if ((h1 <= 0.0002f) && (h2 <= 0.0002f))
                        {
                            tran.transform.localScale = new Vector3(newT, tran.GetComponent<Panel>().H - 2 * (newT - panelOldT), tran.GetComponent<Panel>().D);
                            tran.GetComponent<Panel>().H = tran.GetComponent<Panel>().H - 2 * (newT - panelOldT);
                            tran.GetComponent<Panel>().panelW = tran.GetComponent<Panel>().H;
                        }
                        // Touching neither: the height drops by the module delta alone and the
                        // centre stays put.
                        if ((h1 > 0.0002f) && (h2 > 0.0002f))
                        {
                            tran.transform.localScale = new Vector3(newT, tran.GetComponent<Panel>().H - (newT - panelOldT), tran.GetComponent<Panel>().D);
                            tran.GetComponent<Panel>().H = tran.GetComponent<Panel>().H - (newT - panelOldT);
                            tran.GetComponent<Panel>().panelW = tran.GetComponent<Panel>().H;
                        }
                        // Only MS24006 switches to its V variant here; the other codes keep the
                        // material set earlier in the pass.
                        if (materialName == "MS24006")
                        {
                            tran.GetComponent<Renderer>().material = MAIN.matMS24006V;
                            tran.GetComponent<Panel>().panelMaterial = MAIN.matMS24006V;
                        }
                        foreach (Transform child in con)
                        {
                            if (child.name == "Zone1")
                            {
                                // Zone1 counts as reaching the module's left inner face when its
                                // left edge (x - W/2) is within 0.0002 of H3 + panelOldT. In that
                                // case it and its PG narrow by both deltas and shift +x; otherwise
                                // they narrow by the module delta only and do not move.
                                float checkToaDo1 = child.transform.position.x - child.GetComponent<Panel>().W / 2;
                                float s1 = Mathf.Abs(checkToaDo1 - (H3 + panelOldT));
                                if (s1 < 0.0002f)
                                {
                                    Transform[] panels = child.GetComponentsInChildren<Transform>(true);
                                    foreach (Transform panel in panels)
                                    {
                                        if (panel.name == "PG")
                                        {
                                            panel.transform.parent = null;
                                            panel.transform.localScale = new Vector3(child.GetComponent<Panel>().W - (newT - panelOldT) - (newT - panelW) / 2, panel.GetComponent<Panel>().H, panel.GetComponent<Panel>().D);
                                            panel.transform.position = new Vector3(child.transform.position.x + (newT - panelOldT) / 2 - (newT - panelW) / 4, panel.transform.position.y, panel.transform.position.z);
                                            panel.GetComponent<Panel>().W = child.GetComponent<Panel>().W - (newT - panelOldT) - (newT - panelW) / 2;
                                            panel.GetComponent<Panel>().panelW = panel.GetComponent<Panel>().W;
                                        }
                                    }
                                    child.transform.localScale = new Vector3(child.GetComponent<Panel>().W - (newT - panelOldT) - (newT - panelW) / 2, tran.GetComponent<Panel>().H, child.GetComponent<Panel>().D);
                                    child.transform.position = new Vector3(child.transform.position.x + (newT - panelOldT) / 2 - (newT - panelW) / 4, tran.transform.position.y, child.transform.position.z);
                                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                                    child.GetComponent<Panel>().W = child.GetComponent<Panel>().W - (newT - panelOldT) - (newT - panelW) / 2;
                                    child.GetComponent<Panel>().H = tran.GetComponent<Panel>().H;
                                }
                                if (s1 >= 0.0002f)
                                {
                                    Transform[] panels = child.GetComponentsInChildren<Transform>(true);
                                    foreach (Transform panel in panels)
                                    {
                                        if (panel.name == "PG")
                                        {
                                            panel.transform.parent = null;
                                            panel.transform.localScale = new Vector3(child.GetComponent<Panel>().W - (newT - panelOldT), panel.GetComponent<Panel>().H, panel.GetComponent<Panel>().D);
                                            panel.GetComponent<Panel>().W = child.GetComponent<Panel>().W - (newT - panelOldT);
                                            panel.GetComponent<Panel>().panelW = panel.GetComponent<Panel>().W;
                                        }
                                    }
                                    child.transform.localScale = new Vector3(child.GetComponent<Panel>().W - (newT - panelOldT), tran.GetComponent<Panel>().H, child.GetComponent<Panel>().D);
                                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                                    child.GetComponent<Panel>().W = child.GetComponent<Panel>().W - (newT - panelOldT);
                                    child.GetComponent<Panel>().H = tran.GetComponent<Panel>().H;
                                }
                            }
                            if (child.name == "Zone2")
                            {
                                // Zone2 makes the mirror test against H4 - panelOldT and shifts
                                // toward -x when it matches.
                                float checkToaDo2 = child.transform.position.x + child.GetComponent<Panel>().W / 2;
                                float s2 = Mathf.Abs(checkToaDo2 - (H4 - panelOldT));
                                if (s2 < 0.0002f)
                                {
                                    Transform[] panels = child.GetComponentsInChildren<Transform>(true);
                                    foreach (Transform panel in panels)
                                    {
                                        if (panel.name == "PG")
                                        {
                                            panel.transform.parent = null;
                                            panel.transform.localScale = new Vector3(child.GetComponent<Panel>().W - (newT - panelOldT) - (newT - panelW) / 2, panel.GetComponent<Panel>().H, panel.GetComponent<Panel>().D);
                                            panel.transform.position = new Vector3(child.transform.position.x - (newT - panelOldT) / 2 + (newT - panelW) / 4, panel.transform.position.y, panel.transform.position.z);
                                            panel.GetComponent<Panel>().W = child.GetComponent<Panel>().W - (newT - panelOldT) - (newT - panelW) / 2;
                                            panel.GetComponent<Panel>().panelW = panel.GetComponent<Panel>().W;
                                        }
                                    }
                                    child.transform.localScale = new Vector3(child.GetComponent<Panel>().W - (newT - panelOldT) - (newT - panelW) / 2, tran.GetComponent<Panel>().H, child.GetComponent<Panel>().D);
                                    child.transform.position = new Vector3(child.transform.position.x - (newT - panelOldT) / 2 + (newT - panelW) / 4, tran.transform.position.y, child.transform.position.z);
                                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                                    child.GetComponent<Panel>().W = child.GetComponent<Panel>().W - (newT - panelOldT) - (newT - panelW) / 2;
                                    child.GetComponent<Panel>().H = tran.GetComponent<Panel>().H;
                                }
                                if (s2 >= 0.0002f)
                                {
                                    Transform[] panels = child.GetComponentsInChildren<Transform>(true);
                                    foreach (Transform panel in panels)
                                    {
                                        if (panel.name == "PG")
                                        {
                                            panel.transform.parent = null;
                                            panel.transform.localScale = new Vector3(child.GetComponent<Panel>().W - (newT - panelOldT), panel.GetComponent<Panel>().H, panel.GetComponent<Panel>().D);
                                            panel.GetComponent<Panel>().W = child.GetComponent<Panel>().W - (newT - panelOldT);
                                            panel.GetComponent<Panel>().panelW = panel.GetComponent<Panel>().W;
                                        }
                                    }
                                    child.transform.localScale = new Vector3(child.GetComponent<Panel>().W - (newT - panelOldT), tran.GetComponent<Panel>().H, child.GetComponent<Panel>().D);
                                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                                    child.GetComponent<Panel>().W = child.GetComponent<Panel>().W - (newT - panelOldT);
                                    child.GetComponent<Panel>().H = tran.GetComponent<Panel>().H;
                                }
                            }
                            // camD15FT and camD15BT drop by the full delta if the VM touched the
                            // top (h1 within 0.0002) and by half of it otherwise. camD15FB and
                            // camD15BB rise the same way, based on h2.
                            if (child.name == "camD15FT" || child.name == "camD15BT")
                            {
                                if (h1 <= 0.0002f)
                                {
                                    child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y - (newT - panelOldT), child.transform.position.z);
                                }
                                if (h1 > 0.0002f)
                                {
                                    child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y - (newT - panelOldT) / 2, child.transform.position.z);
                                }
                            }
                            if (child.name == "camD15FB" || child.name == "camD15BB")
                            {
                                if (h2 <= 0.0002f)
                                {
                                    child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y + (newT - panelOldT), child.transform.position.z);
                                }
                                if (h2 > 0.0002f)
                                {
                                    child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y + (newT - panelOldT) / 2, child.transform.position.z);
                                }
                            }
                            child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                        }
                        tran.transform.parent = tran.GetComponent<Panel>().GoParent.transform;
                        Panel.addPanelData(tran.gameObject, MAIN.GOsellected);
                    }
                    // HM not inside a Zone: the horizontal counterpart of the block above, testing
                    // whether its ends meet the module's left and right boards.
                    if (tran.name == "HM" && tran.GetComponent<Panel>().ZoneParent.name != "Zone")
                    {
                        tran.transform.parent = null;
                        float W1; //bên trái
                        float W2; //bên phai
                        float W3; //bên trên dựa
                        float W4;//bên dưới dựa
                        // W1 and W2 are the module's left and right world extents, and W3 and W4
                        // its top and bottom, all taken from its bounds around its position.
                        W1 = MAIN.GOsellected.transform.position.x - MAIN.GOsellected.GetComponent<Renderer>().bounds.size.x / 2;
                        W2 = MAIN.GOsellected.transform.position.x + MAIN.GOsellected.GetComponent<Renderer>().bounds.size.x / 2;
                        W3 = MAIN.GOsellected.transform.position.y + MAIN.GOsellected.GetComponent<Renderer>().bounds.size.y / 2;
                        W4 = MAIN.GOsellected.transform.position.y - MAIN.GOsellected.GetComponent<Renderer>().bounds.size.y / 2;
                        float panelT1 = (tran.transform.position.x - tran.GetComponent<Panel>().W / 2);
                        float panelT2 = (tran.transform.position.x + tran.GetComponent<Panel>().W / 2);
                        float panelH = tran.GetComponent<Panel>().H;

                        // sum1 is the gap from W1 + panelOldT to HM's left end, and sum2 is the
                        // gap from HM's right end to W2 - panelOldT. Both ends come from HM's
                        // position and its stored Panel.W.
                        float sum1 = panelT1 - W1 - panelOldT;
                        float sum2 = W2 - panelOldT - panelT2;
                        Transform[] con = tran.GetComponentsInChildren<Transform>(true);

                        tran.DetachChildren();
                        float h1 = Mathf.Abs(sum1);
                        float h2 = Mathf.Abs(sum2);
                        // Touching the right only: the width drops by (newT - panelOldT) + (newT -
                        // H)/2, with H from HM's Panel. The centre moves -x by half the first term
                        // and +x by a quarter of the second.
                        if ((sum2 >= -0.0002f && sum2 <= 0.0002f) && (h1 > 0.0002f))
                        {
                            tran.transform.localScale = new Vector3(tran.GetComponent<Panel>().W - (newT - panelOldT) - (newT - panelH) / 2, newT, tran.GetComponent<Panel>().D);
                            tran.transform.position = new Vector3(tran.transform.position.x - (newT - panelOldT) / 2 + (newT - panelH) / 4, tran.transform.position.y, tran.transform.position.z);
                            tran.GetComponent<Panel>().W = tran.GetComponent<Panel>().W - (newT - panelOldT) - (newT - panelH) / 2;
                            tran.GetComponent<Panel>().panelW = tran.GetComponent<Panel>().W;
                        }
                        // Touching the left only: the same shrink, shifted the other way.
                        if ((sum1 >= -0.0002f && sum1 <= 0.0002f) && (h2 > 0.0002f))
                        {
                            tran.transform.localScale = new Vector3(tran.GetComponent<Panel>().W - (newT - panelOldT) - (newT - panelH) / 2, newT, tran.GetComponent<Panel>().D);
                            tran.transform.position = new Vector3(tran.transform.position.x + (newT - panelOldT) / 2 - (newT - panelH) / 4, tran.transform.position.y, tran.transform.position.z);
                            tran.GetComponent<Panel>().W = tran.GetComponent<Panel>().W - (newT - panelOldT) - (newT - panelH) / 2;
                            tran.GetComponent<Panel>().panelW = tran.GetComponent<Panel>().W;
                        }
                        // Touching neither: the width drops by the module delta. Touching both: it
                        // drops by twice that. The board does not move in either case.
                        if ((h1 > 0.0002f) && (h2 > 0.0002f))
                        {
                            tran.transform.localScale = new Vector3(tran.GetComponent<Panel>().W - (newT - panelOldT), newT, tran.GetComponent<Panel>().D);
                            tran.GetComponent<Panel>().W = tran.GetComponent<Panel>().W - (newT - panelOldT);
                            tran.GetComponent<Panel>().panelW = tran.GetComponent<Panel>().W;
                        }
                        if ((h1 <= 0.0002f) && (h2 <= 0.0002f))
                        {
                            tran.transform.localScale = new Vector3(tran.GetComponent<Panel>().W - 2 * (newT - panelOldT), newT, tran.GetComponent<Panel>().D);
                            tran.GetComponent<Panel>().W = tran.GetComponent<Panel>().W - 2 * (newT - panelOldT);
                            tran.GetComponent<Panel>().panelW = tran.GetComponent<Panel>().W;
                        }
                        foreach (Transform child in con)
                        {
                            if (child.name == "Zone1")
                            {
                                // Zone1 is tested against the module's inner bottom face, W4 +
                                // panelOldT. On contact its height drops by both deltas and it
                                // shifts up; otherwise it drops by the module delta only. Either
                                // way, it and its PG take HM's new W.
                                float checkToaDo1 = child.transform.position.y - child.GetComponent<Panel>().H / 2;
                                float s1 = Mathf.Abs(checkToaDo1 - (W4 + panelOldT));
                                if (s1 < 0.0002f)
                                {
                                    Transform[] panels = child.GetComponentsInChildren<Transform>(true);
                                    foreach (Transform panel in panels)
                                    {
                                        if (panel.name == "PG")
                                        {
                                            panel.transform.parent = null;
                                            panel.transform.localScale = new Vector3(tran.GetComponent<Panel>().W, panel.GetComponent<Panel>().H, panel.GetComponent<Panel>().D);
                                            panel.transform.position = new Vector3(tran.transform.position.x, panel.transform.position.y, panel.transform.position.z);
                                            panel.GetComponent<Panel>().W = tran.GetComponent<Panel>().W;
                                            panel.GetComponent<Panel>().panelW = panel.GetComponent<Panel>().W;
                                        }
                                    }
                                    child.transform.localScale = new Vector3(tran.GetComponent<Panel>().W, child.GetComponent<Panel>().H - (newT - panelOldT) - (newT - panelH) / 2, child.GetComponent<Panel>().D);
                                    child.transform.position = new Vector3(tran.transform.position.x, child.transform.position.y + (newT - panelOldT) / 2 - (newT - panelH) / 4, child.transform.position.z);
                                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                                    child.GetComponent<Panel>().H = child.GetComponent<Panel>().H - (newT - panelOldT) - (newT - panelH) / 2;
                                    child.GetComponent<Panel>().W = tran.GetComponent<Panel>().W;
                                }
                                if (s1 >= 0.0002f)
                                {
                                    Transform[] panels = child.GetComponentsInChildren<Transform>(true);
                                    foreach (Transform panel in panels)
                                    {
                                        if (panel.name == "PG")
                                        {
                                            panel.transform.parent = null;
                                            panel.transform.localScale = new Vector3(tran.GetComponent<Panel>().W, panel.GetComponent<Panel>().H, panel.GetComponent<Panel>().D);
                                            panel.GetComponent<Panel>().W = tran.GetComponent<Panel>().W;
                                            panel.GetComponent<Panel>().panelW = panel.GetComponent<Panel>().W;
                                        }
                                    }
                                    child.transform.localScale = new Vector3(tran.GetComponent<Panel>().W, child.GetComponent<Panel>().H - (newT - panelOldT), child.GetComponent<Panel>().D);
                                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                                    child.GetComponent<Panel>().H = child.GetComponent<Panel>().H - (newT - panelOldT);
                                    child.GetComponent<Panel>().W = tran.GetComponent<Panel>().W;
                                }
                            }
                            if (child.name == "Zone2")
                            {
                                // Zone2 is tested against the inner top face, W3 - panelOldT, and
                                // shifts down on contact.
                                float checkToaRDo2 = child.transform.position.y + child.GetComponent<Panel>().H / 2;
                                float s2 = Mathf.Abs(checkToaRDo2 - (W3 - panelOldT));
                                if (s2 < 0.0002f)
                                {
                                    Transform[] panels = child.GetComponentsInChildren<Transform>(true);
                                    foreach (Transform panel in panels)
                                    {
                                        if (panel.name == "PG")
                                        {
                                            panel.transform.parent = null;
                                            panel.transform.localScale = new Vector3(tran.GetComponent<Panel>().W, panel.GetComponent<Panel>().H, panel.GetComponent<Panel>().D);
                                            panel.transform.position = new Vector3(tran.transform.position.x, panel.transform.position.y, panel.transform.position.z);
                                            panel.GetComponent<Panel>().W = tran.GetComponent<Panel>().W;
                                            panel.GetComponent<Panel>().panelW = panel.GetComponent<Panel>().W;
                                        }
                                    }
                                    child.transform.localScale = new Vector3(tran.GetComponent<Panel>().W, child.GetComponent<Panel>().H - (newT - panelOldT) - (newT - panelH) / 2, child.GetComponent<Panel>().D);
                                    child.transform.position = new Vector3(tran.transform.position.x, child.transform.position.y - (newT - panelOldT) / 2 + (newT - panelH) / 4, child.transform.position.z);
                                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                                    child.GetComponent<Panel>().H = child.GetComponent<Panel>().H - (newT - panelOldT) - (newT - panelH) / 2;
                                    child.GetComponent<Panel>().W = tran.GetComponent<Panel>().W;
                                }
                                if (s2 >= 0.0002f)
                                {
                                    Transform[] panels = child.GetComponentsInChildren<Transform>(true);
                                    foreach (Transform panel in panels)
                                    {
                                        if (panel.name == "PG")
                                        {
                                            panel.transform.parent = null;
                                            panel.transform.localScale = new Vector3(tran.GetComponent<Panel>().W, panel.GetComponent<Panel>().H, panel.GetComponent<Panel>().D);
                                            panel.transform.position = new Vector3(tran.transform.position.x, panel.transform.position.y, panel.transform.position.z);
                                            panel.GetComponent<Panel>().W = tran.GetComponent<Panel>().W;
                                            panel.GetComponent<Panel>().panelW = panel.GetComponent<Panel>().W;
                                        }
                                    }
                                    child.transform.localScale = new Vector3(tran.GetComponent<Panel>().W, child.GetComponent<Panel>().H - (newT - panelOldT), child.GetComponent<Panel>().D);
                                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                                    child.GetComponent<Panel>().H = child.GetComponent<Panel>().H - (newT - panelOldT);
                                    child.GetComponent<Panel>().W = tran.GetComponent<Panel>().W;
                                }
                            }
                            // Cameras shift by the full delta when HM touched that side and by
                            // half otherwise: the R names move toward -x based on h2, and the L
                            // names toward +x based on h1.
                            if (child.name == "camD15FR" || child.name == "camD15BR" || child.name == "camD15TR" || child.name == "camD15BOR")
                            {
                                if (h2 <= 0.0002f)
                                {
                                    child.transform.position = new Vector3(child.transform.position.x - (newT - panelOldT), child.transform.position.y, child.transform.position.z);
                                }
                                if (h2 > 0.0002f)
                                {
                                    child.transform.position = new Vector3(child.transform.position.x - (newT - panelOldT) / 2, child.transform.position.y, child.transform.position.z);
                                }
                            }
                            if (child.name == "camD15FL" || child.name == "camD15BL" || child.name == "camD15TL" || child.name == "camD15BOL")
                            {
                                if (h1 <= 0.0002f)
                                {
                                    child.transform.position = new Vector3(child.transform.position.x + (newT - panelOldT), child.transform.position.y, child.transform.position.z);
                                }
                                if (h1 > 0.0002f)
                                {
                                    child.transform.position = new Vector3(child.transform.position.x + (newT - panelOldT) / 2, child.transform.position.y, child.transform.position.z);
                                }
                            }
                            child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                        }
                        tran.transform.parent = tran.GetComponent<Panel>().GoParent.transform;
                        Panel.addPanelData(tran.gameObject, MAIN.GOsellected);
                    }
                    // The module's panelT takes the new thickness on each pass. panelOldT was
                    // captured before the loop, so the deltas above are not affected.
                    MAIN.GOsellected.GetComponent<Panel>().panelT = thickness;
                }
                // A selected panel is handed to changeThicknessPanel along with the material and
                // thickness.
                if (MAIN._issellectedPanel && MAIN._issellected)//đổi độ dày cho từng Panel
                {
                    changeThicknessPanel(mat, thickness);
                }
                // Because of the && order, DOORsellected is only read when a door is flagged as
                // selected.
                if (MAIN._issellectedDoor && MAIN.DOORsellected.tag == "Door")//đổi độ dày 1 cho cửa
                {
                    MAIN.DOORsellected.transform.parent = null;
                    // Only the z scale changes and the position is kept, so the door thickens
                    // equally at front and back; going from 0.018 to 0.025 adds 0.0035 per face.
                    MAIN.DOORsellected.transform.localScale = new Vector3(MAIN.DOORsellected.transform.localScale.x, MAIN.DOORsellected.transform.localScale.y, newT);
                    MAIN.DOORsellected.GetComponent<Renderer>().material = mat;
                    MAIN.DOORsellected.GetComponent<Panel>().panelMaterial = mat;
                    MAIN.DOORsellected.GetComponent<Panel>().panelMat = materialName;
                    MAIN.DOORsellected.GetComponent<Panel>().panelT = newT;
                    // mat and materialName are applied first and then overridden for each known
                    // code: MS101G keeps matMS101G, while MS24006 and ST6161 switch to their V
                    // variants.
                    if (materialName == "MS101G")
                    {
                        MAIN.DOORsellected.GetComponent<Renderer>().material = MAIN.matMS101G;
                        MAIN.DOORsellected.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
                    }
                    if (materialName == "MS24006")
                    {
                        MAIN.DOORsellected.GetComponent<Renderer>().material = MAIN.matMS24006V;
                        MAIN.DOORsellected.GetComponent<Panel>().panelMaterial = MAIN.matMS24006V;
                    }
                    if (materialName == "ST6161")
                    {
                        MAIN.DOORsellected.GetComponent<Renderer>().material = MAIN.matST6161V;
                        MAIN.DOORsellected.GetComponent<Panel>().panelMaterial = MAIN.matST6161V;
                    }
                    // The door is parented back to its Panel.GoParent rather than to its earlier
                    // scene parent.
                    MAIN.DOORsellected.transform.parent = MAIN.DOORsellected.GetComponent<Panel>().GoParent.transform;
                }
            }
            //cho lại các drawer
            foreach (Transform t in trans)
            {
                // Reattaches every drawer that was detached before the main pass, using the parent
                // stored on its Panel.
                if ((t).tag == "Drawer")
                {
                    (t).transform.parent = (t).GetComponent<Panel>().GoParent.transform;
                }
            }
            // Selected drawer: it is detached from its parent and from its parts, each side and
            // front or back piece is resized to newT, and the drawer goes back under its
            // Panel.ZoneParent.
            if (MAIN._issellectedPanel && MAIN._issellected == true && MAIN.PANELsellected.tag == "Drawer")
            {
                GOPanel = MAIN.PANELsellected;
                GOPanel.transform.parent = null;
                Transform[] kk = GOPanel.GetComponentsInChildren<Transform>(true);
                GOPanel.transform.DetachChildren();
                foreach (Transform kkk in kk)
                {
                    float T = newT;
                    if (kkk.name == "DRVR")
                    {
                        oldT = kkk.GetComponent<Renderer>().bounds.size.x;
                        // Here moveDis is oldT - newT, the opposite sign from the main pass. With
                        // 0.018 old and 0.025 new it is -0.007, so DRVR moves 0.0035 toward -x and
                        // DRVL moves 0.0035 toward +x, which keeps DRVR's +x face and DRVL's -x
                        // face fixed.
                        moveDis = oldT - newT;
                        kkk.transform.localScale = new Vector3(T, kkk.transform.localScale.y, kkk.transform.localScale.z);
                        kkk.transform.position = new Vector3(kkk.transform.position.x + moveDis / 2, kkk.transform.position.y, kkk.transform.position.z);
                        Panel.addPanelData(kkk.gameObject, MAIN.GOsellected);
                        kkk.GetComponent<Panel>().panelMat = materialName;
                    }
                    if (kkk.name == "DRVL")
                    {
                        oldT = kkk.GetComponent<Renderer>().bounds.size.x;
                        moveDis = oldT - newT;
                        kkk.transform.localScale = new Vector3(T, kkk.transform.localScale.y, kkk.transform.localScale.z);
                        kkk.transform.position = new Vector3(kkk.transform.position.x - moveDis / 2, kkk.transform.position.y, kkk.transform.position.z);
                        Panel.addPanelData(kkk.gameObject, MAIN.GOsellected);
                        kkk.GetComponent<Panel>().panelMat = materialName;
                    }
                    if (kkk.name == "DRFT")
                    {
                        oldT = kkk.GetComponent<Renderer>().bounds.size.z;
                        moveDis = oldT - newT;
                        // Front and back pieces change width by 2 * moveDis, so in the same
                        // example they narrow by 0.014, and their depth becomes newT.
                        kkk.transform.localScale = new Vector3(kkk.transform.localScale.x + 2 * moveDis, kkk.transform.localScale.y, newT);
                        kkk.transform.position = new Vector3(kkk.transform.position.x, kkk.transform.position.y, kkk.transform.position.z + moveDis / 2);
                        Panel.addPanelData(kkk.gameObject, MAIN.GOsellected);
                        kkk.GetComponent<Panel>().panelMat = materialName;
                    }
                    if (kkk.name == "DRFB")
                    {
                        oldT = kkk.GetComponent<Renderer>().bounds.size.z;
                        moveDis = oldT - newT;
                        kkk.transform.localScale = new Vector3(kkk.transform.localScale.x + 2 * moveDis, kkk.transform.localScale.y, newT);
                        kkk.transform.position = new Vector3(kkk.transform.position.x, kkk.transform.position.y, kkk.transform.position.z - moveDis / 2);
                        Panel.addPanelData(kkk.gameObject, MAIN.GOsellected);
                        kkk.GetComponent<Panel>().panelMat = materialName;
                    }
                    // BDR is not measured. moveDis comes from the oldT left by the part before it
                    // in the snapshot, and its x scale is set to its current world width.
                    if (kkk.name == "BDR")
                    {
                        moveDis = oldT - newT;
                        kkk.transform.localScale = new Vector3(kkk.GetComponent<Renderer>().bounds.size.x, kkk.transform.localScale.y, kkk.transform.localScale.z);
                        kkk.transform.position = new Vector3(kkk.transform.position.x, kkk.transform.position.y, kkk.transform.position.z);
                        kkk.GetComponent<Renderer>().material = mat;
                        kkk.GetComponent<Panel>().panelMaterial = mat;
                        kkk.GetComponent<Panel>().panelMat = "B" + materialName;
                    }
                    kkk.GetComponent<Renderer>().material = mat;
                    kkk.GetComponent<Panel>().panelMaterial = mat;
                    kkk.transform.parent = GOPanel.transform;
                }
                // The selected drawer goes back under its Panel.ZoneParent, while the main pass
                // used GoParent.
                GOPanel.transform.parent = GOPanel.GetComponent<Panel>().ZoneParent.transform;
            }
            // CHỖ NÀY RẤT QUAN TRỌNG 
            foreach (Transform t in trans)
            {
                // Runs after every resize and re-parent. It hands each transform, the module
                // included, to Panel.addPanelData with its stored GoParent, so the recorded data
                // reflects the final geometry.
                Panel.addPanelData(t.gameObject, t.GetComponent<Panel>().GoParent);
            }
        }
        // Restores the rotation removed at the start. It runs whether or not anything was
        // selected, matching the first rotation, which is also unconditional.
        MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
    }

    //------------------------

    public void changeThicknessPanel(Material mat, float thickness)
    {
        // Applies mat to MAIN.PANELsellected. When the panel is tagged HM or VM, it changes the
        // panel's thickness to newT around its centre and shortens or shifts the neighbouring
        // panels and zones whose edges meet one of its faces. Nothing happens unless both the
        // panel and module selection flags are set.
        if (MAIN._issellectedPanel && MAIN._issellected)
        {
            GO = MAIN.GOsellected;
            GOPanel = MAIN.PANELsellected;
            GOPanel.GetComponent<Renderer>().material = mat;
            GOPanel.GetComponent<Panel>().panelMaterial = mat;
            // oldD for HM is the world height before rescaling; for VM it is the world width.
            if (GOPanel.name == "HM")
            {
                oldD = GOPanel.GetComponent<Renderer>().bounds.size.y;
                // mat is compared with the Material objects the thickness buttons pass in. On a
                // match, the renderer, panelMaterial and panelMat are rewritten, and the MS24006
                // case switches to its V variant.
                if (mat == MAIN.matMS24006H)
                {

                    GOPanel.GetComponent<Renderer>().material = MAIN.matMS24006V;

                    GOPanel.GetComponent<Panel>().panelMaterial = MAIN.matMS24006V;
                    GOPanel.GetComponent<Panel>().panelMat = "MS24006";
                }
                if (mat == MAIN.matST6161H)
                {
                    GOPanel.GetComponent<Renderer>().material = MAIN.matST6161H;
                    GOPanel.GetComponent<Panel>().panelMaterial = MAIN.matST6161H;
                    GOPanel.GetComponent<Panel>().panelMat = "ST6161";
                }
                if (mat == MAIN.matMS101G)
                {
                    GOPanel.GetComponent<Renderer>().material = MAIN.matMS101G;
                    GOPanel.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
                    GOPanel.GetComponent<Panel>().panelMat = "MS101G";
                }
            }
            if (GOPanel.name == "VM")
            {
                oldD = GOPanel.GetComponent<Renderer>().bounds.size.x;
                if (mat == MAIN.matMS24006H)
                {
                    GOPanel.GetComponent<Renderer>().material = MAIN.matMS24006V;
                    GOPanel.GetComponent<Panel>().panelMaterial = MAIN.matMS24006V;
                    GOPanel.GetComponent<Panel>().panelMat = "MS24006";
                }
                if (mat == MAIN.matST6161H)
                {
                    GOPanel.GetComponent<Renderer>().material = MAIN.matST6161H;
                    GOPanel.GetComponent<Panel>().panelMaterial = MAIN.matST6161H;
                    GOPanel.GetComponent<Panel>().panelMat = "ST6161";
                }
                if (mat == MAIN.matMS101G)
                {
                    GOPanel.GetComponent<Renderer>().material = MAIN.matMS101G;
                    GOPanel.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
                    GOPanel.GetComponent<Panel>().panelMat = "MS101G";
                }
            }

            newT = thickness;
            // The panel keeps its centre, so each face moves by half the change: going from 0.018
            // to 0.025 gives moveDis 0.0035.
            moveDis = (newT - oldD) / 2;
            // Snapshot of the whole module, including inactive parts, taken before the panel is
            // detached.
            Transform[] cac = GO.GetComponentsInChildren<Transform>(true);
            // The resize is chosen by tag here, while the material step above matched by name.
            if (GOPanel.tag == "HM")
            {
                GOPanel.transform.parent = null;
                foreach (Transform con in cac)
                {
                    // camD5 cameras go back under their Panel.GoParent before the panel is
                    // rescaled.
                    if (con.name == "camD5FL" || con.name == "camD5BL" || con.name == "camD5FR" || con.name == "camD5BR")
                    {
                        con.parent = con.GetComponent<Panel>().GoParent.transform;
                    }
                    // A VM-tagged neighbour is unparented and measured. H1 and H2 are its bottom
                    // and top from localScale.y, and H3 and H4 are the HM's top and bottom faces.
                    if (con.tag == "VM")
                    {
                        con.parent = null;
                        float H1 = con.transform.position.y - con.transform.localScale.y / 2;
                        float H2 = con.transform.position.y + con.transform.localScale.y / 2;
                        float H3 = GOPanel.transform.position.y + GOPanel.transform.localScale.y / 2;
                        float H4 = GOPanel.transform.position.y - GOPanel.transform.localScale.y / 2;
                        float M1 = H1 - H3;
                        float M2 = H2 - H4;
                        // M2 near zero means the VM's top meets the HM's underside. The VM loses
                        // moveDis in height and its centre drops moveDis/2, so its bottom stays
                        // put; a moveDis of 0.0035 drops the centre 0.00175.
                        if (M2 >= -0.0002 && M2 <= 0.0002)
                        {
                            con.transform.localScale = new Vector3(con.transform.localScale.x, con.transform.localScale.y - moveDis, con.transform.localScale.z);
                            con.transform.position = new Vector3(con.transform.position.x, con.transform.position.y - moveDis / 2, con.transform.position.z);
                        }
                        // M1 near zero means the VM's bottom rests on the HM's top face. It gets
                        // the same shrink, but the centre rises moveDis/2, so its top stays put.
                        if (M1 >= -0.0002 && M1 <= 0.0002)
                        {
                            con.transform.localScale = new Vector3(con.transform.localScale.x, con.transform.localScale.y - moveDis, con.transform.localScale.z);
                            con.transform.position = new Vector3(con.transform.position.x, con.transform.position.y + moveDis / 2, con.transform.position.z);
                        }
                        con.transform.parent = con.GetComponent<Panel>().GoParent.transform;
                    }
                    //-------------------------------zone1
                    if (con.name == "Zone1" && (con.transform.position.x != GOPanel.transform.position.x) || (con.name == "Zone2" && (con.transform.position.x != GOPanel.transform.position.x)))
                    {
                        // Zone1 and Zone2 whose x differs from the HM's get the same edge test and
                        // shrink as VM neighbours.
                        con.parent = null;
                        float H1 = con.transform.position.y - con.transform.localScale.y / 2;
                        float H2 = con.transform.position.y + con.transform.localScale.y / 2;
                        float H3 = GOPanel.transform.position.y + GOPanel.transform.localScale.y / 2;
                        float H4 = GOPanel.transform.position.y - GOPanel.transform.localScale.y / 2;
                        float M1 = H1 - H3;
                        float M2 = H2 - H4;
                        if (M2 >= -0.0002 && M2 <= 0.0002)
                        {
                            con.transform.localScale = new Vector3(con.transform.localScale.x, con.transform.localScale.y - moveDis, con.transform.localScale.z);
                            con.transform.position = new Vector3(con.transform.position.x, con.transform.position.y - moveDis / 2, con.transform.position.z);
                        }
                        if (M1 >= -0.0002 && M1 <= 0.0002)
                        {
                            con.transform.localScale = new Vector3(con.transform.localScale.x, con.transform.localScale.y - moveDis, con.transform.localScale.z);
                            con.transform.position = new Vector3(con.transform.position.x, con.transform.position.y + moveDis / 2, con.transform.position.z);
                        }
                        con.transform.parent = con.GetComponent<Panel>().GoParent.transform;
                    }
                }
                // GOPanel's own children are snapshotted and detached so the thickness change
                // scales only the board.
                Transform[] cac1 = GOPanel.GetComponentsInChildren<Transform>(true);
                GOPanel.transform.DetachChildren();
                // The board's height becomes newT while its position stays the same.
                GOPanel.transform.localScale = new Vector3(GOPanel.transform.localScale.x, newT, GOPanel.transform.localScale.z);
                foreach (Transform con1 in cac1)
                {
                    // Zone1 under the HM loses moveDis in height and moves down moveDis/2, which
                    // keeps its bottom fixed. Doors inside it are resized to their world height
                    // plus moveDis and moved up moveDis/2, and doors and drawers return to their
                    // Panel.GoParent.
                    if (con1.name == "Zone1")
                    {
                        Transform[] conzone = con1.GetComponentsInChildren<Transform>(true);
                        con1.DetachChildren();
                        con1.transform.localScale = new Vector3(con1.transform.localScale.x, con1.transform.localScale.y - moveDis, con1.transform.localScale.z);
                        con1.transform.position = new Vector3(con1.transform.position.x, con1.transform.position.y - moveDis / 2, con1.transform.position.z);
                        foreach (Transform zone in conzone)
                        {
                            if (zone.tag == "Door")//Thay doi
                            {
                                zone.transform.localScale = new Vector3(zone.transform.localScale.x, zone.GetComponent<Renderer>().bounds.size.y + moveDis, zone.transform.localScale.z);
                                zone.transform.position = new Vector3(zone.transform.position.x, zone.transform.position.y + moveDis / 2, zone.transform.position.z);
                                zone.transform.parent = zone.GetComponent<Panel>().GoParent.transform;
                            }
                            if (zone.name == "Drawer")
                            {
                                zone.transform.parent = zone.GetComponent<Panel>().GoParent.transform;
                            }
                        }
                        con1.transform.parent = con1.GetComponent<Panel>().GoParent.transform;
                    }
                    // Zone2 loses moveDis in height and moves up moveDis/2, which keeps its top
                    // fixed. Its doors are resized to their world height minus moveDis and also
                    // move up moveDis/2.
                    if (con1.name == "Zone2")
                    {
                        Transform[] conzone = con1.GetComponentsInChildren<Transform>(true);
                        con1.DetachChildren();
                        con1.transform.localScale = new Vector3(con1.transform.localScale.x, con1.transform.localScale.y - moveDis, con1.transform.localScale.z);
                        con1.transform.position = new Vector3(con1.transform.position.x, con1.transform.position.y + moveDis / 2, con1.transform.position.z);
                        foreach (Transform zone in conzone)
                        {
                            if (zone.tag == "Door")
                            {
                                zone.transform.localScale = new Vector3(zone.transform.localScale.x, zone.GetComponent<Renderer>().bounds.size.y - moveDis, zone.transform.localScale.z);
                                zone.transform.position = new Vector3(zone.transform.position.x, zone.transform.position.y + moveDis / 2, zone.transform.position.z);
                                zone.transform.parent = zone.GetComponent<Panel>().GoParent.transform;
                            }
                            if (zone.name == "Drawer")
                            {
                                zone.transform.parent = zone.GetComponent<Panel>().GoParent.transform;
                            }
                        }
                        con1.transform.parent = con1.GetComponent<Panel>().GoParent.transform;
                    }
                    if (con1.name == "camD5FL" || con1.name == "camD5BL" || con1.name == "camD5FR" || con1.name == "camD5BR")
                    {
                        con1.parent = con1.GetComponent<Panel>().GoParent.transform;
                    }
                }
                // The HM goes back under the module itself.
                GOPanel.transform.parent = GO.transform;
            }
            // VM branch: the same scheme on the x axis, applied to HM-tagged neighbours, to zones
            // whose y differs from the VM's, and to the VM's own Zone1 and Zone2.
            if (GOPanel.tag == "VM")
            {
                GOPanel.transform.parent = null;
                foreach (Transform con in cac)
                {
                    if (con.tag == "Cam")
                    {
                        con.parent = con.GetComponent<Panel>().GoParent.transform;
                    }
                    // W1 and W2 are the HM neighbour's left and right ends, and W3 and W4 are the
                    // VM's right and left faces. M1 near zero means the HM starts at the VM's
                    // right face; M2 near zero means it ends at the VM's left face.
                    if (con.tag == "HM")
                    {
                        con.parent = null;
                        float W1 = con.transform.position.x - con.transform.localScale.x / 2;
                        float W2 = con.transform.position.x + con.transform.localScale.x / 2;
                        float W3 = GOPanel.transform.position.x + GOPanel.transform.localScale.x / 2;
                        float W4 = GOPanel.transform.position.x - GOPanel.transform.localScale.x / 2;
                        float M1 = W1 - W3;
                        float M2 = W2 - W4;
                        // Ending at the left face: the HM narrows by moveDis and moves -x by
                        // moveDis/2, which keeps its left end fixed. Starting at the right face,
                        // it moves +x instead, which keeps its right end fixed.
                        if (M2 >= -0.0002 && M2 <= 0.0002)
                        {
                            con.transform.localScale = new Vector3(con.transform.localScale.x - moveDis, con.transform.localScale.y, con.transform.localScale.z);
                            con.transform.position = new Vector3(con.transform.position.x - moveDis / 2, con.transform.position.y, con.transform.position.z);
                        }
                        if (M1 >= -0.0002 && M1 <= 0.0002)
                        {
                            con.transform.localScale = new Vector3(con.transform.localScale.x - moveDis, con.transform.localScale.y, con.transform.localScale.z);
                            con.transform.position = new Vector3(con.transform.position.x + moveDis / 2, con.transform.position.y, con.transform.position.z);
                        }
                        con.transform.parent = con.GetComponent<Panel>().GoParent.transform;
                    }
                    //-------------------------------zone1
                    if (con.name == "Zone1" && (con.transform.position.y != GOPanel.transform.position.y) || (con.name == "Zone2" && (con.transform.position.y != GOPanel.transform.position.y)))
                    {
                        // Zones whose y differs from the VM's get the same edge test and
                        // horizontal shrink as HM neighbours.
                        con.parent = null;
                        float W1 = con.transform.position.x - con.transform.localScale.x / 2;
                        float W2 = con.transform.position.x + con.transform.localScale.x / 2;
                        float W3 = GOPanel.transform.position.x + GOPanel.transform.localScale.x / 2;
                        float W4 = GOPanel.transform.position.x - GOPanel.transform.localScale.x / 2;
                        float M1 = W1 - W3;
                        float M2 = W2 - W4;
                        if (M2 >= -0.0002 && M2 <= 0.0002)
                        {
                            con.transform.localScale = new Vector3(con.transform.localScale.x - moveDis, con.transform.localScale.y, con.transform.localScale.z);
                            con.transform.position = new Vector3(con.transform.position.x - moveDis / 2, con.transform.position.y, con.transform.position.z);
                        }
                        if (M1 >= -0.0002 && M1 <= 0.0002)
                        {
                            con.transform.localScale = new Vector3(con.transform.localScale.x - moveDis, con.transform.localScale.y, con.transform.localScale.z);
                            con.transform.position = new Vector3(con.transform.position.x + moveDis / 2, con.transform.position.y, con.transform.position.z);
                        }
                        con.transform.parent = con.GetComponent<Panel>().GoParent.transform;
                    }
                }
                Transform[] cac1 = GOPanel.GetComponentsInChildren<Transform>(true);
                GOPanel.transform.DetachChildren();
                // The VM's width becomes newT around its current centre.
                GOPanel.transform.localScale = new Vector3(newT, GOPanel.transform.localScale.y, GOPanel.transform.localScale.z);
                foreach (Transform con1 in cac1)
                {
                    // Zone1 narrows by moveDis and moves -x by moveDis/2, which keeps its left
                    // edge in place; Zone2 moves +x instead, which keeps its right edge.
                    if (con1.name == "Zone1")
                    {
                        Transform[] conzone = con1.GetComponentsInChildren<Transform>(true);
                        con1.DetachChildren();
                        con1.transform.localScale = new Vector3(con1.transform.localScale.x - moveDis, con1.transform.localScale.y, con1.transform.localScale.z);
                        con1.transform.position = new Vector3(con1.transform.position.x - moveDis / 2, con1.transform.position.y, con1.transform.position.z);
                        foreach (Transform zone in conzone)
                        {
                            // In Zone1, D2L and D2Li grow by moveDis/2 and move +moveDis/4, D2R
                            // and D2Ri grow by moveDis/2 and move +3 * moveDis/4, and other doors
                            // grow by moveDis and move +moveDis/2. With moveDis 0.0035, that last
                            // case adds 0.0035 and shifts 0.00175.
                            if (zone.tag == "Door")
                            {
                                if (zone.name == "D2Li" || zone.name == "D2L")
                                {
                                    zone.transform.localScale = new Vector3(zone.GetComponent<Renderer>().bounds.size.x + moveDis / 2, zone.transform.localScale.y, zone.transform.localScale.z);
                                    zone.transform.position = new Vector3(zone.transform.position.x + moveDis / 4, zone.transform.position.y, zone.transform.position.z);
                                }
                                if (zone.name == "D2Ri" || zone.name == "D2R")
                                {
                                    zone.transform.localScale = new Vector3(zone.GetComponent<Renderer>().bounds.size.x + moveDis / 2, zone.transform.localScale.y, zone.transform.localScale.z);
                                    zone.transform.position = new Vector3(zone.transform.position.x + moveDis / 2 + moveDis / 4, zone.transform.position.y, zone.transform.position.z);
                                }
                                if (zone.name != "D2Ri" && zone.name != "D2R" && zone.name != "D2Li" && zone.name != "D2L")
                                {
                                    zone.transform.localScale = new Vector3(zone.GetComponent<Renderer>().bounds.size.x + moveDis, zone.transform.localScale.y, zone.transform.localScale.z);
                                    zone.transform.position = new Vector3(zone.transform.position.x + moveDis / 2, zone.transform.position.y, zone.transform.position.z);
                                }
                                zone.transform.parent = zone.GetComponent<Panel>().GoParent.transform;
                            }
                        }
                        con1.transform.parent = con1.GetComponent<Panel>().GoParent.transform;
                    }
                    // Zone2's doors use the same names, but each width changes by the negative of
                    // the Zone1 amount.
                    if (con1.name == "Zone2")
                    {
                        Transform[] conzone = con1.GetComponentsInChildren<Transform>(true);
                        con1.DetachChildren();
                        con1.transform.localScale = new Vector3(con1.transform.localScale.x - moveDis, con1.transform.localScale.y, con1.transform.localScale.z);
                        con1.transform.position = new Vector3(con1.transform.position.x + moveDis / 2, con1.transform.position.y, con1.transform.position.z);
                        foreach (Transform zone in conzone)
                        {
                            if (zone.tag == "Door")
                            {
                                if (zone.name == "D2Li" || zone.name == "D2L")
                                {
                                    zone.transform.localScale = new Vector3(zone.GetComponent<Renderer>().bounds.size.x - moveDis / 2, zone.transform.localScale.y, zone.transform.localScale.z);
                                    zone.transform.position = new Vector3(zone.transform.position.x + moveDis / 4 + moveDis / 2, zone.transform.position.y, zone.transform.position.z);
                                }
                                if (zone.name == "D2Ri" || zone.name == "D2R")
                                {
                                    zone.transform.localScale = new Vector3(zone.GetComponent<Renderer>().bounds.size.x - moveDis / 2, zone.transform.localScale.y, zone.transform.localScale.z);
                                    zone.transform.position = new Vector3(zone.transform.position.x + moveDis / 4, zone.transform.position.y, zone.transform.position.z);
                                }
                                if (zone.name != "D2Ri" && zone.name != "D2R" && zone.name != "D2Li" && zone.name != "D2L")
                                {
                                    zone.transform.localScale = new Vector3(zone.GetComponent<Renderer>().bounds.size.x - moveDis, zone.transform.localScale.y, zone.transform.localScale.z);
                                    zone.transform.position = new Vector3(zone.transform.position.x + moveDis / 2, zone.transform.position.y, zone.transform.position.z);
                                }
                                zone.transform.parent = zone.GetComponent<Panel>().GoParent.transform;
                            }
                        }
                        con1.transform.parent = con1.GetComponent<Panel>().GoParent.transform;
                    }
                    // Tagged cameras go back to their Panel.GoParent.
                    if (con1.tag == "Cam")
                    {
                        con1.parent = con1.GetComponent<Panel>().GoParent.transform;
                    }
                }
                // The VM returns to its Panel.GoParent, while the HM branch parents the panel to
                // the module.
                GOPanel.transform.parent = GOPanel.GetComponent<Panel>().GoParent.transform;
            }
        }
    }
}
