/*
 * Edits the frame bars of the panel in MAIN.GOsellected from UI toggles and input fields. Start
 * finds seven toggle objects by name, and the toggle handlers read them to pick a branch, so Start
 * must run first. changeFG1 and changeFG2 swap a full-depth upper or lower bar for a pair of
 * 0.106-deep bars on the panel's two z faces, or swap the pair back. The Front handlers resize
 * bars to a typed depth. The Back handlers shorten bars or shift FT2 or FB2 in z, resize the BA
 * object, and record the state in MAIN.FRAMEsellected's panelBackOver.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Holds no geometry of its own. Every handler reads MAIN.GOsellected, and the Back handlers also
/// read MAIN.FRAMEsellected, at the moment of the call. Changing either selection between calls
/// therefore redirects the next edit to a different object. The toggle handlers decide from the
/// cached toggle's isOn. The Front handlers decide from the text of a named input field.
/// </summary>
public class FrameEdit : MonoBehaviour
{
    /// <summary>
    /// These toggle GameObjects are filled by name in Start and are not reassigned later. Handlers
    /// call GetComponent&lt;Toggle&gt;() on them on every call, so each found object must carry a
    /// Toggle component.
    /// </summary>
    GameObject togFG1;
    GameObject togFG2;
    GameObject togTopBack;
    GameObject togBottomBack;
    GameObject togLeftBack;
    GameObject togRightBack;
    GameObject togFGBack;

   
	/// <summary>
	/// GameObject.Find returns only active objects, and null when no object has the name. A toggle
	/// that is inactive or renamed when Start runs leaves its field null, and the first
	/// GetComponent call on it throws a NullReferenceException.
	/// </summary>
	private void Start()
	{
        togFG1 = GameObject.Find("TogFG1");
        togFG2 = GameObject.Find("TogFG2");
        togTopBack = GameObject.Find("TogTopBack");
        togBottomBack = GameObject.Find("TogBottomBack");
        togLeftBack = GameObject.Find("TogLeftBack");
        togRightBack = GameObject.Find("TogRightBack");
        togFGBack = GameObject.Find("TogFGBack");

        // Only the top, bottom and left back toggles are forced off here; the FG1, FG2, right-back
        // and FGBack toggles keep their scene values. Each Back handler's on branch acts only on
        // objects whose panelBackOver is still false, and its off branch only on objects whose
        // flag is true. The toggle state and those flags must therefore agree when editing begins.
        togTopBack.GetComponent<Toggle>().isOn = false;
        togBottomBack.GetComponent<Toggle>().isOn = false;
        togLeftBack.GetComponent<Toggle>().isOn = false;
    }
    /// <summary>
    /// Reads width, height, depth and thickness from the selected panel's Panel and rebuilds its
    /// upper bar in the form togFG1 now shows. Both branches add the new bar before sweeping away
    /// the other form. Both sweeps match exact names ("FT" versus "FT1"/"FT2"), so the bar just
    /// added is never caught by its own sweep.
    /// </summary>
    public void changeFG1(bool bb)
    {
        GameObject goSelected = MAIN.GOsellected;
        string typ = MAIN.GOsellected.GetComponent<Panel>().modulType;

        float width = MAIN.GOsellected.GetComponent<Panel>().panelW;
        float height = MAIN.GOsellected.GetComponent<Panel>().panelH;
        float depth = MAIN.GOsellected.GetComponent<Panel>().panelD;
        
        float thick = MAIN.GOsellected.GetComponent<Panel>().panelT;
        // The on branch replaces the single bar with two shallow ones. Each is width - 2*thick
        // long, so width 0.6 and thick 0.018 give 0.564. Its y is the panel centre plus height/2 -
        // thick/2, which puts a bar of height thick with its upper face on the panel's upper edge.
        // With height 0.72 the bar centre is 0.351 above the panel centre and its upper face is at
        // +0.36.
        if (togFG1.GetComponent<Toggle>().isOn == true)
        {
            goSelected.GetComponent<Panel>().frameType = "FG1";
            GameObject ft = GameObject.CreatePrimitive(PrimitiveType.Cube);
            ft.transform.localScale = new Vector3(width - 2 * thick,thick,0.106f);
            float y_ft = goSelected.transform.position.y + (height/2 - thick/2);
            // 0.053 is half of the bar's 0.106 depth. Subtracting depth/2 - 0.053 from the panel's
            // centre z therefore lays this bar's -z face on the panel's -z face. With depth 0.56
            // the bar centre is at z - 0.227 and its -z face at z - 0.28, exactly half the depth
            // away.
            float z_ft = goSelected.transform.position.z - (depth / 2 - 0.053f);
            ft.transform.position = new Vector3(goSelected.transform.position.x, y_ft, z_ft);
            // ParentChild stores the new bar's own instance ID as parentID and the selected
            // panel's as childID. Instance IDs are only meaningful during the current run of the
            // application.
            ft.AddComponent<ParentChild>();
            ft.GetComponent<ParentChild>().isParent = false;
            ft.GetComponent<ParentChild>().isChild = true;
            ft.GetComponent<ParentChild>().parentID = ft.GetInstanceID();
            ft.GetComponent<ParentChild>().childID = goSelected.GetInstanceID();
            ft.GetComponent<Renderer>().material = MAIN.matMS24006H;
            ft.name = "FT1";
            ft.tag = "Modul";
            ft.layer = 8;
            // Assigning transform.parent keeps the world position, rotation and scale already set.
            // The bar stays where it was computed, and Unity derives the local values from the
            // panel's transform.
            ft.transform.parent = goSelected.transform;
            // The lines after this call read ft's Panel component, so ft must carry one once this
            // returns. Those lines then overwrite its material fields with the selected panel's
            // values, mark it FG1 and set its direction to "H".
            Panel.addPanelData(ft , goSelected);
            ft.GetComponent<Panel>().panelMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterial;
            ft.GetComponent<Panel>().panelMat = MAIN.GOsellected.GetComponent<Panel>().panelMat;
            ft.GetComponent<Panel>().FG1 = true;
            ft.GetComponent<Panel>().panelDirection = "H";

            // Mirrors FT1 on the +z side. The size and height are the same, but the z offset is
            // added instead of subtracted, so this bar's +z face lies on the panel's +z face. It
            // is named FT2 and flagged FG2, so the -z bar of the pair carries FG1 and the +z bar
            // carries FG2.
            GameObject fb = GameObject.CreatePrimitive(PrimitiveType.Cube);
            fb.transform.localScale = new Vector3(width - 2 * thick, thick, 0.106f);
            float y_fb = goSelected.transform.position.y + (height / 2 - thick / 2);
            float z_fb = goSelected.transform.position.z + (depth / 2 - 0.053f);
            fb.transform.position = new Vector3(goSelected.transform.position.x, y_fb, z_fb);
            fb.AddComponent<ParentChild>();
            fb.GetComponent<ParentChild>().isParent = false;
            fb.GetComponent<ParentChild>().isChild = true;
            fb.GetComponent<ParentChild>().parentID = fb.GetInstanceID();
            fb.GetComponent<ParentChild>().childID = goSelected.GetInstanceID();
            fb.GetComponent<Renderer>().material = MAIN.matMS24006H;
            fb.name = "FT2";
            fb.tag = "Modul";
            fb.layer = 8;
            fb.transform.parent = goSelected.transform;
            Panel.addPanelData(fb , goSelected);
            fb.GetComponent<Panel>().panelMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterial;
            fb.GetComponent<Panel>().panelMat = MAIN.GOsellected.GetComponent<Panel>().panelMat;
            fb.GetComponent<Panel>().FG2 = true;
            fb.GetComponent<Panel>().panelDirection = "H";

            //Delete toàn bộ Tầng chứa FT
            Transform[] clTs = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            // GetComponentsInChildren(true) includes inactive descendants and the panel itself. It
            // is taken after FT1 and FT2 were parented, so they are in the array but do not match
            // "FT". Unity defers Destroy until the end of the current frame, so destroying inside
            // the loop leaves the snapshot array intact.
            foreach(Transform clT in clTs)
            {
                if(clT.name == "FT")
                {
                    Destroy(clT.gameObject);
                    print("delete FT done");
                }
            }
        }
        // The two ifs each read isOn, and nothing in the on branch changes the toggle, so exactly
        // one branch runs per call. The off branch replaces the pair with one bar spanning the
        // whole depth at the panel's centre z, named FT and carrying no FG flag.
        if (togFG1.GetComponent<Toggle>().isOn == false)
        {
            goSelected.GetComponent<Panel>().frameType = "F1";
            GameObject modul_FT = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // Only the z size differs from FT1 and FT2: the full depth instead of 0.106. For the
            // sizes above the bar is 0.564 × 0.018 × 0.56, centred at the panel's x and z.
            modul_FT.transform.localScale = new Vector3(width-2*thick,thick,depth);
            float y_ft = goSelected.transform.position.y + (height / 2 - thick / 2);
            modul_FT.transform.position = new Vector3(goSelected.transform.position.x, y_ft, goSelected.transform.position.z);
            modul_FT.AddComponent<ParentChild>();
            modul_FT.GetComponent<ParentChild>().isParent = false;
            modul_FT.GetComponent<ParentChild>().isChild = true;
            modul_FT.GetComponent<ParentChild>().parentID = modul_FT.GetInstanceID();
            modul_FT.GetComponent<ParentChild>().childID = goSelected.GetInstanceID();
            modul_FT.GetComponent<Renderer>().material = MAIN.matMS24006H;
            modul_FT.name = "FT";
            modul_FT.tag = "Modul";
            modul_FT.layer = 8;
            modul_FT.transform.parent = goSelected.transform;
            Panel.addPanelData(modul_FT, goSelected);
            // The renderer always gets MAIN.matMS24006H, while panelMaterial and panelMat are
            // copied from the selected panel's Panel. The recorded material and the displayed one
            // can therefore be different objects.
            modul_FT.GetComponent<Panel>().panelMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterial;
            modul_FT.GetComponent<Panel>().panelMat = MAIN.GOsellected.GetComponent<Panel>().panelMat;

            //Delete toàn bộ Tầng chứa FT
            Transform[] clTs = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            // Removes every object named FT1 or FT2 anywhere under the panel, including nested
            // ones. The FT just created keeps its different name and survives.
            foreach (Transform clT in clTs)
            {
                if (clT.name == "FT1" || clT.name == "FT2")
                {
                    Destroy(clT.gameObject);
                    print("delete FT done");
                }
            }
        }
    }
    /// <summary>
    /// Applies the same scheme as changeFG1 to the lower bar. The on branch builds FB1 and FB2 and
    /// destroys FB. The off branch builds FB and destroys FB1 and FB2. The lower bars are lifted by
    /// the selected panel's panelFoot above its lower edge.
    /// </summary>
    public void changeFG2(bool bb)
    {
        GameObject goSelected = MAIN.GOsellected;
        string typ = MAIN.GOsellected.GetComponent<Panel>().modulType;

        float width = MAIN.GOsellected.GetComponent<Panel>().panelW;
        float height = MAIN.GOsellected.GetComponent<Panel>().panelH;
        float depth = MAIN.GOsellected.GetComponent<Panel>().panelD;

        float thick = MAIN.GOsellected.GetComponent<Panel>().panelT;
        if (togFG2.GetComponent<Toggle>().isOn == true)
        {
            goSelected.GetComponent<Panel>().frameType = "FG2";
            GameObject fb1 = GameObject.CreatePrimitive(PrimitiveType.Cube);
            fb1.AddComponent<ParentChild>();
            fb1.GetComponent<ParentChild>().isParent = false;
            fb1.GetComponent<ParentChild>().isChild = true;
            fb1.GetComponent<ParentChild>().parentID = fb1.GetInstanceID();
            fb1.GetComponent<ParentChild>().childID = MAIN.GOsellected.GetInstanceID();
            fb1.transform.localScale = new Vector3(width - 2 * thick, thick, 0.106f);
            // The offset below the centre is height/2 - thick/2 - panelFoot. With height 0.72,
            // thick 0.018 and panelFoot 0.1 this is 0.251, so the bar's lower face is 0.26 below
            // the centre. That is the panel's lower edge raised by panelFoot. With panelFoot 0 the
            // bar sits flush on the lower edge.
            float y_ft = MAIN.GOsellected.transform.position.y - (height / 2 - thick/2 - MAIN.GOsellected.GetComponent<Panel>().panelFoot);
            float z_ft = MAIN.GOsellected.transform.position.z - (depth / 2 - 0.053f);
            fb1.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, y_ft, z_ft);
            fb1.GetComponent<Renderer>().material = MAIN.matMS24006H;
            fb1.name = "FB1";
            fb1.tag = "Modul";
            fb1.layer = 8;
            fb1.transform.parent = MAIN.GOsellected.transform;
            Panel.addPanelData(fb1, MAIN.GOsellected);
            // FB1 and FB2 get MAIN.matMS24006H and the literal panelMat string. FT1, FT2 and the
            // off-branch FB instead copy these two fields from the selected panel.
            fb1.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
            fb1.GetComponent<Panel>().panelMat = "MS24006";
            fb1.GetComponent<Panel>().FG1 = true;
            fb1.GetComponent<Panel>().panelDirection = "H";

            // The +z twin of FB1, placed at the same height with its +z face on the panel's +z
            // face, named FB2 and flagged FG2.
            GameObject fb2 = GameObject.CreatePrimitive(PrimitiveType.Cube);
            fb2.AddComponent<ParentChild>();
            fb2.GetComponent<ParentChild>().isParent = false;
            fb2.GetComponent<ParentChild>().isChild = true;
            fb2.GetComponent<ParentChild>().parentID = fb2.GetInstanceID();
            fb2.GetComponent<ParentChild>().childID = MAIN.GOsellected.GetInstanceID();
            fb2.transform.localScale = new Vector3(width - 2 * thick, thick, 0.106f);
            float y_fb = MAIN.GOsellected.transform.position.y - (height / 2 - thick/2 - MAIN.GOsellected.GetComponent<Panel>().panelFoot);
            float z_fb = MAIN.GOsellected.transform.position.z + (depth / 2 - 0.053f);
            fb2.transform.position = new Vector3(MAIN.GOsellected.transform.position.x, y_fb, z_fb);
            fb2.GetComponent<Renderer>().material = MAIN.matMS24006H;
            fb2.name = "FB2";
            fb2.tag = "Modul";
            fb2.layer = 8;
            fb2.transform.parent = MAIN.GOsellected.transform;
            Panel.addPanelData(fb2, MAIN.GOsellected);
            fb2.GetComponent<Panel>().panelMaterial = MAIN.matMS24006H;
            fb2.GetComponent<Panel>().panelMat = "MS24006";
            fb2.GetComponent<Panel>().FG2 = true;
            fb2.GetComponent<Panel>().panelDirection = "H";

            //Delete toàn bộ Tầng chứa FB
            Transform[] clTs = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform clT in clTs)
            {
                // Only the exact name "FB" is removed, so the FB1 and FB2 just parented under the
                // panel are left in place.
                if (clT.name == "FB")
                {
                    Destroy(clT.gameObject);
                    print("delete FB done");
                }
            }
        }
        if (togFG2.GetComponent<Toggle>().isOn == false)
        {
            goSelected.GetComponent<Panel>().frameType = "F1";
            GameObject modul_FT = GameObject.CreatePrimitive(PrimitiveType.Cube);
            modul_FT.transform.localScale = new Vector3(width - 2 * thick, thick, depth);
            // Uses the same height rule as FB1 and FB2, with panelFoot taken again from the
            // selected panel, but the bar runs the full depth at the panel's centre z.
            float y_ft = goSelected.transform.position.y - (height / 2 - thick/2 - MAIN.GOsellected.GetComponent<Panel>().panelFoot);
            modul_FT.transform.position = new Vector3(goSelected.transform.position.x, y_ft, goSelected.transform.position.z);
            modul_FT.AddComponent<ParentChild>();
            modul_FT.GetComponent<ParentChild>().isParent = false;
            modul_FT.GetComponent<ParentChild>().isChild = true;
            modul_FT.GetComponent<ParentChild>().parentID = modul_FT.GetInstanceID();
            modul_FT.GetComponent<ParentChild>().childID = goSelected.GetInstanceID();
            modul_FT.GetComponent<Renderer>().material = MAIN.matMS24006H;
            modul_FT.name = "FB";
            modul_FT.tag = "Modul";
            modul_FT.layer = 8;
            modul_FT.transform.parent = goSelected.transform;
            Panel.addPanelData(modul_FT, goSelected);
            modul_FT.GetComponent<Panel>().panelMaterial = MAIN.GOsellected.GetComponent<Panel>().panelMaterial;
            modul_FT.GetComponent<Panel>().panelMat = MAIN.GOsellected.GetComponent<Panel>().panelMat;

            //Delete toàn bộ Tầng chứa FB
            Transform[] clTs = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform clT in clTs)
            {
                // The sweep deletes every FB1 and FB2 under the panel, and the new bar named FB
                // survives it.
                if (clT.name == "FB1" || clT.name == "FB2")
                {
                    Destroy(clT.gameObject);
                    print("delete FT done");
                }
            }
        }
    }
    /// <summary>
    /// Sets the z extent of every bar named FT under the selected panel from the number in
    /// infTopFront. The number is scaled by 1/1000 before it is compared with and stored in
    /// panelFront. The bar's -z face moves while its +z face stays fixed, and four listed cam
    /// objects follow the moving face.
    /// </summary>
    public void topFront(string f)
    {
        GameObject infField = GameObject.Find("infTopFront");
        // GameObject.Find sees only active objects, so the field must be active. float.Parse
        // throws on empty or non-numeric text and uses the current culture's decimal separator.
        // Either failure stops the method before any object is touched.
        float dataValue = float.Parse(infField.GetComponent<InputField>().text);
        // Every descendant named FT is edited in turn, each by its own panelFront. No FT under the
        // panel means no change at all.
        Transform[] cl = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
        foreach(Transform c in cl)
        {
            if (c.name == "FT")
            {
                // Detaching first makes localScale and position plain world values, unaffected by
                // the panel's scale. The size and offset arithmetic below relies on that.
                c.parent = null;
                // The array includes c itself and every descendant. Cam-tagged children are
                // detached so that resizing and moving c neither stretches nor drags them.
                Transform[] allChis = c.GetComponentsInChildren<Transform>(true);
                
                foreach (Transform chi in allChis)
                {
                    if (chi.tag == "Cam")
                    {
                        chi.parent = null;
                        // Only these four cams move, by old panelFront minus the new value. With
                        // panelFront 0.02 and input 18 (0.018) they shift +0.002 in z, matching
                        // the bar's -z face. Other Cam objects keep their world position.
                        if (chi.name == "camD15FL" || chi.name == "camD15FR" || chi.name == "camD3TFL" || chi.name == "camD3TFR")
                        {
                            chi.transform.position = new Vector3(chi.transform.position.x, chi.transform.position.y, chi.transform.position.z + c.GetComponent<Panel>().panelFront - dataValue*0.001f);
                        }
                    }
                       
                }
                    
                // With panelFront 0.02 and input 18, scale z drops by 0.002 and the centre moves
                // +0.001, half the change. The +z face, centre + scale/2, stays put and the -z
                // face moves +0.002. A larger input grows the bar toward -z instead.
                c.transform.localScale = new Vector3(c.transform.localScale.x,c.transform.localScale.y, c.transform.localScale.z - c.GetComponent<Panel>().panelFront + dataValue * 0.001f);
                c.transform.position = new Vector3(c.transform.position.x, c.transform.position.y, c.transform.position.z + c.GetComponent<Panel>().panelFront/2f - dataValue*0.001f/2f);
                // The old panelFront must be saved before it is overwritten, because D and panelD
                // are adjusted by the difference between the old and new values.
                float panelFront = c.GetComponent<Panel>().panelFront;
                c.GetComponent<Panel>().panelFront = dataValue/1000f;
                // D and panelD both shift by the same difference as the scale, so with the numbers
                // above each drops by 0.002. Because every step is relative to the stored
                // panelFront, entering the same value again changes nothing.
                c.GetComponent<Panel>().D = c.GetComponent<Panel>().D - panelFront + dataValue / 1000f;
                c.GetComponent<Panel>().panelD = c.GetComponent<Panel>().panelD - panelFront + dataValue / 1000f;

                // Reattaching keeps world transforms, so the new size and positions carry over.
                // Each cam goes to the object in its own Panel's GoParent, which need not be c,
                // and each must have a Panel with a GoParent set.
                c.transform.parent = c.GetComponent<Panel>().GoParent.transform;
                foreach (Transform chis in allChis)
                {
                    if (chis.tag == "Cam")
                    {
                        chis.parent = chis.GetComponent<Panel>().GoParent.transform;
                    }
                        
                }
            }
        }
    }
    /// <summary>
    /// Applies the same arithmetic as topFront, driven by infBottomFront and applied to bars named
    /// FB. The four cams listed follow the moving -z face, and the bar's +z face stays fixed.
    /// </summary>
    public void BottomFront(string f)
    {
        GameObject infField = GameObject.Find("infBottomFront");
        float dataValue = float.Parse(infField.GetComponent<InputField>().text);
        Transform[] cl = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
        foreach (Transform c in cl)
        {
            if (c.name == "FB")
            {
                c.parent = null;
                Transform[] allChis = c.GetComponentsInChildren<Transform>(true);
                foreach (Transform chi in allChis)
                {
                    if (chi.tag == "Cam")
                    {
                        chi.parent = null;
                        if (chi.name == "camD15FL" || chi.name == "camD15FR" || chi.name == "camD3TFL" || chi.name == "camD3TFR")
                        {
                            chi.transform.position = new Vector3(chi.transform.position.x, chi.transform.position.y, chi.transform.position.z + c.GetComponent<Panel>().panelFront - dataValue * 0.001f);
                        }
                    }

                }
                // For growth, take panelFront 0.01 and input 25 (0.025). Scale z rises by 0.015,
                // the centre moves -0.0075, the -z face moves -0.015, and the listed cams move
                // -0.015 to stay on it.
                c.transform.localScale = new Vector3(c.transform.localScale.x, c.transform.localScale.y, c.transform.localScale.z - c.GetComponent<Panel>().panelFront + dataValue * 0.001f);
                c.transform.position = new Vector3(c.transform.position.x, c.transform.position.y, c.transform.position.z + c.GetComponent<Panel>().panelFront / 2f - dataValue * 0.001f / 2f);
                float panelFront = c.GetComponent<Panel>().panelFront;
                // The new panelFront is stored before D and panelD are shifted by the difference
                // saved one line above.
                c.GetComponent<Panel>().panelFront = dataValue / 1000f;
                c.GetComponent<Panel>().D = c.GetComponent<Panel>().D - panelFront + dataValue / 1000f;
                c.GetComponent<Panel>().panelD = c.GetComponent<Panel>().panelD - panelFront + dataValue / 1000f;
                c.transform.parent = c.GetComponent<Panel>().GoParent.transform;
                foreach (Transform chis in allChis)
                {
                    if (chis.tag == "Cam")
                    {
                        chis.parent = chis.GetComponent<Panel>().GoParent.transform;
                    }

                }
            }
        }
    }
    /// <summary>
    /// Applies the topFront arithmetic to bars named VL, driven by infLeftFront. These bars are
    /// resized along z too, and a different set of four cam names follows their -z face.
    /// </summary>
    public void LeftFront(string f)
    {
        GameObject infField = GameObject.Find("infLeftFront");
        float dataValue = float.Parse(infField.GetComponent<InputField>().text);
        Transform[] cl = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
        foreach (Transform c in cl)
        {
            if (c.name == "VL")
            {
                c.parent = null;
                Transform[] allChis = c.GetComponentsInChildren<Transform>(true);
                foreach (Transform chi in allChis)
                {
                    if (chi.tag == "Cam")
                    {
                        chi.parent = null;
                        if (chi.name == "camD15FT" || chi.name == "camD15FB" || chi.name == "camD3TFT" || chi.name == "camD3TFB")
                        {
                            chi.transform.position = new Vector3(chi.transform.position.x, chi.transform.position.y, chi.transform.position.z + c.GetComponent<Panel>().panelFront - dataValue * 0.001f);
                        }
                    }

                }
                // An input equal to the current panelFront, such as 20 with panelFront 0.02,
                // leaves scale, position, D and panelD unchanged except for float rounding.
                c.transform.localScale = new Vector3(c.transform.localScale.x, c.transform.localScale.y, c.transform.localScale.z - c.GetComponent<Panel>().panelFront + dataValue * 0.001f);
                c.transform.position = new Vector3(c.transform.position.x, c.transform.position.y, c.transform.position.z + c.GetComponent<Panel>().panelFront / 2f - dataValue * 0.001f / 2f);
                float panelFront = c.GetComponent<Panel>().panelFront;
                c.GetComponent<Panel>().panelFront = dataValue / 1000f;
                c.GetComponent<Panel>().D = c.GetComponent<Panel>().D - panelFront + dataValue / 1000f;
                c.GetComponent<Panel>().panelD = c.GetComponent<Panel>().panelD - panelFront + dataValue / 1000f;

                c.transform.parent = c.GetComponent<Panel>().GoParent.transform;
                foreach (Transform chis in allChis)
                {
                    if (chis.tag == "Cam")
                    {
                        chis.parent = chis.GetComponent<Panel>().GoParent.transform;
                    }

                }
            }
        }
    }
    /// <summary>
    /// Applies the same z-depth edit to bars named VR, driven by infRightFront, and moves the same
    /// four cam names as LeftFront.
    /// </summary>
    public void RightFront(string f)
    {
        GameObject infField = GameObject.Find("infRightFront");
        float dataValue = float.Parse(infField.GetComponent<InputField>().text);
        Transform[] cl = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
        foreach (Transform c in cl)
        {
            if (c.name == "VR")
            {
                c.parent = null;
                Transform[] allChis = c.GetComponentsInChildren<Transform>(true);
                foreach (Transform chi in allChis)
                {
                    if (chi.tag == "Cam")
                    {
                        chi.parent = null;
                        if (chi.name == "camD15FT" || chi.name == "camD15FB" || chi.name == "camD3TFT" || chi.name == "camD3TFB")
                        {
                            chi.transform.position = new Vector3(chi.transform.position.x, chi.transform.position.y, chi.transform.position.z + c.GetComponent<Panel>().panelFront - dataValue * 0.001f);
                        }
                    }

                }
                // With panelFront 0.015 and input 0 the bar loses 0.015 of depth, the centre moves
                // +0.0075, and panelFront becomes 0.
                c.transform.localScale = new Vector3(c.transform.localScale.x, c.transform.localScale.y, c.transform.localScale.z - c.GetComponent<Panel>().panelFront + dataValue * 0.001f);
                c.transform.position = new Vector3(c.transform.position.x, c.transform.position.y, c.transform.position.z + c.GetComponent<Panel>().panelFront / 2f - dataValue * 0.001f / 2f);
                float panelFront = c.GetComponent<Panel>().panelFront;
                c.GetComponent<Panel>().panelFront = dataValue / 1000f;
                c.GetComponent<Panel>().D = c.GetComponent<Panel>().D - panelFront + dataValue / 1000f;
                c.GetComponent<Panel>().panelD = c.GetComponent<Panel>().panelD - panelFront + dataValue / 1000f;

                c.transform.parent = c.GetComponent<Panel>().GoParent.transform;
                foreach (Transform chis in allChis)
                {
                    if (chis.tag == "Cam")
                    {
                        chis.parent = chis.GetComponent<Panel>().GoParent.transform;
                    }
                        
                }
            }
        }
    }
    /// <summary>
    /// Works in three passes over one snapshot of the selected panel's hierarchy. It first detaches
    /// and shifts the cams of bars named FT. It then resizes FT and the BA object according to
    /// togTopBack. Finally it reattaches every Cam object. When on, FT's +z face pulls in by
    /// panelBackOverFloat and BA's upper face moves by panelT - 0.01. Off reverses both.
    /// </summary>
    public void TopBack(bool b)
    {
        // Both amounts come from the selected panel, not from MAIN.FRAMEsellected, and are read
        // once, so every bar in this call moves by the same amounts.
        float panelBackOverFloat = MAIN.GOsellected.GetComponent<Panel>().panelBackOverFloat;
        float panelT = MAIN.GOsellected.GetComponent<Panel>().panelT;
        // The snapshot is taken before anything is detached. Later passes iterate this array even
        // while objects are moved out of and back into the hierarchy.
        Transform[] childs = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
        // Kiểm tra panelBackOver và GOselected để tạo hay phá vỡ phần trên của panel
        foreach (Transform chi in childs)
        {
            // && short-circuits, so a Panel is looked up only on Cam-tagged objects. Each of those
            // must have a Panel whose GoParent is set. The test reads the FT bar's own
            // panelBackOver, so cams of a bar already shortened are left alone.
            if (togTopBack.GetComponent<Toggle>().isOn && chi.tag == "Cam" && chi.GetComponent<Panel>().GoParent.name == "FT" && !chi.GetComponent<Panel>().GoParent.GetComponent<Panel>().panelBackOver)
            {
                chi.parent = null;
                // These four back cams shift -panelBackOverFloat in z, the same distance the FT
                // bar's +z face pulls in below. Other cams on FT are detached here but not moved.
                if (chi.name == "camD15BL" || chi.name == "camD15BR" || chi.name == "camD3TBL" || chi.name == "camD3TBR")
                {
                    chi.transform.position = new Vector3(chi.transform.position.x, chi.transform.position.y, chi.transform.position.z - panelBackOverFloat);
                }
            }
            // The off case mirrors the on case. It acts only on cams of FT bars already flagged,
            // and moves the same four cams back by +panelBackOverFloat.
            if (!togTopBack.GetComponent<Toggle>().isOn && chi.tag == "Cam" && chi.GetComponent<Panel>().GoParent.name == "FT" && chi.GetComponent<Panel>().GoParent.GetComponent<Panel>().panelBackOver)
            {
                chi.parent = null;
                if (chi.name == "camD15BL" || chi.name == "camD15BR" || chi.name == "camD3TBL" || chi.name == "camD3TBR")
                {
                    chi.transform.position = new Vector3(chi.transform.position.x, chi.transform.position.y, chi.transform.position.z + panelBackOverFloat);
                }
            }
        }
        //Thực hiện các thay đổi cấu trúc gì đó của panel nếu toggle bằng true
        if (togTopBack.GetComponent<Toggle>().isOn == true)
        {
            foreach (Transform chi in childs)
            {

                // With panelBackOverFloat 0.02 and scale z 0.56, the scale becomes 0.54 and the
                // centre moves -0.01. The -z face stays fixed and the +z face moves -0.02,
                // matching the cams shifted above. Bars already flagged are skipped.
                if (chi.name == "FT" && !chi.GetComponent<Panel>().panelBackOver)
                {
                    chi.parent = null;
                    chi.transform.localScale = new Vector3(chi.transform.localScale.x, chi.transform.localScale.y, chi.transform.localScale.z - panelBackOverFloat);
                    chi.transform.position = new Vector3(chi.transform.position.x, chi.transform.position.y, chi.transform.position.z - panelBackOverFloat/2);
                    chi.GetComponent<Panel>().panelD = chi.GetComponent<Panel>().panelD - panelBackOverFloat;
                    // D is set equal to the new panelD rather than adjusted on its own.
                    chi.GetComponent<Panel>().D = chi.GetComponent<Panel>().panelD;
                    chi.parent = chi.GetComponent<Panel>().GoParent.transform;
                }
                else if(chi.name == "BA" && !MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOver)
                {
                    // This branch tests MAIN.FRAMEsellected's flag, not BA's own. Detaching BA and
                    // then its CamClone descendants keeps those clones from being stretched or
                    // moved while BA is resized.
                    chi.parent = null;
                    Transform[] ranh = chi.GetComponentsInChildren<Transform>(true);
                    foreach(Transform ra in ranh)
                    {
                        if(ra.tag == "CamClone")
                        {
                            ra.transform.parent = null;
                        }
                    }
                    // With panelT 0.018, scale y grows by 0.008 and the centre rises 0.004. The
                    // lower face stays fixed and the upper face rises 0.008. With panelT 0.01
                    // nothing changes, and with a smaller panelT BA shrinks instead.
                    chi.transform.localScale = new Vector3(chi.transform.localScale.x,chi.transform.localScale.y - 0.01f + panelT,chi.transform.localScale.z);
                    chi.transform.position = new Vector3(chi.transform.position.x,chi.transform.position.y - 0.005f+panelT/2,chi.transform.position.z);
                    // Here H is adjusted by the same amount from its own previous value. The off
                    // branch instead sets H equal to panelH.
                    chi.GetComponent<Panel>().panelH = chi.GetComponent<Panel>().panelH - 0.01f + panelT;
                    chi.GetComponent<Panel>().H = chi.GetComponent<Panel>().H - 0.01f + panelT;
                    foreach (Transform ra in ranh)
                    {
                        if(ra.name == "camRanhLeft")
                        {
                            // The new height comes from camRanhLeft's stored panelH, not from its
                            // current scale. That stored value must match its scale. The 0.004
                            // shift, the same as BA's, keeps its lower end where it was.
                            ra.transform.localScale = new Vector3(ra.transform.localScale.x, ra.GetComponent<Panel>().panelH - 0.01f + panelT, ra.transform.localScale.z);
                            ra.transform.position = new Vector3(ra.transform.position.x, ra.transform.position.y - 0.005f + panelT / 2, ra.transform.position.z);
                            ra.GetComponent<Panel>().panelH = ra.GetComponent<Panel>().panelH - 0.01f + panelT;
                            ra.GetComponent<Panel>().H = ra.GetComponent<Panel>().panelH;
                        }
                        if (ra.name == "camRanhRight")
                        {
                            ra.transform.localScale = new Vector3(ra.transform.localScale.x, ra.GetComponent<Panel>().panelH - 0.01f + panelT, ra.transform.localScale.z);
                            ra.transform.position = new Vector3(ra.transform.position.x, ra.transform.position.y - 0.005f + panelT / 2, ra.transform.position.z);
                            ra.GetComponent<Panel>().panelH = ra.GetComponent<Panel>().panelH - 0.01f + panelT;
                            ra.GetComponent<Panel>().H = ra.GetComponent<Panel>().panelH;
                        }
                        if(ra.name == "camRanhTop")
                        {
                            // camRanhTop is not resized but moves by the full panelT - 0.01,
                            // +0.008 in the example, to follow BA's raised upper face.
                            ra.transform.position = new Vector3(ra.transform.position.x, ra.transform.position.y - 0.01f + panelT, ra.transform.position.z);
                        }
                        // Every entry in the array is sent to its GoParent, including BA itself
                        // and any non-clone children, so each needs a Panel with GoParent set.
                        ra.transform.parent = ra.GetComponent<Panel>().GoParent.transform;
                    }
                    chi.parent = chi.GetComponent<Panel>().GoParent.transform;
                }
            }
            // The flag is written after the loop, so every BA in the snapshot is tested against
            // the old value. If several BA objects exist, all of them are resized in this call.
            MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOver = true;
            
            // This assigns the value the branch just tested, leaving isOn true. The following off
            // test therefore fails, and only one branch runs per call.
            togTopBack.GetComponent<Toggle>().isOn = true;
        }
        // Thực hiện các thay đổi cầu trúc gì đó của panel nếu toggle bằng false
        if (togTopBack.GetComponent<Toggle>().isOn == false)
        {
            foreach (Transform chi in childs)
            {

                // Reverses the on branch. A flagged FT bar grows back by panelBackOverFloat along
                // z with its -z face fixed, and panelD gains the same amount.
                if (chi.name == "FT" && chi.GetComponent<Panel>().panelBackOver)
                {
                    chi.parent = null;
                    chi.transform.localScale = new Vector3(chi.transform.localScale.x, chi.transform.localScale.y, chi.transform.localScale.z + panelBackOverFloat);
                    chi.transform.position = new Vector3(chi.transform.position.x, chi.transform.position.y, chi.transform.position.z + panelBackOverFloat/2);
                    chi.GetComponent<Panel>().panelD = chi.GetComponent<Panel>().panelD + panelBackOverFloat;
                    chi.GetComponent<Panel>().D = chi.GetComponent<Panel>().panelD;
                    chi.parent = chi.GetComponent<Panel>().GoParent.transform;
                }
                else if (chi.name == "BA" && MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOver)
                {
                    chi.parent = null;
                    Transform[] ranh = chi.GetComponentsInChildren<Transform>(true);
                    foreach (Transform ra in ranh)
                    {
                        if (ra.tag == "CamClone")
                        {
                            ra.transform.parent = null;
                        }
                    }
                    // With panelT 0.018, scale y drops by 0.008 and the centre drops 0.004, which
                    // puts the upper face back. An on call followed by an off call with unchanged
                    // panelT restores BA's size and position.
                    chi.transform.localScale = new Vector3(chi.transform.localScale.x, chi.transform.localScale.y + 0.01f - panelT, chi.transform.localScale.z);
                    chi.transform.position = new Vector3(chi.transform.position.x, chi.transform.position.y + 0.005f - panelT / 2, chi.transform.position.z);
                    chi.GetComponent<Panel>().panelH = chi.GetComponent<Panel>().panelH + 0.01f - panelT;
                    chi.GetComponent<Panel>().H = chi.GetComponent<Panel>().panelH;
                    foreach (Transform ra in ranh)
                    {
                        if (ra.name == "camRanhLeft")
                        {
                            ra.transform.localScale = new Vector3(ra.transform.localScale.x, ra.GetComponent<Panel>().panelH + 0.01f - panelT, ra.transform.localScale.z);
                            ra.transform.position = new Vector3(ra.transform.position.x, ra.transform.position.y + 0.005f - panelT / 2, ra.transform.position.z);
                            ra.GetComponent<Panel>().panelH = ra.GetComponent<Panel>().panelH + 0.01f - panelT;
                            ra.GetComponent<Panel>().H = ra.GetComponent<Panel>().panelH;
                        }
                        if (ra.name == "camRanhRight")
                        {
                            ra.transform.localScale = new Vector3(ra.transform.localScale.x, ra.GetComponent<Panel>().panelH + 0.01f - panelT, ra.transform.localScale.z);
                            ra.transform.position = new Vector3(ra.transform.position.x, ra.transform.position.y + 0.005f - panelT / 2, ra.transform.position.z);
                            ra.GetComponent<Panel>().panelH = ra.GetComponent<Panel>().panelH + 0.01f - panelT;
                            ra.GetComponent<Panel>().H = ra.GetComponent<Panel>().panelH;
                        }
                        if (ra.name == "camRanhTop")
                        {
                            // camRanhTop moves back down by the 0.008 it rose in the on branch.
                            ra.transform.position = new Vector3(ra.transform.position.x, ra.transform.position.y + 0.01f - panelT, ra.transform.position.z);
                        }
                        ra.transform.parent = ra.GetComponent<Panel>().GoParent.transform;
                    }
                    chi.parent = chi.GetComponent<Panel>().GoParent.transform;
                }
            }
            MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOver = false;
  
            togTopBack.GetComponent<Toggle>().isOn = false;
        }
        // Reattaches every Cam object in the snapshot, both those detached in the first pass and
        // those never moved. Every Cam object ends under its Panel's GoParent.
        foreach(Transform chi in childs)
        {
            if (chi.tag == "Cam")
            {
                chi.parent = chi.GetComponent<Panel>().GoParent.transform;
            }
        }
    }
    /// <summary>
    /// Mirrors TopBack for bars named FB and BA's lower face, driven by togBottomBack. The FB cams
    /// and bar use the same z arithmetic. BA's resize keeps its upper face fixed instead of its
    /// lower one.
    /// </summary>
    public void BottomBack(bool b)
    {
        float panelBackOverFloat = MAIN.GOsellected.GetComponent<Panel>().panelBackOverFloat;
        float panelT = MAIN.GOsellected.GetComponent<Panel>().panelT;
        Transform[] childs = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
        // Kiểm tra panelBackOver và GOselected để tạo hay phá vỡ phần trên của panel
        foreach (Transform chi in childs)
        {
            // The cam names and z shift are the same as in TopBack. The test reads the flag of the
            // FB bar the cam belongs to.
            if (togBottomBack.GetComponent<Toggle>().isOn && chi.tag == "Cam" && chi.GetComponent<Panel>().GoParent.name == "FB" && !chi.GetComponent<Panel>().GoParent.GetComponent<Panel>().panelBackOver)
            {
                chi.parent = null;
                if (chi.name == "camD15BL" || chi.name == "camD15BR" || chi.name == "camD3TBL" || chi.name == "camD3TBR")
                {
                    chi.transform.position = new Vector3(chi.transform.position.x, chi.transform.position.y, chi.transform.position.z - panelBackOverFloat);
                }
            }
            if (!togBottomBack.GetComponent<Toggle>().isOn && chi.tag == "Cam" && chi.GetComponent<Panel>().GoParent.name == "FB" && chi.GetComponent<Panel>().GoParent.GetComponent<Panel>().panelBackOver)
            {
                chi.parent = null;
                if (chi.name == "camD15BL" || chi.name == "camD15BR" || chi.name == "camD3TBL" || chi.name == "camD3TBR")
                {
                    chi.transform.position = new Vector3(chi.transform.position.x, chi.transform.position.y, chi.transform.position.z + panelBackOverFloat);
                }
            }
        }
        //Thực hiện các thay đổi cấu trúc gì đó của panel nếu toggle bằng true
        if (togBottomBack.GetComponent<Toggle>().isOn == true)
        {
            foreach (Transform chi in childs)
            {

                // FB is shortened exactly like FT in TopBack: the -z face stays fixed and the +z
                // face pulls in by panelBackOverFloat.
                if (chi.name == "FB" && !chi.GetComponent<Panel>().panelBackOver)
                {
                    chi.parent = null;
                    chi.transform.localScale = new Vector3(chi.transform.localScale.x, chi.transform.localScale.y, chi.transform.localScale.z - panelBackOverFloat);
                    chi.transform.position = new Vector3(chi.transform.position.x, chi.transform.position.y, chi.transform.position.z - panelBackOverFloat/2);
                    chi.GetComponent<Panel>().panelD = chi.GetComponent<Panel>().panelD - panelBackOverFloat;
                    chi.GetComponent<Panel>().D = chi.GetComponent<Panel>().panelD;
                    chi.parent = chi.GetComponent<Panel>().GoParent.transform;
                }
                else if (chi.name == "BA" && !MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOver)
                {
                    chi.parent = null;
                    Transform[] ranh = chi.GetComponentsInChildren<Transform>(true);
                    foreach (Transform ra in ranh)
                    {
                        if (ra.tag == "CamClone")
                        {
                            ra.transform.parent = null;
                        }
                    }
                    chi.transform.localScale = new Vector3(chi.transform.localScale.x, chi.transform.localScale.y - 0.01f + panelT, chi.transform.localScale.z);
                    // The shift is +0.005 - panelT/2, which is -0.004 for panelT 0.018, while the
                    // scale still grows by 0.008. The upper face stays fixed and the lower face
                    // drops 0.008.
                    chi.transform.position = new Vector3(chi.transform.position.x, chi.transform.position.y + 0.005f - panelT / 2, chi.transform.position.z);
                    chi.GetComponent<Panel>().panelH = chi.GetComponent<Panel>().panelH - 0.01f + panelT;
                    // H is adjusted from its own previous value here, as in TopBack's on branch.
                    chi.GetComponent<Panel>().H = chi.GetComponent<Panel>().H - 0.01f + panelT;
                    foreach (Transform ra in ranh)
                    {
                        if (ra.name == "camRanhLeft")
                        {
                            ra.transform.localScale = new Vector3(ra.transform.localScale.x, ra.GetComponent<Panel>().panelH - 0.01f + panelT, ra.transform.localScale.z);
                            ra.transform.position = new Vector3(ra.transform.position.x, ra.transform.position.y + 0.005f - panelT / 2, ra.transform.position.z);
                            ra.GetComponent<Panel>().panelH = ra.GetComponent<Panel>().panelH - 0.01f + panelT;
                            ra.GetComponent<Panel>().H = ra.GetComponent<Panel>().panelH;
                        }
                        if (ra.name == "camRanhRight")
                        {
                            ra.transform.localScale = new Vector3(ra.transform.localScale.x, ra.GetComponent<Panel>().panelH - 0.01f + panelT, ra.transform.localScale.z);
                            ra.transform.position = new Vector3(ra.transform.position.x, ra.transform.position.y + 0.005f - panelT / 2, ra.transform.position.z);
                            ra.GetComponent<Panel>().panelH = ra.GetComponent<Panel>().panelH - 0.01f + panelT;
                            ra.GetComponent<Panel>().H = ra.GetComponent<Panel>().panelH;
                        }
                        // camRanhBottom moves by 0.01 - panelT, -0.008 in the example, to stay on
                        // BA's lowered face.
                        if (ra.name == "camRanhBottom")
                        {
                            ra.transform.position = new Vector3(ra.transform.position.x, ra.transform.position.y + 0.01f - panelT, ra.transform.position.z);
                        }
                        ra.transform.parent = ra.GetComponent<Panel>().GoParent.transform;
                    }
                    chi.parent = chi.GetComponent<Panel>().GoParent.transform;
                }
            }
            // The flag is written after the loop, so the BA test inside the loop saw the old
            // value.
            MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOver = true;
            
            togBottomBack.GetComponent<Toggle>().isOn = true;
        }
        // Thực hiện các thay đổi cầu trúc gì đó của panel nếu toggle bằng false
        if (togBottomBack.GetComponent<Toggle>().isOn == false)
        {
            foreach (Transform chi in childs)
            {

                // Reverses the on branch for flagged FB bars, growing them back along z with the
                // -z face fixed.
                if (chi.name == "FB" && chi.GetComponent<Panel>().panelBackOver)
                {
                    chi.parent = null;
                    chi.transform.localScale = new Vector3(chi.transform.localScale.x, chi.transform.localScale.y, chi.transform.localScale.z + panelBackOverFloat);
                    chi.transform.position = new Vector3(chi.transform.position.x, chi.transform.position.y, chi.transform.position.z + panelBackOverFloat / 2);
                    chi.GetComponent<Panel>().panelD = chi.GetComponent<Panel>().panelD + panelBackOverFloat;
                    chi.GetComponent<Panel>().D = chi.GetComponent<Panel>().panelD;
                    chi.parent = chi.GetComponent<Panel>().GoParent.transform;
                }
                else if (chi.name == "BA" && MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOver)
                {
                    chi.parent = null;
                    Transform[] ranh = chi.GetComponentsInChildren<Transform>(true);
                    foreach (Transform ra in ranh)
                    {
                        if (ra.tag == "CamClone")
                        {
                            ra.transform.parent = null;
                        }
                    }
                    // The scale drops by 0.008 and the centre rises 0.004, returning BA's lower
                    // face to where it was before the on branch.
                    chi.transform.localScale = new Vector3(chi.transform.localScale.x, chi.transform.localScale.y + 0.01f - panelT, chi.transform.localScale.z);
                    chi.transform.position = new Vector3(chi.transform.position.x, chi.transform.position.y - 0.005f + panelT / 2, chi.transform.position.z);
                    chi.GetComponent<Panel>().panelH = chi.GetComponent<Panel>().panelH + 0.01f - panelT;
                    chi.GetComponent<Panel>().H = chi.GetComponent<Panel>().panelH;
                    foreach (Transform ra in ranh)
                    {
                        if (ra.name == "camRanhLeft")
                        {
                            ra.transform.localScale = new Vector3(ra.transform.localScale.x, ra.GetComponent<Panel>().panelH + 0.01f - panelT, ra.transform.localScale.z);
                            ra.transform.position = new Vector3(ra.transform.position.x, ra.transform.position.y - 0.005f + panelT / 2, ra.transform.position.z);
                            ra.GetComponent<Panel>().panelH = ra.GetComponent<Panel>().panelH + 0.01f - panelT;
                            ra.GetComponent<Panel>().H = ra.GetComponent<Panel>().panelH;
                        }
                        if (ra.name == "camRanhRight")
                        {
                            ra.transform.localScale = new Vector3(ra.transform.localScale.x, ra.GetComponent<Panel>().panelH + 0.01f - panelT, ra.transform.localScale.z);
                            ra.transform.position = new Vector3(ra.transform.position.x, ra.transform.position.y - 0.005f + panelT / 2, ra.transform.position.z);
                            ra.GetComponent<Panel>().panelH = ra.GetComponent<Panel>().panelH + 0.01f - panelT;
                            ra.GetComponent<Panel>().H = ra.GetComponent<Panel>().panelH;
                        }
                        if (ra.name == "camRanhBottom")
                        {
                            // camRanhBottom returns up by the 0.008 it moved in the on branch.
                            ra.transform.position = new Vector3(ra.transform.position.x, ra.transform.position.y - 0.01f + panelT, ra.transform.position.z);
                        }
                        ra.transform.parent = ra.GetComponent<Panel>().GoParent.transform;
                    }
                    chi.parent = chi.GetComponent<Panel>().GoParent.transform;
                }
            }
            MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOver = false;

            togBottomBack.GetComponent<Toggle>().isOn = false;
        }
        // Returns every Cam object, detached or not, to its Panel's GoParent.
        foreach (Transform chi in childs)
        {
            if (chi.tag == "Cam")
            {
                chi.parent = chi.GetComponent<Panel>().GoParent.transform;
            }
        }

    }
    /// <summary>
    /// Follows TopBack's passes for bars named VL, driven by togLeftBack. BA is resized along x
    /// instead of y. Its +x face stays fixed and its -x face moves by panelT - 0.01.
    /// </summary>
    public void LeftBack(bool b)
    {
        float panelBackOverFloat = MAIN.GOsellected.GetComponent<Panel>().panelBackOverFloat;
        float panelT = MAIN.GOsellected.GetComponent<Panel>().panelT;
        Transform[] childs = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
        // Kiểm tra panelBackOver và GOselected để tạo hay phá vỡ phần trên của panel
        foreach (Transform chi in childs)
        {
            if (togLeftBack.GetComponent<Toggle>().isOn && chi.tag == "Cam" && chi.GetComponent<Panel>().GoParent.name == "VL" && !chi.GetComponent<Panel>().GoParent.GetComponent<Panel>().panelBackOver)
            {
                chi.parent = null;
                // The cam names differ from TopBack's, but the z shift is the same.
                if (chi.name == "camD15BT" || chi.name == "camD15BB" || chi.name == "camD3TBT" || chi.name == "camD3TBB")
                {
                    chi.transform.position = new Vector3(chi.transform.position.x, chi.transform.position.y, chi.transform.position.z - panelBackOverFloat);
                }
            }
            if (!togLeftBack.GetComponent<Toggle>().isOn && chi.tag == "Cam" && chi.GetComponent<Panel>().GoParent.name == "VL" && chi.GetComponent<Panel>().GoParent.GetComponent<Panel>().panelBackOver)
            {
                chi.parent = null;
                if (chi.name == "camD15BT" || chi.name == "camD15BB" || chi.name == "camD3TBT" || chi.name == "camD3TBB")
                {
                    chi.transform.position = new Vector3(chi.transform.position.x, chi.transform.position.y, chi.transform.position.z + panelBackOverFloat);
                }
            }
        }
        //Thực hiện các thay đổi cấu trúc gì đó của panel nếu toggle bằng true
        if (togLeftBack.GetComponent<Toggle>().isOn == true)
        {
            foreach (Transform chi in childs)
            {

                // VL is shortened along z like FT in TopBack: the -z face stays fixed and the +z
                // face pulls in by panelBackOverFloat.
                if (chi.name == "VL" && !chi.GetComponent<Panel>().panelBackOver)
                {
                    chi.parent = null;
                    chi.transform.localScale = new Vector3(chi.transform.localScale.x, chi.transform.localScale.y, chi.transform.localScale.z - panelBackOverFloat);
                    chi.transform.position = new Vector3(chi.transform.position.x, chi.transform.position.y, chi.transform.position.z - panelBackOverFloat / 2);
                    chi.GetComponent<Panel>().panelD = chi.GetComponent<Panel>().panelD - panelBackOverFloat;
                    chi.GetComponent<Panel>().D = chi.GetComponent<Panel>().panelD;
                    chi.parent = chi.GetComponent<Panel>().GoParent.transform;
                }
                else if (chi.name == "BA" && !MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOver)
                {
                    chi.parent = null;
                    Transform[] ranh = chi.GetComponentsInChildren<Transform>(true);
                    foreach (Transform ra in ranh)
                    {
                        if (ra.tag == "CamClone")
                        {
                            ra.transform.parent = null;
                        }
                    }
                    // With panelT 0.018, scale x grows by 0.008 and the centre moves -0.004. The
                    // +x face stays fixed and the -x face moves -0.008.
                    chi.transform.localScale = new Vector3(chi.transform.localScale.x - 0.01f + panelT, chi.transform.localScale.y, chi.transform.localScale.z);
                    chi.transform.position = new Vector3(chi.transform.position.x + 0.005f - panelT / 2, chi.transform.position.y, chi.transform.position.z);
                    // W is set equal to the new panelW.
                    chi.GetComponent<Panel>().panelW = chi.GetComponent<Panel>().panelW - 0.01f + panelT;
                    chi.GetComponent<Panel>().W = chi.GetComponent<Panel>().panelW;
                    foreach (Transform ra in ranh)
                    {
                        if (ra.name == "camRanhTop")
                        {
                            // camRanhTop and camRanhBottom get a new x size from their stored
                            // panelW and shift with BA. Their panelW is updated, but their W is
                            // not touched here.
                            ra.transform.localScale = new Vector3(ra.GetComponent<Panel>().panelW - 0.01f + panelT, ra.transform.localScale.y, ra.transform.localScale.z);
                            ra.transform.position = new Vector3(ra.transform.position.x + 0.005f - panelT / 2, ra.transform.position.y, ra.transform.position.z);
                            ra.GetComponent<Panel>().panelW = ra.GetComponent<Panel>().panelW - 0.01f + panelT;
                        }
                        if (ra.name == "camRanhBottom")
                        {
                            ra.transform.localScale = new Vector3(ra.GetComponent<Panel>().panelW - 0.01f + panelT, ra.transform.localScale.y, ra.transform.localScale.z);
                            ra.transform.position = new Vector3(ra.transform.position.x + 0.005f - panelT / 2, ra.transform.position.y, ra.transform.position.z);
                            ra.GetComponent<Panel>().panelW = ra.GetComponent<Panel>().panelW - 0.01f + panelT;
                        }
                        if (ra.name == "camRanhLeft")
                        {
                            // camRanhLeft is not resized but moves by the full 0.01 - panelT,
                            // -0.008 in the example, to stay on BA's moved -x face.
                            ra.transform.position = new Vector3(ra.transform.position.x + 0.01f - panelT, ra.transform.position.y, ra.transform.position.z);
                        }
                        
                        ra.transform.parent = ra.GetComponent<Panel>().GoParent.transform;
                    }
                    chi.parent = chi.GetComponent<Panel>().GoParent.transform;
                }
            }
            // Written after the loop, so the BA test above saw the value from before this call.
            MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOver = true;

            togLeftBack.GetComponent<Toggle>().isOn = true;
        }
        // Thực hiện các thay đổi cầu trúc gì đó của panel nếu toggle bằng false
        if (togLeftBack.GetComponent<Toggle>().isOn == false)
        {
            foreach (Transform chi in childs)
            {

                // Reverses the on branch for flagged VL bars.
                if (chi.name == "VL" && chi.GetComponent<Panel>().panelBackOver)
                {
                    chi.parent = null;
                    chi.transform.localScale = new Vector3(chi.transform.localScale.x, chi.transform.localScale.y, chi.transform.localScale.z + panelBackOverFloat);
                    chi.transform.position = new Vector3(chi.transform.position.x, chi.transform.position.y, chi.transform.position.z + panelBackOverFloat / 2);
                    chi.GetComponent<Panel>().panelD = chi.GetComponent<Panel>().panelD + panelBackOverFloat;
                    chi.GetComponent<Panel>().D = chi.GetComponent<Panel>().panelD;
                    chi.parent = chi.GetComponent<Panel>().GoParent.transform;
                }
                else if (chi.name == "BA" && MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOver)
                {
                    chi.parent = null;
                    Transform[] ranh = chi.GetComponentsInChildren<Transform>(true);
                    foreach (Transform ra in ranh)
                    {
                        if (ra.tag == "CamClone")
                        {
                            ra.transform.parent = null;
                        }
                    }
                    // Scale x drops by 0.008 and the centre moves +0.004, which returns BA's -x
                    // face.
                    chi.transform.localScale = new Vector3(chi.transform.localScale.x + 0.01f - panelT, chi.transform.localScale.y, chi.transform.localScale.z);
                    chi.transform.position = new Vector3(chi.transform.position.x - 0.005f + panelT / 2, chi.transform.position.y, chi.transform.position.z);
                    chi.GetComponent<Panel>().panelW = chi.GetComponent<Panel>().panelW + 0.01f - panelT;
                    chi.GetComponent<Panel>().W = chi.GetComponent<Panel>().panelW;
                    foreach (Transform ra in ranh)
                    {
                        if (ra.name == "camRanhTop")
                        {
                            // As in the on-branch, the groove's new width is taken from panelW,
                            // so on then off cancel.
                            ra.transform.localScale = new Vector3(ra.GetComponent<Panel>().panelW + 0.01f - panelT, ra.transform.localScale.y, ra.transform.localScale.z);
                            ra.transform.position = new Vector3(ra.transform.position.x - 0.005f + panelT / 2, ra.transform.position.y, ra.transform.position.z);
                            ra.GetComponent<Panel>().panelW = ra.GetComponent<Panel>().panelW + 0.01f - panelT;
                        }
                        if (ra.name == "camRanhBottom")
                        {
                            ra.transform.localScale = new Vector3(ra.GetComponent<Panel>().panelW + 0.01f - panelT, ra.transform.localScale.y, ra.transform.localScale.z);
                            ra.transform.position = new Vector3(ra.transform.position.x - 0.005f + panelT / 2, ra.transform.position.y, ra.transform.position.z);
                            ra.GetComponent<Panel>().panelW = ra.GetComponent<Panel>().panelW + 0.01f - panelT;
                        }
                        if (ra.name == "camRanhLeft")
                        {
                            // camRanhLeft moves +0.008 back to its position before the on branch.
                            ra.transform.position = new Vector3(ra.transform.position.x - 0.01f + panelT, ra.transform.position.y, ra.transform.position.z);
                        }

                        ra.transform.parent = ra.GetComponent<Panel>().GoParent.transform;
                    }
                    chi.parent = chi.GetComponent<Panel>().GoParent.transform;
                }
            }
            MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOver = false;

            togLeftBack.GetComponent<Toggle>().isOn = false;
        }
        // Reattaches all Cam objects in the snapshot to their GoParent.
        foreach (Transform chi in childs)
        {
            if (chi.tag == "Cam")
            {
                chi.parent = chi.GetComponent<Panel>().GoParent.transform;
            }
        }
    }
    /// <summary>
    /// Mirrors LeftBack for bars named VR, driven by togRightBack. BA's -x face stays fixed and its
    /// +x face moves by panelT - 0.01.
    /// </summary>
    public void RightBack(bool b)
    {
        float panelBackOverFloat = MAIN.GOsellected.GetComponent<Panel>().panelBackOverFloat;
        float panelT = MAIN.GOsellected.GetComponent<Panel>().panelT;
        Transform[] childs = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
        // Kiểm tra panelBackOver và GOselected để tạo hay phá vỡ phần trên của panel
        foreach (Transform chi in childs)
        {
            if (togRightBack.GetComponent<Toggle>().isOn && chi.tag == "Cam" && chi.GetComponent<Panel>().GoParent.name == "VR" && !chi.GetComponent<Panel>().GoParent.GetComponent<Panel>().panelBackOver)
            {
                chi.parent = null;
                if (chi.name == "camD15BT" || chi.name == "camD15BB" || chi.name == "camD3TBT" || chi.name == "camD3TBB")
                {
                    chi.transform.position = new Vector3(chi.transform.position.x, chi.transform.position.y, chi.transform.position.z - panelBackOverFloat);
                }
            }
            if (!togRightBack.GetComponent<Toggle>().isOn && chi.tag == "Cam" && chi.GetComponent<Panel>().GoParent.name == "VR" && chi.GetComponent<Panel>().GoParent.GetComponent<Panel>().panelBackOver)
            {
                chi.parent = null;
                if (chi.name == "camD15BT" || chi.name == "camD15BB" || chi.name == "camD3TBT" || chi.name == "camD3TBB")
                {
                    chi.transform.position = new Vector3(chi.transform.position.x, chi.transform.position.y, chi.transform.position.z + panelBackOverFloat);
                }
            }
        }
        //Thực hiện các thay đổi cấu trúc gì đó của panel nếu toggle bằng true
        if (togRightBack.GetComponent<Toggle>().isOn == true)
        {
            foreach (Transform chi in childs)
            {

                // VR is shortened along z like VL.
                if (chi.name == "VR" && !chi.GetComponent<Panel>().panelBackOver)
                {
                    chi.parent = null;
                    chi.transform.localScale = new Vector3(chi.transform.localScale.x, chi.transform.localScale.y, chi.transform.localScale.z - panelBackOverFloat);
                    chi.transform.position = new Vector3(chi.transform.position.x, chi.transform.position.y, chi.transform.position.z - panelBackOverFloat / 2);
                    chi.GetComponent<Panel>().panelD = chi.GetComponent<Panel>().panelD - panelBackOverFloat;
                    chi.GetComponent<Panel>().D = chi.GetComponent<Panel>().panelD;
                    chi.parent = chi.GetComponent<Panel>().GoParent.transform;
                }
                else if (chi.name == "BA" && !MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOver)
                {
                    chi.parent = null;
                    Transform[] ranh = chi.GetComponentsInChildren<Transform>(true);
                    foreach (Transform ra in ranh)
                    {
                        if (ra.tag == "CamClone")
                        {
                            ra.transform.parent = null;
                        }
                    }
                    // Scale x grows by 0.008 for panelT 0.018 and the centre moves +0.004. The -x
                    // face stays fixed and the +x face moves +0.008.
                    chi.transform.localScale = new Vector3(chi.transform.localScale.x -0.01f + panelT, chi.transform.localScale.y, chi.transform.localScale.z);
                    chi.transform.position = new Vector3(chi.transform.position.x - 0.005f + panelT / 2, chi.transform.position.y, chi.transform.position.z);
                    chi.GetComponent<Panel>().panelW = chi.GetComponent<Panel>().panelW - 0.01f + panelT;
                    chi.GetComponent<Panel>().W = chi.GetComponent<Panel>().panelW;
                    foreach (Transform ra in ranh)
                    {
                        if (ra.name == "camRanhTop")
                        {
                            ra.transform.localScale = new Vector3(ra.GetComponent<Panel>().panelW - 0.01f + panelT, ra.transform.localScale.y, ra.transform.localScale.z);
                            ra.transform.position = new Vector3(ra.transform.position.x - 0.005f + panelT / 2, ra.transform.position.y, ra.transform.position.z);
                            ra.GetComponent<Panel>().panelW = ra.GetComponent<Panel>().panelW - 0.01f + panelT;
                        }
                        if (ra.name == "camRanhBottom")
                        {
                            ra.transform.localScale = new Vector3(ra.GetComponent<Panel>().panelW - 0.01f + panelT, ra.transform.localScale.y, ra.transform.localScale.z);
                            ra.transform.position = new Vector3(ra.transform.position.x - 0.005f + panelT / 2, ra.transform.position.y, ra.transform.position.z);
                            ra.GetComponent<Panel>().panelW = ra.GetComponent<Panel>().panelW - 0.01f + panelT;
                        }

                        if (ra.name == "camRanhRight")
                        {
                            // camRanhRight moves by panelT - 0.01, +0.008 in the example, to
                            // follow BA's moved +x face.
                            ra.transform.position = new Vector3(ra.transform.position.x - 0.01f + panelT, ra.transform.position.y, ra.transform.position.z);
                        }
                        
                        ra.transform.parent = ra.GetComponent<Panel>().GoParent.transform;
                    }
                    chi.parent = chi.GetComponent<Panel>().GoParent.transform;
                }
            }
            MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOver = true;

            togRightBack.GetComponent<Toggle>().isOn = true;
        }
        // Thực hiện các thay đổi cầu trúc gì đó của panel nếu toggle bằng false
        if (togRightBack.GetComponent<Toggle>().isOn == false)
        {
            foreach (Transform chi in childs)
            {

                // Reverses the on branch for flagged VR bars.
                if (chi.name == "VR" && chi.GetComponent<Panel>().panelBackOver)
                {
                    chi.parent = null;
                    chi.transform.localScale = new Vector3(chi.transform.localScale.x, chi.transform.localScale.y, chi.transform.localScale.z + panelBackOverFloat);
                    chi.transform.position = new Vector3(chi.transform.position.x, chi.transform.position.y, chi.transform.position.z + panelBackOverFloat / 2);
                    chi.GetComponent<Panel>().panelD = chi.GetComponent<Panel>().panelD + panelBackOverFloat;
                    chi.GetComponent<Panel>().D = chi.GetComponent<Panel>().panelD;
                    chi.parent = chi.GetComponent<Panel>().GoParent.transform;
                }
                else if (chi.name == "BA" && MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOver)
                {
                    chi.parent = null;
                    Transform[] ranh = chi.GetComponentsInChildren<Transform>(true);
                    foreach (Transform ra in ranh)
                    {
                        if (ra.tag == "CamClone")
                        {
                            ra.transform.parent = null;
                        }
                    }
                    // Scale x drops by 0.008 and the centre moves -0.004, which puts BA's +x face
                    // back.
                    chi.transform.localScale = new Vector3(chi.transform.localScale.x + 0.01f - panelT, chi.transform.localScale.y, chi.transform.localScale.z);
                    chi.transform.position = new Vector3(chi.transform.position.x + 0.005f - panelT / 2, chi.transform.position.y, chi.transform.position.z);
                    chi.GetComponent<Panel>().panelW = chi.GetComponent<Panel>().panelW + 0.01f - panelT;
                    chi.GetComponent<Panel>().W = chi.GetComponent<Panel>().panelW;
                    foreach (Transform ra in ranh)
                    {
                        if (ra.name == "camRanhTop")
                        {
                            ra.transform.localScale = new Vector3(ra.GetComponent<Panel>().panelW + 0.01f - panelT, ra.transform.localScale.y, ra.transform.localScale.z);
                            ra.transform.position = new Vector3(ra.transform.position.x + 0.005f - panelT / 2, ra.transform.position.y, ra.transform.position.z);
                            ra.GetComponent<Panel>().panelW = ra.GetComponent<Panel>().panelW + 0.01f - panelT;
                        }
                        if (ra.name == "camRanhBottom")
                        {
                            ra.transform.localScale = new Vector3(ra.GetComponent<Panel>().panelW + 0.01f - panelT, ra.transform.localScale.y, ra.transform.localScale.z);
                            ra.transform.position = new Vector3(ra.transform.position.x + 0.005f - panelT / 2, ra.transform.position.y, ra.transform.position.z);
                            ra.GetComponent<Panel>().panelW = ra.GetComponent<Panel>().panelW + 0.01f - panelT;
                        }
                        if (ra.name == "camRanhRight")
                        {
                            // camRanhRight moves -0.008 back to its position before the on branch.
                            ra.transform.position = new Vector3(ra.transform.position.x + 0.01f - panelT, ra.transform.position.y, ra.transform.position.z);
                        }
                        
                        ra.transform.parent = ra.GetComponent<Panel>().GoParent.transform;
                    }
                    chi.parent = chi.GetComponent<Panel>().GoParent.transform;
                }
            }
            MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOver = false;

            togRightBack.GetComponent<Toggle>().isOn = false;
        }
        foreach (Transform chi in childs)
        {
            if (chi.tag == "Cam")
            {
                chi.parent = chi.GetComponent<Panel>().GoParent.transform;
            }
        }
    }
    /// <summary>
    /// Acts only when MAIN.FRAMEsellected is named FT2 or FB2. It shifts that bar in z by
    /// panelBackOverFloat without resizing it and resizes BA toward the upper or lower side like
    /// TopBack or BottomBack. It has no cam pass, so cams are only reattached at the end. With any
    /// other name, only the final reattach loop runs, and no flag changes.
    /// </summary>
    public void FGBack(bool b)
    {

        float panelBackOverFloat = MAIN.GOsellected.GetComponent<Panel>().panelBackOverFloat;
        float panelT = MAIN.GOsellected.GetComponent<Panel>().panelT;
        Transform[] childs = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
        // The name tested is MAIN.FRAMEsellected's, but the bar moved is every FT2 under the
        // selected panel that is not yet flagged.
        if(MAIN.FRAMEsellected.name == "FT2")
        {
                // Thực hiện các thay đổi cấu trúc gì đó của panel nếu toggle bằng true
                if (togFGBack.GetComponent<Toggle>().isOn == true)
                {
                    foreach (Transform chi in childs)
                    {

                        // FT2 keeps its 0.106 depth and moves -panelBackOverFloat in z as a whole,
                        // so both its faces move toward -z.
                        if (chi.name == "FT2" && !chi.GetComponent<Panel>().panelBackOver)
                        {
                            chi.parent = null;
                            chi.transform.position = new Vector3(chi.transform.position.x, chi.transform.position.y, chi.transform.position.z - panelBackOverFloat);
                            chi.parent = chi.GetComponent<Panel>().GoParent.transform;
                        }
                        // When the FT2 under the panel is MAIN.FRAMEsellected itself, this BA test
                        // and the FT2 test above read the same flag. BA is then resized only while
                        // that flag is false.
                        if (chi.name == "BA" && !MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOver)
                        {
                            chi.parent = null;
                            Transform[] ranh = chi.GetComponentsInChildren<Transform>(true);
                            foreach (Transform ra in ranh)
                            {
                                if (ra.tag == "CamClone")
                                {
                                    ra.transform.parent = null;
                                }
                            }
                            // Uses the same growth as TopBack: for panelT 0.018 the height rises
                            // by 0.008 with the lower face fixed.
                            chi.transform.localScale = new Vector3(chi.transform.localScale.x, chi.transform.localScale.y - 0.01f + panelT, chi.transform.localScale.z);
                        if (MAIN.FRAMEsellected.name == "FT2")
                        {
                            chi.transform.position = new Vector3(chi.transform.position.x, chi.transform.position.y - 0.005f + panelT / 2, chi.transform.position.z);
                        }
                            chi.GetComponent<Panel>().panelH = chi.GetComponent<Panel>().panelH - 0.01f + panelT;
                            chi.GetComponent<Panel>().H = chi.GetComponent<Panel>().H - 0.01f + panelT;
                        foreach (Transform ra in ranh)
                            {
                                if (ra.name == "camRanhLeft")
                                {
                                    ra.transform.localScale = new Vector3(ra.transform.localScale.x, ra.GetComponent<Panel>().panelH - 0.01f + panelT, ra.transform.localScale.z);
                                if (MAIN.FRAMEsellected.name == "FT2")
                                {
                                    ra.transform.position = new Vector3(ra.transform.position.x, ra.transform.position.y - 0.005f + panelT / 2, ra.transform.position.z);
                                }
                                    ra.GetComponent<Panel>().panelH = ra.GetComponent<Panel>().panelH - 0.01f + panelT;
                                    ra.GetComponent<Panel>().H = ra.GetComponent<Panel>().panelH;
                                }
                                if (ra.name == "camRanhRight")
                                {
                                    ra.transform.localScale = new Vector3(ra.transform.localScale.x, ra.GetComponent<Panel>().panelH - 0.01f + panelT, ra.transform.localScale.z);
                                if (MAIN.FRAMEsellected.name == "FT2")
                                {
                                    ra.transform.position = new Vector3(ra.transform.position.x, ra.transform.position.y - 0.005f + panelT / 2, ra.transform.position.z);
                                }
                                ra.GetComponent<Panel>().panelH = ra.GetComponent<Panel>().panelH - 0.01f + panelT;
                                    ra.GetComponent<Panel>().H = ra.GetComponent<Panel>().panelH;
                                }
                                if (ra.name == "camRanhTop" && MAIN.FRAMEsellected.name == "FT2")
                                {
                                    // camRanhTop follows BA's raised upper face by 0.008.
                                    ra.transform.position = new Vector3(ra.transform.position.x, ra.transform.position.y - 0.01f + panelT, ra.transform.position.z);
                                }
                                ra.transform.parent = ra.GetComponent<Panel>().GoParent.transform;
                            }
                            chi.parent = chi.GetComponent<Panel>().GoParent.transform;
                        }
                    }
                    // Written after the loop, so both tests inside it used the value from before
                    // this call.
                    MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOver = true;

                    togFGBack.GetComponent<Toggle>().isOn = true;
                }
                // Thực hiện các thay đổi cầu trúc gì đó của panel nếu toggle bằng false
                if (togFGBack.GetComponent<Toggle>().isOn == false)
                {
                    foreach (Transform chi in childs)
                    {

                        // Moves a flagged FT2 back by +panelBackOverFloat in z.
                        if (chi.name == "FT2" && chi.GetComponent<Panel>().panelBackOver)
                        {
                            chi.parent = null;
                            chi.transform.position = new Vector3(chi.transform.position.x, chi.transform.position.y, chi.transform.position.z + panelBackOverFloat);
                            chi.parent = chi.GetComponent<Panel>().GoParent.transform;
                        }
                        if (chi.name == "BA" && MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOver)
                        {
                            chi.parent = null;
                            Transform[] ranh = chi.GetComponentsInChildren<Transform>(true);
                            foreach (Transform ra in ranh)
                            {
                                if (ra.tag == "CamClone")
                                {
                                    ra.transform.parent = null;
                                }
                            }
                            // The height shrinks by 0.008 and the centre drops 0.004, which
                            // returns BA's upper face.
                            chi.transform.localScale = new Vector3(chi.transform.localScale.x, chi.transform.localScale.y + 0.01f - panelT, chi.transform.localScale.z);
                        if (MAIN.FRAMEsellected.name == "FT2")
                        {
                            chi.transform.position = new Vector3(chi.transform.position.x, chi.transform.position.y + 0.005f - panelT / 2, chi.transform.position.z);
                        }
                            chi.GetComponent<Panel>().panelH = chi.GetComponent<Panel>().panelH + 0.01f - panelT;
                            chi.GetComponent<Panel>().H = chi.GetComponent<Panel>().panelH;
                            foreach (Transform ra in ranh)
                            {
                                if (ra.name == "camRanhLeft")
                                {
                                    ra.transform.localScale = new Vector3(ra.transform.localScale.x, ra.GetComponent<Panel>().panelH + 0.01f - panelT, ra.transform.localScale.z);
                                if (MAIN.FRAMEsellected.name == "FT2")
                                {
                                    ra.transform.position = new Vector3(ra.transform.position.x, ra.transform.position.y + 0.005f - panelT / 2, ra.transform.position.z);
                                }
                                ra.GetComponent<Panel>().panelH = ra.GetComponent<Panel>().panelH + 0.01f - panelT;
                                    ra.GetComponent<Panel>().H = ra.GetComponent<Panel>().panelH;
                                }
                                if (ra.name == "camRanhRight")
                                {
                                    ra.transform.localScale = new Vector3(ra.transform.localScale.x, ra.GetComponent<Panel>().panelH + 0.01f - panelT, ra.transform.localScale.z);
                                if (MAIN.FRAMEsellected.name == "FT2")
                                {
                                    ra.transform.position = new Vector3(ra.transform.position.x, ra.transform.position.y + 0.005f - panelT / 2, ra.transform.position.z);
                                }
                                ra.GetComponent<Panel>().panelH = ra.GetComponent<Panel>().panelH + 0.01f - panelT;
                                    ra.GetComponent<Panel>().H = ra.GetComponent<Panel>().panelH;
                                }
                                if (ra.name == "camRanhTop" && MAIN.FRAMEsellected.name == "FT2")
                                {
                                    ra.transform.position = new Vector3(ra.transform.position.x, ra.transform.position.y + 0.01f - panelT, ra.transform.position.z);
                                }
                                ra.transform.parent = ra.GetComponent<Panel>().GoParent.transform;
                            }
                            chi.parent = chi.GetComponent<Panel>().GoParent.transform;
                        }
                    }
                    MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOver = false;

                    togFGBack.GetComponent<Toggle>().isOn = false;
                }
            
        }
        // Same steps as the FT2 case for FB2, with BA's lower face moving as in BottomBack.
        if(MAIN.FRAMEsellected.name == "FB2")
        {
            // Thực hiện các thay đổi cấu trúc gì đó của panel nếu toggle bằng true
            if (togFGBack.GetComponent<Toggle>().isOn == true)
            {
                foreach (Transform chi in childs)
                {

                    // FB2 keeps its size and moves -panelBackOverFloat in z.
                    if (chi.name == "FB2" && !chi.GetComponent<Panel>().panelBackOver)
                    {
                        chi.parent = null;
                        chi.transform.position = new Vector3(chi.transform.position.x, chi.transform.position.y, chi.transform.position.z - panelBackOverFloat);
                        chi.parent = chi.GetComponent<Panel>().GoParent.transform;
                    }
                    if (chi.name == "BA" && !MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOver)
                    {
                        chi.parent = null;
                        Transform[] ranh = chi.GetComponentsInChildren<Transform>(true);
                        foreach (Transform ra in ranh)
                        {
                            if (ra.tag == "CamClone")
                            {
                                ra.transform.parent = null;
                            }
                        }
                        // Scale y grows by 0.008 for panelT 0.018 and the centre moves -0.004.
                        // BA's upper face stays fixed and its lower face drops 0.008.
                        chi.transform.localScale = new Vector3(chi.transform.localScale.x, chi.transform.localScale.y - 0.01f + panelT, chi.transform.localScale.z);
                    if (MAIN.FRAMEsellected.name == "FB2")
                    {
                        chi.transform.position = new Vector3(chi.transform.position.x, chi.transform.position.y + 0.005f - panelT / 2, chi.transform.position.z);
                    }
                        chi.GetComponent<Panel>().panelH = chi.GetComponent<Panel>().panelH - 0.01f + panelT;
                        chi.GetComponent<Panel>().H = chi.GetComponent<Panel>().H - 0.01f + panelT;
                        foreach (Transform ra in ranh)
                        {
                            if (ra.name == "camRanhLeft")
                            {
                                ra.transform.localScale = new Vector3(ra.transform.localScale.x, ra.GetComponent<Panel>().panelH - 0.01f + panelT, ra.transform.localScale.z);
                            if (MAIN.FRAMEsellected.name == "FB2")
                            {
                                ra.transform.position = new Vector3(ra.transform.position.x, ra.transform.position.y + 0.005f - panelT / 2, ra.transform.position.z);
                            }
                            ra.GetComponent<Panel>().panelH = ra.GetComponent<Panel>().panelH - 0.01f + panelT;
                                ra.GetComponent<Panel>().H = ra.GetComponent<Panel>().panelH;
                            }
                            if (ra.name == "camRanhRight")
                            {
                                ra.transform.localScale = new Vector3(ra.transform.localScale.x, ra.GetComponent<Panel>().panelH - 0.01f + panelT, ra.transform.localScale.z);
                            if (MAIN.FRAMEsellected.name == "FB2")
                            {
                                ra.transform.position = new Vector3(ra.transform.position.x, ra.transform.position.y + 0.005f - panelT / 2, ra.transform.position.z);
                            }
                            ra.GetComponent<Panel>().panelH = ra.GetComponent<Panel>().panelH - 0.01f + panelT;
                                ra.GetComponent<Panel>().H = ra.GetComponent<Panel>().panelH;
                            }
                            if (ra.name == "camRanhBottom" && MAIN.FRAMEsellected.name == "FB2")
                            {
                                // camRanhBottom moves -0.008 to stay on BA's lowered face.
                                ra.transform.position = new Vector3(ra.transform.position.x, ra.transform.position.y + 0.01f - panelT, ra.transform.position.z);
                            }
                            ra.transform.parent = ra.GetComponent<Panel>().GoParent.transform;
                        }
                        chi.parent = chi.GetComponent<Panel>().GoParent.transform;
                    }
                }
                // Written after the loop, as in the FT2 case.
                MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOver = true;

                togFGBack.GetComponent<Toggle>().isOn = true;
            }
            // Thực hiện các thay đổi cầu trúc gì đó của panel nếu toggle bằng false
            if (togFGBack.GetComponent<Toggle>().isOn == false)
            {
                foreach (Transform chi in childs)
                {

                    // Moves a flagged FB2 back by +panelBackOverFloat in z.
                    if (chi.name == "FB2" && chi.GetComponent<Panel>().panelBackOver)
                    {
                        chi.parent = null;
                        chi.transform.position = new Vector3(chi.transform.position.x, chi.transform.position.y, chi.transform.position.z + panelBackOverFloat);
                        chi.parent = chi.GetComponent<Panel>().GoParent.transform;
                    }
                    if (chi.name == "BA" && MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOver)
                    {
                        chi.parent = null;
                        Transform[] ranh = chi.GetComponentsInChildren<Transform>(true);
                        foreach (Transform ra in ranh)
                        {
                            if (ra.tag == "CamClone")
                            {
                                ra.transform.parent = null;
                            }
                        }
                        chi.transform.localScale = new Vector3(chi.transform.localScale.x, chi.transform.localScale.y + 0.01f - panelT, chi.transform.localScale.z);
                    if (MAIN.FRAMEsellected.name == "FB2")
                    {
                        // Scale y drops by 0.008 and the centre rises 0.004, which returns BA's
                        // lower face.
                        chi.transform.position = new Vector3(chi.transform.position.x, chi.transform.position.y - 0.005f + panelT / 2, chi.transform.position.z);
                    }
                    chi.GetComponent<Panel>().panelH = chi.GetComponent<Panel>().panelH + 0.01f - panelT;
                        chi.GetComponent<Panel>().H = chi.GetComponent<Panel>().panelH;
                        foreach (Transform ra in ranh)
                        {
                            if (ra.name == "camRanhLeft")
                            {
                                ra.transform.localScale = new Vector3(ra.transform.localScale.x, ra.GetComponent<Panel>().panelH + 0.01f - panelT, ra.transform.localScale.z);
                            if (MAIN.FRAMEsellected.name == "FB2")
                            {
                                ra.transform.position = new Vector3(ra.transform.position.x, ra.transform.position.y - 0.005f + panelT / 2, ra.transform.position.z);
                            }
                            ra.GetComponent<Panel>().panelH = ra.GetComponent<Panel>().panelH + 0.01f - panelT;
                                ra.GetComponent<Panel>().H = ra.GetComponent<Panel>().panelH;
                            }
                            if (ra.name == "camRanhRight")
                            {
                                ra.transform.localScale = new Vector3(ra.transform.localScale.x, ra.GetComponent<Panel>().panelH + 0.01f - panelT, ra.transform.localScale.z);
                            if (MAIN.FRAMEsellected.name == "FB2")
                            {
                                ra.transform.position = new Vector3(ra.transform.position.x, ra.transform.position.y - 0.005f + panelT / 2, ra.transform.position.z);
                            }
                            ra.GetComponent<Panel>().panelH = ra.GetComponent<Panel>().panelH + 0.01f - panelT;
                                ra.GetComponent<Panel>().H = ra.GetComponent<Panel>().panelH;
                            }
                            if (ra.name == "camRanhBottom" && MAIN.FRAMEsellected.name == "FB2")
                            {
                                // camRanhBottom returns up by 0.008.
                                ra.transform.position = new Vector3(ra.transform.position.x, ra.transform.position.y - 0.01f + panelT, ra.transform.position.z);
                            }
                            ra.transform.parent = ra.GetComponent<Panel>().GoParent.transform;
                        }
                        chi.parent = chi.GetComponent<Panel>().GoParent.transform;
                    }
                }
                MAIN.FRAMEsellected.GetComponent<Panel>().panelBackOver = false;

                togFGBack.GetComponent<Toggle>().isOn = false;
            }
        }
        // Runs whatever FRAMEsellected's name is, returning every Cam object under the selected
        // panel to its Panel's GoParent.
        foreach (Transform chi in childs)
        {
            if (chi.tag == "Cam")
            {
                chi.parent = chi.GetComponent<Panel>().GoParent.transform;
            }
        }
    }
}
