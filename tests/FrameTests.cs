using System.Text.RegularExpressions;

// Frame editing, materials and connectors, run from the start through the player.
public class FrameTests
{
	// What the player printed after the last command that matches `after`.
	static string After(Player p, string after) => p.Output.Substring(p.Output.LastIndexOf("> " + after));

	static void AssertPart(Player p, string name, string after, float[] pos, float[] size)
	{
		var line = p.Line(name, after);
		Assert.Equal(pos, Player.Pos(line));
		Assert.Equal(size, Player.Size(line));
	}

	// A default carcass (800x600x400, 17 mm boards) picked by a click.
	static readonly string[] Carcass = { "call Frame.FrameF1", "click cubeOrigin" };

	static string[] With(params string[] more) => Carcass.Concat(more).ToArray();

	[Fact]
	public void RailsReplaceTheTopAndBottomBoardsAndMergeBack()
	{
		var p = new Player();
		string output = p.Run(With("call Frame.EditFrameFG1", "set TogFG2 true", "dump cubeOrigin",
			"click FB1", "call EditFGPG.RemoveFG", "dump FRAME-F"));
		Assert.DoesNotContain("Exception", output);
		AssertPart(p, "FT1", "dump cubeOrigin", new float[] { 400, 591.5f, 53 }, new float[] { 766, 17, 106 });
		AssertPart(p, "FT2", "dump cubeOrigin", new float[] { 400, 591.5f, 347 }, new float[] { 766, 17, 106 });
		AssertPart(p, "FB2", "dump cubeOrigin", new float[] { 400, 8.5f, 347 }, new float[] { 766, 17, 106 });
		Assert.DoesNotContain(" FT tag", After(p, "dump cubeOrigin").Split("> click")[0]);
		AssertPart(p, "FB", "dump FRAME-F", new float[] { 400, 8.5f, 200 }, new float[] { 766, 17, 400 });
		Assert.DoesNotContain(" FB1 tag", After(p, "dump FRAME-F"));
		// Made 80 mm high, each builder's rails keep their face: FT1/FB1 the front, FT2/FB2 the back.
		foreach (var (build, rails) in new[] { ("F1 EditFrameFG1", "FT1 FT2"), ("F3 EditFrameFG1", "FT1 FT2"), ("F1 EditFrameFG2", "FT1 FT2 FB1 FB2"),
			("F3 EditFrameFG2", "FT1 FT2 FB1 FB2"), ("FG1", "FT1 FT2"), ("FG2", "FT1 FT2 FB1 FB2") })
		{
			var q = new Player();
			var b = build.Split(' ');
			Assert.DoesNotContain("Exception", q.Run(new[] { "call Frame.Frame" + b[0], "click cubeOrigin" }.Concat(b.Skip(1).Select(m => "call Frame." + m))
				.Concat(rails.Split(' ').SelectMany(r => new[] { "click cubeOrigin", "click " + r, "type infHeightFG 80", "call Hide.HideModul" }))
				.Append("dump cubeOrigin").ToArray()));
			foreach (var r in rails.Split(' '))
			{
				var line = q.Line(r, "dump cubeOrigin");
				Assert.True(Player.Pos(line)[2] == (r[2] == '1' ? 40 : 360) && Player.Size(line)[2] == 80, build + ": " + line);
			}
		}
	}

