using System.Text.RegularExpressions;

// Blocks, stretch, snap and dimensions, rotate, copy/delete/new/exit, undo, hide, views and
// camera, walls and floor, and the panels and forms, run from the start through the player.
// The main camera looks along +z from (0.5, 0.5) with an orthographic size of 2.5 on a
// 1280 x 720 screen: 144 pixels a metre, world (x, y) at screen (640 + (x - 0.5) * 144,
// 360 + (y - 0.5) * 144).
public class SceneTests
{
	// An open 800 mm kitchen unit A (x 0..800) and its copy B (x 800..1600), B selected.
	const string TwoUnits = "call Kitchen.KCB_F\nclick cubeOrigin\ncall MAIN.Copy";
	// Clicks: A and B at their middles (y 450: the shelf of an open unit), A's and B's left
	// sides (x 8.5 and 808.5 mm, y 597: the side board).
	const string ClickA = "click 625 353", ClickB = "click 741 353";
	const string ClickSideA = "click 569.2 374", ClickSideB = "click 684.4 374";
	const string BlockAB = TwoUnits + "\n" + ClickA + "\ncall Block.BlockModul\n" + ClickB + "\ncall Block.BlockModul\n" + ClickB;

	static string[] Lines(string commands) => commands.Split('\n');
	static string[] With(string first, params string[] more) => Lines(first).Concat(more).ToArray();

	// The output of the last (or first) command `after`, up to the next command.
	static string Of(Player p, string after, bool first = false)
	{
		string command = "> " + after + "\n";
		string text = p.Output.Substring((first ? p.Output.IndexOf(command) : p.Output.LastIndexOf(command)) + 2);
		int next = text.IndexOf("\n> ");
		return next < 0 ? text : text.Substring(0, next);
	}

	// The first line of that text for an object of that name.
	static string Line(string text, string name) =>
		Regex.Match(text, @"^\s*" + Regex.Escape(name) + @" [^\n]*", RegexOptions.Multiline).Value.Trim();

	// The dump lines of that command whose object name matches the pattern.
	static List<string> All(Player p, string pattern, string after)
	{
		string text = Of(p, after);
		return Regex.Matches(text, @"^\s*" + pattern + @" [^\n]*", RegexOptions.Multiline).Select(m => m.Value.Trim()).ToList();
	}

	[Fact]
	public void BlockModulGroupsTwoUnitsInABlockFittedAroundThem()
	{
		var p = new Player();
		p.Run(With(BlockAB, "dump"));
		var block = All(p, @"Block-?\d+", "dump");
		Assert.Single(block);
		Assert.Equal(new float[] { 800, 450, 285 }, Player.Pos(block[0]));
		Assert.Equal(new float[] { 1600, 700, 570 }, Player.Size(block[0]));
		Assert.Equal(2, Regex.Matches(p.Output, @"^  KCB-F ", RegexOptions.Multiline).Count);
	}

	[Fact]
	public void UnBlockModulFreesTheUnitsAndTheNextPickShowsAUnit()
	{
		var p = new Player();
		string output = p.Run(With(BlockAB, "call Block.UnBlockModul", ClickSideB, "dump"));
		Assert.DoesNotContain("at MAIN.Select", output);
		Assert.Empty(All(p, @"Block-?\d+", "dump"));
		Assert.Equal(2, Regex.Matches(p.Output, @"^KCB-F ", RegexOptions.Multiline).Count);
		Assert.Equal("800", Player.Text(p.Line("infW", "dump")));
	}

	[Fact]
	public void EditBlockModeDetachesTheUnitsAndPutsThemBack()
	{
		var p = new Player();
		p.Run(With(BlockAB, "call Block.EditBlockMode", "dump", ClickSideA, "type infW 1000", "call Block.EditBlockMode", "frame", "dump"));
		Assert.Equal(2, Regex.Matches(Of(p, "dump", true), @"^KCB-F ", RegexOptions.Multiline).Count);
		Assert.Equal(2, Regex.Matches(Of(p, "dump"), @"^  KCB-F ", RegexOptions.Multiline).Count);
		// The width typed on A in edit mode pushes B on; both keep their sizes back in the block.
		Assert.Equal(new float[] { 1000, 600 }, All(p, "cubeOrigin", "dump").Select(u => Player.Size(u)[0]).ToArray());
	}

