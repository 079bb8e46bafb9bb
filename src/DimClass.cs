/*
 * Draws a measurement annotation between two shared points. DrawDim finds the axis along which the
 * points differ most and builds a new "Dim" object with three line renderers and a text label,
 * which shows the distance times 1000. The endpoints are static fields, so they must be set before
 * DrawDim is called, and every instance reads and moves the same pair. Each call adds a new
 * annotation and points li, li2, li3 and dimText1 at its new components.
 */
using UnityEngine;
using UnityEngine.UI;

public class DimClass : MonoBehaviour {

	public GameObject DimGo;

	public static bool readyDim = false;
	public static bool isDim = false;
	public static bool startDim = false;
	public static bool moveDim = false;

	/// <summary>
	/// Endpoints of the measurement, shared by all instances. DrawDim shifts startDimPoint by its
	/// offset and keeps the shift, so a second call without resetting it starts from the moved
	/// point.
	/// </summary>
	public static Vector3 startDimPoint;
	public static Vector3 endDimPoint;

	/// <summary>
	/// Absolute distance between the endpoints on each axis, filled in by DrawDim.
	/// </summary>
	public float deltaX;
	public float deltaY;
	public float deltaZ;

	/// <summary>
	/// Axis chosen by the latest DrawDim call; DrawDim sets at most one of these.
	/// </summary>
	public bool drawX;
	public bool drawY;
	public bool drawZ;

	public LineRenderer li;
	public LineRenderer li2;
	public LineRenderer li3;

	public Text dimText;
	public TextMesh dimText1;
	public Vector3 dimTextPosition;