	[Fact]
	public void RailAndPGEditsResizeTurnAndMoveThem()
	{
		var p = new Player();
		string output = p.Run(With("click Zone", "call ShowPanel.ShowPnlPHPV", "click PG",
			"set DropPositionPG 1", "dump Zone", "set DropDirectionPG 1", "set DropDirectionPG 0", "type infHeightPG 80", "dump PG",
			"type infFrontPG 20", "set DropPositionPG 0", "dump cubeOrigin",
			"click FT", "call EditFGPG.changeFG1", "dump BA",
			"click cubeOrigin", "click FT1", "type infHeightFG 80", "type infFrontFG 20", "dump FRAME-F", "set DropDirectionFG 1", "dump FT1",
			"click cubeOrigin", "click FB", "call EditFGPG.changeFG2", "click cubeOrigin", "click FB1", "type infHeightFG 80", "dump FB1",
			"call Rotate.RotateLeft", "type infHeightFG abc", "type infFrontFG", "dump VL"));
		Assert.DoesNotContain("Exception", output);
		var q = new Player();
		Assert.DoesNotContain("Exception", q.Run(With("click Zone", "call ShowPanel.ShowPnlPHPV", "click PG",
			"call Rotate.RotateLeft", "type infHeightPG abc", "type infFrontPG", "dump VL")));
		// Text that is no number leaves the turned cabinet turned.
		Assert.Contains("rot=(0, 90, 0)", p.Line("VL", "dump VL"));
		Assert.Contains("rot=(0, 90, 0)", q.Line("VL", "dump VL"));
		// Upright at the back, a PG's screw is still measured from its top edge. Laid flat at the back,
		// it takes its cam from the back edge; moved to the front and made 80 mm deep, that cam
		// follows the back edge, 37 mm in front of it.
		var r = new Player();
		Assert.DoesNotContain("Exception", r.Run(With("click Zone", "call ShowPanel.ShowPnlPHPV", "click PG", "set DropPositionPG 1",
			"set DropCamLeftFG 2", "dump cubeOrigin", "set DropDirectionPG 1", "set DropDirectionPG 0", "set DropCamLeftFG 1", "dump Zone", "set DropPositionPG 0", "type infHeightPG 80", "dump PG")));
		Assert.Equal(new float[] { 13, 546, 373.5f }, Player.Pos(r.Line("camD3TTL", "dump cubeOrigin")));
		Assert.Equal(new float[] { 51, 556.5f, 345 }, Player.Pos(r.Line("camD15BL", "dump Zone")));
		Assert.Equal(new float[] { 51, 556.5f, 43 }, Player.Pos(r.Line("camD15BL", "dump PG")));
		// The back and its side grooves grow by 17 - 10 mm to reach the top; the back rail sits 18 mm in front of the back.
		AssertPart(p, "BA", "dump BA", new float[] { 400, 303.5f, 385.5f }, new float[] { 786, 593, 7 });
		Assert.Equal(new float[] { 12, 593, 7 }, Player.Size(p.Line("camRanhLeft", "dump BA")));
		// 80 mm high keeps the front face; 20 mm more front brings it forward; upright it hangs from the top.
		AssertPart(p, "FT1", "dump FRAME-F", new float[] { 400, 591.5f, 20 }, new float[] { 766, 17, 80 });
		AssertPart(p, "FT2", "dump FRAME-F", new float[] { 400, 591.5f, 329 }, new float[] { 766, 17, 106 });
		AssertPart(p, "FT1", "dump FT1", new float[] { 400, 560, -11.5f }, new float[] { 766, 80, 17 });
		// A bottom rail split off the same way keeps its front face too.
		AssertPart(p, "FB1", "dump FB1", new float[] { 400, 8.5f, 40 }, new float[] { 766, 17, 80 });
		// The 60x17 PG strip at the back stands in front of the 18 mm back recess.
		AssertPart(p, "PG", "dump Zone", new float[] { 400, 553, 373.5f }, new float[] { 766, 60, 17 });
		// Laid flat at the back and made 80 mm deep it keeps its back edge; at the front it takes the setback.
		AssertPart(p, "PG", "dump PG", new float[] { 400, 553, 342 }, new float[] { 766, 17, 80 });
		AssertPart(p, "PG", "dump cubeOrigin", new float[] { 400, 553, 20 }, new float[] { 766, 17, 80 });
	}

	[Fact]
	public void BoardSetbacksMoveTheFrontAndRecessTheBack()
	{
		var p = new Player();
		string output = p.Run(With("type infTopFront 30", "type infLeftFront 10", "dump VL",
			"click FT", "set TogTopBack true", "dump cubeOrigin", "dump FT"));
		Assert.DoesNotContain("Exception", output);
		AssertPart(p, "VL", "dump VL", new float[] { 8.5f, 300, 195 }, new float[] { 17, 600, 410 });
		// 30 mm forward, then 18 mm off the back; the front cams follow the front edge.
		AssertPart(p, "FT", "dump cubeOrigin", new float[] { 400, 591.5f, 176 }, new float[] { 766, 17, 412 });
		Assert.Equal(new float[] { 51, 588, 7 }, Player.Pos(p.Line("camD15FL", "dump FT")));
		AssertPart(p, "BA", "dump cubeOrigin", new float[] { 400, 303.5f, 385.5f }, new float[] { 786, 593, 7 });
	}

