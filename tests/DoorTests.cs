// Express doors (DDDDD) on a picked zone, over a picked cabinet and in place of a picked door, and
// the door edits (DoorEdit, doorTop/Bottom/RightChange). The frame FrameF1 is 800 x 600 x 400 mm
// with 17 mm boards: its Zone is 766 x 566 x 382 mm, centred at (400, 300, 191), front at z 0.
public class DoorTests
{
	static readonly string[] Zone = { "call Frame.FrameF1", "click FRAME-F", "click Zone" };
	static readonly string[] Cabinet = { "call Frame.FrameF1", "click FRAME-F" };

	static Player Run(string[] start, params string[] commands)
	{
		var p = new Player();
		string output = p.Run(start.Concat(commands).ToArray());
		Assert.DoesNotContain("Exception", output);
		return p;
	}

	static void Box(Player p, string name, string after, float[] size, float[] pos)
	{
		string line = p.Line(name, after);
		Assert.Equal(size, Player.Size(line));
		Assert.Equal(pos, Player.Pos(line));
	}

	// The handle of the first door of that name after the command: the line after the door's.
	static float[] HandlePos(Player p, string door, string after)
	{
		string text = p.Output.Substring(p.Output.LastIndexOf("> " + after));
		var lines = text.Split('\n');
		int i = Array.FindIndex(lines, l => l.TrimStart().StartsWith(door + " "));
		Assert.Contains("HandleCube", lines[i + 1]);
		return Player.Pos(lines[i + 1]);
	}

	// ---- Express doors ----

	[Fact]
	public void BtnD1L_OnAZone_BuildsALeftHungDoorInsetInTheZone()
	{
		var p = Run(Zone, "call DDDDD.btnD1L", "dump Zone", "click D1L", "call DDDDD.btnD1R", "click D1R", "call DDDDD.btnD1L", "dump cubeOrigin");
		// 766 - 2 * 2 gap, centred in the zone; handle at the right edge.
		Box(p, "D1L", "dump Zone", new float[] { 762, 562, 17 }, new float[] { 400, 300, 8.5f });
		Assert.Equal(751, HandlePos(p, "D1L", "dump Zone")[0]);
		// In place of it a D1R (in a holder), then a D1L again: each takes the old one's box and
		// only the old door or its holder goes, the zone stays.
		Box(p, "D1L", "dump cubeOrigin", new float[] { 762, 562, 17 }, new float[] { 400, 300, 8.5f });
		Assert.Contains("  D1L ", TreeUnder(p, "Zone", "dump cubeOrigin"));
		Assert.DoesNotContain("D1R", p.Output.Substring(p.Output.LastIndexOf("> dump cubeOrigin")));
	}

	[Fact]
	public void BtnD1R_OverACabinet_CoversTheCarcassWithTheHandleLeft()
	{
		var p = Run(Cabinet, "call DDDDD.btnD1R", "dump Zone");
		Box(p, "D1R", "dump Zone", new float[] { 798, 598, 17 }, new float[] { 400, 300, -8.5f });
		Assert.Equal(31, HandlePos(p, "D1R", "dump Zone")[0]);
	}

	[Fact]
	public void BtnD1F_OverACabinet_IsAFlapThatTheDoorFieldsThenGrow()
	{
		var p = Run(Cabinet, "call DDDDD.btnD1F", "dump Zone", "type infDoorLeft 20", "click Handle", "call DoorEdit.DoorLeft 20", "type infDoorTop 10", "dump cubeOrigin");
		Box(p, "D1F", "dump Zone", new float[] { 798, 598, 17 }, new float[] { 400, 300, -8.6f });
		Assert.Equal(31, HandlePos(p, "D1F", "dump Zone")[1]);
		// Edited in place: it stays in the zone it covers (its GoParent).
		Box(p, "D1F", "dump cubeOrigin", new float[] { 818, 608, 17 }, new float[] { 390, 305, -8.6f });
		Assert.Contains("  D1F ", TreeUnder(p, "Zone", "dump cubeOrigin"));
	}

	[Fact]
	public void BtnD1V_InPlaceOfADoor_TakesTheOldDoorsBox()
	{
		var p = Run(Zone, "call DDDDD.btnD2", "click D2L", "call DDDDD.btnD1V", "dump Zone");
		Box(p, "D1V", "dump Zone", new float[] { 380, 562, 17 }, new float[] { 209, 300, 8.5f });
		Assert.DoesNotContain("  D2L ", p.Output.Substring(p.Output.LastIndexOf("> dump Zone")));
		Assert.Equal(new float[] { 209, 300, -10.5f }, HandlePos(p, "D1V", "dump Zone"));
	}

