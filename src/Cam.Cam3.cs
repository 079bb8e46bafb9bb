/*
 * Builds the cylinder markers that show where one kind of fitting meets one edge of a panel.
 * addCam3 reads the panel's world-space renderer bounds, computes positions as fixed offsets from
 * its faces, and creates Unity cylinder primitives at those points. Each handled edge gets six
 * cylinders in two mirrored groups: one group 0.037 in from the panel's minimum z bound and one
 * 0.037 in from its maximum. Each group is headed by a yellow object tagged "Cam" that is parented
 * to the panel, with two "CamClone" cylinders parented under that head. Every created object also
 * gets its own Panel, whose GoParent names its hierarchy parent, and its own Cam set up through
 * addCamInfo. The panel is detached from its parent while the parts are built, then put under its
 * Panel.GoParent, and the connector name is stored in the panel Cam's field for that edge.
 */
using UnityEngine;

public partial class Cam : MonoBehaviour
{
    /// <summary>
    /// The three strings are compared by exact, case-sensitive equality. connectName picks "Cam3"
    /// or "Screw"; camEdge picks "edgeRight", "edgeLeft", "edgeTop" or "edgeBottom"; camFace is
    /// "faceTop"/"faceBottom" for right and left edges or "faceLeft"/"faceRight" for top and bottom
    /// ones. Any other connectName only adds the Cam component. Any other camEdge still writes
    /// camFace, camFront and camBack, but creates nothing and leaves the panel's parent untouched.
    /// For a handled edge the panel's Panel.GoParent must be set, because the final reparenting
    /// dereferences it.
    /// </summary>
    public void addCam3(GameObject camPanelA, string connectName, string camEdge, string camFace)
    {
        // AddComponent always attaches a new Cam, while each later GetComponent<Cam>() returns the
        // first Cam found on the panel. So when this method runs again on the same panel, for
        // instance once per edge, the extra Cams receive nothing from it. camFace, camFront,
        // camBack and the per-edge connector names all land on that first Cam, which lets several
        // edges accumulate there.
        camPanelA.AddComponent<Cam>();
        // Reading panelDirection throws a NullReferenceException when the panel has no Panel
        // component, and the Cam above has already been added by then. Only "H", "V" and "F" are
        // recognised by the checks that follow.
        string mydir = camPanelA.GetComponent<Panel>().panelDirection;
        // aa and bb hold two of the panel's bounds extents multiplied by 1000, and which two
        // depends on the direction: H takes z and x, V takes z and y, F takes y and x. For
        // example, an H panel whose bounds measure 0.6 by 0.018 by 0.4 gives aa = 400 and bb =
        // 600. For any other direction neither is assigned.
        float aa, bb;
        // The three direction tests are separate ifs rather than else-ifs, but since the strings
        // differ at most one of them runs.
        if (mydir == "H")
        {
            // Renderer.bounds is the axis-aligned box around the rendered mesh in world space.
            // These sizes therefore already include the scale and rotation of the panel and all
            // its parents, so a panel turned 90 degrees about y reports its width in z rather than
            // x.
            aa = camPanelA.GetComponent<Renderer>().bounds.size.z * 1000;
            bb = camPanelA.GetComponent<Renderer>().bounds.size.x * 1000;
        }
        if (mydir == "V")
        {
            aa = camPanelA.GetComponent<Renderer>().bounds.size.z * 1000;
            bb = camPanelA.GetComponent<Renderer>().bounds.size.y * 1000;
        }

        if (mydir == "F")
        {
            aa = camPanelA.GetComponent<Renderer>().bounds.size.y * 1000;
            bb = camPanelA.GetComponent<Renderer>().bounds.size.x * 1000;
        }
        // In the "Cam3" branch each group's head is a cylinder 0.015 across standing in one face
        // of the panel. Its cyan and green clones, 0.01 and 0.0085 across, stick out of the chosen
        // edge.
        if (connectName == "Cam3")
        {
            // 0.037 equals the inset from the minimum and maximum z bounds used by every front and
            // back group below. The positions use their own literals, though, so changing camFront
            // or camBack moves no cylinder, and changing the literals does not update these
            // fields.
            camPanelA.GetComponent<Cam>().camFace = camFace;
            camPanelA.GetComponent<Cam>().camFront = 0.037f;
            camPanelA.GetComponent<Cam>().camBack = 0.037f;
            // Right edge: each group has a yellow head standing upright in the top or bottom face,
            // 0.034 in from the right face. It also has a cyan and a green cylinder lying along x
            // and poking out of the right face, at 0.037 and 0.069 in from the group's z bound.
            if (camEdge == "edgeRight")
            {
                // Setting parent to null through the property keeps the panel's world position,
                // rotation and scale. Renderer.bounds is measured in world space either way, so
                // the numbers below do not depend on the hierarchy. At the end of this block the
                // panel is put under Panel.GoParent, not back under whatever parent it had before.
                camPanelA.transform.parent = null;
                float pos1;
                float pos2 = 0.0f;
                float pos3;
                // Worked example for the right-edge x values: a panel centred at x = 0.5 with
                // bounds width 0.6 has its right face at 0.8. The heads then sit at 0.8 − 0.034 =
                // 0.766 and every clone at 0.8 + 0.004 = 0.804. Offsets are taken from the
                // transform position, which equals the bounds centre only when the mesh pivot is
                // at its centre.
                pos1 = camPanelA.transform.position.x + camPanelA.GetComponent<Renderer>().bounds.size.x / 2 - 0.034f;
                // A Unity cylinder primitive is 2 units tall and 1 unit across, so the head's y
                // scale of 0.006 makes it 0.012 long. With its centre 0.005 inside the top face it
                // pokes out by 0.006 − 0.005 = 0.001. For a panel whose top is at 0.65 that centre
                // is at 0.645.
                if (camFace == "faceTop")
                {
                    pos2 = camPanelA.transform.position.y + camPanelA.GetComponent<Renderer>().bounds.size.y / 2 - 0.005f;
                }
                // faceBottom mirrors the top case below the panel. If camFace is neither string,
                // pos2 keeps its 0, and the head is placed at world y 0 regardless of where the
                // panel is.
                if (camFace == "faceBottom")
                {
                    pos2 = camPanelA.transform.position.y - camPanelA.GetComponent<Renderer>().bounds.size.y / 2 + 0.005f;
                }
                // Front group depth is the minimum z bound plus 0.037. With the panel centred at z
                // = 0 and bounds depth 0.5 this gives −0.25 + 0.037 = −0.213. The cyan clone of
                // this group uses the same z, so it lines up with the head.
                pos3 = camPanelA.transform.position.z  - camPanelA.GetComponent<Renderer>().bounds.size.z / 2 + 0.037f;
                // CreatePrimitive makes a new root object with a mesh, a MeshRenderer and, for a
                // cylinder, a CapsuleCollider, so every marker can be hit by physics queries. The
                // "Cam" and "CamClone" tags must already be defined in the project's tag list, or
                // the tag assignment throws.
                GameObject go3d15fr = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                go3d15fr.tag = "Cam";
                go3d15fr.layer = 16;
                go3d15fr.name = "camD15FR";
                // Scale 0.015 in x and z gives a diameter of 0.015. With no rotation, the
                // cylinder's axis stays on world y, perpendicular to the top and bottom faces it
                // sits in.
                go3d15fr.transform.localScale = new Vector3(0.015f, 0.006f, 0.015f);
                // The world position is set before parenting. Assigning transform.parent
                // afterwards keeps that world pose, so the cylinder stays where it was computed
                // and only its local values are recalculated relative to the panel.
                go3d15fr.transform.position = new Vector3(pos1, pos2, pos3);
                // Reading .material gives this renderer its own material instance, so the colour
                // change affects only this cylinder. The colour is written to the shader property
                // named "_Color".
                go3d15fr.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
                go3d15fr.transform.parent = camPanelA.transform;
                // AddComponent returns the new Panel, so GoParent is set in the same statement. It
                // points at the same object as the hierarchy parent, here the panel, and every
                // clone below points at its head the same way.
                go3d15fr.AddComponent<Panel>().GoParent = camPanelA;
                // addCamInfo receives the new object and its parent, in the same (object, parent)
                // order used for every marker in this method.
                go3d15fr.AddComponent<Cam>().addCamInfo(go3d15fr, camPanelA);
                // Only the yellow "Cam"-tagged heads receive camEdge; the cyan and green clones
                // never do.
                go3d15fr.GetComponent<Cam>().camEdge = camEdge;

                // The cyan clone shares the head's depth but sits in the edge rather than the
                // face: x is 0.004 outside the right face and y is the panel's centre height. For
                // a panel centred at y = 0.3 it sits at y 0.3, whichever face was chosen.
                float pos1clone, pos2clone, pos3clone;
                pos1clone = camPanelA.transform.position.x + camPanelA.GetComponent<Renderer>().bounds.size.x / 2 + 0.004f;
                pos2clone = camPanelA.transform.position.y;
                pos3clone = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer>().bounds.size.z / 2 + 0.037f;
                GameObject go3d10fr = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                go3d10fr.tag = "CamClone";
                go3d10fr.layer = 16;
                go3d10fr.name = "camD10FR";
                go3d10fr.transform.localScale = new Vector3(0.01f, 0.005f, 0.01f);
                // Rotate with no Space argument turns about the object's own z axis, which on a
                // fresh primitive equals world z. The 90 degree turn lays the cylinder's axis
                // along world x. Its y scale of 0.005 makes it 0.01 long, so centred 0.004 outside
                // the face it spans from 0.001 inside to 0.009 outside; in the example that is
                // 0.799 to 0.809.
                go3d10fr.transform.Rotate(Vector3.forward, 90);
                go3d10fr.transform.position = new Vector3(pos1clone, pos2clone, pos3clone);
                go3d10fr.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
                // The clone's parent is the head, not the panel. It therefore moves with the head
                // and is destroyed with it, while the head in turn follows the panel.
                go3d10fr.transform.parent = go3d15fr.transform;
                go3d10fr.AddComponent<Panel>().GoParent = go3d15fr;
                go3d10fr.AddComponent<Cam>().addCamInfo(go3d10fr, go3d15fr);
                float posClone3xfr, posClone3yfr, posClone3zfr;
                posClone3xfr = camPanelA.transform.position.x + camPanelA.GetComponent<Renderer>().bounds.size.x / 2 + 0.004f;
                posClone3yfr = camPanelA.transform.position.y;
                // The green cylinder uses the cyan clone's x and y but sits 0.069 from the minimum
                // z bound, 0.032 deeper. In the z example that is −0.25 + 0.069 = −0.181.
                posClone3zfr = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer>().bounds.size.z / 2 + 0.069f;
                GameObject go3ChotFR = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                go3ChotFR.tag = "CamClone";
                go3ChotFR.layer = 16;
                go3ChotFR.name = "camChotFR";
                // Diameter 0.0085 and length 0.01 from the y scale of 0.005. It is rotated like
                // the cyan clone, so it too lies along x.
                go3ChotFR.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f);
                go3ChotFR.transform.Rotate(Vector3.forward, 90);
                go3ChotFR.transform.position = new Vector3(posClone3xfr, posClone3yfr, posClone3zfr);
                go3ChotFR.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
                go3ChotFR.transform.parent = go3d15fr.transform;
                go3ChotFR.AddComponent<Panel>().GoParent = go3d15fr;
                go3ChotFR.AddComponent<Cam>().addCamInfo(go3ChotFR, go3d15fr);


                // Back group: the same head and clones, mirrored in z and measured from the
                // maximum z bound. Here pos5 carries x and pos4 carries y, the reverse of the
                // front group's numbering, but the Vector3 below is built as (pos5, pos4, pos6),
                // so the axes land correctly. faceTop and faceBottom work as in the front group,
                // with the same fallback to world y 0.
                float pos4 = 0.0f;
                float pos5;
                float pos6;
                pos5 = camPanelA.transform.position.x + camPanelA.GetComponent<Renderer>().bounds.size.x / 2 - 0.034f;
                if (camFace == "faceTop")
                {
                    pos4 = camPanelA.transform.position.y + camPanelA.GetComponent<Renderer>().bounds.size.y / 2 - 0.005f;
                }
                if (camFace == "faceBottom")
                {
                    pos4 = camPanelA.transform.position.y - camPanelA.GetComponent<Renderer>().bounds.size.y / 2 + 0.005f;
                }
                // Maximum z bound minus 0.037. For the panel centred at z = 0 with depth 0.5 this
                // is 0.25 − 0.037 = 0.213, the mirror of the front group's −0.213.
                pos6 = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer>().bounds.size.z / 2 - 0.037f;
                GameObject go3d15br = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                go3d15br.tag = "Cam";
                go3d15br.layer = 16;
                go3d15br.name = "camD15BR";
                go3d15br.transform.localScale = new Vector3(0.015f, 0.006f, 0.015f);
                go3d15br.transform.position = new Vector3(pos5, pos4, pos6);
                go3d15br.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
                go3d15br.transform.parent = camPanelA.transform;
                go3d15br.AddComponent<Panel>().GoParent = camPanelA;
                // Adding the Cam and then fetching it with GetComponent reaches the same single
                // Cam on this new object as the chained form used for the clones.
                go3d15br.AddComponent<Cam>();
                go3d15br.GetComponent<Cam>().addCamInfo(go3d15br, camPanelA);
                go3d15br.GetComponent<Cam>().camEdge = camEdge;

                float pos1cloneBR, pos2cloneBR, pos3cloneBR;
                // The back cyan clone sits at the back head's depth, 0.213 in the example, 0.004
                // outside the right face and at the panel's centre height.
                pos1cloneBR = camPanelA.transform.position.x + camPanelA.GetComponent<Renderer>().bounds.size.x / 2 + 0.004f;
                pos2cloneBR = camPanelA.transform.position.y;
                pos3cloneBR = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer>().bounds.size.z / 2 - 0.037f;
                GameObject go3d10RB = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                go3d10RB.tag = "CamClone";
                go3d10RB.layer = 16;
                go3d10RB.name = "camD10BR";
                go3d10RB.transform.localScale = new Vector3(0.01f, 0.005f, 0.01f);
                go3d10RB.transform.Rotate(Vector3.forward, 90);
                go3d10RB.transform.position = new Vector3(pos1cloneBR, pos2cloneBR, pos3cloneBR);
                go3d10RB.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
                // Parented to the back head, so each head carries only its own two clones.
                go3d10RB.transform.parent = go3d15br.transform;
                go3d10RB.AddComponent<Panel>().GoParent = go3d15br;
                go3d10RB.AddComponent<Cam>().addCamInfo(go3d10RB, go3d15br);
                float posClone3xbr, posClone3ybr, posClone3zbr;
                posClone3xbr = camPanelA.transform.position.x + camPanelA.GetComponent<Renderer>().bounds.size.x / 2 + 0.004f;
                posClone3ybr = camPanelA.transform.position.y;
                // 0.069 in from the maximum z bound: 0.25 − 0.069 = 0.181 in the example. The back
                // green and cyan cylinders are thus 0.032 apart, just like the front pair.
                posClone3zbr = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer>().bounds.size.z / 2 - 0.069f;
                GameObject go3ChotBR = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                go3ChotBR.tag = "CamClone";
                go3ChotBR.layer = 16;
                go3ChotBR.name = "camChotBR";
                go3ChotBR.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f);
                go3ChotBR.transform.Rotate(Vector3.forward, 90);
                go3ChotBR.transform.position = new Vector3(posClone3xbr, posClone3ybr, posClone3zbr);
                go3ChotBR.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
                go3ChotBR.transform.parent = go3d15br.transform;
                go3ChotBR.AddComponent<Panel>().GoParent = go3d15br;
                go3ChotBR.AddComponent<Cam>().addCamInfo(go3ChotBR, go3d15br);
                // The panel is put under Panel.GoParent, which throws if GoParent is null. The six
                // new cylinders travel with the panel, because the heads are its children and the
                // clones are the heads' children.
                camPanelA.transform.parent = camPanelA.GetComponent<Panel>().GoParent.transform;
                // The connector name for the right edge is recorded only after every cylinder
                // exists. Calling again for the same edge creates a second set of six cylinders
                // and overwrites this value.
                camPanelA.GetComponent<Cam>().connectNameRight = connectName;
            }