	[Fact]
	public void RecessingASideAndUndoingItRestoresTheGrooves()
	{
		var p = new Player();
		p.Run(With("click VR", "set TogRightBack true", "dump BA", "set TogRightBack false", "click cubeOrigin", "click VL",
			"set TogLeftBack true", "set TogLeftBack false", "dump cubeOrigin"));
		Assert.Equal(new float[] { 773, 12, 7 }, Player.Size(p.Line("camRanhTop", "dump BA")));
		AssertPart(p, "BA", "dump cubeOrigin", new float[] { 400, 300, 385.5f }, new float[] { 786, 586, 7 });
		AssertPart(p, "camRanhTop", "dump cubeOrigin", new float[] { 400, 587, 385.5f }, new float[] { 766, 12, 7 });
		AssertPart(p, "camRanhBottom", "dump cubeOrigin", new float[] { 400, 13, 385.5f }, new float[] { 766, 12, 7 });
	}

	[Fact]
	public void BackPanelThicknessRecessAndRebuild()
	{
		var p = new Player();
		string output = p.Run(With("type infFrameBack 8", "dump BA", "type infBackOver 30", "dump Zone",
			"call MAIN.Delete", "click Zone", "call Frame.AddBack", "dump cubeOrigin",
			"click cubeOrigin", "set TogFG1 true", "type infBackOver 20", "dump FRAME-F"));
		Assert.DoesNotContain("Exception", output);
		// The front face stays at 382 mm; then the back moves 12 mm forward and the zone gets shallower.
		AssertPart(p, "BA", "dump BA", new float[] { 400, 300, 386 }, new float[] { 786, 586, 8 });
		AssertPart(p, "Zone", "dump Zone", new float[] { 400, 300, 185 }, new float[] { 766, 566, 370 });
		// Rebuilt from the stored thickness and recess, with its grooves.
		AssertPart(p, "BA", "dump cubeOrigin", new float[] { 400, 300, 374 }, new float[] { 786, 586, 8 });
		Assert.Equal(new float[] { 766, 12, 8 }, Player.Size(p.Line("camRanhTop", "dump cubeOrigin")));
		// With rails, a recess leaves the back rail part of the unit.
		Assert.Equal(new float[] { 400, 591.5f, 347 }, Player.Pos(p.Line("FT2", "dump FRAME-F")));
	}

	[Fact]
	public void PlinthAndTopHeightsResizeTheirZones()
	{
		var p = new Player();
		string output = p.Run("call Wardrobe.WCB_F", "click cubeOrigin", "click FB", "type infHeightFoot 100", "dump cubeOrigin",
			"click cubeOrigin", "click FT", "type infFrameTop 50", "dump WCB-F");
		Assert.DoesNotContain("Exception", output);
		// Plinth 64 -> 100 mm: it and its boards grow, the bottom rises, the zone above shrinks by 36 mm.
		AssertPart(p, "ZoneFoot", "dump cubeOrigin", new float[] { 400, 50, 285 }, new float[] { 764, 100, 570 });
		AssertPart(p, "FootFront", "dump cubeOrigin", new float[] { 400, 50, 9 }, new float[] { 764, 100, 18 });
		AssertPart(p, "FB", "dump cubeOrigin", new float[] { 400, 109, 285 }, new float[] { 764, 18, 570 });
		AssertPart(p, "Zone1", "dump cubeOrigin", new float[] { 400, 645.5f, 276 }, new float[] { 764, 1055, 552 });
		// A 50 mm top zone: the top board drops by 50 mm.
		AssertPart(p, "ZoneTop", "dump WCB-F", new float[] { 400, 2275, 285 }, new float[] { 764, 50, 570 });
		AssertPart(p, "FT", "dump WCB-F", new float[] { 400, 2241, 285 }, new float[] { 764, 18, 570 });
	}

	[Fact]
	public void FrameFootEditAddsAPlinthZoneUnderTheBottom()
	{
		var p = new Player();
		string output = p.Run(With("click FB", "type infFrameFoot 100", "call EditFoot.HeightFoot x", "dump cubeOrigin", "dump infHeightFoot"));
		Assert.DoesNotContain("Exception", output);
		Assert.Contains("ZoneFoot tag=Zone layer=11 pos=(400, 50, 200) size=(766, 100, 400)", output);
		AssertPart(p, "FB", "dump cubeOrigin", new float[] { 400, 108.5f, 200 }, new float[] { 766, 17, 400 });
		AssertPart(p, "BA", "dump cubeOrigin", new float[] { 400, 350, 385.5f }, new float[] { 786, 486, 7 });
		Assert.Equal("100", Player.Text(p.Line("infHeightFoot", "dump infHeightFoot")));
	}

