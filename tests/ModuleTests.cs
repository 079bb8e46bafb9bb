using System.Text.RegularExpressions;

// Modules (kitchen, wardrobe, TV, carcasses), doors, drawers, drawer units and handles, built as a
// user clicks them; sizes and positions in mm as the dump shows them.
public class ModuleTests
{
	// What the run printed from the last command that matches `after` up to the next command that
	// is not a dump.
	static string Part(Player p, string after)
	{
		int from = p.Output.LastIndexOf("> " + after), to = from;
		do to = p.Output.IndexOf("\n> ", to + 1); while (to >= 0 && p.Output.Substring(to + 3).StartsWith("dump"));
		return to < 0 ? p.Output.Substring(from) : p.Output.Substring(from, to - from);
	}

	// Every dump line, in that part, of objects whose name matches `name` (a pattern).
	static string[] All(Player p, string name, string after) =>
		Regex.Matches(Part(p, after), @"^\s*(" + name + @") [^\n]*", RegexOptions.Multiline).Select(m => m.Value.Trim()).ToArray();

	static void Box(string line, float[] size, float[] pos = null)
	{
		Assert.Equal(size, Player.Size(line));
		if (pos != null) Assert.Equal(pos, Player.Pos(line));
	}

	[Fact]
	public void KitchenUnitsAreBuiltAndReplaceTheSelectedModule()
	{
		var p = new Player();
		p.Run("call Kitchen.KCB_D2", "call Kitchen.KCW_D1L", "dump KCB-D2", "dump KCW-D1L",
			"click KCB-D2", "call Kitchen.KCW_F", "dump KCW-F", "dump KCB-D2");
		Box(p.Line("cubeOrigin", "call Kitchen.KCW_D1L"), new float[] { 800, 700, 570 }, new float[] { 400, 450, 285 });
		Box(p.Line("Foot1", "call Kitchen.KCW_D1L"), new float[] { 50, 100, 50 });
		Box(p.Line("HM", "call Kitchen.KCW_D1L"), new float[] { 766, 17, 552 }, new float[] { 400, 450, 276 });
		Box(p.Line("D2R", "call Kitchen.KCW_D1L"), new float[] { 398, 698, 17 }, new float[] { 600, 450, -8.5f });
		Box(p.Line("cubeOrigin", "dump KCW-D1L"), new float[] { 400, 800, 330 }, new float[] { 200, 1800, 405 });
		Box(p.Line("D1L", "dump KCW-D1L"), new float[] { 398, 798, 17 });
		// The wall unit took the base unit's size and place, and the base unit is gone.
		Box(p.Line("cubeOrigin", "dump KCW-F"), new float[] { 800, 700, 570 }, new float[] { 400, 450, 285 });
		Assert.Contains("player: no object KCB-D2", p.Output);
	}

	[Fact]
	public void KitchenDrawerUnitIsNamedForItsButtonAndHasItsDrawerAndFront()
	{
		var p = new Player();
		string output = p.Run("call Kitchen.KCB_DR1", "call Kitchen.KCB_D1L", "dump KCB-D1L", "dump KCB-DR1");
		Assert.DoesNotContain("Exception", output);
		Box(p.Line("HM", "dump KCB-DR1"), new float[] { 766, 17, 552 }, new float[] { 400, 341.5f, 276 });
		Box(p.Line("DRB", "dump KCB-DR1"), new float[] { 740, 106, 450 }, new float[] { 400, 190, 225 });
		Box(p.Line("D1V", "dump KCB-DR1"), new float[] { 798, 250, 17 }, new float[] { 400, 226, -8.5f });
		// The next unit gets a door of its own; the drawer unit's front is left as it was.
		Box(p.Line("D1L", "dump KCB-D1L"), new float[] { 798, 698, 17 }, new float[] { 400, 450, -8.5f });
	}

