/*
 * Places small cube markers on panels and copies them onto the modules they touch. CamD5 and
 * addCamChot each build cubes tagged CamClone at offsets from a panel's world-space renderer
 * bounds, parent them to that panel, and give them Panel and Cam components. CloneCam later
 * gathers every CamClone marker and every module-like object (tags Modul, Door, VM, HM, Drawer).
 * It tests whether each marker's centre lies strictly inside a module's bounds box, and on a hit
 * makes a copy tagged Cam, parented to that module. All three methods detach objects from their
 * parents while working and reattach them to Panel.GoParent afterwards, so every object involved
 * needs a Panel with GoParent set.
 */
using UnityEngine;

public partial class Cam : MonoBehaviour
{
    /// <summary>
    /// Builds D5number rows of four blue markers on PanelA: front-right, front-left, back-right and
    /// back-left. Rows are D5a apart and centred on the panel's y. Front markers sit D5Front in
    /// from the panel's minimum z, back markers D5Back in from its maximum z. With D5number 0 or
    /// less no markers are made, but PanelA is still detached and reattached.
    /// </summary>
    public static void CamD5(GameObject PanelA, int D5number, float D5a, float D5Front, float D5Back)
    {
        // Detached for the duration; the last line puts it back under Panel.GoParent, not under
        // whatever parent it had before this call.
        PanelA.transform.parent = null;
        for (int i = 0; i < D5number; i++)
        {
            // Tạo 2 cam giữ van
            float D5FRendX = PanelA.transform.position.x + PanelA.GetComponent<Renderer>().bounds.size.x / 2 + 0.004f;
            // Row i is centred on the panel: offsets start at -D5a*(n-1)/2 and rise in steps of
            // D5a; with n = 3 and D5a = 0.032 they are -0.032, 0 and +0.032.
            float D5FRendY = PanelA.transform.position.y - D5a * (D5number - 1) / 2 + i * D5a;
            // Front markers are measured from the panel's minimum z, inset by D5Front.
            float D5FRendZ = (PanelA.transform.position.z - PanelA.GetComponent<Renderer>().bounds.size.z / 2) + D5Front;
            // Left markers mirror the right ones, 0.004 beyond the minimum-x face.
            float D5FLeftX = PanelA.transform.position.x - PanelA.GetComponent<Renderer>().bounds.size.x / 2 - 0.004f;
            float D5FLeftY = PanelA.transform.position.y - D5a * (D5number - 1) / 2 + i * D5a;
            float D5FLeftZ = (PanelA.transform.position.z - PanelA.GetComponent<Renderer>().bounds.size.z / 2) + D5Front;
            // Each marker is a 0.005 cube rotated 90° about z. The CamClone tag is what CloneCam
            // searches for, and the name is matched against its camD5 list.
            var camD5FR = GameObject.CreatePrimitive(PrimitiveType.Cube);
            camD5FR.tag = "CamClone";
            camD5FR.layer = 16;
            camD5FR.name = "camD5FR";
            camD5FR.transform.localScale = new Vector3(0.005f, 0.005f, 0.005f);
            camD5FR.transform.Rotate(Vector3.forward, 90);
            camD5FR.transform.position = new Vector3(D5FRendX, D5FRendY, D5FRendZ);
            camD5FR.GetComponent<Renderer>().material.SetColor("_Color", Color.blue);
            // AddComponent returns the new Cam, so addCamInfo links the marker to PanelA and
            // GetComponent on the next line finds the same component to set camEdge.
            camD5FR.AddComponent<Cam>().addCamInfo(camD5FR, PanelA);
            camD5FR.GetComponent<Cam>().camEdge = "edgeRight";

            var camD5FL = GameObject.CreatePrimitive(PrimitiveType.Cube);
            camD5FL.tag = "CamClone";
            camD5FL.layer = 16;
            camD5FL.name = "camD5FL";
            camD5FL.transform.localScale = new Vector3(0.005f, 0.005f, 0.005f);
            camD5FL.transform.Rotate(Vector3.forward, 90);
            camD5FL.transform.position = new Vector3(D5FLeftX, D5FLeftY, D5FLeftZ);
            camD5FL.GetComponent<Renderer>().material.SetColor("_Color", Color.blue);
            camD5FL.AddComponent<Cam>().addCamInfo(camD5FL, PanelA);
            camD5FL.GetComponent<Cam>().camEdge = "edgeLeft";


            // Tạo cam hậu van
            float D5BRendX = PanelA.transform.position.x + PanelA.GetComponent<Renderer>().bounds.size.x / 2 + 0.004f;
            float D5BRendY = PanelA.transform.position.y - D5a * (D5number - 1) / 2 + i * D5a;
            // Back markers are measured from the panel's maximum z, inset by D5Back, so front and
            // back pairs share x and y and differ only in z.
            float D5BRendZ = (PanelA.transform.position.z + PanelA.GetComponent<Renderer>().bounds.size.z / 2) - D5Back;
            float D5BLeftX = PanelA.transform.position.x - PanelA.GetComponent<Renderer>().bounds.size.x / 2 - 0.004f;
            float D5BLeftY = PanelA.transform.position.y - D5a * (D5number - 1) / 2 + i * D5a;
            float D5BLeftZ = (PanelA.transform.position.z + PanelA.GetComponent<Renderer>().bounds.size.z / 2) - D5Back;
            var camD5BR = GameObject.CreatePrimitive(PrimitiveType.Cube);
            camD5BR.tag = "CamClone";
            camD5BR.layer = 16;
            camD5BR.name = "camD5BR";
            camD5BR.transform.localScale = new Vector3(0.005f, 0.005f, 0.005f);
            camD5BR.transform.Rotate(Vector3.forward, 90);
            camD5BR.transform.position = new Vector3(D5BRendX, D5BRendY, D5BRendZ);
            camD5BR.GetComponent<Renderer>().material.SetColor("_Color", Color.blue);
            camD5BR.AddComponent<Cam>().addCamInfo(camD5BR, PanelA);
            camD5BR.GetComponent<Cam>().camEdge = "edgeRight";

            var camD5BL = GameObject.CreatePrimitive(PrimitiveType.Cube);
            camD5BL.tag = "CamClone";
            camD5BL.layer = 16;
            camD5BL.name = "camD5BL";
            camD5BL.transform.localScale = new Vector3(0.005f, 0.005f, 0.005f);
            camD5BL.transform.Rotate(Vector3.forward, 90);
            camD5BL.transform.position = new Vector3(D5BLeftX, D5BLeftY, D5BLeftZ);
            camD5BL.GetComponent<Renderer>().material.SetColor("_Color", Color.blue);
            camD5BL.AddComponent<Cam>().addCamInfo(camD5BL, PanelA);
            camD5BL.GetComponent<Cam>().camEdge = "edgeLeft";


            // add parent + panelscript + goparent van FR + FL
            camD5FR.transform.parent = PanelA.transform;
            camD5FR.AddComponent<Panel>().GoParent = PanelA;
            camD5FL.transform.parent = PanelA.transform;
            camD5FL.AddComponent<Panel>().GoParent = PanelA;

            camD5BR.transform.parent = PanelA.transform;
            camD5BR.AddComponent<Panel>().GoParent = PanelA;
            camD5BL.transform.parent = PanelA.transform;
            camD5BL.AddComponent<Panel>().GoParent = PanelA;

        }
        //Return back PanelA
        PanelA.transform.parent = PanelA.GetComponent<Panel>().GoParent.transform;
    }