	[Fact]
	public void BtnD2_OnAZone_SplitsItIntoTwoLeavesWithHandlesInTheMiddle()
	{
		var p = Run(Zone, "call DDDDD.btnD2", "dump Zone", "click FRAME-F", "call Rotate.RotateLeft", "call UndoRedo.Undo", "dump D2L", "dump D2R");
		Box(p, "D2L", "dump Zone", new float[] { 380, 562, 17 }, new float[] { 209, 300, 8.5f });
		Box(p, "D2R", "dump Zone", new float[] { 380, 562, 17 }, new float[] { 591, 300, 8.5f });
		Assert.Equal(369, HandlePos(p, "D2L", "dump Zone")[0]);
		Assert.Equal(431, HandlePos(p, "D2R", "dump Zone")[0]);
		// Both leaves are MS101G, and an undo, which redraws them from their material name, keeps
		// them so; over a cabinet too.
		Assert.Contains("mat=MS101G", p.Line("D2L", "dump D2L"));
		Assert.Contains("mat=MS101G", p.Line("D2R", "dump D2R"));
		var c = Run(Cabinet, "call DDDDD.btnD2", "call Rotate.RotateLeft", "call UndoRedo.Undo", "dump D2L", "dump D2R");
		Assert.Contains("mat=MS101G", c.Line("D2L", "dump D2L"));
		Assert.Contains("mat=MS101G", c.Line("D2R", "dump D2R"));
	}

	[Fact]
	public void BtnD2F_OverACabinet_BuildsTwoFlapsWithBottomHandles()
	{
		var p = Run(Cabinet, "call DDDDD.btnD2F", "dump Zone");
		var lines = p.Output.Substring(p.Output.LastIndexOf("> dump Zone")).Split('\n').Where(l => l.TrimStart().StartsWith("D2F ")).ToArray();
		Assert.Equal(2, lines.Length);
		Assert.Equal(new float[] { 398, 598, 17 }, Player.Size(lines[0]));
		Assert.Equal(new float[] { 200.5f, 300, -8.6f }, Player.Pos(lines[0]));
		Assert.Equal(new float[] { 599.5f, 300, -8.6f }, Player.Pos(lines[1]));
	}

	[Fact]
	public void BtnD3L_OnAZone_BuildsThreeLeaves()
	{
		var p = Run(Zone, "call DDDDD.btnD3L", "dump Zone");
		Box(p, "D3L", "dump Zone", new float[] { 253.3f, 564, 17 }, new float[] { 145.2f, 300, 8.5f });
		Box(p, "D3M", "dump Zone", new float[] { 253.3f, 564, 17 }, new float[] { 400, 300, 8.5f });
		Box(p, "D3R", "dump Zone", new float[] { 253.3f, 564, 17 }, new float[] { 654.8f, 300, 8.5f });
		// D3L: the middle leaf opens with the left one (handle on its right).
		Assert.Equal(496.7f, HandlePos(p, "D3M", "dump Zone")[0]);
	}

	[Fact]
	public void BtnD3R_InPlaceOfADoor_SplitsItIntoThreeEqualLeaves()
	{
		var p = Run(Zone, "call DDDDD.btnD1V", "click D1V", "call DDDDD.btnD3R", "dump Zone");
		// The old door is 762 x 562: each leaf 762 / 3 - 2, all three 2 mm lower than the door.
		Box(p, "D3L", "dump Zone", new float[] { 252, 560, 17 }, new float[] { 146.5f, 300, 8.5f });
		Box(p, "D3M", "dump Zone", new float[] { 252, 560, 17 }, new float[] { 400, 300, 8.5f });
		Box(p, "D3R", "dump Zone", new float[] { 252, 560, 17 }, new float[] { 653.5f, 300, 8.5f });
		Assert.Equal(304, HandlePos(p, "D3M", "dump Zone")[0]);
		Assert.DoesNotContain("  D1V ", p.Output.Substring(p.Output.LastIndexOf("> dump Zone")));
	}