	[Fact]
	public void EditBlockModeReleasesOneUnitWithUnBlockModul()
	{
		var p = new Player();
		p.Run(With(BlockAB, "call Block.EditBlockMode", ClickB, "call Block.UnBlockModul", ClickSideA, "call Block.EditBlockMode", ClickSideA, "dump"));
		string last = Of(p, "dump");
		Assert.Single(Regex.Matches(last, @"^  KCB-F ", RegexOptions.Multiline));
		Assert.Single(Regex.Matches(last, @"^KCB-F ", RegexOptions.Multiline));
		// Picking the block refits it around the unit it still holds.
		Assert.Equal(new float[] { 800, 700, 570 }, Player.Size(All(p, @"Block-?\d+", "dump")[0]));

		// Added back while edit mode is still on, the unit joins the block and both keep their sizes.
		var again = new Player();
		again.Run(With(BlockAB, "call Block.EditBlockMode", ClickB, "call Block.UnBlockModul", ClickSideA, "call Block.BlockModul",
			ClickSideB, "call Block.BlockModul", ClickSideA, "call Block.EditBlockMode", ClickSideA, "dump"));
		Assert.Equal(2, Regex.Matches(Of(again, "dump"), @"^  KCB-F ", RegexOptions.Multiline).Count);
		Assert.Equal(new float[] { 800, 800 }, All(again, "cubeOrigin", "dump").Select(u => Player.Size(u)[0]).ToArray());
		Assert.Equal(new float[] { 1600, 700, 570 }, Player.Size(All(again, @"Block-?\d+", "dump")[0]));
	}

	[Fact]
	public void BlockWidthIsSharedByItsUnits()
	{
		var p = new Player();
		// The block is picked twice more over A's lower zone (the second click reaches the zone): only
		// the block is resized.
		p.Run(With(BlockAB, "click Zone1", "click Zone1", "type infW 2000", "dump"));
		var units = All(p, "cubeOrigin", "dump");
		Assert.Equal(new float[] { 1000, 700, 570 }, Player.Size(units[0]));
		Assert.Equal(new float[] { 1500, 450, 285 }, Player.Pos(units[1]));
		Assert.Equal(new float[] { 2000, 700, 570 }, Player.Size(All(p, @"Block-?\d+", "dump")[0]));
	}

	[Fact]
	public void BlockHeightAndDepthAreGivenToEachUnit()
	{
		var p = new Player();
		p.Run(With(BlockAB, "type infH 1000", "type infD 400", "dump"));
		var units = All(p, "cubeOrigin", "dump");
		Assert.All(units, u => Assert.Equal(new float[] { 800, 1000, 400 }, Player.Size(u)));
		Assert.Equal(new float[] { 800, 600, 285 }, Player.Pos(All(p, @"Block-?\d+", "dump")[0]));
	}

	[Fact]
	public void StretchRightTakesTheUnitToTheOtherUnitsRightEdge()
	{
		var p = new Player();
		p.Run(With(TwoUnits, "click 625 374", "call Stretch.StretchOnOff", "call Stretch.Right", "click 741 374", "call Stretch.Right", "dump"));
		Assert.DoesNotContain(" off", p.Line("pnlStretch", "dump"));
		var a = All(p, "cubeOrigin", "dump")[0];
		Assert.Equal(new float[] { 800, 450, 285 }, Player.Pos(a));
		Assert.Equal(new float[] { 1600, 700, 570 }, Player.Size(a));

		// A's left edge to B's right edge: A widened to 1600, B raised and moved to x 500..1300;
		// A keeps its right edge and now spans 1300..1600.
		var left = new Player();
		left.Run(With(TwoUnits, "click 741 374", "type infY 800", "type infX -300", "click 625 374", "type infW 1600", "click 625 374",
			"call Stretch.StretchOnOff", "call Stretch.Left", "click 641.2 489.2", "call Stretch.Right", "dump"));
		a = All(left, "cubeOrigin", "dump")[0];
		Assert.Equal(new float[] { 1450, 300 }, new[] { Player.Pos(a)[0], Player.Size(a)[0] });
	}

	[Fact]
	public void StretchBottomTakesTheUnitsBottomUpToTheRaisedUnit()
	{
		var p = new Player();
		// B raised by 500 mm (y 600..1300); A's bottom goes up to 600, its top stays at 800.
		p.Run(With(TwoUnits, ClickSideB, "type infY 500", ClickSideA, "call Stretch.StretchOnOff", "call Stretch.Bottom", "click 684.4 432", "call Stretch.Bottom", "dump"));
		var a = All(p, "cubeOrigin", "dump")[0];
		Assert.Equal(new float[] { 400, 700, 285 }, Player.Pos(a));
		Assert.Equal(new float[] { 800, 200, 570 }, Player.Size(a));
	}