	[Fact]
	public void PlinthSetbackSideAndLegs()
	{
		var p = new Player();
		string output = p.Run("call Wardrobe.WCB_F", "click cubeOrigin", "click ZoneFoot", "click FootFront",
			"type infFrontFoot 30", "call EditCam.CamFrontDis x", "dump ZoneFoot", "set DropPositionFoot 1", "dump FootBack",
			"set TogLeg true", "dump footCube", "set TogLeg false", "frame", "dump WCB-F",
			"call Rotate.RotateLeft", "type infFrontFoot abc", "call EditCam.CamFrontDis x", "dump VL");
		Assert.DoesNotContain("Exception", output);
		// 30 mm out in front; then to the back, 18 mm in front of it, renamed.
		Assert.Equal(new float[] { 400, 32, -21 }, Player.Pos(p.Line("FootFront", "dump ZoneFoot")));
		Assert.Equal(new float[] { 400, 32, 543 }, Player.Pos(p.Line("FootBack", "dump FootBack")));
		Assert.DoesNotContain("FootFront", After(p, "dump FootBack"));
		// Four 50 mm legs as high as the 64 mm plinth, 50 mm in from the corners; turned off, gone.
		AssertPart(p, "Foot1", "dump footCube", new float[] { 68, 32, 50 }, new float[] { 50, 64, 50 });
		AssertPart(p, "Foot3", "dump footCube", new float[] { 732, 32, 520 }, new float[] { 50, 64, 50 });
		Assert.DoesNotContain("Foot1", After(p, "dump WCB-F"));
		// Text that is no number leaves the turned module turned.
		Assert.Contains("rot=(0, 90, 0)", p.Line("VL", "dump VL"));
	}

	[Fact]
	public void MaterialAndThicknessOfACabinetADividerADoorAndADrawer()
	{
		var p = new Player();
		string output = p.Run(With("click Zone", "call createCube.VM",
			"click cubeOrigin", "click VM", "call MaterialClass.MS24006", "call MaterialClass.btn25", "dump VM",
			"click cubeOrigin", "click Zone1", "call Door.btnD1L", "click cubeOrigin", "click D1L", "call MaterialClass.ST6161", "call MaterialClass.btn18", "dump D1H",
			"click cubeOrigin", "click Zone2", "call Drawer.DrawerDR", "click cubeOrigin", "click DRFB", "call MaterialClass.MS101G", "call MaterialClass.btn25", "dump DR",
			"click cubeOrigin", "click VL", "call MaterialClass.MS101G", "call MaterialClass.btn25", "dump cubeOrigin"));
		Assert.DoesNotContain("Exception", output);
		Assert.Equal(new float[] { 25, 566, 382 }, Player.Size(p.Line("VM", "dump VM")));
		Assert.Contains("mat=MS24006V", p.Line("VM", "dump VM"));
		Assert.Equal(new float[] { 366.5f, 562, 18 }, Player.Size(p.Line("D1L", "dump D1H")));
		Assert.Contains("mat=ST6161V", p.Line("D1L", "dump D1H"));
		// Drawer sides 25 mm, outer faces kept; front and back boards narrower.
		AssertPart(p, "DRVL", "dump DR", new float[] { 431.5f, 90, 175 }, new float[] { 25, 106, 350 });
		Assert.Equal(new float[] { 307.5f, 106, 25 }, Player.Size(p.Line("DRFB", "dump DR")));
		// Whole cabinet: 25 mm sides, top between them.
		AssertPart(p, "VL", "dump cubeOrigin", new float[] { 12.5f, 300, 200 }, new float[] { 25, 600, 400 });
		AssertPart(p, "FT", "dump cubeOrigin", new float[] { 400, 587.5f, 200 }, new float[] { 750, 25, 400 });
		Assert.Contains("mat=MS101G", p.Line("VR", "dump cubeOrigin"));
	}

