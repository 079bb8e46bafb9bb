using System.Text.RegularExpressions;

// Dividers and panels, resize, move, rename and size locks: each job run from the start through
// the player, as a user would, reading the sizes and positions (mm) that dump shows.
public class EditTests
{
	// A kitchen base unit without doors (800x700x570 on 100 mm legs, shelf HM at y 450 with
	// Zone1 below and Zone2 above), picked, with a VM divider splitting Zone1.
	static readonly string[] OpenUnitWithVM = { "call Kitchen.KCB_F", "click KCB-F", "click Zone1", "call createCube.VM", "click KCB-F" };
	// Two 2-door kitchen base units (x 0..800 and 800..1600) in a block, the block picked from the
	// front (over a door).
	static readonly string[] BlockOfDoorUnits = { "call Kitchen.KCB_D2", "click cubeOrigin", "call MAIN.Copy", "click 625 353", "call Block.BlockModul", "click 741 353", "call Block.BlockModul", "click 741 353" };

	static string[] With(string[] start, params string[] more) => start.Concat(more).ToArray();

	// Every dump line of that name (in scene order) after the last command that matches `after`.
	static string[] Lines(Player p, string name, string after)
	{
		string text = p.Output.Substring(p.Output.LastIndexOf("> " + after));
		return Regex.Matches(text, @"^\s*" + Regex.Escape(name) + @" [^\n]*", RegexOptions.Multiline).Select(m => m.Value.Trim()).ToArray();
	}

	[Fact]
	public void SplitZoneWithVMAndHM()
	{
		var p = new Player();
		p.Run(With(OpenUnitWithVM, "click Zone2", "call createCube.HM", "dump KCB-F"));
		Assert.Equal(new float[] { 400, 279.2f, 276 }, Player.Pos(p.Line("VM", "dump")));
		Assert.Equal(new float[] { 374.5f, 324.5f, 552 }, Player.Size(Lines(p, "Zone1", "dump")[1]));
		var hms = Lines(p, "HM", "dump");
		Assert.Equal(2, hms.Length);
		Assert.Equal(new float[] { 400, 620.8f, 276 }, Player.Pos(hms[1]));
		Assert.Contains("tag=Hide", Lines(p, "Zone2", "dump")[0]);
		Assert.Equal(new float[] { 766, 153.7f, 552 }, Player.Size(Lines(p, "Zone2", "dump").Last()));
	}

	[Fact]
	public void CamShelfInARefinishedUnitKeepsItsFinishWhenDeselected()
	{
		// Unit turned to ST6161, then a Cam3 shelf (Create_HMcam3) added and the unit let go.
		var p = new Player();
		p.Run("call Kitchen.KCB_F", "click KCB-F", "call MaterialClass.ST6161", "call MaterialClass.btn17",
			"click Zone1", "call createCube.Create_HMcam3", "click 5 5", "dump KCB-F");
		var hms = Lines(p, "HM", "dump KCB-F");
		Assert.Equal(2, hms.Length);
		Assert.All(hms, l => Assert.Contains("mat=ST6161H", l));
	}