	[Fact]
	public void StretchTopOfADividerOnFirstUse()
	{
		var p = new Player();
		// A divider in the lower zone (324.5 mm high), stretched up to the carcass's inner top.
		string output = p.Run("call Kitchen.KCB_F", "click cubeOrigin", "click 625 328", "call createCube.VM", "click 625 328",
			"call Stretch.Top", "click 625 400", "call Stretch.Top", "dump VM");
		Assert.DoesNotContain("at Stretch.Top", output);
		Assert.Equal(new float[] { 17, 666, 552 }, Player.Size(p.Line("VM", "dump VM")));
		Assert.Equal(new float[] { 400, 450, 276 }, Player.Pos(p.Line("VM", "dump VM")));
	}

	[Fact]
	public void PickingAUnitMarksItsEightCorners()
	{
		var p = new Player();
		p.Run(With(TwoUnits, ClickA, "dump cubeOrigin"));
		var marks = All(p, "OsnapPoint", "dump cubeOrigin");
		Assert.Equal(8, marks.Count);
		var corners = marks.Select(m => string.Join(",", Player.Pos(m).Select(v => v + 0f))).ToList();
		Assert.Contains("0,100,0", corners);
		Assert.Contains("800,800,570", corners);
		Assert.All(marks, m => Assert.Contains("size=(200, 200, 200)", m));
		Assert.All(marks, m => Assert.Contains("color=RGBA(1.000, 0.922, 0.016", m));
	}

	[Fact]
	public void OsnapMovesTheUnitCornerOntoTheOtherUnitsCorner()
	{
		var p = new Player();
		// A's corner (0, 100, 0), then B's corner (1600, 100, 0): A moves 1600 mm along x.
		p.Run(With(TwoUnits, ClickA, "click 568 302.4", ClickB, "click 798.4 302.4", "dump"));
		var units = All(p, "cubeOrigin", "dump");
		Assert.Equal(new float[] { 2000, 450, 285 }, Player.Pos(units[0]));
		Assert.Equal(new float[] { 1200, 450, 285 }, Player.Pos(units[1]));
	}

	[Fact]
	public void OsnapFaceOfAWallStretchesItToTheUnitsCorner()
	{
		var p = new Player();
		// The wall (x -1000..1000) is picked, then its right face marker, the unit, and the unit's
		// top right front corner at x 800: the wall keeps its left end and ends at 800.
		p.Run("call Kitchen.KCB_F", "call Wall.CreateWall", "click 496 360", "dump Wall", "click 712 360", "click 625 374", "click 683.2 403.2", "dump P");
		Assert.Equal(6, All(p, "OsnapPointFace", "dump Wall").Count);
		Assert.Contains("color=RGBA(1.000, 0.000, 0.000", All(p, "OsnapPointFace", "dump Wall")[0]);
		var wall = p.Line("P", "dump P");
		Assert.Equal(new float[] { -100, 500, 1000 }, Player.Pos(wall));
		Assert.Equal(new float[] { 1800, 1000, 100 }, Player.Size(wall));
	}

	[Fact]
	public void OsnapCornerButtonsMoveTheUnitOntoTheOtherUnitsCorner()
	{
		var p = new Player();
		// Corner buttons (osnapP1..P8, a button's call each): A's (0, 100, 0), then B's (1600, 100, 0).
		p.Run(With(TwoUnits, ClickA, "call Osnap.osnapP1", ClickB, "call Osnap.osnapP4", "dump"));
		Assert.Equal(new float[] { 2000, 450, 285 }, Player.Pos(All(p, "cubeOrigin", "dump")[0]));
		Assert.DoesNotContain("Dim ", p.Output);
	}

	[Fact]
	public void DimensionBetweenTwoCornersShowsTheirDistance()
	{
		var p = new Player();
		p.Run(With(TwoUnits, "call MAIN.DrawDimON", "dump txtStatus", ClickA, "call Osnap.osnapP1", ClickB, "call Osnap.osnapP4", "dump Dim"));
		Assert.Equal("Dim ON", Player.Text(p.Line("txtStatus", "dump txtStatus")));
		Assert.Contains("mat=DimMat", p.Line("dimLine", "dump Dim"));
		var label = p.Line("dimtext1", "dump Dim");
		Assert.Equal(1600, float.Parse(Player.Text(label), System.Globalization.CultureInfo.InvariantCulture), 2);
		Assert.Equal(new float[] { 800, 250, 0 }, Player.Pos(label).Select(v => v + 0f).ToArray());
	}

