/*
 * Adds and removes the fittings named Cam3, Screw, Dowel and CamD5 on the edges of selected
 * furniture panels in a Unity scene, and records each edge's choice in the connectName fields of
 * the panel's Cam component. The edge handlers changeCamLeft, changeCamRight, changeCamTop and
 * changeCamBottom first turn the selected module back by its rotation angle. They then clear the
 * edge with AddCamNone, call one AddCam method and turn the module forward again. Each AddCam
 * method finds neighbouring panels by comparing renderer bounds in world x and y within 0.002,
 * unparenting the objects it measures, and leaves the geometry work to static methods on Cam. The
 * static redrawCam rebuilds fittings from the stored connectName values alone. All selection state
 * is read from static fields on MAIN, which must be set before any of these methods runs.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// MonoBehaviour whose public instance methods act as UI callbacks and use MonoBehaviour's print
/// and Destroy; redrawCam is static and needs no instance.
/// </summary>
public class CreateCam : MonoBehaviour
{
    public CreateCam()
    {
    }

    /// <summary>
    /// Re-creates the fittings of one panel from the four connectName values on its Cam component,
    /// handling left, right, top and bottom in that order, without searching for neighbouring
    /// panels. A value of "None", as written by AddCamNone, passes the null check but matches no
    /// branch, so that edge gets nothing. Face and side come from the panel's own camFace and
    /// camFromSide rather than the fixed faces the AddCam methods pass.
    /// </summary>
    public static void redrawCam(Transform panelSelected)
    {
        // These stay null for the whole method: redrawCam has no neighbour panel, so addCam always
        // receives null for the other panel and for its direction.
        GameObject PanelA = null;
        string panelDirection = panelSelected.GetComponent<Panel>().panelDirection;
        string Pdirection = null;
        string argEdge = null;
        string camEdge = null;
        // The panel must carry both a Panel and a Cam component; GetComponent is called on both
        // without a null check.
        string camFace = panelSelected.GetComponent<Cam>().camFace;
        string camFromSide = panelSelected.GetComponent<Cam>().camFromSide;

        if (panelSelected.GetComponent<Cam>().connectNameLeft != null)
        {

            // camEdge names the edge for the Cam methods and argEdge holds the stored fitting
            // type; both are overwritten in each of the four edge blocks.
            camEdge = "edgeLeft";
            argEdge = panelSelected.GetComponent<Cam>().connectNameLeft;

            // Panels named FT1, FT2, FB1, FB2 or PG take Cam3 and Screw through addCamFG and never
            // get a CamD5 set here; every other name uses addCam and may get CamD5.
            if (panelSelected.name != "FT1" && panelSelected.name != "FT2" && panelSelected.name != "FB1" && panelSelected.name != "FB2" && panelSelected.name != "PG")
            {

                if (argEdge == "Cam3" || argEdge == "Screw")
                {
                    Cam.addCam(panelSelected.gameObject, panelDirection, PanelA, Pdirection, argEdge, camEdge, camFace);
                }
                if (argEdge == "CamD5")
                {
                    // Drawn with the same fixed values AddCamD5 uses (3, 0.064, 0.037, 0.037), so
                    // a redraw repeats the set AddCamD5 placed.
                    Cam.CamD5(panelSelected.gameObject, 3, 0.064f, 0.037f, 0.037f);
                }

                if (argEdge == "Dowel")
                {
                    // Unlike AddCamDowel, which calls addCamChot twice per edge for most panels, a
                    // redraw makes one call per edge using the stored camFromSide.
                    Cam.addCamChot(panelSelected.gameObject, argEdge, camEdge, camFromSide);

                }
            }

            else
            {

                // Special-named panels: Cam3 and Screw share one addCamFG call that passes the
                // stored type as argEdge.
                if (argEdge == "Cam3" || argEdge == "Screw")
                {
                    Cam.addCamFG(panelSelected.gameObject, argEdge, camEdge, camFace, camFromSide);

                }
                if (argEdge == "Dowel")
                {
                    Cam.addCamChot(panelSelected.gameObject, argEdge, camEdge, camFromSide);

                }

            }

        }
        if (panelSelected.GetComponent<Cam>().connectNameRight != null)
        {

            // Same dispatch as the left edge, now for the value stored in connectNameRight.
            camEdge = "edgeRight";
            argEdge = panelSelected.GetComponent<Cam>().connectNameRight;

            if (panelSelected.name != "FT1" && panelSelected.name != "FT2" && panelSelected.name != "FB1" && panelSelected.name != "FB2" && panelSelected.name != "PG")
            {

                if (argEdge == "Cam3" || argEdge == "Screw")
                {
                    Cam.addCam(panelSelected.gameObject, panelDirection, PanelA, Pdirection, argEdge, camEdge, camFace);
                }
                // AddCamD5 marks both left and right as CamD5 for one set, so the right edge skips
                // it when the left already drew it; with both values "CamD5", Cam.CamD5 runs once.
                if (argEdge == "CamD5" && panelSelected.GetComponent<Cam>().connectNameLeft != "CamD5")
                {
                    Cam.CamD5(panelSelected.gameObject, 3, 0.064f, 0.037f, 0.037f);
                }

                if (argEdge == "Dowel")
                {
                    Cam.addCamChot(panelSelected.gameObject, argEdge, camEdge, camFromSide);

                }
            }

            else
            {

                if (argEdge == "Cam3" || argEdge == "Screw")
                {
                    Cam.addCamFG(panelSelected.gameObject, argEdge, camEdge, camFace, camFromSide);

                }
                if (argEdge == "Dowel")
                {
                    Cam.addCamChot(panelSelected.gameObject, argEdge, camEdge, camFromSide);

                }

            }

        }
        // Top edge: the same three kinds of call, keyed on connectNameTop.
        if (panelSelected.GetComponent<Cam>().connectNameTop != null)
        {

            camEdge = "edgeTop";
            argEdge = panelSelected.GetComponent<Cam>().connectNameTop;

            if (panelSelected.name != "FT1" && panelSelected.name != "FT2" && panelSelected.name != "FB1" && panelSelected.name != "FB2" && panelSelected.name != "PG")
            {

                if (argEdge == "Cam3" || argEdge == "Screw")
                {
                    Cam.addCam(panelSelected.gameObject, panelDirection, PanelA, Pdirection, argEdge, camEdge, camFace);
                }
                if (argEdge == "CamD5")
                {
                    Cam.CamD5(panelSelected.gameObject, 3, 0.064f, 0.037f, 0.037f);
                }

                if (argEdge == "Dowel")
                {
                    Cam.addCamChot(panelSelected.gameObject, argEdge, camEdge, camFromSide);

                }
            }
            else
            {

                if (argEdge == "Cam3" || argEdge == "Screw")
                {
                    Cam.addCamFG(panelSelected.gameObject, argEdge, camEdge, camFace, camFromSide);

                }
                if (argEdge == "Dowel")
                {
                    Cam.addCamChot(panelSelected.gameObject, argEdge, camEdge, camFromSide);

                }

            }
        }

        // Bottom edge: the same dispatch, keyed on connectNameBottom.
        if (panelSelected.GetComponent<Cam>().connectNameBottom != null)
        {

            camEdge = "edgeBottom";
            argEdge = panelSelected.GetComponent<Cam>().connectNameBottom;

            if (panelSelected.name != "FT1" && panelSelected.name != "FT2" && panelSelected.name != "FB1" && panelSelected.name != "FB2" && panelSelected.name != "PG")
            {

                if (argEdge == "Cam3" || argEdge == "Screw")
                {
                    Cam.addCam(panelSelected.gameObject, panelDirection, PanelA, Pdirection, argEdge, camEdge, camFace);
                }
                if (argEdge == "CamD5")
                {
                    Cam.CamD5(panelSelected.gameObject, 3, 0.064f, 0.037f, 0.037f);
                }

                if (argEdge == "Dowel")
                {
                    Cam.addCamChot(panelSelected.gameObject, argEdge, camEdge, camFromSide);

                }
            }

            else
            {

                if (argEdge == "Cam3" || argEdge == "Screw")
                {
                    Cam.addCamFG(panelSelected.gameObject, argEdge, camEdge, camFace, camFromSide);

                }
                if (argEdge == "Dowel")
                {
                    Cam.addCamChot(panelSelected.gameObject, argEdge, camEdge, camFromSide);

                }

            }
        }

    }

    /// <summary>
    /// UI handler for the left edge: 0 clears it, 1 adds Cam3, 2 Screw, 3 Dowel, 4 CamD5; any other
    /// index changes nothing. Each choice clears the edge with AddCamNone first so one fitting type
    /// stays on it. Index 1 is skipped when the selected frame already records Cam3 on its left, so
    /// choosing Cam3 again neither clears nor duplicates it.
    /// </summary>
    public void changeCamLeft(int index)
    {

        // The neighbour search in the AddCam methods compares world x and y of renderer bounds, so
        // the selected module is turned back by its modulRotateAngle about the down axis first;
        // the matching Rotate at the end restores it. The two calls must stay paired or the module
        // is left turned.
        MAIN.GOsellected.transform.Rotate(Vector3.down, -MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
        if (index == 0)
        {
            AddCamNone("edgeLeft");
        }
        if (index == 1 && MAIN.FRAMEsellected.GetComponent<Cam>().connectNameLeft!="Cam3")
        {
            AddCamNone("edgeLeft");
            // The 1 asks AddCam3 for the Cam3 head type.
            AddCam3(1, "edgeLeft");
        }
        if (index == 2)
        {
            AddCamNone("edgeLeft");
            AddCamScrew("edgeLeft");
        }
        if (index == 3)
        {
            AddCamNone("edgeLeft");
            AddCamDowel("edgeLeft");
        }
        if (index == 4)
        {
            AddCamNone("edgeLeft");
            // CamD5 spans both left and right: AddCamD5 sets both connectName values, and it acts
            // only on a selected panel named HM.
            AddCamD5();
        }
        MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
    }
    /// <summary>
    /// Same mapping as changeCamLeft for the right edge; the Cam3 guard reads connectNameRight of
    /// the selected frame.
    /// </summary>
    public void changeCamRight(int index)
    {
        MAIN.GOsellected.transform.Rotate(Vector3.down, -MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
        if (index == 0)
        {
            print("none");
            AddCamNone("edgeRight");
        }
        // Picking Cam3 while the right edge already holds Cam3 leaves the edge untouched and only
        // the two rotations run.
        if (index == 1 && MAIN.FRAMEsellected.GetComponent<Cam>().connectNameRight != "Cam3" )
        {

            print("cam3");
            AddCamNone("edgeRight");
            AddCam3(1, "edgeRight");
        }
        if (index == 2)
        {
            AddCamNone("edgeRight");
            AddCamScrew("edgeRight");
        }
        if (index == 3)
        {
            AddCamNone("edgeRight");
            AddCamDowel("edgeRight");
        }
        if (index == 4)
        {
            AddCamNone("edgeRight");
            AddCamD5();
        }
        MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
    }

    /// <summary>
    /// Top edge handler: only indexes 0 to 3 exist, so CamD5 cannot be chosen here, and Cam3 is
    /// re-applied even when already present since there is no guard.
    /// </summary>
    public void changeCamTop(int index)
    {
        MAIN.GOsellected.transform.Rotate(Vector3.down, -MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);

        if (index == 0)
        {
            AddCamNone("edgeTop");
        }
        if (index == 1)
        {
            AddCamNone("edgeTop");
            AddCam3(1, "edgeTop");
        }
        if (index == 2)
        {
            AddCamNone("edgeTop");
            AddCamScrew("edgeTop");
        }
        if (index == 3)
        {
            AddCamNone("edgeTop");
            AddCamDowel("edgeTop");
        }
        MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
    }
    /// <summary>
    /// Bottom edge handler with the same four choices and the same rotate, clear, add, rotate order
    /// as changeCamTop.
    /// </summary>
    public void changeCamBottom(int index)
    {
        MAIN.GOsellected.transform.Rotate(Vector3.down, -MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);

        if (index == 0)
        {
            AddCamNone("edgeBottom");
        }
        if (index == 1)
        {
            AddCamNone("edgeBottom");
            AddCam3(1, "edgeBottom");
        }
        if (index == 2)
        {
            AddCamNone("edgeBottom");
            AddCamScrew("edgeBottom");
        }
        if (index == 3)
        {
            AddCamNone("edgeBottom");
            AddCamDowel("edgeBottom");
        }
        MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
    }

    /// <summary>
    /// Removes fittings from one edge of the selected panel, or of the selected frame, by
    /// destroying descendants tagged Cam or CamClone whose Cam.camEdge names that edge. The edge's
    /// connectName becomes "None" only when at least one such object is found. A selection with
    /// only the door flag set does nothing here. Unity's Destroy is deferred to the end of the
    /// frame, so destroyed objects stay in the hierarchy for the rest of this call and for an
    /// AddCam method called right after.
    /// </summary>
    public void AddCamNone(string edge)
    {
        print("AddCamNoneIN");
        // Either a selected panel or a selected frame is needed; otherwise the method only prints.
        if ((MAIN._issellected && MAIN._issellectedPanel) || MAIN._issellectedFrame)
        {

            GameObject PanelA=null;


            // When both flags are set the frame wins, because its assignment comes second.
            if (MAIN._issellectedPanel)
            {
                PanelA = MAIN.PANELsellected.gameObject;
            }
            if (MAIN._issellectedFrame)
            {
                PanelA = MAIN.FRAMEsellected.gameObject;
                print("PanelA = MAIN.FRAMEsellected.gameObject");
            }

            // A CamD5 set belongs to left and right at once, so clearing any edge of such a panel
            // first destroys every CamClone descendant and resets both sides to "None"; clearing
            // edgeTop on an HM panel holding CamD5 also removes the D5 set.
            if (PanelA.GetComponent<Cam>().connectNameLeft == "CamD5" || PanelA.GetComponent<Cam>().connectNameRight == "CamD5")
            {
                // The true argument includes inactive descendants; the array also contains PanelA
                // itself.
                Transform[] recupertab = PanelA.GetComponentsInChildren<Transform>(true);
                foreach (Transform child in recupertab)
                {

                    if (child.tag == "CamClone")
                    {
                        Destroy(child.gameObject);


                        PanelA.GetComponent<Cam>().connectNameLeft = "None";
                        PanelA.GetComponent<Cam>().connectNameRight = "None";
                    }
                }
            }

            if (edge == "edgeLeft")
            {
                Transform[] recupertab = PanelA.GetComponentsInChildren<Transform>(true);
                foreach (Transform child in recupertab)
                {

                    if (child.tag == "Cam" || child.tag == "CamClone")
                    {

                        // Objects tagged Cam or CamClone must carry a Cam component, as camEdge is
                        // read without a null check.
                        if (child.GetComponent<Cam>().camEdge == "edgeLeft")
                        {
                            Destroy(child.gameObject);

                            PanelA.GetComponent<Cam>().connectNameLeft = "None";
                        }
                    }

                }

            }

            // Same removal for the right edge; only connectNameRight is reset.
            if (edge == "edgeRight")
            {
                print("FG edgeRight");
                Transform[] recupertab = PanelA.GetComponentsInChildren<Transform>(true);
                foreach (Transform child in recupertab)
                {

                    if (child.tag == "Cam" || child.tag == "CamClone")
                    {

                        if (child.GetComponent<Cam>().camEdge == "edgeRight")
                        {
                            Destroy(child.gameObject);

                            PanelA.GetComponent<Cam>().connectNameRight = "None";
                            print("FG edgeRightDone");

                        }
                    }

                }

            }

            // Top edge removal; connectNameTop becomes "None" when a matching fitting is found.
            if (edge == "edgeTop")
            {
                Transform[] recupertab = PanelA.GetComponentsInChildren<Transform>(true);
                foreach (Transform child in recupertab)
                {

                    if (child.tag == "Cam" || child.tag == "CamClone")
                    {
                        if (child.GetComponent<Cam>().camEdge == "edgeTop")
                        {
                            Destroy(child.gameObject);

                            PanelA.GetComponent<Cam>().connectNameTop = "None";
                        }
                    }

                }
            }
            // Bottom edge removal, resetting connectNameBottom under the same condition.
            if (edge == "edgeBottom")
            {
                Transform[] recupertab = PanelA.GetComponentsInChildren<Transform>(true);
                foreach (Transform child in recupertab)
                {

                    if (child.tag == "Cam" || child.tag == "CamClone")
                    {
                        if (child.GetComponent<Cam>().camEdge == "edgeBottom")
                        {
                            Destroy(child.gameObject);

                            PanelA.GetComponent<Cam>().connectNameBottom = "None";
                        }
                    }

                }
            }
        }

    }

    /// <summary>
    /// Adds Cam3 fittings to one edge of the selected door, or otherwise of MAIN.FRAMEsellected, by
    /// searching the children of MAIN.GOsellected for a panel whose facing edge lies within 0.002
    /// of this panel's edge. Left and right call the Cam methods once per touching panel; top and
    /// bottom keep only the last touching panel and call addCam once after the loop. Every branch
    /// sets the edge's connectName to "Cam3" whether or not a neighbour was found.
    /// </summary>
    public void AddCam3(int index, string edge)  //index 1:camlock,3:screw
    {
        print("1");
        string headType = null;
        if (index == 1)
        {
            headType = "Cam3";
        }
        if (index == 3)
        {
            headType = "Screw";
        }

        // Accepts a selected panel, frame or door, but the object worked on is always the door or
        // the frame.
        if ((MAIN._issellected && MAIN._issellectedPanel) 
            || MAIN._issellectedFrame || MAIN._issellectedDoor)
        {

            GameObject PanelA;
            // A selected door is used; otherwise the selected frame.
            if (MAIN._issellectedDoor)
            {
                PanelA = MAIN.DOORsellected.gameObject;
            }
            else
            {
                PanelA = MAIN.FRAMEsellected.gameObject;
            }

            // The neighbour candidates are GOsellected and all its descendants.
            GameObject PanelMouse = MAIN.GOsellected.gameObject;
            GameObject PanelB = null;

            if (edge == "edgeLeft")
            {

                // Detached while measuring and afterwards put under its Panel.GoParent, which need
                // not be the parent it had before, so PanelA must have a Panel component with
                // GoParent set.
                PanelA.transform.parent = null;
                // PanelA's left face: centre x minus half the renderer width. With x 0.50 and
                // width 0.40, limitX is 0.30.
                float limitX = PanelA.transform.position.x - PanelA.GetComponent<Renderer>().bounds.size.x / 2;
                Transform[] recupertab = PanelMouse.GetComponentsInChildren<Transform>(true);

                foreach (Transform child in recupertab)
                {

                    // Objects tagged Hide, Cam, CamClone or ParentDoor are not measured; every
                    // other one needs a Renderer.
                    if (child.tag != "Hide" && child.tag != "Cam" && child.tag != "CamClone" && child.tag != "ParentDoor")
                    {
                        child.transform.parent = null;


                        float posRightB = child.transform.position.x + child.GetComponent<Renderer>().bounds.size.x / 2;
                        float posTopB = child.transform.position.y + child.GetComponent<Renderer>().bounds.size.y / 2;
                        float posBottomB = child.transform.position.y - child.GetComponent<Renderer>().bounds.size.y / 2;

                        // Gap between PanelA's left face and this object's right face. Continuing
                        // the example, an object at x 0.291 with width 0.018 has its right face at
                        // 0.300, giving tol 0 and a match; at x 0.295 the face is 0.304, tol is
                        // -0.004 and the object is passed over.
                        float tol = limitX - posRightB;

                        // The window is half-open: a tol of -0.002 matches, +0.002 does not.
                        if (tol >= -0.002f && tol < 0.002f)
                        {
                            // PanelA's centre height must fall strictly inside the neighbour's
                            // vertical span, so a neighbour whose top or bottom lies exactly at
                            // that height is not used.
                            if (PanelA.transform.position.y > posBottomB)
                            {
                                if (PanelA.transform.position.y < posTopB)
                                {
                                    print("Tol");

                                    PanelB = child.gameObject;

                                    print("name=" + child.name);


                                    // The face is fixed by PanelA's name: FT on faceTop, FB and HM
                                    // on faceBottom, while FT1, FT2, FB1, FB2 and PG go through
                                    // addCamFG with their own camFace and camFromSide. Other names
                                    // get no fitting even when a neighbour matches.
                                    if (PanelA.name == "FT")
                                    {

                                        Cam.addCam(PanelA, "H", PanelB, "V", "Cam3", "edgeLeft", "faceTop");
                                    }
                                    if (PanelA.name == "FB" || PanelA.name == "HM")
                                    {

                                        Cam.addCam(PanelA, "H", PanelB, "V", "Cam3", "edgeLeft", "faceBottom");
                                    }
                                    if (PanelA.name == "FT1")
                                    {

                                        Cam.addCamFG(PanelA, "Cam3", "edgeLeft", PanelA.GetComponent<Cam>().camFace ,PanelA.GetComponent<Cam>().camFromSide);
                                    }
                                    if (PanelA.name == "FT2")
                                    {

                                        Cam.addCamFG(PanelA, "Cam3", "edgeLeft", PanelA.GetComponent<Cam>().camFace, PanelA.GetComponent<Cam>().camFromSide);
                                    }
                                    if (PanelA.name == "FB1")
                                    {

                                        Cam.addCamFG(PanelA, "Cam3", "edgeLeft", PanelA.GetComponent<Cam>().camFace, PanelA.GetComponent<Cam>().camFromSide);
                                    }
                                    if (PanelA.name == "FB2")
                                    {

                                        Cam.addCamFG(PanelA, "Cam3", "edgeLeft", PanelA.GetComponent<Cam>().camFace, PanelA.GetComponent<Cam>().camFromSide);
                                    }
                                    if (PanelA.name == "PG")
                                    {

                                        Cam.addCamFG(PanelA, "Cam3", "edgeLeft", PanelA.GetComponent<Cam>().camFace, PanelA.GetComponent<Cam>().camFromSide);
                                    }
                                }
                            }
                        }

                    }
                    // This reparenting lies outside the tag filter, so every descendant, skipped
                    // ones included, is moved under its Panel.GoParent and must have a Panel
                    // component.
                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;

                }

                PanelA.transform.parent = PanelA.GetComponent<Panel>().GoParent.transform;
                // Recorded even when no neighbour matched, so redrawCam will later draw Cam3 on
                // this edge.
                PanelA.GetComponent<Cam>().connectNameLeft = "Cam3";
                print("9");

            }
            if (edge == "edgeRight")
            {
                print("Right");
                PanelA.transform.parent = null;
                // PanelA's right face; a neighbour's left face must lie within 0.002 of it.
                float limitX = PanelA.transform.position.x + PanelA.GetComponent<Renderer>().bounds.size.x / 2;
                Transform[] recupertab = PanelMouse.GetComponentsInChildren<Transform>(true);

                foreach (Transform child in recupertab)
                {

                    if (child.tag != "Hide" && child.tag != "Cam" && child.tag != "CamClone" && child.tag != "ParentDoor")
                    {
                        child.transform.parent = null;
                        float posLeftB = child.transform.position.x - child.GetComponent<Renderer>().bounds.size.x / 2;
                        float posTopB = child.transform.position.y + child.GetComponent<Renderer>().bounds.size.y / 2;
                        float posBottomB = child.transform.position.y - child.GetComponent<Renderer>().bounds.size.y / 2;

                        // The subtraction is reversed from the left case so tol is still the gap
                        // measured outward from PanelA.
                        float tol = posLeftB - limitX;

                        if (tol >= -0.002f  && tol < 0.002f)
                        {
                            if (PanelA.transform.position.y > posBottomB)
                            {

                                if (PanelA.transform.position.y < posTopB)
                                {
                                    print("Tol");
                                    // Each match in this loop triggers its own Cam call, so two
                                    // touching panels on the right give two fittings.
                                    PanelB = child.gameObject;

                                    if (PanelA.name == "FT" )
                                    {

                                        Cam.addCam(PanelA, "H", PanelB, "V", "Cam3", "edgeRight", "faceTop");
                                    }
                                    if (PanelA.name == "FB" || PanelA.name == "HM")
                                    {

                                        Cam.addCam(PanelA, "H", PanelB, "V", "Cam3", "edgeRight", "faceBottom");
                                    }
                                    if (PanelA.name == "FT1")
                                    {

                                        Cam.addCamFG(PanelA, "Cam3", "edgeRight", PanelA.GetComponent<Cam>().camFace, PanelA.GetComponent<Cam>().camFromSide);
                                    }
                                    if (PanelA.name == "FT2")
                                    {

                                        Cam.addCamFG(PanelA, "Cam3", "edgeRight", PanelA.GetComponent<Cam>().camFace, PanelA.GetComponent<Cam>().camFromSide);
                                    }
                                    if (PanelA.name == "FB1")
                                    {

                                        Cam.addCamFG(PanelA, "Cam3", "edgeRight", PanelA.GetComponent<Cam>().camFace, PanelA.GetComponent<Cam>().camFromSide);
                                    }
                                    if (PanelA.name == "FB2")
                                    {

                                        Cam.addCamFG(PanelA, "Cam3", "edgeRight", PanelA.GetComponent<Cam>().camFace, PanelA.GetComponent<Cam>().camFromSide);
                                    }
                                    if (PanelA.name == "PG")
                                    {

                                        Cam.addCamFG(PanelA, "Cam3", "edgeRight", PanelA.GetComponent<Cam>().camFace, PanelA.GetComponent<Cam>().camFromSide);
                                    }
                                }
                            }
                        }
                    }
                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;

                }

                // PanelA returns under GoParent only after every descendant has been measured and
                // reattached.
                PanelA.transform.parent = PanelA.GetComponent<Panel>().GoParent.transform;
                PanelA.GetComponent<Cam>().connectNameRight = "Cam3";

            }
            if (edge == "edgeTop")
            {

                PanelA.transform.parent = null;
                // PanelA's top face; the neighbour must sit above it with its bottom face at this
                // height.
                float limitY = PanelA.transform.position.y + PanelA.GetComponent<Renderer>().bounds.size.y / 2;
                Transform[] recupertab = PanelMouse.GetComponentsInChildren<Transform>(true);

                foreach (Transform child in recupertab)
                {

                    if (child.tag != "Hide" && child.tag != "Cam" && child.tag != "CamClone" && child.tag != "ParentDoor")
                    {
                        child.transform.parent = null;
                        float posRightB = child.transform.position.x + child.GetComponent<Renderer>().bounds.size.x / 2;
                        float posLeftB = child.transform.position.x - child.GetComponent<Renderer>().bounds.size.x / 2;
                        float posBottomB = child.transform.position.y - child.GetComponent<Renderer>().bounds.size.y / 2;

                        float tol = posBottomB - limitY;

                        if (tol >= -0.002f  && tol < 0.002f)
                        {
                            // Horizontal containment uses PanelA's centre x strictly between the
                            // neighbour's left and right faces.
                            if (PanelA.transform.position.x > posLeftB)
                            {

                                if (PanelA.transform.position.x < posRightB)
                                {
                                    print("Tol");
                                    // Only the last matching object is kept; earlier matches are
                                    // overwritten.
                                    PanelB = child.gameObject;

                                }
                            }
                        }
                    }
                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;

                }

                // Called once after the loop, so PanelB is null when nothing matched. VL and VM
                // put the fitting on faceRight, VR on faceLeft; other names get none.
                if (PanelA.name == "VL" || PanelA.name=="VM")
                {

                    Cam.addCam(PanelA, "V", PanelB, "H", "Cam3", "edgeTop", "faceRight");
                }
                if (PanelA.name == "VR" )
                {

                    Cam.addCam(PanelA, "V", PanelB, "H", "Cam3", "edgeTop", "faceLeft");
                }

                PanelA.transform.parent = PanelA.GetComponent<Panel>().GoParent.transform;
                PanelA.GetComponent<Cam>().connectNameTop = "Cam3";

            }
            if (edge == "edgeBottom")
            {
                print("Bottom");
                PanelA.transform.parent = null;
                // PanelA's bottom face; a neighbour's top face below PanelA must lie within 0.002
                // of it.
                float limitY = PanelA.transform.position.y - PanelA.GetComponent<Renderer>().bounds.size.y / 2;
                Transform[] recupertab = PanelMouse.GetComponentsInChildren<Transform>(true);

                foreach (Transform child in recupertab)
                {

                    if (child.tag != "Hide" && child.tag != "Cam" && child.tag != "CamClone" && child.tag != "ParentDoor")
                    {
                        child.transform.parent = null;
                        float posTopB = child.transform.position.y + child.GetComponent<Renderer>().bounds.size.y / 2;
                        float posRightB = child.transform.position.x + child.GetComponent<Renderer>().bounds.size.x / 2;
                        float posLeftB = child.transform.position.x - child.GetComponent<Renderer>().bounds.size.x / 2;

                        float tol = posTopB - limitY;


                        if (tol >= -0.002f && tol < 0.002f)
                        {
                            if (PanelA.transform.position.x > posLeftB)
                            {

                                if (PanelA.transform.position.x < posRightB)
                                {
                                    print("Tol");
                                    PanelB = child.gameObject;

                                }
                            }
                        }
                    }
                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;

                }
                // As for the top edge, one call with the last match or null, and the face chosen
                // by name.
                if (PanelA.name == "VL" || PanelA.name == "VM")
                {

                    Cam.addCam(PanelA, "V", PanelB, "H", "Cam3", "edgeBottom", "faceRight");
                }
                if (PanelA.name == "VR")
                {

                    Cam.addCam(PanelA, "V", PanelB, "H", "Cam3", "edgeBottom", "faceLeft");
                }

                PanelA.transform.parent = PanelA.GetComponent<Panel>().GoParent.transform;
                PanelA.GetComponent<Cam>().connectNameBottom = "Cam3";

            }

        }

    }

    /// <summary>
    /// Adds Screw fittings to one edge of the selected panel, or of the frame when a frame is
    /// selected, with the same neighbour search as AddCam3. Unlike AddCam3, doors are not accepted,
    /// FT gets faceBottom like FB and HM, FootFront and FootBack join PG on addCamFG, and top and
    /// bottom call addCam once per matching neighbour inside the loop. The edge's connectName
    /// becomes "Screw" whether or not a neighbour matched.
    /// </summary>
    public void AddCamScrew(string edge)
    {
        if ((MAIN._issellected && MAIN._issellectedPanel) || MAIN._issellectedFrame)
        {

            GameObject PanelA = null;
            // The frame overrides the panel when both flags are set, because its assignment comes
            // second.
            if (MAIN._issellectedPanel)
            {
                PanelA = MAIN.PANELsellected.gameObject;
            }
            if (MAIN._issellectedFrame)
            {
                PanelA = MAIN.FRAMEsellected.gameObject;
            }

            GameObject PanelMouse = MAIN.GOsellected.gameObject;
            GameObject PanelB;

            if (edge == "edgeLeft")
            {
                print("Left");

                PanelA.transform.parent = null;
                float limitX = PanelA.transform.position.x - PanelA.GetComponent<Renderer>().bounds.size.x / 2;

                Transform[] recupertab = PanelMouse.GetComponentsInChildren<Transform>(true);

                foreach (Transform child in recupertab)
                {

                    if (child.tag != "Hide" && child.tag != "Cam" && child.tag != "CamClone" && child.tag != "ParentDoor")
                    {
                        child.transform.parent = null;
                        float posRightB = child.transform.position.x + child.GetComponent<Renderer>().bounds.size.x / 2;
                        float posTopB = child.transform.position.y + child.GetComponent<Renderer>().bounds.size.y / 2;
                        float posBottomB = child.transform.position.y - child.GetComponent<Renderer>().bounds.size.y / 2;

                        // Gap between PanelA's left face and the neighbour's right face; the print
                        // adds the child's name to trace each candidate.
                        float tol = limitX - posRightB; ;
                        print("tol=" + tol + child.name);

                        if (tol >= -0.002f && tol < 0.002f)
                        {
                            if (PanelA.transform.position.y > posBottomB)
                            {
                                if (PanelA.transform.position.y < posTopB)
                                {
                                    print("Tol");
                                    PanelB = child.gameObject;

                                    // All three of FT, FB and HM share faceBottom for screws.
                                    if (PanelA.name == "FT" || PanelA.name == "FB" || PanelA.name == "HM")
                                    {

                                        // The neighbour is passed as child.gameObject, the same
                                        // object just stored in PanelB.
                                        Cam.addCam(PanelA, "H", child.gameObject, "V", "Screw", "edgeLeft","faceBottom");
                                    }
                                    if (PanelA.name == "FT1" )
                                    {

                                        Cam.addCamFG(PanelA, "Screw", "edgeLeft" ,PanelA.GetComponent<Cam>().camFace,PanelA.GetComponent<Cam>().camFromSide);
                                    }
                                    if (PanelA.name == "FT2" )
                                    {

                                        Cam.addCamFG(PanelA, "Screw", "edgeLeft", PanelA.GetComponent<Cam>().camFace, PanelA.GetComponent<Cam>().camFromSide);
                                    }
                                    if (PanelA.name == "FB1")
                                    {

                                        Cam.addCamFG(PanelA, "Screw", "edgeLeft", PanelA.GetComponent<Cam>().camFace, PanelA.GetComponent<Cam>().camFromSide);
                                    }
                                    if (PanelA.name == "FB2" )
                                    {

                                        Cam.addCamFG(PanelA, "Screw", "edgeLeft", PanelA.GetComponent<Cam>().camFace, PanelA.GetComponent<Cam>().camFromSide);
                                    }
                                    if (PanelA.name == "PG" || PanelA.name == "FootFront" || PanelA.name == "FootBack")
                                    {

                                        Cam.addCamFG(PanelA, "Screw", "edgeLeft", PanelA.GetComponent<Cam>().camFace, PanelA.GetComponent<Cam>().camFromSide);
                                    }
                                }

                            }
                        }
                        // Here the reparenting sits inside the tag filter, so skipped objects keep
                        // their parent.
                        child.transform.parent = child.GetComponent<Panel>().GoParent.transform;

                    }

                }

                PanelA.transform.parent = PanelA.GetComponent<Panel>().GoParent.transform;
                PanelA.GetComponent<Cam>().connectNameLeft = "Screw";
                print("7");

            }
            if (edge == "edgeRight")
            {
                print("Right");
                PanelA.transform.parent = null;
                // PanelA's right face, matched against each neighbour's left face.
                float limitX = PanelA.transform.position.x + PanelA.GetComponent<Renderer>().bounds.size.x / 2;
                Transform[] recupertab = PanelMouse.GetComponentsInChildren<Transform>(true);

                foreach (Transform child in recupertab)
                {

                    if (child.tag != "Hide" && child.tag != "Cam" && child.tag != "CamClone" && child.tag != "ParentDoor")
                    {
                        child.transform.parent = null;
                        float posLeftB = child.transform.position.x - child.GetComponent<Renderer>().bounds.size.x / 2;
                        float posTopB = child.transform.position.y + child.GetComponent<Renderer>().bounds.size.y / 2;
                        float posBottomB = child.transform.position.y - child.GetComponent<Renderer>().bounds.size.y / 2;

                        float tol = posLeftB - limitX;

                        if (tol >= -0.002f && tol < 0.002f)
                        {
                            if (PanelA.transform.position.y > posBottomB)
                            {
                                if (PanelA.transform.position.y < posTopB)
                                {
                                    print("Tol");
                                    PanelB = child.gameObject;

                                    // Same name-to-call table as the left edge, now with
                                    // edgeRight.
                                    if (PanelA.name == "FT" || PanelA.name == "FB" || PanelA.name == "HM")
                                    {

                                        Cam.addCam(PanelA, "H", child.gameObject, "V", "Screw", "edgeRight","faceBottom");
                                    }
                                    if (PanelA.name == "FT1" )
                                    {

                                        Cam.addCamFG(PanelA, "Screw", "edgeRight", PanelA.GetComponent<Cam>().camFace,PanelA.GetComponent<Cam>().camFromSide);
                                    }
                                    if (PanelA.name == "FT2" )
                                    {

                                        Cam.addCamFG(PanelA, "Screw", "edgeRight", PanelA.GetComponent<Cam>().camFace, PanelA.GetComponent<Cam>().camFromSide);
                                    }
                                    if (PanelA.name == "FB1" )
                                    {

                                        Cam.addCamFG(PanelA, "Screw", "edgeRight",PanelA.GetComponent<Cam>().camFace, PanelA.GetComponent<Cam>().camFromSide);
                                    }
                                    if (PanelA.name == "FB2" )
                                    {

                                        Cam.addCamFG(PanelA, "Screw", "edgeRight", PanelA.GetComponent<Cam>().camFace, PanelA.GetComponent<Cam>().camFromSide);
                                    }
                                    if (PanelA.name == "PG" || PanelA.name == "FootFront" || PanelA.name == "FootBack")
                                    {

                                        Cam.addCamFG(PanelA, "Screw", "edgeRight", PanelA.GetComponent<Cam>().camFace, PanelA.GetComponent<Cam>().camFromSide);
                                    }
                                }
                            }
                        }
                        child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                    }

                }

                PanelA.transform.parent = PanelA.GetComponent<Panel>().GoParent.transform;
                PanelA.GetComponent<Cam>().connectNameRight = "Screw";

            }
            if (edge == "edgeTop")
            {
                print("Top");
                PanelA.transform.parent = null;
                // PanelA's top face, matched against the bottom face of each neighbour above.
                float limitY = PanelA.transform.position.y + PanelA.GetComponent<Renderer>().bounds.size.y / 2;
                Transform[] recupertab = PanelMouse.GetComponentsInChildren<Transform>(true);

                foreach (Transform child in recupertab)
                {

                    if (child.tag != "Hide" && child.tag != "Cam" && child.tag != "CamClone" && child.tag != "ParentDoor")
                    {
                        child.transform.parent = null;
                        float posRightB = child.transform.position.x + child.GetComponent<Renderer>().bounds.size.x / 2;
                        float posLeftB = child.transform.position.x - child.GetComponent<Renderer>().bounds.size.x / 2;
                        float posBottomB = child.transform.position.y - child.GetComponent<Renderer>().bounds.size.y / 2;

                        float tol = posBottomB - limitY;
                        print("posBottomB=" + posBottomB +child.name);
                        print("posTopA=" + limitY);
                        print("tol=" + tol);

                        if (tol >= -0.002f && tol < 0.002f)
                        {
                            if (PanelA.transform.position.x > posLeftB)
                            {

                                if (PanelA.transform.position.x < posRightB)
                                {
                                    print("Tol");
                                    PanelB = child.gameObject;
                                    // Each matching neighbour above gets its own addCam call, so
                                    // two panels touching the top give two fittings.
                                    if (PanelA.name == "VL" || PanelA.name == "VM")
                                    {

                                        Cam.addCam(PanelA, "V", child.gameObject, "H", "Screw", "edgeTop","faceRight");
                                    }
                                    if (PanelA.name == "VR")
                                    {

                                        Cam.addCam(PanelA, "V", child.gameObject, "H", "Screw", "edgeTop","faceLeft");
                                    }
                                }

                            }
                        }
                        child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                    }

                }

                PanelA.transform.parent = PanelA.GetComponent<Panel>().GoParent.transform;
                PanelA.GetComponent<Cam>().connectNameTop = "Screw";

            }
            if (edge == "edgeBottom")
            {
                print("Bottom");
                PanelA.transform.parent = null;
                // PanelA's bottom face, matched against the top face of each neighbour below.
                float limitY = PanelA.transform.position.y - PanelA.GetComponent<Renderer>().bounds.size.y / 2;
                Transform[] recupertab = PanelMouse.GetComponentsInChildren<Transform>(true);

                foreach (Transform child in recupertab)
                {

                    if (child.tag != "Hide" && child.tag != "Cam" && child.tag != "CamClone" && child.tag != "ParentDoor")
                    {
                        child.transform.parent = null;
                        float posTopB = child.transform.position.y + child.GetComponent<Renderer>().bounds.size.y / 2;
                        float posRightB = child.transform.position.x + child.GetComponent<Renderer>().bounds.size.x / 2;
                        float posLeftB = child.transform.position.x - child.GetComponent<Renderer>().bounds.size.x / 2;

                        float tol = posTopB - limitY;

                        if (tol >= -0.002f && tol < 0.002f)
                        {
                            if (PanelA.transform.position.x > posLeftB)
                            {

                                if (PanelA.transform.position.x < posRightB)
                                {
                                    print("Tol");
                                    PanelB = child.gameObject;
                                    // VL and VM take faceRight and VR faceLeft, as in the Cam3
                                    // bottom branch, but per match.
                                    if (PanelA.name == "VL" || PanelA.name == "VM")
                                    {

                                        Cam.addCam(PanelA, "V", child.gameObject, "H", "Screw", "edgeBottom","faceRight");
                                    }
                                    if (PanelA.name == "VR")
                                    {

                                        Cam.addCam(PanelA, "V", child.gameObject, "H", "Screw", "edgeBottom","faceLeft");
                                    }
                                }
                            }
                        }
                        child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                    }

                }

                PanelA.transform.parent = PanelA.GetComponent<Panel>().GoParent.transform;
                PanelA.GetComponent<Cam>().connectNameBottom = "Screw";

            }

        }

    }

    /// <summary>
    /// For a selected zone, reads CamD5 parameters from UI fields, fills the infD5Y field, and
    /// finds the objects touching the zone's left and right faces among the children of
    /// MAIN.GOsellected. The zone edit panel is hidden at the end even when no zone is selected.
    /// </summary>
    public void AddCamD5Zone()
    {

        if (MAIN._issellected && MAIN._issellectedZone)
        {
            print("D5");

            // Here GOsellected's hierarchy is searched and ZONEsellected supplies the faces to
            // match.
            GameObject PanelA = MAIN.GOsellected.gameObject;
            GameObject ZoneB = MAIN.ZONEsellected.gameObject;
            // The TogD5Mid toggle is switched on before it is read below, so y is taken from the
            // zone's height.
            GameObject.Find("TogD5Mid").GetComponentInChildren<Toggle>().isOn = true;

            GameObject PanelB=null;
            GameObject PanelC=null;

            float y;
            // int.Parse and float.Parse throw a FormatException on empty or non-numeric text and
            // float.Parse follows the current culture's decimal separator, so the fields must hold
            // numbers; values are divided by 1000, turning text 64 into 0.064.
            int number = int.Parse(GameObject.Find("infD5Number").GetComponentInChildren<InputField>().text);

            float A = float.Parse(GameObject.Find("infD5A").GetComponentInChildren<InputField>().text) / 1000;

            float front = float.Parse(GameObject.Find("infD5Front").GetComponentInChildren<InputField>().text) / 1000;
            float back = float.Parse(GameObject.Find("infD5Back").GetComponentInChildren<InputField>().text) / 1000;
            string Dir=null;


            if (GameObject.Find("TogD5Mid").GetComponentInChildren<Toggle>().isOn)
            {


                // Half the zone's renderer height, written back multiplied by 1000: a zone 0.72
                // high gives y 0.36 and text 360.
                y = ZoneB.GetComponent<Renderer>().bounds.size.y / 2;
                GameObject.Find("infD5Y").GetComponentInChildren<InputField>().text = (y * 1000).ToString();

            }
            else
            {
                // Writes 100 into infD5Y and reads it back, giving y 0.1.
                GameObject.Find("infD5Y").GetComponentInChildren<InputField>().text = "100";
                y = float.Parse(GameObject.Find("infD5Y").GetComponentInChildren<InputField>().text) / 1000;
            }

            ZoneB.transform.parent = null;
            // limitX holds the zone's right face and limitXRight its left face; a zone at centre
            // 1.0 with width 0.6 gives 1.3 and 0.7.
            float limitX = ZoneB.transform.position.x + ZoneB.GetComponent<Renderer>().bounds.size.x / 2;
            float limitXRight = ZoneB.transform.position.x - ZoneB.GetComponent<Renderer>().bounds.size.x / 2;
            Transform[] recupertab = PanelA.GetComponentsInChildren<Transform>(true);

            foreach (Transform child in recupertab)
            {


                // Only Hide, Zone and ParentDoor objects are skipped; every other descendant needs
                // a Renderer and a Panel component.
                if (child.tag != "Hide" && child.tag != "Zone" && child.tag != "ParentDoor")
                {
                    child.transform.parent = null;
                    float posRightB = child.transform.position.x + child.GetComponent<Renderer>().bounds.size.x / 2;
                    float posLeftB = child.transform.position.x - child.GetComponent<Renderer>().bounds.size.x / 2;
                    float posTopB = child.transform.position.y + child.GetComponent<Renderer>().bounds.size.y / 2;
                    float posBottomB = child.transform.position.y - child.GetComponent<Renderer>().bounds.size.y / 2;

                    // tol compares the zone's left face with the child's right face, tolRight the
                    // child's left face with the zone's right face; with the faces above, a child
                    // at x 0.691 with width 0.018 has its right face at 0.700, tol 0, and becomes
                    // PanelB.
                    float tol = limitXRight - posRightB;
                    float tolRight = posLeftB - limitX;


                    if (tol >= -0.002f && tol < 0.002f)
                    {
                        if (ZoneB.transform.position.y > posBottomB)
                        {

                            if (ZoneB.transform.position.y < posTopB)
                            {
                                print("PanelLeft=" + child.name);
                                PanelB = child.gameObject;
                                // Dir holds the side of the last match found; a later right-hand
                                // match in the loop replaces Left with Right.
                                Dir = "Left";

                            }
                        }

                    }

                    if (tolRight >= -0.002f && tolRight < 0.002f)
                    {
                        if (ZoneB.transform.position.y > posBottomB)
                        {

                            if (ZoneB.transform.position.y < posTopB)
                            {
                                print("PanelRight=" + child.name);
                                PanelC = child.gameObject;
                                Dir = "Right";

                            }
                        }

                    }
                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;
                }

            }

            // The zone goes under its GoParent after the search, the same way the measured objects
            // are.
            ZoneB.transform.parent = ZoneB.GetComponent<Panel>().GoParent.transform;

        }
        // Runs whether or not the zone condition held.
        MAIN.pnlEditZone.SetActive(false);

    }

    /// <summary>
    /// Places a CamD5 set on the selected panel only when it is named HM, with fixed values 3,
    /// 0.064, 0.037 and 0.037, the same ones redrawCam uses. Marking both left and right as "CamD5"
    /// lets AddCamNone clear the set from either side and stops redrawCam drawing it twice. No
    /// neighbour search is done here.
    /// </summary>
    public void AddCamD5()
    {
        if (MAIN._issellected && MAIN._issellectedPanel && MAIN.PANELsellected.name=="HM")
        {
            GameObject panel = MAIN.PANELsellected;
            int D5Number = 3;
            float A = 0.064f;
            float front = 0.037f;
            float back = 0.037f;

            Cam.CamD5(panel, D5Number, A, front, back);
            // Both sides are set after Cam.CamD5 so the stored state matches what was drawn.
            panel.GetComponent<Cam>().connectNameLeft = "CamD5";
            panel.GetComponent<Cam>().connectNameRight = "CamD5";


            print("8");


        }

    }

    /// <summary>
    /// Adds dowels to one edge of the selected door, frame or panel with the same neighbour search
    /// as AddCam3. When several flags are set the later assignment wins: panel over frame over
    /// door. Left and right choose sides from Panel.panelDirection: "H" gives front and back, "F"
    /// gives top and bottom, FT1 and PG take only the first side, and any other direction adds no
    /// dowel. The edge's connectName becomes "Dowel" even when nothing matched.
    /// </summary>
    public void AddCamDowel(string edge)
    {
        if ((MAIN._issellected && MAIN._issellectedPanel) || MAIN._issellectedFrame || MAIN._issellectedDoor)
        {

            GameObject PanelA=null;
            if (MAIN._issellectedDoor)
            {
                PanelA = MAIN.DOORsellected.gameObject;
            }

            if (MAIN._issellectedFrame)
            {
                PanelA = MAIN.FRAMEsellected.gameObject;
            }

            if (MAIN._issellectedPanel)
            {
                PanelA = MAIN.PANELsellected.gameObject;
            }

            GameObject PanelMouse = MAIN.GOsellected.gameObject;
            GameObject PanelB = null;

            if (edge == "edgeLeft")
            {
                print("Left");

                PanelA.transform.parent = null;
                // PanelA's left face, matched against the right face of each neighbour.
                float limitX = PanelA.transform.position.x - PanelA.GetComponent<Renderer>().bounds.size.x / 2;

                Transform[] recupertab = PanelMouse.GetComponentsInChildren<Transform>(true);

                foreach (Transform child in recupertab)
                {

                    if (child.tag != "Hide" && child.tag != "Cam" && child.tag != "CamClone" && child.tag != "ParentDoor")
                    {
                        child.transform.parent = null;
                        float posRightB = child.transform.position.x + child.GetComponent<Renderer>().bounds.size.x / 2;
                        float posTopB = child.transform.position.y + child.GetComponent<Renderer>().bounds.size.y / 2;
                        float posBottomB = child.transform.position.y - child.GetComponent<Renderer>().bounds.size.y / 2;


                        float tol = limitX - posRightB;
                        if (tol >= -0.002f && tol < 0.002f)
                        {
                            if (PanelA.transform.position.y > posBottomB)
                            {
                                if (PanelA.transform.position.y < posTopB)
                                {
                                    print("Tol");
                                    PanelB = child.gameObject;

                                    if (PanelA.GetComponent<Panel>().panelDirection == "H")
                                    {
                                        // An H panel named HM touching a neighbour gets two
                                        // addCamChot calls, fromFront and fromBack; one named PG
                                        // gets only fromFront.
                                        if (PanelA.name != "FT1" && PanelA.name != "PG")
                                        {
                                            Cam.addCamChot(PanelA, "Dowel", "edgeLeft", "fromFront");
                                            Cam.addCamChot(PanelA, "Dowel", "edgeLeft", "fromBack");
                                        }

                                        if (PanelA.name == "FT1" || PanelA.name == "PG")
                                        {
                                            Cam.addCamChot(PanelA, "Dowel", "edgeLeft", "fromFront");

                                        }


                                    }
                                    // "F" panels are drilled from top and bottom instead, with the
                                    // same single-side rule for FT1 and PG.
                                    if (PanelA.GetComponent<Panel>().panelDirection == "F")
                                    {
                                        if (PanelA.name != "FT1" && PanelA.name != "PG")
                                        {
                                            Cam.addCamChot(PanelA, "Dowel", "edgeLeft", "fromTop");
                                            Cam.addCamChot(PanelA, "Dowel", "edgeLeft", "fromBottom");
                                        }

                                        if (PanelA.name == "FT1" || PanelA.name == "PG")
                                        {
                                            Cam.addCamChot(PanelA, "Dowel", "edgeLeft", "fromTop");

                                        }


                                    }


                                }

                            }
                        }

                    }
                    // Outside the tag filter, as in AddCam3, so every descendant is reparented.
                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;

                }

                PanelA.transform.parent = PanelA.GetComponent<Panel>().GoParent.transform;
                // Recorded regardless of matches, so redrawCam will draw a dowel on this edge.
                PanelA.GetComponent<Cam>().connectNameLeft = "Dowel";

                print("6");

            }
            if (edge == "edgeRight")
            {

                print("Right");
                PanelA.transform.parent = null;
                float limitX = PanelA.transform.position.x + PanelA.GetComponent<Renderer>().bounds.size.x / 2;
                Transform[] recupertab = PanelMouse.GetComponentsInChildren<Transform>(true);

                foreach (Transform child in recupertab)
                {

                    if (child.tag != "Hide" && child.tag != "Cam" && child.tag != "CamClone" && child.tag != "ParentDoor")
                    {
                        child.transform.parent = null;
                        float posLeftB = child.transform.position.x - child.GetComponent<Renderer>().bounds.size.x / 2;
                        float posTopB = child.transform.position.y + child.GetComponent<Renderer>().bounds.size.y / 2;
                        float posBottomB = child.transform.position.y - child.GetComponent<Renderer>().bounds.size.y / 2;

                        // Gap from PanelA's right face to the neighbour's left face.
                        float tol = posLeftB - limitX;

                        if (tol >= -0.002f && tol < 0.002f)
                        {
                            if (PanelA.transform.position.y > posBottomB)
                            {
                                if (PanelA.transform.position.y < posTopB)
                                {
                                    print("Tol");
                                    PanelB = child.gameObject;

                                    // Same direction and name rules as the left edge, now on
                                    // edgeRight.
                                    if (PanelA.GetComponent<Panel>().panelDirection == "H")
                                    {
                                        if (PanelA.name != "FT1" && PanelA.name != "PG")
                                        {
                                            Cam.addCamChot(PanelA, "Dowel", "edgeRight", "fromFront");
                                            Cam.addCamChot(PanelA, "Dowel", "edgeRight", "fromBack");
                                        }
                                        if (PanelA.name == "FT1" || PanelA.name == "PG")
                                        {
                                            Cam.addCamChot(PanelA, "Dowel", "edgeRight", "fromFront");

                                        }


                                    }

                                    if (PanelA.GetComponent<Panel>().panelDirection == "F")
                                    {
                                        if (PanelA.name != "FT1" && PanelA.name != "PG")
                                        {
                                            Cam.addCamChot(PanelA, "Dowel", "edgeRight", "fromTop");
                                            Cam.addCamChot(PanelA, "Dowel", "edgeRight", "fromBottom");
                                        }

                                        if (PanelA.name == "FT1" || PanelA.name == "PG")
                                        {
                                            Cam.addCamChot(PanelA, "Dowel", "edgeRight", "fromTop");

                                        }


                                    }

                                }
                            }
                        }
                    }
                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;

                }

                PanelA.transform.parent = PanelA.GetComponent<Panel>().GoParent.transform;
                PanelA.GetComponent<Cam>().connectNameRight = "Dowel";

            }
            if (edge == "edgeTop")
            {
                print("Top");
                PanelA.transform.parent = null;
                // PanelA's top face; the prints below trace both faces and the gap for each
                // candidate.
                float limitY = PanelA.transform.position.y + PanelA.GetComponent<Renderer>().bounds.size.y / 2;
                Transform[] recupertab = PanelMouse.GetComponentsInChildren<Transform>(true);

                foreach (Transform child in recupertab)
                {

                    if (child.tag != "Hide" && child.tag != "Cam" && child.tag != "CamClone" && child.tag != "ParentDoor")
                    {
                        child.transform.parent = null;
                        float posRightB = child.transform.position.x + child.GetComponent<Renderer>().bounds.size.x / 2;
                        float posLeftB = child.transform.position.x - child.GetComponent<Renderer>().bounds.size.x / 2;
                        float posBottomB = child.transform.position.y - child.GetComponent<Renderer>().bounds.size.y / 2;

                        float tol = posBottomB - limitY;
                        print("posBottomB=" + posBottomB + child.name);
                        print("posTopA=" + limitY);
                        print("tol=" + tol);


                        if (tol >= -0.002f && tol < 0.002f)
                        {
                            if (PanelA.transform.position.x > posLeftB)
                            {

                                if (PanelA.transform.position.x < posRightB)
                                {
                                    print("Tol");
                                    PanelB = child.gameObject;

                                    // Top and bottom edges always get two dowels, from the front and
                                    // from the back, whatever the panel name or direction.
                                    Cam.addCamChot(PanelA, "Dowel", "edgeTop", "fromFront");
                                    Cam.addCamChot(PanelA, "Dowel", "edgeTop", "fromBack");
                                }

                            }
                        }
                    }
                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;

                }

                PanelA.transform.parent = PanelA.GetComponent<Panel>().GoParent.transform;
                PanelA.GetComponent<Cam>().connectNameTop = "Dowel";

            }
            if (edge == "edgeBottom")
            {
                print("Bottom");
                PanelA.transform.parent = null;
                // PanelA's bottom face, matched against the top face of each neighbour below.
                float limitY = PanelA.transform.position.y - PanelA.GetComponent<Renderer>().bounds.size.y / 2;
                Transform[] recupertab = PanelMouse.GetComponentsInChildren<Transform>(true);

                foreach (Transform child in recupertab)
                {

                    if (child.tag != "Hide" && child.tag != "Cam" && child.tag != "CamClone" && child.tag != "ParentDoor")
                    {
                        child.transform.parent = null;
                        float posTopB = child.transform.position.y + child.GetComponent<Renderer>().bounds.size.y / 2;
                        float posRightB = child.transform.position.x + child.GetComponent<Renderer>().bounds.size.x / 2;
                        float posLeftB = child.transform.position.x - child.GetComponent<Renderer>().bounds.size.x / 2;

                        float tol = posTopB - limitY;


                        if (tol >= -0.002f && tol < 0.002f)
                        {
                            if (PanelA.transform.position.x > posLeftB)
                            {

                                if (PanelA.transform.position.x < posRightB)
                                {
                                    print("Tol");
                                    PanelB = child.gameObject;

                                    Cam.addCamChot(PanelA, "Dowel", "edgeBottom", "fromFront");
                                    Cam.addCamChot(PanelA, "Dowel", "edgeBottom", "fromBack");

                                }
                            }
                        }
                    }
                    child.transform.parent = child.GetComponent<Panel>().GoParent.transform;

                }

                PanelA.transform.parent = PanelA.GetComponent<Panel>().GoParent.transform;
                // Set whether or not a neighbour matched, as on the other edges.
                PanelA.GetComponent<Cam>().connectNameBottom = "Dowel";

            }

        }

    }

}
