/*
 * Adds four thin green cube strips just inside the edges of a panel object. addRanh lines the
 * left, right, top and bottom edges of an object named "BA" across its XY face, and addRanhDR
 * lines the four edges of an object named "BDR" across its XZ face. Each strip is a cube primitive
 * 0.012 units wide, placed and sized from the panel's world-space renderer bounds, with
 * backThickness as its extent through the panel. Each strip then gets a tag, a layer, a colour, a
 * ParentChild link, the panel as transform parent, a Panel holding its own size, and a Cam that
 * receives addCamInfo(strip, panel).
 */
using UnityEngine;

public partial class Cam : MonoBehaviour{
    /// <summary>
    /// Builds the strips for a "BA" panel. The frameType of the panel's GoParent ("F1",
    /// "KitchenBase", "F2" or "F3") decides how much each strip is shortened and whether the side
    /// strips move down. Each call creates a new set of four strips, and nothing here removes
    /// strips from an earlier call.
    /// </summary>
    public void addRanh(GameObject BA, float backThickness) {
        // A zero thickness creates nothing. Any other value, including a negative one, goes
        // straight into the strip scale.
        if (backThickness != 0) {
            // Reads the panel's Panel component, so BA must carry one; inside the name check,
            // goparent must also carry a Panel.
            GameObject goparent = BA.GetComponent<Panel>().GoParent;

            // These stay 0 if BA is not named "BA". In that case nothing is built.
            float kcLeft = 0;
            float kcY = 0;
            float kcZ = 0;
            if (BA.name == "BA") {
                // The left strip's centre sits 0.006 (half the strip width) inside BA's left
                // bound, so the strip is flush with that edge. Example: BA centred at x=0.5 and
                // 0.6 wide gives 0.5 - 0.3 + 0.006 = 0.206, and the strip spans 0.200 to 0.212.
                kcLeft = BA.transform.position.x - BA.GetComponent<Renderer>().bounds.size.x / 2 + 0.006f;
                // If frameType matches none of the listed values, kcY keeps 0. The strip's scale
                // then also stays at the cube primitive's default of 1 on every axis.
                if (goparent.GetComponent<Panel>().frameType == "F1" || goparent.GetComponent<Panel>().frameType == "KitchenBase")
                {
                    kcY = BA.transform.position.y;
                }
                // For F2 the side strip drops by 0.005, and below it the strip is made 0.01
                // shorter. Its bottom end stays flush with BA while its top stops 0.01 short.
                // Example: BA at y=1.0 and 0.7 tall gives a centre of 0.995 and a height of 0.69,
                // so the strip spans 0.65 to 1.34 against BA's 0.65 to 1.35.
                if (goparent.GetComponent<Panel>().frameType == "F2")
                {
                    kcY = BA.transform.position.y - 0.005f;
                }
                // For F3 the side strip stays centred and is made 0.02 shorter below, leaving 0.01
                // clear at both ends.
                if (goparent.GetComponent<Panel>().frameType == "F3")
                {
                    kcY = BA.transform.position.y;
                }

                // The strip is centred on BA's depth. With backThickness as its z scale, it
                // extends backThickness/2 to each side of BA's centre plane.
                kcZ = BA.transform.position.z;

                // A cube primitive is one unit on each side. Its localScale, set while it has no
                // parent, is therefore its world size in metres.
                GameObject camRanhLeft = GameObject.CreatePrimitive(PrimitiveType.Cube);
                // Unity throws if this tag is not defined in the project's tag list.
                camRanhLeft.tag = "CamClone";
                camRanhLeft.layer = 16;
                camRanhLeft.name = "camRanhLeft";
                // Width 0.012, BA's full world height and backThickness deep. The size is read
                // from BA's world-space bounds, so it matches BA only while BA is not rotated.
                if (goparent.GetComponent<Panel>().frameType == "F1" || goparent.GetComponent<Panel>().frameType == "KitchenBase")
                {
                    camRanhLeft.transform.localScale = new Vector3(0.012f, BA.GetComponent<Renderer>().bounds.size.y, backThickness);

                }
                if (goparent.GetComponent<Panel>().frameType == "F2")
                {
                    camRanhLeft.transform.localScale = new Vector3(0.012f, BA.GetComponent<Renderer>().bounds.size.y-0.01f, backThickness);

                }
                if (goparent.GetComponent<Panel>().frameType == "F3")
                {
                    camRanhLeft.transform.localScale = new Vector3(0.012f, BA.GetComponent<Renderer>().bounds.size.y - 0.02f, backThickness);

                }
                // The position is set before parenting. The parent assignment below keeps world
                // position and scale, so these world values remain in place.
                camRanhLeft.transform.position = new Vector3(kcLeft, kcY, kcZ);
                // Accessing material gives this renderer its own material instance, so the green
                // colour affects no other object.
                camRanhLeft.GetComponent<Renderer>().material.SetColor("_Color", Color.green); ;
                // AddComponent returns the new ParentChild, which is then set through
                // GetComponent. The strip is flagged as a child and not as a parent.
                camRanhLeft.AddComponent<ParentChild>().isParent = false;
                camRanhLeft.GetComponent<ParentChild>().isChild = true;
                // The strip's parentID holds its own instance ID, and its childID holds BA's
                // ParentChild parentID. BA must therefore carry a ParentChild too.
                camRanhLeft.GetComponent<ParentChild>().parentID = camRanhLeft.GetInstanceID();
                camRanhLeft.GetComponent<ParentChild>().childID = BA.GetComponent<ParentChild>().parentID;
                // Assigning Transform.parent keeps the world pose, so localScale is recomputed
                // against BA's scale.
                camRanhLeft.transform.parent = BA.transform;
                camRanhLeft.AddComponent<Panel>().GoParent = BA;
                // Renderer.bounds is world-space and read after parenting. The Panel size fields
                // therefore store the strip's world extents: 0.012, the chosen height and
                // backThickness.
                camRanhLeft.GetComponent<Panel>().panelW = camRanhLeft.GetComponent<Renderer>().bounds.size.x;
                camRanhLeft.GetComponent<Panel>().panelH = camRanhLeft.GetComponent<Renderer>().bounds.size.y;
                camRanhLeft.GetComponent<Panel>().panelD = camRanhLeft.GetComponent<Renderer>().bounds.size.z;
                camRanhLeft.GetComponent<Panel>().W = camRanhLeft.GetComponent<Renderer>().bounds.size.x;
                camRanhLeft.GetComponent<Panel>().H = camRanhLeft.GetComponent<Renderer>().bounds.size.y;
                camRanhLeft.GetComponent<Panel>().D = camRanhLeft.GetComponent<Renderer>().bounds.size.z;
                // Here addCamInfo runs after the Panel size fields are filled. Each strip carries
                // its own Cam component.
                camRanhLeft.AddComponent<Cam>().addCamInfo(camRanhLeft, BA);

                //right
                float kcRight = BA.transform.position.x + BA.GetComponent<Renderer>().bounds.size.x / 2 - 0.006f;
                // The right strip mirrors the left. Its centre is 0.006 inside BA's right bound;
                // with the example BA this is 0.794, spanning 0.788 to 0.800. Its vertical offset
                // and height follow the same frameType rules as the left strip.
                float kcYR = 0;
                if (goparent.GetComponent<Panel>().frameType == "F1" || goparent.GetComponent<Panel>().frameType == "KitchenBase")
                {
                    kcYR = BA.transform.position.y;
                }
                if (goparent.GetComponent<Panel>().frameType == "F2")
                {
                    kcYR = BA.transform.position.y - 0.005f;
                }
                if (goparent.GetComponent<Panel>().frameType == "F3")
                {
                    kcYR = BA.transform.position.y;
                }

                float kcZR = BA.transform.position.z;

                // This set-up repeats the left strip's steps, so the right strip gets the same
                // tag, layer, colour, link, parent, Panel sizes and Cam.
                GameObject camRanhRight = GameObject.CreatePrimitive(PrimitiveType.Cube);
                camRanhRight.tag = "CamClone";
                camRanhRight.layer = 16;
                camRanhRight.name = "camRanhRight";
                if (goparent.GetComponent<Panel>().frameType == "F1" || goparent.GetComponent<Panel>().frameType == "KitchenBase")
                {
                    camRanhRight.transform.localScale = new Vector3(0.012f, BA.GetComponent<Renderer>().bounds.size.y, backThickness);

                }
                if (goparent.GetComponent<Panel>().frameType == "F2")
                {
                    camRanhRight.transform.localScale = new Vector3(0.012f, BA.GetComponent<Renderer>().bounds.size.y - 0.01f, backThickness);

                }
                if (goparent.GetComponent<Panel>().frameType == "F3")
                {
                    camRanhRight.transform.localScale = new Vector3(0.012f, BA.GetComponent<Renderer>().bounds.size.y - 0.02f, backThickness);

                }
                camRanhRight.transform.position = new Vector3(kcRight, kcYR, kcZR);
                camRanhRight.GetComponent<Renderer>().material.SetColor("_Color", Color.green); 
                camRanhRight.AddComponent<ParentChild>().isParent = false;
                camRanhRight.GetComponent<ParentChild>().isChild = true;
                camRanhRight.GetComponent<ParentChild>().parentID = camRanhRight.GetInstanceID();
                camRanhRight.GetComponent<ParentChild>().childID = BA.GetComponent<ParentChild>().parentID;
                camRanhRight.transform.parent = BA.transform;
                camRanhRight.AddComponent<Panel>().GoParent = BA;
                camRanhRight.GetComponent<Panel>().panelW = camRanhRight.GetComponent<Renderer>().bounds.size.x;
                camRanhRight.GetComponent<Panel>().panelH = camRanhRight.GetComponent<Renderer>().bounds.size.y;
                camRanhRight.GetComponent<Panel>().panelD = camRanhRight.GetComponent<Renderer>().bounds.size.z;
                camRanhRight.GetComponent<Panel>().W = camRanhRight.GetComponent<Renderer>().bounds.size.x;
                camRanhRight.GetComponent<Panel>().H = camRanhRight.GetComponent<Renderer>().bounds.size.y;
                camRanhRight.GetComponent<Panel>().D = camRanhRight.GetComponent<Renderer>().bounds.size.z;
                camRanhRight.AddComponent<Cam>().addCamInfo(camRanhRight, BA);

                //Top
                float kcTopX = BA.transform.position.x;
                // The top strip is centred 0.006 below BA's top bound, so it covers the top 0.012
                // of BA. Example: y=1.0 and height 0.7 put its centre at 1.344.
                float kcTopY = BA.transform.position.y + BA.GetComponent<Renderer>().bounds.size.y/2 - 0.006f;
                float kcTopZ = BA.transform.position.z;

                GameObject camRanhTop = GameObject.CreatePrimitive(PrimitiveType.Cube);
                camRanhTop.tag = "CamClone";
                camRanhTop.layer = 16;
                camRanhTop.name = "camRanhTop";
                // For F1 and KitchenBase the top strip is 0.02 shorter than BA and centred.
                // Example: width 0.6 gives 0.58, spanning 0.21 to 0.79 for BA centred at 0.5,
                // which meets the side strips that end at 0.212 and 0.788.
                if (goparent.GetComponent<Panel>().frameType == "F1" || goparent.GetComponent<Panel>().frameType == "KitchenBase")
                {
                    camRanhTop.transform.localScale = new Vector3(BA.GetComponent<Renderer>().bounds.size.x - 0.02f, 0.012f, backThickness);

                }
                // For F2 and F3 the top strip runs BA's full width.
                if (goparent.GetComponent<Panel>().frameType == "F2")
                {
                    camRanhTop.transform.localScale = new Vector3(BA.GetComponent<Renderer>().bounds.size.x , 0.012f, backThickness);

                }
                if (goparent.GetComponent<Panel>().frameType == "F3")
                {
                    camRanhTop.transform.localScale = new Vector3(BA.GetComponent<Renderer>().bounds.size.x , 0.012f, backThickness);

                }
                // As with the side strips, any frameType outside the listed values leaves this
                // strip at a scale of 1 on each axis.
                camRanhTop.transform.position = new Vector3(kcTopX, kcTopY, kcTopZ);
                camRanhTop.GetComponent<Renderer>().material.SetColor("_Color", Color.green); 
                camRanhTop.AddComponent<ParentChild>().isParent = false;
                camRanhTop.GetComponent<ParentChild>().isChild = true;
                camRanhTop.GetComponent<ParentChild>().parentID = camRanhTop.GetInstanceID();
                camRanhTop.GetComponent<ParentChild>().childID = BA.GetComponent<ParentChild>().parentID;
                camRanhTop.transform.parent = BA.transform;
                camRanhTop.AddComponent<Panel>().GoParent = BA;
                camRanhTop.GetComponent<Panel>().panelW = camRanhTop.GetComponent<Renderer>().bounds.size.x;
                camRanhTop.GetComponent<Panel>().panelH = camRanhTop.GetComponent<Renderer>().bounds.size.y;
                camRanhTop.GetComponent<Panel>().panelD = camRanhTop.GetComponent<Renderer>().bounds.size.z;
                camRanhTop.GetComponent<Panel>().W = camRanhTop.GetComponent<Renderer>().bounds.size.x;
                camRanhTop.GetComponent<Panel>().H = camRanhTop.GetComponent<Renderer>().bounds.size.y;
                camRanhTop.GetComponent<Panel>().D = camRanhTop.GetComponent<Renderer>().bounds.size.z;
                camRanhTop.AddComponent<Cam>().addCamInfo(camRanhTop, BA);

                //Bottom
                float kcBottomX = BA.transform.position.x;
                // The bottom strip is centred 0.006 above BA's bottom bound, so it covers BA's
                // lowest 0.012.
                float kcBottomY = BA.transform.position.y - (BA.GetComponent<Renderer>().bounds.size.y/2) + 0.006f;
                float kcBottomZ = BA.transform.position.z;

                GameObject camRanhBottom = GameObject.CreatePrimitive(PrimitiveType.Cube);
                camRanhBottom.tag = "CamClone";
                camRanhBottom.layer = 16;
                camRanhBottom.name = "camRanhBottom";
                // For F1, KitchenBase and F2 the bottom strip is 0.02 shorter than BA. For F3 it
                // takes the full width.
                if (goparent.GetComponent<Panel>().frameType == "F1" || goparent.GetComponent<Panel>().frameType == "KitchenBase")
                {
                    camRanhBottom.transform.localScale = new Vector3(BA.GetComponent<Renderer>().bounds.size.x - 0.02f, 0.012f, backThickness);

                }
                if (goparent.GetComponent<Panel>().frameType == "F2")
                {
                    camRanhBottom.transform.localScale = new Vector3(BA.GetComponent<Renderer>().bounds.size.x - 0.02f, 0.012f, backThickness);

                }
                if (goparent.GetComponent<Panel>().frameType == "F3")
                {
                    camRanhBottom.transform.localScale = new Vector3(BA.GetComponent<Renderer>().bounds.size.x , 0.012f, backThickness);

                }
                camRanhBottom.transform.position = new Vector3(kcBottomX, kcBottomY, kcBottomZ);
                camRanhBottom.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
                camRanhBottom.AddComponent<ParentChild>().isParent = false;
                camRanhBottom.GetComponent<ParentChild>().isChild = true;
                camRanhBottom.GetComponent<ParentChild>().parentID = camRanhBottom.GetInstanceID();
                camRanhBottom.GetComponent<ParentChild>().childID = BA.GetComponent<ParentChild>().parentID;
                camRanhBottom.transform.parent = BA.transform;
                camRanhBottom.AddComponent<Panel>().GoParent = BA;
                camRanhBottom.GetComponent<Panel>().panelW = camRanhBottom.GetComponent<Renderer>().bounds.size.x;
                camRanhBottom.GetComponent<Panel>().panelH = camRanhBottom.GetComponent<Renderer>().bounds.size.y;
                camRanhBottom.GetComponent<Panel>().panelD = camRanhBottom.GetComponent<Renderer>().bounds.size.z;
                camRanhBottom.GetComponent<Panel>().W = camRanhBottom.GetComponent<Renderer>().bounds.size.x;
                camRanhBottom.GetComponent<Panel>().H = camRanhBottom.GetComponent<Renderer>().bounds.size.y;
                camRanhBottom.GetComponent<Panel>().D = camRanhBottom.GetComponent<Renderer>().bounds.size.z;
                // The bottom strip is the last of the four. All four end up as children of BA,
                // each with its own Cam.
                camRanhBottom.AddComponent<Cam>().addCamInfo(camRanhBottom, BA);
            }

        }
    }