	[Fact]
	public void DimensionLabelIsDraggedAndDeleted()
	{
		var p = new Player();
		// An x dimension slides up: 100 pixels of 720 are 2 * 100 / 720 m.
		p.Run(With(TwoUnits, "call MAIN.DrawDimON", ClickA, "call Osnap.osnapP1", ClickB, "call Osnap.osnapP4",
			"click dimtext1", "drag 0 700 300 700 400", "dump Dim", "call MAIN.Delete", "frame", "dump"));
		Assert.Equal(new float[] { 800, 527.8f, 0 }, Player.Pos(p.Line("dimtext1", "dump Dim")).Select(v => v + 0f).ToArray());
		Assert.DoesNotContain("dimtext1", Of(p, "dump"));
	}

	[Fact]
	public void RotateTurnsTheUnitByQuarterTurnsAndBack()
	{
		var p = new Player();
		p.Run("call Kitchen.KCB_D2", "click cubeOrigin", "call Rotate.RotateLeft", "dump cubeOrigin",
			"call Rotate.RotateRight", "call Rotate.RotateRight", "dump cubeOrigin", "call Rotate.RotateNomal", "dump KCB-D2");
		string turned = Of(p, "dump cubeOrigin", true);
		Assert.Contains("rot=(0, 90, 0)", Line(turned, "cubeOrigin"));
		Assert.Equal(new float[] { 570, 700, 800 }, Player.Size(Line(turned, "cubeOrigin")));
		Assert.Equal(new float[] { 400, 450, 676.5f }, Player.Pos(Line(turned, "VL")));
		Assert.Contains("rot=(0, 270, 0)", Line(Of(p, "dump cubeOrigin"), "cubeOrigin"));
		var back = p.Line("cubeOrigin", "dump KCB-D2");
		Assert.DoesNotContain("rot=", back);
		Assert.Equal(new float[] { 800, 700, 570 }, Player.Size(back));

		// A unit of a block: the block turns, and turns back whole, each unit in its old place.
		var b = new Player();
		b.Run(With(BlockAB, "call Rotate.RotateLeft", "call Rotate.RotateNomal", "dump"));
		var units = All(b, "cubeOrigin", "dump");
		Assert.All(units, u => Assert.DoesNotContain("rot=", u));
		Assert.Equal(new float[] { 400, 450, 285 }, Player.Pos(units[0]));
		Assert.Equal(new float[] { 1200, 450, 285 }, Player.Pos(units[1]));
	}

	[Fact]
	public void CopyPutsTheUnitOneWidthAlongX()
	{
		var p = new Player();
		p.Run("call Kitchen.KCB_D2", "click cubeOrigin", "call MAIN.Copy", "dump");
		Assert.Contains("Save stackUndo Done", Of(p, "call MAIN.Copy"));
		var units = All(p, "cubeOrigin", "dump");
		Assert.Equal(2, units.Count);
		Assert.Equal(new float[] { 1200, 450, 285 }, Player.Pos(units[1]));
		Assert.Equal(new float[] { 800, 700, 570 }, Player.Size(units[1]));
		Assert.Equal(new float[] { 1000, 450, -8.5f }, Player.Pos(All(p, "D2L", "dump")[1]));
	}

	[Fact]
	public void CopyOfABlockGoesOneBlockWidthAlongX()
	{
		var p = new Player();
		p.Run(With(BlockAB, "call MAIN.Copy", "dump"));
		var blocks = All(p, @"Block-?\d+", "dump");
		Assert.Equal(2, blocks.Count);
		Assert.Equal(new float[] { 2400, 450, 285 }, Player.Pos(blocks[1]));
		Assert.Equal(new float[] { 2000, 2800 }, All(p, "cubeOrigin", "dump").Skip(2).Select(u => Player.Pos(u)[0]).ToArray());
	}

	[Fact]
	public void DeleteRemovesTheBackThenTheUnit()
	{
		var p = new Player();
		// The first pick inside the open unit reaches its back BA, the next one its left side VL.
		p.Run("call Kitchen.KCB_F", "click 625 374", "call MAIN.Delete", "frame", "dump KCB-F", ClickSideA, "call MAIN.Delete", "frame", "dump");
		string noBack = Of(p, "dump KCB-F");
		Assert.DoesNotContain(" BA ", noBack);
		Assert.Contains(" VL ", noBack);
		Assert.DoesNotContain("KCB-F", Of(p, "dump"));
	}

