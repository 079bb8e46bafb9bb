/*
 * Drives a Player through command scripts to save designs as .mf files in its data folder, reopen
 * or insert them, and check the result against the printed dumps. A single Player keeps its output
 * and data folder across Run calls, so later commands act on the state and files left by earlier
 * ones. Objects turns a dump into name-and-tag keys with numbers, and AssertSameObjects pairs
 * saved objects with reopened ones. The slot tests read the btnFile labels and check which .mf
 * files exist afterwards, and the handover tests plant a file before a run and check that it is
 * opened and deleted.
 */
using System.Text.RegularExpressions;

// Save, open and insert designs (.mf in the data folder), the file slots, and the files handed
// over at start or by the native side.
public class FileTests
{
	// A TV unit with a drawer, copied; the copy replaced by a kitchen base unit with two doors,
	// moved; a wall unit turned left. All carry fittings (cams, dowels, pins, grooves, handles).
	static readonly string[] Design = {
		"call Tivi.TCW_DR1", "call MAIN.Copy", "call Kitchen.KCB_D2", "call Kitchen.KCW_D1L",
		"click KCB-D2", "type infZ -1000", "click KCW-D1L", "call Rotate.RotateLeft",
	};

	static string[] With(string[] first, params string[] more) => first.Concat(more).ToArray();

	// The design's objects in the last dump: name, tag, position and size in mm. Empty door groups
	// keep no place in a file and fittings are rebuilt at a fixed size, so those are left out.
	static List<(string key, float[] nums)> Objects(string output)
	{
		// Only text from the last "> dump" onward counts, so objects printed by earlier dumps are
		// not read twice; output with no dump makes LastIndexOf return -1 and Substring throw.
		string text = output.Substring(output.LastIndexOf("> dump"));
		var list = new List<(string, float[])>();
		// Leading spaces are skipped before the name, so a child's indentation never becomes part
		// of its key; the lazy name group stops at the first " tag=".
		foreach (Match m in Regex.Matches(text, @"^\s*(\S[^\n]*?) tag=(\S+) ([^\n]*)", RegexOptions.Multiline))
		{
			string tag = m.Groups[2].Value, line = m.Value;
			if (tag == "Osnap" || tag == "MainCamera") continue;
			var nums = new List<float>();
			if (tag != "ParentDoor") nums.AddRange(Player.Pos(line));
			// Layer 16 lines still keep their position here; only their size is dropped.
			if (line.Contains("size=(") && !line.Contains("layer=16")) nums.AddRange(Player.Size(line));
			// The key joins the trimmed name and tag, such as "KCB-D2 ParentModul"; equal keys can
			// repeat, for example in the copied TV unit.
			list.Add((m.Groups[1].Value.Trim() + " " + tag, nums.ToArray()));
		}
		return list;
	}

	static void AssertSameObjects(string saved, string opened)
	{
		var a = Objects(saved);
		var b = Objects(opened);
		// Without this floor, two dumps that both yielded nothing would pass as equal.
		Assert.True(a.Count > 100, "too few objects: " + a.Count);
		Assert.Equal(a.Count, b.Count);
		foreach (var (key, nums) in a)
		{
			// An object matches when its key is equal and each number is within 0.5 mm; Zip
			// compares only up to the shorter array. Removing the match pairs objects one to one,
			// so each duplicate needs its own counterpart.
			int i = b.FindIndex(o => o.key == key && o.nums.Zip(nums).All(z => Math.Abs(z.First - z.Second) <= 0.5f));
			Assert.True(i >= 0, "not found after opening: " + key + " " + string.Join(", ", nums));
			b.RemoveAt(i);
		}
	}

	[Fact]
	public void DesignSavedFromTheFieldOpensTheSameInANewStart()
	{
		var p = new Player();
		// Typing a file name saves the design; the file and the txtStatus1 label are checked right
		// after.
		string saved = p.Run(With(Design, "type infFileName mydesign", "dump"));
		Assert.True(File.Exists(Path.Combine(p.DataPath, "mydesign.mf")));
		Assert.Equal("mydesign", Player.Text(p.Line("txtStatus1")));

		// Reopening goes through the open panel's first slot, which the save filled, as the
		// btnFile1 dump confirms.
		string opened = p.Run("dump btnFile1", "call ShowPanel.OpenPanel", "call SaveLoad.btn1", "dump");
		Assert.DoesNotContain("Exception", opened);
		Assert.Equal("mydesign", Player.Text(p.Line("btnFile1", "dump btnFile1")));
		AssertSameObjects(saved, opened);
		Assert.Contains("mat=MS24006H", p.Line("DRFT", "call SaveLoad.btn1"));
		// The wall unit comes back turned: 330 deep along x, 400 wide along z.
		var wall = p.Line("cubeOrigin tag=Modul layer=9 pos=(200,", "dump");
		Assert.Equal(new float[] { 330, 800, 400 }, Player.Size(wall));
	}

