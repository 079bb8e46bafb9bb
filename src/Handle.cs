/*
 * Builds cuboid door handles as child objects of a door panel. HandleRedraw reads the handle
 * settings stored on the door's Panel and passes them to HandleCreate. HandleCreate makes a hidden
 * container cube offset 0.019 toward -z from the door, puts a visible gray cube inside it, and
 * moves the container to a named spot inset 0.03 from the door edges. It then parents the
 * container to the door, writes the settings back to both container and door, and adds two red
 * cylinder markers at the handle ends. HandleBase, reached through HandleCylinder, is a simpler
 * builder with a fixed set of spots and no rotation handling.
 */
using UnityEngine;

using UnityEngine.EventSystems;

public class Handle : MonoBehaviour {

    /// <summary>
    /// Overwritten by every HandleCreate or HandleBase call, so after a call it refers to the
    /// container just attached to the door.
    /// </summary>
    public GameObject cubeOrigin;
    public float W;
    public float H;
    public float D;

	public Handle(){
	}

	/// <summary>
	/// Rebuilds from the door's stored settings by creating a new container; this method does not
	/// remove a handle already on the door.
	/// </summary>
	public void HandleRedraw(GameObject doorSelect){

		var typeHandle = doorSelect.GetComponent<Panel> ().handleType;
		var locationHandle = doorSelect.GetComponent<Panel> ().handleLocation;
		var rotateHandle = doorSelect.GetComponent<Panel> ().handleRotation;
		// Thickness and depth are fixed at 0.01. The stored length is passed twice, once as the H
		// extent and once as the length used for placement, so before any swap the handle measures
		// 0.01 by length by 0.01.
		var thickH = 0.01f;
		var lenghtH = doorSelect.GetComponent<Panel> ().handleLenght;
		var depthH = 0.01f;
		var lenghth = doorSelect.GetComponent<Panel> ().handleLenght;

		HandleCreate (typeHandle, locationHandle, rotateHandle, thickH, lenghtH, depthH,lenghth, doorSelect);






	}


