/*
 * Splits a selection into three equal door panels standing side by side: left (D3L), right (D3R)
 * and middle (D3M). Each panel is a cube primitive with material MS101G, tag "Door" and layer 8,
 * and gets a cylinder handle. Each is parented under a zone and linked to it through ParentChild
 * IDs, and its Panel data is taken from MAIN.GOsellected. The selection flags in MAIN choose one
 * of three branches: an existing door is replaced, a selected zone is filled, or a child named
 * "Zone" of the selected object is filled. Sizes come from the chosen object's renderer bounds,
 * the shared thickness field t and the gap fields gap1 and gap2.
 */
using System;
using UnityEngine;

public partial class DDDDD : MonoBehaviour
{
    /// <summary>
    /// The first branch needs _issellectedDoor true and the other two need it false, so at most one
    /// branch runs per call, and nothing happens when _issellected is false. doorType goes to every
    /// handle, handleLocationRight goes only to the left panel D3L, and handleLocationLeft goes to
    /// D3R and D3M.
    /// </summary>
    public void D3R(String doorType, String handleType, String handleLocationRight, String handleLocationLeft)
    {
        // Door branch: the three panels take the place of the selected door, fill its bounds and
        // share its depth position.
        if (MAIN._issellected == true && MAIN._issellectedDoor == true)
        {

            // Thickness comes from the door's own Panel, and the zone is looked up through the
            // door's ZoneParent, so the new panels go under the same zone as the old door.
            t = MAIN.DOORsellected.GetComponent<Panel>().panelT;
            MAIN.ZONEsellected = MAIN.DOORsellected.GetComponent<Panel>().ZoneParent;

            // Renderer.bounds is a world-space axis-aligned box, so these sizes are world extents
            // along x, y and z, not the door's local scale.
            float wall_width = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.x;
            float wall_height = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.y;
            float wall_thickness = MAIN.DOORsellected.GetComponent<Renderer>().bounds.size.z;

            GameObject D3L = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // Taking z from the door puts the panels in the same plane as the door they replace.
            float zoneCentre = MAIN.DOORsellected.transform.position.z;
            // Each panel is a third of the width minus gap1 on each side. For example, wall_width
            // 0.9 and gap1 0.002 give a width of 0.3 - 0.004 = 0.296; the height is the wall
            // height minus 0.004, and the depth is t.
            D3L.transform.localScale = new Vector3(wall_width / 3 - 2f * gap1, wall_height - 2f * gap1, t);
            // The left panel's centre is offset by width/3 - gap1/2. With 0.9 and 0.002 that is
            // 0.299, so its right edge is at -0.151 while the middle panel's left edge is at
            // -0.148, which leaves a 0.003 gap between them.
            D3L.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x - (wall_width / 3 - gap1 / 2), MAIN.DOORsellected.transform.position.y, zoneCentre);
            D3L.GetComponent<Renderer>().material = MAIN.matMS101G;
            D3L.name = "D3L";
            D3L.tag = "Door";
            D3L.layer = 8;
            // Assigning transform.parent keeps the world position and size set above. It has to
            // come before the Panel assignments below, which read transform.parent.gameObject and
            // so get the zone.
            D3L.transform.parent = MAIN.ZONEsellected.transform;
            // Each panel is marked both as a parent, keyed by its own instance ID, and as a child
            // whose childID is the zone's parentID; that pair is what ties it to the zone.
            D3L.AddComponent<ParentChild>().isParent = true;
            D3L.GetComponent<ParentChild>().isChild = true;
            D3L.GetComponent<ParentChild>().parentID = D3L.GetInstanceID();
            D3L.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;
            // A fresh primitive has no Panel, so the GetComponent<Panel>() calls that follow
            // depend on this call leaving one on D3L, filled from the selected object's data.
            Panel.addPanelData(D3L, MAIN.GOsellected);
            D3L.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            D3L.GetComponent<Panel>().panelMat = "MS101G";
            // GoParent is set twice for this panel, and both values resolve to the zone because
            // the parent was assigned to it above.
            D3L.GetComponent<Panel>().GoParent = D3L.transform.parent.gameObject;
            D3L.GetComponent<Panel>().doorIn = false;
            D3L.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
            D3L.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.gameObject;
            // The handle is added only after the panel's final size, position and parent are set,
            // and the panel itself is passed as the last argument.
            D3L.AddComponent<Handle>().HandleCylinder(doorType, handleLocationRight, 0.02f, 0.03f, 0.02f, 0f, D3L);

            // The right panel repeats the left one with the x offset added instead of subtracted,
            // so the two sit symmetrically about the door's centre.
            GameObject D3R = GameObject.CreatePrimitive(PrimitiveType.Cube);
            zoneCentre = MAIN.DOORsellected.transform.position.z;
            D3R.transform.localScale = new Vector3(wall_width / 3 - 2f * gap1, wall_height - 2f * gap1, t);
            D3R.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x + (wall_width / 3 - gap1 / 2), MAIN.DOORsellected.transform.position.y, zoneCentre);
            D3R.GetComponent<Renderer>().material = MAIN.matMS101G;
            D3R.name = "D3R";
            D3R.tag = "Door";
            D3R.layer = 8;
            D3R.transform.parent = MAIN.ZONEsellected.transform;
            D3R.AddComponent<ParentChild>().isParent = true;
            D3R.GetComponent<ParentChild>().isChild = true;
            D3R.GetComponent<ParentChild>().parentID = D3R.GetInstanceID();
            D3R.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(D3R, MAIN.GOsellected);
            D3R.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            D3R.GetComponent<Panel>().panelMat = "MS101G";
            D3R.GetComponent<Panel>().doorIn = false;
            D3R.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
            D3R.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.gameObject;
            D3R.GetComponent<Panel>().GoParent = D3R.transform.parent.gameObject;
            D3R.AddComponent<Handle>().HandleCylinder(doorType, handleLocationLeft, 0.02f, 0.03f, 0.02f, 0f, D3R);