	[Fact]
	public void BtnD3F_OnAZone_BuildsThreeLeavesWithBottomHandles()
	{
		var p = Run(Zone, "call DDDDD.btnD3F", "dump Zone");
		Box(p, "D3L", "dump Zone", new float[] { 253.3f, 564, 17 }, new float[] { 145.2f, 300, 8.5f });
		Assert.Equal(new float[] { 145.2f, 48, -10.5f }, HandlePos(p, "D3L", "dump Zone"));
		Assert.Equal(new float[] { 654.8f, 48, -10.5f }, HandlePos(p, "D3R", "dump Zone"));
	}

	[Fact]
	public void BtnD4_OnlyOverACabinet_BuildsFourLeaves()
	{
		var p = Run(Zone, "call DDDDD.btnD4", "dump Zone", "click FRAME-F", "call DDDDD.btnD4", "dump cubeOrigin");
		// On a zone it builds nothing.
		Assert.DoesNotContain("D4", TreeUnder(p, "Zone", "dump Zone"));
		Box(p, "D4L", "dump cubeOrigin", new float[] { 198, 598, 17 }, new float[] { 100.5f, 300, -8.6f });
		Box(p, "D4M1", "dump cubeOrigin", new float[] { 198, 598, 17 }, new float[] { 300.5f, 300, -8.6f });
		Box(p, "D4M2", "dump cubeOrigin", new float[] { 198, 598, 17 }, new float[] { 499.5f, 300, -8.6f });
		Box(p, "D4R", "dump cubeOrigin", new float[] { 198, 598, 17 }, new float[] { 699.5f, 300, -8.6f });
	}

	[Fact]
	public void BtnD2V_OnAZone_StacksTwoDoors()
	{
		var p = Run(Zone, "call DDDDD.btnD2V", "dump Zone");
		Box(p, "D2B", "dump Zone", new float[] { 764, 281, 17 }, new float[] { 400, 159, 8.5f });
		Box(p, "D2T", "dump Zone", new float[] { 764, 281, 17 }, new float[] { 400, 441, 8.5f });
	}

	[Fact]
	public void BtnD3V_OverACabinet_StacksThreeDoors()
	{
		var p = Run(Cabinet, "call DDDDD.btnD3V", "dump Zone");
		Box(p, "D3B", "dump Zone", new float[] { 798, 198, 17 }, new float[] { 400, 100.5f, -8.6f });
		Box(p, "D3MV", "dump Zone", new float[] { 798, 198, 17 }, new float[] { 400, 300, -8.6f });
		Box(p, "D3T", "dump Zone", new float[] { 798, 198, 17 }, new float[] { 400, 499.5f, -8.6f });
	}

	[Fact]
	public void BtnD4V_InPlaceOfADoor_StacksFourDoorsOfItsWidth()
	{
		var p = Run(Zone, "call DDDDD.btnD1V", "click D1V", "call DDDDD.btnD4V", "dump Zone");
		Box(p, "D4B", "dump Zone", new float[] { 762, 138.5f, 17 }, new float[] { 400, 89.7f, 8.5f });
		Box(p, "D4M1V", "dump Zone", new float[] { 762, 138.5f, 17 }, new float[] { 400, 230.2f, 8.5f });
		Box(p, "D4M2V", "dump Zone", new float[] { 762, 138.5f, 17 }, new float[] { 400, 369.8f, 8.5f });
		Box(p, "D4T", "dump Zone", new float[] { 762, 138.5f, 17 }, new float[] { 400, 510.3f, 8.5f });
	}

