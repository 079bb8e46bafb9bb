using System.Globalization;

// Price estimate, cut-list and 3D CSV and the 2D export, run on a kitchen base unit with a drawer
// (KCB_DR1: drawer, its front door with a handle, 4 legs) and two doors with handles added in its
// upper zone.
public class ExportTests
{
	static readonly string[] Kitchen = { "call Kitchen.KCB_DR1", "click Zone2", "click Zone2", "call Door.btnD2" };

	// Sale of one price-list row: quantity × factor × price × sale factor (Assets/Mavattu.csv).
	static double Sale(string code, double quantity)
	{
		var row = File.ReadAllLines(Path.Combine(Player.Root, "Assets", "Mavattu.csv")).Select(l => l.Split(',')).Single(r => r[0] == code);
		double f(int i) => double.Parse(row[i], CultureInfo.InvariantCulture);
		return quantity * f(4) * f(2) * f(5);
	}

	// The unit's boards (m): FT1/FT2 rails stand upright, 60 and 106 mm high; FB, VL, VR,
	// HM, the drawer front D1V, the two 380×429 doors, drawer sides (450×106), front/back
	// (706×106) and bottom (726×436). Edges: rails, FB, HM 2×766; sides 2×(700+570); doors all
	// four; drawer sides all four, front/back 2×706, bottom all four. Back BA 786×686, four edges.
	static double Total(string grade)
	{
		double boards = .766 * (.060 + .106) + .766 * .570 + 2 * .700 * .570 + .766 * .552 + .798 * .250 + 2 * .380 * .429
			+ 2 * .450 * .106 + 2 * .706 * .106 + .726 * .436;
		double edges = 4 * 2 * .766 + 2 * 2 * (.700 + .570) + 2 * (.798 + .250) + 2 * 2 * (.380 + .429)
			+ 2 * 2 * (.450 + .106) + 2 * 2 * .706 + 2 * (.726 + .436);
		return Sale(grade, boards) + Sale("E" + grade, edges) + Sale("B" + grade, .786 * .686) + Sale("EB" + grade, 2 * (.786 + .686))
			// 8 dowels (FT1 2, FT2 2, FB 4), 12 shelf pins (HM), 6 cams (FT2 2, FB 4), 4 legs,
			// 2 C hinges on the drawer front, 2 A hinges on each upper door, the DRB 450 rail, 3 handles.
			+ Sale("Chotgo", 8) + Sale("Chotdot", 12) + Sale("Cam3", 6) + Sale("Chanbep", 4)
			+ Sale("C15", 2) + Sale("A15", 4) + Sale("DRB450", 1) + Sale("HandleFloat128", 3);
	}

	[Fact]
	public void EstimateShowsTheTotalOfThePriceList()
	{
		var p = new Player();
		string output = p.Run(Kitchen.Concat(new[] { "call ShowPanel.ShowPnlPrice", "call price.EstimateCheck", "dump txtTotalPrice",
			"click KCB-DR1", "call Rotate.RotateLeft", "call price.EstimateCheck", "dump txtTotalPrice" }).ToArray());
		Assert.DoesNotContain("Exception", output);
		// The list's sum is 2,380,479.36; the program adds it in float, to 2,380,479.5.
		Assert.Equal(2380479.36, Total("Standard"), 2);
		Assert.Equal("2,380,480", Player.Text(p.Line("txtTotalPrice")));
		// The unit turned left costs the same.
		Assert.Equal(Player.Text(p.Line("txtTotalPrice")), Player.Text(p.Line("txtTotalPrice", "call Rotate.RotateLeft")));
	}