            // Left edge mirrors the right edge in x: heads sit 0.034 in from the left face and
            // clones 0.004 outside it. Both heads are created before any clone, unlike the right
            // edge's interleaved order. The hierarchy comes out the same, since each clone only
            // needs its own head to exist.
            if (camEdge == "edgeLeft")
            {
                camPanelA.transform.parent = null;
                float pos1;
                float pos2 = 0.0f;
                float pos3;
                // Same example panel, x 0.5 and width 0.6: the left face is at 0.2, so the heads
                // sit at 0.234. The faceTop/faceBottom choice, and the fallback to world y 0, work
                // as on the right edge.
                pos1 = camPanelA.transform.position.x - camPanelA.GetComponent<Renderer>().bounds.size.x / 2 + 0.034f;
                if (camFace == "faceTop")
                {
                    pos2 = camPanelA.transform.position.y + camPanelA.GetComponent<Renderer>().bounds.size.y / 2 - 0.005f;
                }
                if (camFace == "faceBottom")
                {
                    pos2 = camPanelA.transform.position.y - camPanelA.GetComponent<Renderer>().bounds.size.y / 2 + 0.005f;
                }
                pos3 = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer>().bounds.size.z / 2 + 0.037f;
                GameObject go3d15fl = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                go3d15fl.tag = "Cam";
                go3d15fl.layer = 16;
                go3d15fl.name = "camD15FL";
                go3d15fl.transform.localScale = new Vector3(0.015f, 0.006f, 0.015f);
                go3d15fl.transform.position = new Vector3(pos1, pos2, pos3);
                go3d15fl.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
                go3d15fl.transform.parent = camPanelA.transform;
                go3d15fl.AddComponent<Panel>().GoParent = camPanelA;
                go3d15fl.AddComponent<Cam>();
                go3d15fl.GetComponent<Cam>().addCamInfo(go3d15fl, camPanelA);
                go3d15fl.GetComponent<Cam>().camEdge = camEdge;

                float pos4 = 0.0f;
                float pos5;
                float pos6;
                // The back head reuses the left-face x and takes the maximum z bound minus 0.037
                // as its depth.
                pos5 = camPanelA.transform.position.x - camPanelA.GetComponent<Renderer>().bounds.size.x / 2 + 0.034f;
                if (camFace == "faceTop")
                {
                    pos4 = camPanelA.transform.position.y + camPanelA.GetComponent<Renderer>().bounds.size.y / 2 - 0.005f;
                }
                if (camFace == "faceBottom")
                {
                    pos4 = camPanelA.transform.position.y - camPanelA.GetComponent<Renderer>().bounds.size.y / 2 + 0.005f;
                }
                pos6 = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer>().bounds.size.z / 2 - 0.037f;
                GameObject go3d15bl = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                go3d15bl.tag = "Cam";
                go3d15bl.layer = 16;
                go3d15bl.name = "camD15BL";
                go3d15bl.transform.localScale = new Vector3(0.015f, 0.006f, 0.015f);
                go3d15bl.transform.position = new Vector3(pos5, pos4, pos6);
                go3d15bl.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
                go3d15bl.transform.parent = camPanelA.transform;
                go3d15bl.AddComponent<Panel>().GoParent = camPanelA;
                go3d15bl.AddComponent<Cam>();
                go3d15bl.GetComponent<Cam>().addCamInfo(go3d15bl, camPanelA);
                go3d15bl.GetComponent<Cam>().camEdge = camEdge;

                float pos1cloneFL, pos2cloneFL, pos3cloneFL;
                // Subtracting 0.004 past the left face puts the cyan clone outside the panel, at
                // 0.196 in the example. Once rotated it spans 0.191 to 0.201.
                pos1cloneFL = camPanelA.transform.position.x - camPanelA.GetComponent<Renderer>().bounds.size.x / 2 - 0.004f;
                pos2cloneFL = camPanelA.transform.position.y;
                pos3cloneFL = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer>().bounds.size.z / 2 + 0.037f;
                GameObject go3d10FL = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                go3d10FL.tag = "CamClone";
                go3d10FL.layer = 16;
                go3d10FL.name = "camD10FL";
                go3d10FL.transform.localScale = new Vector3(0.01f, 0.005f, 0.01f);
                go3d10FL.transform.Rotate(Vector3.forward, 90);
                go3d10FL.transform.position = new Vector3(pos1cloneFL, pos2cloneFL, pos3cloneFL);
                go3d10FL.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
                go3d10FL.transform.parent = go3d15fl.transform;
                go3d10FL.AddComponent<Panel>().GoParent = go3d15fl;
                go3d10FL.AddComponent<Cam>().addCamInfo(go3d10FL, go3d15fl);

                float pos1cloneBL, pos2cloneBL, pos3cloneBL;
                // The back cyan clone differs from the front one only in z, which is taken from
                // the maximum bound.
                pos1cloneBL = camPanelA.transform.position.x - camPanelA.GetComponent<Renderer>().bounds.size.x / 2 - 0.004f;
                pos2cloneBL = camPanelA.transform.position.y;
                pos3cloneBL = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer>().bounds.size.z / 2 - 0.037f;
                GameObject go3d10BL = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                go3d10BL.tag = "CamClone";
                go3d10BL.layer = 16;
                go3d10BL.name = "camD10BL";
                go3d10BL.transform.localScale = new Vector3(0.01f, 0.005f, 0.01f);
                go3d10BL.transform.Rotate(Vector3.forward, 90);
                go3d10BL.transform.position = new Vector3(pos1cloneBL, pos2cloneBL, pos3cloneBL);
                go3d10BL.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
                // Its parent is the second head created above, so the back clones follow that head
                // rather than the front one.
                go3d10BL.transform.parent = go3d15bl.transform;
                go3d10BL.AddComponent<Panel>().GoParent = go3d15bl;
                go3d10BL.AddComponent<Cam>().addCamInfo(go3d10BL, go3d15bl);
                float posClone3xfl, posClone3yfl, posClone3zfl;
                // Green cylinders for the left edge sit 0.004 outside the left face. The front one
                // is at the minimum z bound plus 0.069 and the back one at the maximum minus
                // 0.069.
                posClone3xfl = camPanelA.transform.position.x - camPanelA.GetComponent<Renderer>().bounds.size.x / 2 - 0.004f;
                posClone3yfl = camPanelA.transform.position.y;
                posClone3zfl = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer>().bounds.size.z / 2 + 0.069f;
                GameObject go3ChotFL = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                go3ChotFL.tag = "CamClone";
                go3ChotFL.layer = 16;
                go3ChotFL.name = "camChotFL";
                go3ChotFL.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f);
                go3ChotFL.transform.Rotate(Vector3.forward, 90);
                go3ChotFL.transform.position = new Vector3(posClone3xfl, posClone3yfl, posClone3zfl);
                go3ChotFL.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
                go3ChotFL.transform.parent = go3d15fl.transform;
                go3ChotFL.AddComponent<Panel>().GoParent = go3d15fl;
                go3ChotFL.AddComponent<Cam>().addCamInfo(go3ChotFL, go3d15fl);
                float posClone3xbl, posClone3ybl, posClone3zbl;
                posClone3xbl = camPanelA.transform.position.x - camPanelA.GetComponent<Renderer>().bounds.size.x / 2 - 0.004f;
                posClone3ybl = camPanelA.transform.position.y;
                posClone3zbl = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer>().bounds.size.z / 2 - 0.069f;
                GameObject go3ChotBL = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                go3ChotBL.tag = "CamClone";
                go3ChotBL.layer = 16;
                go3ChotBL.name = "camChotBL";
                go3ChotBL.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f);
                go3ChotBL.transform.Rotate(Vector3.forward, 90);
                go3ChotBL.transform.position = new Vector3(posClone3xbl, posClone3ybl, posClone3zbl);
                go3ChotBL.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
                go3ChotBL.transform.parent = go3d15bl.transform;
                go3ChotBL.AddComponent<Panel>().GoParent = go3d15bl;
                go3ChotBL.AddComponent<Cam>().addCamInfo(go3ChotBL, go3d15bl);
                // The panel rejoins Panel.GoParent only after all six left-edge cylinders are
                // built, with the same null requirement as on the right edge.
                camPanelA.transform.parent = camPanelA.GetComponent<Panel>().GoParent.transform;
                // The name goes to the left-edge field, so right and left connections on one panel
                // are kept apart.
                camPanelA.GetComponent<Cam>().connectNameLeft = connectName;
            }


            // Top edge swaps the roles of x and y. Heads sit in the left or right face and lie
            // along x, clones stand upright along y and poke out of the top face, and camFace must
            // be "faceLeft" or "faceRight".
            if (camEdge == "edgeTop")
            {
                camPanelA.transform.parent = null;
                float pos1 = 0.0f;
                float pos2;
                float pos3;
                // faceLeft puts the head's centre 0.005 inside the left face, so the 0.012-long
                // head pokes out by 0.001. With any camFace other than the two tested, pos1 keeps
                // its 0 and the head is placed at world x 0 rather than beside the panel.
                if (camFace == "faceLeft")
                {
                    pos1 = camPanelA.transform.position.x - camPanelA.GetComponent<Renderer>().bounds.size.x / 2 + 0.005f;
                }
                if (camFace == "faceRight")
                {
                    pos1 = camPanelA.transform.position.x + camPanelA.GetComponent<Renderer>().bounds.size.x / 2 - 0.005f;
                }
                // Heads sit 0.034 below the top face. A panel centred at y = 0.3 with height 0.7
                // has its top at 0.65, so the heads sit at 0.616.
                pos2 = camPanelA.transform.position.y + camPanelA.GetComponent<Renderer>().bounds.size.y / 2 - 0.034f;
                pos3 = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer>().bounds.size.z / 2 + 0.037f;
                GameObject go3d15ft = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                go3d15ft.tag = "Cam";
                go3d15ft.layer = 16;
                go3d15ft.name = "camD15FT";
                go3d15ft.transform.localScale = new Vector3(0.015f, 0.006f, 0.015f);
                // Rotated before positioning so the head's axis lies along x, perpendicular to the
                // left or right face it sits in.
                go3d15ft.transform.Rotate(Vector3.forward, 90);
                go3d15ft.transform.position = new Vector3(pos1, pos2, pos3);
                go3d15ft.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
                go3d15ft.transform.parent = camPanelA.transform;
                go3d15ft.AddComponent<Panel>().GoParent = camPanelA;
                go3d15ft.AddComponent<Cam>();
                go3d15ft.GetComponent<Cam>().addCamInfo(go3d15ft, camPanelA);
                go3d15ft.GetComponent<Cam>().camEdge = camEdge;

                // B15
                float pos4 = 0.0f;
                float pos5;
                float pos6;
                // Same faceLeft/faceRight choice as the front head, with the same fallback to
                // world x 0.
                if (camFace == "faceLeft")
                {
                    pos4 = camPanelA.transform.position.x - camPanelA.GetComponent<Renderer>().bounds.size.x / 2 + 0.005f;
                }
                if (camFace == "faceRight")
                {
                    pos4 = camPanelA.transform.position.x + camPanelA.GetComponent<Renderer>().bounds.size.x / 2 - 0.005f;
                }
                pos5 = camPanelA.transform.position.y + camPanelA.GetComponent<Renderer>().bounds.size.y / 2 - 0.034f;
                // Maximum z bound minus 0.037, mirroring the front head's depth.
                pos6 = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer>().bounds.size.z / 2 - 0.037f;
                GameObject go3d15bt = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                go3d15bt.tag = "Cam";
                go3d15bt.layer = 16;
                go3d15bt.name = "camD15BT";
                go3d15bt.transform.localScale = new Vector3(0.015f, 0.006f, 0.015f);
                go3d15bt.transform.Rotate(Vector3.forward, 90);
                go3d15bt.transform.position = new Vector3(pos4, pos5, pos6);
                go3d15bt.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
                go3d15bt.transform.parent = camPanelA.transform;
                go3d15bt.AddComponent<Panel>().GoParent = camPanelA;
                go3d15bt.AddComponent<Cam>();
                go3d15bt.GetComponent<Cam>().addCamInfo(go3d15bt, camPanelA);
                go3d15bt.GetComponent<Cam>().camEdge = camEdge;

                float pos1cloneFT, pos2cloneFT, pos3cloneFT;
                // Cyan clones for the top edge take the panel's centre x, so their position does
                // not depend on camFace. They are not rotated, so their axis stays on y. Centred
                // 0.004 above the top face, they span from 0.001 below it to 0.009 above, 0.649 to
                // 0.659 in the example.
                pos1cloneFT = camPanelA.transform.position.x;
                pos2cloneFT = camPanelA.transform.position.y + camPanelA.GetComponent<Renderer>().bounds.size.y / 2 + 0.004f;
                pos3cloneFT = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer>().bounds.size.z / 2 + 0.037f;
                GameObject go3d10FT = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                go3d10FT.tag = "CamClone";
                go3d10FT.layer = 16;
                go3d10FT.name = "camD10FT";
                go3d10FT.transform.localScale = new Vector3(0.01f, 0.005f, 0.01f);
                go3d10FT.transform.position = new Vector3(pos1cloneFT, pos2cloneFT, pos3cloneFT);
                go3d10FT.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
                go3d10FT.transform.parent = go3d15ft.transform;
                go3d10FT.AddComponent<Panel>().GoParent = go3d15ft;
                go3d10FT.AddComponent<Cam>().addCamInfo(go3d10FT, go3d15ft);

                float pos1cloneBT, pos2cloneBT, pos3cloneBT;
                pos1cloneBT = camPanelA.transform.position.x;
                pos2cloneBT = camPanelA.transform.position.y + camPanelA.GetComponent<Renderer>().bounds.size.y / 2 + 0.004f;
                pos3cloneBT = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer>().bounds.size.z / 2 - 0.037f;
                GameObject go3d10BT = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                go3d10BT.tag = "CamClone";
                go3d10BT.layer = 16;
                go3d10BT.name = "camD10BT";
                go3d10BT.transform.localScale = new Vector3(0.01f, 0.005f, 0.01f);
                go3d10BT.transform.position = new Vector3(pos1cloneBT, pos2cloneBT, pos3cloneBT);
                go3d10BT.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
                // Parented to the back head, not the panel.
                go3d10BT.transform.parent = go3d15bt.transform;
                go3d10BT.AddComponent<Panel>().GoParent = go3d15bt;
                go3d10BT.AddComponent<Cam>().addCamInfo(go3d10BT, go3d15bt);

                float pos1cloneFT2, pos2cloneFT2, pos3cloneFT2;
                pos1cloneFT2 = camPanelA.transform.position.x;
                pos2cloneFT2 = camPanelA.transform.position.y + camPanelA.GetComponent<Renderer>().bounds.size.y / 2 + 0.004f;
                // The green cylinder sits 0.069 in from the minimum z bound, also upright and
                // 0.004 above the top face.
                pos3cloneFT2 = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer>().bounds.size.z / 2 + 0.069f;
                GameObject go3ChotFT = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                go3ChotFT.tag = "CamClone";
                go3ChotFT.layer = 16;
                go3ChotFT.name = "camChotFT";
                go3ChotFT.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f);
                go3ChotFT.transform.position = new Vector3(pos1cloneFT2, pos2cloneFT2, pos3cloneFT2);
                go3ChotFT.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
                go3ChotFT.transform.parent = go3d15ft.transform;
                go3ChotFT.AddComponent<Panel>().GoParent = go3d15ft;
                go3ChotFT.AddComponent<Cam>().addCamInfo(go3ChotFT, go3d15ft);
                float pos1cloneBT2, pos2cloneBT2, pos3cloneBT2;
                pos1cloneBT2 = camPanelA.transform.position.x;
                pos2cloneBT2 = camPanelA.transform.position.y + camPanelA.GetComponent<Renderer>().bounds.size.y / 2 + 0.004f;
                pos3cloneBT2 = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer>().bounds.size.z / 2 - 0.069f;
                GameObject go3ChotBT = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                go3ChotBT.tag = "CamClone";
                go3ChotBT.layer = 16;
                go3ChotBT.name = "camChotBT";
                go3ChotBT.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f);
                go3ChotBT.transform.position = new Vector3(pos1cloneBT2, pos2cloneBT2, pos3cloneBT2);
                go3ChotBT.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
                go3ChotBT.transform.parent = go3d15bt.transform;
                go3ChotBT.AddComponent<Panel>().GoParent = go3d15bt;
                go3ChotBT.AddComponent<Cam>().addCamInfo(go3ChotBT, go3d15bt);
                // The panel returns under Panel.GoParent, which must be non-null.
                camPanelA.transform.parent = camPanelA.GetComponent<Panel>().GoParent.transform;
                // The name is stored in the top-edge field after all six cylinders exist.
                camPanelA.GetComponent<Cam>().connectNameTop = connectName;
            }

            // Bottom edge mirrors the top edge in y: heads sit in the left or right face 0.034
            // above the bottom face, and clones are centred 0.004 below it.
            if (camEdge == "edgeBottom")
            {
                camPanelA.transform.parent = null;
                float pos1 = 0.0f;
                float pos2;
                float pos3;
                if (camFace == "faceLeft")
                {
                    pos1 = camPanelA.transform.position.x - camPanelA.GetComponent<Renderer>().bounds.size.x / 2 + 0.005f;
                }
                if (camFace == "faceRight")
                {
                    pos1 = camPanelA.transform.position.x + camPanelA.GetComponent<Renderer>().bounds.size.x / 2 - 0.005f;
                }
                // For the panel centred at y = 0.3 with height 0.7, the bottom face is at −0.05,
                // so the heads sit at −0.016. An unmatched camFace again leaves x at world 0.
                pos2 = camPanelA.transform.position.y - camPanelA.GetComponent<Renderer>().bounds.size.y / 2 + 0.034f;
                pos3 = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer>().bounds.size.z / 2 + 0.037f;
                GameObject go3d15fb = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                go3d15fb.tag = "Cam";
                go3d15fb.layer = 16;
                go3d15fb.name = "camD15FB";
                go3d15fb.transform.localScale = new Vector3(0.015f, 0.006f, 0.015f);
                go3d15fb.transform.Rotate(Vector3.forward, 90);
                go3d15fb.transform.position = new Vector3(pos1, pos2, pos3);
                go3d15fb.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
                go3d15fb.transform.parent = camPanelA.transform;
                go3d15fb.AddComponent<Panel>().GoParent = camPanelA;
                go3d15fb.AddComponent<Cam>();
                go3d15fb.GetComponent<Cam>().addCamInfo(go3d15fb, camPanelA);
                go3d15fb.GetComponent<Cam>().camEdge = camEdge;

                // B15
                float pos4 = 0.0f;
                float pos5;
                float pos6;
                if (camFace == "faceLeft")
                {
                    pos4 = camPanelA.transform.position.x - camPanelA.GetComponent<Renderer>().bounds.size.x / 2 + 0.005f;
                }
                if (camFace == "faceRight")
                {
                    pos4 = camPanelA.transform.position.x + camPanelA.GetComponent<Renderer>().bounds.size.x / 2 - 0.005f;
                }
                pos5 = camPanelA.transform.position.y - camPanelA.GetComponent<Renderer>().bounds.size.y / 2 + 0.034f;
                pos6 = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer>().bounds.size.z / 2 - 0.037f;
                GameObject go3d15bb = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                go3d15bb.tag = "Cam";
                go3d15bb.layer = 16;
                go3d15bb.name = "camD15BB";
                go3d15bb.transform.localScale = new Vector3(0.015f, 0.006f, 0.015f);
                go3d15bb.transform.Rotate(Vector3.forward, 90);
                go3d15bb.transform.position = new Vector3(pos4, pos5, pos6);
                go3d15bb.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
                go3d15bb.transform.parent = camPanelA.transform;
                go3d15bb.AddComponent<Panel>().GoParent = camPanelA;
                go3d15bb.AddComponent<Cam>();
                go3d15bb.GetComponent<Cam>().addCamInfo(go3d15bb, camPanelA);
                go3d15bb.GetComponent<Cam>().camEdge = camEdge;

                float pos1cloneFB, pos2cloneFB, pos3cloneFB;
                pos1cloneFB = camPanelA.transform.position.x;
                // Clone centre −0.05 − 0.004 = −0.054 in the example, spanning −0.059 to −0.049
                // along the unrotated y axis.
                pos2cloneFB = camPanelA.transform.position.y - camPanelA.GetComponent<Renderer>().bounds.size.y / 2 - 0.004f;
                pos3cloneFB = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer>().bounds.size.z / 2 + 0.037f;
                GameObject go3d10FB = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                go3d10FB.tag = "CamClone";
                go3d10FB.layer = 16;
                go3d10FB.name = "camD10FB";
                go3d10FB.transform.localScale = new Vector3(0.01f, 0.005f, 0.01f);
                go3d10FB.transform.position = new Vector3(pos1cloneFB, pos2cloneFB, pos3cloneFB);
                go3d10FB.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
                go3d10FB.transform.parent = go3d15fb.transform;
                go3d10FB.AddComponent<Panel>().GoParent = go3d15fb;
                go3d10FB.AddComponent<Cam>().addCamInfo(go3d10FB, go3d15fb);

                float pos1cloneBB, pos2cloneBB, pos3cloneBB;
                pos1cloneBB = camPanelA.transform.position.x;
                // The back cyan clone differs from the front one only in z, which is taken from
                // the maximum bound.
                pos2cloneBB = camPanelA.transform.position.y - camPanelA.GetComponent<Renderer>().bounds.size.y / 2 - 0.004f;
                pos3cloneBB = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer>().bounds.size.z / 2 - 0.037f;
                GameObject go3d10BB = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                go3d10BB.tag = "CamClone";
                go3d10BB.layer = 16;
                go3d10BB.name = "camD10BB";
                go3d10BB.transform.localScale = new Vector3(0.01f, 0.005f, 0.01f);
                go3d10BB.transform.position = new Vector3(pos1cloneBB, pos2cloneBB, pos3cloneBB);
                go3d10BB.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
                go3d10BB.transform.parent = go3d15bb.transform;
                go3d10BB.AddComponent<Panel>().GoParent = go3d15bb;
                go3d10BB.AddComponent<Cam>().addCamInfo(go3d10BB, go3d15bb);

                float posClone3xfb, posClone3yfb, posClone3zfb;
                posClone3xfb = camPanelA.transform.position.x;
                // Green cylinders use the same x and y as the cyan clones, 0.069 in from each z
                // bound.
                posClone3yfb = camPanelA.transform.position.y - camPanelA.GetComponent<Renderer>().bounds.size.y / 2 - 0.004f;
                posClone3zfb = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer>().bounds.size.z / 2 + 0.069f;
                GameObject go3ChotFB = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                go3ChotFB.tag = "CamClone";
                go3ChotFB.layer = 16;
                go3ChotFB.name = "camChotFB";
                go3ChotFB.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f);
                go3ChotFB.transform.position = new Vector3(posClone3xfb, posClone3yfb, posClone3zfb);
                go3ChotFB.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
                go3ChotFB.transform.parent = go3d15fb.transform;
                go3ChotFB.AddComponent<Panel>().GoParent = go3d15fb;
                go3ChotFB.AddComponent<Cam>().addCamInfo(go3ChotFB, go3d15fb);

                float posClone3xbb, posClone3ybb, posClone3zbb;
                posClone3xbb = camPanelA.transform.position.x;
                posClone3ybb = camPanelA.transform.position.y - camPanelA.GetComponent<Renderer>().bounds.size.y / 2 - 0.004f;
                posClone3zbb = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer>().bounds.size.z / 2 - 0.069f;
                GameObject go3ChotBB = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                go3ChotBB.tag = "CamClone";
                go3ChotBB.layer = 16;
                go3ChotBB.name = "camChotBB";
                go3ChotBB.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f);
                go3ChotBB.transform.position = new Vector3(posClone3xbb, posClone3ybb, posClone3zbb);
                go3ChotBB.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
                go3ChotBB.transform.parent = go3d15bb.transform;
                go3ChotBB.AddComponent<Panel>().GoParent = go3d15bb;
                go3ChotBB.AddComponent<Cam>().addCamInfo(go3ChotBB, go3d15bb);

                // Reparenting needs Panel.GoParent to be set; the six bottom-edge cylinders move
                // with the panel.
                camPanelA.transform.parent = camPanelA.GetComponent<Panel>().GoParent.transform;
                // Recorded in the bottom-edge field only after all parts exist.
                camPanelA.GetComponent<Cam>().connectNameBottom = connectName;
            }
        }

        else if (connectName == "Screw")
        {

            // The "Screw" branch stores the same three values, but camFace plays no part in its
            // positions: all six cylinders sit in the edge and none in a face. Its heads are thin
            // cylinders, 0.003 across, placed exactly where the Cam3 branch puts its cyan clones.
            camPanelA.GetComponent<Cam>().camFace = camFace;
            camPanelA.GetComponent<Cam>().camFront = 0.037f;
            camPanelA.GetComponent<Cam>().camBack = 0.037f;
            // Right edge: both heads lie along x, 0.004 outside the right face at the panel's
            // centre height, 0.037 in from each z bound.
            if (camEdge == "edgeRight")
            {
                camPanelA.transform.parent = null;
                float pos1D3FR, pos2D3FR, pos3D3FR;
                // With the example panel at x 0.5 and width 0.6 this is 0.804. The 0.01-long head
                // spans 0.799 to 0.809 once rotated.
                pos1D3FR = camPanelA.transform.position.x + camPanelA.GetComponent<Renderer>().bounds.size.x / 2 + 0.004f;
                pos2D3FR = camPanelA.transform.position.y;
                pos3D3FR = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer>().bounds.size.z / 2 + 0.037f;
                GameObject goD3TFR = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                goD3TFR.tag = "Cam";
                goD3TFR.layer = 16;
                goD3TFR.name = "camD3TFR";
                // Diameter 0.003, length 0.01 from the y scale of 0.005.
                goD3TFR.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f);
                goD3TFR.transform.Rotate(Vector3.forward, 90);
                goD3TFR.transform.position = new Vector3(pos1D3FR, pos2D3FR, pos3D3FR);
                goD3TFR.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
                goD3TFR.transform.parent = camPanelA.transform;
                goD3TFR.AddComponent<Panel>().GoParent = camPanelA;
                goD3TFR.AddComponent<Cam>();
                goD3TFR.GetComponent<Cam>().addCamInfo(goD3TFR, camPanelA);
                goD3TFR.GetComponent<Cam>().camEdge = camEdge;

                camPanelA.transform.parent = null;
                float pos1D3BR, pos2D3BR, pos3D3BR;
                pos1D3BR = camPanelA.transform.position.x + camPanelA.GetComponent<Renderer>().bounds.size.x / 2 + 0.004f;
                pos2D3BR = camPanelA.transform.position.y;
                pos3D3BR = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer>().bounds.size.z / 2 - 0.037f;
                GameObject goD3TBR = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                goD3TBR.tag = "Cam";
                goD3TBR.layer = 16;
                goD3TBR.name = "camD3TBR";
                goD3TBR.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f);
                goD3TBR.transform.Rotate(Vector3.forward, 90);
                goD3TBR.transform.position = new Vector3(pos1D3BR, pos2D3BR, pos3D3BR);
                goD3TBR.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
                goD3TBR.transform.parent = camPanelA.transform;
                goD3TBR.AddComponent<Panel>().GoParent = camPanelA;
                goD3TBR.AddComponent<Cam>();
                goD3TBR.GetComponent<Cam>().addCamInfo(goD3TBR, camPanelA);
                goD3TBR.GetComponent<Cam>().camEdge = camEdge;


                // This cyan cylinder repeats goD3TFR's name, scale, rotation and position exactly,
                // but is tagged "CamClone" and is a child of it. Two objects named "camD3TFR"
                // therefore occupy the same place, so a lookup by name such as GameObject.Find may
                // return either, while a lookup by tag separates them.
                GameObject goD3TFR2 = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                goD3TFR2.tag = "CamClone";
                goD3TFR2.layer = 16;
                goD3TFR2.name = "camD3TFR";
                goD3TFR2.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f);
                goD3TFR2.transform.Rotate(Vector3.forward, 90);
                goD3TFR2.transform.position = new Vector3(pos1D3FR, pos2D3FR, pos3D3FR);
                goD3TFR2.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
                goD3TFR2.transform.parent = goD3TFR.transform;
                goD3TFR2.AddComponent<Panel>().GoParent = goD3TFR;
                goD3TFR2.AddComponent<Cam>().addCamInfo(goD3TFR2, goD3TFR);

                // Same duplication for the back head: name, pose and size are copied, and the tag,
                // colour and parent differ.
                GameObject goD3TBR2 = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                goD3TBR2.tag = "CamClone";
                goD3TBR2.layer = 16;
                goD3TBR2.name = "camD3TBR";
                goD3TBR2.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f);
                goD3TBR2.transform.Rotate(Vector3.forward, 90);
                goD3TBR2.transform.position = new Vector3(pos1D3BR, pos2D3BR, pos3D3BR);
                goD3TBR2.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
                goD3TBR2.transform.parent = goD3TBR.transform;
                goD3TBR2.AddComponent<Panel>().GoParent = goD3TBR;
                goD3TBR2.AddComponent<Cam>().addCamInfo(goD3TBR2, goD3TBR);

                // Green cylinders as in the Cam3 branch, 0.004 outside the right face and 0.069 in
                // from each z bound, but parented to the thin heads.
                float posClone3xfr, posClone3yfr, posClone3zfr;
                posClone3xfr = camPanelA.transform.position.x + camPanelA.GetComponent<Renderer>().bounds.size.x / 2 + 0.004f;
                posClone3yfr = camPanelA.transform.position.y;
                posClone3zfr = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer>().bounds.size.z / 2 + 0.069f;
                GameObject go3ChotFR = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                go3ChotFR.tag = "CamClone";
                go3ChotFR.layer = 16;
                go3ChotFR.name = "camChotFR";
                go3ChotFR.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f);
                go3ChotFR.transform.Rotate(Vector3.forward, 90);
                go3ChotFR.transform.position = new Vector3(posClone3xfr, posClone3yfr, posClone3zfr);
                go3ChotFR.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
                // The front green cylinder hangs under the front head, so each head again carries
                // exactly two clones.
                go3ChotFR.transform.parent = goD3TFR.transform;
                go3ChotFR.AddComponent<Panel>().GoParent = goD3TFR;
                go3ChotFR.AddComponent<Cam>().addCamInfo(go3ChotFR, goD3TFR);


                float posClone3xbr, posClone3ybr, posClone3zbr;
                posClone3xbr = camPanelA.transform.position.x + camPanelA.GetComponent<Renderer>().bounds.size.x / 2 + 0.004f;
                posClone3ybr = camPanelA.transform.position.y;
                posClone3zbr = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer>().bounds.size.z / 2 - 0.069f;
                GameObject go3ChotBR = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                go3ChotBR.tag = "CamClone";
                go3ChotBR.layer = 16;
                go3ChotBR.name = "camChotBR";
                go3ChotBR.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f);
                go3ChotBR.transform.Rotate(Vector3.forward, 90);
                go3ChotBR.transform.position = new Vector3(posClone3xbr, posClone3ybr, posClone3zbr);
                go3ChotBR.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
                go3ChotBR.transform.parent = goD3TBR.transform;
                go3ChotBR.AddComponent<Panel>().GoParent = goD3TBR;
                go3ChotBR.AddComponent<Cam>().addCamInfo(go3ChotBR, goD3TBR);
                // The panel is reparented under Panel.GoParent, which must be non-null.
                camPanelA.transform.parent = camPanelA.GetComponent<Panel>().GoParent.transform;
                // The name goes to the right-edge field, the same field the Cam3 branch writes, so
                // the later call wins.
                camPanelA.GetComponent<Cam>().connectNameRight = connectName;
            }

            // Left edge mirrors the right in x: every cylinder is centred 0.004 outside the left
            // face, at 0.196 for the example panel.
            if (camEdge == "edgeLeft")
            {
                camPanelA.transform.parent = null;
                //D3TFL
                float pos1D3FL, pos2D3FL, pos3D3FL;
                pos1D3FL = camPanelA.transform.position.x - camPanelA.GetComponent<Renderer>().bounds.size.x / 2 - 0.004f;
                pos2D3FL = camPanelA.transform.position.y;
                pos3D3FL = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer>().bounds.size.z / 2 + 0.037f;
                GameObject goD3TFL = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                goD3TFL.tag = "Cam";
                goD3TFL.layer = 16;
                goD3TFL.name = "camD3TFL";
                goD3TFL.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f);
                goD3TFL.transform.Rotate(Vector3.forward, 90);
                goD3TFL.transform.position = new Vector3(pos1D3FL, pos2D3FL, pos3D3FL);
                goD3TFL.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
                goD3TFL.transform.parent = camPanelA.transform;
                goD3TFL.AddComponent<Panel>().GoParent = camPanelA;
                goD3TFL.AddComponent<Cam>();
                goD3TFL.GetComponent<Cam>().addCamInfo(goD3TFL, camPanelA);
                goD3TFL.GetComponent<Cam>().camEdge = camEdge;

                //D3TBL
                float pos1D3BL, pos2D3BL, pos3D3BL;
                pos1D3BL = camPanelA.transform.position.x - camPanelA.GetComponent<Renderer>().bounds.size.x / 2 - 0.004f;
                pos2D3BL = camPanelA.transform.position.y;
                // The back head takes the maximum z bound minus 0.037.
                pos3D3BL = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer>().bounds.size.z / 2 - 0.037f;
                GameObject goD3TBL = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                goD3TBL.tag = "Cam";
                goD3TBL.layer = 16;
                goD3TBL.name = "camD3TBL";
                goD3TBL.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f);
                goD3TBL.transform.Rotate(Vector3.forward, 90);
                goD3TBL.transform.position = new Vector3(pos1D3BL, pos2D3BL, pos3D3BL);
                goD3TBL.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
                goD3TBL.transform.parent = camPanelA.transform;
                goD3TBL.AddComponent<Panel>().GoParent = camPanelA;
                goD3TBL.AddComponent<Cam>();
                goD3TBL.GetComponent<Cam>().addCamInfo(goD3TBL, camPanelA);
                goD3TBL.GetComponent<Cam>().camEdge = camEdge;


                // Same-named cyan duplicate of the front head, child of it and tagged "CamClone".
                GameObject goD3TFL2 = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                goD3TFL2.tag = "CamClone";
                goD3TFL2.layer = 16;
                goD3TFL2.name = "camD3TFL";
                goD3TFL2.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f);
                goD3TFL2.transform.Rotate(Vector3.forward, 90);
                goD3TFL2.transform.position = new Vector3(pos1D3FL, pos2D3FL, pos3D3FL);
                goD3TFL2.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
                goD3TFL2.transform.parent = goD3TFL.transform;
                goD3TFL2.AddComponent<Panel>().GoParent = goD3TFL;
                goD3TFL2.AddComponent<Cam>().addCamInfo(goD3TFL2, goD3TFL);

                GameObject goD3TBL2 = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                goD3TBL2.tag = "CamClone";
                goD3TBL2.layer = 16;
                goD3TBL2.name = "camD3TBL";
                goD3TBL2.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f);
                goD3TBL2.transform.Rotate(Vector3.forward, 90);
                goD3TBL2.transform.position = new Vector3(pos1D3BL, pos2D3BL, pos3D3BL);
                goD3TBL2.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
                goD3TBL2.transform.parent = goD3TBL.transform;
                goD3TBL2.AddComponent<Panel>().GoParent = goD3TBL;
                goD3TBL2.AddComponent<Cam>().addCamInfo(goD3TBL2, goD3TBL);

                // Chot lo xiet 10 - 8.5

                float posClone3xfl, posClone3yfl, posClone3zfl;
                // Green cylinders 0.069 in from each z bound, just outside the left face.
                posClone3xfl = camPanelA.transform.position.x - camPanelA.GetComponent<Renderer>().bounds.size.x / 2 - 0.004f;
                posClone3yfl = camPanelA.transform.position.y;
                posClone3zfl = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer>().bounds.size.z / 2 + 0.069f;
                GameObject go3ChotFL = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                go3ChotFL.tag = "CamClone";
                go3ChotFL.layer = 16;
                go3ChotFL.name = "camChotFL";
                go3ChotFL.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f);
                go3ChotFL.transform.Rotate(Vector3.forward, 90);
                go3ChotFL.transform.position = new Vector3(posClone3xfl, posClone3yfl, posClone3zfl);
                go3ChotFL.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
                go3ChotFL.transform.parent = goD3TFL.transform;
                go3ChotFL.AddComponent<Panel>().GoParent = goD3TFL;
                go3ChotFL.AddComponent<Cam>().addCamInfo(go3ChotFL, goD3TFL);

                float posClone3xbl, posClone3ybl, posClone3zbl;
                posClone3xbl = camPanelA.transform.position.x - camPanelA.GetComponent<Renderer>().bounds.size.x / 2 - 0.004f;
                posClone3ybl = camPanelA.transform.position.y;
                posClone3zbl = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer>().bounds.size.z / 2 - 0.069f;
                GameObject go3ChotBL = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                go3ChotBL.tag = "CamClone";
                go3ChotBL.layer = 16;
                go3ChotBL.name = "camChotBL";
                go3ChotBL.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f);
                go3ChotBL.transform.Rotate(Vector3.forward, 90);
                go3ChotBL.transform.position = new Vector3(posClone3xbl, posClone3ybl, posClone3zbl);
                go3ChotBL.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
                go3ChotBL.transform.parent = goD3TBL.transform;
                go3ChotBL.AddComponent<Panel>().GoParent = goD3TBL;
                go3ChotBL.AddComponent<Cam>().addCamInfo(go3ChotBL, goD3TBL);


                // Reparenting needs Panel.GoParent to be set.
                camPanelA.transform.parent = camPanelA.GetComponent<Panel>().GoParent.transform;
                // Stored in the left-edge field after all six cylinders exist.
                camPanelA.GetComponent<Cam>().connectNameLeft = connectName;
            }


            if (camEdge == "edgeTop")
            {
                // print goes through Debug.Log, so each top-edge call writes "edgeTop" to the
                // Unity console.
                print("edgeTop");
               
                camPanelA.transform.parent = null;
                //D3TFT
                float pos1D3FT, pos2D3FT, pos3D3FT;
                // Top edge: the heads take the panel's centre x and sit 0.004 above the top face.
                // Left unrotated, their axis is y; in the example panel they centre at 0.654 and
                // span 0.649 to 0.659.
                pos1D3FT = camPanelA.transform.position.x;
                pos2D3FT = camPanelA.transform.position.y + camPanelA.GetComponent<Renderer>().bounds.size.y / 2 + 0.004f;
                pos3D3FT = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer>().bounds.size.z / 2 + 0.037f;
                GameObject goD3TFT = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                goD3TFT.tag = "Cam";
                goD3TFT.layer = 16;
                goD3TFT.name = "camD3TFT";
                goD3TFT.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f);
                // No Rotate
                goD3TFT.transform.position = new Vector3(pos1D3FT, pos2D3FT, pos3D3FT);
                goD3TFT.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
                goD3TFT.transform.parent = camPanelA.transform;
                goD3TFT.AddComponent<Panel>().GoParent = camPanelA;
                goD3TFT.AddComponent<Cam>();
                goD3TFT.GetComponent<Cam>().addCamInfo(goD3TFT, camPanelA);
                goD3TFT.GetComponent<Cam>().camEdge = camEdge;

                //D3TBT
                float pos1D3BT, pos2D3BT, pos3D3BT;
                pos1D3BT = camPanelA.transform.position.x;
                pos2D3BT = camPanelA.transform.position.y + camPanelA.GetComponent<Renderer>().bounds.size.y / 2 + 0.004f;
                // The back head takes the maximum z bound minus 0.037.
                pos3D3BT = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer>().bounds.size.z / 2 - 0.037f;
                GameObject goD3TBT = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                goD3TBT.tag = "Cam";
                goD3TBT.layer = 16;
                goD3TBT.name = "camD3TBT";
                goD3TBT.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f);
                // No Rotate
                goD3TBT.transform.position = new Vector3(pos1D3BT, pos2D3BT, pos3D3BT);
                goD3TBT.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
                goD3TBT.transform.parent = camPanelA.transform;
                goD3TBT.AddComponent<Panel>().GoParent = camPanelA;
                goD3TBT.AddComponent<Cam>();
                goD3TBT.GetComponent<Cam>().addCamInfo(goD3TBT, camPanelA);
                goD3TBT.GetComponent<Cam>().camEdge = camEdge;


                // Same-named cyan duplicate of the front head, at the same pose and size.
                GameObject goD3TFT2 = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                goD3TFT2.tag = "CamClone";
                goD3TFT2.layer = 16;
                goD3TFT2.name = "camD3TFT";
                goD3TFT2.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f);
                // No Rotate
                goD3TFT2.transform.position = new Vector3(pos1D3FT, pos2D3FT, pos3D3FT);
                goD3TFT2.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
                goD3TFT2.transform.parent = goD3TFT.transform;
                goD3TFT2.AddComponent<Panel>().GoParent = goD3TFT;
                goD3TFT2.AddComponent<Cam>().addCamInfo(goD3TFT2, goD3TFT);

                GameObject goD3TBT2 = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                goD3TBT2.tag = "CamClone";
                goD3TBT2.layer = 16;
                goD3TBT2.name = "camD3TBT";
                goD3TBT2.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f);
                // No Rotate
                goD3TBT2.transform.position = new Vector3(pos1D3BT, pos2D3BT, pos3D3BT);
                goD3TBT2.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
                goD3TBT2.transform.parent = goD3TBT.transform;
                goD3TBT2.AddComponent<Panel>().GoParent = goD3TBT;
                goD3TBT2.AddComponent<Cam>().addCamInfo(goD3TBT2, goD3TBT);

                // Chot lo xiet 10 - 8.5

                float posClone3xft, posClone3yft, posClone3zft;
                // Green cylinders, upright, 0.004 above the top face and 0.069 in from each z
                // bound.
                posClone3xft = camPanelA.transform.position.x;
                posClone3yft = camPanelA.transform.position.y + camPanelA.GetComponent<Renderer>().bounds.size.y / 2 + 0.004f;
                posClone3zft = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer>().bounds.size.z / 2 + 0.069f;
                GameObject go3ChotFT = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                go3ChotFT.tag = "CamClone";
                go3ChotFT.layer = 16;
                go3ChotFT.name = "camChotFT";
                go3ChotFT.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f);
                go3ChotFT.transform.position = new Vector3(posClone3xft, posClone3yft, posClone3zft);
                go3ChotFT.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
                go3ChotFT.transform.parent = goD3TFT.transform;
                go3ChotFT.AddComponent<Panel>().GoParent = goD3TFT;
                go3ChotFT.AddComponent<Cam>().addCamInfo(go3ChotFT, goD3TFT);

                float posClone3xbt, posClone3ybt, posClone3zbt;
                posClone3xbt = camPanelA.transform.position.x;
                posClone3ybt = camPanelA.transform.position.y + camPanelA.GetComponent<Renderer>().bounds.size.y / 2 + 0.004f;
                posClone3zbt = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer>().bounds.size.z / 2 - 0.069f;
                GameObject go3ChotBT = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                go3ChotBT.tag = "CamClone";
                go3ChotBT.layer = 16;
                go3ChotBT.name = "camChotBT";
                go3ChotBT.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f);
                go3ChotBT.transform.position = new Vector3(posClone3xbt, posClone3ybt, posClone3zbt);
                go3ChotBT.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
                go3ChotBT.transform.parent = goD3TBT.transform;
                go3ChotBT.AddComponent<Panel>().GoParent = goD3TBT;
                go3ChotBT.AddComponent<Cam>().addCamInfo(go3ChotBT, goD3TBT);

                // Reparenting needs Panel.GoParent to be set.
                camPanelA.transform.parent = camPanelA.GetComponent<Panel>().GoParent.transform;
                // Stored in the top-edge field after all six cylinders exist.
                camPanelA.GetComponent<Cam>().connectNameTop = connectName;
            }


            if (camEdge == "edgeBottom")
            {
                // Writes "edgeBottom" to the Unity console on every bottom-edge call.
                print("edgeBottom");
                camPanelA.transform.parent = null;
                //D3TFB
                float pos1D3FB, pos2D3FB, pos3D3FB;
                // Bottom edge mirrors the top edge in y: the heads centre 0.004 below the bottom
                // face, −0.054 for the example panel, spanning −0.059 to −0.049.
                pos1D3FB = camPanelA.transform.position.x;
                pos2D3FB = camPanelA.transform.position.y - camPanelA.GetComponent<Renderer>().bounds.size.y / 2 - 0.004f;
                pos3D3FB = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer>().bounds.size.z / 2 + 0.037f;
                GameObject goD3TFB = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                goD3TFB.tag = "Cam";
                goD3TFB.layer = 16;
                goD3TFB.name = "camD3TFB";
                goD3TFB.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f);
                // No Rotate
                goD3TFB.transform.position = new Vector3(pos1D3FB, pos2D3FB, pos3D3FB);
                goD3TFB.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
                goD3TFB.transform.parent = camPanelA.transform;
                goD3TFB.AddComponent<Panel>().GoParent = camPanelA;
                goD3TFB.AddComponent<Cam>();
                goD3TFB.GetComponent<Cam>().addCamInfo(goD3TFB, camPanelA);
                goD3TFB.GetComponent<Cam>().camEdge = camEdge;

                //D3TBB
                float pos1D3BB, pos2D3BB, pos3D3BB;
                pos1D3BB = camPanelA.transform.position.x;
                pos2D3BB = camPanelA.transform.position.y - camPanelA.GetComponent<Renderer>().bounds.size.y / 2 - 0.004f;
                // The back head takes the maximum z bound minus 0.037.
                pos3D3BB = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer>().bounds.size.z / 2 - 0.037f;
                GameObject goD3TBB = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                goD3TBB.tag = "Cam";
                goD3TBB.layer = 16;
                goD3TBB.name = "camD3TBB";
                goD3TBB.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f);
                // No Rotate
                goD3TBB.transform.position = new Vector3(pos1D3BB, pos2D3BB, pos3D3BB);
                goD3TBB.GetComponent<Renderer>().material.SetColor("_Color", Color.yellow);
                goD3TBB.transform.parent = camPanelA.transform;
                goD3TBB.AddComponent<Panel>().GoParent = camPanelA;
                goD3TBB.AddComponent<Cam>();
                goD3TBB.GetComponent<Cam>().addCamInfo(goD3TBB, camPanelA);
                goD3TBB.GetComponent<Cam>().camEdge = camEdge;


                // Same-named cyan duplicate of the front head, child of it and tagged "CamClone".
                GameObject goD3TFB2 = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                goD3TFB2.tag = "CamClone";
                goD3TFB2.layer = 16;
                goD3TFB2.name = "camD3TFB";
                goD3TFB2.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f);
                // No Rotate
                goD3TFB2.transform.position = new Vector3(pos1D3FB, pos2D3FB, pos3D3FB);
                goD3TFB2.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
                goD3TFB2.transform.parent = goD3TFB.transform;
                goD3TFB2.AddComponent<Panel>().GoParent = goD3TFB;
                goD3TFB2.AddComponent<Cam>().addCamInfo(goD3TFB2, goD3TFB);

                // Same duplication for the back head.
                GameObject goD3TBB2 = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                goD3TBB2.tag = "CamClone";
                goD3TBB2.layer = 16;
                goD3TBB2.name = "camD3TBB";
                goD3TBB2.transform.localScale = new Vector3(0.003f, 0.005f, 0.003f);
                // No Rotate
                goD3TBB2.transform.position = new Vector3(pos1D3BB, pos2D3BB, pos3D3BB);
                goD3TBB2.GetComponent<Renderer>().material.SetColor("_Color", Color.cyan);
                goD3TBB2.transform.parent = goD3TBB.transform;
                goD3TBB2.AddComponent<Panel>().GoParent = goD3TBB;
                goD3TBB2.AddComponent<Cam>().addCamInfo(goD3TBB2, goD3TBB);

                // Chot lo xiet 10 - 8.5

                float posClone3xfb, posClone3yfb, posClone3zfb;
                // Green cylinders, upright, 0.004 below the bottom face and 0.069 in from each z
                // bound.
                posClone3xfb = camPanelA.transform.position.x;
                posClone3yfb = camPanelA.transform.position.y - camPanelA.GetComponent<Renderer>().bounds.size.y / 2 - 0.004f;
                posClone3zfb = camPanelA.transform.position.z - camPanelA.GetComponent<Renderer>().bounds.size.z / 2 + 0.069f;
                GameObject go3ChotFB = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                go3ChotFB.tag = "CamClone";
                go3ChotFB.layer = 16;
                go3ChotFB.name = "camChotFB";
                go3ChotFB.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f);
                go3ChotFB.transform.position = new Vector3(posClone3xfb, posClone3yfb, posClone3zfb);
                go3ChotFB.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
                go3ChotFB.transform.parent = goD3TFB.transform;
                go3ChotFB.AddComponent<Panel>().GoParent = goD3TFB;
                go3ChotFB.AddComponent<Cam>().addCamInfo(go3ChotFB, goD3TFB);

                float posClone3xbb, posClone3ybb, posClone3zbb;
                posClone3xbb = camPanelA.transform.position.x;
                posClone3ybb = camPanelA.transform.position.y - camPanelA.GetComponent<Renderer>().bounds.size.y / 2 - 0.004f;
                posClone3zbb = camPanelA.transform.position.z + camPanelA.GetComponent<Renderer>().bounds.size.z / 2 - 0.069f;
                GameObject go3ChotBB = GameObject.CreatePrimitive(PrimitiveType.Cylinder);
                go3ChotBB.tag = "CamClone";
                go3ChotBB.layer = 16;
                go3ChotBB.name = "camChotBB";
                go3ChotBB.transform.localScale = new Vector3(0.0085f, 0.005f, 0.0085f);
                go3ChotBB.transform.position = new Vector3(posClone3xbb, posClone3ybb, posClone3zbb);
                go3ChotBB.GetComponent<Renderer>().material.SetColor("_Color", Color.green);
                go3ChotBB.transform.parent = goD3TBB.transform;
                go3ChotBB.AddComponent<Panel>().GoParent = goD3TBB;
                go3ChotBB.AddComponent<Cam>().addCamInfo(go3ChotBB, goD3TBB);

                // Reparenting needs Panel.GoParent to be set; the heads and clones move with the
                // panel.
                camPanelA.transform.parent = camPanelA.GetComponent<Panel>().GoParent.transform;
                // Stored in the bottom-edge field after all six cylinders exist, as the last step
                // of the method.
                camPanelA.GetComponent<Cam>().connectNameBottom = connectName;
            }
        }
    }
}
