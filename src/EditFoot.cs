/*
 * Handles the legs and plinth of the selected cabinet module (MAIN.GOsellected) and its selected
 * frame part (MAIN.FRAMEsellected), driven by a UI toggle and input fields. AddLeg builds or
 * deletes the leg set through FootKitchen. ChangeFootHight resizes the plinth and shifts or
 * shrinks the parts that rest on it. FrontFoot, HeightFoot and changePositionFoot set the frame's
 * front inset, show its height, and move it between the front and back faces. Each geometry method
 * first rotates the module back by Panel.modulRotateAngle so the maths runs on world axes, then
 * rotates it forward again at the end; parts are unparented while edited and reparented to
 * Panel.GoParent afterwards.
 */
using UnityEngine;
using UnityEngine.UI;


public class EditFoot : MonoBehaviour
{
    GameObject TogLeg;
	GameObject footCube;
	
	void Start ()
    {
        // The toggle is found by name, so a scene object called "TogLeg" with a Toggle component
        // must exist before AddLeg or Start runs.
        TogLeg = GameObject.Find("TogLeg");
        TogLeg.GetComponent<Toggle>().isOn = false;
      
    }


    /// <summary>
    /// The bool argument is not read; the toggle's own isOn state picks between building and
    /// removing legs.
    /// </summary>
    public void AddLeg(bool b)
    {
		float modulH = MAIN.GOsellected.GetComponent<Panel>().modulFootHight;
		
        if (TogLeg.GetComponent<Toggle>().isOn == true)
        {
			// A module with a stored foot height gets legs of that height; a module with none gets
			// 0.1 m legs hanging below it. A negative stored height matches neither branch and
			// builds nothing.
			if (modulH > 0)
			{
				FootKitchen(modulH, MAIN.GOsellected);
			}
			if (modulH == 0)
			{
				FootKitchen(0.1f, MAIN.GOsellected);
			}
        }
        if (TogLeg.GetComponent<Toggle>().isOn == false)
        {
            // Passing true also collects inactive children, so hidden legs are deleted too. The
            // list holds every Foot-tagged descendant, including the footCube and its four legs.
            Transform[] Kids = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
            foreach (Transform K in Kids)
            {
                if (K.tag == "Foot")
                    {
                        Destroy(K.gameObject);
                    }
            }
        }
    }

