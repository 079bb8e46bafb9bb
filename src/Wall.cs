/*
 * Builds editable modules in the scene as a three-level hierarchy. An empty root tagged
 * "ParentModul" holds an invisible cube named "cubeOrigin", which carries the module's sizes and
 * is added to MAIN.ListSttModul. That cube in turn holds a visible cube "P" that shows the panel
 * with MAIN.matMS101G. At each level a ParentChild component and a Panel component (IDs and
 * GoParent) point to the level above. CreateWall makes an upright 2 × 1 × 0.1 panel with direction
 * "F", and CreateFloor makes a flat 2 × 0.1 × 2 slab with direction "H".
 */
using UnityEngine;

public class Wall : MonoBehaviour
{
    /// <summary>
    /// Each CreateWall or CreateFloor call overwrites this with the newest module's cube, so
    /// earlier modules are reached through MAIN.ListSttModul rather than through this field.
    /// </summary>
    public GameObject cubeOrigin;
    public GameObject cubePanel;

    public void CreateWall()
    {
        // The root has no mesh and only groups the module; it is flagged parent-only and its
        // parentID is its own instance ID.
        GameObject CubeParent = new GameObject();
        CubeParent.name = "Wall";
        CubeParent.tag = "ParentModul";
        CubeParent.AddComponent<Panel>();
        CubeParent.AddComponent<ParentChild>().isParent = true;
        CubeParent.GetComponent<ParentChild>().isChild = false;
        CubeParent.GetComponent<ParentChild>().parentID = CubeParent.GetInstanceID();

        cubeOrigin = GameObject.CreatePrimitive(PrimitiveType.Cube);
        cubeOrigin.AddComponent<ParentChild>().isParent = true;
        cubeOrigin.GetComponent<ParentChild>().isChild = true;
        cubeOrigin.GetComponent<ParentChild>().parentID = cubeOrigin.GetInstanceID();
        // parentID holds this cube's own ID, while childID holds the root's ID, so childID points
        // up to the object this one belongs to.
        cubeOrigin.GetComponent<ParentChild>().childID = CubeParent.GetInstanceID();
        // The root of a new GameObject sits at the origin with unit scale, so the position and
        // scale set below work out the same in world and local space.
        cubeOrigin.transform.parent = CubeParent.transform;
        cubeOrigin.AddComponent<Panel>().GoParent = CubeParent;
        cubeOrigin.GetComponent<Panel>().modulType = "Wall";
        MAIN.ListSttModul.Add(cubeOrigin);


        cubeOrigin.transform.position = new Vector3(0, 0.5f, 1);
        cubeOrigin.transform.localScale = new Vector3(2.0f, 1.0f, 0.1f);
        // The sizes are read back from the scale just set: width 2, height 1, thickness 0.1. With
        // the centre at y 0.5, the bottom face lands at 0.5 − 1/2 = 0.
        float panelLebar = cubeOrigin.transform.localScale.x;
        float panelTinggi = cubeOrigin.transform.localScale.y;
        float panelTebal = cubeOrigin.transform.localScale.z;
        Vector3 lTransform = cubeOrigin.transform.position;

        // Only the renderer is switched off; the primitive's collider stays. Layer 9 here and
        // layer 8 on P keep the two cubes on separate layers.
        cubeOrigin.GetComponent<Renderer>().enabled = false;
        cubeOrigin.name = "cubeOrigin";
        cubeOrigin.tag = "Modul";
        cubeOrigin.layer = 9;
        cubeOrigin.GetComponent<Panel>().panelW = panelLebar;
        cubeOrigin.GetComponent<Panel>().panelH = panelTinggi;
        cubeOrigin.GetComponent<Panel>().panelD = panelTebal;
        // panelT receives the same thickness as panelD.
        cubeOrigin.GetComponent<Panel>().panelT = panelTebal; //panelT
        cubeOrigin.GetComponent<Panel>().W = panelLebar;
        cubeOrigin.GetComponent<Panel>().H = panelTinggi;
        cubeOrigin.GetComponent<Panel>().D = panelTebal;
        cubeOrigin.GetComponent<Panel>().panelDirection = "F";

        GameObject panel = GameObject.CreatePrimitive(PrimitiveType.Cube);
        panel.AddComponent<ParentChild>().isParent = false;
        panel.GetComponent<ParentChild>().isChild = true;
        panel.GetComponent<ParentChild>().parentID = panel.GetInstanceID();
        // This uses the same upward link as the origin cube: own ID in parentID, and the
        // cubeOrigin ID in childID.
        panel.GetComponent<ParentChild>().childID = cubeOrigin.GetInstanceID();

        // P starts with the same world scale and position as cubeOrigin. Assigning
        // transform.parent keeps world values, so after parenting P's local scale is (1,1,1) (for
        // example 2/2 on x) and its local position is zero.
        panel.transform.localScale = new Vector3(panelLebar, panelTinggi, panelTebal);
        panel.transform.position = new Vector3(cubeOrigin.transform.position.x, cubeOrigin.transform.position.y, cubeOrigin.transform.position.z);

        panel.GetComponent<Renderer>().material = MAIN.matMS101G;
        panel.name = "P";
        panel.tag = "Modul";
        panel.layer = 8;

        panel.transform.parent = cubeOrigin.transform;

        panel.AddComponent<Panel>();
        panel.GetComponent<Panel>().panelType = "Wall";
        panel.GetComponent<Panel>().panelW = panelLebar;
        panel.GetComponent<Panel>().panelH = panelTinggi;
        panel.GetComponent<Panel>().panelD = panelTebal;
        panel.GetComponent<Panel>().panelT = panelTebal; //panelT
        panel.GetComponent<Panel>().W = panelLebar;
        panel.GetComponent<Panel>().H = panelTinggi;
        panel.GetComponent<Panel>().D = panelTebal;
        panel.GetComponent<Panel>().panelDirection = "F";
        // This reads "cubeOrigin" because the name was assigned earlier in the method.
        panel.GetComponent<Panel>().parentModulName = cubeOrigin.name;
        panel.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
        panel.GetComponent<Panel>().panelMat = "MS101G";

        panel.GetComponent<Panel>().GoParent = cubeOrigin;

    }