	[Fact]
	public void WardrobeUnitsAreBuiltAndReplaceTheSelectedModuleKeepingItsBack()
	{
		var p = new Player();
		p.Run("call Wardrobe.WCB_D2", "call Wardrobe.WCW_D1R", "dump WCB-D2", "dump WCW-D1R",
			"click WCB-D2", "call Wardrobe.WCW_D2", "dump WCW-D2", "call Wardrobe.WCB_F", "dump WCB-F");
		Box(p.Line("cubeOrigin", "dump WCB-D2"), new float[] { 800, 2300, 570 }, new float[] { 400, 1150, 285 });
		Box(p.Line("FootFront", "dump WCB-D2"), new float[] { 764, 64, 18 });
		Box(p.Line("HM", "dump WCB-D2"), new float[] { 764, 18, 552 });
		Box(p.Line("D2L", "dump WCB-D2"), new float[] { 398, 2234, 18 });
		Box(p.Line("cubeOrigin", "dump WCW-D1R"), new float[] { 800, 400, 570 }, new float[] { 400, 2500, 285 });
		Box(p.Line("D1R", "dump WCW-D1R"), new float[] { 798, 398, 18 });
		Box(p.Line("cubeOrigin", "dump WCW-D2"), new float[] { 800, 2300, 570 }, new float[] { 400, 1150, 285 });
		Box(p.Line("BA", "dump WCW-D2"), new float[] { 784, 2284, 6 });
		Box(p.Line("D2R", "dump WCW-D2"), new float[] { 398, 2298, 18 });
		// The wall unit that replaced a floor one leaves the next new floor unit its plinth.
		Box(p.Line("FootFront", "dump WCB-F"), new float[] { 764, 64, 18 });
	}

	[Fact]
	public void TvUnitsAreBuiltAndTheNextOneReplacesThem()
	{
		var p = new Player();
		p.Run("call Tivi.TCW_D2", "dump TCW-D2", "call Tivi.TCW_DR2H", "dump TCW-DR2H");
		Box(p.Line("cubeOrigin", "dump TCW-D2"), new float[] { 800, 600, 400 }, new float[] { 400, 300, 200 });
		Box(p.Line("ZoneFoot", "dump TCW-D2"), new float[] { 766, 50, 400 });
		Box(p.Line("D2L", "dump TCW-D2"), new float[] { 398, 548, 17 }, new float[] { 200, 325, -8.5f });
		Box(p.Line("cubeOrigin", "dump TCW-DR2H"), new float[] { 800, 600, 400 }, new float[] { 400, 300, 200 });
		Box(p.Line("VM", "dump TCW-DR2H"), new float[] { 17, 516, 382 }, new float[] { 400, 325, 191 });
		Box(p.Line("BA", "dump TCW-DR2H"), new float[] { 786, 536, 7.5f });
		Assert.Equal(2, All(p, "DRB", "dump TCW-DR2H").Length);
		Assert.All(All(p, "DRB", "dump TCW-DR2H"), l => Assert.Equal(new float[] { 348.5f, 106, 350 }, Player.Size(l)));
		Box(p.Line("D2HR", "dump TCW-DR2H"), new float[] { 398, 548, 17 });
	}

	[Fact]
	public void TvUnitsWithThreeSectionsSplitTheZoneIntoEqualThirds()
	{
		var p = new Player();
		p.Run("call Tivi.TCW_FV3", "dump TCW-FV3", "call Tivi.TCW_DR3H", "dump TCW-DR3H");
		// (766 - 2 x 17) / 3 = 244 each: the divider moved by MoveHM_VM passes its new width on.
		var open = All(p, "Zone[12]", "dump TCW-FV3").Where(l => l.Contains("tag=Zone")).ToArray();
		Assert.Equal(3, open.Length);
		Assert.All(open, l => Assert.InRange(Player.Size(l)[0], 243.5f, 244.5f));
		// The replacing drawer unit puts one drawer in each third and none in the plinth.
		var drawers = All(p, "DRB", "dump TCW-DR3H");
		Assert.Equal(3, drawers.Length);
		Assert.All(drawers, l => Assert.InRange(Player.Size(l)[0], 217.5f, 218.5f));
		Assert.All(drawers, l => Assert.Equal(140, Player.Pos(l)[1]));
	}