    /// <summary>
    /// Adds one green pin marker to camPanelA on the given edge, entered from the given side, and
    /// records connectName on the panel's Cam for that edge. Panel.panelDirection picks the axes: H
    /// uses x edges and z sides, F uses x edges and y sides, V uses y edges and z sides. camPanelA
    /// needs Panel and Cam components and a set GoParent.
    /// </summary>
    public static void addCamChot(GameObject camPanelA, string connectName, string camEdge, string fromSide)
    {
        float width = camPanelA.GetComponent<Panel>().panelT;
        GameObject camChot = null;
        float posx = 0;
        float posy = 0;
        float posz = 0;

        // Lấy biến D7 để đánh dấu chỗ vào
        if (camEdge == "edgeLeft")
        {
            camPanelA.GetComponent<Cam>().connectNameLeft = connectName;
        }
        if (camEdge == "edgeRight")
        {
            camPanelA.GetComponent<Cam>().connectNameRight = connectName;
        }
        if (camEdge == "edgeTop")
        {
            camPanelA.GetComponent<Cam>().connectNameTop = connectName;
        }
        if (camEdge == "edgeBottom")
        {
            camPanelA.GetComponent<Cam>().connectNameBottom = connectName;
        }


        // tao bien catch bullnose
        camPanelA.GetComponent<Cam>().camFront = 0.037f;
        camPanelA.GetComponent<Cam>().camBack = 0.037f;

        //Tach cha con
        camPanelA.transform.parent = null;

        // Xác lập toạ độ 
        if (camPanelA.GetComponent<Panel>().panelDirection == "H")
        {
            if (camEdge == "edgeRight")
            {
                posx = camPanelA.transform.position.x + camPanelA.GetComponent<Renderer>().bounds.size.x / 2 + 0.004f;
            }
            if (camEdge == "edgeLeft")
            {
                posx = camPanelA.transform.position.x - camPanelA.GetComponent<Renderer>().bounds.size.x / 2 - 0.004f;
            }
            posy = camPanelA.transform.position.y;

            if (fromSide == "fromFront")
            {
                posz = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer>().bounds.size.z / 2 + 0.037f;
            }
            if (fromSide == "fromBack")
            {
                posz = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer>().bounds.size.z / 2 - 0.037f;
            }
        }
        // Here the side picks a point 0.037 inside the top or bottom face, and z stays at the
        // panel's centre.
        if (camPanelA.GetComponent<Panel>().panelDirection == "F")
        {
            if (camEdge == "edgeRight")
            {
                posx = camPanelA.transform.position.x + camPanelA.GetComponent<Renderer>().bounds.size.x / 2 + 0.004f;
            }
            if (camEdge == "edgeLeft")
            {
                posx = camPanelA.transform.position.x - camPanelA.GetComponent<Renderer>().bounds.size.x / 2 - 0.004f;
            }

            if (fromSide == "fromTop")
            {
                posy = camPanelA.transform.position.y + camPanelA.GetComponent<Renderer>().bounds.size.y / 2 - 0.037f;
            }
            if (fromSide == "fromBottom")
            {
                posy = camPanelA.transform.position.y - camPanelA.GetComponent<Renderer>().bounds.size.y / 2 + 0.037f;
            }
            posz = camPanelA.transform.position.z;
        }
        // Here the edge places y 0.004 beyond the top or bottom face, and x stays at the panel's
        // centre.
        if (camPanelA.GetComponent<Panel>().panelDirection == "V")
        {
            posx = camPanelA.transform.position.x;
            if (camEdge == "edgeTop")
            {
                posy = camPanelA.transform.position.y + camPanelA.GetComponent<Renderer>().bounds.size.y / 2 + 0.004f;
            }
            if (camEdge == "edgeBottom")
            {
                posy = camPanelA.transform.position.y - camPanelA.GetComponent<Renderer>().bounds.size.y / 2 - 0.004f;
            }
            if (fromSide == "fromFront")
            {
                posz = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer>().bounds.size.z / 2 + 0.037f;
            }
            if (fromSide == "fromBack")
            {
                posz = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer>().bounds.size.z / 2 - 0.037f;
            }
        }

        //Camchot
        camChot = GameObject.CreatePrimitive(PrimitiveType.Cube);
        camChot.tag = "CamClone";
        camChot.layer = 16;
        // Wider than the D5 cube: 0.0085 on x and z, 0.005 on y before rotation.
        camChot.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f);


