/*
 * Edits the handle of the door held in MAIN.DOORsellected through index-based change* entry
 * points, which map a menu choice to a handle type, position, rotation or length. Handle parts are
 * found by walking every descendant of that door. Cubes named "HandleCube" are moved, turned or
 * rescaled relative to the door's renderer bounds, and anything tagged "Handle" is destroyed when
 * the type changes. Each edit writes its result to both the cube's Panel and the door's Panel, and
 * later calls read the door's handleType, handleLocation, handleRotation and handleLenght back.
 * HandleU and HandleV cut a 0.03 strip from the door's top and HandleBarRestore gives it back, so
 * these only work if handleType still holds the old type when they run.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Holds no fields of its own; all state lives on Panel components, and MAIN.DOORsellected must be
/// set before any public method runs, since every path dereferences it.
/// </summary>
public class HandleEdit : MonoBehaviour
{
  /// <summary>
  /// Maps a type index to its builder: 0 none, 1 floating cube, 2 HandleU, 3 HandleV. Any other
  /// index does nothing.
  /// </summary>
  public void changeHandleType(int index)
  {
    if (index == 0) { HandleNone(); }
    if (index == 1) { HandleFloat(); }
    if (index == 2) { HandleU(); }
    if (index == 3) { HandleV(); }
  }

  /// <summary>
  /// Indices 0 and 1 (UpLeft, UpRight) are honoured only while the door's handleType is
  /// "HandleFloat". Indices 2 to 8 pass through for any type, and an index outside 0 to 8 does
  /// nothing. HandlePosition itself makes no type check.
  /// </summary>
  public void changeHandlePosition(int index)
  {
    if (index == 0 && MAIN.DOORsellected.GetComponent<Panel>().handleType == "HandleFloat") { HandlePosition("UpLeft"); }
    if (index == 1 && MAIN.DOORsellected.GetComponent<Panel>().handleType == "HandleFloat") { HandlePosition("UpRight"); }
    if (index == 2) { HandlePosition("DownLeft"); }
    if (index == 3) { HandlePosition("DownRight"); }
    if (index == 4) { HandlePosition("Center"); }
    if (index == 5) { HandlePosition("CenterLeft"); }
    if (index == 6) { HandlePosition("CenterRight"); }
    if (index == 7) { HandlePosition("CenterTop"); }
    if (index == 8) { HandlePosition("CenterBottom"); }
  }

  /// <summary>
  /// 0 requests horizontal and 1 vertical. Each target acts only when the door's recorded rotation
  /// is the other value, so asking for the current rotation changes nothing.
  /// </summary>
  public void changeHandleRotation(int index)
  {
    if (index == 0) { HandleHorizon(); }
    if (index == 1) { HandleVertical(); }
  }

  /// <summary>
  /// Index 0 gives 0.02, and indices 1 to 7 rise from 0.096 to 0.288 in steps of 0.032. Any other
  /// index does nothing. The prints for 0 and 1 only write to the console.
  /// </summary>
  public void changeHandleLenght(int index)
  {
    if (index == 0) { print("0"); HandleLenght(0.02f); }
    if (index == 1) { print("1"); HandleLenght(0.096f); }
    if (index == 2) { HandleLenght(0.128f); }
    if (index == 3) { HandleLenght(0.16f); }
    if (index == 4) { HandleLenght(0.192f); }
    if (index == 5) { HandleLenght(0.224f); }
    if (index == 6) { HandleLenght(0.256f); }
    if (index == 7) { HandleLenght(0.288f); }
  }

  /// <summary>
  /// Places every HandleCube under the door at one of nine named spots, measured from the door's
  /// world-space renderer bounds with a 0.03 inset from each edge. For edge spots, half the length
  /// (read from the door's Panel, not the cube's) is added inward along the axis the cube lies on,
  /// so its outer end, not its centre, sits 0.03 from the edge. Example: a horizontal handle 0.128
  /// long at UpLeft, on a door 0.6 wide centred at x = 0, lands at x = -(0.3 - 0.03 - 0.064) =
  /// -0.206. An unknown location leaves the cube where it is.
  /// </summary>
  public void HandlePosition(string location)
  {
    GameObject Door = MAIN.DOORsellected.gameObject;
    float doorW = Door.GetComponent<Renderer>().bounds.size.x;
    float doorH = Door.GetComponent<Renderer>().bounds.size.y;
    float doorT = Door.GetComponent<Renderer>().bounds.size.z;

    Vector3 positionDoor = Door.transform.position;
    float handleLenght = Door.GetComponent<Panel>().handleLenght;
    // Passing true includes inactive descendants too; the door's own transform is in the array but
    // is filtered out by the name check.
    Transform[] lowers = MAIN.DOORsellected.GetComponentsInChildren<Transform>(true);
    foreach (Transform t in lowers)
    {
      if (t.name == "HandleCube")
      {
        // The cube is detached while it is moved and is reattached below under its Panel's
        // GoParent, which need not be the parent it had before.
        t.transform.parent = null;
        if (location == "UpLeft")
        {
          // The cube keeps its own z, so only its place on the door face changes. A cube whose
          // handleRotation is neither "Horizon" nor "Vertical" is not moved, though its location
          // is still recorded.
          if (t.GetComponent<Panel>().handleRotation == "Horizon") { t.transform.position = new Vector3(positionDoor.x - (doorW / 2 - 0.03f - handleLenght / 2), positionDoor.y + doorH / 2 - 0.03f, t.transform.position.z); }
          if (t.GetComponent<Panel>().handleRotation == "Vertical") { t.transform.position = new Vector3(positionDoor.x - (doorW / 2 - 0.03f), positionDoor.y + doorH / 2 - 0.03f - handleLenght / 2, t.transform.position.z); }
          t.GetComponent<Panel>().handleLocation = "UpLeft";
          // The door's Panel gets the same location so that HandleFloat can rebuild a handle at
          // it.
          MAIN.DOORsellected.GetComponent<Panel>().handleLocation = "UpLeft";
        }
        if (location == "UpRight")
        {
          if (t.GetComponent<Panel>().handleRotation == "Horizon") { t.transform.position = new Vector3(positionDoor.x + (doorW / 2 - 0.03f - handleLenght / 2), positionDoor.y + doorH / 2 - 0.03f, t.transform.position.z); }
          if (t.GetComponent<Panel>().handleRotation == "Vertical") { t.transform.position = new Vector3(positionDoor.x + (doorW / 2 - 0.03f), positionDoor.y + doorH / 2 - 0.03f - handleLenght / 2, t.transform.position.z); }
          t.GetComponent<Panel>().handleLocation = "UpRight";
          MAIN.DOORsellected.GetComponent<Panel>().handleLocation = "UpRight";
        }
        if (location == "DownLeft")
        {
          if (t.GetComponent<Panel>().handleRotation == "Horizon") { t.transform.position = new Vector3(positionDoor.x - (doorW / 2 - 0.03f - handleLenght / 2), positionDoor.y - doorH / 2 + 0.03f, t.transform.position.z); }
          if (t.GetComponent<Panel>().handleRotation == "Vertical") { t.transform.position = new Vector3(positionDoor.x - (doorW / 2 - 0.03f), positionDoor.y - doorH / 2 + 0.03f + handleLenght / 2, t.transform.position.z); }
          t.GetComponent<Panel>().handleLocation = "DownLeft";
          MAIN.DOORsellected.GetComponent<Panel>().handleLocation = "DownLeft";
        }
        if (location == "DownRight")
        {
          if (t.GetComponent<Panel>().handleRotation == "Horizon") { t.transform.position = new Vector3(positionDoor.x + doorW / 2 - 0.03f - handleLenght / 2, positionDoor.y - doorH / 2 + 0.03f, t.transform.position.z); }
          if (t.GetComponent<Panel>().handleRotation == "Vertical") { t.transform.position = new Vector3(positionDoor.x + doorW / 2 - 0.03f, positionDoor.y - doorH / 2 + 0.03f + handleLenght / 2, t.transform.position.z); }
          t.GetComponent<Panel>().handleLocation = "DownRight";
          MAIN.DOORsellected.GetComponent<Panel>().handleLocation = "DownRight";
        }
        if (location == "Center")
        {
          // Center ignores rotation and length and puts the cube's centre on the door's centre.
          t.transform.position = new Vector3(positionDoor.x, positionDoor.y, t.transform.position.z);
          t.GetComponent<Panel>().handleLocation = "Center";
          MAIN.DOORsellected.GetComponent<Panel>().handleLocation = "Center";
        }
        if (location == "CenterLeft")
        {
          if (t.GetComponent<Panel>().handleRotation == "Horizon") { t.transform.position = new Vector3(positionDoor.x - (doorW / 2 - 0.03f - handleLenght / 2), positionDoor.y, t.transform.position.z); }
          if (t.GetComponent<Panel>().handleRotation == "Vertical") { t.transform.position = new Vector3(positionDoor.x - (doorW / 2 - 0.03f), positionDoor.y, t.transform.position.z); }
          t.GetComponent<Panel>().handleLocation = "CenterLeft";
          MAIN.DOORsellected.GetComponent<Panel>().handleLocation = "CenterLeft";
        }
        if (location == "CenterRight")
        {
          if (t.GetComponent<Panel>().handleRotation == "Horizon") { t.transform.position = new Vector3(positionDoor.x + (doorW / 2 - 0.03f - handleLenght / 2), positionDoor.y, t.transform.position.z); }
          if (t.GetComponent<Panel>().handleRotation == "Vertical") { t.transform.position = new Vector3(positionDoor.x + (doorW / 2 - 0.03f), positionDoor.y, t.transform.position.z); }
          t.GetComponent<Panel>().handleLocation = "CenterRight";
          MAIN.DOORsellected.GetComponent<Panel>().handleLocation = "CenterRight";
        }
        if (location == "CenterTop")
        {
          // On the top or bottom centre line, a horizontal cube's centre sits 0.03 inside the
          // edge, while a vertical one is pulled in a further half length so that its end is at
          // 0.03.
          if (t.GetComponent<Panel>().handleRotation == "Horizon") { t.transform.position = new Vector3(positionDoor.x, positionDoor.y + (doorH / 2 - 0.03f), t.transform.position.z); }
          if (t.GetComponent<Panel>().handleRotation == "Vertical") { t.transform.position = new Vector3(positionDoor.x, positionDoor.y + (doorH / 2 - 0.03f - handleLenght / 2), t.transform.position.z); }
          t.GetComponent<Panel>().handleLocation = "CenterTop";
          MAIN.DOORsellected.GetComponent<Panel>().handleLocation = "CenterTop";
        }
        if (location == "CenterBottom")
        {
          if (t.GetComponent<Panel>().handleRotation == "Horizon") { t.transform.position = new Vector3(positionDoor.x, positionDoor.y - (doorH / 2 - 0.03f), t.transform.position.z); }
          if (t.GetComponent<Panel>().handleRotation == "Vertical") { t.transform.position = new Vector3(positionDoor.x, positionDoor.y - (doorH / 2 - 0.03f - handleLenght / 2), t.transform.position.z); }
          t.GetComponent<Panel>().handleLocation = "CenterBottom";
          MAIN.DOORsellected.GetComponent<Panel>().handleLocation = "CenterBottom";
        }
        // This runs for every HandleCube, including one whose location matched nothing.
        t.transform.parent = t.GetComponent<Panel>().GoParent.transform;
      }
    }
  }

  /// <summary>
  /// Turns every HandleCube 90 degrees about z and re-places it with HandlePosition's horizontal
  /// formulas, but using each cube's own handleLenght. It acts only when the door's rotation is
  /// "Vertical", so a second call does nothing. The door's rotation is written inside the loop, so
  /// with no HandleCube present it stays "Vertical".
  /// </summary>
  public void HandleHorizon()
  {
    if (MAIN.DOORsellected.GetComponent<Panel>().handleRotation == "Vertical")
    {
      GameObject Door = MAIN.DOORsellected.gameObject;
      float doorW = Door.GetComponent<Renderer>().bounds.size.x;
      float doorH = Door.GetComponent<Renderer>().bounds.size.y;
      float doorT = Door.GetComponent<Renderer>().bounds.size.z;

      Vector3 positionDoor = Door.transform.position;
      Transform[] lowers = MAIN.DOORsellected.GetComponentsInChildren<Transform>(true);
      foreach (Transform t in lowers)
      {
        if (t.name == "HandleCube")
        {
          t.transform.parent = null;
          // A cube turns only when its location is one of the nine names; Center is turned but not
          // moved.
          if (t.GetComponent<Panel>().handleLocation == "UpLeft") { float handleLenght = t.GetComponent<Panel>().handleLenght; t.transform.Rotate(Vector3.forward, 90f); t.transform.position = new Vector3(positionDoor.x - (doorW / 2 - 0.03f - handleLenght / 2), positionDoor.y + doorH / 2 - 0.03f, t.transform.position.z); }
          if (t.GetComponent<Panel>().handleLocation == "UpRight") { float handleLenght = t.GetComponent<Panel>().handleLenght; t.transform.Rotate(Vector3.forward, 90f); t.transform.position = new Vector3(positionDoor.x + (doorW / 2 - 0.03f - handleLenght / 2), positionDoor.y + doorH / 2 - 0.03f, t.transform.position.z); }
          if (t.GetComponent<Panel>().handleLocation == "DownLeft") { float handleLenght = t.GetComponent<Panel>().handleLenght; t.transform.Rotate(Vector3.forward, 90f); t.transform.position = new Vector3(positionDoor.x - (doorW / 2 - 0.03f - handleLenght / 2), positionDoor.y - doorH / 2 + 0.03f, t.transform.position.z); }
          if (t.GetComponent<Panel>().handleLocation == "DownRight") { float handleLenght = t.GetComponent<Panel>().handleLenght; t.transform.Rotate(Vector3.forward, 90f); t.transform.position = new Vector3(positionDoor.x + (doorW / 2 - 0.03f - handleLenght / 2), positionDoor.y - doorH / 2 + 0.03f, t.transform.position.z); }
          if (t.GetComponent<Panel>().handleLocation == "Center") { float handleLenght = t.GetComponent<Panel>().handleLenght; t.transform.Rotate(Vector3.forward, 90f); }
          if (t.GetComponent<Panel>().handleLocation == "CenterLeft") { float handleLenght = t.GetComponent<Panel>().handleLenght; t.transform.Rotate(Vector3.forward, 90f); t.transform.position = new Vector3(positionDoor.x - (doorW / 2 - 0.03f - handleLenght / 2), positionDoor.y, t.transform.position.z); }
          if (t.GetComponent<Panel>().handleLocation == "CenterRight") { float handleLenght = t.GetComponent<Panel>().handleLenght; t.transform.Rotate(Vector3.forward, 90f); t.transform.position = new Vector3(positionDoor.x + (doorW / 2 - 0.03f - handleLenght / 2), positionDoor.y, t.transform.position.z); }
          if (t.GetComponent<Panel>().handleLocation == "CenterTop") { float handleLenght = t.GetComponent<Panel>().handleLenght; t.transform.Rotate(Vector3.forward, 90f); t.transform.position = new Vector3(positionDoor.x, positionDoor.y + (doorH / 2 - 0.03f), t.transform.position.z); }
          if (t.GetComponent<Panel>().handleLocation == "CenterBottom") { float handleLenght = t.GetComponent<Panel>().handleLenght; t.transform.Rotate(Vector3.forward, 90f); t.transform.position = new Vector3(positionDoor.x, positionDoor.y - (doorH / 2 - 0.03f), t.transform.position.z); }
          t.transform.parent = t.GetComponent<Panel>().GoParent.transform;

          // Both records are set for each cube, even one whose location matched nothing and that
          // was not turned.
          t.GetComponent<Panel>().handleRotation = "Horizon";
          MAIN.DOORsellected.GetComponent<Panel>().handleRotation = "Horizon";

        }
      }
    }
  }

  /// <summary>
  /// Mirror of HandleHorizon: it acts only from "Horizon", applies the same +90 degree turn about
  /// z, and places cubes with HandlePosition's vertical formulas, again using each cube's own
  /// length.
  /// </summary>
  public void HandleVertical()
  {
    if (MAIN.DOORsellected.GetComponent<Panel>().handleRotation == "Horizon")
    {
      GameObject Door = MAIN.DOORsellected.gameObject;
      float doorW = Door.GetComponent<Renderer>().bounds.size.x;
      float doorH = Door.GetComponent<Renderer>().bounds.size.y;
      float doorT = Door.GetComponent<Renderer>().bounds.size.z;

      Vector3 positionDoor = Door.transform.position;
      Transform[] lowers = MAIN.DOORsellected.GetComponentsInChildren<Transform>(true);
      foreach (Transform t in lowers)
      {
        if (t.name == "HandleCube")
        {

          t.transform.parent = null;
          // Vertical corner placements sit 0.03 inside the side edge in x and pull the centre
          // inward in y by half the length, so the end stays 0.03 from the top or bottom.
          if (t.GetComponent<Panel>().handleLocation == "UpLeft") { float handleLenght = t.GetComponent<Panel>().handleLenght; t.transform.Rotate(Vector3.forward, 90f); t.transform.position = new Vector3(positionDoor.x - (doorW / 2 - 0.03f), positionDoor.y + doorH / 2 - 0.03f - handleLenght / 2, t.transform.position.z); }
          if (t.GetComponent<Panel>().handleLocation == "UpRight") { float handleLenght = t.GetComponent<Panel>().handleLenght; t.transform.Rotate(Vector3.forward, 90f); t.transform.position = new Vector3(positionDoor.x + (doorW / 2 - 0.03f), positionDoor.y + doorH / 2 - 0.03f - handleLenght / 2, t.transform.position.z); }
          if (t.GetComponent<Panel>().handleLocation == "DownLeft") { float handleLenght = t.GetComponent<Panel>().handleLenght; t.transform.Rotate(Vector3.forward, 90f); t.transform.position = new Vector3(positionDoor.x - (doorW / 2 - 0.03f), positionDoor.y - doorH / 2 + 0.03f + handleLenght / 2, t.transform.position.z); }
          if (t.GetComponent<Panel>().handleLocation == "DownRight") { float handleLenght = t.GetComponent<Panel>().handleLenght; t.transform.Rotate(Vector3.forward, 90f); t.transform.position = new Vector3(positionDoor.x + (doorW / 2 - 0.03f), positionDoor.y - doorH / 2 + 0.03f + handleLenght / 2, t.transform.position.z); }
          if (t.GetComponent<Panel>().handleLocation == "Center") { float handleLenght = t.GetComponent<Panel>().handleLenght; t.transform.Rotate(Vector3.forward, 90f); }
          if (t.GetComponent<Panel>().handleLocation == "CenterLeft") { float handleLenght = t.GetComponent<Panel>().handleLenght; t.transform.Rotate(Vector3.forward, 90f); t.transform.position = new Vector3(positionDoor.x - (doorW / 2 - 0.03f), positionDoor.y, t.transform.position.z); }
          if (t.GetComponent<Panel>().handleLocation == "CenterRight") { float handleLenght = t.GetComponent<Panel>().handleLenght; t.transform.Rotate(Vector3.forward, 90f); t.transform.position = new Vector3(positionDoor.x + (doorW / 2 - 0.03f), positionDoor.y, t.transform.position.z); }
          if (t.GetComponent<Panel>().handleLocation == "CenterTop") { float handleLenght = t.GetComponent<Panel>().handleLenght; t.transform.Rotate(Vector3.forward, 90f); t.transform.position = new Vector3(positionDoor.x, positionDoor.y + (doorH / 2 - 0.03f - handleLenght / 2), t.transform.position.z); }
          if (t.GetComponent<Panel>().handleLocation == "CenterBottom") { float handleLenght = t.GetComponent<Panel>().handleLenght; t.transform.Rotate(Vector3.forward, 90f); t.transform.position = new Vector3(positionDoor.x, positionDoor.y - (doorH / 2 - 0.03f - handleLenght / 2), t.transform.position.z); }
          t.transform.parent = t.GetComponent<Panel>().GoParent.transform;

          t.GetComponent<Panel>().handleRotation = "Vertical";
          MAIN.DOORsellected.GetComponent<Panel>().handleRotation = "Vertical";
        }
      }
    }
  }

  /// <summary>
  /// Resizes every HandleCube to the given length and shifts it by half the change, so the end
  /// nearest the door edge stays put. Example: a vertical UpLeft handle going from 0.128 to 0.16
  /// moves down by (0.16 - 0.128) / 2 = 0.016, so its top holds and its bottom grows. Left-side
  /// horizontal handles move right and right-side ones move left by the same rule; centred
  /// placements are not moved and grow both ways.
  /// </summary>
  public void HandleLenght(float lenght)
  {
    print("handlenght");
    Transform[] lowers = MAIN.DOORsellected.GetComponentsInChildren<Transform>(true);
    foreach (Transform t in lowers)
    {
      if (t.name == "HandleCube")
      {
        print("handCube");
        // Detaching makes localScale act in world terms rather than relative to the parent's
        // scale.
        t.transform.parent = null;

        // The old length must be read before anything is stored, because the shift is the
        // difference between old and new.
        float prevLenght = t.GetComponent<Panel>().handleLenght;
        // The length goes on the cube's longer local axis, the one it runs along as it stands: a
        // turn (HandleHorizon/HandleVertical) rotates the cube and leaves its scale as it was.
        t.transform.localScale = t.transform.localScale.x > t.transform.localScale.y ? new Vector3(lenght, t.transform.localScale.y, t.transform.localScale.z) : new Vector3(t.transform.localScale.x, lenght, t.transform.localScale.z);

        // The stored length is updated only inside a matching rotation and location branch. A cube
        // with neither rotation, or with an unknown location, is rescaled but keeps its old
        // handleLenght.
        if (t.GetComponent<Panel>().handleRotation == "Vertical")
        {
          if (t.GetComponent<Panel>().handleLocation == "UpLeft" || t.GetComponent<Panel>().handleLocation == "UpRight" || t.GetComponent<Panel>().handleLocation == "CenterTop")
          {
            t.transform.position = new Vector3(t.transform.position.x, t.transform.position.y - (lenght - prevLenght) / 2, t.transform.position.z);
            t.GetComponent<Panel>().handleLenght = lenght;
            MAIN.DOORsellected.GetComponent<Panel>().handleLenght = lenght;
          }
          if (t.GetComponent<Panel>().handleLocation == "DownLeft" || t.GetComponent<Panel>().handleLocation == "DownRight" || t.GetComponent<Panel>().handleLocation == "CenterBottom")
          {
            t.transform.position = new Vector3(t.transform.position.x, t.transform.position.y + (lenght - prevLenght) / 2, t.transform.position.z);
            t.GetComponent<Panel>().handleLenght = lenght;
            MAIN.DOORsellected.GetComponent<Panel>().handleLenght = lenght;
          }
          if (t.GetComponent<Panel>().handleLocation == "CenterLeft" || t.GetComponent<Panel>().handleLocation == "CenterRight" || t.GetComponent<Panel>().handleLocation == "Center")
          {
            t.GetComponent<Panel>().handleLenght = lenght;
            MAIN.DOORsellected.GetComponent<Panel>().handleLenght = lenght;
          }
        }
        if (t.GetComponent<Panel>().handleRotation == "Horizon")
        {
          if (t.GetComponent<Panel>().handleLocation == "UpLeft" || t.GetComponent<Panel>().handleLocation == "DownLeft" || t.GetComponent<Panel>().handleLocation == "CenterLeft")
          {
            t.transform.position = new Vector3(t.transform.position.x + (lenght - prevLenght) / 2, t.transform.position.y, t.transform.position.z);
            t.GetComponent<Panel>().handleLenght = lenght;
            MAIN.DOORsellected.GetComponent<Panel>().handleLenght = lenght;
          }
          if (t.GetComponent<Panel>().handleLocation == "UpRight" || t.GetComponent<Panel>().handleLocation == "DownRight" || t.GetComponent<Panel>().handleLocation == "CenterRight")
          {
            t.transform.position = new Vector3(t.transform.position.x - (lenght - prevLenght) / 2, t.transform.position.y, t.transform.position.z);
            t.GetComponent<Panel>().handleLenght = lenght;
            MAIN.DOORsellected.GetComponent<Panel>().handleLenght = lenght;
          }
          if (t.GetComponent<Panel>().handleLocation == "Center" || t.GetComponent<Panel>().handleLocation == "CenterTop" || t.GetComponent<Panel>().handleLocation == "CenterBottom")
          {
            t.GetComponent<Panel>().handleLenght = lenght;
            MAIN.DOORsellected.GetComponent<Panel>().handleLenght = lenght;
          }
        }


        t.transform.parent = t.GetComponent<Panel>().GoParent.transform;
      }
    }
    // This runs after the loop even when no cube was found. The code is the door's handleType
    // followed by the length times 1000, formatted by float.ToString in the current culture.
    MAIN.DOORsellected.GetComponent<Panel>().panelTaynamMa = MAIN.DOORsellected.GetComponent<Panel>().handleType + (lenght * 1000f).ToString();
  }

  /// <summary>
  /// Removes the handle entirely. Unity's Destroy takes effect at the end of the frame, so the
  /// tagged objects still exist for the rest of this one.
  /// </summary>
  public void HandleNone()
  {



    Transform[] lowers = MAIN.DOORsellected.GetComponentsInChildren<Transform>(true);
    foreach (Transform t in lowers)
    {
      if (t.tag == "Handle")
      {

        Destroy(t.gameObject);
      }
    }
    // Must run before handleType is overwritten, because HandleBarRestore decides from the old
    // type whether a strip was cut.
    HandleBarRestore();
    MAIN.DOORsellected.GetComponent<Panel>().handleType = "None";
    // No handle is left to price, so its part code and count are cleared as HandleV does.
    MAIN.DOORsellected.GetComponent<Panel>().panelTaynamMa = "";
    MAIN.DOORsellected.GetComponent<Panel>().panelTaynamSL = 0;
  }

  // Leaving HandleU or HandleV gives the panel back the 0.03 strip they took off the top, so a
  // later HandleU or HandleV shortens it only once.
  void HandleBarRestore()
  {
    // Only a door whose type is still HandleU or HandleV is grown. Adding 0.03 to the y scale and
    // half of it to the centre exactly undoes the cut made in HandleU and HandleV.
    if (MAIN.DOORsellected.GetComponent<Panel>().handleType == "HandleU" || MAIN.DOORsellected.GetComponent<Panel>().handleType == "HandleV")
    {
      // The door is detached during the change and then put back under its Panel's ZoneParent.
      MAIN.DOORsellected.transform.parent = null;
      MAIN.DOORsellected.transform.localScale = new Vector3(MAIN.DOORsellected.transform.localScale.x, MAIN.DOORsellected.transform.localScale.y + 0.03f, MAIN.DOORsellected.transform.localScale.z);
      MAIN.DOORsellected.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x, MAIN.DOORsellected.transform.position.y + 0.03f / 2, MAIN.DOORsellected.transform.position.z);
      MAIN.DOORsellected.transform.parent = MAIN.DOORsellected.GetComponent<Panel>().ZoneParent.transform;
      // panelH is re-read from the renderer so it matches the restored height; H is set to the
      // same value.
      MAIN.DOORsellected.GetComponent<Panel>().panelH = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.y;
      MAIN.DOORsellected.GetComponent<Panel>().H = MAIN.DOORsellected.GetComponent<Panel>().panelH;
    }
  }

  /// <summary>
  /// Clears any tagged handle parts and restores the strip if the door had a bar. It then adds a
  /// Handle component and has HandleCreate build a floating handle at the door's recorded location
  /// and rotation. Each call adds another Handle component to the door.
  /// </summary>
  public void HandleFloat()
  {
    Transform[] lowers = MAIN.DOORsellected.GetComponentsInChildren<Transform>(true);
    foreach (Transform t in lowers)
    {
      if (t.tag == "Handle")
      {
        Destroy(t.gameObject);
      }
    }
    HandleBarRestore();
    MAIN.DOORsellected.AddComponent<Handle>().HandleCreate("HandleFloat", MAIN.DOORsellected.GetComponent<Panel>().handleLocation, MAIN.DOORsellected.GetComponent<Panel>().handleRotation, 0.01f, 0.128f, 0.01f, 0.128f, MAIN.DOORsellected);
  }

  /// <summary>
  /// Swaps the door to a bar handle along its top. It does nothing when the door is already
  /// HandleU, so repeated calls cut the strip only once.
  /// </summary>
  public void HandleU()
  {
    float handleBarH = 0.03f;

    if (MAIN.DOORsellected.GetComponent<Panel>().handleType != "HandleU")
    {

      Transform[] lowers = MAIN.DOORsellected.GetComponentsInChildren<Transform>(true);
      foreach (Transform t in lowers)
      {
        if (t.tag == "Handle")
        {

          Destroy(t.gameObject);
        }
      }

      MAIN.DOORsellected.transform.parent = null;
      // Coming from HandleV the strip is already gone, so the panel is shortened only from other
      // types. The check reads handleType before it is set below; doing those steps the other way
      // round would cut a second strip when coming from HandleV.
      if (MAIN.DOORsellected.GetComponent<Panel>().handleType != "HandleV")
      {
        // Lowering the centre by half of the 0.03 taken from the y scale cuts the panel from the
        // top.
        MAIN.DOORsellected.transform.localScale = new Vector3(MAIN.DOORsellected.transform.localScale.x, MAIN.DOORsellected.transform.localScale.y - handleBarH, MAIN.DOORsellected.transform.localScale.z);
        MAIN.DOORsellected.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x, MAIN.DOORsellected.transform.position.y - handleBarH / 2, MAIN.DOORsellected.transform.position.z);
      }
      MAIN.DOORsellected.GetComponent<Panel>().handleType = "HandleU";
          // The bar is built from the door's width after the cut, the 0.03 strip height and
          // panelT.
          MAIN.DOORsellected.AddComponent<Handle>().HandleCylinder("HandleU", "Top", MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.x, handleBarH, MAIN.DOORsellected.GetComponent<Panel>().panelT, 0f, MAIN.DOORsellected);
      MAIN.DOORsellected.transform.parent = MAIN.DOORsellected.GetComponent<Panel>().ZoneParent.transform;
      // panelH is taken from the renderer's height after the shrink, so it records the shortened
      // panel.
      MAIN.DOORsellected.GetComponent<Panel>().panelH = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.y;
      MAIN.DOORsellected.GetComponent<Panel>().H = MAIN.DOORsellected.GetComponent<Panel>().panelH;
      // The rotation is forced to "Horizon" and panelTaynamSL is set to 1.
      MAIN.DOORsellected.GetComponent<Panel>().handleRotation = "Horizon";
      MAIN.DOORsellected.GetComponent<Panel>().panelTaynamSL = 1;
      // Rounds the new height times 1000 to one decimal. Example: a panel 0.6875 high gives
      // "HandleU_687.5", with the decimal mark of the current culture.
      string handle1DimH = Math.Round(MAIN.DOORsellected.GetComponent<Panel>().panelH * 1000,1).ToString();
      MAIN.DOORsellected.GetComponent<Panel>().panelTaynamMa = "HandleU_" + handle1DimH;
    }
  }

  /// <summary>
  /// Same flow as HandleU, and it shares the 0.03 strip, so switching between the two never cuts
  /// twice. The differences: the bar is built with handleBarD (0.003) in place of the strip height,
  /// rotation is left as it was, and panelTaynamMa and panelTaynamSL are cleared.
  /// </summary>
  public void HandleV()
  {

    float handleBarH = 0.03f;
    float handleBarD = 0.003f;

    if (MAIN.DOORsellected.GetComponent<Panel>().handleType != "HandleV")
    {
      Transform[] lowers = MAIN.DOORsellected.GetComponentsInChildren<Transform>(true);
      foreach (Transform t in lowers)
      {
        if (t.tag == "Handle")
        {

          Destroy(t.gameObject);
        }
      }

      MAIN.DOORsellected.transform.parent = null;
      // Reads the old type, so coming from HandleU keeps the existing cut instead of making a
      // second one.
      if (MAIN.DOORsellected.GetComponent<Panel>().handleType != "HandleU")
      {
        MAIN.DOORsellected.transform.localScale = new Vector3(MAIN.DOORsellected.transform.localScale.x, MAIN.DOORsellected.transform.localScale.y - handleBarH, MAIN.DOORsellected.transform.localScale.z);
        MAIN.DOORsellected.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x, MAIN.DOORsellected.transform.position.y - handleBarH / 2, MAIN.DOORsellected.transform.position.z);
      }
      MAIN.DOORsellected.GetComponent<Panel>().handleType = "HandleV";
          MAIN.DOORsellected.AddComponent<Handle>().HandleCylinder("HandleV", "Top", MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.x, handleBarD, MAIN.DOORsellected.GetComponent<Panel>().panelT, 0f, MAIN.DOORsellected);
      MAIN.DOORsellected.transform.parent = MAIN.DOORsellected.GetComponent<Panel>().ZoneParent.transform;
      MAIN.DOORsellected.GetComponent<Panel>().panelH = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.y;
      MAIN.DOORsellected.GetComponent<Panel>().H = MAIN.DOORsellected.GetComponent<Panel>().panelH;
      MAIN.DOORsellected.GetComponent<Panel>().panelTaynamMa = "";
      MAIN.DOORsellected.GetComponent<Panel>().panelTaynamSL = 0;

    }

  }
}