	[Fact]
	public void TvFrameChoiceSetsFootAndFrontOffsetsOfTheNextTvUnit()
	{
		var p = new Player();
		p.Run("call ShowPanel.TiviFramePanel", "call ShowPanel.TiviPanelF1", "call Tivi.TCW_D2", "dump TCW-D2",
			"call ShowPanel.TiviFramePanel", "call ShowPanel.TiviPanelF2", "call Tivi.TCW_D1L", "dump TCW-D1L", "dump pnlTivi");
		// F1: no foot, so the doors take the whole height.
		Box(p.Line("ZoneFoot", "dump TCW-D2"), new float[] { 766, 0, 400 });
		Box(p.Line("D2L", "dump TCW-D2"), new float[] { 398, 598, 17 }, new float[] { 200, 300, -8.5f });
		// F2 (on the replace path): the boards stand 20 mm proud at the front.
		Box(p.Line("FT", "dump TCW-D1L"), new float[] { 800, 17, 420 }, new float[] { 400, 591.5f, 190 });
		Box(p.Line("VL", "dump TCW-D1L"), new float[] { 17, 583, 420 });
		Assert.DoesNotContain(" off", p.Line("pnlTivi", "dump pnlTivi"));
		// F4 on a new unit: the 50 mm foot and the boards 20 mm proud.
		p.Run("call ShowPanel.TiviFramePanel", "call ShowPanel.TiviPanelF4", "call Tivi.TCW_D2", "dump TCW-D2");
		Box(p.Line("ZoneFoot", "dump TCW-D2"), new float[] { 766, 50, 400 });
		Box(p.Line("FB", "dump TCW-D2"), new float[] { 766, 17, 420 }, new float[] { 400, 58.5f, 190 });
		Box(p.Line("VL", "dump TCW-D2"), new float[] { 17, 583, 420 });
		// F2 with a builder that passes "F1": the top between the sides also stands 20 mm proud at the front.
		p.Run("call ShowPanel.TiviFramePanel", "call ShowPanel.TiviPanelF2", "call Tivi.TCW_D1F", "dump TCW-D1F");
		Box(p.Line("FT", "dump TCW-D1F"), new float[] { 766, 17, 420 }, new float[] { 400, 591.5f, 190 });
	}

	[Fact]
	public void CarcassesF1F2F3DifferInHowTopAndBottomMeetTheSides()
	{
		var p = new Player();
		p.Run("call ShowPanel.selectFrame", "call Frame.FrameF1", "call Frame.FrameF2", "call Frame.FrameF3", "dump");
		var ft = All(p, "FT", "dump");
		var fb = All(p, "FB", "dump");
		var vl = All(p, "VL", "dump");
		Assert.Equal(new[] { 766f, 800, 800 }, ft.Select(l => Player.Size(l)[0]));
		Assert.Equal(new[] { 766f, 766, 800 }, fb.Select(l => Player.Size(l)[0]));
		Assert.Equal(new[] { 600f, 583, 566 }, vl.Select(l => Player.Size(l)[1]));
		Assert.All(All(p, "BA", "dump"), l => Assert.Equal(new float[] { 786, 586, 7 }, Player.Size(l)));
		Assert.All(All(p, "cubeOrigin", "dump"), l => Box(l, new float[] { 800, 600, 400 }, new float[] { 400, 300, 200 }));
		Assert.Contains(" off", p.Line("pnlSelectFrame", "dump"));
	}