	[Fact]
	public void ShelfSetbackAndCount()
	{
		var p = new Player();
		p.Run("call Kitchen.KCB_F", "click KCB-F", "click HM", "type infFrontHM 50", "dump HM", "type infNumberHM 3", "dump KCB-F");
		// 50 mm more in front, back face kept at 552.
		var hm = p.Line("HM", "dump HM");
		Assert.Equal(new float[] { 766, 17, 602 }, Player.Size(hm));
		Assert.Equal(251, Player.Pos(hm)[2]);
		var shelves = Lines(p, "HMmul", "dump KCB-F");
		Assert.Equal(new[] { 279.2f, 450, 620.8f }, shelves.Select(l => Player.Pos(l)[1]));
		Assert.Equal(4, Lines(p, "Zone1", "dump KCB-F").Count(l => l.Contains("size=(766, 153.7, 552)")));
		// Text that is no number changes nothing and leaves the turned unit turned.
		var q = new Player();
		Assert.DoesNotContain("Exception", q.Run(With(OpenUnitWithVM, "click VM", "call Rotate.RotateLeft",
			"type infFrontVM abc", "type infFrontHM", "type infNumberHM x", "dump VL")));
		Assert.Contains("rot=(0, 90, 0)", q.Line("VL", "dump VL"));
		// Picked after a zone elsewhere (the VM's left gap), every shelf still spans the shelf's own zone.
		var r = new Player();
		r.Run(With(OpenUnitWithVM, "click 600 330", "click HM", "type infNumberHM 2", "dump KCB-F"));
		Assert.Equal(new[] { 400f, 400f }, Lines(r, "HMmul", "dump KCB-F").Select(l => Player.Pos(l)[0]));
	}

	[Fact]
	public void MoveVMByDistanceRefitsTheDrawer()
	{
		var p = new Player();
		string output = p.Run(With(OpenUnitWithVM, "click VM/Zone1", "call Drawer.DrawerDR", "click KCB-F", "click VM/Zone2", "call Drawer.DrawerDR",
			"click KCB-F", "click VM", "type infDis 50", "dump VM"));
		Assert.DoesNotContain("Exception", output);
		Assert.Equal(450, Player.Pos(p.Line("VM", "dump"))[0]);
		Assert.Equal(424.5f, Player.Size(p.Line("Zone1", "dump"))[0]);
		Assert.Equal(324.5f, Player.Size(p.Line("Zone2", "dump"))[0]);
		// The drawer in Zone1 grows with it: sides, bottom and both ends (DRFB/DRFT).
		Assert.Equal(426.5f, Player.Pos(p.Line("DRVR", "dump"))[0]);
		Assert.Equal(397.5f, Player.Size(p.Line("BDR", "dump"))[0]);
		Assert.Equal(new float[] { 377.5f, 106, 17 }, Player.Size(p.Line("DRFB", "dump")));
		Assert.Equal(new float[] { 377.5f, 106, 17 }, Player.Size(p.Line("DRFT", "dump")));
		// The sides of the drawers on both sides of the divider keep their 17 mm.
		Assert.All(Lines(p, "DRVL", "dump").Concat(Lines(p, "DRVR", "dump")), l => Assert.Equal(17, Player.Size(l)[0]));
		// So do those of a TV unit's drawer beside the divider that a narrower width moves.
		p.Run("call Tivi.TCW_DR2H", "click TCW-DR2H/cubeOrigin/FT", "type infW 700", "dump TCW-DR2H");
		Assert.All(Lines(p, "DRVL", "dump").Concat(Lines(p, "DRVR", "dump")), l => Assert.Equal(17, Player.Size(l)[0]));
		// Their bottoms' front and back grooves shrink by 50 mm with them, 7.5 mm thick.
		Assert.All(Lines(p, "camRanhTopDR", "dump"), l => Assert.Equal(new float[] { 264.5f, 7.5f, 12 }, Player.Size(l)));
		// A drawer right of a TV unit's divider, in a second divider's Zone1: its side grooves follow its sides.
		var tv = new Player();
		tv.Run("call Tivi.TCW_FV2", "click TCW-FV2", "click VM/Zone2", "call createCube.VM", "click TCW-FV2", "click 640 335", "call Drawer.DrawerDR",
			"click TCW-FV2", "click VL", "type infW 900", "frame", "dump DR");
		Assert.Equal(new[] { 478f, 567.8f }, new[] { "camRanhLeftDR", "camRanhRightDR" }.Select(n => Player.Pos(tv.Line(n, "dump DR"))[0]));
		Assert.Equal(81.8f, Player.Size(tv.Line("camRanhTopDR", "dump DR"))[0]);

		// MoveVM: Zone2 gives up the width that Zone1 gains.
		var direct = new Player();
		direct.Run(With(OpenUnitWithVM, "click VM", "call infDischange.MoveVM 50", "dump VM"));
		Assert.Equal(new[] { 424.5f, 324.5f }, new[] { "Zone1", "Zone2" }.Select(z => Player.Size(direct.Line(z, "dump"))[0]));
	}

