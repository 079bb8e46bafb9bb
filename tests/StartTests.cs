// The start: the scene loads, MAIN.Start sets it up, a module is built and picked by a click.
public class StartTests
{
	[Fact]
	public void StartLoadsTheSceneAndHidesThePanels()
	{
		var p = new Player();
		string output = p.Run("dump");
		Assert.DoesNotContain("Exception", output);
		Assert.Contains("OpenMailFile.dialog(Lorletor)", output);
		Assert.Equal("MAIN12", Player.Text(p.Line("txtStatus")));
		Assert.Contains(" off", p.Line("pnlKitchen"));
		Assert.DoesNotContain(" off", p.Line("pnlCube"));
		Assert.Equal("File 1", Player.Text(p.Line("btnFile1")));
	}

	[Fact]
	public void KitchenBaseUnitIsBuiltAndPickedByAClick()
	{
		var p = new Player();
		p.Run("call Kitchen.KCB_D2", "click KCB-D2", "dump KCB-D2", "dump cubeOrigin");
		var box = p.Line("cubeOrigin", "dump cubeOrigin");
		Assert.Equal(new float[] { 800, 700, 570 }, Player.Size(box));
		Assert.Contains("color=RGBA(1.000, 0.000, 0.000", p.Line("VL", "dump cubeOrigin"));
	}
}