	[Fact]
	public void SimpleCarcassesStandOnTheirFootAndHaveRails()
	{
		var p = new Player();
		string output = p.Run("call Frame.FrameTCB_F", "click TCB-F", "click TCB-F/cubeOrigin/Zone", "call Door.btnD1L",
			"call Frame.FrameFG2", "dump TCB-F", "dump FG2");
		Assert.DoesNotContain("Exception", output);
		Box(p.Line("FB", "dump TCB-F"), new float[] { 766, 17, 400 }, new float[] { 400, 58.5f, 200 });
		Box(p.Line("VL", "dump TCB-F"), new float[] { 18, 583, 400 });
		Box(p.Line("Zone", "dump TCB-F"), new float[] { 766, 516, 400 }, new float[] { 400, 325, 200 });
		Box(p.Line("D1L", "dump TCB-F"), new float[] { 762, 512, 17 }, new float[] { 400, 325, 8.5f });
		Box(p.Line("BA", "dump TCB-F"), new float[] { 786, 536, 7 }, new float[] { 400, 325, 385.5f });
		Box(p.Line("FT1", "dump FG2"), new float[] { 766, 17, 74 }, new float[] { 400, 591.5f, 37 });
		Box(p.Line("FT2", "dump FG2"), new float[] { 766, 17, 106 }, new float[] { 400, 591.5f, 347 });
		Box(p.Line("FB1", "dump FG2"), new float[] { 766, 17, 106 }, new float[] { 400, 8.5f, 53 });
		Box(p.Line("FB2", "dump FG2"), new float[] { 766, 17, 106 }, new float[] { 400, 8.5f, 347 });
	}

	[Fact]
	public void SingleFrontGoesInAZoneOverACabinetOrInPlaceOfADoor()
	{
		var p = new Player();
		p.Run("call Frame.FrameF1", "call Kitchen.KCW_F",
			"click FRAME-F", "click FRAME-F/cubeOrigin/Zone", "call Door.btnD1L", "dump D1L",
			"click KCW-F", "call Door.btnD1F", "dump D1F",
			"click FRAME-F", "click D1L", "call Door.btnD1R", "dump FRAME-F");
		// Inset in the opening: the zone less 2 mm on each side, handle 30 mm from the free edge.
		Box(p.Line("D1L", "dump D1L"), new float[] { 762, 562, 17 }, new float[] { 400, 300, 8.5f });
		Box(p.Line("Handle", "dump D1L"), new float[] { 10, 128, 10 }, new float[] { 751, 300, -10.5f });
		// Overlay: the cabinet less 1 mm on each side; a flap has its handle across the bottom.
		Box(p.Line("D1F", "dump D1F"), new float[] { 398, 798, 17 }, new float[] { 200, 1800, 231.5f });
		Box(p.Line("Handle", "dump D1F"), new float[] { 128, 10, 10 }, new float[] { 200, 1431, 212.5f });
		// In place of the door: same size and place, handle on the other side.
		Box(p.Line("D1R", "dump FRAME-F"), new float[] { 762, 562, 17 }, new float[] { 400, 300, 8.5f });
		Box(p.Line("Handle", "dump FRAME-F"), new float[] { 10, 128, 10 }, new float[] { 49, 300, -10.5f });
		Assert.Empty(All(p, "D1L", "dump FRAME-F"));
	}

	[Fact]
	public void MultiLeafFrontsSplitTheOpening()
	{
		var p = new Player();
		p.Run("call Kitchen.KCB_F", "call Kitchen.KCW_F",
			"click KCB-F", "click KCB-F/cubeOrigin/HM/Zone1", "call Door.btnD2",
			"click KCW-F", "call Door.btnD4V",
			"click KCB-F", "click D2L", "call Door.btnD3V", "dump KCB-F", "dump KCW-F");
		// Two leaves side by side in the zone (766 x 324.5): (762 / 2 - 1) wide, 2 mm apart, inset.
		Box(p.Line("D2R", "dump KCB-F"), new float[] { 380, 320.5f, 17 }, new float[] { 591, 279.2f, 8.5f });
		// The left leaf replaced by three stacked ones: (320.5 - 2 x 2) / 3 high.
		Assert.Empty(All(p, "D2L", "dump KCB-F"));
		Box(p.Line("D3VT", "dump KCB-F"), new float[] { 380, 105.5f, 17 }, new float[] { 209, 386.7f, 8.5f });
		Box(p.Line("D3VB", "dump KCB-F"), new float[] { 380, 105.5f, 17 }, new float[] { 209, 171.7f, 8.5f });
		// Four stacked leaves over the wall unit (398 x 798): (798 - 3 x 2) / 4 high.
		Box(p.Line("D4VT", "dump KCW-F"), new float[] { 398, 198, 17 }, new float[] { 200, 2100, 231.5f });
		Box(p.Line("D4VM1", "dump KCW-F"), new float[] { 398, 198, 17 }, new float[] { 200, 1900, 231.5f });
		Box(p.Line("D4VB", "dump KCW-F"), new float[] { 398, 198, 17 }, new float[] { 200, 1500, 231.5f });
	}