	[Fact]
	public void MoveHMAndDrawerByDistance()
	{
		var p = new Player();
		p.Run("call Kitchen.KCB_F", "click KCB-F", "click HM", "type infDis 40", "dump HM");
		Assert.Equal(490, Player.Pos(p.Line("HM", "dump HM"))[1]);
		Assert.Equal(364.5f, Player.Size(p.Line("Zone1", "dump HM"))[1]);
		Assert.Equal(284.5f, Player.Size(p.Line("Zone2", "dump HM"))[1]);

		var drawer = new Player();
		drawer.Run("call Kitchen.KCB_F", "click KCB-F", "click Zone1", "call Drawer.DrawerDR", "click KCB-F", "click DRFB", "type infDis 30", "dump DR", "call ShowPanel.Edit", "dump infDrDist");
		Assert.Equal(new float[] { 400, 220, 250 }, Player.Pos(drawer.Line("DR", "dump DR")));
		// The form shows the offset the move gave it.
		Assert.Equal(50, float.Parse(Player.Text(drawer.Line("infDrDist", "dump infDrDist")), System.Globalization.CultureInfo.InvariantCulture), 3);
	}

	[Fact]
	public void ZoneSizesAreStoredAfterADividerMove()
	{
		// The form shows the moved zone's new width, and a typed width works from it.
		var p = new Player();
		p.Run(With(OpenUnitWithVM, "click VM", "type infDis 50", "click KCB-F", "click VM/Zone1", "dump infW", "type infW 400", "dump VM"));
		Assert.Equal("424.5", Player.Text(p.Line("infW", "dump infW")));
		Assert.Equal(425.5f, Player.Pos(p.Line("VM", "dump VM"))[0]);
		Assert.Equal(400, Player.Size(p.Line("Zone1", "dump VM"))[0]);
	}

	[Fact]
	public void AddPanelsBesideAndOnTheFrame()
	{
		var p = new Player();
		// 580 360 is left of the frame's centre: the loose panel goes on its left side.
		p.Run("call Frame.FrameF1", "click 580 360", "call createCube.Create_PH",
			"click FRAME-F", "click VR", "call createCube.Create_P",
			"click FRAME-F", "click FT", "call ShowPanel.ShowPnlPHPV", "dump pnlPH", "call P.PH",
			"click FRAME-F", "click VR", "call ShowPanel.ShowPnlPHPV", "dump pnlPV", "call P.PFV", "type infFileName ph", "dump");
		Assert.DoesNotContain(" off", p.Line("pnlPH", "dump pnlPH"));
		Assert.DoesNotContain(" off", p.Line("pnlPV", "dump pnlPV"));
		var panels = Lines(p, "P", "dump").Where(l => l.Contains("tag=Modul")).ToArray();
		Assert.Equal(4, panels.Length);
		Assert.Equal(new float[] { -9, 300, 200 }, Player.Pos(panels[0]));
		Assert.Equal(new float[] { 18, 600, 400 }, Player.Size(panels[0]));
		Assert.Equal(new float[] { 809, 300, 200 }, Player.Pos(panels[1]));
		Assert.Equal(new float[] { 800, 17, 400 }, Player.Size(panels[2]));
		Assert.Equal(608.5f, Player.Pos(panels[2])[1]);
		Assert.Equal(new float[] { 50, 600, 17 }, Player.Size(panels[3]));
		Assert.Equal(new float[] { 825, 300, 8.5f }, Player.Pos(panels[3]));
		// Saved and opened again: the loose panel's board is back in its box.
		Assert.DoesNotContain("Exception", p.Run("call ShowPanel.OpenPanel", "call SaveLoad.btn1", "dump"));
		Assert.Equal(new float[] { -9, 300, 200 }, Player.Pos(Lines(p, "P", "dump").Where(l => l.Contains("tag=Modul")).First()));
	}

