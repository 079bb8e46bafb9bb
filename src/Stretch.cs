/*
 * Implements a two-pick edge stretch. The first Left, Right, Top or Bottom call stores the picked
 * object and the x or y of that edge in static fields. A later call, made with the static start
 * flag set, measures the matching edge of a second object and resizes or moves the first so its
 * edge lands there. All state is static, so starting with one side and finishing with another
 * (Right, then Left) measures the two objects on different edges. Sizes and offsets are passed on
 * as text at a thousand times scene units, or applied directly by StretchPinW and StretchPinH.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Only static fields carry a pending stretch between calls, so every Stretch instance in the scene
/// reads and changes the same pick.
/// </summary>
public class Stretch : MonoBehaviour {
    /// <summary>
    /// Tested by every side method and by StretchPinW and StretchPinH to tell a finishing call from
    /// a starting one. Nothing in this class sets it true. Several door and panel branches set it
    /// back to false after applying a stretch.
    /// </summary>
    public static bool start;
    public static bool _isStretchDoor;
    /// <summary>
    /// Point on the chosen edge of the start object. For Left and Right, x is the center plus or
    /// minus half the renderer's world width. For Top and Bottom, y is shifted by half the world
    /// height. The other two coordinates are the object's center.
    /// </summary>
    public static Vector3 pointStartStr;
    /// <summary>
    /// Edge point of the destination, taken on the finishing call. Its edge is the one named by the
    /// method called, which may differ from the edge stored for the start.
    /// </summary>
    public static Vector3 pointDestinationStr;
    /// <summary>
    /// Object being stretched. It is kept across calls, so it still holds the previous pick when a
    /// new stretch begins. The "PG" checks in Top and Bottom read it before any new pick is stored.
    /// </summary>
    public static GameObject GoStartStr;
    /// <summary>
    /// Object whose edge is the target. In several branches it is assigned only when a selection
    /// flag is set, so otherwise it keeps the value left by an earlier call.
    /// </summary>
    public static GameObject GoDestinationStr;
    /// <summary>
    /// Edge ("Left", "Right", "Top" or "Bottom") stored by the first pick. Each finishing branch is
    /// chosen by comparing against it. Some branches set it to null after applying, so a later
    /// check in the same call no longer matches.
    /// </summary>
    public static string startSide;
    /// <summary>
    /// Edge name of the destination. It is written on each finish to the side of the method called,
    /// and nothing in this class reads it.
    /// </summary>
    public static string destinationSide;

    // Start is called before the first frame update
    void Start () {
    }
    
    /// <summary>
    /// False means the next side call is a first pick. That pick sets it true, so later calls skip
    /// the start-capture blocks and keep the stored start object and edge. No method in this class
    /// sets it back to false.
    /// </summary>
    public static bool _isStretch = false;

    /// <summary>
    /// Flips MAIN.pnlStretch and MAIN.stretchOn together. The else-if matches whenever the first
    /// test fails, so each call toggles both and keeps the panel's active state equal to the flag.
    /// </summary>
    public void StretchOnOff () {
        if (!MAIN.stretchOn) {
            MAIN.pnlStretch.SetActive (true);
            MAIN.stretchOn = true;
        } else if (MAIN.stretchOn) {
            MAIN.pnlStretch.SetActive (false);
            MAIN.stretchOn = false;
        }
    }

    /// <summary>
    /// Left-edge pick. With no door selected, it captures the start if none is pending. Then, when
    /// start is set and the start object is not named "HM", it finishes against the destination's
    /// left edge and returns. Door selections have their own block. An "HM" start is finished in
    /// the panel section at the end.
    /// </summary>
    public void Left () {

        ////SAVE STACK
        gameObject.AddComponent<UndoRedo> ().SaveStackUndo ();
        // These three snap flags are cleared on every side call, first pick and finish alike,
        // before any edge is measured.
        Osnap.startOsnapStretch = false;
        Osnap._isOsnapStretch = false;
        MAIN._issellectedOsnap = false;

        // Non-door path. Unlike Right, Top and Bottom, this test does not exclude a selected
        // panel, so a panel selection also enters here.
        if (!MAIN._issellectedDoor) {
            #region SELECT LEFT START
            // First pick only: remembers MAIN.GOsellected and its left edge. For example, an
            // object at x = 1.0 with world width 0.6 gives pointStartStr.x = 0.7.
            if (!_isStretch) {

                _isStretch = true;
                startSide = "Left";
                GoStartStr = MAIN.GOsellected;

                print("GoStartStr-Left start");

                pointStartStr = new Vector3 ((GoStartStr.transform.position.x - GoStartStr.GetComponent<Renderer>().bounds.size.x / 2), GoStartStr.transform.position.y, GoStartStr.transform.position.z);

                if (start) {
                    Debug.Log ("(start==true");
                }
                if (!start) {
                    Debug.Log ("(start==false");
                }
            }
            #endregion
            // Finishing step for every start except an object named "HM". That case falls through
            // to the section at the end of this method.
            if (start && GoStartStr.name!="HM") {
                #region SELECT LEFT FINISH
                // With a frame other than "P" selected, the destination is the currently selected
                // object when the start's Panel.GoParent is a "ParentModul" not named "P", and
                // otherwise the frame. The test below can still replace this choice, because the
                // later assignment wins.
                if (MAIN._issellectedFrame == true && MAIN.FRAMEsellected.name != "P") {
                    if (GoStartStr.GetComponent<Panel> ().GoParent.tag == "ParentModul" && GoStartStr.GetComponent<Panel> ().GoParent.name != "P") {
                        GoDestinationStr = MAIN.GOsellected;
                        print ("GoDestinationStr= MAIN.GOsellected");
                    }
				else {
						GoDestinationStr = MAIN.FRAMEsellected;
						print ("GoDestinationStr= MAIN.FRAMEsellected");
					}
                }
                // A selected object whose parent is named "P" becomes the destination, replacing
                // any frame chosen above.
                if (MAIN._issellected == true && MAIN.GOsellected.transform.parent.name == "P") {

                    GoDestinationStr = MAIN.GOsellected;
					print ("GoDestinationStr=P");
                }
                destinationSide = "Left";
                // Left edge of the destination, measured the same way as the start's edge on the
                // first pick. Every ax below is the start's stored edge minus this x.
                pointDestinationStr = new Vector3 ((GoDestinationStr.transform.position.x - GoDestinationStr.GetComponent<Renderer>().bounds.size.x / 2), GoDestinationStr.transform.position.y, GoDestinationStr.transform.position.z);
				print ("GoStartStr.x=" + GoStartStr.transform.position.x);
				print ("GoDestinationStr.x=" + GoDestinationStr.transform.position.x);
                // Chooses the case by comparing centers, not edges. Both cases end in return, so
                // the door and "HM" sections further down do not run on the same click.
                if (GoStartStr.transform.position.x <= GoDestinationStr.transform.position.x) {
					print ("GoStartStr.x<GoDestinationStr.x");
					// Start taken on its right edge by a first call to Right: ax = startRight -
					// destLeft. StretchPinW(-ax) keeps the left edge and moves the right edge by
					// -ax, which puts it exactly on the destination's left edge, so no move is
					// needed.
					if (startSide == "Right") {
                        float ax = pointStartStr.x - pointDestinationStr.x;
                        print ("aX=" + ax);
                        // bx is the new panelW times 1000 (panelW - ax). Only the ChangeTempW path
                        // below uses it.
                        float bx = (GoStartStr.GetComponent<Panel> ().panelW - ax) * 1000;
                        string sym = bx.ToString ();
                        // Resized directly only when the parent is named "P" and panelDirection is
                        // not "V". StretchPinW repeats the direction test.
                        if (GoStartStr.transform.parent.name == "P" && GoStartStr.GetComponent<Panel> ().panelDirection != "V") {
							print ("Start1 stret P");
                            StretchPinW (-ax);
                        }
                        // Objects under a "ParentModul" parent not named "P" get the new width as
                        // text through ChangeTempW. MAIN.GOsellected is pointed at the start
                        // object first, before that call.
                        if (GoStartStr.transform.parent.tag == "ParentModul" && GoStartStr.transform.parent.name != "P") {
                            MAIN.GOsellected = GoStartStr;
                            GoStartStr.AddComponent<ChangeTempW> ().ChangeTemplateModulW (sym);
                        }
                    }
                    // Left edge to left edge. It applies only when the start's right edge (left
                    // edge plus width) lies past the destination's left edge. That is exactly when
                    // the new width, right edge minus destination left, is above zero.
                    if (startSide == "Left") {

                        if (pointStartStr.x + GoStartStr.GetComponent<Renderer>().bounds.size.x > pointDestinationStr.x) {
							
                            // Worked case: start at x = 1.0 with width 0.6 (left edge 0.7) and
                            // destination left edge 1.0 give ax = -0.3. StretchPinW(-0.3) makes
                            // the width 0.3 and the center 0.85. The shift by -ax below takes the
                            // center to 1.15, so the object spans 1.0 to 1.3 and its right edge
                            // has not moved.
                            float ax = pointStartStr.x - pointDestinationStr.x;
							print ("aX=" + ax);
							// New width in thousandths, panelW + ax. If panelW holds 0.6 and ax is
							// -0.3, this is about 300.
							float bx = (GoStartStr.GetComponent<Panel> ().panelW + ax) * 1000;
							string sym = bx.ToString ();
                            if (GoStartStr.transform.parent.name == "P" && GoStartStr.GetComponent<Panel> ().panelDirection != "V") {
								print ("Start1 stret P");
                                StretchPinW (ax);
                                GoStartStr.transform.position = new Vector3 ((GoStartStr.transform.position.x - ax), GoStartStr.transform.position.y, GoStartStr.transform.position.z);
                            }
                            if (GoStartStr.transform.parent.tag == "ParentModul" && GoStartStr.transform.parent.name != "P") {
                                MAIN.GOsellected = GoStartStr;
                                GoStartStr.AddComponent<ChangeTempW> ().ChangeTemplateModulW (sym);
                                // Same shift by -ax as in the "P" case, applied after the width
                                // text has been handed to ChangeTempW, so the left edge ends on
                                // the destination's edge.
                                GoStartStr.transform.position = new Vector3 ((GoStartStr.transform.position.x - ax), GoStartStr.transform.position.y, GoStartStr.transform.position.z);
                            }
                        }
                    }
                    return;
                } else if (GoStartStr.transform.position.x > GoDestinationStr.transform.position.x) {
					print ("GoStartStr.x>GoDestinationStr.x");
					// Start center right of the destination, left-edge start: ax = startLeft -
					// destLeft, which is positive when the destination edge lies further left.
					// StretchPinW(ax) pushes the right edge out by ax, and the shift by -ax then
					// moves the whole object left, leaving the left edge on the destination and
					// the right edge where it began.
					if (startSide == "Left") {
                        float ax = pointStartStr.x - pointDestinationStr.x;
                        // This branch builds bx from localScale.x rather than panelW or the
                        // renderer bounds.
                        float bx = ((GoStartStr.transform.localScale.x + ax) * 1000);
						string sym = bx.ToString ();
                        if (GoStartStr.transform.parent.name == "P" && GoStartStr.GetComponent<Panel> ().panelDirection != "V") {
							print ("Start2 stret P");
                            StretchPinW (ax);
                            GoStartStr.transform.position = new Vector3 ((GoStartStr.transform.position.x - ax), GoStartStr.transform.position.y, GoStartStr.transform.position.z);
                        }
                        if (GoStartStr.transform.parent.tag == "ParentModul" && GoStartStr.transform.parent.name != "P") {
                            MAIN.GOsellected = GoStartStr;
                            GoStartStr.AddComponent<ChangeTempW> ().ChangeTemplateModulW (sym);
                            GoStartStr.transform.position = new Vector3 ((GoStartStr.transform.position.x - ax), GoStartStr.transform.position.y, GoStartStr.transform.position.z);

                        }
                        // An object named "HM" also receives the width text through
                        // infWchange.StretchHM, whatever its parent.
                        if (GoStartStr.name == "HM") {
                            GoStartStr.AddComponent<infWchange> ().StretchHM (sym);
                        }
                    }
                    // Right-edge start with the destination centered further left. It applies only
                    // when the start's left edge (right edge minus width) lies left of the
                    // destination's left edge, so the new width, localScale-based here, comes from
                    // width - ax. StretchPinW(-ax) moves the right edge onto the destination's
                    // left edge.
                    if (startSide == "Right") {
						if (pointStartStr.x - GoStartStr.GetComponent<Renderer>().bounds.size.x < pointDestinationStr.x) {
                            float ax = pointStartStr.x - pointDestinationStr.x;
                            float bx = ((GoStartStr.transform.localScale.x - ax) * 1000);
							string sym = bx.ToString ();
							if (GoStartStr.transform.parent.name == "P" && GoStartStr.GetComponent<Panel> ().panelDirection != "V") {
								print ("Start2 stret P");
                                StretchPinW (-ax);
                            }
                            if (GoStartStr.transform.parent.tag == "ParentModul" && GoStartStr.transform.parent.name != "P") {
                                MAIN.GOsellected = GoStartStr;
                                GoStartStr.AddComponent<ChangeTempW> ().ChangeTemplateModulW (sym);
                            }
                            if (GoStartStr.name == "HM") {
                                GoStartStr.AddComponent<infWchange> ().StretchHM (sym);
                            }
                        }
                    }
                    return;
                }
                #endregion
            }
        }
        // Door path for a left-edge pick. The start is MAIN.DOORsellected, and sizes go to
        // infWchange.StretchDoorW as text. This block does not return, so the panel section below
        // is still tested in the same call.
        if (MAIN._issellectedDoor) {
			print ("_issellectedDoor");
            #region SELECT LEFT START
            if (!_isStretch) {

                _isStretch = true;
                startSide = "Left";
                GoStartStr = MAIN.DOORsellected;
                // Door left edge: center x minus half its world width. It is logged so the stored
                // edge can be read in the console.
                pointStartStr = new Vector3 ((GoStartStr.transform.position.x - GoStartStr.GetComponent<Renderer>().bounds.size.x / 2), GoStartStr.transform.position.y, GoStartStr.transform.position.z);
                Debug.Log("pointStartStr.xLeft");
                Debug.Log(pointStartStr.x.ToString());
                if (start) {
                    Debug.Log ("(start==true");
                }
                if (!start) {
                    Debug.Log ("(start==false");
                }
            }
            #endregion
            // A selected panel outranks a selected frame as destination because it is assigned
            // later. With neither flag set, the selected door itself is used.
            if (start) {
                if (MAIN._issellectedFrame == true) {
                    GoDestinationStr = MAIN.FRAMEsellected;
                }
                if (MAIN._issellectedPanel == true) {
                    GoDestinationStr = MAIN.PANELsellected;
                }
                if (MAIN._issellectedFrame == false && MAIN._issellectedPanel == false) {
                    GoDestinationStr = MAIN.DOORsellected;
                }
                destinationSide = "Left";
                pointDestinationStr = new Vector3 ((GoDestinationStr.transform.position.x - GoDestinationStr.GetComponent<Renderer>().bounds.size.x / 2), GoDestinationStr.transform.position.y, GoDestinationStr.transform.position.z);

                if (GoStartStr.transform.position.x <= GoDestinationStr.transform.position.x) {

                    // Right-edge start against a left-edge destination: the door gets bounds width
                    // - ax, with ax = startRight - destLeft, and is not moved. Its right edge then
                    // reaches the destination's left edge, as long as the receiving component
                    // keeps the left side fixed.
                    if (startSide == "Right") {
                        float ax = pointStartStr.x - pointDestinationStr.x;
                        float bx = (GoStartStr.GetComponent<Renderer>().bounds.size.x - ax) * 1000;
                        string sym = bx.ToString ();
                        GoStartStr.AddComponent<infWchange> ().StretchDoorW (sym);
                    }

                   // Left edge to left edge: the door is shifted by -ax first, which leaves
                   // bounds.size unchanged, and is then sent width + ax. For example, width 0.8
                   // and ax = -0.2 (destination edge 0.2 further right) give 600.
                   if (startSide == "Left" ) {
                        float ax = pointStartStr.x - pointDestinationStr.x;

                        GoStartStr.transform.position = new Vector3 ((GoStartStr.transform.position.x - ax), GoStartStr.transform.position.y, GoStartStr.transform.position.z);

                        float bx = (GoStartStr.GetComponent<Renderer>().bounds.size.x + ax) * 1000;

                        string sym = bx.ToString ();
                        GoStartStr.AddComponent<infWchange> ().StretchDoorW (sym);
                        // Ends the stretch. Because startSide is now null, the x test just below
                        // cannot apply the same stretch again to the door that has just moved.
                        start = false;
                        startSide = null;
                    }
                }

                // A separate if, not an else. It sees the door after any move above, which is why
                // the branch above clears startSide.
                if (GoStartStr.transform.position.x > GoDestinationStr.transform.position.x && startSide == "Left") {
                    float ax = pointStartStr.x - pointDestinationStr.x;
                    GoStartStr.transform.position = new Vector3 ((GoStartStr.transform.position.x - ax), GoStartStr.transform.position.y, GoStartStr.transform.position.z);

                    float bx = (GoStartStr.GetComponent<Renderer>().bounds.size.x + ax) * 1000;
                   
                    string sym = bx.ToString ();
                    GoStartStr.AddComponent<infWchange> ().StretchDoorW (sym);
                }
            }
        }

        #region FOR PANEL
        if (_isStretch == false && MAIN._issellectedPanel) {
            _isStretch = true;
            startSide = "Left";
            GoStartStr = MAIN.PANELsellected;
            pointStartStr = new Vector3 ((GoStartStr.transform.position.x - GoStartStr.GetComponent<Renderer>().bounds.size.x / 2), GoStartStr.transform.position.y, GoStartStr.transform.position.z);

            // The start flag is only logged here; capturing a start does not depend on it.
            if (start) {
                Debug.Log ("(start==true");
            }
            if (!start) {
                Debug.Log ("(start==false");
            }
        }

        // Finish for a start object named "HM", which the non-door block skips. The destination is
        // the selected frame, or the selected panel if that flag is also set. With neither set,
        // GoDestinationStr keeps its previous value.
        if (start && GoStartStr.name == "HM") {
            if (MAIN._issellectedFrame == true) {
                GoDestinationStr = MAIN.FRAMEsellected;
            }
            if (MAIN._issellectedPanel == true) {
                GoDestinationStr = MAIN.PANELsellected;
            }
            destinationSide = "Left";
            pointDestinationStr = new Vector3 ((GoDestinationStr.transform.position.x - GoDestinationStr.GetComponent<Renderer>().bounds.size.x / 2), GoDestinationStr.transform.position.y, GoDestinationStr.transform.position.z);
            if (GoStartStr.transform.position.x <= GoDestinationStr.transform.position.x) {

                // Right-edge start: the width bounds - ax goes to infWchange.StretchHM, and the
                // object is not moved.
                if (startSide == "Right") {
                    float ax = pointStartStr.x - pointDestinationStr.x;
                    float bx = (GoStartStr.GetComponent<Renderer>().bounds.size.x - ax) * 1000;
                    string sym = bx.ToString ();
                    if (GoStartStr.name == "HM") {
                        GoStartStr.AddComponent<infWchange> ().StretchHM (sym);
                    }
                }

                // Left to left: shift by -ax, then send width + ax. Clearing start and startSide
                // afterwards stops the test below from acting on the moved object.
                if (startSide == "Left") {

                        float ax = pointStartStr.x - pointDestinationStr.x;

                        GoStartStr.transform.position = new Vector3 ((GoStartStr.transform.position.x - ax), GoStartStr.transform.position.y, GoStartStr.transform.position.z);

                        float bx = (GoStartStr.GetComponent<Renderer>().bounds.size.x + ax) * 1000;
                        string sym = bx.ToString ();
                        if (GoStartStr.name == "HM") {
                            GoStartStr.AddComponent<infWchange> ().StretchHM (sym);
                        }

                        start = false;
                        startSide = null;
                }
            }
            // Start centered right of the destination: same shift and width as the left-to-left
            // case, but the stretch is not ended here.
            if (GoStartStr.transform.position.x > GoDestinationStr.transform.position.x && startSide == "Left") {
                    float ax = pointStartStr.x - pointDestinationStr.x;
                    GoStartStr.transform.position = new Vector3((GoStartStr.transform.position.x - ax), GoStartStr.transform.position.y, GoStartStr.transform.position.z);

                    float bx = (GoStartStr.GetComponent<Renderer>().bounds.size.x + ax) * 1000;

                    string sym = bx.ToString ();
                    if (GoStartStr.name == "HM") {
                        GoStartStr.AddComponent<infWchange> ().StretchHM (sym);
                    }
            }
        }
        #endregion


    }
    /// <summary>
    /// Right-edge counterpart of Left, using center x plus half the world width. Here the first
    /// block excludes both doors and panels. A selected panel therefore goes through the panel
    /// section at the end, which resizes through infWchange.StretchHM.
    /// </summary>
    public void Right () {

        ////SAVE STACK
        gameObject.AddComponent<UndoRedo> ().SaveStackUndo ();
        Osnap.startOsnapStretch = false;
        Osnap._isOsnapStretch = false;
        MAIN._issellectedOsnap = false;

        if (!MAIN._issellectedDoor && !MAIN._issellectedPanel) {
            #region SELECT RIGHT START
            // First pick: for example, an object at x = 1.0 with width 0.6 gives pointStartStr.x =
            // 1.3.
            if (!_isStretch) {

                _isStretch = true;
                startSide = "Right";
                GoStartStr = MAIN.GOsellected;
                print ("GoStartStr= MAIN.GOsellected");
                pointStartStr = new Vector3 ((GoStartStr.transform.position.x + GoStartStr.GetComponent<Renderer>().bounds.size.x / 2), GoStartStr.transform.position.y, GoStartStr.transform.position.z);
				print ("P0");
            }
            #endregion
            // Finishing step. Unlike Left, an object named "HM" is also finished here, through the
            // StretchHM calls in each branch.
            if (start) {
                #region SELECT RIGHT FINISH
                // Same destination rule as Left: the frame, or the selected object under a
                // "ParentModul" start, and then any selected object whose parent is named "P"
                // replaces it.
                if (MAIN._issellectedFrame == true && MAIN.FRAMEsellected.name != "P") {
                    if (GoStartStr.GetComponent<Panel> ().GoParent.tag == "ParentModul" && GoStartStr.GetComponent<Panel> ().GoParent.name != "P") {
                        GoDestinationStr = MAIN.GOsellected;
						print ("11GoDestinationStr= MAIN.GOsellected");
					} else {
						GoDestinationStr = MAIN.FRAMEsellected;
						print ("11MAIN.FRAMEsellected");
					}
                }
				if (MAIN._issellected == true && MAIN.GOsellected.transform.parent.name == "P") {
					GoDestinationStr = MAIN.GOsellected;
					print ("P2");
				}
                destinationSide = "Right";
                // Destination right edge. Every ax below is the start's stored edge minus this x.
                pointDestinationStr = new Vector3 ((GoDestinationStr.transform.position.x + GoDestinationStr.GetComponent<Renderer>().bounds.size.x / 2), GoDestinationStr.transform.position.y, GoDestinationStr.transform.position.z);

                if (GoStartStr.transform.position.x <= GoDestinationStr.transform.position.x) {
                   
                    // Right to right: StretchPinW(-ax) keeps the left edge and moves the right one
                    // onto the destination's. Worked case: start right 1.3 and destination at x =
                    // 1.4 with width 0.4 (right 1.6) give ax = -0.3. Width 0.6 becomes 0.9 with
                    // center 1.15, spanning 0.7 to 1.6, and bx is about 900.
                    if (startSide == "Right") {
                        float ax = pointStartStr.x - pointDestinationStr.x;
                        float bx = ((GoStartStr.GetComponent<Renderer>().bounds.size.x - ax) * 1000);
                        string sym = bx.ToString ();
                        if (GoStartStr.transform.parent.name == "P" && GoStartStr.GetComponent<Panel> ().panelDirection != "V") {

                            StretchPinW (-ax);
                        }
                        if (GoStartStr.transform.parent.tag == "ParentModul" && GoStartStr.transform.parent.name != "P") {
                            MAIN.GOsellected = GoStartStr;
                            GoStartStr.AddComponent<ChangeTempW> ().ChangeTemplateModulW (sym);
                        }
                        if (GoStartStr.name == "HM") {
                            GoStartStr.AddComponent<infWchange> ().StretchHM (sym);
                        }
                    }

                    // Left-edge start against a right-edge destination. It applies only when the
                    // start's right edge lies past the destination's right edge. The object is
                    // changed by ax on its right side and then shifted by -ax, so its left edge
                    // lands on the destination's right edge while its right edge stays.
                    if (startSide == "Left") {
                        if (pointStartStr.x + GoStartStr.GetComponent<Renderer>().bounds.size.x > pointDestinationStr.x) {
                            float ax = pointStartStr.x - pointDestinationStr.x;
                            float bx = ((GoStartStr.GetComponent<Renderer>().bounds.size.x + ax) * 1000);
                            string sym = bx.ToString ();
                            if (GoStartStr.transform.parent.name == "P" && GoStartStr.GetComponent<Panel> ().panelDirection != "V") {

                                StretchPinW (ax);
                                GoStartStr.transform.position = new Vector3 ((GoStartStr.transform.position.x - ax), GoStartStr.transform.position.y, GoStartStr.transform.position.z);
                            }
                            if (GoStartStr.transform.parent.tag == "ParentModul" && GoStartStr.transform.parent.name != "P") {
                                MAIN.GOsellected = GoStartStr;
                                GoStartStr.AddComponent<ChangeTempW> ().ChangeTemplateModulW (sym);
                                GoStartStr.transform.position = new Vector3 ((GoStartStr.transform.position.x - ax), GoStartStr.transform.position.y, GoStartStr.transform.position.z);
                            }
                            if (GoStartStr.name == "HM") {
                                GoStartStr.AddComponent<infWchange> ().StretchHM (sym);
                            }
                        }
                    }

                    // Returning here keeps the door and panel sections below from also acting on
                    // this click.
                    return;
                }
                else if (GoStartStr.transform.position.x > GoDestinationStr.transform.position.x) {

                    // Start centered right of the destination, left-edge start: widened by ax,
                    // with bx based on localScale.x, then shifted by -ax so the left edge meets
                    // the destination's right edge.
                    if (startSide == "Left") {
						
                        float ax = pointStartStr.x - pointDestinationStr.x;
                        float bx = ((GoStartStr.transform.localScale.x + ax) * 1000);
                        string sym = bx.ToString ();
                        if (GoStartStr.transform.parent.name == "P" && GoStartStr.GetComponent<Panel> ().panelDirection != "V") {
                            StretchPinW (ax);
                            GoStartStr.transform.position = new Vector3 ((GoStartStr.transform.position.x - ax), GoStartStr.transform.position.y, GoStartStr.transform.position.z);
                        }
                        if (GoStartStr.transform.parent.tag == "ParentModul" && GoStartStr.transform.parent.name != "P") {
							print ("next");
                            MAIN.GOsellected = GoStartStr;
                            GoStartStr.AddComponent<ChangeTempW> ().ChangeTemplateModulW (sym);
                            GoStartStr.transform.position = new Vector3 ((GoStartStr.transform.position.x - ax), GoStartStr.transform.position.y, GoStartStr.transform.position.z);

                        }
                        if (GoStartStr.name == "HM") {
                            GoStartStr.AddComponent<infWchange> ().StretchHM (sym);
                        }
                    }
                    // Right-edge start. It applies only when the start's left edge lies left of
                    // the destination's right edge, which keeps the new width, bounds width - ax,
                    // above zero.
                    if (startSide == "Right") {
                        if (pointStartStr.x - GoStartStr.GetComponent<Renderer>().bounds.size.x < pointDestinationStr.x) {
                            float ax = pointStartStr.x - pointDestinationStr.x;
                            float bx = ((GoStartStr.GetComponent<Renderer>().bounds.size.x - ax) * 1000);
                            string sym = bx.ToString ();
                            if (GoStartStr.transform.parent.name == "P" && GoStartStr.GetComponent<Panel> ().panelDirection != "V") {

                                StretchPinW (-ax);
                            }
                            if (GoStartStr.transform.parent.tag == "ParentModul" && GoStartStr.transform.parent.name != "P") {
                                MAIN.GOsellected = GoStartStr;
                                GoStartStr.AddComponent<ChangeTempW> ().ChangeTemplateModulW (sym);
                            }
                            if (GoStartStr.name == "HM") {
                                GoStartStr.AddComponent<infWchange> ().StretchHM (sym);
                            }
                        }
                    }
                    return;
                }
                #endregion
            }
        }
        // Door path for right edges. Its first-pick and destination rules match the Left door
        // path.
        if (MAIN._issellectedDoor) {
            #region SEELCT RIGHT START
            if (!_isStretch) {

                _isStretch = true;
                startSide = "Right";
                GoStartStr = MAIN.DOORsellected;
                pointStartStr = new Vector3 ((GoStartStr.transform.position.x + GoStartStr.GetComponent<Renderer>().bounds.size.x / 2), GoStartStr.transform.position.y, GoStartStr.transform.position.z);
                if (start) {
                    Debug.Log ("(start==true");
                }
                if (!start) {
                    Debug.Log ("(start==false");
                }
            }
            #endregion
            if (start) {
                if (MAIN._issellectedFrame == true) {
                    GoDestinationStr = MAIN.FRAMEsellected;
                }
                if (MAIN._issellectedPanel == true) {
                    GoDestinationStr = MAIN.PANELsellected;
                }
                if (MAIN._issellectedFrame == false && MAIN._issellectedPanel == false) {
                    GoDestinationStr = MAIN.DOORsellected;
                }
                destinationSide = "Right";
                pointDestinationStr = new Vector3 ((GoDestinationStr.transform.position.x + GoDestinationStr.GetComponent<Renderer>().bounds.size.x / 2), GoDestinationStr.transform.position.y, GoDestinationStr.transform.position.z);
                // Door centered at or left of the destination. Only a right-edge start is handled
                // here: it is sent bounds width - ax and not moved.
                if (GoStartStr.transform.position.x <= GoDestinationStr.transform.position.x) {
					print ("startX<=DesX");
					if (startSide == "Right") {
                        float ax = pointStartStr.x - pointDestinationStr.x;
                        float bx = ((GoStartStr.GetComponent<Renderer>().bounds.size.x - ax) * 1000);
                        string sym = bx.ToString ();
                        GoStartStr.AddComponent<infWchange> ().StretchDoorW (sym);
                    }

                }

                // Door centered right of the destination. A left-edge start is shifted by -ax and
                // sent width + ax. A right-edge start is sent width - ax.
                if (GoStartStr.transform.position.x > GoDestinationStr.transform.position.x) {
					print ("startX<>DesX");
					if (startSide == "Left") {
                            float ax = pointStartStr.x - pointDestinationStr.x;
                            GoStartStr.transform.position = new Vector3 ((GoStartStr.transform.position.x - ax), GoStartStr.transform.position.y, GoStartStr.transform.position.z);

                            float bx = ((GoStartStr.GetComponent<Renderer>().bounds.size.x + ax) * 1000);
                            string sym = bx.ToString ();
							print ("Right-Left");
                            GoStartStr.AddComponent<infWchange> ().StretchDoorW (sym);
                    }
                    if (startSide == "Right") {
                            float ax = pointStartStr.x - pointDestinationStr.x;
                            float bx = ((GoStartStr.GetComponent<Renderer>().bounds.size.x - ax) * 1000);
                            string sym = bx.ToString ();
							print ("Right-Right");
							GoStartStr.AddComponent<infWchange> ().StretchDoorW (sym);
                            // Start and startSide are cleared in this right-edge case only.
                            start = false;
                            startSide = null;
                    }
                }           
            }
        }
        #region FOR_PANEL
        // Panel path for right edges. It is reachable because the first block of this method skips
        // panel selections.
        if (MAIN._issellectedDoor == false && MAIN._issellectedPanel) {
            if (!_isStretch) {

                _isStretch = true;
                startSide = "Right";
                GoStartStr = MAIN.PANELsellected;
                pointStartStr = new Vector3 ((GoStartStr.transform.position.x + GoStartStr.GetComponent<Renderer>().bounds.size.x / 2), GoStartStr.transform.position.y, GoStartStr.transform.position.z);
                if (start) {
                    Debug.Log ("(start==true");
                }
                if (!start) {
                    Debug.Log ("(start==false");
                }
            }
            if (start) {
                // A selected panel replaces a selected frame as destination, so with a panel
                // selected its own edge is normally used.
                if (MAIN._issellectedFrame == true) {
                    GoDestinationStr = MAIN.FRAMEsellected;
                }
                if (MAIN._issellectedPanel == true) {
                    GoDestinationStr = MAIN.PANELsellected;
                }
                if (MAIN._issellectedFrame == false && MAIN._issellectedPanel == false) {
                    GoDestinationStr = MAIN.PANELsellected;
                }
                destinationSide = "Right";
                pointDestinationStr = new Vector3 ((GoDestinationStr.transform.position.x + GoDestinationStr.GetComponent<Renderer>().bounds.size.x / 2), GoDestinationStr.transform.position.y, GoDestinationStr.transform.position.z);
                // Panel widths go to infWchange.StretchHM, using the same formulas as the door
                // branches above.
                if (GoStartStr.transform.position.x <= GoDestinationStr.transform.position.x) {

                    if (startSide == "Right") {
                        
                        float ax = pointStartStr.x - pointDestinationStr.x;
                        print ("RIGHT GoStartStr.GetComponent<Renderer>().bounds.size.x=" + GoStartStr.GetComponent<Renderer>().bounds.size.x);
                        float bx = ((GoStartStr.GetComponent<Renderer>().bounds.size.x - ax) * 1000);
                        string sym = bx.ToString ();
                        GoStartStr.AddComponent<infWchange> ().StretchHM (sym);
                    }
                }
                if (GoStartStr.transform.position.x > GoDestinationStr.transform.position.x) {
                    if (startSide == "Left") {
                            float ax = pointStartStr.x - pointDestinationStr.x;
                            GoStartStr.transform.position = new Vector3 ((GoStartStr.transform.position.x - ax), GoStartStr.transform.position.y, GoStartStr.transform.position.z);

                            float bx = ((GoStartStr.GetComponent<Renderer>().bounds.size.x + ax) * 1000);
                            string sym = bx.ToString ();
							GoStartStr.AddComponent<infWchange> ().StretchHM (sym);
                    }
                    if (startSide == "Right") {
                            float ax = pointStartStr.x - pointDestinationStr.x;
                            float bx = ((GoStartStr.GetComponent<Renderer>().bounds.size.x - ax) * 1000);
                            string sym = bx.ToString ();
                            GoStartStr.AddComponent<infWchange> ().StretchHM (sym);
                            // Ends the stretch after the right-to-right panel change.
                            start = false;
                            startSide = null;
                    }
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Top-edge pick, the vertical counterpart of Left and Right, using center y plus half the
    /// world height. Objects named "PG" are moved by the gap between edges instead of being
    /// resized. The door and panel paths resize through infHchange.
    /// </summary>
    public void Top () {
        ////SAVE STACK
        gameObject.AddComponent<UndoRedo> ().SaveStackUndo ();
        Osnap.startOsnapStretch = false;
        Osnap._isOsnapStretch = false;
        MAIN._issellectedOsnap = false;

        if (!MAIN._issellectedDoor && !MAIN._issellectedPanel) {
        #region SELECT TOP START
            if (!_isStretch) {
                _isStretch = true;
                startSide = "Top";
                // A selected frame named "PG" becomes the start instead of MAIN.GOsellected.
                if (MAIN._issellectedFrame == true && MAIN.FRAMEsellected.name=="PG") {
                    GoStartStr = MAIN.FRAMEsellected;
					print ("sel PG");
                } else
                    GoStartStr = MAIN.GOsellected;

                pointStartStr = new Vector3 (GoStartStr.transform.position.x, (GoStartStr.transform.position.y + GoStartStr.GetComponent<Renderer>().bounds.size.y / 2), GoStartStr.transform.position.z);
                print ("GoStartStr=" + GoStartStr.name);
            }
            #endregion
            if (start) {
				print ("2");
				#region SELECT TOP FINISH
				// Same destination rule as the width methods, with the "P" parent test below
				// taking precedence.
				if (MAIN._issellectedFrame == true && MAIN.FRAMEsellected.name != "P") {
                    if (GoStartStr.GetComponent<Panel> ().GoParent.tag == "ParentModul" && GoStartStr.GetComponent<Panel> ().GoParent.name != "P") {
                        GoDestinationStr = MAIN.GOsellected;
						print ("GoDestinationStr= MAIN.GOsellected");
					} else {
						GoDestinationStr = MAIN.FRAMEsellected;
						print ("GoDestinationStr= MAIN.FRAMEsellected");
					}
                }
				if (MAIN._issellected == true && MAIN.GOsellected.transform.parent.name == "P") {

					GoDestinationStr = MAIN.GOsellected;
					print ("P2");
				}
				destinationSide = "Top";
                pointDestinationStr = new Vector3 (GoDestinationStr.transform.position.x, (GoDestinationStr.transform.position.y + GoDestinationStr.GetComponent<Renderer>().bounds.size.y / 2), GoDestinationStr.transform.position.z);

                // Start centered at or below the destination. Both cases of this method's first
                // block end in return.
                if (GoStartStr.transform.position.y <= GoDestinationStr.transform.position.y) {
                    print ("3");
                    // Top to top: ax = destTop - startTop, and StretchPinH(ax) keeps the bottom
                    // and moves the top by ax. Worked case: start at y = 1.0 with height 0.4 (top
                    // 1.2) and destination top 1.5 give ax = 0.3 and bx of about 700. If
                    // localScale.y is 0.4 it becomes 0.7 with center 1.15, spanning 0.8 to 1.5.
                    if (startSide == "Top") {

                        float ax = pointDestinationStr.y - pointStartStr.y;
						Debug.Log (ax.ToString ());
                        float bx = ((GoStartStr.GetComponent<Renderer>().bounds.size.y + ax) * 1000);
                        string sym = bx.ToString ();
                        // In the height paths the excluded panelDirection is "H", where the width
                        // paths exclude "V".
                        if (GoStartStr.transform.parent.name == "P" && GoStartStr.GetComponent<Panel> ().panelDirection != "H") {

                            StretchPinH (ax);

                        }

                        if (GoStartStr.transform.parent.tag == "ParentModul" && GoStartStr.transform.parent.name != "P") {
                            MAIN.GOsellected = GoStartStr;
                            GoStartStr.AddComponent<ChangeModulH> ().ChangeTemplateModulH (sym);
                        }
                        // An object named "VM" receives the height text through
                        // infHchange.StretchVM.
                        if (GoStartStr.name == "VM") {
							print ("a=" + sym);
                            GoStartStr.AddComponent<infHchange> ().StretchVM (sym);
                        }
                        #region PG
                        // A "PG" start is not resized: it is moved up by ax, so its top edge lands
                        // on the destination's top.
                        if (GoStartStr.name == "PG") {
                            GoStartStr.transform.position = new Vector3 (GoStartStr.transform.position.x, (GoStartStr.transform.position.y + ax), GoStartStr.transform.position.z);
                        }
                        #endregion
                    }

                    // Bottom-edge start, top-edge destination: ax = destTop - startBottom.
                    // StretchPinH(-ax) lowers the top by ax, and the move up by ax puts the bottom
                    // on the destination's top while the top returns to where it was. The test
                    // requires the start's top edge to be above the destination's top, so the
                    // height stays positive.
                    if (startSide == "Bottom") {
                        if (pointStartStr.y + GoStartStr.GetComponent<Renderer>().bounds.size.y > pointDestinationStr.y && GoStartStr.name != "PG") {
                            float ax = pointDestinationStr.y - pointStartStr.y;
                            float bx = ((GoStartStr.GetComponent<Renderer>().bounds.size.y - ax) * 1000);
                            string sym = bx.ToString ();
                            if (GoStartStr.transform.parent.name == "P" && GoStartStr.GetComponent<Panel> ().panelDirection != "H") {

                                StretchPinH (-ax);
                                GoStartStr.transform.position = new Vector3 (GoStartStr.transform.position.x, (GoStartStr.transform.position.y + ax), GoStartStr.transform.position.z);

                            }
                            if (GoStartStr.transform.parent.tag == "ParentModul" && GoStartStr.transform.parent.name != "P") {
                                MAIN.GOsellected = GoStartStr;
                                GoStartStr.AddComponent<ChangeModulH> ().ChangeTemplateModulH (sym);
                                GoStartStr.transform.position = new Vector3 (GoStartStr.transform.position.x, (GoStartStr.transform.position.y + ax), GoStartStr.transform.position.z);
                            }
                            if (GoStartStr.name == "VM") {
								print ("a=" + sym);
                                GoStartStr.AddComponent<infHchange> ().StretchVM (sym);
                            }
                        }
                        #region PG
                        // A "PG" start moves up by ax, so its bottom edge lands on the
                        // destination's top edge.
                        if (GoStartStr.name == "PG") {
                            float ax = pointDestinationStr.y - pointStartStr.y;
                            GoStartStr.transform.position = new Vector3 (GoStartStr.transform.position.x, (GoStartStr.transform.position.y + ax), GoStartStr.transform.position.z);
                        }
                        #endregion
                    }
                    return;
                } 
                else if (GoStartStr.transform.position.y > GoDestinationStr.transform.position.y) {
                    print ("des.y=" + GoDestinationStr.transform.position.y);
                    // Start centered above the destination, bottom-edge start: ax = startBottom -
                    // destTop. StretchPinH(ax) raises the top by ax, and the move down by ax puts
                    // the bottom on the destination's top while the top stays.
                    if (startSide == "Bottom") {
                        float ax = pointStartStr.y - pointDestinationStr.y;
                        float bx = ((GoStartStr.GetComponent<Renderer>().bounds.size.y + ax) * 1000);
                        string sym = bx.ToString ();
                        if (GoStartStr.transform.parent.name == "P" && GoStartStr.GetComponent<Panel> ().panelDirection != "H") {
                            StretchPinH (ax);
                            GoStartStr.transform.position = new Vector3 (GoStartStr.transform.position.x, (GoStartStr.transform.position.y - ax), GoStartStr.transform.position.z);
                        }
                        if (GoStartStr.transform.parent.tag == "ParentModul" && GoStartStr.transform.parent.name != "P") {
                            MAIN.GOsellected = GoStartStr;
                            GoStartStr.AddComponent<ChangeModulH> ().ChangeTemplateModulH (sym);
                            GoStartStr.transform.position = new Vector3 (GoStartStr.transform.position.x, (GoStartStr.transform.position.y - ax), GoStartStr.transform.position.z);
                        }
                        if (GoStartStr.name == "VM") {
                            GoStartStr.AddComponent<infHchange> ().StretchVM (sym);
                        }
                        #region PG
                        if (GoStartStr.name == "PG") {
                            GoStartStr.transform.position = new Vector3 (GoStartStr.transform.position.x, (GoStartStr.transform.position.y - ax), GoStartStr.transform.position.z);
                        }
                        #endregion

                    }

                    // Top-edge start with the destination lower. It applies only when the start's
                    // bottom edge lies below the destination's top, which keeps the new height,
                    // height - ax with ax = startTop - destTop, above zero. StretchPinH(-ax)
                    // lowers the top onto the destination's top.
                    if (startSide == "Top") {
                        if (pointStartStr.y - GoStartStr.GetComponent<Renderer>().bounds.size.y < pointDestinationStr.y && GoStartStr.name != "PG") {
                            print ("4");
							float ax = pointStartStr.y - pointDestinationStr.y;
                            float bx = ((GoStartStr.GetComponent<Renderer>().bounds.size.y - ax) * 1000);
                            string sym = bx.ToString ();
                            if (GoStartStr.transform.parent.name == "P" && GoStartStr.GetComponent<Panel> ().panelDirection != "H") {
								StretchPinH (-ax);
                            }
                            if (GoStartStr.transform.parent.tag == "ParentModul" && GoStartStr.transform.parent.name != "P") {
                                MAIN.GOsellected = GoStartStr;
                                GoStartStr.AddComponent<ChangeModulH> ().ChangeTemplateModulH (sym);
                            }
                            if (GoStartStr.name == "VM") {
                                GoStartStr.AddComponent<infHchange> ().StretchVM (sym);
                            }
                        }
                        #region PG
                        // A "PG" start moves down by ax, so its top edge meets the destination's
                        // top edge.
                        if (GoStartStr.name == "PG") {
                            print ("5");
                            float ax = pointStartStr.y - pointDestinationStr.y;
                            GoStartStr.transform.position = new Vector3 (GoStartStr.transform.position.x, (GoStartStr.transform.position.y - ax), GoStartStr.transform.position.z);
                        }
                        #endregion

                    }
                    return;

                } 
                #endregion
            }
        }

        #region DOOR
        // Door path for top edges. A door named "PG" is left to the move section that follows.
        if (MAIN._issellectedDoor && MAIN.DOORsellected.name != "PG") {
            #region SELECT TOP START
            if (!_isStretch) {

                _isStretch = true;
                startSide = "Top";
				GoStartStr = MAIN.DOORsellected;
				pointStartStr = new Vector3 (GoStartStr.transform.position.x, (GoStartStr.transform.position.y + GoStartStr.GetComponent<Renderer>().bounds.size.y / 2), GoStartStr.transform.position.z);
				Debug.Log (pointStartStr.y.ToString ());

			}
            #endregion
            if (start) {
                #region SELECT TOP FINISH
                if (MAIN._issellectedFrame == true) {
                    GoDestinationStr = MAIN.FRAMEsellected;
                }
                if (MAIN._issellectedPanel == true) {
                    GoDestinationStr = MAIN.PANELsellected;
                }
                if (MAIN._issellectedFrame == false && MAIN._issellectedPanel == false) {
                    GoDestinationStr = MAIN.DOORsellected;
                }

                destinationSide = "Top";
				pointDestinationStr = new Vector3 (GoDestinationStr.transform.position.x, (GoDestinationStr.transform.position.y + GoDestinationStr.GetComponent<Renderer>().bounds.size.y / 2), GoDestinationStr.transform.position.z);

				// Door centered at or below the destination. Only a top-edge start is handled: it
				// is sent height + ax with ax = destTop - startTop and is not moved.
				if (GoStartStr.transform.position.y <= GoDestinationStr.transform.position.y) {
                    print ("Gostart<=GOdes");
					if (startSide == "Top") {

						float ax = pointDestinationStr.y - pointStartStr.y;
						Debug.Log(ax.ToString());
                        float bx = ((GoStartStr.GetComponent<Renderer>().bounds.size.y + ax) * 1000);
						string sym = bx.ToString();
						GoStartStr.AddComponent<infHchange>().StretchDoorH(sym);
					}
                    }
                // Door centered above the destination. A top-edge start is sent height + ax with
                // the same signed ax. A bottom-edge start is moved down by ax = startBottom -
                // destTop and then sent height + ax.
                if (GoStartStr.transform.position.y > GoDestinationStr.transform.position.y) {
                    if (startSide == "Top")
                    {
                        float ax = pointDestinationStr.y - pointStartStr.y;
                        Debug.Log(ax.ToString());
                        float bx = ((GoStartStr.GetComponent<Renderer>().bounds.size.y + ax) * 1000);
                        string sym = bx.ToString();
                        GoStartStr.AddComponent<infHchange>().StretchDoorH(sym);
                    }
                    if (startSide == "Bottom")
                    {
                        float ax = pointStartStr.y - pointDestinationStr.y;
                        GoStartStr.transform.position = new Vector3(GoStartStr.transform.position.x, (GoStartStr.transform.position.y - ax), GoStartStr.transform.position.z);
                        float bx = ((GoStartStr.GetComponent<Renderer>().bounds.size.y + ax) * 1000);
                        string sym = bx.ToString();
                        GoStartStr.AddComponent<infHchange>().StretchDoorH(sym);
                    }
                }

                #endregion
            }
        }
        // This block uses GoStartStr as it was left by an earlier pick; on the first use it is not
        // set yet.
        if (GoStartStr != null && GoStartStr.name == "PG") {
            #region SELECT TOP START
            // "PG" move: the start becomes the selected frame. On finish, only the gap between the
            // two top edges, times 1000, is sent to infHchange.MoveDoorH; no size is sent.
            if (!_isStretch) {

                _isStretch = true;
                startSide = "Top";
				print ("MOVE PG1");
                GoStartStr = MAIN.FRAMEsellected;
                pointStartStr = new Vector3 (GoStartStr.transform.position.x, (GoStartStr.transform.position.y + GoStartStr.GetComponent<Renderer>().bounds.size.y / 2), GoStartStr.transform.position.z);
                Debug.Log (pointStartStr.y.ToString ());

            }
            #endregion
            if (start) {
                #region SELECT TOP FINISH
                if (MAIN._issellectedFrame == true) {
                    GoDestinationStr = MAIN.FRAMEsellected;
                }
                if (MAIN._issellectedPanel == true) {
                    GoDestinationStr = MAIN.PANELsellected;
                }
                if (MAIN._issellectedFrame == false && MAIN._issellectedPanel == false) {
                    GoDestinationStr = MAIN.DOORsellected;
                }

                destinationSide = "Top";
                pointDestinationStr = new Vector3 (GoDestinationStr.transform.position.x, (GoDestinationStr.transform.position.y + GoDestinationStr.GetComponent<Renderer>().bounds.size.y / 2), GoDestinationStr.transform.position.z);

                // For example, a start top of 1.2 and a destination top of 1.5 give ax = 0.3 and
                // bx of about 300. Float rounding can show in the text.
                float ax = (pointDestinationStr.y - pointStartStr.y);
                Debug.Log (ax.ToString ());
                float bx = ((ax) * 1000);
				string sym = bx.ToString ();
				print ("MOVE PG2");
				GoStartStr.AddComponent<infHchange> ().MoveDoorH (sym);
            }
            #endregion
        }
        #endregion
        #region PANEL
        // Panel path, skipped while the last start object is named "PG". Heights go to
        // infHchange.StretchVM, using the same formulas as the door path above.
        if (MAIN._issellectedDoor == false && (GoStartStr == null || GoStartStr.name != "PG") && MAIN._issellectedPanel) {
            #region SELECT_TOP_START
            if (!_isStretch) {

                _isStretch = true;
                startSide = "Top";
				GoStartStr = MAIN.PANELsellected;
				pointStartStr = new Vector3 (GoStartStr.transform.position.x, (GoStartStr.transform.position.y + GoStartStr.GetComponent<Renderer>().bounds.size.y / 2), GoStartStr.transform.position.z);
				print ("1");

			}
            #endregion
            if (start) {
                #region SELECT_TOP_END
                if (MAIN._issellectedFrame == true) {
                    GoDestinationStr = MAIN.FRAMEsellected;
                }
                if (MAIN._issellectedPanel == true) {
                    GoDestinationStr = MAIN.PANELsellected;
                }
                if (MAIN._issellectedFrame == false && MAIN._issellectedPanel == false) {
                    GoDestinationStr = MAIN.DOORsellected;
                }

                destinationSide = "Top";
				pointDestinationStr = new Vector3 (GoDestinationStr.transform.position.x, (GoDestinationStr.transform.position.y + GoDestinationStr.GetComponent<Renderer>().bounds.size.y / 2), GoDestinationStr.transform.position.z);
				Debug.Log (pointDestinationStr.y.ToString ());

				// Panel centered at or below the destination. Only a top-edge start is handled,
				// with no move.
				if (GoStartStr.transform.position.y <= GoDestinationStr.transform.position.y) {
                    print ("Gostart<=GOdes");
					if (startSide == "Top") {

						float ax = pointDestinationStr.y - pointStartStr.y;
						Debug.Log (ax.ToString ());
                        float bx = ((GoStartStr.GetComponent<Renderer>().bounds.size.y + ax) * 1000);
						string sym = bx.ToString ();
						GoStartStr.AddComponent<infHchange> ().StretchVM (sym);
					}
				}
                // Panel centered above: a top-edge start is sent height + ax; a bottom-edge start
                // is moved down by ax and then grown by ax.
                if (GoStartStr.transform.position.y > GoDestinationStr.transform.position.y) {
                    if (startSide == "Top")
                    {
                        float ax = pointDestinationStr.y - pointStartStr.y;
                        Debug.Log(ax.ToString());
                        float bx = ((GoStartStr.GetComponent<Renderer>().bounds.size.y + ax) * 1000);
                        string sym = bx.ToString();
                        GoStartStr.AddComponent<infHchange>().StretchVM(sym);
                    }
                    if (startSide == "Bottom")
                    {
                        float ax = pointStartStr.y - pointDestinationStr.y;
                        GoStartStr.transform.position = new Vector3(GoStartStr.transform.position.x, (GoStartStr.transform.position.y - ax), GoStartStr.transform.position.z);
                        float bx = ((GoStartStr.GetComponent<Renderer>().bounds.size.y + ax) * 1000);
                        string sym = bx.ToString();
                        GoStartStr.AddComponent<infHchange>().StretchVM(sym);
                    }
                }

                #endregion
            }
        }
        #endregion
    }

    /// <summary>
    /// Bottom-edge counterpart of Top, using center y minus half the height, with the same sign
    /// rules and the same treatment of "PG" starts. The last section reads GoStartStr.name, so
    /// GoStartStr must already hold an object when this method runs.
    /// </summary>
    public void Bottom () {
        ////SAVE STACK
        gameObject.AddComponent<UndoRedo> ().SaveStackUndo ();
        Osnap.startOsnapStretch = false;
        Osnap._isOsnapStretch = false;
        MAIN._issellectedOsnap = false;

        if (!MAIN._issellectedDoor && !MAIN._issellectedPanel) {
            #region SELECT IF BOTTOM START
            if (!_isStretch) {

                _isStretch = true;
                startSide = "Bottom";
                // A selected frame named "PG" becomes the start instead of MAIN.GOsellected.
                if (MAIN._issellectedFrame == true && MAIN.FRAMEsellected.name=="PG") {
                    GoStartStr = MAIN.FRAMEsellected;
                    print ("sel PG");
                } else
                    GoStartStr = MAIN.GOsellected;
                // Bottom edge: for example, y = 1.0 with height 0.4 gives 0.8.
                pointStartStr = new Vector3 (GoStartStr.transform.position.x, (GoStartStr.transform.position.y - GoStartStr.GetComponent<Renderer>().bounds.size.y / 2), GoStartStr.transform.position.z);

            }
            #endregion
            if (start) {
                #region SELECT IF BOTTOM FINISH
                if (MAIN._issellectedFrame == true && MAIN.FRAMEsellected.name != "P") {
                    if (GoStartStr.GetComponent<Panel> ().GoParent.tag == "ParentModul" && GoStartStr.GetComponent<Panel> ().GoParent.name != "P") {
                        GoDestinationStr = MAIN.GOsellected;
                        print ("GoDestinationStr= MAIN.GOsellected");
                    } else
                        GoDestinationStr = MAIN.FRAMEsellected;
                }
                if (MAIN._issellected == true && MAIN.GOsellected.transform.parent.name == "P") {

                    GoDestinationStr = MAIN.GOsellected;
                }
                destinationSide = "Bottom";
                // Destination bottom edge. Each branch below measures ax against this y.
                pointDestinationStr = new Vector3 (GoDestinationStr.transform.position.x, (GoDestinationStr.transform.position.y - GoDestinationStr.GetComponent<Renderer>().bounds.size.y / 2), GoDestinationStr.transform.position.z);

                if (GoStartStr.transform.position.y <= GoDestinationStr.transform.position.y) {

                    // Top-edge start against a bottom-edge destination: ax = destBottom -
                    // startTop. StretchPinH(ax) moves the top onto the destination's bottom with
                    // the bottom fixed. A "PG" start is moved by ax instead.
                    if (startSide == "Top") {
                        float ax = pointDestinationStr.y - pointStartStr.y;
                        float bx = ((GoStartStr.GetComponent<Renderer>().bounds.size.y + ax) * 1000);
						string sym = bx.ToString ();
                        if (GoStartStr.transform.parent.name == "P" && GoStartStr.GetComponent<Panel> ().panelDirection != "H") {

                            StretchPinH (ax);
                        }

                        if (GoStartStr.transform.parent.tag == "ParentModul" && GoStartStr.transform.parent.name != "P") {
                            MAIN.GOsellected = GoStartStr;
                            GoStartStr.AddComponent<ChangeModulH> ().ChangeTemplateModulH (sym);
                        }
                        if (GoStartStr.name == "VM") {

							GoStartStr.AddComponent<infHchange> ().StretchVM (sym);
                        }
						#region PG
						if (GoStartStr.name == "PG") {
							
							GoStartStr.transform.position = new Vector3 (GoStartStr.transform.position.x, (GoStartStr.transform.position.y + ax), GoStartStr.transform.position.z);
						}
						#endregion
                    }

                    // Bottom to bottom. It applies when the start's top edge is above the
                    // destination's bottom, with ax = destBottom - startBottom. Worked case:
                    // bottom 0.8, height 0.4, destination bottom 1.0 give ax = 0.2.
                    // StretchPinH(-0.2) makes the height 0.2 with center 0.9, and the move up by
                    // 0.2 takes the center to 1.1, spanning 1.0 to 1.2.
                    if (startSide == "Bottom") {
                        if (pointStartStr.y + GoStartStr.GetComponent<Renderer>().bounds.size.y > pointDestinationStr.y && GoStartStr.name != "PG") {
                            float ax = pointDestinationStr.y - pointStartStr.y;
							print ("aY=" + ax*1000);
                            // Here bx is based on localScale.y, so 0.4 - 0.2 gives about 200 when
                            // localScale.y is 0.4.
                            float bx = ((GoStartStr.transform.localScale.y - ax) * 1000);
                            string sym = bx.ToString ();
							print ("a=" + sym);
                            if (GoStartStr.transform.parent.name == "P" && GoStartStr.GetComponent<Panel> ().panelDirection != "H") {

                                StretchPinH (-ax);
                                GoStartStr.transform.position = new Vector3 (GoStartStr.transform.position.x, (GoStartStr.transform.position.y + ax), GoStartStr.transform.position.z);

                            }
                            if (GoStartStr.transform.parent.tag == "ParentModul" && GoStartStr.transform.parent.name != "P") {
                                MAIN.GOsellected = GoStartStr;
                                GoStartStr.AddComponent<ChangeModulH> ().ChangeTemplateModulH (sym);
                                GoStartStr.transform.position = new Vector3 (GoStartStr.transform.position.x, (GoStartStr.transform.position.y + ax), GoStartStr.transform.position.z);

                            }
                            if (GoStartStr.name == "VM") {

                                GoStartStr.AddComponent<infHchange> ().StretchVM (sym);
                            }
                        }

                        #region PG
                        // A "PG" start moves up by ax, so its bottom edge meets the destination's
                        // bottom.
                        if (GoStartStr.name == "PG") {
                            float ax = pointDestinationStr.y - pointStartStr.y;
                            GoStartStr.transform.position = new Vector3 (GoStartStr.transform.position.x, (GoStartStr.transform.position.y + ax), GoStartStr.transform.position.z);
                        }
                        #endregion
                    }
                    return;
                } else if (GoStartStr.transform.position.y > GoDestinationStr.transform.position.y) {
                    // Start centered above the destination, bottom-edge start: ax = startBottom -
                    // destBottom. It is grown by ax on top and moved down by ax, so the bottom
                    // reaches the destination's bottom and the top stays fixed.
                    if (startSide == "Bottom") {
						print ("22");
                        float ax = pointStartStr.y - pointDestinationStr.y;
                        float bx = ((GoStartStr.GetComponent<Renderer>().bounds.size.y + ax) * 1000);
                        string sym = bx.ToString ();
                        if (GoStartStr.transform.parent.name == "P" && GoStartStr.GetComponent<Panel> ().panelDirection != "H") {

                            StretchPinH (ax);
                            GoStartStr.transform.position = new Vector3 (GoStartStr.transform.position.x, (GoStartStr.transform.position.y - ax), GoStartStr.transform.position.z);

                        }
                        if (GoStartStr.transform.parent.tag == "ParentModul" && GoStartStr.transform.parent.name != "P") {
                            MAIN.GOsellected = GoStartStr;
                            GoStartStr.AddComponent<ChangeModulH> ().ChangeTemplateModulH (sym);
                            GoStartStr.transform.position = new Vector3 (GoStartStr.transform.position.x, (GoStartStr.transform.position.y - ax), GoStartStr.transform.position.z);

                        }
                        if (GoStartStr.name == "VM") {

                            GoStartStr.AddComponent<infHchange> ().StretchVM (sym);
                        }
                        #region PG
                        if (GoStartStr.name == "PG") {
                            GoStartStr.transform.position = new Vector3 (GoStartStr.transform.position.x, (GoStartStr.transform.position.y - ax), GoStartStr.transform.position.z);
                        }
                        #endregion
                    }
                    // Top-edge start with the destination lower. It applies when the start's
                    // bottom lies below the destination's bottom, giving a height of localScale.y
                    // - ax. StretchPinH(-ax) lowers the top onto the destination's bottom. This
                    // branch makes no "VM" call.
                    if (startSide == "Top") {
                        if (pointStartStr.y - GoStartStr.GetComponent<Renderer>().bounds.size.y < pointDestinationStr.y && GoStartStr.name != "PG") {
                            float ax = pointStartStr.y - pointDestinationStr.y;
                            float bx = ((GoStartStr.transform.localScale.y - ax) * 1000);
                            string sym = bx.ToString ();
                            if (GoStartStr.transform.parent.name == "P" && GoStartStr.GetComponent<Panel> ().panelDirection != "H") {

                                StretchPinH (-ax);
                            }
                            if (GoStartStr.transform.parent.tag == "ParentModul" && GoStartStr.transform.parent.name != "P") {
                                MAIN.GOsellected = GoStartStr;
                                GoStartStr.AddComponent<ChangeModulH> ().ChangeTemplateModulH (sym);
                            }

                        }

                        #region PG
                        // A "PG" start moves down by ax, so its top edge meets the destination's
                        // bottom edge.
                        if (GoStartStr.name == "PG") {
                            float ax = pointStartStr.y - pointDestinationStr.y;
                            GoStartStr.transform.position = new Vector3 (GoStartStr.transform.position.x, (GoStartStr.transform.position.y - ax), GoStartStr.transform.position.z);
                        }
                        #endregion

                    }
                    return;

                }
                #endregion
            }
        }
        #region DOOR
        // Door path for bottom edges. A door named "PG" goes to the move section at the end.
        if (MAIN._issellectedDoor && MAIN.DOORsellected.name != "PG") {
            #region SELECT_IF_BOTTOM_START
            if (!_isStretch) {

                _isStretch = true;
                startSide = "Bottom";
                GoStartStr = MAIN.DOORsellected;
                pointStartStr = new Vector3 (GoStartStr.transform.position.x, (GoStartStr.transform.position.y - GoStartStr.GetComponent<Renderer>().bounds.size.y / 2), GoStartStr.transform.position.z);

            }
            #endregion
            if (start) {
                #region SELECT_IF_END
                if (MAIN._issellectedFrame == true) {
                    GoDestinationStr = MAIN.FRAMEsellected;
                }
                if (MAIN._issellectedPanel == true) {
                    GoDestinationStr = MAIN.PANELsellected;
                }
                if (MAIN._issellectedFrame == false && MAIN._issellectedPanel == false) {
                    GoDestinationStr = MAIN.DOORsellected;
                }

                destinationSide = "Bottom";
				pointDestinationStr = new Vector3 (GoDestinationStr.transform.position.x, (GoDestinationStr.transform.position.y - GoDestinationStr.GetComponent<Renderer>().bounds.size.y / 2), GoDestinationStr.transform.position.z);

				// Door centered at or below the destination. A top-edge start is sent height + ax
				// with ax = destBottom - startTop. A bottom-edge start is moved down by ax =
				// startBottom - destBottom and sent height + ax.
				if (GoStartStr.transform.position.y <= GoDestinationStr.transform.position.y) {

					if (startSide == "Top") {
						
						float ax = pointDestinationStr.y - pointStartStr.y;
                        float bx = ((GoStartStr.GetComponent<Renderer>().bounds.size.y + ax) * 1000);
						string sym = bx.ToString();
						GoStartStr.AddComponent<infHchange>().StretchDoorH(sym);
					}

					if (startSide == "Bottom") {

						float ax = pointStartStr.y - pointDestinationStr.y;

						GoStartStr.transform.position = new Vector3((GoStartStr.transform.position.x), (GoStartStr.transform.position.y - ax), GoStartStr.transform.position.z);
						print ("aY=" + ax);
                        print("GoStartStr.GetComponent<Renderer>().bounds.size.y=" + GoStartStr.GetComponent<Renderer>().bounds.size.y);
                        float bx = ((GoStartStr.GetComponent<Renderer>().bounds.size.y + ax) * 1000);
						string sym = bx.ToString();
						print ("a=" + sym);
                        GoStartStr.AddComponent<infHchange>().StretchDoorH(sym);
						// Ends the stretch, so the test after this block does not apply the
						// bottom-edge change a second time to the moved door.
						start = false;
						startSide = null;
					}
				}

				// A separate if, not an else: it sees the door after the move above.
				if (GoStartStr.transform.position.y > GoDestinationStr.transform.position.y && startSide == "Bottom") {

					float ax = pointStartStr.y - pointDestinationStr.y;

					GoStartStr.transform.position = new Vector3((GoStartStr.transform.position.x), (GoStartStr.transform.position.y - ax), GoStartStr.transform.position.z);
                    float bx = ((GoStartStr.GetComponent<Renderer>().bounds.size.y + ax) * 1000);
					string sym = bx.ToString();
					GoStartStr.AddComponent<infHchange>().StretchDoorH(sym);
				}
                #endregion
            }
        }
        #endregion
        #region PANEL
        // Panel path for bottom edges. It uses the same formulas as the door path but resizes
        // through infHchange.StretchVM.
        if (MAIN._issellectedDoor == false && MAIN._issellectedPanel) {
            #region SELECT_BEGIN
            if (!_isStretch) {

                _isStretch = true;
                startSide = "Bottom";
                GoStartStr = MAIN.PANELsellected;
                pointStartStr = new Vector3 (GoStartStr.transform.position.x, (GoStartStr.transform.position.y - GoStartStr.GetComponent<Renderer>().bounds.size.y / 2), GoStartStr.transform.position.z);

            }
            #endregion
            if (start) {
                #region SELECT IF END
                if (MAIN._issellectedFrame == true) {
                    GoDestinationStr = MAIN.FRAMEsellected;
                }
                if (MAIN._issellectedPanel == true) {
                    GoDestinationStr = MAIN.PANELsellected;
                }
                if (MAIN._issellectedFrame == false && MAIN._issellectedPanel == false) {
                    GoDestinationStr = MAIN.DOORsellected;
                }

                destinationSide = "Bottom";
                pointDestinationStr = new Vector3 (GoDestinationStr.transform.position.x, (GoDestinationStr.transform.position.y - GoDestinationStr.GetComponent<Renderer>().bounds.size.y / 2), GoDestinationStr.transform.position.z);

                if (GoStartStr.transform.position.y <= GoDestinationStr.transform.position.y) {

                    if (startSide == "Top") {
                        
                        float ax = pointDestinationStr.y - pointStartStr.y;
                        float bx = ((GoStartStr.GetComponent<Renderer>().bounds.size.y + ax) * 1000);
						string sym = bx.ToString ();
                        GoStartStr.AddComponent<infHchange> ().StretchVM (sym);
                    }

                    if (startSide == "Bottom") {

                        float ax = pointStartStr.y - pointDestinationStr.y;

                        GoStartStr.transform.position = new Vector3 ((GoStartStr.transform.position.x), (GoStartStr.transform.position.y - ax), GoStartStr.transform.position.z);
						print ("aY=" + ax);
                        print("GoStartStr.GetComponent<Renderer>().bounds.size.y=" + GoStartStr.GetComponent<Renderer>().bounds.size.y);
                        float bx = ((GoStartStr.GetComponent<Renderer>().bounds.size.y + ax) * 1000);
						string sym = bx.ToString ();
						print ("a=" + sym);
                        GoStartStr.AddComponent<infHchange> ().StretchVM (sym);
                        // Ends the stretch, so the test below skips the moved panel.
                        start = false;
                        startSide = null;
                    }


                }

                if (GoStartStr.transform.position.y > GoDestinationStr.transform.position.y && startSide == "Bottom") {

                    float ax = pointStartStr.y - pointDestinationStr.y;

                    GoStartStr.transform.position = new Vector3 ((GoStartStr.transform.position.x), (GoStartStr.transform.position.y - ax), GoStartStr.transform.position.z);
                    float bx = ((GoStartStr.GetComponent<Renderer>().bounds.size.y + ax) * 1000);
					string sym = bx.ToString ();
                    GoStartStr.AddComponent<infHchange> ().StretchVM (sym);
                }
                #endregion
            }
        }
        #endregion
        #region FOR PG
        // Same move as the Top "PG" section but between bottom edges: ax = destBottom -
        // startBottom, sent to MoveDoorH as text times 1000.
        if (GoStartStr.name == "PG") {
			print ("bott");
            #region SELECT_BEGIN
            if (!_isStretch) {
                _isStretch = true;
                startSide = "Bottom";
                GoStartStr = MAIN.FRAMEsellected;
                pointStartStr = new Vector3 (GoStartStr.transform.position.x, (GoStartStr.transform.position.y - GoStartStr.GetComponent<Renderer>().bounds.size.y / 2), GoStartStr.transform.position.z);
            }
            #endregion
            if (start) {
                #region SELECT IF END
                if (MAIN._issellectedFrame == true) {
                    GoDestinationStr = MAIN.FRAMEsellected;
                }
                if (MAIN._issellectedPanel == true) {
                    GoDestinationStr = MAIN.PANELsellected;
                }
                if (MAIN._issellectedFrame == false && MAIN._issellectedPanel == false) {
                    GoDestinationStr = MAIN.DOORsellected;
                }
                destinationSide = "Bottom";
                pointDestinationStr = new Vector3 (GoDestinationStr.transform.position.x, (GoDestinationStr.transform.position.y - GoDestinationStr.GetComponent<Renderer>().bounds.size.y / 2), GoDestinationStr.transform.position.z);
                float ax = pointDestinationStr.y - pointStartStr.y;
                float bx = (ax) * 1000;
				string sym = bx.ToString ();
                GoStartStr.AddComponent<infHchange> ().MoveDoorH (sym);
            }
            #endregion
        }
        #endregion
    }

    /// <summary>
    /// Changes the start object's width by txt with its left edge fixed: a positive txt pushes the
    /// right edge out, and a negative txt pulls it in. It acts only during a finish (_isStretch and
    /// start set), with no door or panel selected and a panelDirection other than "V". Callers that
    /// need the left edge moved shift the object afterwards.
    /// </summary>
    public void StretchPinW (float txt) {
        if (_isStretch && start && !MAIN._issellectedDoor && !MAIN._issellectedPanel) {
            if (GoStartStr.GetComponent<Panel> ().panelDirection != "V") {
                GameObject a = GoStartStr.gameObject;
                // Detached first, so that localScale equals the world scale, the same space as
                // Renderer.bounds, whose width is used below.
                a.transform.parent = null;
                print ("W=" + a.GetComponent<Renderer> ().bounds.size.x);
                print ("txt=" + txt);
                // Collected before resizing. Because of the true argument, the array includes the
                // object itself and inactive descendants.
                Transform[] a1 = a.GetComponentsInChildren<Transform> (true);
				// New x scale is the current world width plus txt: for example, 0.6 + (-0.3) =
				// 0.3.
				a.transform.localScale = new Vector3 ((a.GetComponent<Renderer> ().bounds.size.x + txt), a.transform.localScale.y, a.transform.localScale.z);
				// The center moves by half the change so the left edge stays put. For example, 0.7
				// to 1.3 centered at 1.0 becomes 0.7 to 1.0 centered at 0.85.
				a.transform.position = new Vector3 ((a.transform.position.x + txt / 2), a.transform.position.y, a.transform.position.z);
				a.GetComponent<Panel> ().panelW = a.GetComponent<Panel> ().panelW + txt;
                // Each entry of the collected array named "P" gets the same panelW change as the
                // object.
                foreach (Transform t in a1) {
                    if (t.name == "P") {
                        t.GetComponent<Panel> ().panelW = t.GetComponent<Panel> ().panelW + txt;
                    }
                }
                // Reattached under Panel.GoParent; the parent it had before being detached is not
                // kept.
                a.transform.parent = a.GetComponent<Panel> ().GoParent.transform;
            }
        }
    }

    /// <summary>
    /// Height counterpart of StretchPinW: it keeps the bottom edge fixed and skips panelDirection
    /// "H". It has the same finish and selection preconditions.
    /// </summary>
    public void StretchPinH (float txt) {
        if (_isStretch && start == true && MAIN._issellectedDoor == false && !MAIN._issellectedPanel) {
            if (GoStartStr.GetComponent<Panel> ().panelDirection != "H") {
                GameObject a = GoStartStr.gameObject;
                a.transform.parent = null;
                print ("panelDirection=");
                Transform[] a1 = a.GetComponentsInChildren<Transform> (true);
				// The new height is localScale.y + txt rather than a value from bounds, while x is
				// reset to the world width read from bounds.
				a.transform.localScale = new Vector3 (a.GetComponent<Renderer> ().bounds.size.x, a.transform.localScale.y + txt, a.transform.localScale.z);
				// The center moves up by half the change so the bottom edge stays. For example,
				// bottom 0.8 and txt = 0.3 move the center from 1.0 to 1.15.
				a.transform.position = new Vector3 (a.transform.position.x, (a.transform.position.y + txt / 2), a.transform.position.z);
				// panelH on the object, and below on each entry named "P", changes by the same
				// txt.
				a.GetComponent<Panel> ().panelH = a.GetComponent<Panel> ().panelH + txt;
                foreach (Transform t in a1) {
                    if (t.name == "P") {
                        t.GetComponent<Panel> ().panelH = t.GetComponent<Panel> ().panelH + txt;
                    }
                }
                // Reattached under Panel.GoParent, as in StretchPinW.
                a.transform.parent = a.GetComponent<Panel> ().GoParent.transform;
            }
        }
    }
}