    /// <summary>
    /// Runs the same steps as CreateWall, with these differences: the origin cube also gets
    /// panelType "Floor" but no panelDirection, and P is marked "H".
    /// </summary>
    public void CreateFloor()
    {
        GameObject CubeParent = new GameObject();
        CubeParent.name = "Wall";
        CubeParent.tag = "ParentModul";
        CubeParent.AddComponent<Panel>();
        CubeParent.AddComponent<ParentChild>().isParent = true;
        CubeParent.GetComponent<ParentChild>().isChild = false;
        CubeParent.GetComponent<ParentChild>().parentID = CubeParent.GetInstanceID();

        cubeOrigin = GameObject.CreatePrimitive(PrimitiveType.Cube);
        cubeOrigin.AddComponent<ParentChild>().isParent = true;
        cubeOrigin.GetComponent<ParentChild>().isChild = true;
        cubeOrigin.GetComponent<ParentChild>().parentID = cubeOrigin.GetInstanceID();
        cubeOrigin.GetComponent<ParentChild>().childID = CubeParent.GetInstanceID();
        cubeOrigin.transform.parent = CubeParent.transform;
        cubeOrigin.AddComponent<Panel>().GoParent = CubeParent;
        cubeOrigin.GetComponent<Panel>().modulType = "Wall";
        cubeOrigin.GetComponent<Panel>().panelType = "Floor";
        MAIN.ListSttModul.Add(cubeOrigin);


        // A centre height of −0.05 with a thickness of 0.1 puts the top face at y 0. A centre of 1
        // with a size of 2 makes the slab span 0 to 2 on both x and z.
        cubeOrigin.transform.position = new Vector3(1, -0.05f, 1);
        cubeOrigin.transform.localScale = new Vector3(2.0f, 0.1f, 2f);
        float panelLebar = cubeOrigin.transform.localScale.x;
        float panelTinggi = cubeOrigin.transform.localScale.y;
        float panelTebal = cubeOrigin.transform.localScale.z;
        Vector3 lTransform = cubeOrigin.transform.position;

        cubeOrigin.GetComponent<Renderer>().enabled = false;
        cubeOrigin.name = "cubeOrigin";
        cubeOrigin.tag = "Modul";
        cubeOrigin.layer = 9;
        cubeOrigin.GetComponent<Panel>().panelW = panelLebar;
        cubeOrigin.GetComponent<Panel>().panelH = panelTinggi;
        cubeOrigin.GetComponent<Panel>().panelD = panelTebal;
        cubeOrigin.GetComponent<Panel>().panelT = panelTebal; //panelT
        cubeOrigin.GetComponent<Panel>().W = panelLebar;
        cubeOrigin.GetComponent<Panel>().H = panelTinggi;
        cubeOrigin.GetComponent<Panel>().D = panelTebal;

        GameObject panel = GameObject.CreatePrimitive(PrimitiveType.Cube);
        panel.AddComponent<ParentChild>().isParent = false;
        panel.GetComponent<ParentChild>().isChild = true;
        panel.GetComponent<ParentChild>().parentID = panel.GetInstanceID();
        panel.GetComponent<ParentChild>().childID = cubeOrigin.GetInstanceID();

        panel.transform.localScale = new Vector3(panelLebar, panelTinggi, panelTebal);
        panel.transform.position = new Vector3(cubeOrigin.transform.position.x, cubeOrigin.transform.position.y, cubeOrigin.transform.position.z);

        panel.GetComponent<Renderer>().material = MAIN.matMS101G;
        panel.name = "P";
        panel.tag = "Modul";
        panel.layer = 8;

        // P is parented after its world position and scale are set, so it keeps the slab's 2 × 0.1
        // × 2 size as local scale (1,1,1).
        panel.transform.parent = cubeOrigin.transform;

        panel.AddComponent<Panel>();
        panel.GetComponent<Panel>().panelType = "Floor";
        panel.GetComponent<Panel>().panelW = panelLebar;
        panel.GetComponent<Panel>().panelH = panelTinggi;
        panel.GetComponent<Panel>().panelD = panelTebal;
        panel.GetComponent<Panel>().panelT = panelTebal; //panelT
        panel.GetComponent<Panel>().W = panelLebar;
        panel.GetComponent<Panel>().H = panelTinggi;
        panel.GetComponent<Panel>().D = panelTebal;
        // The flat slab is marked "H", while the wall panel is marked "F".
        panel.GetComponent<Panel>().panelDirection = "H";
        panel.GetComponent<Panel>().parentModulName = cubeOrigin.name;
        panel.GetComponent<Panel>().panelMaterial = MAIN.matMS101G;
        panel.GetComponent<Panel>().panelMat = "MS101G";

        panel.GetComponent<Panel>().GoParent = cubeOrigin;

    }
}