	[Fact]
	public void LoosePanelAfterADividerRecordsTheThicknessItIsBuiltWith()
	{
		// The 17 mm frame's divider sets the shared thickness; the loose panel is 17 thick and listed so.
		var p = new Player();
		p.Run("call Frame.FrameF1", "click FRAME-F", "click Zone", "call createCube.VM", "click 580 360", "call createCube.Create_PH", "dump P", "call CsvReadWrite.SaveCSV");
		Assert.Equal(17, Player.Size(Lines(p, "P", "dump P").Last())[0]);
		Assert.Contains(File.ReadAllLines(Path.Combine(p.DataPath, "Saved_Panel_data.csv")), r => r.Contains(",P,1,400,600,17,"));
	}

	[Fact]
	public void BuildUpBlocks()
	{
		var p = new Player();
		p.Run("call Frame.FrameF1", "click FRAME-F", "click VL", "call ShowPanel.ShowPnlPHPV", "call P.P34V", "dump BlockP34V",
			"click FRAME-F", "click FB", "call ShowPanel.ShowPnlPHPV", "call P.P34FullH", "dump BlockP34FullH");
		var v = Lines(p, "P", "dump BlockP34V").Where(l => l.Contains("tag=Modul")).ToArray();
		Assert.Equal(new[] { "(-25.5, 300, 200)", "(-8.5, 300, 30)", "(-8.5, 300, 370)" }, v.Take(3).Select(l => Regex.Match(l, @"pos=(\([^)]*\))").Groups[1].Value));
		Assert.Equal(new float[] { 17, 600, 60 }, Player.Size(v[1]));
		var h = Lines(p, "P", "dump BlockP34FullH").Where(l => l.Contains("tag=Modul")).ToArray();
		Assert.Equal(5, h.Length);
		Assert.Equal(new float[] { 400, -25.5f, 200 }, Player.Pos(h[0]));
		Assert.Equal(new float[] { 60, 17, 278 }, Player.Size(h[4]));
		Assert.Equal(770, Player.Pos(h[4])[0]);
	}

	[Fact]
	public void PGStripAtTheZoneTop()
	{
		var p = new Player();
		p.Run("call Kitchen.KCB_F", "click KCB-F", "click Zone2", "call ShowPanel.ShowPnlPHPV", "dump Zone2");
		var pg = p.Line("PG", "dump");
		Assert.Equal(new float[] { 766, 60, 17 }, Player.Size(pg));
		Assert.Equal(new float[] { 400, 753, 8.5f }, Player.Pos(pg));
	}