	[Fact]
	public void AnExpressFrontPressedAgainReplacesTheNewDoor()
	{
		// After a replace the selection is a new door, not the removed one: pressed again, the
		// button works on that door (the removed one gave a 1000 mm cube at the origin), and a
		// stacked pair in place of a door is the only front built (no second pair over the cabinet).
		var p = Run(Zone, "call DDDDD.btnD1V", "click D1V", "call DDDDD.btnD1V", "call DDDDD.btnD1V", "dump Zone", "call DDDDD.btnD2V", "dump FRAME-F", "call DDDDD.btnD4V", "dump cubeOrigin");
		string once = p.Output.Substring(p.Output.LastIndexOf("> dump Zone"));
		once = once.Substring(0, once.IndexOf("\n> "));
		Assert.Single(once.Split('\n'), l => l.TrimStart().StartsWith("D1V "));
		Box(p, "D1V", "dump Zone", new float[] { 762, 562, 17 }, new float[] { 400, 300, 8.5f });
		string pair = p.Output.Substring(p.Output.LastIndexOf("> dump FRAME-F"));
		pair = pair.Substring(0, pair.IndexOf("\n> "));
		Assert.Single(pair.Split('\n'), l => l.TrimStart().StartsWith("D2B "));
		Assert.Single(pair.Split('\n'), l => l.TrimStart().StartsWith("D2T "));
		Box(p, "D2B", "dump FRAME-F", new float[] { 762, 279, 17 }, new float[] { 400, 160, 8.5f });
		Box(p, "D2T", "dump FRAME-F", new float[] { 762, 279, 17 }, new float[] { 400, 440, 8.5f });
		// Four stacked leaves in place of the top half; the bottom half stays.
		Box(p, "D2B", "dump cubeOrigin", new float[] { 762, 279, 17 }, new float[] { 400, 160, 8.5f });
		Assert.DoesNotContain("D2T", p.Output.Substring(p.Output.LastIndexOf("> dump cubeOrigin")));
		Assert.DoesNotContain("size=(1000", p.Output.Substring(p.Output.LastIndexOf("> dump cubeOrigin")));
	}

	// ---- Express doors on a holder (DoorBaseCreate) ----

	[Fact]
	public void DoorD1V_OnAZone_PutsOneDoorInAHiddenHolder()
	{
		var p = Run(Zone, "call DDDDD.DoorD1V", "dump cubeOrigin");
		string tree = TreeUnder(p, "D1V", "dump cubeOrigin");
		Assert.Contains("ParentModul", p.Line("D1V", "dump cubeOrigin"));
		Assert.Contains(" hidden", p.Line("D1V", "dump cubeOrigin"));
		var door = tree.Split('\n')[1];
		Assert.Equal(new float[] { 762, 562, 17 }, Player.Size(door));
		Assert.Equal(new float[] { 400, 300, 8.5f }, Player.Pos(door));
	}

	[Fact]
	public void DoorD2_InPlaceOfAHolderDoor_SplitsTheHolderInTwo()
	{
		var p = Run(Zone, "call DDDDD.DoorD1V", "click Handle", "call DDDDD.DoorD2", "dump cubeOrigin");
		// Each leaf is half the holder's 762 less 1 mm, centred on the zone (the holder's own left
		// offset is 0).
		Box(p, "D2L", "dump cubeOrigin", new float[] { 380, 562, 17 }, new float[] { 209, 300, 8.5f });
		Box(p, "D2R", "dump cubeOrigin", new float[] { 380, 562, 17 }, new float[] { 591, 300, 8.5f });
		Assert.Contains("  D2 tag=ParentModul", p.Output.Substring(p.Output.LastIndexOf("> dump cubeOrigin")));
		Assert.DoesNotContain("D1V", p.Output.Substring(p.Output.LastIndexOf("> dump cubeOrigin")));
	}

	[Fact]
	public void DoorD2V_OverACabinet_StacksTwoDoorsInAHolder()
	{
		var p = Run(Cabinet, "call DDDDD.DoorD2V", "dump cubeOrigin");
		Box(p, "D2T", "dump cubeOrigin", new float[] { 798, 298, 17 }, new float[] { 400, 450, -8.5f });
		Box(p, "D2B", "dump cubeOrigin", new float[] { 798, 298, 17 }, new float[] { 400, 150, -8.5f });
		Assert.Contains("  D2T ", TreeUnder(p, "D2V", "dump cubeOrigin"));
	}

	[Fact]
	public void DoorD1L_InPlaceOfAHolderDoor_TakesItsPlace()
	{
		var p = Run(Cabinet, "call DDDDD.DoorD1V", "click Handle", "call DDDDD.btnD1L", "dump cubeOrigin");
		string after = p.Output.Substring(p.Output.LastIndexOf("> dump cubeOrigin"));
		Assert.DoesNotContain("D1V", after);
		Box(p, "D1L", "dump cubeOrigin", new float[] { 798, 598, 17 }, new float[] { 400, 300, -8.5f });
		Assert.Contains("  D1L ", TreeUnder(p, "Zone", "dump cubeOrigin"));
		// A unit's leaf (its group stores no size) is replaced alone, at its own place and size.
		var unit = Run(new[] { "call Kitchen.KCB_D2", "click D2L", "call DDDDD.btnD1L", "dump Zone", "call Kitchen.KCB_D1L", "click D1L", "call DDDDD.btnD1R" }, "dump KCB-D1L");
		Box(unit, "D1L", "dump Zone", new float[] { 398, 698, 17 }, new float[] { 200, 450, -8.5f });
		Box(unit, "D2R", "dump Zone", new float[] { 398, 698, 17 }, new float[] { 600, 450, -8.5f });
		Box(unit, "D1R", "dump KCB-D1L", new float[] { 798, 698, 17 }, new float[] { 400, 450, -8.5f });
	}