	[Fact]
	public void SaveAsOnASlotReplacesTheSlotsFileAndNewRelistsTheSlots()
	{
		var p = new Player();
		p.Run("call Kitchen.KCB_D2",
			"call ShowPanel.OpenPanelSaveAs", "call SaveLoad.btn2", "type infFileName first", "dump btnFile2",
			"call ShowPanel.SavePanel", "call SaveLoad.btn2", "type infFileName second",
			"call ShowPanel.New", "dump btnFile1", "dump btnFile2");
		// Every printed btnFile2 line in order: the first after Save As, the second after New.
		var slot2 = Regex.Matches(p.Output, "^btnFile2 .*", RegexOptions.Multiline).Select(m => Player.Text(m.Value)).ToArray();
		Assert.Equal(new[] { "first", "File 2" }, slot2);
		// Saving under a new name in the same slot leaves no first.mf, and after New the saved
		// design is listed in slot 1.
		Assert.False(File.Exists(Path.Combine(p.DataPath, "first.mf")));
		Assert.True(File.Exists(Path.Combine(p.DataPath, "second.mf")));
		Assert.Equal("second", Player.Text(p.Line("btnFile1", "dump btnFile1")));
	}

	[Fact]
	public void SlotPickedForSavingKeepsItsFileWhenTheSaveIsCancelled()
	{
		var p = new Player();
		p.Run("call Kitchen.KCB_D2", "type infFileName kept");
		// Closing the menu after picking a slot cancels the save and must not delete the slot's
		// file.
		p.Run("call ShowPanel.OpenPanelSaveAs", "call SaveLoad.btn1", "call ShowPanel.MenuPanel");
		Assert.True(File.Exists(Path.Combine(p.DataPath, "kept.mf")));
	}

	[Fact]
	public void SavingADesignOpenedFromASlotLeavesTheSlotSavedToBeforeAsItIs()
	{
		var p = new Player();
		p.Run("call Kitchen.KCB_D2", "type infFileName kept");
		p.Run("call ShowPanel.OpenPanelSaveAs", "call SaveLoad.btn2", "type infFileName second",
			"call ShowPanel.OpenPanel", "call SaveLoad.btn1", "call ShowPanel.OpenPanelSave", "dump btnFile2");
		Assert.Equal("second", Player.Text(p.Line("btnFile2", "dump btnFile2")));
	}

	[Fact]
	public void SaveWithoutAFileShowsTheSlotsAndWithOneSavesItAgain()
	{
		var p = new Player();
		p.Run("call Kitchen.KCB_D2", "call ShowPanel.OpenPanelSave", "dump pnlOpen",
			"type infFileName a", "click KCB-D2", "type infX 1000", "call ShowPanel.OpenPanelSave");
		Assert.DoesNotContain(" off", p.Line("pnlOpen", "dump pnlOpen"));

		p.Run("call SaveLoad.openFile", "dump KCB-D2");
		// Reopening shows the moved state was saved: infX 1000 puts the 800 wide unit's left edge
		// there, so its centre is at 1000 + 400 = 1400.
		Assert.Equal(new float[] { 1400, 450, 285 }, Player.Pos(p.Line("cubeOrigin", "dump KCB-D2")));
	}

	[Fact]
	public void InsertWithNothingSelectedAddsTheDesignAsABlockTwoMetresBack()
	{
		var p = new Player();
		p.Run("call Kitchen.KCW_D1L", "click KCW-D1L", "call Rotate.RotateLeft", "type infFileName wall");
		string output = p.Run("call Kitchen.KCB_D2", "call ShowPanel.OpenPanelInsert", "call SaveLoad.btn1", "dump");
		Assert.DoesNotContain("Exception", output);
		// The optional minus allows negative numbers in the block's name.
		Assert.Matches(@"\nBlock-?\d+ tag=ParentModul [^\n]* hidden", output);
		Assert.Contains("\nKCB-D2 tag=ParentModul", output);
		var wall = p.Line("cubeOrigin tag=Modul layer=9 pos=(200,", "dump");
		Assert.Equal(new float[] { 200, 1800, 2405 }, Player.Pos(wall));
		Assert.Equal(new float[] { 330, 800, 400 }, Player.Size(wall));
	}