	private Material matDim;
	Camera cam;
	private int panFingerId;
	private Vector3 lastPanPosition;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// offset is how far the dimension line is pushed off the measured points, crosswise to the
	/// measured axis.
	/// </summary>
	public void DrawDim(float offset){
		
		GameObject dim = new GameObject ("Dim");

		dim.AddComponent<Panel> ();

		matDim = Resources.Load ("DimMat", typeof(Material)) as Material;
		GameObject line0 = new GameObject("dimLine"); 
		GameObject line1 = new GameObject("dimEx1"); 
		GameObject line2 = new GameObject("dimEx2"); 
		line0.transform.parent = dim.transform;
		line1.transform.parent = dim.transform;
		line2.transform.parent = dim.transform;

		line0.tag = "Dim";
		line1.tag = "Dim";
		line2.tag = "Dim";
		line0.layer = 9;
		line1.layer = 9;
		line2.layer = 9;


        li = line0.AddComponent<LineRenderer>();
		li2 = line1.AddComponent<LineRenderer>();
		li3 = line2.AddComponent<LineRenderer>();

		
       // The positions set below are world coordinates used as local ones. This works because dim
       // and its children are new objects at the origin with no rotation or scale.
       li.GetComponent<LineRenderer> ().useWorldSpace = false;
		li2.GetComponent<LineRenderer> ().useWorldSpace = false;
		li3.GetComponent<LineRenderer> ().useWorldSpace = false;

		li.material = matDim;
		li2.material = matDim;
		li3.material = matDim;
        // The dimension line is drawn a little wider than its two extension lines.
        li.startWidth = 0.003f;
        li.endWidth = 0.003f;

        li2.startWidth = 0.002f;
        li2.endWidth = 0.002f;

        li3.startWidth = 0.002f;
        li3.endWidth = 0.002f;

		deltaX = startDimPoint.x - endDimPoint.x;
		deltaY = startDimPoint.y - endDimPoint.y;
		deltaZ = startDimPoint.z - endDimPoint.z;
		if(deltaX<0)
		{
			deltaX = -deltaX;
		}
		if(deltaY<0)
		{
			deltaY = -deltaY;
		}
		if(deltaZ<0)
		{
			deltaZ = -deltaZ;
		}

		drawX = false;
		drawY = false;
		drawZ = false;

		// Picks the axis with the largest difference. Ties go to Z over X and Y, and to X over Y.
		// For example, start (0,0,0) and end (0.6,0.1,0) give deltaX 0.6, deltaY 0.1 and deltaZ 0,
		// so X is drawn.
		if (deltaX >= deltaY) {
			if (deltaZ >= deltaX) {
				drawZ = true;
			} else {
				drawX = true;
			}
		}


		// The draw flags are reset above, so each call on the same instance draws only one axis.
		if (deltaX < deltaY) {
			if (deltaZ >= deltaY) {
				drawZ = true;
			} else {
				drawY = true;
			}
		
		}

		// The line is raised by offset in y. With offset 0.05 and the example above, startDimPoint
		// becomes (0,0.05,0) and the line runs to Point1 (0.6,0.05,0). Each extension line goes
		// from y 0.1 down to y 0, the original height.
		if (drawX == true) {

			dim.GetComponent<Panel>().dimX = true;

			// along the x axis

			startDimPoint.y = startDimPoint.y + offset;

			Vector3 Point1 = new Vector3 (endDimPoint.x, startDimPoint.y, startDimPoint.z);
			Vector3 Point2 = new Vector3 (startDimPoint.x, startDimPoint.y + 0.05f, startDimPoint.z);
			Vector3 Point3 = new Vector3 (startDimPoint.x, startDimPoint.y - offset, startDimPoint.z);
			Vector3 Point4 = new Vector3 (endDimPoint.x, startDimPoint.y + 0.05f, startDimPoint.z);
			Vector3 Point5 = new Vector3 (endDimPoint.x, startDimPoint.y - offset, startDimPoint.z);

			// The label sits at the x midpoint, 0.1 above the line. For the example that is
			// (0.3,0.15,0).
			if (endDimPoint.x >= startDimPoint.x) {
				dimTextPosition = new Vector3(endDimPoint.x - deltaX/2, Point1.y + 0.1f,startDimPoint.z);
			}
			if (endDimPoint.x < startDimPoint.x) {
				dimTextPosition = new Vector3(endDimPoint.x + deltaX/2, Point1.y + 0.1f,startDimPoint.z);
			}

			GameObject text = new GameObject("dimtext1"); 
			text.transform.parent = dim.transform;
			text.tag = "Dim";
			text.layer = 9;
			text.AddComponent<BoxCollider> ();
			BoxCollider collider;
			collider = text.GetComponent<BoxCollider>() ;
			collider.size = new Vector3 (0.1f, 0.1f, 0.1f);
			collider.transform.position = dimTextPosition;

			dimText1 = text.AddComponent<TextMesh> ();
			float delx = startDimPoint.x - endDimPoint.x;
			if (delx < 0) {
				delx = -delx;
			}
			// The distance is shown times 1000, so 0.6 reads "600". The offset shift is on another
			// axis and does not change it.
			dimText1.text = (delx*1000).ToString();
			dimText1.transform.position = dimTextPosition;
			dimText1.color = Color.black;
			dimText1.characterSize = 0.05f;
				
			li.SetPosition (0, startDimPoint);
			li.SetPosition (1, Point1);

			li2.SetPosition (0, Point2);
			li2.SetPosition (1, Point3);

			li3.SetPosition (0, Point4);
			li3.SetPosition (1, Point5);
		} 


		// Mirrors the X branch with x and y swapped. The line is moved by offset in x, and the
		// label sits at the y midpoint on the line itself, with no extra lift.
		if (drawY == true) {

			dim.GetComponent<Panel>().dimY = true;

			// along the y axis

			startDimPoint.x = startDimPoint.x + offset;

			Vector3 Point1 = new Vector3 (startDimPoint.x, endDimPoint.y, startDimPoint.z);
			Vector3 Point2 = new Vector3 (startDimPoint.x + 0.05f, startDimPoint.y, startDimPoint.z);
			Vector3 Point3 = new Vector3 (startDimPoint.x - offset, startDimPoint.y, startDimPoint.z);
			Vector3 Point4 = new Vector3 (startDimPoint.x + 0.05f, endDimPoint.y, startDimPoint.z);
			Vector3 Point5 = new Vector3 (startDimPoint.x - offset, endDimPoint.y, startDimPoint.z);


			if (endDimPoint.y >= startDimPoint.y) {
				dimTextPosition = new Vector3(Point1.x, endDimPoint.y - deltaY/2,startDimPoint.z);
			}
			if (endDimPoint.y < startDimPoint.y) {
				dimTextPosition = new Vector3(Point1.x, endDimPoint.y + deltaY/2,startDimPoint.z);
			}

			GameObject text = new GameObject("dimtext1"); 
			text.transform.parent = dim.transform;
			text.tag = "Dim";
			text.layer = 9;
			text.AddComponent<BoxCollider> ();
			BoxCollider collider;
			collider = text.GetComponent<BoxCollider>() ;
			collider.size = new Vector3 (0.1f, 0.1f, 0.01f);
			collider.transform.position = dimTextPosition;

			dimText1 = text.AddComponent<TextMesh> ();
			float delx = startDimPoint.y - endDimPoint.y;
			if (delx < 0) {
				delx = -delx;
			}
			dimText1.text = (delx*1000).ToString();
			dimText1.transform.position = dimTextPosition;
			dimText1.color = Color.black;
			dimText1.characterSize = 0.05f;
				
			li.SetPosition (0, startDimPoint);
			li.SetPosition (1, Point1);

			li2.SetPosition (0, Point2);
			li2.SetPosition (1, Point3);

			li3.SetPosition (0, Point4);
			li3.SetPosition (1, Point5);
		} 

		// This branch also offsets in x, so the line, its extension lines and the label all lie in
		// the plane y = startDimPoint.y.
		if (drawZ == true) {
			dim.GetComponent<Panel>().dimZ = true;
			// along the z axis

			startDimPoint.x = startDimPoint.x + offset;


			Vector3 Point1 = new Vector3 (startDimPoint.x, startDimPoint.y, endDimPoint.z);
			Vector3 Point2 = new Vector3 (startDimPoint.x + 0.05f, startDimPoint.y, startDimPoint.z);
			Vector3 Point3 = new Vector3 (startDimPoint.x - offset, startDimPoint.y, startDimPoint.z);
			Vector3 Point4 = new Vector3 (startDimPoint.x + 0.05f, startDimPoint.y, endDimPoint.z);
			Vector3 Point5 = new Vector3 (startDimPoint.x - offset, startDimPoint.y, endDimPoint.z);

			if (endDimPoint.z >= startDimPoint.z) {
				dimTextPosition = new Vector3(Point1.x, startDimPoint.y,endDimPoint.z - deltaZ/2);
			}
			if (endDimPoint.z < startDimPoint.z) {
				dimTextPosition = new Vector3(Point1.x, startDimPoint.y,endDimPoint.z + deltaZ/2);
			}

			GameObject text = new GameObject("dimtext1"); 
			text.transform.parent = dim.transform;
			text.tag = "Dim";
			text.layer = 9;
			text.AddComponent<BoxCollider> ();
			BoxCollider collider;
			collider = text.GetComponent<BoxCollider>() ;
			collider.size = new Vector3 (0.1f, 0.1f, 0.01f);
			collider.transform.position = dimTextPosition;

			dimText1 = text.AddComponent<TextMesh> ();
			float delx = startDimPoint.z - endDimPoint.z;
			if (delx < 0) {
				delx = -delx;
			}
			dimText1.text = (delx*1000).ToString();
			dimText1.transform.position = dimTextPosition;
			dimText1.color = Color.black;
			dimText1.characterSize = 0.05f;
				
			li.SetPosition (0, startDimPoint);
			li.SetPosition (1, Point1);

			li2.SetPosition (0, Point2);
			li2.SetPosition (1, Point3);

			li3.SetPosition (0, Point4);
			li3.SetPosition (1, Point5);
		} 
	}

}