	// Each estimate's sale total as printed.
	static double[] Totals(Player p) => System.Text.RegularExpressions.Regex.Matches(p.Output, @"PriceTotalSale=(\S+)").Select(m => double.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture)).ToArray();

	[Fact]
	public void EstimateCountsEachBoardOnItsFace()
	{
		var p = new Player();
		string[] estimate = { "call ShowPanel.ShowPnlPrice", "call price.EstimateCheck" };
		Assert.DoesNotContain("Exception", p.Run(new[] { "call Frame.FrameF1", "click FRAME-F", "click Zone", "call ShowPanel.ShowPnlPHPV" }.Concat(estimate)
			.Concat(new[] { "click FRAME-F", "click PG", "set DropDirectionPG 1", "set DropDirectionPG 0", "call price.EstimateCheck" })
			.Concat(new[] { "click FRAME-F", "click FB", "call EditFGPG.changeFG2" }).Concat(estimate)
			.Concat(new[] { "click FRAME-F", "click FB1", "set DropDirectionFG 1", "call price.EstimateCheck" })
			.Concat(new[] { "click FRAME-F", "click FT", "call ShowPanel.ShowPnlPHPV", "call P.PH" }).Concat(estimate)
			.Concat(new[] { "click FRAME-F", "click VR", "call createCube.Create_P" }).Concat(estimate).ToArray()));
		var t = Totals(p);
		// A PG strip laid flat, and a bottom rail stood upright, cost what they did.
		Assert.Equal(t[0], t[1], 0.5);
		Assert.Equal(t[2], t[3], 0.5);
		// An 800x400 panel on the top (flat) and a 600x400 one on the side, each with four edges.
		Assert.Equal(Sale("Standard", .8 * .4) + Sale("EStandard", 2 * (.8 + .4)), t[4] - t[3], 0.5);
		Assert.Equal(Sale("Standard", .6 * .4) + Sale("EStandard", 2 * (.6 + .4)), t[5] - t[4], 0.5);
		// A wardrobe's 764x64 plinth front board, deleted, takes its face and two long edges off.
		var w = new Player();
		w.Run(new[] { "call Wardrobe.WCB_F" }.Concat(estimate).Concat(new[] { "click WCB-F", "click FootFront", "call MAIN.Delete", "call price.EstimateCheck" }).ToArray());
		Assert.Equal(Sale("Standard", .764 * .064) + Sale("EStandard", 2 * .764), Totals(w)[0] - Totals(w)[1], 0.5);
	}

	[Fact]
	public void MaterialDropdownChangesThePriceGrade()
	{
		var p = new Player();
		p.Run(Kitchen.Concat(new[] { "call ShowPanel.ShowPnlPrice", "set DropMat2 2", "call price.EstimateCheck", "dump txtTotalPrice" }).ToArray());
		Assert.Equal(Total("GoNhua").ToString("n0", CultureInfo.InvariantCulture), Player.Text(p.Line("txtTotalPrice")));
	}

	[Fact]
	public void CutListHasOneRowPerPanelWithSizesAndPlace()
	{
		var p = new Player();
		p.Run("call Kitchen.KCB_DR1", "call CsvReadWrite.SaveCSV", "dump txtStatus");
		Assert.Equal("Export CSV done!", Player.Text(p.Line("txtStatus")));
		var rows = File.ReadAllLines(Path.Combine(p.DataPath, "Saved_Panel_data.csv")).Where(l => l != "").ToArray();
		Assert.Equal("STT,ModulName,PanelType,Quantity,Height,Width,Thickness,Back,PanelStt,Material,X,Y,Z", rows[0]);
		Assert.Equal(14, rows.Length);
		Assert.Contains("4,cubeOrigin,VL,1,700,17,17,0,P4,MS24006,8.5,450,285", rows);
		Assert.Contains("7,cubeOrigin,HM,1,17,766,17,0,P7,MS24006,400,341.5,276", rows);
		Assert.Contains("12,cubeOrigin,DRB-DRFT,1,106,706,17,0,P12,MS24006,400,190,441.5", rows);
		// The unit turned left lists the same rows.
		var turned = new Player();
		turned.Run("call Kitchen.KCB_DR1", "click KCB-DR1", "call Rotate.RotateLeft", "call CsvReadWrite.SaveCSV");
		Assert.Equal(rows, File.ReadAllLines(Path.Combine(turned.DataPath, "Saved_Panel_data.csv")).Where(l => l != ""));
	}

	[Fact]
	public void CutListMarksAFrontedTopOnceOverRepeatedExports()
	{
		var p = new Player();
		p.Run("call Frame.FrameF2", "call CsvReadWrite.SaveCSV", "call CsvReadWrite.SaveCSV");
		var rows = File.ReadAllLines(Path.Combine(p.DataPath, "Saved_Panel_data.csv"));
		// The fronted top is listed under its module like the other boards.
		Assert.Single(rows, r => r.Contains(",cubeOrigin,FTfront,1,17,800,17,"));
		Assert.Single(rows, r => r.Contains(",FB,1,"));
	}

	[Fact]
	public void Box3DFileHasEveryPanelWithItsSizeAndPlace()
	{
		var p = new Player();
		p.Run("call Kitchen.KCB_DR1", "call Csv3D.SaveCSV");
		var rows = File.ReadAllLines(Path.Combine(p.DataPath, "Saved3D.csv")).Where(l => l != "").ToArray();
		Assert.Equal(13, rows.Length);
		Assert.Contains("BOX,766,17,570,400,108.5,285", rows);
		Assert.Contains("BOX,706,106,17,400,190,8.5", rows);
		Assert.Contains("BOX,17,106,450,761.5,190,225", rows);
	}

	[Fact]
	public void Cad2DExportWritesItsBoxRowsAndClosesTheMenus()
	{
		var p = new Player();
		string output = p.Run("call Kitchen.KCB_DR1", "call ShowPanel.MenuPanel", "call Cad2D.ExportCad2D", "dump pnlMenu");
		Assert.Contains("Export CAD2D Done!", output);
		Assert.Contains(" off", p.Line("pnlMenu", "dump pnlMenu"));
		var rows = File.ReadAllLines(Path.Combine(p.DataPath, "Saved3D.csv"));
		Assert.Contains("BOX,17,700,570,8.5,450,285", rows);
		Assert.All(rows, row => Assert.StartsWith("BOX,", row));
	}
}