	[Fact]
	public void DrawersFitTheSelectedZoneWithDepthSnappedTo50mm()
	{
		var p = new Player();
		p.Run("call Kitchen.KCB_F", "call Kitchen.KCW_F",
			"click KCB-F", "click KCB-F/cubeOrigin/HM/Zone1", "call Drawer.DrawerDR",
			"click KCW-F", "click KCW-F/cubeOrigin/HM/Zone1", "call Drawer.DrawerDRB", "dump DRB", "dump DR");
		// Zone 766 x 324.5 x 552: 13 mm narrower, 106 high, 20 mm up, depth capped at 500.
		Box(p.Line("DR", "dump DR"), new float[] { 753, 106, 500 }, new float[] { 400, 190, 250 });
		Box(p.Line("DRVL", "dump DR"), new float[] { 17, 106, 500 }, new float[] { 32, 190, 250 });
		Box(p.Line("BDR", "dump DR"), new float[] { 739, 7.5f, 486 });
		// Zone 366 x 374.5 x 312: 26 mm narrower, 302 deep snapped down to 300.
		Box(p.Line("DRB", "dump DRB"), new float[] { 340, 106, 300 }, new float[] { 200, 1490, 390 });
		Box(p.Line("DRFB", "dump DRB"), new float[] { 306, 106, 17 }, new float[] { 200, 1490, 248.5f });
		// A new 350 mm drawer of either type is priced with its own rail: opening its form, which
		// writes the rail code again, leaves the total as it was.
		foreach (var type in new[] { "DR", "DRB" })
		{
			p.Run("call Frame.FrameF1", "click FRAME-F", "click FRAME-F/cubeOrigin/Zone", "call Drawer.Drawer" + type,
				"call price.EstimateCheck", "call ShowPanel.Edit", "call price.EstimateCheck");
			var totals = Regex.Matches(p.Output, "PriceTotalSale=.*").Select(m => m.Value).ToArray();
			Assert.Equal(totals[0], totals[1]);
		}
	}

