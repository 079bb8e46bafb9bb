/*
 * Resizes and reshapes the drawer that the user has selected, taking its values from UI input
 * fields and dropdown indexes. Every edit first rotates the selected module (MAIN.GOsellected)
 * back by its modulRotateAngle, so that the world-space renderer bounds line up with the drawer's
 * own axes. Sizes are then read from those bounds, and the edit is applied to the selected drawer
 * (MAIN.PANELsellected) and its named parts. The module is rotated forward again at the end. Most
 * edits detach the parts before changing them and reattach them afterwards, using the ZoneParent
 * and GoParent links stored on each Panel. Several methods write a rounded millimetre value back
 * into MAIN.txtD, txtW or txtH.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds no state of its own. All shared state lives in the static MAIN fields and in the Panel
/// component on each part.
/// </summary>
public class EditDrawer : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// Maps a depth choice (0 to 6) to a depth in metres of 0.20 + 0.05 × index; for example, index
    /// 3 gives 0.35. Any other index changes nothing.
    /// </summary>
    public void changeDepthDR(int index)
    {
        if (index == 0)
        {
            // ChangeDepthDR resets panelDrIndex to 0 when it finishes. That is why the chosen
            // index is stored after the call: done the other way round, the reset would overwrite
            // it.
            ChangeDepthDR(0.2f);
            MAIN.PANELsellected.GetComponent<Panel>().panelDrIndex = 0;
        }
        if (index == 1)
        {
            ChangeDepthDR(0.25f);
            MAIN.PANELsellected.GetComponent<Panel>().panelDrIndex = 1;
        }
        if (index == 2)
        {
            ChangeDepthDR(0.30f);
            MAIN.PANELsellected.GetComponent<Panel>().panelDrIndex = 2;
        }
        if (index == 3)
        {
            ChangeDepthDR(0.35f);
            MAIN.PANELsellected.GetComponent<Panel>().panelDrIndex = 3;
        }
        if (index == 4)
        {
            ChangeDepthDR(0.40f);
            MAIN.PANELsellected.GetComponent<Panel>().panelDrIndex = 4;
        }
        if (index == 5)
        {
            ChangeDepthDR(0.45f);
            MAIN.PANELsellected.GetComponent<Panel>().panelDrIndex = 5;
        }
        if (index == 6)
        {
            ChangeDepthDR(0.50f);
            MAIN.PANELsellected.GetComponent<Panel>().panelDrIndex = 6;
        }

    }

    /// <summary>
    /// Sets the depth (z size, in metres) of a DR or DRB drawer and its parts. The new depth is
    /// applied only if the parent zone is at least as deep as the request, less 10 mm.
    /// </summary>
    public void ChangeDepthDR(float depthDR)
    {

        // Undoes the module's rotation so that bounds.size.z is the drawer's real depth and not
        // the depth of a rotated box. The matching forward rotation at the end runs whether or not
        // the edit was applied.
        MAIN.GOsellected.transform.Rotate(Vector3.down, -MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);

        if (MAIN._issellected && MAIN._issellectedPanel)
        {
            if (MAIN.PANELsellected.name == "DR" || MAIN.PANELsellected.name == "DRB")
            {
                float oldDepthZone = MAIN.PANELsellected.GetComponent<Panel>().ZoneParent.GetComponent<Renderer>().bounds.size.z;
                // A zone 0.44 deep accepts a request of 0.45, because 0.44 ≥ 0.45 − 0.01. A zone
                // 0.43 deep refuses it, and only the reparenting and text update below still run.
                if (oldDepthZone >= (depthDR - 0.01f))
                {

                    float newDepth = depthDR;
                    // The old depth must be read before any scaling happens. Every position shift
                    // below uses the difference newDepth − oldDepth.
                    float oldDepth = MAIN.PANELsellected.GetComponent<Renderer>().bounds.size.z;
                    MAIN.PANELsellected.transform.parent = null;
                    // The list is taken before DetachChildren, so it still holds the drawer itself
                    // and every nested part, including inactive ones. Each entry is edited while
                    // it has no parent, which means its local scale equals its world scale.
                    var children = MAIN.PANELsellected.GetComponentsInChildren<Transform>(true);
                    MAIN.PANELsellected.transform.DetachChildren();
                    foreach (Transform child in children)
                    {
                        if (child.name == "DR" || child.name == "DRB")
                        {
                            child.transform.localScale = new Vector3(child.transform.localScale.x, child.transform.localScale.y, newDepth);
                            // Scaling grows the part about its centre. Moving it by half the
                            // change keeps the face on the −z side in place. For example, going
                            // from 0.40 to 0.50 moves the part +0.05 in z.
                            child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y, child.transform.position.z + (newDepth - oldDepth) / 2);
                            // Builds a tag from the part name and the depth in millimetres; for
                            // example, 0.25 gives "DR250".
                            string mapData = (depthDR*1000).ToString();
                            child.GetComponent<Panel>().panelRayMa = child.name + mapData;
                            print(child.GetComponent<Panel>().panelRayMa);
                        }

                        if (child.name == "DRVR" || child.name == "DRVL")
                        {
                            // The side panels get a new z scale equal to their current world depth
                            // from the bounds plus the change. Their panelW records the requested
                            // depth.
                            child.transform.localScale = new Vector3(child.transform.localScale.x, child.transform.localScale.y, child.GetComponent<Renderer>().bounds.size.z + (newDepth - oldDepth));
                            child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y, child.transform.position.z + (newDepth - oldDepth) / 2);
                            child.GetComponent<Panel>().panelW = depthDR;
                        }
                        // The back panel carries four groove parts. They are unparented first, so
                        // that scaling the back does not stretch or move them along with it.
                        if (child.name == "BDR")
                        {
                            var children2 = child.GetComponentsInChildren<Transform>(true);
                            foreach (Transform child2 in children2)
                            {
                                if (child2.name == "camRanhRightDR" || child2.name == "camRanhLeftDR" || child2.name == "camRanhTopDR" || child2.name == "camRanhBottomDR")
                                {
                                    child2.parent = null;
                                }
                            }


                            child.transform.localScale = new Vector3(child.transform.localScale.x, child.transform.localScale.y, child.GetComponent<Renderer>().bounds.size.z + (newDepth - oldDepth));
                            child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y, child.transform.position.z + (newDepth - oldDepth) / 2);

                            foreach (Transform child2 in children2)
                            {
                                if (child2.name == "camRanhTopDR")
                                {
                                    // The top groove sits at the far end. It moves by the whole
                                    // change in depth, unlike the other parts, which move by half.
                                    child2.transform.position = new Vector3(child2.transform.position.x, child2.transform.position.y, child2.transform.position.z + (newDepth - oldDepth));
                                }
                                if (child2.name == "camRanhLeftDR" || child2.name == "camRanhRightDR")
                                {
                                    // The side grooves are lengthened and re-centred the same way
                                    // as the side panels, and their panelD grows by the same
                                    // change. The bottom groove is left as it is.
                                    child2.transform.localScale = new Vector3(child2.transform.localScale.x, child2.transform.localScale.y, child2.GetComponent<Renderer>().bounds.size.z + (newDepth - oldDepth));
                                    child2.transform.position = new Vector3(child2.transform.position.x, child2.transform.position.y, child2.transform.position.z + (newDepth - oldDepth) / 2);
                                    child2.GetComponent<Panel>().panelD = child2.GetComponent<Panel>().panelD + (newDepth - oldDepth);
                                }
                            }
                        }


                        if (child.name == "DRFT")
                        {
                            // The front top part moves by the full depth change, so it follows the
                            // far edge.
                            child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y, child.transform.position.z + (newDepth - oldDepth));

                        }

                        // Each part is put back under the drawer and its data is re-registered
                        // against the selected module through Panel.addPanelData.
                        child.transform.parent = MAIN.PANELsellected.transform;

                        Panel.addPanelData(child.gameObject, MAIN.GOsellected);

                    }
                    // The grooves are hooked back onto their own GoParent, which undoes the
                    // unparenting done before the back panel was scaled.
                    foreach (Transform child in children)
                    {
                        if (child.name == "camRanhRightDR" || child.name == "camRanhLeftDR" || child.name == "camRanhTopDR" || child.name == "camRanhBottomDR")
                        {
                            child.parent = child.GetComponent<Panel>().GoParent.transform;
                        }
                    }

                }
            }

            // Reattaches the drawer to its zone and shows its new depth in millimetres, rounded to
            // two decimals.
            MAIN.PANELsellected.transform.parent = MAIN.PANELsellected.GetComponent<Panel>().ZoneParent.transform;
            MAIN.txtD = Math.Round(MAIN.PANELsellected.transform.GetComponent<Renderer>().bounds.size.z * 1000, 2).ToString();
            // Resets the stored index. changeDepthDR sets it again after this method returns.
            MAIN.PANELsellected.GetComponent<Panel>().panelDrIndex = 0;
        }

        MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);

    }

    /// <summary>
    /// Turns a DRB drawer into a DR drawer. It widens the body, the front parts, the back and the
    /// top and bottom grooves by 13 mm, and moves each side part 6.5 mm outward. ChangeDRB is the
    /// exact reverse.
    /// </summary>
    public void ChangeDR()
    {
        MAIN.GOsellected.transform.Rotate(Vector3.down, -MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);

        if (MAIN._issellected && MAIN._issellectedPanel)
        {
            if (MAIN.PANELsellected.name == "DRB")
            {
                MAIN.PANELsellected.GetComponent<Panel>().modulType = "DR";
                MAIN.PANELsellected.transform.parent = null;
                // The list includes the drawer itself, so the "DRB" case in the loop below also
                // resizes the drawer body.
                var children = MAIN.PANELsellected.GetComponentsInChildren<Transform>(true);
                MAIN.PANELsellected.transform.DetachChildren();
                foreach (Transform child in children)
                {
                    // All grooves are unparented before any part is resized. This stops the back
                    // panel's width change from carrying over to them.
                    if (child.name == "camRanhRightDR" || child.name == "camRanhLeftDR" || child.name == "camRanhTopDR" || child.name == "camRanhBottomDR")
                    {
                        child.parent = null;
                    }
                }
                foreach (Transform child in children)
                {
                    // Every part, the drawer included, is marked with the new type. Each part's
                    // panelType becomes "DR-" plus its part name.
                    child.GetComponent<Panel>().modulType = "DR";
                    if (child.name == "DRB")
                    {
                        // The new x scale is the current world width plus 13 mm. For example, a
                        // body 0.587 wide becomes 0.600, and panelW is raised by the same amount.
                        child.transform.localScale = new Vector3(child.GetComponent<Renderer>().bounds.size.x + (0.013f), child.transform.localScale.y, child.transform.localScale.z);
                        child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y, child.transform.position.z);
                        child.GetComponent<Panel>().panelW = child.GetComponent<Panel>().panelW + 0.013f;
                    }

                    if (child.name == "DRVL" || child.name == "camRanhLeftDR")
                    {
                        // The two sides move apart by 6.5 mm each, 13 mm in total, which matches
                        // the added width. The side grooves move with their panels.
                        float pos = child.transform.position.x - 0.0065f;
                        child.transform.position = new Vector3(pos, child.transform.position.y, child.transform.position.z);
                    }
                    if (child.name == "DRVR" || child.name == "camRanhRightDR")
                    {
                        float pos = child.transform.position.x + 0.0065f;
                        child.transform.position = new Vector3(pos, child.transform.position.y, child.transform.position.z);
                    }

                    if (child.name == "DRFB" || child.name == "DRFT" || child.name == "BDR")
                    {
                        child.transform.localScale = new Vector3(child.GetComponent<Renderer>().bounds.size.x + (0.013f), child.transform.localScale.y, child.transform.localScale.z);
                        child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y, child.transform.position.z);
                        child.GetComponent<Panel>().panelW = child.GetComponent<Panel>().panelW + 0.013f;
                    }

                    if (child.name == "camRanhTopDR" || child.name == "camRanhBottomDR")
                    {
                        child.transform.localScale = new Vector3(child.GetComponent<Renderer>().bounds.size.x + (0.013f), child.transform.localScale.y, child.transform.localScale.z);
                        child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y, child.transform.position.z);
                        child.GetComponent<Panel>().panelW = child.GetComponent<Panel>().panelW + 0.013f;
                    }

                    // Each part is reattached to the parent recorded in its Panel and not to the
                    // drawer. The drawer itself is moved to its zone afterwards.
                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                    child.GetComponent<Panel>().panelType = "DR" + "-" + child.name;
                }
            }

            MAIN.PANELsellected.transform.parent = MAIN.PANELsellected.GetComponent<Panel>().ZoneParent.transform;
            // The rename happens after the loop because the loop finds the body by its old name
            // "DRB". The displayed width then comes from the renamed drawer's bounds.
            if (MAIN.PANELsellected.name == "DRB") MAIN.PANELsellected.name = "DR";
            MAIN.txtW = Math.Round(MAIN.PANELsellected.transform.GetComponent<Renderer>().bounds.size.x * 1000, 2).ToString();
        }

        MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
    }



    /// <summary>
    /// Turns a DR drawer into a DRB drawer. It narrows the same parts by 13 mm and moves each side
    /// 6.5 mm inward, undoing ChangeDR.
    /// </summary>
    public void ChangeDRB()
    {
        MAIN.GOsellected.transform.Rotate(Vector3.down, -MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);

        if (MAIN._issellected && MAIN._issellectedPanel)
        {
            if (MAIN.PANELsellected.name == "DR")
            {
                MAIN.PANELsellected.GetComponent<Panel>().modulType = "DRB";
                MAIN.PANELsellected.transform.parent = null;
                var children = MAIN.PANELsellected.GetComponentsInChildren<Transform>(true);
                MAIN.PANELsellected.transform.DetachChildren();
                foreach (Transform child in children)
                {
                    if (child.name == "camRanhRightDR" || child.name == "camRanhLeftDR" || child.name == "camRanhTopDR" || child.name == "camRanhBottomDR")
                    {
                        child.parent = null;
                    }
                }
                foreach (Transform child in children)
                {
                    child.GetComponent<Panel>().modulType = "DRB";
                    if (child.name == "DR")
                    {
                        // A body 0.600 wide becomes 0.587. panelW drops by 13 mm to match.
                        child.transform.localScale = new Vector3(child.GetComponent<Renderer>().bounds.size.x - (0.013f), child.transform.localScale.y, child.transform.localScale.z);
                        child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y, child.transform.position.z);

                        child.GetComponent<Panel>().panelW = child.GetComponent<Panel>().panelW - 0.013f;
                    }

                    if (child.name == "DRVL" || child.name == "camRanhLeftDR")
                    {
                        // The left side and left groove move +x and the right ones move −x, which
                        // closes the 13 mm gap that ChangeDR opened.
                        float pos = child.transform.position.x + 0.0065f;
                        child.transform.position = new Vector3(pos, child.transform.position.y, child.transform.position.z);
                    }
                    if (child.name == "DRVR" || child.name == "camRanhRightDR")
                    {
                        float pos = child.transform.position.x - 0.0065f;
                        child.transform.position = new Vector3(pos, child.transform.position.y, child.transform.position.z);

                    }

                    if (child.name == "DRFB" || child.name == "DRFT" || child.name == "BDR")
                    {
                        child.transform.localScale = new Vector3(child.GetComponent<Renderer>().bounds.size.x - (0.013f), child.transform.localScale.y, child.transform.localScale.z);
                        child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y, child.transform.position.z);
                        child.GetComponent<Panel>().panelW = child.GetComponent<Panel>().panelW - 0.013f;
                    }

                    if (child.name == "camRanhTopDR" || child.name == "camRanhBottomDR")
                    {
                        child.transform.localScale = new Vector3(child.GetComponent<Renderer>().bounds.size.x - (0.013f), child.transform.localScale.y, child.transform.localScale.z);
                        child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y, child.transform.position.z);
                        child.GetComponent<Panel>().panelW = child.GetComponent<Panel>().panelW - 0.013f;
                    }

                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                    child.GetComponent<Panel>().panelType = "DRB" + "-" + child.name;
                }
            }

            MAIN.PANELsellected.transform.parent = MAIN.PANELsellected.GetComponent<Panel>().ZoneParent.transform;
            // The drawer is renamed only after its parts have been resized under the old name
            // "DR", and its width in millimetres is then shown.
            if (MAIN.PANELsellected.name == "DR") MAIN.PANELsellected.name = "DRB";
            MAIN.txtW = Math.Round(MAIN.PANELsellected.transform.GetComponent<Renderer>().bounds.size.x * 1000, 2).ToString();
        }

        MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
    }

    /// <summary>
    /// Sets the height of the drawer back from the "infDrBack" field. The value is entered in
    /// millimetres and stored in metres; for example, "120" becomes 0.12. If the text is not
    /// numeric, float.Parse throws before the module is rotated.
    /// </summary>
    public void DrBackEdit(string txt)
    {
        GameObject infDrBack = GameObject.Find("infDrBack");
        float newback = float.Parse(infDrBack.GetComponent<InputField>().text) / 1000;

        MAIN.GOsellected.transform.Rotate(Vector3.down, -MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);

        // Only a positive height is applied. Zero or a negative entry leaves the drawer unchanged
        // but still rotates the module back and forth.
        if (MAIN._issellected && MAIN._issellectedPanel && newback > 0)
        {
            // The old value comes from the selected drawer's panelBack, not from the renderer
            // bounds.
            var oldback = MAIN.PANELsellected.GetComponent<Panel>().panelBack;
            print("k=" + newback);

            var children = MAIN.PANELsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform child in children)
            {
                if (child.tag == "Drawer")
                {
                    // Each part tagged "Drawer" is unparented while it is edited, then hung back
                    // on its own GoParent.
                    child.parent = null;
                    if (child.name == "BDR")
                    {
                        child.transform.localScale = new Vector3(child.transform.localScale.x, newback, child.transform.localScale.z);
                        // Shifting by half the difference keeps the lower edge of the back in
                        // place. For example, going from 0.10 to 0.12 moves it up by 0.01.
                        child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y + (newback / 2) - (oldback / 2), child.transform.position.z);

                    }
                    child.GetComponent<Panel>().panelBack = newback;
                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                }
            }
            foreach (Transform child in children)
            {
                if (child.name == "camRanhRightDR" || child.name == "camRanhLeftDR" || child.name == "camRanhTopDR" || child.name == "camRanhBottomDR")
                {
                    // The grooves record the new back height as their panelH, but their transforms
                    // are not changed.
                    child.GetComponent<Panel>().panelH = newback;
                }
            }
        }

        MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
    }

    /// <summary>
    /// Moves the selected drawer up or down so that its distance value, entered in millimetres in
    /// "infDrDist", becomes the new one. For example, going from 0.02 to 0.05 moves it up by 0.03.
    /// </summary>
    public void Dist(string f)
    {
        GameObject infDrDist = GameObject.Find("infDrDist");
        float newDist = float.Parse(infDrDist.GetComponent<InputField>().text) / 1000;

        MAIN.GOsellected.transform.Rotate(Vector3.down, -MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
        Transform go = MAIN.PANELsellected.transform;
        float dis = go.GetComponent<Panel>().dis;

        // The move applies only to an object tagged "Drawer" and only to a positive distance.
        // Unlike the other edits, this method does not check the MAIN selection flags.
        if (go.tag == "Drawer" && newDist > 0)
        {
            go.transform.parent = null;
            go.transform.position = new Vector3(go.transform.position.x, go.transform.position.y - dis + newDist, go.transform.position.z);
            go.transform.parent = go.GetComponent<Panel>().ZoneParent.transform;
            // The stored distance must be updated, because the next call measures its shift from
            // this value.
            go.GetComponent<Panel>().dis = newDist;
        }

        MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);

    }

    /// <summary>
    /// Sets the height of a DR or DRB drawer and its body, side and front parts from the
    /// "infDrHeight" field, entered in millimetres.
    /// </summary>
    public void ChangeDrHeight(string f)
    {
        print("change HightDR1");
        GameObject infDrHeight = GameObject.Find("infDrHeight");
        float newHeight = float.Parse(infDrHeight.GetComponent<InputField>().text) / 1000;

        MAIN.GOsellected.transform.Rotate(Vector3.down, -MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
        // The old height is read from the drawer's bounds after the module is rotated back but
        // before any part changes. It is the reference for every shift below.
        float oldHeight = MAIN.PANELsellected.GetComponent<Renderer>().bounds.size.y;

        if (MAIN._issellected && newHeight > 0 && MAIN._issellectedPanel)
        {
            print("change HightDR2");
            if (MAIN.PANELsellected.name == "DR" || MAIN.PANELsellected.name == "DRB")
            {
                print("change HightDR3");
                MAIN.PANELsellected.transform.parent = null;
                var children = MAIN.PANELsellected.GetComponentsInChildren<Transform>(true);
                MAIN.PANELsellected.transform.DetachChildren();
                foreach (Transform child in children)
                {

                    // Only these parts get the new absolute y scale. The back and the grooves keep
                    // their height, since DrBackEdit handles the back.
                    if (child.name == "DR" || child.name == "DRB" || child.name == "DRVL" || child.name == "DRVR" || child.name == "DRFB" || child.name == "DRFT")
                    {
                        child.transform.localScale = new Vector3(child.transform.localScale.x, newHeight, child.transform.localScale.z);
                        // Shifting by half the change keeps the bottom edges level. For example,
                        // going from 0.15 to 0.20 moves each part up by 0.025.
                        child.transform.position = new Vector3(child.transform.position.x, child.transform.position.y + ((newHeight - oldHeight) / 2), child.transform.position.z);
                        child.GetComponent<Panel>().panelH = newHeight;
                        child.transform.parent = MAIN.PANELsellected.transform;
                    }
                    // Every part, changed or not, ends up under its own GoParent. This includes
                    // the drawer itself, which is then moved to its zone.
                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                }

                MAIN.PANELsellected.transform.parent = MAIN.PANELsellected.GetComponent<Panel>().ZoneParent.transform;
                MAIN.txtH = Math.Round(MAIN.PANELsellected.transform.GetComponent<Renderer>().bounds.size.y * 1000, 2).ToString();
                // The drawer's panelH is set again after the loop, along with the shown height in
                // millimetres, rounded to two decimals.
                MAIN.PANELsellected.GetComponent<Panel>().panelH = newHeight;
            }
        }

        MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);

    }

}