    public void ChangeFootHight(string txt)
    {		
		float parsedH;
		// A non-numeric entry returns here, before the module is rotated, so the rotate-back and
		// rotate-forward calls always come in pairs.
		if (!float.TryParse(txt, out parsedH)) return;
		
		MAIN.GOsellected.transform.Rotate(Vector3.down, -MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
		
        // The list also holds the module's own transform, so the loops below detach and reparent
        // the module itself as well.
        Transform[] Kids = MAIN.GOsellected.GetComponentsInChildren<Transform>(true);
        foreach (Transform K in Kids)
        {
			if(K.name == "ZoneFoot")
			{
				footCube = K.gameObject;
			}
		}
		
		//VM va ZONE
		if(MAIN.FRAMEsellected.name == "FB" && MAIN.GOsellected.GetComponent<Panel>().frameType == "F1" || MAIN.GOsellected.GetComponent<Panel>().frameType == "F2")
		{
			GameObject goModul = MAIN.GOsellected;
		
			GameObject goFoot = MAIN.FRAMEsellected.gameObject;
			// The selected frame is detached so the edits to its siblings do not move it; it is
			// moved by the full height change at the end.
			goFoot.transform.parent = null;
			
			float panelT = goFoot.GetComponent<Panel>().panelT;
			// The input is in millimetres and the scene is in metres, so 150 becomes 0.15. A
			// non-numeric entry was turned away before the module was rotated.
			float newH = parsedH/1000f;
			// Read once before the loop, because the loop overwrites modulFootHight on every pass
			// while each part still needs the old value.
			float oldFootHight = MAIN.GOsellected.GetComponent<Panel>().modulFootHight;
			print("oldFootHight=" + oldFootHight);
			
			foreach (Transform K in Kids)
			{
				// Every part is unparented first so its scale and position can be set in world
				// terms, then reparented to its Panel.GoParent at the bottom of the loop.
				K.transform.parent = null;
				
				//FootCube
				if(K.name == "footCube")
				{
					K.transform.parent = null;
				
					K.transform.localScale = new Vector3(K.transform.localScale.x, newH, K.transform.localScale.z);
					// Shifting the centre by half the height change keeps the bottom edge fixed:
					// going from 0.10 to 0.15 m raises the centre by 0.025 m while the cube grows
					// by 0.05 m.
					K.transform.position = new Vector3(K.transform.position.x, K.transform.position.y + (newH/2f - oldFootHight/2f), K.transform.position.z);	
					K.GetComponent<Panel>().panelH = newH;
				}
			
				//Back panel
				if(K.name == "BA")
				{
					Transform[] kid = K.GetComponentsInChildren<Transform>(true);
					foreach (Transform KK in kid)
					{
						// Camera-clone children are detached so they are not stretched when the
						// back panel is resized.
						if(KK.tag == "CamClone")
						{
							KK.transform.parent = null;
						}
					}

					K.transform.parent = null;
				
					// The back panel shrinks by the height change, and its centre rises by half of
					// it, so its top stays put: a 0.05 m taller plinth makes BA 0.05 m shorter and
					// moves its centre up 0.025 m.
					K.transform.localScale = new Vector3(K.transform.localScale.x, K.GetComponent<Renderer>().bounds.size.y - (newH - oldFootHight), K.transform.localScale.z);
					K.transform.position = new Vector3(K.transform.position.x, K.transform.position.y + (newH/2f - oldFootHight/2f), K.transform.position.z);	
					K.GetComponent<Panel>().panelH = K.GetComponent<Panel>().panelH - (newH - oldFootHight);
					
					foreach (Transform KK in kid)
					{
						//ranh cam
						if(KK.name == "camRanhLeft" || KK.name == "camRanhRight")
						{
							KK.transform.localScale = new Vector3(KK.transform.localScale.x, KK.GetComponent<Panel>().panelH - (newH - oldFootHight), KK.transform.localScale.z);
							KK.transform.position = new Vector3(KK.transform.position.x, KK.transform.position.y + (newH/2f - oldFootHight/2f), KK.transform.position.z);	
							KK.GetComponent<Panel>().panelH = KK.GetComponent<Panel>().panelH - (newH - oldFootHight);
						}
						//ranh cam 
						if(KK.name == "camRanhBottom")
						{
							// The bottom groove moves up by the full change, so it stays on the
							// back panel's raised bottom edge.
							KK.transform.position = new Vector3(KK.transform.position.x, KK.transform.position.y + (newH - oldFootHight), KK.transform.position.z);
						}
						
						// This reparents every transform in the back panel's list, including BA
						// itself, to its recorded GoParent.
						KK.transform.parent = KK.GetComponent<Panel>().GoParent.transform;
					}
				}
				
				if(K.tag == "VM")
				{
					Transform[] kid = K.GetComponentsInChildren<Transform>(true);
					foreach (Transform KK in kid)
					{
						if(KK.tag == "Cam")
						{
							KK.transform.parent = null;
						}
					}

					K.transform.parent = null;
					
					float bottom = K.transform.position.y - K.transform.localScale.y/2f;
					float topPanel = goFoot.transform.position.y + goFoot.GetComponent<Panel>().H/2f;
					float tolBottomPanel = bottom - topPanel;
					
					// Only a part whose bottom lies within 0.0002 m of the frame's top face
					// (centre y plus half of Panel.H) counts as standing on the plinth and is
					// shrunk; other VM parts keep their size.
					if(tolBottomPanel >= -0.0002 && tolBottomPanel <= 0.0002)
					{
						K.transform.localScale = new Vector3(K.transform.localScale.x, K.transform.localScale.y - (newH - oldFootHight), K.transform.localScale.z);
						K.transform.position = new Vector3(K.transform.position.x, K.transform.position.y + (newH/2f - oldFootHight/2f), K.transform.position.z);		
						K.GetComponent<Panel>().panelH = K.GetComponent<Panel>().panelH - (newH - oldFootHight);
						
						//cam D15 D3 chot
						foreach (Transform KK in kid)
						{
						    if(KK.tag == "Cam")
						    {
								if(KK.name == "camD15FB" || KK.name == "camD15BB" || KK.name == "camD3TFB" || KK.name == "camD3TBB" || KK.name == "camChotFB" || KK.name == "camChotBB")
								{
									// These named fittings move up by the full change, so they
									// stay with the panel's raised bottom edge.
									KK.transform.position = new Vector3(KK.transform.position.x, KK.transform.position.y + (newH - oldFootHight), KK.transform.position.z);
								}
								
								KK.transform.parent = KK.GetComponent<Panel>().GoParent.transform;
							}
						}
					}
					// VM parts end up under the module, while their fittings go back to their own
					// GoParent.
					K.transform.parent = goModul.transform;
				}
				if(K.tag == "Zone" ||K.name == "Zone")
				{
					print("ZONE");
					K.transform.parent = null;
					
					float bottom = K.transform.position.y - K.transform.localScale.y/2f;
					float topPanel = goFoot.transform.position.y + goFoot.GetComponent<Panel>().H/2f;
					float tolBottomPanel = bottom - topPanel;
					
					print("bottom=" + bottom);
					print("topPanel=" + topPanel);
					print("tolTopPanel=" + tolBottomPanel);
					
					// Same 0.0002 m contact test as for VM parts: only a zone that sits on the
					// frame's top is shortened.
					if(tolBottomPanel >= -0.0002 && tolBottomPanel <= 0.0002)
					{
						print("ZONE222");
						K.transform.localScale = new Vector3(K.transform.localScale.x, K.transform.localScale.y - (newH - oldFootHight), K.transform.localScale.z);
						K.transform.position = new Vector3(K.transform.position.x, K.transform.position.y + (newH/2f - oldFootHight/2f), K.transform.position.z);		
						K.GetComponent<Panel>().panelH = K.GetComponent<Panel>().panelH - (newH - oldFootHight);	
					}

					K.transform.parent = goModul.transform;
				}
				
				//ZoneFoot, FootFront, FootBack
				if(K.name == "ZoneFoot" || K.name == "FootFront" || K.name == "FootBack")
				{
					K.transform.parent = null;
					// Children are detached so they keep their own scale while the plinth part is
					// resized.
					K.DetachChildren();
					
					K.transform.localScale = new Vector3(K.transform.localScale.x, newH, K.transform.localScale.z);
					K.transform.position = new Vector3(K.transform.position.x, K.transform.position.y + (newH/2f - oldFootHight/2f), K.transform.position.z);
					// A height of zero also zeroes the stored width.
					if(newH != 0)
					{
						K.GetComponent<Panel>().panelH = newH;
					}
					else
					{
						K.GetComponent<Panel>().panelH = 0;
						K.GetComponent<Panel>().panelW = 0;
					}
				}
				
				// Parts tagged Osnap are not reparented here.
				if(K.tag != "Osnap")
				{
					K.transform.parent = K.GetComponent<Panel>().GoParent.transform;
				}
				
				MAIN.GOsellected.GetComponent<Panel>().modulFootHight = newH;
			}
			
			// The frame rises by the whole height change, so its top stays level with the parts
			// that were shortened above it.
			goFoot.transform.position = new Vector3(goFoot.transform.position.x, goFoot.transform.position.y + (newH - oldFootHight), goFoot.transform.position.z);
			goFoot.transform.parent = goFoot.GetComponent<Panel>().GoParent.transform;
			
			foreach (Transform K in Kids)
			{
				// Runs only after every part has been moved and reparented, passing each part's
				// GoParent.
				Panel.addPanelData(K.gameObject,K.GetComponent<Panel>().GoParent);
			}
		}
        MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
    }

    //Front Foot
    public void FrontFoot(string f)
    {
        GameObject infP = GameObject.Find("infFrontFoot");

        float W1;
        // The field holds millimetres; a non-numeric entry returns before the module is rotated.
        if (!float.TryParse(infP.GetComponent<InputField>().text, out W1)) return;

		MAIN.GOsellected.transform.Rotate(Vector3.down, -MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);

        Transform FB = MAIN.FRAMEsellected.transform;

        FB.parent = null;

        //keodi1
        if (FB.GetComponent<Panel>().PG1 == true)
        {
            // Only a frame placed at the front is moved. The z shift is the old inset minus the
            // new one: going from 0.05 to 80 mm (0.08 m) moves it 0.03 m toward negative z, the
            // same offset changePositionFoot subtracts when it places the frame at the front.
            FB.transform.position = new Vector3(FB.transform.position.x, FB.transform.position.y,
            FB.transform.position.z + FB.GetComponent<Panel>().panelFront - W1*0.001f);
        }

        // Stored in metres even when the frame sits at the back, so a later move to the front
        // applies it.
        FB.GetComponent<Panel>().panelFront = W1/1000;
        FB.parent = FB.GetComponent<Panel>().GoParent.transform;

        MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
    }


    public void HeightFoot(string f)
    {
        GameObject infP = GameObject.Find("infHeightFoot");
        infP.GetComponentInChildren<InputField>().text = string.Empty;
        // Converts the stored metres to millimetres for display, so 0.1 shows as 100.
        infP.GetComponentInChildren<InputField>().text = (MAIN.FRAMEsellected.GetComponent<Panel>().panelFoot * 1000) + "";
    }

    public void changePositionFoot(int dir)
    {
		MAIN.GOsellected.transform.Rotate(Vector3.down, -MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
		
        GameObject modul = MAIN.GOsellected.gameObject;
        GameObject GF = MAIN.FRAMEsellected.gameObject;

        float panelT = GF.GetComponent<Panel>().panelT;
        float panelH = GF.GetComponent<Panel>().panelH;
        float panelFront = GF.GetComponent<Panel>().panelFront;

        GF.transform.parent = null;
		
		// Nothing moves if the frame already has the requested position; a dir other than 0 or 1
		// only detaches and reparents the frame.
		if(dir == 0)
		{
			if (GF.GetComponent<Panel>().PG1 == false)
			{
				// Puts the frame's back face on the module's front (minimum z) face, then pulls it
				// forward by panelFront: a 0.6 m deep module centred at z = 0 with T = 0.018 and a
				// 0.05 inset gives -0.3 + 0.009 - 0.05 = -0.341.
				float zPos = modul.transform.position.z - modul.GetComponent<Renderer>().bounds.size.z / 2 + panelT / 2 - panelFront;
				GF.transform.position = new Vector3(GF.transform.position.x, GF.transform.position.y, zPos);
				MAIN.FRAMEsellected.GetComponent<Panel>().PG1 = true;
				MAIN.FRAMEsellected.GetComponent<Panel>().PG2 = false;
				// The names are swapped so that code matching on "FootFront" or "TopFront" finds
				// the part in its new position.
				if (MAIN.FRAMEsellected.name == "FootBack")
				{
					MAIN.FRAMEsellected.name = "FootFront";
				}
				if (MAIN.FRAMEsellected.name == "TopBack")
				{
					MAIN.FRAMEsellected.name = "TopFront";
				}
			}
		}

        if (dir == 1)
        {
            if (GF.GetComponent<Panel>().PG2 == false)
            {
                // Puts the frame against the module's back (maximum z) face, set in by half its
                // thickness plus a further 0.018 m; panelFront is not used on this side.
                float zPos = modul.transform.position.z + modul.GetComponent<Renderer>().bounds.size.z / 2 - panelT / 2 - 0.018f;
                GF.transform.position = new Vector3(GF.transform.position.x, GF.transform.position.y, zPos);
                MAIN.FRAMEsellected.GetComponent<Panel>().PG2 = true;
                MAIN.FRAMEsellected.GetComponent<Panel>().PG1 = false;
                if (MAIN.FRAMEsellected.name == "FootFront")
                {
                    MAIN.FRAMEsellected.name = "FootBack";
                }
                if (MAIN.FRAMEsellected.name == "TopFront")
                {
                    MAIN.FRAMEsellected.name = "TopBack";
                }
            }
        }

        GF.transform.parent = GF.GetComponent<Panel>().GoParent.transform;

        MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
    }

	public void FootKitchen(float hight, GameObject GO)
	{
		MAIN.GOsellected.transform.Rotate(Vector3.down, -MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
		
		float modulH = MAIN.GOsellected.GetComponent<Panel>().modulFootHight;
		//khung tu
		float goX = GO.transform.localScale.x;
		float goY = GO.transform.localScale.y;
		float goZ = GO.transform.localScale.z;
		float goT = GO.GetComponent<Panel>().panelT;

		//tao foot
		print("ok1");
		GameObject go = GameObject.CreatePrimitive(PrimitiveType.Cube);
		// With no stored foot height, the plinth cube sits entirely below the module at full width
		// and takes the given height.
		if (modulH == 0)
		{
			go.transform.localPosition = new Vector3(GO.transform.position.x,
			GO.transform.position.y - GO.transform.localScale.y / 2 - hight / 2, GO.transform.position.z);
			go.transform.localScale = new Vector3(goX, hight, goZ);
		}
		
		if (modulH > 0)
		{
			// With a stored height, the cube sits inside the module's bottom, spans that height,
			// and is narrowed by one panel thickness on each side.
			go.transform.localPosition = new Vector3(GO.transform.position.x,
			GO.transform.position.y - GO.transform.localScale.y / 2 + modulH / 2, GO.transform.position.z);
			go.transform.localScale = new Vector3(goX - 2*goT, modulH, goZ);
		}
		
		// The plinth cube is invisible and only serves as the parent and reference box for the
		// legs.
		go.GetComponent<Renderer>().enabled = false;
		go.name = "footCube";
		go.tag = "Foot";
		go.layer = 15;
		go.AddComponent<ParentChild>().isParent = true;
		go.GetComponent<ParentChild>().isChild = true;
		go.GetComponent<ParentChild>().parentID = go.GetInstanceID();
		go.GetComponent<ParentChild>().childID = GO.GetInstanceID();
		go.AddComponent<Panel>().GoParent = GO;


		//tao 4 chan
		print("ok1");
		GameObject foot1 = GameObject.CreatePrimitive(PrimitiveType.Cube);
		foot1.transform.localScale = new Vector3(0.05f, hight, 0.05f);
		// Each leg is 0.05 m square, centred 0.05 m in from the corner of the cube's footprint,
		// and takes the given height rather than the cube's.
		foot1.transform.position = new Vector3(go.transform.position.x - go.transform.localScale.x / 2 + 0.05f, go.transform.position.y, go.transform.position.z - go.transform.localScale.z / 2 + 0.05f);
		foot1.GetComponent<Renderer>().material = MAIN.matFootKitchen;
		foot1.name = "Foot1";
		foot1.tag = "Foot";
		foot1.layer = 15;
		// The legs are parented to the cube before the cube is parented to the module, so they
		// move with it and are deleted together with it by AddLeg.
		foot1.transform.parent = go.transform;
		foot1.AddComponent<ParentChild>().isParent = true;
		foot1.GetComponent<ParentChild>().isChild = true;
		foot1.GetComponent<ParentChild>().parentID = foot1.GetInstanceID();
		foot1.GetComponent<ParentChild>().childID = go.GetInstanceID();
		foot1.AddComponent<Panel>().GoParent = go;
		foot1.GetComponent<Panel>().panelMaterial = MAIN.matFootKitchen;

		GameObject foot2 = GameObject.CreatePrimitive(PrimitiveType.Cube);
		foot2.transform.localScale = new Vector3(0.05f, hight, 0.05f);
		foot2.transform.position = new Vector3(go.transform.position.x + go.transform.localScale.x / 2 - 0.05f, go.transform.position.y, go.transform.position.z - go.transform.localScale.z / 2 + 0.05f);
		foot2.GetComponent<Renderer>().material = MAIN.matFootKitchen;
		foot2.name = "Foot2";
		foot2.tag = "Foot";
		foot2.layer = 15;
		foot2.transform.parent = go.transform;
		foot2.AddComponent<ParentChild>().isParent = true;
		foot2.GetComponent<ParentChild>().isChild = true;
		foot2.GetComponent<ParentChild>().parentID = foot2.GetInstanceID();
		foot2.GetComponent<ParentChild>().childID = go.GetInstanceID();
		foot2.AddComponent<Panel>().GoParent = go;
		foot2.GetComponent<Panel>().panelMaterial = MAIN.matFootKitchen;

		GameObject foot3 = GameObject.CreatePrimitive(PrimitiveType.Cube);
		foot3.transform.localScale = new Vector3(0.05f, hight, 0.05f);
		foot3.transform.position = new Vector3(go.transform.position.x + go.transform.localScale.x / 2 - 0.05f, go.transform.position.y, go.transform.position.z + go.transform.localScale.z / 2 - 0.05f);
		foot3.GetComponent<Renderer>().material = MAIN.matFootKitchen;
		foot3.name = "Foot3";
		foot3.tag = "Foot";
		foot3.layer = 15;
		foot3.transform.parent = go.transform;
		foot3.AddComponent<ParentChild>().isParent = true;
		foot3.GetComponent<ParentChild>().isChild = true;
		foot3.GetComponent<ParentChild>().parentID = foot3.GetInstanceID();
		foot3.GetComponent<ParentChild>().childID = go.GetInstanceID();
		foot3.AddComponent<Panel>().GoParent = go;
		foot3.GetComponent<Panel>().panelMaterial = MAIN.matFootKitchen;

		GameObject foot4 = GameObject.CreatePrimitive(PrimitiveType.Cube);
		foot4.transform.localScale = new Vector3(0.05f, hight, 0.05f);
		foot4.transform.position = new Vector3(go.transform.position.x - go.transform.localScale.x / 2 + 0.05f, go.transform.position.y, go.transform.position.z + go.transform.localScale.z / 2 - 0.05f);
		foot4.GetComponent<Renderer>().material = MAIN.matFootKitchen;
		foot4.name = "Foot4";
		foot4.tag = "Foot";
		foot4.layer = 15;
		foot4.transform.parent = go.transform;
		foot4.AddComponent<ParentChild>().isParent = true;
		foot4.GetComponent<ParentChild>().isChild = true;
		foot4.GetComponent<ParentChild>().parentID = foot4.GetInstanceID();
		foot4.GetComponent<ParentChild>().childID = go.GetInstanceID();
		foot4.AddComponent<Panel>().GoParent = go;
		foot4.GetComponent<Panel>().panelMaterial = MAIN.matFootKitchen;

		go.transform.parent = GO.transform;

        MAIN.GOsellected.transform.Rotate(Vector3.down, MAIN.GOsellected.GetComponent<Panel>().modulRotateAngle);
    }
}
