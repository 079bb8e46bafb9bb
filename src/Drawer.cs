/*
 * Builds a five-panel drawer inside the selected zone of the selected cabinet module. DrawerDR and
 * DrawerDRB measure the zone, snap its depth to one of seven stock depths and pass the sizes to
 * DrawerBase. DrawerBase creates an invisible box object, then places left, right, back, front and
 * bottom panels under it, each tagged Drawer and filled with Panel data. The shared state is the
 * static selection in MAIN (GOsellected, ZONEsellected and the selection flags) and the cubeOrigin
 * field, which DrawerBase sets and the callers then adjust. The module's rotation is undone while
 * the drawer is built and applied again at the end.
 */
using UnityEngine;
public class Drawer : MonoBehaviour
{
    /// <summary>
    /// cubeOrigin holds the invisible drawer box made by the latest DrawerBase call, and DrawerDR
    /// and DrawerDRB read it right after that call. cubePanel holds the left side panel from that
    /// call.
    /// </summary>
    public GameObject cubeOrigin, cubePanel, Zone;
    public static GameObject[] ZoneList;
    public float dist;
    public string drawerType;
    public float W1, H1, D1;
    /// <summary>
    /// t is the side, front and back panel thickness, which DrawerDR and DrawerDRB overwrite with
    /// the selected module's panelT. b is the bottom thickness, which DrawerBase reads directly for
    /// the bottom panel.
    /// </summary>
    public float t = 0.018f, b = 0.0075f, backPanel = 0.0075f;
    public string materialPanel = "6161";
    /// <summary>
    /// Adds a drawer to the selected zone that is 0.013 narrower than the zone, 0.106 high and as
    /// deep as the zone depth snapped down in 0.05 steps, then makes it the selected panel.
    /// </summary>
    public void DrawerDR()
    {
        // Records the current state for undo before anything is changed.
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        // Renderer.bounds is a world axis-aligned box, so the module's rotation is undone first so
        // that the zone's bounds give its real size. The rotation is applied again at the end of
        // the method.
        MAIN.GOsellected.transform.Rotate(Vector3.down, -MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
        if (MAIN._issellected && MAIN._issellectedZone)
            {   t = MAIN.GOsellected.GetComponent<Panel>().panelT;
                float x = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.x;
                float y = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.y;
                float z = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.z;
                // Width leaves 0.013 of clearance and depth leaves 0.010. Example: a zone 0.6 wide
                // and 0.43 deep gives W1 = 0.587 and d = 0.42.
                W1 = x -0.013f; H1 = 0.106f;  float d = z - 0.010f;
                int index=0;
                // Snaps d down to a stock depth from 0.2 to 0.5 in 0.05 steps, with index 0 to 6.
                // For example, 0.42 falls in the 0.4 band, so D1 = 0.4 and index = 4. Any d of 0.5
                // or more caps at 0.5. Below 0.2 no band matches, so D1 keeps its current field
                // value and index stays 0.
                if (d >= 0.2f && d < 0.25f) { D1 = 0.2f; index = 0; }
                if (d >= 0.25f && d < 0.3f) { D1 = 0.25f; index = 1; }
                if (d >= 0.3f && d < 0.35f) { D1 = 0.3f; index = 2; }
                if (d >= 0.35f && d < 0.4f) { D1 = 0.35f; index = 3; }
                if (d >= 0.4f && d < 0.45f) { D1 = 0.4f; index = 4; }
                if (d >= 0.45f && d < 0.5f) { D1 = 0.45f; index = 5; }
                if (d >= 0.5f) { D1 = 0.5f; index = 6; }
                // Gap between the zone bottom and the drawer bottom, which DrawerBase uses for the
                // vertical position.
                dist = 0.02f;
                // Builds the box and its panels into cubeOrigin; the steps below rely on that
                // field being set by this call.
                DrawerBase("DR",W1,H1,D1,dist,b,t,"MS24006",MAIN.ZONEsellected);
                // Stores the band index from the depth ranges above, overwriting the index
                // DrawerBase derived from D1.
                cubeOrigin.GetComponent<Panel>().panelDrIndex = index;
                cubeOrigin.transform.parent = MAIN.ZONEsellected.transform;
                cubeOrigin.name = "DR";
            cubeOrigin.GetComponent<Panel>().panelRaySL = 1;
            // Makes the new drawer box the current panel selection.
            MAIN._issellectedPanel = true;
                MAIN.PANELsellected = cubeOrigin;
            }
        // Applies the module rotation again. This sits outside the if, so the earlier turn is
        // undone even when no zone was selected.
        MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
    }//end FUNCTION
    /// <summary>
    /// Same as DrawerDR except that the width leaves 0.026 of clearance instead of 0.013, the type
    /// and name are DRB, and the zone's instance ID is printed to the log.
    /// </summary>
    public void DrawerDRB()
    {
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        MAIN.GOsellected.transform.Rotate(Vector3.down,- MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
        if (MAIN._issellected && MAIN._issellectedZone)
        {
            t = MAIN.GOsellected.GetComponent<Panel>().panelT;
            float x = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.x;
            float y = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.y;
            float z = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.z;
            // Example: a zone 0.6 wide gives W1 = 0.574, twice the clearance that DrawerDR leaves.
            W1 = x - 0.026f; H1 = 0.106f; float d = z - 0.010f;
            int index = 0;
            // Same depth bands as DrawerDR: d = 0.31 gives D1 = 0.3 and index 2.
            if (d >= 0.2f && d < 0.25f) { D1 = 0.2f; index = 0; }
            if (d >= 0.25f && d < 0.3f) { D1 = 0.25f; index = 1; }
            if (d >= 0.3f && d < 0.35f) { D1 = 0.3f; index = 2; }
            if (d >= 0.35f && d < 0.4f) { D1 = 0.35f; index = 3; }
            if (d >= 0.4f && d < 0.45f) { D1 = 0.4f; index = 4; }
            if (d >= 0.45f && d < 0.5f) { D1 = 0.45f; index = 5; }
            if (d >= 0.5f) { D1 = 0.5f; index = 6; }
            dist = 0.02f;
            DrawerBase("DRB",W1,H1,D1,dist,b,t,"MS24006",MAIN.ZONEsellected);
            cubeOrigin.GetComponent<Panel>().panelDrIndex = index;
            cubeOrigin.transform.parent = MAIN.ZONEsellected.transform;
            cubeOrigin.name = "DRB";
            cubeOrigin.GetComponent<Panel>().panelRaySL = 1;
            MAIN._issellectedPanel = true;
            MAIN.PANELsellected = cubeOrigin;
            print("zoneID=" + MAIN.ZONEsellected.GetInstanceID());
        }
        // Restores the module rotation whether or not a zone was selected.
        MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
    }//end FUNCTION
    
    /// <summary>
    /// Creates the drawer as an invisible box of size W1 by H1 by D1, resting dis above the zone's
    /// bottom and against its low-z face, then adds five panels under it. The parameters shadow the
    /// fields of the same names, and the bottom panel uses the field b, not the back parameter.
    /// Nothing is built unless MAIN._issellected is set.
    /// </summary>
    public void DrawerBase(string drawerType, float W1, float H1, float D1, float dis, float back, float t, string matterial, GameObject ZoneSellected)
         {
        if (MAIN._issellected)
        { // //khởi tạo Material
            // Panel material defaults to the selected module's material; the two known panelMat
            // codes switch it to the matching material held in MAIN.
            Material mat = MAIN.GOsellected.GetComponent<Panel>().panelMaterial;
            if (MAIN.GOsellected.GetComponent<Panel>().panelMat == "MS24006")
            {
                mat = MAIN.matMS24006H;
            }
            if (MAIN.GOsellected.GetComponent<Panel>().panelMat == "ST6161")
            {
                mat = MAIN.matST6161H;
            }
            // Placement uses the zone's world bounds: y = zone bottom + H1/2 + dis and z = zone
            // low-z face + D1/2. Example: a zone centred at y 0.5 with height 0.4, with H1 0.106
            // and dis 0.02, gives y = 0.5 - 0.2 + 0.053 + 0.02 = 0.373.
            cubeOrigin = GameObject.CreatePrimitive(PrimitiveType.Cube);//tạo thùng
                                                                        //DRAWER
            cubeOrigin.transform.localPosition = new Vector3(ZoneSellected.transform.position.x, ZoneSellected.transform.position.y - ZoneSellected.GetComponent<Renderer>().bounds.size.y / 2 +
                H1 / 2f + dis, ZoneSellected.transform.position.z - ZoneSellected.GetComponent<Renderer>().bounds.size.z / 2f + D1 / 2f);
            // Scaling the unit cube primitive makes its size exactly W1, H1 and D1. The bounds
            // below are read while the box has no parent, so they equal these values in world
            // units.
            cubeOrigin.transform.localScale = new Vector3(W1, H1, D1);
            float DRAWWER_Width, DRAWER_Height, DRAWER_Depth;
            DRAWWER_Width = cubeOrigin.GetComponent<Renderer>().bounds.size.x;
            DRAWER_Height = cubeOrigin.GetComponent<Renderer>().bounds.size.y;
            DRAWER_Depth = cubeOrigin.GetComponent<Renderer>().bounds.size.z;
            // The box only groups and sizes the panels, so its own mesh is hidden.
            cubeOrigin.GetComponent<Renderer>().enabled = false;
            cubeOrigin.name = drawerType;
            cubeOrigin.tag = "Drawer";
            cubeOrigin.layer = 8;//Cube=8
            // Marks the box as both parent and child. parentID holds its own instance ID and
            // childID holds the zone's, the same pattern the panels below use with the box's ID.
            cubeOrigin.AddComponent<ParentChild>().isParent = true;
            cubeOrigin.GetComponent<ParentChild>().isChild = true;
            cubeOrigin.GetComponent<ParentChild>().parentID = cubeOrigin.GetInstanceID();
            cubeOrigin.GetComponent<ParentChild>().childID = ZoneSellected.GetInstanceID();
            //canh parent
            cubeOrigin.transform.parent = ZoneSellected.transform;
            //THÊM  THÔNG SỐ
            cubeOrigin.AddComponent<Panel>().modulType = drawerType;
            cubeOrigin.GetComponent<Panel>().dis = dis;
            cubeOrigin.GetComponent<Panel>().panelW = DRAWWER_Width;
            cubeOrigin.GetComponent<Panel>().panelD = DRAWER_Depth;
            cubeOrigin.GetComponent<Panel>().panelH = DRAWER_Height;
            cubeOrigin.GetComponent<Panel>().modulBack = back;
            cubeOrigin.GetComponent<Panel>().panelBack = back;
            // ZoneParent and GoParent both point to the zone for the box. Each panel below instead
            // gets the box as GoParent and MAIN.ZONEsellected as ZoneParent.
            cubeOrigin.GetComponent<Panel>().ZoneParent = ZoneSellected;
            cubeOrigin.GetComponent<Panel>().modulType = drawerType;
            cubeOrigin.GetComponent<Panel>().GoParent = ZoneSellected; //lưu GO cha
            // Example: "DR" with D1 0.4 gives "DR400".
            cubeOrigin.GetComponent<Panel>().panelRayMa = drawerType + (D1 * 1000).ToString();
            cubeOrigin.GetComponent<Panel>().panelRaySL = 1;
            // Sets the depth index only on an exact match with a stock depth. DrawerDR and
            // DrawerDRB pass those same literals, and they set the index again after the call.
            if (D1 == 0.2f) { cubeOrigin.GetComponent<Panel>().panelDrIndex = 0; }
            if (D1 == 0.25f) { cubeOrigin.GetComponent<Panel>().panelDrIndex = 1; }
            if (D1 == 0.3f) { cubeOrigin.GetComponent<Panel>().panelDrIndex = 2; }
            if (D1 == 0.35f) { cubeOrigin.GetComponent<Panel>().panelDrIndex = 3; }
            if (D1 == 0.4f) { cubeOrigin.GetComponent<Panel>().panelDrIndex = 4; }
            if (D1 == 0.45f) { cubeOrigin.GetComponent<Panel>().panelDrIndex = 5; }
            if (D1 == 0.5f) { cubeOrigin.GetComponent<Panel>().panelDrIndex = 6; }
            //DRVL
            cubePanel = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // Left side panel: t thick, with the full box height and depth.
            cubePanel.transform.localScale = new Vector3(t, DRAWER_Height, DRAWER_Depth);
            // Offsets by half the width less half the thickness so that its outer face lies on the
            // box's left face. With width 0.587 and t 0.018, its centre sits 0.2845 left of the
            // box centre.
            float position_x1 = cubeOrigin.transform.position.x - (DRAWWER_Width / 2 - t / 2);
            cubePanel.transform.position=new Vector3(position_x1, cubeOrigin.transform.position.y,
                cubeOrigin.transform.position.z);
            //thêm parentChild
            //thêm parentChild
            cubePanel.AddComponent<ParentChild>().isParent =false;
            cubePanel.GetComponent<ParentChild>().isChild = true;
            cubePanel.GetComponent<ParentChild>().parentID = cubePanel.GetInstanceID();
            cubePanel.GetComponent<ParentChild>().childID = cubeOrigin.GetInstanceID();
            cubePanel.GetComponent<Renderer>().material = mat;
            cubePanel.name = "DRVL";
            cubePanel.tag = "Drawer";
            cubePanel.layer = 8;//Cube=8
            // Position is set in world space first; assigning transform.parent keeps the world
            // pose, so the panel stays where it was placed.
            cubePanel.transform.parent = cubeOrigin.transform;
            //thêm thông số panel
            Panel.addPanelData(cubePanel, cubeOrigin);
            // Records the selected module's name on each panel.
            cubePanel.GetComponent<Panel>().parentModulName = MAIN.GOsellected.name;
            cubePanel.GetComponent<Panel>().modulType =drawerType;
            cubePanel.GetComponent<Panel>().panelType = drawerType+"-DRVL";
            // For a side panel, panelW records the depth and panelH the height, both read from
            // world bounds.
            cubePanel.GetComponent<Panel>().panelW = cubePanel.GetComponent<Renderer>().bounds.size.z;
            cubePanel.GetComponent<Panel>().panelH = cubePanel.GetComponent<Renderer>().bounds.size.y;
            cubePanel.GetComponent<Panel>().panelT = t;
            cubePanel.GetComponent<Panel>().panelMat = matterial;
            cubePanel.GetComponent<Panel>().GoParent = cubeOrigin.transform.gameObject; //lưu GO cha
            // ZoneParent comes from MAIN.ZONEsellected rather than the ZoneSellected parameter.
            cubePanel.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected;
            cubePanel.GetComponent<Panel>().panelMaterial = mat;
            cubePanel.GetComponent<Panel>().panelDirection = "VZ";
            cubePanel.GetComponent<Panel>().panelMaterialDirection = "H";
            cubePanel.GetComponent<Panel>().panelEdgeE1 = "Edge-" + matterial;
            cubePanel.GetComponent<Panel>().panelEdgeE2 = "Edge-" + matterial;
            cubePanel.GetComponent<Panel>().panelEdgeE3 = "Edge-" + matterial;
            cubePanel.GetComponent<Panel>().panelEdgeE4 = "Edge-" + matterial;
            cubePanel.AddComponent<Cam>();
            cubePanel.GetComponent<Cam>().camFace = "faceRight";
            //DRVR
            GameObject cubePanel2 = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // Right side panel, the mirror of the left: same size, offset toward +x by the same
            // amount.
            cubePanel2.transform.localScale = new Vector3(t, DRAWER_Height, DRAWER_Depth);
            float position_x2 = cubeOrigin.transform.position.x + (DRAWWER_Width / 2 - t / 2);
            cubePanel2.transform.position = new Vector3(position_x2, cubeOrigin.transform.position.y,
                cubeOrigin.transform.position.z);
            //thêm parentChild
            //thêm parentChild
            cubePanel2.AddComponent<ParentChild>().isParent = false;
            cubePanel2.GetComponent<ParentChild>().isChild = true;
            cubePanel2.GetComponent<ParentChild>().parentID = cubePanel2.GetInstanceID();
            cubePanel2.GetComponent<ParentChild>().childID = cubeOrigin.GetInstanceID();
            cubePanel2.GetComponent<Renderer>().material = mat;
            cubePanel2.name = "DRVR";
            cubePanel2.tag = "Drawer";
            cubePanel2.layer = 8;//Cube=8
            //canh parent
            cubePanel2.transform.parent = cubeOrigin.transform;
            //thêm thông số panel
            Panel.addPanelData(cubePanel2, cubeOrigin);
            cubePanel2.GetComponent<Panel>().parentModulName = MAIN.GOsellected.name;
            cubePanel2.GetComponent<Panel>().modulType = drawerType;
            cubePanel2.GetComponent<Panel>().panelType = drawerType+"-DRVR";
            cubePanel2.GetComponent<Panel>().panelW = cubePanel2.GetComponent<Renderer>().bounds.size.z;
            cubePanel2.GetComponent<Panel>().panelH = cubePanel2.GetComponent<Renderer>().bounds.size.y;
            cubePanel2.GetComponent<Panel>().panelT = t;
            cubePanel2.GetComponent<Panel>().panelMat = matterial;
            cubePanel2.GetComponent<Panel>().GoParent = cubeOrigin.transform.gameObject; //lưu GO cha
            cubePanel2.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected;
            cubePanel2.GetComponent<Panel>().panelMaterial = mat;
            cubePanel2.GetComponent<Panel>().panelDirection = "VZ";
            cubePanel2.GetComponent<Panel>().panelMaterialDirection = "H";
            cubePanel2.GetComponent<Panel>().panelEdgeE1 = "Edge-" + matterial;
            cubePanel2.GetComponent<Panel>().panelEdgeE2 = "Edge-" + matterial;
            cubePanel2.GetComponent<Panel>().panelEdgeE3 = "Edge-" + matterial;
            cubePanel2.GetComponent<Panel>().panelEdgeE4 = "Edge-" + matterial;
            cubePanel2.AddComponent<Cam>();
            cubePanel2.GetComponent<Cam>().camFace = "faceLeft";
            //DRFB
            GameObject cubePanel3 = GameObject.CreatePrimitive(PrimitiveType.Cube);
            //TẠO PANEL matPanel
            cubePanel3.AddComponent<ParentChild>().isParent = false;
            cubePanel3.GetComponent<ParentChild>().isChild = true;
            cubePanel3.GetComponent<ParentChild>().parentID = cubePanel3.GetInstanceID();
            cubePanel3.GetComponent<ParentChild>().childID = cubeOrigin.GetInstanceID();
            // Back panel spans only the width between the two side panels (W - 2t) and is t deep.
            // With width 0.587 and t 0.018 that width is 0.551.
            cubePanel3.transform.localScale = new Vector3(DRAWWER_Width - 2 * t, DRAWER_Height, t);
            // Placed at the low-z end of the box with its outer face on the box's low-z face,
            // which is the end set against the zone's low-z face.
            float position_z3 = cubeOrigin.transform.position.z - (DRAWER_Depth / 2 - t / 2);
            cubePanel3.transform.position=new Vector3(cubeOrigin.transform.position.x, cubeOrigin.transform.position.y,
                 position_z3);
            cubePanel3.GetComponent<Renderer>().material = mat;
            cubePanel3.name = "DRFB";
            cubePanel3.tag = "Drawer";
            cubePanel3.layer = 8;//Cube=8
            //canh parent
            cubePanel3.transform.parent = cubeOrigin.transform;
            //thêm thông số panel
            Panel.addPanelData(cubePanel3, cubeOrigin);
            cubePanel3.GetComponent<Panel>().parentModulName = MAIN.GOsellected.name;
            cubePanel3.GetComponent<Panel>().modulType = drawerType;
            cubePanel3.GetComponent<Panel>().panelType = drawerType+"-DRFB";
            cubePanel3.GetComponent<Panel>().panelW = cubePanel3.GetComponent<Renderer>().bounds.size.x;
            cubePanel3.GetComponent<Panel>().panelH = cubePanel3.GetComponent<Renderer>().bounds.size.y;
            cubePanel3.GetComponent<Panel>().panelT = t;
            cubePanel3.GetComponent<Panel>().panelMat = matterial;
            cubePanel3.GetComponent<Panel>().GoParent = cubeOrigin.transform.gameObject; //lưu GO cha
            cubePanel3.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected;
            cubePanel3.GetComponent<Panel>().panelMaterial = mat;
            cubePanel3.GetComponent<Panel>().panelDirection = "F";
            cubePanel3.GetComponent<Panel>().panelMaterialDirection = "H";
            // The back panel sets only edges E1 and E3, where the side panels set all four.
            cubePanel3.GetComponent<Panel>().panelEdgeE1 = "Edge-" + matterial;
            cubePanel3.GetComponent<Panel>().panelEdgeE3 = "Edge-" + matterial;
            cubePanel3.AddComponent<Cam>();
            cubePanel3.GetComponent<Cam>().camFace = "faceBack";
            //DRFT
            GameObject cubePanel4 = GameObject.CreatePrimitive(PrimitiveType.Cube);
            //TẠO PANEL matPanel
            cubePanel4.AddComponent<ParentChild>().isParent = false;
            cubePanel4.GetComponent<ParentChild>().isChild = true;
            cubePanel4.GetComponent<ParentChild>().parentID = cubePanel4.GetInstanceID();
            cubePanel4.GetComponent<ParentChild>().childID = cubeOrigin.GetInstanceID();
            // Front panel, the same size as DRFB.
            cubePanel4.transform.localScale = new Vector3(DRAWWER_Width - 2 * t, DRAWER_Height, t);
            // Placed at the high-z end, mirroring DRFB.
            float position_z4 = cubeOrigin.transform.position.z + (DRAWER_Depth / 2 - t / 2);
            cubePanel4.transform.position=new Vector3(cubeOrigin.transform.position.x, cubeOrigin.transform.position.y,
                 position_z4);
            cubePanel4.GetComponent<Renderer>().material = mat;
            cubePanel4.name = "DRFT";
            cubePanel4.tag = "Drawer";
            cubePanel4.layer = 8;//Cube=8
            //canh parent
            cubePanel4.transform.parent = cubeOrigin.transform;
            //thêm thông số panel
            Panel.addPanelData(cubePanel4, cubeOrigin);
            cubePanel4.GetComponent<Panel>().parentModulName = MAIN.GOsellected.name;
            cubePanel4.GetComponent<Panel>().modulType =drawerType;
            cubePanel4.GetComponent<Panel>().panelType = drawerType+"-DRFT";
            cubePanel4.GetComponent<Panel>().panelW = cubePanel4.GetComponent<Renderer>().bounds.size.x;
            cubePanel4.GetComponent<Panel>().panelH = cubePanel4.GetComponent<Renderer>().bounds.size.y;
            cubePanel4.GetComponent<Panel>().panelT = t;
            cubePanel4.GetComponent<Panel>().panelMat = matterial;
            cubePanel4.GetComponent<Panel>().GoParent = cubeOrigin.transform.gameObject; //lưu GO cha
            cubePanel4.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected;
            cubePanel4.GetComponent<Panel>().panelMaterial = mat;
            cubePanel4.GetComponent<Panel>().panelDirection = "F";
            cubePanel4.GetComponent<Panel>().panelMaterialDirection = "H";
            cubePanel4.GetComponent<Panel>().panelEdgeE1 = "Edge-" + matterial;
            cubePanel4.GetComponent<Panel>().panelEdgeE3 = "Edge-" + matterial;
            cubePanel4.AddComponent<Cam>();
            cubePanel4.GetComponent<Cam>().camFace = "faceFront";
            //BDR
            GameObject cubePanel5 = GameObject.CreatePrimitive(PrimitiveType.Cube);
            cubePanel5.AddComponent<ParentChild>().isParent = false;
            cubePanel5.GetComponent<ParentChild>().isChild = true;
            cubePanel5.GetComponent<ParentChild>().parentID = cubePanel5.GetInstanceID();
            cubePanel5.GetComponent<ParentChild>().childID = cubeOrigin.GetInstanceID();
            // Bottom panel is b thick. Its width and depth are the inner span between the panels
            // plus 0.02, so it reaches 0.01 into each surrounding panel. Example: width 0.587,
            // depth 0.4 and t 0.018 give 0.571 by 0.384.
            cubePanel5.transform.localScale = new Vector3(DRAWWER_Width - 2 * t + 0.02f,b, DRAWER_Depth - 2 * t + 0.02f);
            // Its lower face sits 0.012 above the box's bottom. With height 0.106 and b 0.0075,
            // its centre is 0.053 - 0.012 - 0.00375 = 0.03725 below the box centre.
            float position_y5 = cubeOrigin.transform.position.y - (DRAWER_Height / 2 -0.012f- b / 2);
            cubePanel5.transform.position=new Vector3(cubeOrigin.transform.position.x, position_y5,
                cubeOrigin.transform.position.z);
            cubePanel5.GetComponent<Renderer>().material = mat;
            cubePanel5.name = "BDR";
            cubePanel5.tag = "Drawer";
            cubePanel5.layer = 8;//Cube=8
            //canh parent
            cubePanel5.transform.parent = cubeOrigin.transform;
            //thêm thông số panel
            Panel.addPanelData(cubePanel5, cubeOrigin);
            cubePanel5.GetComponent<Panel>().parentModulName = MAIN.GOsellected.name;
            cubePanel5.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected;
            cubePanel5.GetComponent<Panel>().modulType = drawerType;
            cubePanel5.GetComponent<Panel>().panelType = drawerType+"-BDR";
            cubePanel5.GetComponent<Panel>().panelW = cubePanel5.GetComponent<Renderer>().bounds.size.x;
            // For the horizontal bottom, panelH holds the depth (bounds z) and panelT holds the
            // thickness b.
            cubePanel5.GetComponent<Panel>().panelH = cubePanel5.GetComponent<Renderer>().bounds.size.z;
            cubePanel5.GetComponent<Panel>().panelT = b;
            cubePanel5.GetComponent<Panel>().panelMat = matterial;
            cubePanel5.GetComponent<Panel>().GoParent = cubeOrigin.transform.gameObject; //lưu GO cha
            cubePanel5.GetComponent<Panel>().panelMaterial = mat;
            cubePanel5.GetComponent<Panel>().panelDirection = "H";
            cubePanel5.GetComponent<Panel>().panelMaterialDirection = "H";
            cubePanel5.AddComponent<Cam>().addRanhDR(cubePanel5, b);
            // Re-parents the box to MAIN.ZONEsellected. DrawerDR and DrawerDRB pass that same
            // object as ZoneSellected, and they set this parent once more after the call.
            cubeOrigin.transform.parent = MAIN.ZONEsellected.transform;
        }//end if
    }//end FUNCTION
}//class