        // Left and right pins are turned 90° about z; top and bottom pins keep their orientation.
        // The name joins side and edge, e.g. edgeRight with fromBottom gives camChotBOR, matching
        // CloneCam's pin list.
        if (camEdge == "edgeLeft")
        {
            camChot.transform.Rotate(Vector3.forward, 90);

            if (fromSide == "fromFront")
            {
                camChot.name = "camChotFL";
            }
            if (fromSide == "fromBack")
            {
                camChot.name = "camChotBL";
            }
            if (fromSide == "fromTop")
            {
                camChot.name = "camChotTL";
            }
            if (fromSide == "fromBottom")
            {
                camChot.name = "camChotBOL";
            }
        }
        if (camEdge == "edgeRight")
        {
            camChot.transform.Rotate(Vector3.forward, 90);

            if (fromSide == "fromFront")
            {
                camChot.name = "camChotFR";
            }
            if (fromSide == "fromBack")
            {
                camChot.name = "camChotBR";
            }
            if (fromSide == "fromTop")
            {
                camChot.name = "camChotTR";
            }
            if (fromSide == "fromBottom")
            {
                camChot.name = "camChotBOR";
            }
        }
        // Top and bottom edges name only front and back sides; any other pairing keeps the default
        // primitive name Cube, which no CloneCam list matches, so that marker is never copied.
        if (camEdge == "edgeTop")
        {
            if (fromSide == "fromFront")
            {
                camChot.name = "camChotFT";
            }
            if (fromSide == "fromBack")
            {
                camChot.name = "camChotBT";
            }
        }
        if (camEdge == "edgeBottom")
        {
            if (fromSide == "fromFront")
            {
                camChot.name = "camChotFB";
            }
            if (fromSide == "fromBack")
            {
                camChot.name = "camChotBB";
            }
        }

