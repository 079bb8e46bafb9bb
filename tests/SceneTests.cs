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
	// sides (x 8.5 and 808.5 mm, y 600: the side board).
	const string ClickA = "click 625 353", ClickB = "click 741 353";
	const string ClickSideA = "click 569.2 374", ClickSideB = "click 684.4 374";
	const string BlockAB = TwoUnits + "\n" + ClickA + "\ncall Block.BlockModul\n" + ClickB + "\ncall Block.BlockModul\n" + ClickB;

	static string[] Lines(string commands) => commands.Split('\n');
	static string[] With(string first, params string[] more) => Lines(first).Concat(more).ToArray();

	// The dump lines (after the last command matching `after`) whose object name matches the pattern.
	static List<string> All(Player p, string pattern, string after)
	{
		string text = p.Output.Substring(p.Output.LastIndexOf("> " + after));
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
		p.Run(With(BlockAB, "call Block.EditBlockMode", "dump", "call Block.EditBlockMode", "dump"));
		string inEdit = p.Output.Substring(p.Output.IndexOf("> dump"), p.Output.LastIndexOf("> dump") - p.Output.IndexOf("> dump"));
		Assert.Equal(2, Regex.Matches(inEdit, @"^KCB-F ", RegexOptions.Multiline).Count);
		Assert.Equal(2, Regex.Matches(p.Output.Substring(p.Output.LastIndexOf("> dump")), @"^  KCB-F ", RegexOptions.Multiline).Count);
	}

	[Fact]
	public void EditBlockModeReleasesOneUnitWithUnBlockModul()
	{
		var p = new Player();
		p.Run(With(BlockAB, "call Block.EditBlockMode", ClickB, "call Block.UnBlockModul", ClickSideA, "call Block.EditBlockMode", ClickSideA, "dump"));
		string last = p.Output.Substring(p.Output.LastIndexOf("> dump"));
		Assert.Single(Regex.Matches(last, @"^  KCB-F ", RegexOptions.Multiline));
		Assert.Single(Regex.Matches(last, @"^KCB-F ", RegexOptions.Multiline));
		// Picking the block refits it around the unit it still holds.
		Assert.Equal(new float[] { 800, 700, 570 }, Player.Size(All(p, @"Block-?\d+", "dump")[0]));
	}

	[Fact]
	public void BlockWidthIsSharedByItsUnits()
	{
		var p = new Player();
		p.Run(With(BlockAB, "type infW 2000", "dump"));
		var units = All(p, "cubeOrigin", "dump");
		Assert.Equal(new float[] { 1000, 700, 570 }, Player.Size(units[0]));
		Assert.Equal(new float[] { 1500, 450, 285 }, Player.Pos(units[1]));
		Assert.Equal(new float[] { 2000, 700, 570 }, Player.Size(All(p, @"Block-?\d+", "dump")[0]));
	}

	[Fact]
	public void BlockHeightIsGivenToEachUnit()
	{
		var p = new Player();
		p.Run(With(BlockAB, "type infH 1000", "dump"));
		var units = All(p, "cubeOrigin", "dump");
		Assert.All(units, u => Assert.Equal(new float[] { 800, 1000, 570 }, Player.Size(u)));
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
}