	[Fact]
	public void DeleteRemovesOneDoorOfAPair()
	{
		var p = new Player();
		p.Run("call Kitchen.KCB_D2", "click 596.8 353", "call MAIN.Delete", "frame", "dump D2H");
		Assert.DoesNotContain("D2L", Of(p, "dump D2H"));
		Assert.Equal(new float[] { 600, 450, -8.5f }, Player.Pos(p.Line("D2R", "dump D2H")));
	}

	[Fact]
	public void DeleteRemovesTheBlockWithItsUnits()
	{
		var p = new Player();
		p.Run(With(BlockAB, "call MAIN.Delete", "frame", "dump"));
		Assert.Empty(All(p, @"Block-?\d+", "dump"));
		Assert.Empty(All(p, "cubeOrigin", "dump"));
	}

	[Fact]
	public void NewClearsTheDesignAndKeepsTheSceneBase()
	{
		var p = new Player();
		p.Run(With(TwoUnits, "call ShowPanel.New", "frame", "dump", "call Kitchen.KCB_F", "dump"));
		string cleared = Of(p, "dump", true);
		Assert.DoesNotContain("KCB-F", cleared);
		Assert.Contains("Main Camera", cleared);
		Assert.Contains("NativeBridge", cleared);
		Assert.Equal("File name", Player.Text(Line(cleared, "txtStatus1")));
		// Nothing is selected any more: the next unit is a new one, not a replacement.
		Assert.Single(All(p, "cubeOrigin", "dump"));
		Assert.Equal(new float[] { 400, 450, 285 }, Player.Pos(All(p, "cubeOrigin", "dump")[0]));

		// A door picked before New: the next unit's door is built on that unit.
		var door = new Player();
		door.Run("call Kitchen.KCB_D2", "click D2L", "call ShowPanel.New", "call Kitchen.KCW_D1L", "dump KCW-D1L");
		Assert.Equal(new float[] { 200, 1800, 231.5f }, Player.Pos(door.Line("D1L", "dump")));
		Assert.Equal(new float[] { 398, 798, 17 }, Player.Size(door.Line("D1L", "dump")));
	}

	[Fact]
	public void ExitQuitsTheApplication()
	{
		var p = new Player();
		Assert.Contains("Application.Quit", p.Run("call MAIN.Exit"));
	}

	[Fact]
	public void UndoTakesBackACopy()
	{
		var p = new Player();
		p.Run("call Kitchen.KCB_D2", "click cubeOrigin", "call MAIN.Copy", "call UndoRedo.Undo", "frame", "dump");
		var unit = Assert.Single(All(p, "cubeOrigin", "dump"));
		Assert.Equal(new float[] { 400, 450, 285 }, Player.Pos(unit));
		Assert.Equal(new float[] { 398, 698, 17 }, Player.Size(Line(Of(p, "dump"), "D2R")));
	}

	[Fact]
	public void UndoTakesBackAResize()
	{
		var p = new Player();
		p.Run("call Kitchen.KCB_F", ClickSideA, "type infW 1000", "dump cubeOrigin", "call UndoRedo.Undo", "frame", "dump");
		Assert.Equal(new float[] { 1000, 700, 570 }, Player.Size(p.Line("cubeOrigin", "dump cubeOrigin")));
		Assert.Equal(new float[] { 800, 700, 570 }, Player.Size(p.Line("cubeOrigin", "dump")));
		Assert.Equal(new float[] { 766, 17, 552 }, Player.Size(p.Line("HM", "dump")));
	}

	[Fact]
	public void UndoBringsBackADeletedUnitThatCanBePicked()
	{
		var p = new Player();
		p.Run("call Kitchen.KCB_F", ClickSideA, "call MAIN.Delete", "frame", "dump", "call UndoRedo.Undo", "frame", ClickSideA, "dump");
		Assert.DoesNotContain("KCB-F tag", Of(p, "dump", true));
		Assert.Equal(new float[] { 800, 700, 570 }, Player.Size(p.Line("cubeOrigin", "dump")));
		Assert.Equal("800", Player.Text(p.Line("infW", "dump")));
	}

	[Fact]
	public void HideModulHidesThePickedDoorAndUnHideModulShowsIt()
	{
		var p = new Player();
		p.Run("call Kitchen.KCB_D2", "click 596.8 353", "call Hide.HideModul", "dump D2H", "call Hide.UnHideModul", "dump D2L");
		string hidden = Of(p, "dump D2H");
		Assert.Contains("D2L tag=Invisible layer=12", Line(hidden, "D2L"));
		Assert.Contains(" hidden", Line(hidden, "D2L"));
		Assert.Contains(" hidden", Line(hidden, "Handle"));
		Assert.DoesNotContain(" hidden", Line(hidden, "D2R"));
		var shown = p.Line("D2L", "dump D2L");
		Assert.Contains("D2L tag=Door layer=8", shown);
		Assert.DoesNotContain(" hidden", shown);
	}