        // Position is set before parenting, so the world coordinates computed above are kept under
        // the panel.
        camChot.transform.position = new Vector3(posx, posy, posz);
        camChot.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
        camChot.transform.parent = camPanelA.transform;
        camChot.AddComponent<Panel>().GoParent = camPanelA;
        // Cam is added after Panel, and camEdge is written after addCamInfo on the same component.
        camChot.AddComponent<Cam>().addCamInfo(camChot, camPanelA);
        camChot.GetComponent<Cam>().camEdge = camEdge;


        //Trả chổ cho panel
        camPanelA.transform.parent = camPanelA.GetComponent<Panel>().GoParent.transform;

    }


    //Tiêm cam
    public void CloneCam()
    {


        // Both lists are refilled from the scene on each call, so earlier contents never carry
        // over; copies made earlier are tagged Cam and are not found again as templates.
        if (allTagModul != null)
        {
            allTagModul.Clear();
        }
        if (allTagCamClone != null)
        {
            allTagCamClone.Clear();
        }



        //Tập hợp các ke
        GameObject[] allTagModulTest = GameObject.FindGameObjectsWithTag("Modul");
        // Door, VM, HM and Drawer objects are all added without the filter applied to Modul
        // objects.
        GameObject[] allTagDoor = GameObject.FindGameObjectsWithTag("Door");
        GameObject[] allTagVM = GameObject.FindGameObjectsWithTag("VM");
        GameObject[] allTagHM = GameObject.FindGameObjectsWithTag("HM");
        GameObject[] allTagDrawer = GameObject.FindGameObjectsWithTag("Drawer");

        //Tap hop cac Cam
        GameObject[] allTagCamCloneTest = GameObject.FindGameObjectsWithTag("CamClone");



        //Loc don ke
        foreach (GameObject singleModul in allTagModulTest)
        {
            // Modul objects on layer 9 or named SecL, SecR or SecB are left out of the candidate
            // list.
            if (singleModul.layer != 9 && singleModul.name != "SecL" && singleModul.name != "SecR" && singleModul.name != "SecB")
            {
                allTagModul.Add(singleModul);
            }
        }
        foreach (GameObject singleTagDoor in allTagDoor)
        {
            allTagModul.Add(singleTagDoor);
        }
        foreach (GameObject singleTagVM in allTagVM)
        {
            allTagModul.Add(singleTagVM);
        }
        foreach (GameObject singleTagHM in allTagHM)
        {
            allTagModul.Add(singleTagHM);
        }
        foreach (GameObject singleTagDrawer in allTagDrawer)
        {
            allTagModul.Add(singleTagDrawer);
        }

        foreach (GameObject singleTagCam in allTagCamCloneTest)
        {
            allTagCamClone.Add(singleTagCam);
        }


        //Thuc hien cam
        for (int j = 0; j < allTagCamClone.Count; j++)
        {

            // The template is detached for the pass and put back under its Panel.GoParent at the
            // end, which requires each CamClone object to carry a Panel with GoParent set.
            allTagCamClone[j].transform.parent = null;

            // The template's world position is the point tested against each module's box.
            float z_x = allTagCamClone[j].transform.position.x;
            float z_y = allTagCamClone[j].transform.position.y;
            float z_z = allTagCamClone[j].transform.position.z;

            //So sanh toa do va kiem tra bien camName
            for (int i = 0; i < allTagModul.Count; i++)
            {
                // The candidate is detached here and reattached after the test only if it has a
                // Panel component; one without Panel stays at the scene root after this loop.
                allTagModul[i].transform.parent = null;

                // b_ is the maximum and c_ the minimum of the world bounds box on each axis; a
                // module centred at x 1.0 with width 0.6 gives c_x 0.7 and b_x 1.3.
                float b_x = allTagModul[i].transform.position.x + allTagModul[i].GetComponent<Renderer>().bounds.size.x / 2;
                float c_x = allTagModul[i].transform.position.x - allTagModul[i].GetComponent<Renderer>().bounds.size.x / 2;
                float b_y = allTagModul[i].transform.position.y + allTagModul[i].GetComponent<Renderer>().bounds.size.y / 2;
                float c_y = allTagModul[i].transform.position.y - allTagModul[i].GetComponent<Renderer>().bounds.size.y / 2;
                float b_z = allTagModul[i].transform.position.z + allTagModul[i].GetComponent<Renderer>().bounds.size.z / 2;
                float c_z = allTagModul[i].transform.position.z - allTagModul[i].GetComponent<Renderer>().bounds.size.z / 2;


                // The test is strict on all three axes, so a marker exactly on a face, such as x
                // 1.3 above, is not inside. Layer 9 and the name BA are rejected here for every
                // candidate tag, including those not filtered earlier.
                if (allTagModul[i].layer != 9 && z_x > c_x && z_x < b_x && z_y > c_y && z_y < b_y && z_z > c_z && z_z < b_z && allTagModul[i].name != ("BA"))
                {

                    //cam
                    if (allTagCamClone[j].name == "camD10FR" ||
                        allTagCamClone[j].name == "camD10FL" ||
                        allTagCamClone[j].name == "camD10BR" ||
                        allTagCamClone[j].name == "camD10BL" ||

                        allTagCamClone[j].name == "camD10FT" ||
                        allTagCamClone[j].name == "camD10BT" ||
                        allTagCamClone[j].name == "camD10FB" ||
                        allTagCamClone[j].name == "camD10BB" ||

                        allTagCamClone[j].name == "camD10TL" ||
                        allTagCamClone[j].name == "camD10TR" ||
                        allTagCamClone[j].name == "camD10BOL" ||
                        allTagCamClone[j].name == "camD10BOR")
                    {

                        // Instantiate copies the template with its components, including Panel and
                        // Cam, and appends (Clone) to the name, so the name is set back to the
                        // template's. Retagging to Cam keeps the copy out of later CamClone
                        // searches.
                        GameObject cam = Instantiate(allTagCamClone[j]);

                        cam.tag = "Cam";
                        cam.layer = 16;
                        cam.name = allTagCamClone[j].name;

                        cam.transform.position = new Vector3(allTagCamClone[j].transform.position.x, allTagCamClone[j].transform.position.y, allTagCamClone[j].transform.position.z);
                        cam.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);

                        cam.transform.parent = allTagModul[i].transform;
                        cam.GetComponent<Panel>().GoParent = allTagModul[i];

                        // camClone is set true on every copy this method makes.
                        cam.GetComponent<Cam>().camClone = true;
                    }
                    if (allTagCamClone[j].name == "camChotFR" ||
                        allTagCamClone[j].name == "camChotFL" ||
                        allTagCamClone[j].name == "camChotBR" ||
                        allTagCamClone[j].name == "camChotBL" ||

                        allTagCamClone[j].name == "camChotFT" ||
                        allTagCamClone[j].name == "camChotBT" ||
                        allTagCamClone[j].name == "camChotFB" ||
                        allTagCamClone[j].name == "camChotBB" ||
                        allTagCamClone[j].name == "camChotTL" ||
                        allTagCamClone[j].name == "camChotTR" ||
                        allTagCamClone[j].name == "camChotBOL" ||
                        allTagCamClone[j].name == "camChotBOR"
                        )
                    {

                        // Pin copies keep the green of their templates from addCamChot.
                        GameObject cam = Instantiate(allTagCamClone[j]);

                        cam.tag = "Cam";
                        cam.layer = 16;
                        cam.name = allTagCamClone[j].name;

                        cam.transform.position = new Vector3(allTagCamClone[j].transform.position.x, allTagCamClone[j].transform.position.y, allTagCamClone[j].transform.position.z);
                        cam.GetComponent<Renderer>().material.SetColor("_Color", Color.green);

                        cam.transform.parent = allTagModul[i].transform;
                        cam.GetComponent<Panel>().GoParent = allTagModul[i];

                        cam.GetComponent<Cam>().camClone = true;
                    }
                    // D3T copies get no explicit position: Instantiate without a parent places the
                    // copy at the template's transform, which is in world space because the
                    // template was detached above.
                    if (allTagCamClone[j].name == "camD3TFR" ||
                        allTagCamClone[j].name == "camD3TFL" ||
                        allTagCamClone[j].name == "camD3TBR" ||
                        allTagCamClone[j].name == "camD3TBL" ||

                        allTagCamClone[j].name == "camD3TFT" ||
                        allTagCamClone[j].name == "camD3TBT" ||
                        allTagCamClone[j].name == "camD3TFB" ||
                        allTagCamClone[j].name == "camD3TBB" ||
                        allTagCamClone[j].name == "camD3TTR" ||
                        allTagCamClone[j].name == "camD3TTL" ||
                        allTagCamClone[j].name == "camD3TBOR" ||
                        allTagCamClone[j].name == "camD3TBOL"
                        )
                    {
                        GameObject cam = Instantiate(allTagCamClone[j]);

                        cam.tag = "Cam";
                        cam.layer = 16;
                        cam.name = allTagCamClone[j].name;

                        cam.GetComponent<Renderer>().material.SetColor("_Color", Color.red);

                        cam.transform.parent = allTagModul[i].transform;
                        cam.GetComponent<Panel>().GoParent = allTagModul[i];

                        cam.GetComponent<Cam>().camClone = true;
                    }
                    // Copied the same way as the D3T group, without an explicit position.
                    if (allTagCamClone[j].name == "camD4T")
                    {
                        GameObject cam = Instantiate(allTagCamClone[j]);

                        cam.tag = "Cam";
                        cam.layer = 16;
                        cam.name = allTagCamClone[j].name;

                        cam.GetComponent<Renderer>().material.SetColor("_Color", Color.red);

                        cam.transform.parent = allTagModul[i].transform;
                        cam.GetComponent<Panel>().GoParent = allTagModul[i];

                        cam.GetComponent<Cam>().camClone = true;


                    }

                    // D5 copies are built fresh, not instantiated: a new cube with the template's
                    // size, rotation and position and new Panel and Cam components, so the
                    // template's camEdge and addCamInfo data are not carried over.
                    if (allTagCamClone[j].name == "camD5FR" ||
                        allTagCamClone[j].name == "camD5FL" ||
                        allTagCamClone[j].name == "camD5BR" ||
                        allTagCamClone[j].name == "camD5BL")
                    {
                        GameObject cam = GameObject.CreatePrimitive(PrimitiveType.Cube);

                        cam.tag = "Cam";
                        cam.layer = 16;
                        cam.name = allTagCamClone[j].name;
                        cam.transform.localScale = new Vector3(0.005f, 0.005f, 0.005f);
                        cam.transform.Rotate(Vector3.forward, 90);
                        cam.transform.position = new Vector3(allTagCamClone[j].transform.position.x, allTagCamClone[j].transform.position.y, allTagCamClone[j].transform.position.z);
                        cam.GetComponent<Renderer>().material.SetColor("_Color", Color.blue);


                        cam.transform.parent = allTagModul[i].transform;
                        cam.AddComponent<Panel>().GoParent = allTagModul[i];

                        cam.AddComponent<Cam>().camClone = true;
                    }


                    // Copied like the D3T group, keeping the template's position, recoloured
                    // green.
                    if (allTagCamClone[j].name == "camRanhLeft" ||
                        allTagCamClone[j].name == "camRanhRight" ||
                        allTagCamClone[j].name == "camRanhTop" ||
                        allTagCamClone[j].name == "camRanhBottom")
                    {
                        GameObject cam = Instantiate(allTagCamClone[j]);

                        cam.tag = "Cam";
                        cam.layer = 16;
                        cam.name = allTagCamClone[j].name;

                        cam.GetComponent<Renderer>().material.SetColor("_Color", Color.green);

                        cam.transform.parent = allTagModul[i].transform;
                        cam.GetComponent<Panel>().GoParent = allTagModul[i];

                        cam.GetComponent<Cam>().camClone = true;

                    }

                    if (allTagCamClone[j].name == "camRanhLeftDR" ||
                        allTagCamClone[j].name == "camRanhRightDR" ||
                        allTagCamClone[j].name == "camRanhTopDR" ||
                        allTagCamClone[j].name == "camRanhBottomDR")
                    {


                        // cam is assigned in one of the two branches below, since the enclosing
                        // test admits only these four names.
                        GameObject cam = null;

                        if (allTagCamClone[j].name == "camRanhTopDR" || allTagCamClone[j].name == "camRanhBottomDR")
                        {
                            // Top and bottom DR copies are detached so localScale.x is in world
                            // terms, then set to the copy's world width minus 0.02; a 0.60 wide
                            // bar becomes 0.58. The copy then goes briefly under the GoParent
                            // copied with its Panel before moving to the module below.
                            cam = Instantiate(allTagCamClone[j]);
                            cam.transform.parent = null;
                            cam.transform.localScale = new Vector3(cam.GetComponent<Renderer>().bounds.size.x - 0.02f, cam.transform.localScale.y, cam.transform.localScale.z);
                            cam.transform.parent = cam.GetComponent<Panel>().GoParent.transform;
                        }

                        if (allTagCamClone[j].name == "camRanhLeftDR" || allTagCamClone[j].name == "camRanhRightDR")
                        {
                            cam = Instantiate(allTagCamClone[j]);
                        }


                        cam.tag = "Cam";
                        cam.layer = 16;
                        cam.name = allTagCamClone[j].name;

                        cam.GetComponent<Renderer>().material.SetColor("_Color", Color.green);

                        // Parenting to the module keeps the copy's world position and size.
                        cam.transform.parent = allTagModul[i].transform;
                        cam.GetComponent<Panel>().GoParent = allTagModul[i];

                        cam.GetComponent<Cam>().camClone = true;
                    }
                }
                // Requires GoParent to be set on any candidate that has a Panel.
                if (allTagModul[i].GetComponent<Panel>() != null)
                {
                    if (allTagModul[i].GetComponent<Panel>().GoParent.transform != null)
                    {
                        allTagModul[i].transform.parent = allTagModul[i].GetComponent<Panel>().GoParent.transform;
                    }
                }
            }
            // Restoring the template after all candidates were tested means its world position
            // stays fixed while every box test reads it.
            allTagCamClone[j].transform.parent = allTagCamClone[j].GetComponent<Panel>().GoParent.transform;
        }

    }
}