	/// <summary>
	/// Location and rotation are matched as exact strings. A location that matches no branch leaves
	/// the handle at the door centre with only the z offset, and marker positions are set only for
	/// "Vertical" or "Horizon".
	/// </summary>
	public void HandleCreate(string HandleType, string HandleLocation, string HandleRotate, float W, float H, float D, float lenght, GameObject door)
    {
        door.GetComponent<Panel>().panelTaynamSL = 1;
        // A length of 0.5 yields the handle type followed by "500".
        door.GetComponent<Panel>().panelTaynamMa = HandleType + (lenght * 1000).ToString();

		// Swapping W and H turns a tall handle into a wide one, so the same scale code serves both
		// orientations; after the swap H holds the thickness, which CenterTop uses.
		if (HandleRotate == "Horizon") {
			var a = W;
			W = H;
			H = a;
		
		}

        // The 0.009 + 0.01 term places the container 0.019 toward -z from the door centre.
        cubeOrigin = GameObject.CreatePrimitive(PrimitiveType.Cube);
        cubeOrigin.transform.position = new Vector3(
            door.transform.position.x, 
            door.transform.position.y, 
            door.transform.position.z - 0.009f - 0.01f);

        cubeOrigin.transform.localScale = new Vector3(W, H, D);
		// The container only serves as a pivot that moves and parents the handle as one unit, so
		// it is hidden; the visible part is the child cube below.
		cubeOrigin.GetComponent<Renderer> ().enabled = false;
        cubeOrigin.name = "HandleCube";
		cubeOrigin.tag = "Handle";
		cubeOrigin.layer = 14;
		cubeOrigin.AddComponent<ParentChild>().isParent = true;
		cubeOrigin.GetComponent<ParentChild>().isChild = true;
		cubeOrigin.GetComponent<ParentChild>().parentID = cubeOrigin.GetInstanceID();
		cubeOrigin.GetComponent<ParentChild>().childID = door.GetComponent<ParentChild>().parentID;
        cubeOrigin.AddComponent<Panel>();

        // Now create mini handle
        var miniHandle = GameObject.CreatePrimitive(PrimitiveType.Cube);
        // The child has the same size and position as the container. It is parented before the
        // container moves, so it follows the container to the chosen spot.
        miniHandle.transform.localScale = new Vector3(W, H, D);
        miniHandle.transform.position = new Vector3(
            cubeOrigin.transform.position.x, 
            cubeOrigin.transform.position.y, 
            cubeOrigin.transform.position.z);
	
		miniHandle.GetComponent<Renderer> ().material.SetColor ("_Color", Color.gray);
        miniHandle.name = "Handle";
		miniHandle.tag = "Handle";
		miniHandle.layer = 14;
		miniHandle.transform.parent = cubeOrigin.transform;
		miniHandle.AddComponent<ParentChild>().isParent = false;
		miniHandle.GetComponent<ParentChild>().isChild = true;
		miniHandle.GetComponent<ParentChild>().parentID = miniHandle.GetInstanceID();
		miniHandle.GetComponent<ParentChild>().childID = cubeOrigin.GetInstanceID();
        miniHandle.AddComponent<Panel>().GoParent = cubeOrigin;

		// These values are read after scaling, so they are world extents; a vertical handle of
		// length 0.5 records 0.01, 0.5 and 0.01.
		miniHandle.GetComponent<Panel>().panelW = miniHandle.GetComponent<Renderer> ().bounds.size.x; 
		miniHandle.GetComponent<Panel>().panelH = miniHandle.GetComponent<Renderer> ().bounds.size.y; 
		miniHandle.GetComponent<Panel>().panelD = miniHandle.GetComponent<Renderer> ().bounds.size.z; 



        // Corner spots inset the handle 0.03 from both door edges. The length/2 term is applied
        // along y for vertical handles and along x for horizontal ones, so the handle's end sits
        // at the inset rather than its centre. For a 0.6 by 0.8 door and a vertical handle of
        // length 0.2, UpLeft moves the handle to x −0.27 and y +0.27 from the door centre, so it
        // spans y +0.17 to +0.37 with its top end 0.03 below the door top.
        if (HandleLocation == "UpLeft")
        {
            if(HandleRotate == "Vertical")
            {
                cubeOrigin.transform.position = new Vector3(
                cubeOrigin.transform.position.x - ((door.GetComponent<Renderer>().bounds.size.x / 2) - 0.03f),
                cubeOrigin.transform.position.y + (door.GetComponent<Renderer>().bounds.size.y / 2) - 0.03f - lenght / 2,
                cubeOrigin.transform.position.z);
            }
            if (HandleRotate == "Horizon")
            {
                cubeOrigin.transform.position = new Vector3(
                cubeOrigin.transform.position.x - ((door.GetComponent<Renderer>().bounds.size.x / 2) - 0.03f - lenght / 2),
                cubeOrigin.transform.position.y + (door.GetComponent<Renderer>().bounds.size.y / 2) - 0.03f ,
                cubeOrigin.transform.position.z);
            }
            cubeOrigin.GetComponent<Panel>().handleLocation = "UpLeft";
        }
        if (HandleLocation == "UpRight")
        {
            if (HandleRotate == "Vertical")
            {
                cubeOrigin.transform.position = new Vector3(
             cubeOrigin.transform.position.x + ((door.GetComponent<Renderer>().bounds.size.x / 2) - 0.03f),
              cubeOrigin.transform.position.y + (door.GetComponent<Renderer>().bounds.size.y / 2) - 0.03f - lenght / 2,
              cubeOrigin.transform.position.z);
            }
            if (HandleRotate == "Horizon")
            {
                cubeOrigin.transform.position = new Vector3(
                    cubeOrigin.transform.position.x + ((door.GetComponent<Renderer>().bounds.size.x / 2) - 0.03f) - lenght / 2,
                    cubeOrigin.transform.position.y + (door.GetComponent<Renderer>().bounds.size.y / 2) - 0.03f,
                    cubeOrigin.transform.position.z);
            }
            cubeOrigin.GetComponent<Panel>().handleLocation = "UpRight";
        }
        if (HandleLocation == "DownLeft")
        {
            if (HandleRotate == "Vertical")
            {
                cubeOrigin.transform.position = new Vector3(
               cubeOrigin.transform.position.x - ((door.GetComponent<Renderer>().bounds.size.x / 2) - 0.03f),
              cubeOrigin.transform.position.y - (door.GetComponent<Renderer>().bounds.size.y / 2) + 0.03f + lenght / 2,
              cubeOrigin.transform.position.z);
            }
            if (HandleRotate == "Horizon")
            {
                cubeOrigin.transform.position = new Vector3(
                  cubeOrigin.transform.position.x - (door.GetComponent<Renderer>().bounds.size.x / 2 )+ 0.03f + lenght / 2,
                    cubeOrigin.transform.position.y - (door.GetComponent<Renderer>().bounds.size.y / 2) + 0.03f,
                    cubeOrigin.transform.position.z);
            }
            cubeOrigin.GetComponent<Panel>().handleLocation = "DownLeft";
        }
        if (HandleLocation == "DownRight")
        {
            if (HandleRotate == "Vertical")
            {
                cubeOrigin.transform.position = new Vector3(
            cubeOrigin.transform.position.x + (door.GetComponent<Renderer>().bounds.size.x / 2) - 0.03f,
            cubeOrigin.transform.position.y - (door.GetComponent<Renderer>().bounds.size.y / 2) + 0.03f + lenght / 2,
            cubeOrigin.transform.position.z);
            }
            if (HandleRotate == "Horizon")
            {
				// The W/H swap done earlier already lays the cube along x, so no rotation is applied.
                cubeOrigin.transform.position = new Vector3(
                    cubeOrigin.transform.position.x + (door.GetComponent<Renderer>().bounds.size.x / 2) - 0.03f- lenght / 2,
            cubeOrigin.transform.position.y - (door.GetComponent<Renderer>().bounds.size.y / 2) + 0.03f,
            cubeOrigin.transform.position.z);
            }
            cubeOrigin.GetComponent<Panel>().handleLocation = "DownLeft";
        }
		// Center leaves the container where it was created: the door centre plus the z offset.
		if (HandleLocation == "Center") {
			

			cubeOrigin.transform.position = new Vector3(
				cubeOrigin.transform.position.x,
				cubeOrigin.transform.position.y,
				cubeOrigin.transform.position.z);
			cubeOrigin.GetComponent<Panel> ().handleLocation = "Center";
	
		}
		// A vertical handle sits 0.03 in from the side edge; a horizontal one moves a further
		// length/2 inward so that its outer end keeps the 0.03 inset.
		if (HandleLocation == "CenterLeft") {
			if (HandleRotate == "Vertical") {
				cubeOrigin.transform.position = new Vector3 (
					cubeOrigin.transform.position.x - ((door.GetComponent<Renderer> ().bounds.size.x / 2) - 0.03f),
					cubeOrigin.transform.position.y,
					cubeOrigin.transform.position.z);
			} else {
				cubeOrigin.transform.position = new Vector3 (
					cubeOrigin.transform.position.x - ((door.GetComponent<Renderer> ().bounds.size.x / 2) - 0.03f - (lenght / 2)),
					cubeOrigin.transform.position.y,
					cubeOrigin.transform.position.z);	
			}
			cubeOrigin.GetComponent<Panel> ().handleLocation = "CenterLeft";
	

		}
		if (HandleLocation == "CenterRight") {
			if (HandleRotate == "Vertical") {
				cubeOrigin.transform.position = new Vector3 (
					cubeOrigin.transform.position.x + ((door.GetComponent<Renderer> ().bounds.size.x / 2) - 0.03f),
					cubeOrigin.transform.position.y,
					cubeOrigin.transform.position.z);
			} else {
				cubeOrigin.transform.position = new Vector3 (
					cubeOrigin.transform.position.x + ((door.GetComponent<Renderer> ().bounds.size.x / 2) - 0.03f - (lenght / 2)),
					cubeOrigin.transform.position.y,
					cubeOrigin.transform.position.z);	
			}
			cubeOrigin.GetComponent<Panel> ().handleLocation = "CenterRight";
		
		}
		// CenterTop places the handle above the door's top edge rather than on its face. It moves
		// up by half the door height plus half of H, and toward +z by D.
		if (HandleLocation == "CenterTop") {
			cubeOrigin.transform.position = new Vector3 (
				cubeOrigin.transform.position.x,
				cubeOrigin.transform.position.y + (door.GetComponent<Renderer> ().bounds.size.y / 2) + ( H / 2),
				cubeOrigin.transform.position.z + D);
			cubeOrigin.GetComponent<Panel> ().handleLocation = "CenterTop";
		
		}
		if (HandleLocation == "CenterBottom") {
			// Only vertical handles get the length/2 term here, which lifts them so their lower
			// end is 0.03 above the door's bottom edge.
			if (HandleRotate == "Vertical") {
				cubeOrigin.transform.position = new Vector3 (
					cubeOrigin.transform.position.x,
					cubeOrigin.transform.position.y - ((door.GetComponent<Renderer> ().bounds.size.y / 2) - 0.03f - (lenght / 2)),
					cubeOrigin.transform.position.z);
			} else {
				cubeOrigin.transform.position = new Vector3 (
					cubeOrigin.transform.position.x,
					cubeOrigin.transform.position.y - ((door.GetComponent<Renderer> ().bounds.size.y / 2) - 0.03f),
					cubeOrigin.transform.position.z);	
			}
			cubeOrigin.GetComponent<Panel> ().handleLocation = "CenterBottom";
		
		}
       
        // Assigning the parent keeps the world position computed above, so the handle stays where
        // the branches put it and afterwards moves with the door.
        cubeOrigin.transform.parent = door.transform;

        cubeOrigin.GetComponent<Panel>().GoParent = door;
		cubeOrigin.GetComponent<Panel> ().handleType = HandleType;
		// Replaces any handleLocation value set inside the branches with the requested location
		// string.
		cubeOrigin.GetComponent<Panel> ().handleLocation = HandleLocation;
		cubeOrigin.GetComponent<Panel> ().handleRotation = HandleRotate;
		cubeOrigin.GetComponent<Panel> ().handleLenght = lenght;

		// The settings are also written to the door, so HandleRedraw can later rebuild the handle
		// from the door alone.
		door.GetComponent<Panel> ().handleType = HandleType;
		door.GetComponent<Panel> ().handleLocation = HandleLocation;
		door.GetComponent<Panel> ().handleRotation = HandleRotate;
		door.GetComponent<Panel> ().handleLenght = lenght;
		//Camera
		var posXx = cubeOrigin.transform.position.x;
		var posYy = cubeOrigin.transform.position.y;
		var posZz = door.transform.position.z;

		if (door.GetComponent<Panel> ().handleType == "HandleFloat") {
			posXx = cubeOrigin.transform.position.x;
			posYy = cubeOrigin.transform.position.y;
			posZz = door.transform.position.z;
		}

		// camera

		var camD4T = GameObject.CreatePrimitive (PrimitiveType.Cylinder);

		camD4T.tag = "CamClone";
		camD4T.layer = 16;
		camD4T.name = "camD4T";

		// The cylinders are thin, and the 90 degree turn about the left axis points their long
		// axis along z.
		camD4T.transform.localScale = new Vector3(0.004f,0.018f,0.004f);
		camD4T.transform.Rotate (Vector3.left, 90.0f);
		// One marker goes at each end of the handle: length/2 up or down for vertical handles, and
		// length/2 right or left for horizontal ones.
		if (HandleRotate == "Vertical") {
			camD4T.transform.position = new Vector3 (posXx, posYy + (lenght / 2), posZz);
		}

		if (HandleRotate == "Horizon") {
			camD4T.transform.position = new Vector3 (posXx + (lenght / 2), posYy, posZz);
		}
		camD4T.GetComponent<Renderer> ().material.SetColor ("_Color", Color.red);
		// The marker is parented to the visible handle, so it moves with the handle and is
		// destroyed along with it.
		camD4T.transform.parent = miniHandle.transform;

		camD4T.AddComponent<Panel> ().GoParent = miniHandle;
		camD4T.AddComponent<Cam>();
		camD4T.AddComponent<ParentChild> ().isParent = false;
		camD4T.GetComponent<ParentChild> ().isChild = true;
		camD4T.GetComponent<ParentChild> ().parentID = camD4T.GetInstanceID ();
		camD4T.GetComponent<ParentChild> ().childID = miniHandle.GetInstanceID ();

		// camera

		var camD4T1 = GameObject.CreatePrimitive (PrimitiveType.Cylinder);
		camD4T1.tag = "CamClone";
		camD4T1.layer = 16;
		camD4T1.name = "camD4T";

		camD4T1.transform.localScale = new Vector3(0.004f,0.018f,0.004f);
		camD4T1.transform.Rotate (Vector3.left, 90.0f);
		if (HandleRotate == "Vertical") {
			camD4T1.transform.position = new Vector3 (posXx, posYy - (lenght / 2), posZz);
		}

		if (HandleRotate == "Horizon") {
			camD4T1.transform.position = new Vector3 (posXx - (lenght / 2), posYy, posZz);
		}
		camD4T1.GetComponent<Renderer> ().material.SetColor ("_Color", Color.red);
		camD4T1.transform.parent = miniHandle.transform;

		camD4T1.AddComponent<Panel> ().GoParent = miniHandle;
		camD4T1.AddComponent<Cam>();
		camD4T1.AddComponent<ParentChild> ().isParent = false;
		camD4T1.GetComponent<ParentChild> ().isChild = true;
		camD4T1.GetComponent<ParentChild> ().parentID = camD4T1.GetInstanceID ();
		camD4T1.GetComponent<ParentChild> ().childID = miniHandle.GetInstanceID ();
	






    }