	// ---- Door editing ----

	[Fact]
	public void DoorIn_MovesASingleDoorBackByItsThicknessAndOutAgain()
	{
		var p = Run(Zone, "call DDDDD.btnD1L", "click Handle", "set TogDoorIn true", "dump D1L", "set TogDoorIn false", "dump Zone");
		Assert.Equal(25.5f, Player.Pos(p.Line("D1L", "dump D1L"))[2]);
		Assert.Equal(8.5f, Player.Pos(p.Line("D1L", "dump Zone"))[2]);
	}

	[Fact]
	public void DoorIn_MovesBothLeavesOfThePairTogether()
	{
		// btnD2 leaves are built inset: turning the toggle on keeps them, off brings both out.
		var p = Run(Zone, "call DDDDD.btnD2", "click D2R", "set TogDoorIn true", "dump D2L", "set TogDoorIn false", "dump Zone");
		Assert.Equal(8.5f, Player.Pos(p.Line("D2L", "dump D2L"))[2]);
		Assert.Equal(-8.5f, Player.Pos(p.Line("D2L", "dump Zone"))[2]);
		Assert.Equal(-8.5f, Player.Pos(p.Line("D2R", "dump Zone"))[2]);
	}

	[Fact]
	public void DoorLeft_GrowsTheLeftEdgeAndKeepsARightHandle()
	{
		var p = Run(Zone, "call DDDDD.btnD1L", "type infDoorLeft 20", "click Handle", "call DoorEdit.DoorLeft 20", "dump Zone", "dump infDoorLeft");
		Box(p, "D1L", "dump Zone", new float[] { 782, 562, 17 }, new float[] { 390, 300, 8.5f });
		Assert.Equal(751, HandlePos(p, "D1L", "dump Zone")[0]);
		Assert.Equal("", Player.Text(p.Line("infDoorLeft", "dump infDoorLeft")));
	}

	[Fact]
	public void InfDoorLeft_WidensTheDoorsOfTheOpeningToTheLeft()
	{
		var p = Run(Zone, "call DDDDD.DoorD1V", "click Handle", "type infDoorLeft 10", "dump cubeOrigin");
		var door = TreeUnder(p, "D1V", "dump cubeOrigin").Split('\n')[1];
		Assert.Equal(new float[] { 772, 562, 17 }, Player.Size(door));
		Assert.Equal(new float[] { 395, 300, 8.5f }, Player.Pos(door));
	}

	// DoorEdit.DoorLeft/DoorRight/DoorTop/DoorBottom read the fields that infDoorLeft and the door*Change handlers own:
	// the text is typed while no door is picked (the handler leaves it), then the door is picked.
	[Fact]
	public void DoorRight_GrowsTheRightEdgeAndMovesACentredHandleHalfway()
	{
		var p = Run(Zone, "call DDDDD.DoorD2V", "type infDoorRight 10", "click D2T", "call DoorEdit.DoorRight 10", "dump D2V");
		Box(p, "D2T", "dump D2V", new float[] { 772, 280, 17 }, new float[] { 405, 441, 8.5f });
		Assert.Equal(405, HandlePos(p, "D2T", "dump D2V")[0]);
		// DoorEdit leaves the neighbour alone and the leaf in its holder.
		Box(p, "D2B", "dump D2V", new float[] { 762, 280, 17 }, new float[] { 400, 159, 8.5f });
	}