	[Fact]
	public void HideModulHidesTheBackButItsGrooves()
	{
		var p = new Player();
		p.Run("call Kitchen.KCB_F", "click 625 374", "call Hide.HideModul", "dump BA", "call Hide.UnHideModul", "dump cubeOrigin");
		string hidden = Of(p, "dump BA");
		Assert.Contains("BA tag=Invisible layer=12", Line(hidden, "BA"));
		Assert.Contains(" hidden", Line(hidden, "BA"));
		Assert.DoesNotContain(" hidden", Line(hidden, "camRanhLeft"));
		var shown = p.Line("BA", "dump cubeOrigin");
		Assert.Contains("BA tag=Modul layer=8", shown);
		Assert.DoesNotContain(" hidden", shown);
		// A new drawer is the selected panel (no frame picked): hidden and shown again.
		p.Run("call Kitchen.KCB_F", "click KCB-F", "click Zone1", "call Drawer.DrawerDR", "call Hide.HideModul", "call Hide.UnHideModul", "dump DR");
		var drawer = p.Line("DRVL", "dump DR");
		Assert.Contains("DRVL tag=Drawer layer=8", drawer);
		Assert.DoesNotContain(" hidden", drawer);
		// One of several shelves made by the shelf count is shelf-tagged again.
		p.Run("call Kitchen.KCB_F", "click KCB-F", "click HM", "type infNumberHM 3", "click HMmul", "call Hide.HideModul", "call Hide.UnHideModul", "dump HM_Multi");
		Assert.DoesNotContain("Invisible", Of(p, "dump HM_Multi"));
	}

	[Fact]
	public void HideSectionHidesSectionPartsAndUnHideSectionShowsThem()
	{
		var p = new Player();
		// Nothing in src builds section parts (they come from loaded files): a unit named SecL
		// through the name field stands for one.
		p.Run("call Kitchen.KCB_F", ClickSideA, "type infName SecL", "call Hide.HideSection", "dump SecL", "call Hide.UnHideSection", "dump SecL");
		Assert.StartsWith("SecL tag=Invisible layer=12", Line(Of(p, "dump SecL", true), "SecL"));
		var shown = p.Line("SecL", "dump SecL");
		Assert.StartsWith("SecL tag=Modul layer=8", shown);
		Assert.DoesNotContain(" hidden", shown);
	}

	[Fact]
	public void TopViewAndFrontViewPlaceTheCamera()
	{
		var p = new Player();
		p.Run("call View.TopView", "dump \"Main Camera\"", "dump btnRotateCam", "call View.FrontView", "dump \"Main Camera\"");
		var top = Line(Of(p, "dump \"Main Camera\"", true), "Main Camera");
		Assert.Equal(new float[] { 500, 3000, 500 }, Player.Pos(top));
		Assert.Contains("rot=(90, 0, 0)", top);
		Assert.Equal("Rotate", Player.Text(p.Line("btnRotateCam")));
		var front = p.Line("Main Camera", "call View.FrontView");
		Assert.Equal(new float[] { 500, 500, -3000 }, Player.Pos(front));
		Assert.DoesNotContain("rot=", front);
	}

	[Fact]
	public void LeftDragOrbitsTheCameraAboutThePickedUnit()
	{
		var p = new Player();
		// 100 pixels to the left, in 5 frames of 0.02 s, each turning by its move since the frame
		// before: 2 degrees about the unit's centre (400, 450, 285). A click held still afterwards
		// ends the orbit, so it picks again.
		p.Run("call Kitchen.KCB_F", ClickSideA, "drag 0 640 100 540 100", "dump \"Main Camera\"", "drag 0 625 353 625 353", "dump infW");
		var cam = p.Line("Main Camera", "dump \"Main Camera\"");
		Assert.Equal(new float[] { 614.6f, 500, -2994.5f }, Player.Pos(cam));
		Assert.Contains("rot=(0, 358, 0)", cam);
		Assert.Equal("766", Player.Text(p.Line("infW", "dump infW")));
	}