            // The middle panel sits at the door's own x, so the three panels together cover the
            // door's width, with the gaps included.
            GameObject D3M = GameObject.CreatePrimitive(PrimitiveType.Cube);
            zoneCentre = MAIN.DOORsellected.transform.position.z;
            D3M.transform.localScale = new Vector3(wall_width / 3 - 2f * gap1, wall_height - 2f * gap1, t);
            D3M.transform.position = new Vector3(MAIN.DOORsellected.transform.position.x, MAIN.DOORsellected.transform.position.y, zoneCentre);
            D3M.GetComponent<Renderer>().material = MAIN.matMS101G;
            D3M.name = "D3M";
            D3M.tag = "Door";
            D3M.layer = 8;
            D3M.transform.parent = MAIN.ZONEsellected.transform;
            D3M.AddComponent<ParentChild>().isParent = true;
            D3M.GetComponent<ParentChild>().isChild = true;
            D3M.GetComponent<ParentChild>().parentID = D3M.GetInstanceID();
            D3M.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(D3M, MAIN.GOsellected);
            D3M.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            D3M.GetComponent<Panel>().panelMat = "MS101G";
            D3M.GetComponent<Panel>().doorIn = false;
            D3M.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
            D3M.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.gameObject;
            D3M.GetComponent<Panel>().GoParent = D3M.transform.parent.gameObject;
            D3M.AddComponent<Handle>().HandleCylinder(doorType, handleLocationLeft, 0.02f, 0.03f, 0.02f, 0f, D3M);
            // The old door is removed only after all three new panels exist, because each panel
            // reads its bounds and position. Unity applies Destroy at the end of the frame, so
            // those reads stay valid until then. The selection then moves to a new door.
            Destroy(MAIN.DOORsellected);
            MAIN.DOORsellected = D3M;
        }
        // Zone branch: the panels fill the selected zone. The zone itself is kept, and the
        // selection does not change.
        if (MAIN._issellected == true && MAIN._issellectedZone == true && MAIN._issellectedDoor == false)
        {
            // Thickness here comes from the selected object's Panel, not from the zone.
            t = MAIN.GOsellected.GetComponent<Panel>().panelT;
            float zone_width = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.x;
            float zone_height = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.y;
            float zone_depth = MAIN.ZONEsellected.GetComponent<Renderer>().bounds.size.z;

            GameObject D3L = GameObject.CreatePrimitive(PrimitiveType.Cube);
            float zoneCentre;
            // F2, F4 and F5 place the panels in front of the zone: the centre is at z - (depth/2 +
            // t/2), so the back face touches the zone's -z face. Other frame types inset the panel
            // so its front face is flush with that face. For example, depth 0.5 and t 0.018 give z
            // - 0.259 for F2 and z - 0.241 otherwise.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                zoneCentre = MAIN.ZONEsellected.transform.position.z - (zone_depth / 2 + t / 2);
            }
            else
            {
                zoneCentre = MAIN.ZONEsellected.transform.position.z - (zone_depth / 2 - t / 2);
            }
            // The size and x spacing follow the same rule as the door branch, but use the zone's
            // bounds.
            D3L.transform.localScale = new Vector3(zone_width / 3 - 2f * gap1, zone_height - 2f * gap1, t);
            D3L.transform.position = new Vector3(MAIN.ZONEsellected.transform.position.x - (zone_width / 3 - gap1 / 2), MAIN.ZONEsellected.transform.position.y, zoneCentre);
            D3L.GetComponent<Renderer>().material = MAIN.matMS101G;
            D3L.name = "D3L";
            D3L.tag = "Door";
            D3L.layer = 8;
            D3L.transform.parent = MAIN.ZONEsellected.transform;
            D3L.AddComponent<ParentChild>().isParent = true;
            D3L.GetComponent<ParentChild>().isChild = true;
            D3L.GetComponent<ParentChild>().parentID = D3L.GetInstanceID();
            D3L.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(D3L, MAIN.GOsellected);
            D3L.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            D3L.GetComponent<Panel>().panelMat = "MS101G";
            D3L.GetComponent<Panel>().GoParent = D3L.transform.parent.gameObject;
            D3L.GetComponent<Panel>().doorIn = false;
            D3L.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
            D3L.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.gameObject;
            D3L.AddComponent<Handle>().HandleCylinder(doorType, handleLocationRight, 0.02f, 0.03f, 0.02f, 0f, D3L);

            // D3R and D3M reuse the depth computed once above for D3L, so all three panels lie in
            // one plane.
            GameObject D3R = GameObject.CreatePrimitive(PrimitiveType.Cube);
            D3R.transform.localScale = new Vector3(zone_width / 3 - 2f * gap1, zone_height - 2f * gap1, t);
            D3R.transform.position = new Vector3(MAIN.ZONEsellected.transform.position.x + (zone_width / 3 - gap1 / 2), MAIN.ZONEsellected.transform.position.y, zoneCentre);
            D3R.GetComponent<Renderer>().material = MAIN.matMS101G;
            D3R.name = "D3R";
            D3R.tag = "Door";
            D3R.layer = 8;
            D3R.transform.parent = MAIN.ZONEsellected.transform;
            D3R.AddComponent<ParentChild>().isParent = true;
            D3R.GetComponent<ParentChild>().isChild = true;
            D3R.GetComponent<ParentChild>().parentID = D3R.GetInstanceID();
            D3R.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(D3R, MAIN.GOsellected);
            D3R.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            D3R.GetComponent<Panel>().panelMat = "MS101G";
            D3R.GetComponent<Panel>().doorIn = false;
            D3R.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
            D3R.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.gameObject;
            D3R.GetComponent<Panel>().GoParent = D3R.transform.parent.gameObject;
            D3R.AddComponent<Handle>().HandleCylinder(doorType, handleLocationLeft, 0.02f, 0.03f, 0.02f, 0f, D3R);

            GameObject D3M = GameObject.CreatePrimitive(PrimitiveType.Cube);
            D3M.transform.localScale = new Vector3(zone_width / 3 - 2f * gap1, zone_height - 2f * gap1, t);
            D3M.transform.position = new Vector3(MAIN.ZONEsellected.transform.position.x, MAIN.ZONEsellected.transform.position.y, zoneCentre);
            D3M.GetComponent<Renderer>().material = MAIN.matMS101G;
            D3M.name = "D3M";
            D3M.tag = "Door";
            D3M.layer = 8;
            D3M.transform.parent = MAIN.ZONEsellected.transform;
            D3M.AddComponent<ParentChild>().isParent = true;
            D3M.GetComponent<ParentChild>().isChild = true;
            D3M.GetComponent<ParentChild>().parentID = D3M.GetInstanceID();
            D3M.GetComponent<ParentChild>().childID = MAIN.ZONEsellected.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(D3M, MAIN.GOsellected);
            D3M.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            D3M.GetComponent<Panel>().panelMat = "MS101G";
            D3M.GetComponent<Panel>().doorIn = false;
            D3M.GetComponent<Panel>().ZoneParent = MAIN.ZONEsellected.gameObject;
            D3M.GetComponent<Panel>().GoParent = MAIN.ZONEsellected.gameObject;
            D3M.GetComponent<Panel>().GoParent = D3M.transform.parent.gameObject;
            D3M.AddComponent<Handle>().HandleCylinder(doorType, handleLocationLeft, 0.02f, 0.03f, 0.02f, 0f, D3M);
        }
        // Whole-object branch: the panels go inside the selected object's child named "Zone".
        if (MAIN._issellected == true && MAIN._issellectedZone == false && MAIN._issellectedDoor == false)
        {
            t = MAIN.GOsellected.GetComponent<Panel>().panelT;
            // With includeInactive set to true, inactive children are searched too. When several
            // children are named "Zone", the last one in the list wins; when none is, mainZone
            // keeps whatever it held before this call.
            Transform[] transforms = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (var item in transforms)
            {
                if (item.name == "Zone")
                {
                    mainZone = item;
                    mainZone.GetComponent<ParentChild>().parentID = item.GetComponent<ParentChild>().parentID;
                }
            }
            // Adding 2t widens the zone's bounds by one panel thickness on each side, and the
            // frame-type checks below take parts of it back. For example, bounds of 0.8 by 0.7
            // with t 0.018 give 0.836 by 0.736 by default. F2 and F4 give 0.8 by 0.7, F3 gives
            // 0.836 by 0.718, and F5 gives 0.8 by 0.718.
            float zone_width = mainZone.GetComponent<Renderer>().bounds.size.x + 2 * t;
            float zone_height = mainZone.GetComponent<Renderer>().bounds.size.y + 2 * t;
            float zone_depth = mainZone.GetComponent<Renderer>().bounds.size.z;
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2")
            {
                zone_width = zone_width - 2 * t;
                zone_height = zone_height - 2 * t;
            }
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3")
            {
                zone_height = zone_height - t;
            }
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F4")
            {
                zone_width = zone_width - 2 * t;
                zone_height = zone_height - 2 * t;
            }
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                zone_width = zone_width - 2 * t;
                zone_height = zone_height - t;
            }

            GameObject D3L = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // The centre sits half a thickness plus 0.0001 in front of the zone's -z face, so the
            // panel's back face lies just off the zone face instead of in the same plane.
            float zoneCentre = mainZone.transform.position.z - (zone_depth / 2 + t / 2 + (0.0001f));
            // F2, F4 and F5 remove 3*gap1 from each third's width and use gap2 for the height.
            // Other types use 2*gap1 for both. For example, zone_width 0.8 and gap1 0.002 give
            // 0.2667 - 0.006 = 0.2607 in the first case and 0.2627 in the second.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                D3L.transform.localScale = new Vector3(zone_width / 3 - 3 * gap1, zone_height - 2 * gap2, t);
            }
            else
            {
                D3L.transform.localScale = new Vector3(zone_width / 3 - 2 * gap1, zone_height - 2 * gap1, t);
            }
            // F3 and F5 take only one t back off the height, and these panels also have their
            // centre lowered by t/2 from the zone's centre.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                // x is measured from the selected object's centre, while y is measured from the
                // zone's centre.
                D3L.transform.position = new Vector3(MAIN.GOsellected.transform.position.x - (zone_width / 3 - gap1 / 2), mainZone.transform.position.y - t / 2, zoneCentre);
            }
            else
            {
                D3L.transform.position = new Vector3(MAIN.GOsellected.transform.position.x - (zone_width / 3 - gap1 / 2), mainZone.transform.position.y, zoneCentre);
            }

            D3L.GetComponent<Renderer>().material = MAIN.matMS101G;
            D3L.name = "D3L";
            D3L.tag = "Door";
            D3L.layer = 8;
            // Here the parent and the ParentChild link point to the found zone instead of
            // MAIN.ZONEsellected.
            D3L.transform.parent = mainZone.transform;
            D3L.AddComponent<ParentChild>().isParent = true;
            D3L.GetComponent<ParentChild>().isChild = true;
            D3L.GetComponent<ParentChild>().parentID = D3L.GetInstanceID();
            D3L.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;
            // The Panel data still comes from the selected object, even though the panel hangs
            // under its zone.
            Panel.addPanelData(D3L, MAIN.GOsellected);
            D3L.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            D3L.GetComponent<Panel>().panelMat = "MS101G";
            D3L.GetComponent<Panel>().GoParent = D3L.transform.parent.gameObject;
            D3L.GetComponent<Panel>().doorIn = false;
            D3L.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
            D3L.GetComponent<Panel>().GoParent = mainZone.gameObject;
            D3L.AddComponent<Handle>().HandleCylinder(doorType, handleLocationRight, 0.02f, 0.03f, 0.02f, 0f, D3L);

            // The depth is recomputed with the same formula, so D3R lands in the same plane as
            // D3L.
            GameObject D3R = GameObject.CreatePrimitive(PrimitiveType.Cube);
            zoneCentre = mainZone.transform.position.z - (zone_depth / 2 + t / 2 + (0.0001f));
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                D3R.transform.localScale = new Vector3(zone_width / 3 - 3 * gap1, zone_height - 2 * gap2, t);
            }
            else
            {
                D3R.transform.localScale = new Vector3(zone_width / 3 - 2 * gap1, zone_height - 2 * gap1, t);
            }
            // D3R receives the same F3/F5 vertical shift as D3L, so the bottom edges of the three
            // panels line up.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                D3R.transform.position = new Vector3(MAIN.GOsellected.transform.position.x + (zone_width / 3 - gap1 / 2), mainZone.transform.position.y - t / 2, zoneCentre);
            }
            else
            {
                D3R.transform.position = new Vector3(MAIN.GOsellected.transform.position.x + (zone_width / 3 - gap1 / 2), mainZone.transform.position.y, zoneCentre);

            }
            D3R.GetComponent<Renderer>().material = MAIN.matMS101G;
            D3R.name = "D3R";
            D3R.tag = "Door";
            D3R.layer = 8;
            D3R.transform.parent = mainZone.transform;
            D3R.AddComponent<ParentChild>().isParent = true;
            D3R.GetComponent<ParentChild>().isChild = true;
            D3R.GetComponent<ParentChild>().parentID = D3R.GetInstanceID();
            D3R.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(D3R, MAIN.GOsellected);
            D3R.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            D3R.GetComponent<Panel>().panelMat = "MS101G";
            D3R.GetComponent<Panel>().doorIn = false;
            D3R.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
            D3R.GetComponent<Panel>().GoParent = mainZone.gameObject;
            D3R.GetComponent<Panel>().GoParent = D3R.transform.parent.gameObject;
            D3R.AddComponent<Handle>().HandleCylinder(doorType, handleLocationLeft, 0.02f, 0.03f, 0.02f, 0f, D3R);

            // The middle panel repeats the sizing and the depth rule used for the side panels.
            GameObject D3M = GameObject.CreatePrimitive(PrimitiveType.Cube);
            zoneCentre = mainZone.transform.position.z - (zone_depth / 2 + t / 2 + (0.0001f));

            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F2" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F4" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                D3M.transform.localScale = new Vector3(zone_width / 3 - 3 * gap1, zone_height - 2 * gap2, t);
            }
            else
            {
                D3M.transform.localScale = new Vector3(zone_width / 3 - 2 * gap1, zone_height - 2 * gap1, t);
            }
            // The middle panel stays at the selected object's x and receives the same F3/F5
            // lowering as the side panels.
            if (MAIN.GOsellected.GetComponent<Panel>().frameType == "F3" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F5")
            {
                D3M.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, mainZone.transform.position.y - t / 2, zoneCentre);
            }
            else
            {
                D3M.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, mainZone.transform.position.y, zoneCentre);
            }
            D3M.GetComponent<Renderer>().material = MAIN.matMS101G;
            D3M.name = "D3M";
            D3M.tag = "Door";
            D3M.layer = 8;
            D3M.transform.parent = mainZone.transform;
            D3M.AddComponent<ParentChild>().isParent = true;
            D3M.GetComponent<ParentChild>().isChild = true;
            D3M.GetComponent<ParentChild>().parentID = D3M.GetInstanceID();
            D3M.GetComponent<ParentChild>().childID = mainZone.GetComponent<ParentChild>().parentID;
            Panel.addPanelData(D3M, MAIN.GOsellected);
            D3M.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
            D3M.GetComponent<Panel>().panelMat = "MS101G";
            D3M.GetComponent<Panel>().doorIn = false;
            D3M.GetComponent<Panel>().ZoneParent = mainZone.gameObject;
            D3M.GetComponent<Panel>().GoParent = mainZone.gameObject;
            D3M.GetComponent<Panel>().GoParent = D3M.transform.parent.gameObject;
            // Unlike the door branch, nothing is destroyed here and the selection does not change;
            // the three panels are simply added under the zone.
            D3M.AddComponent<Handle>().HandleCylinder(doorType, handleLocationLeft, 0.02f, 0.03f, 0.02f, 0f, D3M);
        }

    }
}