	/// <summary>
	/// Delegates entirely to HandleBase.
	/// </summary>
	public void HandleCylinder(string type, string location, float W, float H, float D, float lenght, GameObject door)
	{
		HandleBase (type, location, W, H, D, W, door);
	}



    /// <summary>
    /// Unlike HandleCreate, this takes no rotation, does not swap W and H, writes nothing to the
    /// door's Panel and adds no markers. Its ParentChild childID is the door's instance ID, not the
    /// door's ParentChild parentID.
    /// </summary>
    public void HandleBase(string type, string location, float W, float H, float D, float lenght, GameObject door)
    {
        cubeOrigin = GameObject.CreatePrimitive(PrimitiveType.Cube);
        cubeOrigin.transform.position = new Vector3(
            door.transform.position.x, 
            door.transform.position.y, 
            door.transform.position.z - 0.009f - 0.01f);
        cubeOrigin.transform.localScale = new Vector3(W, H, D);
		cubeOrigin.GetComponent<Renderer> ().enabled = false;
        cubeOrigin.name = "HandleCube";
		cubeOrigin.tag = "Handle";
		cubeOrigin.layer = 14;
		cubeOrigin.AddComponent<ParentChild>().isParent = true;
		cubeOrigin.GetComponent<ParentChild>().isChild = true;
		cubeOrigin.GetComponent<ParentChild>().parentID = cubeOrigin.GetInstanceID();
		cubeOrigin.GetComponent<ParentChild>().childID = door.GetInstanceID();
        cubeOrigin.AddComponent<Panel>();

        // Now create mini handle
        var miniHandle = GameObject.CreatePrimitive(PrimitiveType.Cube);
        miniHandle.transform.localScale = new Vector3(W, H, D);
        miniHandle.transform.position = new Vector3(
            cubeOrigin.transform.position.x, 
            cubeOrigin.transform.position.y, 
            cubeOrigin.transform.position.z);
		miniHandle.GetComponent<Renderer> ().material.SetColor ("_Color", Color.gray);
        miniHandle.name = "Handle";
		miniHandle.tag = "Handle";
		miniHandle.layer = 14;
		miniHandle.transform.parent = cubeOrigin.transform;
		miniHandle.AddComponent<ParentChild>().isParent = false;
		miniHandle.GetComponent<ParentChild>().isChild = true;
		miniHandle.GetComponent<ParentChild>().parentID = miniHandle.GetInstanceID();
		miniHandle.GetComponent<ParentChild>().childID = cubeOrigin.GetInstanceID();
		miniHandle.AddComponent<Panel> ().GoParent = cubeOrigin;
		miniHandle.GetComponent<Panel>().panelW = miniHandle.GetComponent<Renderer> ().bounds.size.x; 
		miniHandle.GetComponent<Panel>().panelH = miniHandle.GetComponent<Renderer> ().bounds.size.y; 
		miniHandle.GetComponent<Panel>().panelD = miniHandle.GetComponent<Renderer> ().bounds.size.z; 


        // The container has no parent yet, so localPosition equals world position at this point.
        // UpRight and UpLeft always shift by length/2 along x, treating the handle as horizontal,
        // with its centre 0.03 below the door's top edge.
        if (location == "UpRight")
        {
            cubeOrigin.transform.localPosition = new Vector3(
                cubeOrigin.transform.position.x + (door.GetComponent<Renderer>().bounds.size.x /2 - 0.03f -lenght/2),
                cubeOrigin.transform.position.y + (door.GetComponent<Renderer>().bounds.size.y /2) - 0.03f,
                cubeOrigin.transform.position.z);
            cubeOrigin.GetComponent<Panel>().handleLocation = "UpRight";
        }
        if (location == "UpLeft")
        {
            cubeOrigin.transform.localPosition = new Vector3(
                cubeOrigin.transform.position.x - ( door.GetComponent<Renderer>().bounds.size.x /2 - 0.03f - lenght / 2),
                cubeOrigin.transform.position.y + (door.GetComponent<Renderer>().bounds.size.y / 2) - 0.03f,
                cubeOrigin.transform.position.z);
            cubeOrigin.GetComponent<Panel>().handleLocation = "UpLeft";
        }
		if (location == "CenterRight")
		{
			cubeOrigin.transform.localPosition = new Vector3(
				cubeOrigin.transform.position.x + (door.GetComponent<Renderer>().bounds.size.x /2 - 0.03f),
				cubeOrigin.transform.position.y,
				cubeOrigin.transform.position.z);
			cubeOrigin.GetComponent<Panel>().handleLocation = "CenterRight";
		}
		if (location == "CenterLeft")
		{
			cubeOrigin.transform.localPosition = new Vector3(
				cubeOrigin.transform.position.x - ( door.GetComponent<Renderer>().bounds.size.x /2 - 0.03f),
				cubeOrigin.transform.position.y,
				cubeOrigin.transform.position.z);
			cubeOrigin.GetComponent<Panel>().handleLocation = "CenterLeft";
		}
		if (location == "CenterBottom")
		{
			cubeOrigin.transform.localPosition = new Vector3(
				cubeOrigin.transform.position.x,
				cubeOrigin.transform.position.y - ( door.GetComponent<Renderer>().bounds.size.y /2 - 0.03f),
				cubeOrigin.transform.position.z);
			cubeOrigin.GetComponent<Panel>().handleLocation = "CenterBottom";
		}
		if (location == "Center")
		{
			cubeOrigin.transform.localPosition = new Vector3(
				cubeOrigin.transform.position.x,
				cubeOrigin.transform.position.y,
				cubeOrigin.transform.position.z);
			cubeOrigin.GetComponent<Panel>().handleLocation = "Center";
		}
		// Top places the handle above the door's top edge and offsets it by D toward +z.
		if (location == "Top")
		{
			
			cubeOrigin.transform.localPosition = new Vector3(
				cubeOrigin.transform.position.x,
				cubeOrigin.transform.position.y + (door.GetComponent<Renderer>().bounds.size.y /2) + ( H / 2),
				cubeOrigin.transform.position.z + D);
			cubeOrigin.GetComponent<Panel>().handleLocation = "Top";
		}




        // The container is parented after placement, which keeps the world position just set.
        cubeOrigin.transform.parent = door.transform;
        cubeOrigin.GetComponent<Panel>().GoParent = door;




    }


}