	[Fact]
	public void MiddleDragPansTheCamera()
	{
		var p = new Player();
		// 100 pixels of 1280 to the right move the camera 2 * 100 / 1280 m to the left.
		p.Run("drag 2 640 360 740 360", "dump \"Main Camera\"");
		Assert.Equal(new float[] { 343.8f, 500, -3000 }, Player.Pos(p.Line("Main Camera", "dump")));
	}

	[Fact]
	public void ZoomClickAndWheelSetTheOrthographicSize()
	{
		var p = new Player();
		// The corner markers are 0.15 of the orthographic size: 1 after ZoomClickCameraOrtho,
		// then 1 - 0.5 * (0.005 + 0.5) after the wheel.
		p.Run("call Kitchen.KCB_F", "call ZoomPanPC.ZoomClickCameraOrtho", "click cubeOrigin", "dump OsnapPoint", "wheel 0.5", "click cubeOrigin", "dump OsnapPoint");
		Assert.Equal(new float[] { 150, 150, 150 }, Player.Size(Line(Of(p, "dump OsnapPoint", true), "OsnapPoint")));
		Assert.Equal(new float[] { 112.1f, 112.1f, 112.1f }, Player.Size(p.Line("OsnapPoint", "dump OsnapPoint")));
	}

	[Fact]
	public void WallsAreBuiltByBothButtons()
	{
		var p = new Player();
		p.Run("call Wall.CreateWall", "call createCube.CreateWall", "dump", "click 496 360", "dump infD");
		var walls = All(p, "cubeOrigin", "dump");
		Assert.Equal(2, walls.Count);
		Assert.All(walls, w => Assert.Equal(new float[] { 0, 500, 1000 }, Player.Pos(w)));
		Assert.All(walls, w => Assert.Equal(new float[] { 2000, 1000, 100 }, Player.Size(w)));
		Assert.All(All(p, "P", "dump"), w => Assert.Contains("mat=MS101G", w));
		Assert.Equal("100", Player.Text(p.Line("infD", "dump infD")));
	}

	[Fact]
	public void FloorIsBuiltAndIsNotRotated()
	{
		var p = new Player();
		p.Run("call Wall.CreateFloor", "click 712 280.8", "call Rotate.RotateLeft", "dump Wall");
		var floor = p.Line("cubeOrigin", "dump Wall");
		Assert.Equal(new float[] { 1000, -50, 1000 }, Player.Pos(floor));
		Assert.Equal(new float[] { 2000, 100, 2000 }, Player.Size(floor));
		Assert.DoesNotContain("rot=", floor);
		Assert.Contains("mat=MS101G", p.Line("P", "dump Wall"));
	}

	static bool Shown(string text, string panel) => !Line(text, panel).Contains(" off");

	[Fact]
	public void MenusAndPickersShowTheirPanels()
	{
		var p = new Player();
		p.Run("call ShowPanel.MenuPanel", "call ShowPanel.Add", "call ShowPanel.selectLibrary", "call ShowPanel.KitchenPanel",
			"call ShowPanel.DoorPanel", "call ShowPanel.DrawerPanel", "call ShowPanel.btnShowPnlBlock", "call ShowPanel.btnShowPnlView",
			"call ShowPanel.ShowPnlWall", "call ShowPanel.SectionPanel", "call ShowPanel.ShowPnlOption", "dump Canvas", "call ShowPanel.MenuPanel", "dump pnlMenu");
		string ui = Of(p, "dump Canvas");
		foreach (var on in new[] { "pnlMenu", "pnlKitchen", "pnlDrawer", "pnlView", "pnlWall", "pnlSection", "pnlOption" })
			Assert.True(Shown(ui, on), on);
		foreach (var off in new[] { "pnlPrice", "pnlCube", "pnlSelect", "pnlSelectLibrary", "pnlDoor", "pnlBlock" })
			Assert.False(Shown(ui, off), off);
		Assert.Contains(" off", p.Line("pnlMenu", "dump pnlMenu"));
	}

	[Fact]
	public void DrawTogglesTheDrawPanel()
	{
		var p = new Player();
		p.Run("call ShowPanel.Draw", "dump pnlDraw", "call ShowPanel.Draw", "frame", "dump pnlDraw");
		Assert.DoesNotContain(" off", Line(Of(p, "dump pnlDraw", true), "pnlDraw"));
		Assert.Contains(" off", Line(Of(p, "dump pnlDraw"), "pnlDraw"));
	}

