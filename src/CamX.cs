/*
 * Joins two selected panels with a pair of thin coloured cubes, using two clicks. The first call
 * to AddCamX stores the selected door, panel or frame as PanelA and raises the static addCamX
 * flag. A later call with a panel or frame selected stores PanelB and runs CalculateCamX.
 * CalculateCamX places two cubes across the horizontal panel's depth, parents one cube to each
 * panel, then clears addCamX and the MAIN selection flags. addCamX is static and shared by every
 * CamX, while PanelA and PanelB belong to the instance.
 */
using UnityEngine;

public class CamX : MonoBehaviour
{
    /// <summary>
    /// True between the first pick and the second; CalculateCamX sets it back to false.
    /// </summary>
    public static bool addCamX;

    /// <summary>
    /// First pick, kept until the second call passes it to CalculateCamX.
    /// </summary>
    GameObject PanelA;
    GameObject PanelB;

    /// <summary>
    /// Each call first saves an undo state, then either records the first pick or finishes with the
    /// second. If nothing is selected on the first call, the flag stays false and the next call is
    /// treated as a first pick again.
    /// </summary>
    public void AddCamX()
    {
        // A new UndoRedo component is added on every call, and the state is saved before any cube
        // exists.
        gameObject.AddComponent<UndoRedo>().SaveStackUndo();
        if (!addCamX)
        {
            // These checks are not exclusive. When several flags are set, the later assignment
            // wins, so a frame beats a panel and a panel beats a door.
            if (MAIN._issellectedDoor)
            {
                addCamX = true;
                PanelA = MAIN.DOORsellected;
            }

            if (MAIN._issellectedPanel)
            {
                addCamX = true;
                PanelA = MAIN.PANELsellected;

            }

            if (MAIN._issellectedFrame)
            {
                addCamX = true;
                PanelA = MAIN.FRAMEsellected;

            }
        }
        else if (addCamX)
        {

            // A door cannot be the second pick. With only a door selected, nothing happens and the
            // first pick stays pending.
            if (MAIN._issellectedPanel)
            {
                PanelB = MAIN.PANELsellected;
                CalculateCamX(PanelA, PanelB);
            }

            // If the panel branch above ran, CalculateCamX has already cleared _issellectedFrame,
            // so this branch cannot fire a second time in the same call.
            if (MAIN._issellectedFrame)
            {
                PanelB = MAIN.FRAMEsellected;
                CalculateCamX(PanelA, PanelB);

            }

        }


    }
    /// <summary>
    /// Both objects need a Panel component and PanelB needs a ParentChild. Cubes are made only when
    /// one panelDirection is "V" and the other "H"; any other pair still clears the pending state.
    /// </summary>
    public void CalculateCamX(GameObject PanelA, GameObject PanelB)
    {
        float PanelA_UP = PanelA.transform.position.y + PanelA.GetComponent<Panel>().H / 2;
        float PanelA_Down = PanelA.transform.position.y - PanelA.GetComponent<Panel>().H / 2;
        float PanelA_Front = PanelA.transform.position.z - PanelA.GetComponent<Panel>().D / 2;
        float PanelA_Back = PanelA.transform.position.z + PanelA.GetComponent<Panel>().D / 2;
        float PanelA_Left = PanelA.transform.position.x - PanelA.GetComponent<Panel>().W / 2;
        float PanelA_Right = PanelA.transform.position.x + PanelA.GetComponent<Panel>().W / 2;
        float PanelB_UP = PanelB.transform.position.y + PanelB.GetComponent<Panel>().H / 2;
        float PanelB_Down = PanelB.transform.position.y - PanelB.GetComponent<Panel>().H / 2;
        float PanelB_Front = PanelB.transform.position.z - PanelB.GetComponent<Panel>().D / 2;
        float PanelB_Back = PanelB.transform.position.z + PanelB.GetComponent<Panel>().D / 2;
        float PanelB_Left = PanelB.transform.position.x - PanelB.GetComponent<Panel>().W / 2;
        float PanelB_Right = PanelB.transform.position.x + PanelB.GetComponent<Panel>().W / 2;






        float CamX_W;
        float CamX_H;
        float CamX_D;

        float CamX_posX;
        float CamX_posY;
        float CamX_posZ;

        // PanelA is horizontal here. Width and x come from the vertical PanelB; height, depth, y
        // and z come from PanelA.
        if (PanelB.GetComponent<Panel>().panelDirection == "V" && PanelA.GetComponent<Panel>().panelDirection == "H")
        {

            CamX_W = PanelB.GetComponent<Panel>().W;
            CamX_H = PanelA.GetComponent<Panel>().H;
            CamX_D = PanelA.GetComponent<Panel>().D;

            CamX_posX = PanelB.transform.position.x;
            CamX_posY = PanelA.transform.position.y;
            CamX_posZ = PanelA.transform.position.z;

            // With PanelA D = 0.018 at z = 0, the cube's z size is 0.009 + 0.006 = 0.015 and its
            // centre is 0.0045 + 0.001 − 0.002 = 0.0035. camT2 mirrors this at −0.0035, so each
            // cube covers one half of the depth. The cubes' x and y padding differ (0.001 against
            // 0.002), so their side faces do not share a plane.
            GameObject camT1 = GameObject.CreatePrimitive(PrimitiveType.Cube);
            camT1.tag = "Cam";
            camT1.layer = 16;
            camT1.name = "camT";
            camT1.transform.localScale = new Vector3(CamX_W + 0.001f, CamX_H + 0.002f, CamX_D / 2 + 0.002f + 0.004f);
            camT1.transform.position = new Vector3(CamX_posX, CamX_posY, CamX_posZ + CamX_D / 4 + 0.001f - 0.002f);
            camT1.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
            camT1.AddComponent<ParentChild>().isParent = false;
            camT1.GetComponent<ParentChild>().isChild = true;
            // parentID holds the cube's own instance ID. childID is copied from PanelB's
            // ParentChild.parentID for both cubes, whichever panel the cube hangs under.
            camT1.GetComponent<ParentChild>().parentID = camT1.GetInstanceID();
            camT1.GetComponent<ParentChild>().childID = PanelB.GetComponent<ParentChild>().parentID;
            // Position and scale are set in world space first. Assigning transform.parent keeps
            // the world placement.
            camT1.transform.parent = PanelA.transform;
            camT1.AddComponent<Panel>().GoParent = PanelA;
            // These Panel sizes come from the renderer bounds, so they are in world units; panelH
            // takes the depth (z).
            camT1.GetComponent<Panel>().panelH = camT1.GetComponent<Renderer>().bounds.size.z;
            camT1.GetComponent<Panel>().panelW = camT1.GetComponent<Renderer>().bounds.size.x;
            camT1.GetComponent<Panel>().W = camT1.GetComponent<Renderer>().bounds.size.x;
            camT1.GetComponent<Panel>().H = camT1.GetComponent<Renderer>().bounds.size.y;
            camT1.GetComponent<Panel>().D = camT1.GetComponent<Renderer>().bounds.size.z;

            // The cube is handed to its own Cam component together with the panel it is attached
            // to.
            camT1.AddComponent<Cam>().addCamInfo(camT1, PanelA);






            // Second cube, blue, on the negative z half, parented to PanelB.
            GameObject camT2 = GameObject.CreatePrimitive(PrimitiveType.Cube);
            camT2.tag = "Cam";
            camT2.layer = 16;
            camT2.name = "camT";
            camT2.transform.localScale = new Vector3(CamX_W + 0.002f, CamX_H + 0.001f, CamX_D / 2 + 0.002f + 0.004f);
            camT2.transform.position = new Vector3(CamX_posX, CamX_posY, CamX_posZ - CamX_D / 4 - 0.001f + 0.002f);
            camT2.GetComponent<Renderer>().material.SetColor("_Color", Color.blue);
            camT2.AddComponent<ParentChild>().isParent = false;
            camT2.GetComponent<ParentChild>().isChild = true;
            camT2.GetComponent<ParentChild>().parentID = camT2.GetInstanceID();
            camT2.GetComponent<ParentChild>().childID = PanelB.GetComponent<ParentChild>().parentID;
            camT2.transform.parent = PanelB.transform;
            camT2.AddComponent<Panel>().GoParent = PanelB;
            camT2.GetComponent<Panel>().panelH = camT2.GetComponent<Renderer>().bounds.size.z;
            camT2.GetComponent<Panel>().panelW = camT2.GetComponent<Renderer>().bounds.size.y;
            camT2.GetComponent<Panel>().W = camT2.GetComponent<Renderer>().bounds.size.x;
            camT2.GetComponent<Panel>().H = camT2.GetComponent<Renderer>().bounds.size.y;
            camT2.GetComponent<Panel>().D = camT2.GetComponent<Renderer>().bounds.size.z;

            camT2.AddComponent<Cam>().addCamInfo(camT2, PanelB);




        }

        // Mirror case with PanelB horizontal. The yellow cube now sits on the negative z half
        // under PanelB, and the blue cube sits on the positive half under PanelA.
        if (PanelB.GetComponent<Panel>().panelDirection == "H" && PanelA.GetComponent<Panel>().panelDirection == "V")
        {

            CamX_W = PanelA.GetComponent<Panel>().W;
            CamX_H = PanelB.GetComponent<Panel>().H;
            CamX_D = PanelB.GetComponent<Panel>().D;

            CamX_posX = PanelA.transform.position.x;
            CamX_posY = PanelB.transform.position.y;
            CamX_posZ = PanelB.transform.position.z;

            GameObject camT1 = GameObject.CreatePrimitive(PrimitiveType.Cube);
            camT1.tag = "Cam";
            camT1.layer = 16;
            camT1.name = "camT";
            camT1.transform.localScale = new Vector3(CamX_W + 0.001f, CamX_H + 0.002f, CamX_D / 2 + 0.002f + 0.004f);
            camT1.transform.position = new Vector3(CamX_posX, CamX_posY, CamX_posZ - CamX_D / 4 - 0.001f + 0.002f);
            camT1.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
            camT1.AddComponent<ParentChild>().isParent = false;
            camT1.GetComponent<ParentChild>().isChild = true;
            camT1.GetComponent<ParentChild>().parentID = camT1.GetInstanceID();
            camT1.GetComponent<ParentChild>().childID = PanelB.GetComponent<ParentChild>().parentID;
            camT1.transform.parent = PanelB.transform;
            camT1.AddComponent<Panel>().GoParent = PanelB;
            camT1.GetComponent<Panel>().panelH = camT1.GetComponent<Renderer>().bounds.size.z;
            camT1.GetComponent<Panel>().panelW = camT1.GetComponent<Renderer>().bounds.size.x;
            camT1.GetComponent<Panel>().W = camT1.GetComponent<Renderer>().bounds.size.x;
            camT1.GetComponent<Panel>().H = camT1.GetComponent<Renderer>().bounds.size.y;
            camT1.GetComponent<Panel>().D = camT1.GetComponent<Renderer>().bounds.size.z;
            camT1.AddComponent<Cam>().addCamInfo(camT1, PanelB);





            GameObject camT2 = GameObject.CreatePrimitive(PrimitiveType.Cube);
            camT2.tag = "Cam";
            camT2.layer = 16;
            camT2.name = "camT";
            camT2.transform.localScale = new Vector3(CamX_W + 0.002f, CamX_H + 0.001f, CamX_D / 2 + 0.002f + 0.004f);
            camT2.transform.position = new Vector3(CamX_posX, CamX_posY, CamX_posZ + CamX_D / 4 + 0.001f - 0.002f);
            camT2.GetComponent<Renderer>().material.SetColor("_Color", Color.blue);
            camT2.AddComponent<ParentChild>().isParent = false;
            camT2.GetComponent<ParentChild>().isChild = true;
            camT2.GetComponent<ParentChild>().parentID = camT2.GetInstanceID();
            camT2.GetComponent<ParentChild>().childID = PanelB.GetComponent<ParentChild>().parentID;
            camT2.transform.parent = PanelA.transform;
            camT2.AddComponent<Panel>().GoParent = PanelA;
            camT2.GetComponent<Panel>().panelH = camT2.GetComponent<Renderer>().bounds.size.z;
            camT2.GetComponent<Panel>().panelW = camT2.GetComponent<Renderer>().bounds.size.y;
            camT2.GetComponent<Panel>().W = camT2.GetComponent<Renderer>().bounds.size.x;
            camT2.GetComponent<Panel>().H = camT2.GetComponent<Renderer>().bounds.size.y;
            camT2.GetComponent<Panel>().D = camT2.GetComponent<Renderer>().bounds.size.z;
            camT2.AddComponent<Cam>().addCamInfo(camT2, PanelA);



        }

        // This runs whether or not cubes were made. A "V"/"V" or "H"/"H" pair therefore cancels
        // the pending pick and deselects everything.
        addCamX = false;
        MAIN._issellectedFrame = false;
        MAIN._issellectedPanel = false;
        MAIN._issellectedDoor = false;
    }


}