	[Fact]
	public void DrawerEditsChangeDepthTypeBottomOffsetAndHeight()
	{
		var p = new Player();
		p.Run("call Frame.FrameF1", "click FRAME-F", "click FRAME-F/cubeOrigin/Zone", "call Drawer.DrawerDR", "click DRFB",
			"set dropDrDepth 6", "dump DR",
			"set dropDrDepth 1", "dump DR",
			"call EditDrawer.ChangeDRB", "dump DRB",
			"type infDrBack 12", "type infDrDist 50", "type infDrHeight 150", "dump FRAME-F",
			"call EditDrawer.ChangeDR", "dump DR", "type infFileName drawer");
		// 500 does not fit the 382 mm zone: the 350 mm box stays.
		Box(p.Line("DR", "set dropDrDepth 6"), new float[] { 753, 106, 350 }, new float[] { 400, 90, 175 });
		// 250: the front stays, the back comes forward.
		Box(p.Line("DR", "set dropDrDepth 1"), new float[] { 753, 106, 250 }, new float[] { 400, 90, 125 });
		Box(p.Line("DRFT", "set dropDrDepth 1"), new float[] { 719, 106, 17 }, new float[] { 400, 90, 241.5f });
		// DRB: 13 mm narrower, each side 6.5 mm in.
		Box(p.Line("DRB", "call EditDrawer.ChangeDRB"), new float[] { 740, 106, 250 });
		Box(p.Line("DRVL", "call EditDrawer.ChangeDRB"), new float[] { 17, 106, 250 }, new float[] { 38.5f, 90, 125 });
		// The bottom's front and back grooves run along x: 13 mm shorter, still 7.5 thick.
		Box(p.Line("camRanhTopDR", "call EditDrawer.ChangeDRB"), new float[] { 706, 7.5f, 12 });
		// Bottom 12 mm thick on its own lower face; lifted from 20 to 50 mm, 150 mm high on the same lower edge.
		Box(p.Line("DRB", "dump FRAME-F"), new float[] { 740, 150, 250 }, new float[] { 400, 142, 125 });
		Box(p.Line("BDR", "dump FRAME-F"), new float[] { 726, 12, 236 }, new float[] { 400, 85, 125 });
		Box(p.Line("camRanhBottomDR", "call EditDrawer.ChangeDR"), new float[] { 719, 12, 12 });
		// Saved and opened, the drawer keeps its 50 mm offset.
		p.Run("call ShowPanel.OpenPanel", "call SaveLoad.btn1", "click FRAME-F", "click DRFB", "call ShowPanel.Edit", "dump infDrDist");
		Assert.Equal("50", Player.Text(p.Line("infDrDist", "dump infDrDist")));
	}

	[Fact]
	public void DrawerUnitOptionFillsTheZoneWithFrameDrawersFrontsAndStrips()
	{
		var p = new Player();
		p.Run("call Kitchen.KCB_F", "click KCB-F", "click KCB-F/cubeOrigin/HM/Zone1", "call Option.OP_DR2", "dump OP-DR");
		Box(p.Line("OP-DR", "dump OP-DR"), new float[] { 766, 324.5f, 500 }, new float[] { 400, 279.2f, 290 });
		Box(p.Line("DR-F", "dump OP-DR"), new float[] { 666, 324.5f, 500 });
		var drawers = All(p, "DRB", "dump OP-DR");
		Assert.Equal(2, drawers.Length);
		Box(drawers[0], new float[] { 606, 120, 500 }, new float[] { 400, 214, 290 });
		Box(drawers[1], new float[] { 606, 120, 500 }, new float[] { 400, 339.2f, 290 });
		Box(p.Line("D2VT", "dump OP-DR"), new float[] { 664, 160.2f, 17 }, new float[] { 400, 360.4f, 31.5f });
		Box(p.Line("PFL", "dump OP-DR"), new float[] { 50, 324.5f, 17 }, new float[] { 42, 279.2f, 48.5f });
		Box(p.Line("PFR", "dump OP-DR"), new float[] { 50, 324.5f, 17 }, new float[] { 758, 279.2f, 48.5f });
	}

