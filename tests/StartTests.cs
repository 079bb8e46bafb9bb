// The start: the scene loads, MAIN.Start sets it up, a module is built and picked by a click.
public class StartTests
{
	[Fact]
	public void StartLoadsTheSceneAndHidesThePanels()
	{
		var p = new Player();
		string output = p.Run("dump");
		// Checks that no step of the run threw, by searching the whole output text rather than one
		// line.
		Assert.DoesNotContain("Exception", output);
		Assert.Contains("OpenMailFile.dialog(Lorletor)", output);
		Assert.Equal("MAIN12", Player.Text(p.Line("txtStatus")));
		// A line containing " off" marks a hidden object, so the kitchen panel starts hidden while
		// the cube panel stays shown.
		Assert.Contains(" off", p.Line("pnlKitchen"));
		Assert.DoesNotContain(" off", p.Line("pnlCube"));
		Assert.Equal("File 1", Player.Text(p.Line("btnFile1")));
	}

	[Fact]
	public void ModuleIsPickedByAClickAndReleasedByAClickElsewhere()
	{
		var p = new Player();
		// The module is built first and then clicked, and each pair of dumps follows a click so
		// its state can be read at that point.
		p.Run("call Kitchen.KCB_D2", "click KCB-D2", "dump cubeOrigin", "dump infW", "click 50 50", "dump cubeOrigin", "dump infW");
		Assert.Equal(new float[] { 800, 700, 570 }, Player.Size(p.Line("cubeOrigin", "dump cubeOrigin")));
		// While the module is picked, the width field shows 800, which is also the first cube
		// origin value.
		Assert.Equal("800", Player.Text(p.Line("infW", "click KCB-D2")));
		Assert.Contains("color=RGBA(1.000, 0.000, 0.000", p.Line("VL", "click KCB-D2"));
		// After the click at 50 50 the width text is empty and VL has no color entry, so the
		// module is released.
		Assert.Equal("", Player.Text(p.Line("infW", "click 50 50")));
		Assert.DoesNotContain("color=", p.Line("VL", "click 50 50"));
	}
}