	[Fact]
	public void WidthOfModuleDoorAndZone()
	{
		var p = new Player();
		p.Run("call Kitchen.KCB_D2", "click KCB-D2", "type infW 1000", "dump KCB-D2");
		Assert.Equal(new float[] { 1000, 700, 570 }, Player.Size(p.Line("cubeOrigin", "dump")));
		Assert.Equal(991.5f, Player.Pos(p.Line("VR", "dump"))[0]);
		Assert.Equal(966, Player.Size(p.Line("HM", "dump"))[0]);
		Assert.Equal(new float[] { 498, 750 }, new[] { Player.Size(p.Line("D2R", "dump"))[0], Player.Pos(p.Line("D2R", "dump"))[0] });

		var door = new Player();
		door.Run("call Kitchen.KCB_D2", "click KCB-D2", "click D2L", "type infW 300", "dump D2H", "click KCB-D2", "click D2R", "dump infW", "type infW 400", "dump KCB-D2");
		Assert.Equal(new float[] { 300, 151 }, new[] { Player.Size(door.Line("D2L", "dump D2H"))[0], Player.Pos(door.Line("D2L", "dump D2H"))[0] });
		Assert.Equal(new float[] { 496, 551 }, new[] { Player.Size(door.Line("D2R", "dump D2H"))[0], Player.Pos(door.Line("D2R", "dump D2H"))[0] });
		// A second edit, on the other door, starts from its stored width.
		Assert.Equal("496", Player.Text(door.Line("infW", "dump infW")));
		Assert.Equal(new float[] { 400, 599 }, new[] { Player.Size(door.Line("D2R", "dump KCB-D2"))[0], Player.Pos(door.Line("D2R", "dump KCB-D2"))[0] });
		Assert.Equal(396, Player.Size(door.Line("D2L", "dump KCB-D2"))[0]);
		// Two rows of doors: only the door beside it in its own row gives way.
		var rows = new Player();
		rows.Run("call Kitchen.KCB_F", "click KCB-F", "click Zone1", "call Door.btnD2", "click KCB-F", "click Zone2", "call Door.btnD2",
			"click KCB-F", "click KCB-F/cubeOrigin/HM/Zone1/D2H/D2L", "type infW 300", "dump KCB-F");
		Assert.Equal(new float[] { 460, 380 }, Lines(rows, "D2R", "dump KCB-F").Select(d => Player.Size(d)[0]).ToArray());

		var zone = new Player();
		string output = zone.Run(With(OpenUnitWithVM, "click VM/Zone1", "type infW 300", "frame", "dump VM"));
		Assert.DoesNotContain("Exception", output);
		Assert.Equal(325.5f, Player.Pos(zone.Line("VM", "dump"))[0]);
		Assert.Equal(449, Player.Size(zone.Line("Zone2", "dump"))[0]);

		// A TV unit split by VM2 with Zone1 locked: Zone2 takes the whole 400 mm.
		var locked = new Player();
		locked.Run("call Tivi.TCW_FV2", "click TCW-FV2", "click Zone1", "set TogFixW true", "click VL", "type infW 1200", "dump VM");
		Assert.Equal(new[] { 374.5f, 774.5f }, new[] { "Zone1", "Zone2" }.Select(z => Player.Size(locked.Line(z, "dump"))[0]));

		var block = new Player();
		block.Run(With(BlockOfDoorUnits, "type infW 2000", "dump"));
		Assert.Equal(new float[] { 1000, 1000 }, Lines(block, "cubeOrigin", "dump").Select(u => Player.Size(u)[0]).ToArray());
		Assert.Equal(new float[] { 498, 498, 498, 498 }, Lines(block, "D2L", "dump").Concat(Lines(block, "D2R", "dump")).Select(d => Player.Size(d)[0]).ToArray());
	}