    /// <summary>
    /// Builds the same four kinds of strip for a panel named "BDR", but across its XZ face.
    /// Thickness runs along y, and the edge pairs sit at the x and z bounds. frameType plays no
    /// part here, and every strip is centred at BA's y.
    /// </summary>
    public void addRanhDR(GameObject BA, float backThickness) {
        // As in addRanh, a zero thickness creates nothing.
        if (backThickness != 0) {
            GameObject goparent = BA.GetComponent<Panel>().GoParent;

            float kcLeft = 0;
            float kcY = 0;
            float kcZ = 0;
            // Any other name leaves the method without creating strips.
            if (BA.name == "BDR")
            {
                // The left strip's centre is 0.006 inside BA's left x bound. Its length is BA's
                // full world depth along z.
                kcLeft = BA.transform.position.x - BA.GetComponent<Renderer>().bounds.size.x / 2 + 0.006f;
                kcY = BA.transform.position.y;
                kcZ = BA.transform.position.z;

                GameObject camRanhLeftDR = GameObject.CreatePrimitive(PrimitiveType.Cube);
                camRanhLeftDR.tag = "CamClone";
                camRanhLeftDR.layer = 16;
                camRanhLeftDR.name = "camRanhLeftDR";
                // Width 0.012 along x, backThickness along y, and BA's world depth along z.
                camRanhLeftDR.transform.localScale = new Vector3(0.012f, backThickness, BA.GetComponent<Renderer>().bounds.size.z);
                camRanhLeftDR.transform.position = new Vector3(kcLeft, kcY, kcZ);
                camRanhLeftDR.GetComponent<Renderer>().material.SetColor("_Color", Color.green); 
                camRanhLeftDR.AddComponent<ParentChild>().isParent = false;
                camRanhLeftDR.GetComponent<ParentChild>().isChild = true;
                camRanhLeftDR.GetComponent<ParentChild>().parentID = camRanhLeftDR.GetInstanceID();
                camRanhLeftDR.GetComponent<ParentChild>().childID = BA.GetComponent<ParentChild>().parentID;
                camRanhLeftDR.transform.parent = BA.transform;
                camRanhLeftDR.AddComponent<Panel>().GoParent = BA;
                // In this method addCamInfo runs before the Panel size fields below are filled. At
                // that call those fields have not yet been set here.
                camRanhLeftDR.AddComponent<Cam>().addCamInfo(camRanhLeftDR, BA);
                // These sizes are read from world bounds after parenting, so they record the
                // strip's world extents.
                camRanhLeftDR.GetComponent<Panel>().panelW = camRanhLeftDR.GetComponent<Renderer>().bounds.size.x;
                camRanhLeftDR.GetComponent<Panel>().panelH = camRanhLeftDR.GetComponent<Renderer>().bounds.size.y;
                camRanhLeftDR.GetComponent<Panel>().panelD = camRanhLeftDR.GetComponent<Renderer>().bounds.size.z;
                camRanhLeftDR.GetComponent<Panel>().W = camRanhLeftDR.GetComponent<Renderer>().bounds.size.x;
                camRanhLeftDR.GetComponent<Panel>().H = camRanhLeftDR.GetComponent<Renderer>().bounds.size.y;
                camRanhLeftDR.GetComponent<Panel>().D = camRanhLeftDR.GetComponent<Renderer>().bounds.size.z;

                //right
                float kcRight = BA.transform.position.x + BA.GetComponent<Renderer>().bounds.size.x / 2 - 0.006f;
                // The right strip sits 0.006 inside BA's right x bound, at BA's own y and z
                // centre.
                float kcRightY = BA.transform.position.y;
                float kcRightZ = BA.transform.position.z;

                GameObject camRanhRightDR = GameObject.CreatePrimitive(PrimitiveType.Cube);
                camRanhRightDR.tag = "CamClone";
                camRanhRightDR.layer = 16;
                camRanhRightDR.name = "camRanhRightDR";
                // This uses the same shape as the left strip: 0.012 by backThickness by BA's full
                // depth.
                camRanhRightDR.transform.localScale = new Vector3(0.012f, backThickness, BA.GetComponent<Renderer>().bounds.size.z);
                camRanhRightDR.transform.position = new Vector3(kcRight, kcRightY, kcRightZ);
                camRanhRightDR.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
                camRanhRightDR.AddComponent<ParentChild>().isParent = false;
                camRanhRightDR.GetComponent<ParentChild>().isChild = true;
                camRanhRightDR.GetComponent<ParentChild>().parentID = camRanhRightDR.GetInstanceID();
                camRanhRightDR.GetComponent<ParentChild>().childID = BA.GetComponent<ParentChild>().parentID;
                camRanhRightDR.transform.parent = BA.transform;
                camRanhRightDR.AddComponent<Panel>().GoParent = BA;
                camRanhRightDR.AddComponent<Cam>().addCamInfo(camRanhRightDR, BA);
                camRanhRightDR.GetComponent<Panel>().panelW = camRanhRightDR.GetComponent<Renderer>().bounds.size.x;
                camRanhRightDR.GetComponent<Panel>().panelH = camRanhRightDR.GetComponent<Renderer>().bounds.size.y;
                camRanhRightDR.GetComponent<Panel>().panelD = camRanhRightDR.GetComponent<Renderer>().bounds.size.z;
                camRanhRightDR.GetComponent<Panel>().W = camRanhRightDR.GetComponent<Renderer>().bounds.size.x;
                camRanhRightDR.GetComponent<Panel>().H = camRanhRightDR.GetComponent<Renderer>().bounds.size.y;
                camRanhRightDR.GetComponent<Panel>().D = camRanhRightDR.GetComponent<Renderer>().bounds.size.z;

                //Top
                float kcTopX = BA.transform.position.x;
                float kcTopY = BA.transform.position.y;
                // The strip named Top lies at BA's far z edge. Its centre is 0.006 inside the
                // upper z bound. Example: z=0.3 and depth 0.5 give 0.3 + 0.25 - 0.006 = 0.544.
                float kcTopZ = BA.transform.position.z + (BA.GetComponent<Renderer>().bounds.size.z / 2) - 0.006f;

                GameObject camRanhTopDR = GameObject.CreatePrimitive(PrimitiveType.Cube);
                camRanhTopDR.tag = "CamClone";
                camRanhTopDR.layer = 16;
                camRanhTopDR.name = "camRanhTopDR";
                // It runs along x, 0.02 shorter than BA's width, with backThickness along y and
                // 0.012 along z.
                camRanhTopDR.transform.localScale = new Vector3(BA.GetComponent<Renderer>().bounds.size.x - 0.02f, backThickness, 0.012f);
                camRanhTopDR.transform.position = new Vector3(kcTopX, kcTopY, kcTopZ);
                camRanhTopDR.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
                camRanhTopDR.AddComponent<ParentChild>().isParent = false;
                camRanhTopDR.GetComponent<ParentChild>().isChild = true;
                camRanhTopDR.GetComponent<ParentChild>().parentID = camRanhTopDR.GetInstanceID();
                camRanhTopDR.GetComponent<ParentChild>().childID = BA.GetComponent<ParentChild>().parentID;
                camRanhTopDR.transform.parent = BA.transform;
                camRanhTopDR.AddComponent<Panel>().GoParent = BA;
                camRanhTopDR.AddComponent<Cam>().addCamInfo(camRanhTopDR, BA);
                camRanhTopDR.GetComponent<Panel>().panelW = camRanhTopDR.GetComponent<Renderer>().bounds.size.x;
                camRanhTopDR.GetComponent<Panel>().panelH = camRanhTopDR.GetComponent<Renderer>().bounds.size.y;
                camRanhTopDR.GetComponent<Panel>().panelD = camRanhTopDR.GetComponent<Renderer>().bounds.size.z;
                camRanhTopDR.GetComponent<Panel>().W = camRanhTopDR.GetComponent<Renderer>().bounds.size.x;
                camRanhTopDR.GetComponent<Panel>().H = camRanhTopDR.GetComponent<Renderer>().bounds.size.y;
                camRanhTopDR.GetComponent<Panel>().D = camRanhTopDR.GetComponent<Renderer>().bounds.size.z;

                //Bottom
                float kcBottomX = BA.transform.position.x;
                float kcBottomY = BA.transform.position.y;
                // The strip named Bottom lies at BA's near z edge, 0.006 inside the lower z bound.
                // With the same example this gives 0.3 - 0.25 + 0.006 = 0.056.
                float kcBottomZ = BA.transform.position.z - (BA.GetComponent<Renderer>().bounds.size.z / 2) + 0.006f;

                GameObject camRanhBottomDR = GameObject.CreatePrimitive(PrimitiveType.Cube);
                camRanhBottomDR.tag = "CamClone";
                camRanhBottomDR.layer = 16;
                camRanhBottomDR.name = "camRanhBottomDR";
                // It has the same size as the Top strip: BA's width less 0.02, backThickness along
                // y and 0.012 along z.
                camRanhBottomDR.transform.localScale = new Vector3(BA.GetComponent<Renderer>().bounds.size.x - 0.02f, backThickness, 0.012f);


                camRanhBottomDR.transform.position = new Vector3(kcBottomX, kcBottomY, kcBottomZ);
                camRanhBottomDR.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
                camRanhBottomDR.AddComponent<ParentChild>().isParent = false;
                camRanhBottomDR.GetComponent<ParentChild>().isChild = true;
                camRanhBottomDR.GetComponent<ParentChild>().parentID = camRanhBottomDR.GetInstanceID();
                camRanhBottomDR.GetComponent<ParentChild>().childID = BA.GetComponent<ParentChild>().parentID;
                camRanhBottomDR.transform.parent = BA.transform;
                camRanhBottomDR.AddComponent<Panel>().GoParent = BA;
                // As with the other strips in this method, addCamInfo is called before the Panel
                // size fields are set.
                camRanhBottomDR.AddComponent<Cam>().addCamInfo(camRanhBottomDR, BA);
                camRanhBottomDR.GetComponent<Panel>().panelW = camRanhBottomDR.GetComponent<Renderer>().bounds.size.x;
                camRanhBottomDR.GetComponent<Panel>().panelH = camRanhBottomDR.GetComponent<Renderer>().bounds.size.y;
                camRanhBottomDR.GetComponent<Panel>().panelD = camRanhBottomDR.GetComponent<Renderer>().bounds.size.z;
                camRanhBottomDR.GetComponent<Panel>().W = camRanhBottomDR.GetComponent<Renderer>().bounds.size.x;
                camRanhBottomDR.GetComponent<Panel>().H = camRanhBottomDR.GetComponent<Renderer>().bounds.size.y;
                camRanhBottomDR.GetComponent<Panel>().D = camRanhBottomDR.GetComponent<Renderer>().bounds.size.z;

            }
        }

    }
}