	[Fact]
	public void EdgeJointsGoOnTheChosenEdge()
	{
		var p = new Player();
		string output = p.Run(With("click Zone", "call createCube.VM", "click VM", "set DropCamTopVM 2", "dump VM",
			"click FT", "set DropCamLeftFT 2", "set DropCamRightFT 3", "call ShowPanel.btnAddCam", "dump FT", "dump pnlEditFT"));
		Assert.DoesNotContain("Exception", output);
		// Screws into the top board from the divider's top edge, in place of its Cam3s.
		Assert.Equal(new float[] { 400, 587, 37 }, Player.Pos(p.Line("camD3TFT", "dump VM")));
		Assert.DoesNotContain("camD15FT", After(p, "dump VM").Split("> click")[0]);
		// On the top board: a screw and a pin 4 mm out of the left edge, 37 and 69 mm from the front;
		// dowels 37 mm from front and back on the right, where the Cam3s were.
		Assert.Equal(new float[] { 13, 591.5f, 37 }, Player.Pos(p.Line("camD3TFL", "dump FT")));
		Assert.Equal(new float[] { 13, 591.5f, 69 }, Player.Pos(p.Line("camChotFL", "dump FT")));
		Assert.Equal(new float[] { 787, 591.5f, 363 }, Player.Pos(p.Line("camChotBR", "dump FT")));
		Assert.DoesNotContain("camD15", After(p, "dump FT").Split("> dump pnlEditFT")[0]);
		Assert.DoesNotContain(" off", p.Line("pnlEditFT", "dump pnlEditFT"));
	}

	[Fact]
	public void DowelsOnADividerEndSitAtThatEndAndAreCleared()
	{
		var p = new Player();
		p.Run(With("click Zone", "call createCube.VM", "click VM", "set DropCamBottomVM 3", "dump VM", "set DropCamBottomVM 0", "dump cubeOrigin"));
		Assert.Equal(new float[] { 400, 13, 37 }, Player.Pos(p.Line("camChotFB", "dump VM")));
		Assert.Equal(new float[] { 400, 13, 345 }, Player.Pos(p.Line("camChotBB", "dump VM")));
		Assert.DoesNotContain("camChotFB", After(p, "dump cubeOrigin"));
	}

	[Fact]
	public void RailsMadeByTheToggleTakeEdgeJoints()
	{
		var p = new Player();
		string output = p.Run(With("set TogFG1 true", "click FT1", "call ShowPanel.Edit", "dump infHeightFG", "set DropCamLeftFG 1", "dump FT1",
			"type infHeightFG 80", "dump FRAME-F", "set TogFG2 true", "click FB1", "type infHeightFG 80",
			"call Hide.HideModul", "click cubeOrigin", "click FB2", "type infHeightFG 80", "dump cubeOrigin"));
		Assert.DoesNotContain("Exception", output);
		Assert.Equal("106", Player.Text(p.Line("infHeightFG", "dump infHeightFG")));
		// Cam body 34 mm in from the left end, 5 mm under the top face; dowel 4 mm out at mid-thickness.
		Assert.Equal(new float[] { 51, 595, 37 }, Player.Pos(p.Line("camD15FL", "dump FT1")));
		Assert.Equal(new float[] { 13, 591.5f, 37 }, Player.Pos(p.Line("camD10FL", "dump FT1")));
		// 80 mm high, it keeps its front face.
		AssertPart(p, "FT1", "dump FRAME-F", new float[] { 400, 591.5f, 40 }, new float[] { 766, 17, 80 });
		// The bottom rails too: the front one keeps its front face, the back one its back face.
		AssertPart(p, "FB1", "dump cubeOrigin", new float[] { 400, 8.5f, 40 }, new float[] { 766, 17, 80 });
		AssertPart(p, "FB2", "dump cubeOrigin", new float[] { 400, 8.5f, 360 }, new float[] { 766, 17, 80 });
		// Upright and 80 mm high, a bottom rail keeps its bottom face and a top rail its top face; the
		// cam measured from the moved face stays 37 mm from it.
		var q = new Player();
		Assert.DoesNotContain("Exception", q.Run(With("call Frame.EditFrameFG2", "click cubeOrigin", "click FB1", "set DropDirectionFG 1",
			"set DropCamLeftFG 1", "type infHeightFG 80", "click cubeOrigin", "click FT1", "call Hide.HideModul", "click cubeOrigin", "click FT2",
			"set DropDirectionFG 0", "set DropDirectionFG 1", "set DropCamLeftFG 0", "set DropCamLeftFG 1", "type infHeightFG 80", "dump cubeOrigin")));
		AssertPart(q, "FB1", "dump cubeOrigin", new float[] { 400, 40, 8.5f }, new float[] { 766, 80, 17 });
		Assert.Equal(43, Player.Pos(q.Line("camD15TL", "dump cubeOrigin"))[1]);
		AssertPart(q, "FT2", "dump cubeOrigin", new float[] { 400, 560, 373.5f }, new float[] { 766, 80, 17 });
		Assert.Equal(557, Player.Pos(q.Line("camD15BOL", "dump cubeOrigin"))[1]);
	}