	[Fact]
	public void HeightOfModuleDoorAndZone()
	{
		var p = new Player();
		p.Run("call Kitchen.KCB_D2", "click KCB-D2", "type infH 900", "dump KCB-D2");
		Assert.Equal(new float[] { 800, 900, 570 }, Player.Size(p.Line("cubeOrigin", "dump")));
		Assert.Equal(970, Player.Pos(p.Line("FT1", "dump"))[1]);
		Assert.Equal(550, Player.Pos(p.Line("HM", "dump"))[1]);
		Assert.Equal(898, Player.Size(p.Line("D2L", "dump"))[1]);
		// The shelf's multi-cam set is drawn again once: 3 × 4 shelf pins, not one set per side.
		Assert.Equal(12, new[] { "camD5FL", "camD5FR", "camD5BL", "camD5BR" }.Sum(n => Lines(p, n, "dump").Length));

		// The door keeps its top and its handle is drawn again on it, in its middle.
		var door = new Player();
		door.Run("call Kitchen.KCB_D2", "click KCB-D2", "click D2L", "type infH 500", "frame", "dump D2L", "dump D2R");
		var d2l = door.Line("D2L", "dump D2L");
		Assert.Equal(new float[] { 200, 549, -8.5f }, Player.Pos(d2l));
		Assert.Equal(500, Player.Size(d2l)[1]);
		Assert.Equal(549, Player.Pos(door.Line("HandleCube", "dump D2L"))[1]);
		Assert.Equal(698, Player.Size(door.Line("D2R", "dump D2R"))[1]);
		// The older entry (infHchange.changeH): handles set to the top (7, CenterTop) or bottom (8,
		// CenterBottom) edge go with that edge, on the picked leaf and on the one it shrinks.
		string[] leaves = { "call Frame.FrameF1", "click FRAME-F", "click Zone", "call DDDDD.DoorD2V", "click D2T", "set DropHandPos 8", "click D2B", "set DropHandPos 7" };
		var up = new Player();
		up.Run(With(leaves, "call infHchange.changeH 300", "dump D2B", "dump D2T"));
		Assert.Equal(179, Player.Pos(up.Line("HandleCube", "dump D2B"))[1]);
		Assert.Equal(461, Player.Pos(up.Line("HandleCube", "dump D2T"))[1]);
		var down = new Player();
		down.Run(With(leaves, "click D2T", "call infHchange.changeH 300", "dump D2B", "dump D2T"));
		Assert.Equal(139, Player.Pos(down.Line("HandleCube", "dump D2B"))[1]);
		Assert.Equal(421, Player.Pos(down.Line("HandleCube", "dump D2T"))[1]);

		var zone = new Player();
		zone.Run("call Kitchen.KCB_F", "click KCB-F", "click Zone1", "type infH 400", "dump HM");
		Assert.Equal(525.5f, Player.Pos(zone.Line("HM", "dump"))[1]);
		Assert.Equal(400, Player.Size(zone.Line("Zone1", "dump"))[1]);
		Assert.Equal(249, Player.Size(zone.Line("Zone2", "dump"))[1]);

		var block = new Player();
		block.Run(With(BlockOfDoorUnits, "type infH 1000", "dump"));
		Assert.Equal(new float[] { 1000, 1000 }, Lines(block, "cubeOrigin", "dump").Select(u => Player.Size(u)[1]).ToArray());
		Assert.Equal(new float[] { 998, 998, 998, 998 }, Lines(block, "D2L", "dump").Concat(Lines(block, "D2R", "dump")).Select(d => Player.Size(d)[1]).ToArray());

		// A carcass with top rails instead of a top board keeps its parts and takes the height.
		var rails = new Player();
		string output = rails.Run("call Frame.FrameFG2", "click cubeOrigin", "type infH 700", "dump FG2");
		Assert.DoesNotContain("player:", output);
		Assert.Equal(new float[] { 800, 700, 400 }, Player.Size(rails.Line("cubeOrigin", "dump")));
	}

	[Fact]
	public void DepthOfModuleWithDividers()
	{
		var p = new Player();
		p.Run(With(OpenUnitWithVM, "type infD 400", "dump KCB-F"));
		Assert.Equal(new float[] { 800, 700, 400 }, Player.Size(p.Line("cubeOrigin", "dump")));
		Assert.Equal(384, Player.Pos(p.Line("BA", "dump"))[2]);
		Assert.Equal(new float[] { 17, 324.5f, 382 }, Player.Size(p.Line("VM", "dump")));
		Assert.Equal(191, Player.Pos(p.Line("HM", "dump"))[2]);
		Assert.Equal(350, Player.Pos(p.Line("Foot3", "dump"))[2]);

		// A turned unit with a drawer option keeps its turn and its place, and the drawer fronts their size.
		var turned = new Player();
		turned.Run("call Kitchen.KCB_F", "click KCB-F", "click KCB-F/cubeOrigin/HM/Zone1", "call Option.OP_DR2", "click KCB-F",
			"call Rotate.RotateLeft", "click KCB-F", "type infD 500", "dump KCB-F");
		Assert.Contains("rot=(0, 90, 0)", turned.Line("cubeOrigin", "dump KCB-F"));
		Assert.Equal(new float[] { 500, 700, 800 }, Player.Size(turned.Line("cubeOrigin", "dump KCB-F")));
		Assert.Equal(new float[] { 400, 450, 285 }, Player.Pos(turned.Line("cubeOrigin", "dump KCB-F")));
		Assert.Equal(new float[] { 17, 160.3f, 664 }, Player.Size(turned.Line("D2VT", "dump KCB-F")));
	}