	[Fact]
	public void DoorTop_GrowsTheTopEdgeAndMovesASideHandleHalfway()
	{
		var p = Run(Zone, "call DDDDD.btnD1L", "type infDoorTop 10", "click Handle", "call DoorEdit.DoorTop 10", "dump Zone");
		Box(p, "D1L", "dump Zone", new float[] { 762, 572, 17 }, new float[] { 400, 305, 8.5f });
		Assert.Equal(new float[] { 751, 305, -10.5f }, HandlePos(p, "D1L", "dump Zone"));
		// A handle set to the top edge (CenterTop) goes up the full 10 mm.
		var t = Run(Zone, "call DDDDD.DoorD2V", "type infDoorTop 10", "click D2B", "set DropHandPos 7", "call DoorEdit.DoorTop 10", "dump D2V");
		Assert.Equal(169, HandlePos(t, "D2B", "dump D2V")[1]);
		// A U grip profile (15 mm above the top edge) goes up the full 10 mm too.
		var u = Run(Zone, "call DDDDD.DoorD2V", "type infDoorTop 10", "click D2B", "set DropHandType 2", "call DoorEdit.DoorTop 10", "dump D2V");
		Assert.Equal(294, HandlePos(u, "D2B", "dump D2V")[1]);
	}

	[Fact]
	public void DoorBottom_GrowsTheBottomEdgeAndMovesTheHandleDown()
	{
		var p = Run(Zone, "call DDDDD.DoorD2V", "type infDoorBottom 10", "click D2B", "call DoorEdit.DoorBottom 10", "dump D2V");
		Box(p, "D2B", "dump D2V", new float[] { 762, 290, 17 }, new float[] { 400, 154, 8.5f });
		Assert.Equal(154, HandlePos(p, "D2B", "dump D2V")[1]);
		// A handle set to the bottom edge goes down the full 10 mm; one set to the top edge stays.
		var b = Run(Zone, "call DDDDD.DoorD2V", "type infDoorBottom 10", "click D2B", "set DropHandPos 8", "call DoorEdit.DoorBottom 10", "dump D2V");
		Assert.Equal(149, HandlePos(b, "D2B", "dump D2V")[1]);
		var t = Run(Zone, "call DDDDD.DoorD2V", "type infDoorBottom 10", "click D2B", "set DropHandPos 7", "call DoorEdit.DoorBottom 10", "dump D2V");
		Assert.Equal(159, HandlePos(t, "D2B", "dump D2V")[1]);
		var u = Run(Zone, "call DDDDD.DoorD2V", "type infDoorBottom 10", "click D2B", "set DropHandType 2", "call DoorEdit.DoorBottom 10", "dump D2V");
		Assert.Equal(284, HandlePos(u, "D2B", "dump D2V")[1]);
	}

	[Fact]
	public void DoorTopBase_GrowsTheTopEdgeByTheGivenMillimetres()
	{
		var p = Run(Zone, "call DDDDD.DoorD1V", "click Handle", "call DoorEdit.DoorTopBase -62", "dump D1V");
		var door = TreeUnder(p, "D1V", "dump D1V").Split('\n')[1];
		Assert.Equal(new float[] { 762, 500, 17 }, Player.Size(door));
		Assert.Equal(new float[] { 400, 269, 8.5f }, Player.Pos(door));
		var t = Run(Zone, "call DDDDD.DoorD2V", "click D2B", "set DropHandPos 7", "call DoorEdit.DoorTopBase 10", "dump D2V");
		Assert.Equal(169, HandlePos(t, "D2B", "dump D2V")[1]);
		var u = Run(Zone, "call DDDDD.DoorD2V", "click D2B", "set DropHandType 2", "call DoorEdit.DoorTopBase 10", "dump D2V");
		Assert.Equal(294, HandlePos(u, "D2B", "dump D2V")[1]);
	}

	[Fact]
	public void Top_GrowsTheLeafAndShrinksTheOneAboveInsideTheirHolder()
	{
		var p = Run(Zone, "call DDDDD.DoorD2V", "click D2B", "type infDoorTop 20", "dump cubeOrigin", "click D2B", "dump infH");
		Box(p, "D2B", "dump cubeOrigin", new float[] { 762, 300, 17 }, new float[] { 400, 169, 8.5f });
		Box(p, "D2T", "dump cubeOrigin", new float[] { 762, 260, 17 }, new float[] { 400, 451, 8.5f });
		string holder = TreeUnder(p, "D2V", "dump cubeOrigin");
		Assert.Contains("  D2B ", holder);
		Assert.Contains("  D2T ", holder);
		// Picked again, the form shows the new height.
		Assert.Equal("300", Player.Text(p.Line("infH", "dump infH")));
	}