	[Fact]
	public void MultiCamInAZoneFillsItsMiddleHeight()
	{
		var p = new Player();
		string output = p.Run(With("click Zone", "type infD5Number 3", "type infD5A 64", "type infD5Front 37", "type infD5Back 37",
			"call CreateCam.AddCamD5Zone", "dump infD5Y", "dump pnlEditZone"));
		Assert.DoesNotContain("Exception", output);
		Assert.StartsWith("283", Player.Text(p.Line("infD5Y", "dump infD5Y")));
		Assert.Contains(" off", p.Line("pnlEditZone", "dump pnlEditZone"));
		Assert.Contains("PanelLeft=VL", output);
		Assert.Contains("PanelRight=VR", output);
	}

	[Fact]
	public void JointMarkersWhereTwoBoardsMeet()
	{
		var p = new Player();
		string output = p.Run(With("click Zone", "call createCube.HM",
			"click cubeOrigin", "click HM", "call CreateCamT.AddCamT", "click VL", "call CreateCamT.AddCamT", "dump VL",
			"click HM", "call CamX.AddCamX", "click VR", "call CamX.AddCamX", "dump cubeOrigin"));
		Assert.DoesNotContain("Exception", output);
		// T: one yellow cube through the side, as high and deep as the shelf.
		AssertPart(p, "camT", "dump VL", new float[] { 8.5f, 300, 190 }, new float[] { 19, 17, 384 });
		// X: a blue half in the side and a yellow half in the shelf.
		string vr = After(p, "dump cubeOrigin").Split("  VR ")[1];
		Assert.Contains("camT tag=Cam layer=16 pos=(791.5, 300, 96.5) size=(19, 18, 197)", vr.Split('\n')[1]);
		Assert.Contains("color=RGBA(0.000, 0.000, 1.000", vr.Split('\n')[1]);
		Assert.Contains("camT tag=Cam layer=16 pos=(791.5, 300, 285.5) size=(18, 19, 197)", After(p, "dump cubeOrigin").Split("  HM ")[1]);
		// X picked side first: the same two halves, as deep as the shelf.
		var q = new Player();
		q.Run(With("click Zone", "call createCube.HM", "click cubeOrigin", "click VR", "call CamX.AddCamX", "click HM", "call CamX.AddCamX", "dump cubeOrigin"));
		Assert.Contains("camT tag=Cam layer=16 pos=(791.5, 300, 285.5) size=(19, 18, 197)", After(q, "dump cubeOrigin").Split("  VR ")[1].Split('\n')[1]);
		Assert.Contains("camT tag=Cam layer=16 pos=(791.5, 300, 96.5) size=(18, 19, 197)", After(q, "dump cubeOrigin").Split("  HM ")[1]);
	}

	[Fact]
	public void CamBodiesFlipToTheOtherFace()
	{
		var p = new Player();
		string output = p.Run(With("click FT", "call EditCam.ChangeFaceCam", "dump FT", "call EditCam.ChangeFaceCamBase", "dump FRAME-F"));
		Assert.DoesNotContain("Exception", output);
		Assert.Equal(new float[] { 51, 595, 37 }, Player.Pos(p.Line("camD15FL", "dump FT")));
		Assert.Equal(new float[] { 749, 595, 363 }, Player.Pos(p.Line("camD15BR", "dump FT")));
		Assert.Equal(new float[] { 51, 588, 37 }, Player.Pos(Regex.Match(After(p, "dump FRAME-F").Split("    FT ")[1], @"camD15FL [^\n]*").Value));
	}

	[Fact]
	public void CloneCamCopiesFittingsIntoThePiercedBoards()
	{
		var p = new Player();
		string output = p.Run("call Frame.FrameF1", "call Cam.CloneCam", "dump VL");
		Assert.DoesNotContain("Exception", output);
		string vl = After(p, "dump VL");
		// The dowels and pins of the top and bottom left ends, and the left back groove, now in VL.
		Assert.Contains("  camD10FL tag=Cam layer=16 pos=(13, 591.5, 37)", vl);
		Assert.Contains("  camChotBL tag=Cam layer=16 pos=(13, 8.5, 331)", vl);
		Assert.Contains("  camRanhLeft tag=Cam layer=16 pos=(13, 300, 385.5) size=(12, 586, 7)", vl);
		Assert.Equal(9, vl.Split('\n').Count(l => l.StartsWith("  cam")));
	}
}