	[Fact]
	public void InsertWithAModuleSelectedTakesItsPlaceAndSize()
	{
		var p = new Player();
		p.Run("call Tivi.TCW_DR1", "type infFileName tv");
		// The unit is made 600 wide and picked on its door.
		string output = p.Run("call Kitchen.KCB_D2", "click KCB-D2", "type infW 600", "click D2L", "type infX 2000",
			"call ShowPanel.OpenPanelInsert", "call SaveLoad.btn1", "dump");
		// Only the last dump is searched, so the unit's name in earlier output does not count.
		string scene = output.Substring(output.LastIndexOf("> dump"));
		Assert.DoesNotContain("KCB-D2", scene);
		Assert.DoesNotMatch(@"\nBlock-?\d+ ", scene);
		var box = p.Line("cubeOrigin", "dump");
		Assert.Equal(new float[] { 600, 700, 570 }, Player.Size(box));
		// With the unit 600 wide and its left edge typed as 2000, the inserted design's centre is
		// 2000 + 300 = 2300.
		Assert.Equal(new float[] { 2300, 450, 285 }, Player.Pos(box));
	}

	[Fact]
	public void FileHandedOverAtStartIsOpenedAndBothCopiesRemoved()
	{
		var p = new Player();
		p.Run("call Kitchen.KCW_D1L", "click KCW-D1L", "call Rotate.RotateLeft", "type infFileName wall");
		string outside = Directory.CreateTempSubdirectory("fd-mail-").FullName;
		File.Move(Path.Combine(p.DataPath, "wall.mf"), Path.Combine(outside, "handed.mf"));
		// The prefs file is written between runs, so the next Run opens the handed-over file from
		// outside the data folder.
		File.WriteAllText(Path.Combine(p.DataPath, "PlayerPrefs.txt"), "open=open\nfilePath=" + outside + "/handed.mf\n");

		string output = p.Run("dump KCW-D1L");
		Assert.DoesNotContain("Exception", output);
		Assert.Equal(new float[] { 330, 800, 400 }, Player.Size(p.Line("cubeOrigin", "dump KCW-D1L")));
		Assert.False(File.Exists(Path.Combine(outside, "handed.mf")));
		Assert.False(File.Exists(Path.Combine(p.DataPath, "handed.mf")));
	}

	[Fact]
	public void AndroidReceiverAddsTheFileAndDeletesIt()
	{
		var p = new Player();
		p.Run("call Kitchen.KCW_D1L", "click KCW-D1L", "call Rotate.RotateLeft", "type infFileName wall");
		// The receiver takes a name in the data folder; txtStatus1 then shows that name, and the
		// file is gone.
		p.Run("call SaveLoad.LoadAndroid wall.mf", "dump KCW-D1L", "dump txtStatus1");
		Assert.Equal(new float[] { 330, 800, 400 }, Player.Size(p.Line("cubeOrigin", "dump KCW-D1L")));
		Assert.Equal("wall.mf", Player.Text(p.Line("txtStatus1", "dump txtStatus1")));
		Assert.False(File.Exists(Path.Combine(p.DataPath, "wall.mf")));
	}

	[Fact]
	public void IosReceiversShowThePathAndAddAUnitCube()
	{
		var p = new Player();
		p.Run("call OpenIOS.OpenIOSfile /inbox/kitchen.mf", "dump txtStatus",
			"call OpenIOS.OpenIOSfileTest", "dump txtStatus", "call OpenIOS.OpenIOSfileTest1", "dump");
		var status = Regex.Matches(p.Output, "^txtStatus .*", RegexOptions.Multiline).Select(m => Player.Text(m.Value)).ToArray();
		Assert.Equal("/inbox/kitchen.mf", status[0]);
		Assert.StartsWith("https://www.google.com.vn/search", status[1]);
		// Across both test receivers the dump matched exactly two 1000 mm cubes at the origin.
		Assert.Equal(2, Regex.Matches(p.Output, @"^Cube pos=\(0, 0, 0\) size=\(1000, 1000, 1000\)", RegexOptions.Multiline).Count);
	}

	[Fact]
	public void AndroidOpenDialogListsOnlyDesignsAndOpensTheChosenOne()
	{
		var p = new Player();
		p.Run("call Kitchen.KCB_D2", "type infFileName mydesign");
		File.WriteAllText(Path.Combine(p.DataPath, "note.txt"), "");
		string output = p.Run("call OpenAndroid.CheckOpenDialogAndroid", "gui ...", "gui note.txt", "gui mydesign.mf", "dump KCB-D2");
		// Of the three dialog picks, only one printed a full path, and it is the design file in
		// the data folder.
		Assert.Single(Regex.Matches(output, "Returned full path: "));
		Assert.Contains("Returned full path: " + Path.Combine(p.DataPath, "mydesign.mf"), output);
		Assert.Equal(new float[] { 800, 700, 570 }, Player.Size(p.Line("cubeOrigin", "dump KCB-D2")));
	}
}