	[Fact]
	public void Bottom_GrowsTheLeafAndShrinksTheOneBelow()
	{
		var p = Run(Zone, "call DDDDD.DoorD2V", "click D2T", "type infDoorBottom 30", "dump D2V", "click D2T", "dump infH");
		Box(p, "D2T", "dump D2V", new float[] { 762, 310, 17 }, new float[] { 400, 426, 8.5f });
		Box(p, "D2B", "dump D2V", new float[] { 762, 250, 17 }, new float[] { 400, 144, 8.5f });
		Assert.Equal("310", Player.Text(p.Line("infH", "dump infH")));
	}

	[Fact]
	public void Right_GrowsTheLeafAndShrinksItsNeighbourWithTheirHandles()
	{
		var p = Run(Zone, "call DDDDD.DoorD2", "click D2L", "type infDoorRight 15", "dump D2", "click D2L", "dump infW");
		Box(p, "D2L", "dump D2", new float[] { 395, 562, 17 }, new float[] { 216.5f, 300, 8.5f });
		Box(p, "D2R", "dump D2", new float[] { 365, 562, 17 }, new float[] { 598.5f, 300, 8.5f });
		Assert.Equal(384, HandlePos(p, "D2L", "dump D2")[0]);
		Assert.Equal(446, HandlePos(p, "D2R", "dump D2")[0]);
		Assert.Equal("395", Player.Text(p.Line("infW", "dump infW")));
	}

	[Fact]
	public void Right_MovesACentredHandleOfTheShrunkNeighbourHalfway()
	{
		// A door in the left half of a divided opening grows 10 mm into the right half, whose two
		// stacked leaves (handles in their middle) each lose 10 mm on their left edge.
		var p = Run(Zone, "call createCube.VM", "click FRAME-F", "click Zone1", "call DDDDD.btnD1L", "click FRAME-F", "click Zone2", "call DDDDD.btnD2V",
			"click FRAME-F", "click D1L", "type infDoorRight 10", "dump VM");
		Box(p, "D2B", "dump VM", new float[] { 362.5f, 281, 17 }, new float[] { 600.8f, 159, 8.5f });
		Assert.Equal(600.8f, HandlePos(p, "D2B", "dump VM")[0]);
		Assert.Equal(600.8f, HandlePos(p, "D2T", "dump VM")[0]);
	}

	[Fact]
	public void ALeafEditedByTheFieldsCanStillBeReplacedThroughItsHolder()
	{
		// The edge handlers keep the leaves in their holder, so the holder still gives the
		// replacement its size and is what gets removed (the zone stays).
		var p = Run(Zone, "call DDDDD.DoorD2", "click D2L", "type infDoorRight 15", "click D2R", "click D2R", "call DDDDD.DoorD2V", "dump cubeOrigin");
		Box(p, "D2T", "dump cubeOrigin", new float[] { 762, 280, 17 }, new float[] { 400, 441, 8.5f });
		Box(p, "D2B", "dump cubeOrigin", new float[] { 762, 280, 17 }, new float[] { 400, 159, 8.5f });
		Assert.Contains("  Zone ", p.Output.Substring(p.Output.LastIndexOf("> dump cubeOrigin")));
		Assert.DoesNotContain("D2L", p.Output.Substring(p.Output.LastIndexOf("> dump cubeOrigin")));
	}

	[Fact]
	public void ZeroInTheEdgeFieldsChangesNothing()
	{
		var p = Run(Zone, "call DDDDD.DoorD2V", "click D2B", "type infDoorTop 0", "type infDoorRight 0", "dump cubeOrigin", "dump infDoorTop");
		Box(p, "D2B", "dump cubeOrigin", new float[] { 762, 280, 17 }, new float[] { 400, 159, 8.5f });
		Assert.Equal("0", Player.Text(p.Line("infDoorTop", "dump infDoorTop")));
	}

	// The lines of the object (first of that name after the command) and of everything under it.
	static string TreeUnder(Player p, string name, string after = null)
	{
		string text = after == null ? p.Output : p.Output.Substring(p.Output.LastIndexOf("> " + after));
		var lines = text.Split('\n');
		int i = Array.FindIndex(lines, l => l.TrimStart().StartsWith(name + " "));
		Assert.True(i >= 0, "no " + name);
		int indent = lines[i].Length - lines[i].TrimStart().Length;
		var tree = lines.Skip(i).TakeWhile((l, k) => k == 0 || (l.Length - l.TrimStart().Length > indent && !l.StartsWith(">")));
		return string.Join("\n", tree);
	}
}