	[Fact]
	public void HandleTypeRemovesOrAddsTheHandleOrAGripProfile()
	{
		var p = new Player();
		p.Run("call Kitchen.KCB_D1L", "click KCB-D1L", "click D1L",
			"set DropHandType 2", "dump D1L", "click D1L", "dump infW", "dump infH", "set DropHandType 0", "dump D1L", "set DropHandType 1", "dump D1L",
			"set DropHandType 3", "click D1L", "dump infH");
		// U profile: the door 30 mm shorter on the same lower edge, the profile along its top.
		Box(p.Line("D1L", "set DropHandType 2"), new float[] { 798, 668, 17 }, new float[] { 400, 435, -8.5f });
		Box(p.Line("HandleCube", "set DropHandType 2"), new float[] { 798, 30, 17 }, new float[] { 400, 784, -10.5f });
		// Picked again, the form shows the shortened door (798 x 668; a V profile after None takes
		// the same 30 mm once, not 30 mm more).
		Assert.Equal("798", Player.Text(p.Line("infW", "set DropHandType 2")));
		Assert.Equal("668", Player.Text(p.Line("infH", "set DropHandType 2")));
		Assert.Equal("668", Player.Text(p.Line("infH", "set DropHandType 3")));
		// None: the handle is gone and the door gets its 30 mm back.
		Assert.Empty(All(p, "HandleCube", "set DropHandType 0"));
		Box(p.Line("D1L", "set DropHandType 0"), new float[] { 798, 698, 17 }, new float[] { 400, 450, -8.5f });
		// Surface handle again, lying (the profile turned the door's handle horizontal).
		Box(p.Line("HandleCube", "set DropHandType 1"), new float[] { 128, 10, 10 });
		Assert.Equal(450, Player.Pos(p.Line("HandleCube", "set DropHandType 1"))[1]);
		// None also takes the handle off the price: the HandleFloat128 row, 40,000 x 1.3.
		var q = new Player();
		q.Run("call Kitchen.KCB_D1L", "click KCB-D1L", "click D1L", "set DropHandType 1", "call price.EstimateCheck", "set DropHandType 0", "call price.EstimateCheck");
		var sale = Regex.Matches(q.Output, "PriceTotalSale=(.*)").Select(m => double.Parse(m.Groups[1].Value.Trim())).ToArray();
		Assert.Equal(52000, sale[0] - sale[1], 3);
	}

	[Fact]
	public void HandlePlaceLengthAndTurnMoveTheHandle()
	{
		var p = new Player();
		p.Run("call Kitchen.KCB_D1L", "click KCB-D1L", "click D1L",
			"set DropHandPos 8", "dump HandleCube", "set DropHandLen 4", "dump HandleCube",
			"set DropHandRot 1", "set DropHandRot 0", "dump HandleCube", "set DropHandLen 5", "dump HandleCube");
		// Bottom centre: its lower end 30 mm above the door's lower edge (101).
		Box(p.Line("HandleCube", "set DropHandPos 8"), new float[] { 10, 128, 10 }, new float[] { 400, 195, -27.5f });
		// 192 mm long, the lower end kept.
		Box(p.Line("HandleCube", "set DropHandLen 4"), new float[] { 10, 192, 10 }, new float[] { 400, 227, -27.5f });
		// Turned across, 30 mm above the lower edge.
		Box(p.Line("HandleCube", "set DropHandRot 0"), new float[] { 192, 10, 10 }, new float[] { 400, 131, -27.5f });
		// Turned, it takes a new length along itself: 224 mm across, still centred.
		Box(p.Line("HandleCube", "set DropHandLen 5"), new float[] { 224, 10, 10 }, new float[] { 400, 131, -27.5f });
	}

	[Fact]
	public void ARedrawnHandleKeepsItsTurnAndPlace()
	{
		// A door edit redraws the handle from what the door stores: a handle turned across stays
		// across, at its corner or 30 mm in from the left edge.
		var corner = new Player();
		corner.Run("type infDoorTop 10", "call Kitchen.KCB_D1L", "click KCB-D1L", "click D1L",
			"set DropHandRot 1", "set DropHandRot 0", "set DropHandPos 3", "call DoorEdit.DoorTop 10", "dump HandleCube");
		string line = corner.Line("HandleCube", "dump HandleCube");
		Box(line, new float[] { 128, 10, 10 }, new float[] { 705, 131, -27.5f });
		Assert.DoesNotContain("rot=", line);
		var left = new Player();
		left.Run("type infDoorTop 10", "call Kitchen.KCB_D1L", "click KCB-D1L", "click D1L",
			"set DropHandRot 1", "set DropHandRot 0", "set DropHandPos 5", "call DoorEdit.DoorTop 10", "dump HandleCube");
		Box(left.Line("HandleCube", "dump HandleCube"), new float[] { 128, 10, 10 }, new float[] { 95, 455, -27.5f });
	}
}