	[Fact]
	public void MoveModuleDividerAndDrawer()
	{
		var p = new Player();
		string output = p.Run(With(OpenUnitWithVM, "click VL", "type infX 100", "type infZ 40", "dump cubeOrigin",
			"click VM/Zone1", "call DDDDD.btnD1F", "click KCB-F", "click VM/Zone2", "call DDDDD.btnD1F", "click KCB-F",
			"click VM", "type infX 50", "frame", "dump VM",
			"click HM", "type infY 30", "dump HM"));
		// The VM move hands the work to an infXchange added to the divider; its Start leaves infX alone.
		Assert.DoesNotContain("Exception", output);
		Assert.Equal(new float[] { 500, 450, 325 }, Player.Pos(p.Line("cubeOrigin", "dump cubeOrigin")));
		Assert.Equal(550, Player.Pos(p.Line("VM", "dump VM"))[0]);
		Assert.Equal(424.5f, Player.Size(p.Line("Zone1", "dump VM"))[0]);
		// A door in each of the divider's zones changes once, with its zone.
		Assert.Equal(new[] { 420.5f, 320.5f }, Lines(p, "D1F", "dump VM").Select(l => Player.Size(l)[0]));
		Assert.Equal(480, Player.Pos(p.Line("HM", "dump HM"))[1]);
		Assert.Equal(354.5f, Player.Size(p.Line("Zone1", "dump HM"))[1]);

		var drawer = new Player();
		drawer.Run("call Kitchen.KCB_F", "click KCB-F", "click Zone1", "call Drawer.DrawerDR", "click KCB-F", "click DRFB", "type infY 30", "dump DR");
		Assert.Equal(220, Player.Pos(drawer.Line("DR", "dump"))[1]);
		Assert.Equal(182.7f, Player.Pos(drawer.Line("BDR", "dump"))[1]);
		// A drawer in each of a divider's zones keeps its 17 mm sides when the divider moves.
		var drawers = new Player();
		drawers.Run(With(OpenUnitWithVM, "click VM/Zone1", "call Drawer.DrawerDRB", "click KCB-F", "click VM/Zone2", "call Drawer.DrawerDRB",
			"click KCB-F", "click VM", "type infX 50", "frame", "dump VM"));
		Assert.Equal(new[] { 17f, 17f }, Lines(drawers, "DRVL", "dump VM").Select(l => Player.Size(l)[0]));
		Assert.Equal(new[] { 17f, 17f }, Lines(drawers, "DRVR", "dump VM").Select(l => Player.Size(l)[0]));
		// Their bottoms' front and back grooves change with them: 10 mm short of each side, 7.5 mm thick.
		Assert.Equal(new[] { new[] { 364.5f, 7.5f, 12 }, new[] { 264.5f, 7.5f, 12 } }, Lines(drawers, "camRanhTopDR", "dump VM").Select(Player.Size));
		// A drawer right of the moved divider, in another divider's Zone1, keeps its side grooves on its sides.
		var beside = new Player();
		beside.Run(With(OpenUnitWithVM, "click VM/Zone2", "call createCube.VM", "click KCB-F", "click 640 328", "call Drawer.DrawerDR",
			"click KCB-F", "click VM", "type infX 50", "frame", "dump DR"));
		Assert.Equal(new[] { 478f, 567.8f }, new[] { "camRanhLeftDR", "camRanhRightDR" }.Select(n => Player.Pos(beside.Line(n, "dump DR"))[0]));
		Assert.Equal(81.8f, Player.Size(beside.Line("camRanhTopDR", "dump DR"))[0]);
	}