	[Fact]
	public void EditFillsTheDoorFormAndItsHandleAndHingeForms()
	{
		var p = new Player();
		p.Run("call Kitchen.KCB_D2", "click 596.8 353", "call ShowPanel.Edit", "dump Canvas", "call ShowPanel.pnlDoorEditHand", "frame", "dump Canvas",
			"call ShowPanel.pnlDoorEditHingle", "dump pnlDoorEditHingle");
		string form = Of(p, "dump Canvas", true);
		Assert.True(Shown(form, "pnlDoorEdit"));
		Assert.Equal(new[] { "398", "698", "17" }, new[] { "infW", "infH", "infD" }.Select(f => Player.Text(Line(form, f))));
		Assert.Contains("value=1", Line(form, "DropDoorType"));
		Assert.Contains("value=1", Line(form, "DropHandType"));
		string hand = Of(p, "dump Canvas");
		Assert.True(Shown(hand, "pnlDoorEditHand"));
		Assert.False(Shown(hand, "pnlDoorEdit"));
		// The 128 mm handle in the middle of the right edge, upright.
		Assert.Contains("value=6", Line(hand, "DropHandPos"));
		Assert.Contains("value=1", Line(hand, "DropHandRot"));
		Assert.Contains("value=2", Line(hand, "DropHandLen"));
		Assert.DoesNotContain(" off", p.Line("pnlDoorEditHingle", "dump pnlDoorEditHingle"));
	}

	[Fact]
	public void HandleFormShowsA224mmHandle()
	{
		var p = new Player();
		p.Run("call Kitchen.KCB_D2", "click KCB-D2", "click D2L", "set DropHandLen 5", "click D2R", "call ShowPanel.Edit", "call ShowPanel.pnlDoorEditHand",
			"dump DropHandLen", "click D2L", "call ShowPanel.Edit", "call ShowPanel.pnlDoorEditHand", "dump DropHandLen");
		Assert.Contains("value=2", p.Line("DropHandLen", "click D2R"));
		Assert.Contains("value=5", p.Line("DropHandLen", "click D2L"));
	}

	[Fact]
	public void FrameEditPanelOpensAgainAfterADeselect()
	{
		var p = new Player();
		p.Run("call Kitchen.KCB_D2", "click KCB-D2", "call ShowPanel.FrameEditPanel", "click 50 50", "dump pnlFrame", "call ShowPanel.FrameEditPanel", "dump pnlFrame");
		Assert.Contains(" off", p.Line("pnlFrame", "click 50 50"));
		Assert.DoesNotContain(" off", p.Line("pnlFrame", "call ShowPanel.FrameEditPanel"));
	}

	[Fact]
	public void EditFillsTheSideAndShelfForms()
	{
		var p = new Player();
		p.Run("call Kitchen.KCB_F", ClickSideA, "call ShowPanel.Edit", "dump Canvas", ClickA, "call ShowPanel.Edit", "frame", "dump Canvas");
		string side = Of(p, "dump Canvas", true);
		Assert.True(Shown(side, "pnlEditVL"));
		Assert.Equal(new[] { "17", "700", "570", "0" }, new[] { "infW", "infH", "infD", "infLeftFront" }.Select(f => Player.Text(Line(side, f))));
		string shelf = Of(p, "dump Canvas");
		Assert.True(Shown(shelf, "pnlEditHM"));
		Assert.Equal(new[] { "766", "17", "552", "0" }, new[] { "infW", "infH", "infD", "infFrontHM" }.Select(f => Player.Text(Line(shelf, f))));
		// The shelf's multi-cam joints are the fifth entry.
		Assert.Contains("value=4", Line(shelf, "DropCamLeftHM"));
		Assert.Contains("value=4", Line(shelf, "DropCamRightHM"));
	}

	[Fact]
	public void EditFillsTheDrawerForm()
	{
		var p = new Player();
		// A drawer in the lower space; showing its 500 mm depth runs the depth list's own handler.
		string output = p.Run("call Kitchen.KCB_F", "click cubeOrigin", "click 625 328", "call Drawer.DrawerDR", "call ShowPanel.Edit", "dump Canvas", "dump DR");
		string form = Of(p, "dump Canvas");
		Assert.True(Shown(form, "pnlEditDrawer"));
		Assert.Equal("20", Player.Text(Line(form, "infDrDist")));
		Assert.Equal("7.5", Player.Text(Line(form, "infDrBack")));
		Assert.Equal(106, float.Parse(Player.Text(Line(form, "infDrHeight")), System.Globalization.CultureInfo.InvariantCulture), 3);
		Assert.Contains("value=6", Line(form, "dropDrDepth"));
		Assert.Equal(new float[] { 753, 106, 500 }, Player.Size(p.Line("DR", "dump DR")));
	}
}
