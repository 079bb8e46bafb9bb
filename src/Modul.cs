/*
 * A serializable data record for one furniture piece, made only of public fields. It holds module
 * and panel dimensions, stored old scale and position, parent, child and zone links, door, hinge,
 * handle and section settings, edge and drill labels, and hardware counts. [System.Serializable]
 * lets Unity and .NET serializers persist these public fields. Nothing in the class computes or
 * checks values, so each field keeps whatever a caller writes. Several names parallel Panel
 * members that Option.cs sets, such as isOption, frontOption and OptionRootID.
 */
using UnityEngine;

[System.Serializable]
public class Modul 
{

 		/// <summary>
 		/// Static, so one reference is shared by every Modul, and serializers that persist instance
 		/// fields leave it out.
 		/// </summary>
 		public static Modul current;

		public string modul_modulName;
		public string modul_modulType; 

			public string modul_panelType; 
			public string modul_frameType; 


		public string modul_Tag; 

		public int modul_Layer; 



		/// <summary>
		/// Dimensions are bare floats with no range check here, so a zero or negative size is
		/// stored as given.
		/// </summary>
		public float modul_modulFootHight;
	 		public float modul_modulBack;
			public float modul_modulFrontTop;
			public float modul_modulFrontBotom;
		public float modul_modulFrontLeft;
		public float modul_modulFrontRight;
		public float modul_modulTopHight;

		public bool modul_modulRotate;
		public float modul_modulRotateAngle;

		public bool modul_modulDeleteBack;



			/// <summary>
			/// Old scale and position are split into one float per axis rather than a Vector3, so
			/// restoring either one means rebuilding the vector from all three fields.
			/// </summary>
			public float modul_oldLocalScaleX;	
			public float modul_oldLocalScaleY;	
			public float modul_oldLocalScaleZ;	

			public float modul_oldPositionX;	
			public float modul_oldPositionY;	
			public float modul_oldPositionZ;	





			public bool modul_isBlock;
			public string modul_BlockName;
			public float modul_BlockX1,modul_BlockY1;



		public int modul_parentModulStt;
		public string modul_panelNestStt;
		public string modul_panelAssembleStt;
		public float modul_nestH,modul_nestW;



			public string modul_parentModulName;
			public bool modul_IsParent;
			public bool modul_IsChild;


			/// <summary>
			/// In Option.cs a ParentChild component gets parentID from the object's own
			/// GetInstanceID and childID from its parent's parentID; these ints have that shape,
			/// and Unity instance IDs are not guaranteed to stay the same between sessions.
			/// </summary>
			public int modul_ParentID;
			public int modul_ChildID;

			/// <summary>
			/// Option.cs sets a piece's zoneParentID, and the zone's own, to the zone's instance
			/// ID, so pieces placed in one zone share the value.
			/// </summary>
			public int modul_ZoneParentID;
			public int modul_ZoneChildID;


			public bool modul_FG1;
			public bool modul_FG2;
			public bool modul_PG1;
			public bool modul_PG2;
			public float 
			modul_dis,
			modul_W,
			modul_H,
			modul_D,

			modul_X,
			modul_Y,
			modul_Z;



		public string modul_panelDirection;
		public float
		modul_panelX,
		modul_panelY,
		modul_panelZ,

		modul_panelW,
		modul_panelH,
		modul_panelD,
		modul_panelT,
		modul_panelFoot,
		modul_panelFront;
		public bool modul_panelBackOver;
		public float modul_panelBackOverFloat;
		public float modul_panelDis,modul_PanelBack;

		public string modul_VMname;
		public string modul_ZoneName;

		public string modul_panelMat;
		public string modul_panelMaterialDirection;
		public int modul_panelDrIndex;


		public string modul_SecName;
		public float modul_SecW,modul_SecH;
		public float modul_SecX,modul_SecY;
		public string modul_SecNumber;

		public bool modul_doorIn;
		public string  modul_doorMultiType;
		public string modul_doorType;
		public float 
		 modul_doorW,
		 modul_doorH,
		 modul_doorT,
		 modul_doorFront,
		 modul_doorLeft,
		 modul_doorRight,
		 modul_doorTop,
		 modul_doorBottom;

		 public bool modul_rightDoorInVM;
		 public bool modul_leftDoorInVM;
		 public bool modul_topDoorInHM;
		 public bool modul_bottomDoorInHM;

		public string modul_hingleType;
			public string modul_hingleEdge;
			public int modul_hingleNumber;


		public string modul_handleType;
		public string modul_handleLocation,modul_handleRotation;
			public float modul_handleLenght;

		public bool modul_dimX;
			public bool modul_dimY;
			public bool modul_dimZ; 




		public string modul_PanelDoorTag;

		public string 
		modul_connectNameLeft,
		modul_connectNameRight,
		modul_connectNameTop,
		modul_connectNameBottom;





		public string modul_camFace;
		public string modul_camEdge;
		public string modul_camFromSide;
		public string modul_camPosision;
		public string modul_camDirection;


		public string modul_panelMatPrice;
		public float modul_panelSqr;

			public float modul_panelEdge;
			public int modul_panelChotgo;
			public int modul_panelChotdot;

			public int modul_panelCam3;
			public int modul_panelCam2;
			public int modul_panelScrew5;


			public int modul_panelChanbep;
			public int modul_panelBastreo;
			public int modul_panelBatsuot;
			public float modul_panelSuot;


			public float modul_panelTayU;
			public int modul_panelTaynamSL;
			public string modul_panelTaynamMa;
		
			public int modul_panelBanleSL;
			public string modul_panelBanleMa;

			public int modul_panelRaySL;
			public string modul_panelRayMa;

			public int modul_panelRayamSL;
			public string modul_panelRayamMa;

			public int modul_panelPitton;
			public string modul_panelPittonMa;




			public string modul_panelDrillE1;
			public string modul_panelDrillE2;
			public string modul_panelDrillE3;
			public string modul_panelDrillE4;


			public string modul_panelEdgeE1;
			public string modul_panelEdgeE2;
			public string modul_panelEdgeE3;
			public string modul_panelEdgeE4;






		public float modul_LevelVM;
		public float modul_LevelHM;

		public bool modul_FIXdistLeftVM;
		public bool modul_FIXdistRightVM;
		public float modul_distLeftVM;
		public float modul_distRightVM;



		public float modul_distBottomHM;
		public float modul_distTopHM;
		public bool modul_FIXdistBottomHM;
		public bool modul_FIXdistTopHM;

		 
			public float modul_oldZoneParentW;
			public float modul_oldZoneParentH;




			/// <summary>
			/// Two separate flag sets, zoneFix and Fix, each cover width, height and depth on their
			/// own.
			/// </summary>
			public bool modul_zoneFixW, modul_zoneFixH, modul_zoneFixD;
			public bool modul_FixW, modul_FixH, modul_FixD;




			/// <summary>
			/// Option.cs marks every object under a drawer option's root with isOption true and
			/// OptionRootID set to that root's instance ID, and gives the root frontOption 0.
			/// </summary>
			public bool modul_isOption;
			public float modul_frontOption;
			public int modul_OptionRootID;


		void Start()
		{

		}

		
		void Update()
		{
		

		}



	
}