	[Fact]
	public void RenameAndFindByAssemblyNumber()
	{
		// Parts carry assembly numbers only from a design file: the saved unit's left side and
		// shelf are given number 7 in the file, which is then opened.
		var p = new Player();
		p.Run("call Kitchen.KCB_F", "type infFileName k");
		string file = Path.Combine(p.DataPath, "k.mf");
		AppContext.SetSwitch("System.Runtime.Serialization.EnableUnsafeBinaryFormatterSerialization", true);
#pragma warning disable SYSLIB0011
		var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
		List<Modul> design;
		using (var s = File.OpenRead(file)) design = (List<Modul>)formatter.Deserialize(s);
		foreach (var m in design.Where(m => m.modul_modulName == "VL" || m.modul_modulName == "HM")) m.modul_panelAssembleStt = "7";
		using (var s = File.Create(file)) formatter.Serialize(s, design);
#pragma warning restore SYSLIB0011
		p.Run("call ShowPanel.OpenPanel", "call SaveLoad.btn1", "type infName 7", "dump KCB-F", "click KCB-F", "type infName K1", "dump KCB-F");
		// Nothing selected: the parts numbered 7 turn red, the others get MAIN.mat.
		Assert.Contains("color=RGBA(1.000, 0.000, 0.000, 1.000)", p.Line("VL", "type infName 7"));
		Assert.Contains("color=RGBA(1.000, 0.000, 0.000, 1.000)", p.Line("HM", "type infName 7"));
		Assert.EndsWith("mat=trans", p.Line("VR", "type infName 7"));
		Assert.StartsWith("K1 tag=Modul layer=9", p.Line("K1", "type infName K1"));
	}

	[Fact]
	public void ZoneHeightLockHoldsOnModuleResize()
	{
		var p = new Player();
		p.Run("call Kitchen.KCB_F", "click KCB-F", "click Zone1", "set TogFixH true", "click VL", "type infH 900", "dump HM");
		Assert.Equal(450, Player.Pos(p.Line("HM", "dump"))[1]);
		Assert.Equal(324.5f, Player.Size(p.Line("Zone1", "dump"))[1]);
		Assert.Equal(524.5f, Player.Size(p.Line("Zone2", "dump"))[1]);
	}

	[Fact]
	public void ModuleWidthLockIsKeptOnTheModule()
	{
		// The toggle follows the pick: off for a zone, on again for the locked module. Unit A (x 0
		// to 800) is locked and put in a block with its copy B (800 to 1600, picked at screen 741
		// 353); the block typed 2000 wide keeps A and gives B the rest.
		var p = new Player();
		p.Run("call Kitchen.KCB_F", "click KCB-F", "call MAIN.Copy", "click KCB-F", "set TogFixModulW true", "click Zone1", "dump TogFixModulW", "click VL", "dump TogFixModulW",
			"call Block.BlockModul", "click 741 353", "call Block.BlockModul", "click 741 353", "type infW 2000", "dump");
		Assert.Contains("isOn=False", p.Line("TogFixModulW", "click Zone1"));
		Assert.Contains("isOn=True", p.Line("TogFixModulW", "click VL"));
		var units = Lines(p, "cubeOrigin", "dump");
		Assert.Equal(new float[] { 800, 400 }, new[] { Player.Size(units[0])[0], Player.Pos(units[0])[0] });
		Assert.Equal(new float[] { 1200, 1400 }, new[] { Player.Size(units[1])[0], Player.Pos(units[1])[0] });
	}
}
