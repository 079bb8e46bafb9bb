using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;

// Mail: the design, a picture and the cut lists go over SMTP (STARTTLS, login) to the stand-in
// mail server (stubs/MailServer), which the fixture starts once on 127.0.0.1:587; the player runs
// with MAIL_HOST=localhost.
public class MailTests : IClassFixture<MailServerFixture>
{
	readonly MailServerFixture mail;
	public MailTests(MailServerFixture mail) => this.mail = mail;

	// Message n arrived for `to` with the data folder's `file` as its attachment.
	void Arrived(int n, string to, Player p, string file)
	{
		// The To header is matched as plain text anywhere in the stored message.
		Assert.Contains("To: " + to, File.ReadAllText(Path.Combine(mail.Folder, n + ".eml")));
		// Compares bytes, not text: the attachment the server saved must equal the file the player
		// wrote into its data folder.
		Assert.Equal(File.ReadAllBytes(Path.Combine(p.DataPath, file)), File.ReadAllBytes(Path.Combine(mail.Folder, n.ToString(), file)));
	}

	[Fact]
	public void DesignIsMailedToTheTypedAddress()
	{
		var p = new MailPlayer();
		// The expected number is one more than the .eml files already there, so it must be read
		// before Run sends anything.
		int n = mail.Count + 1;
		p.Run("call Kitchen.KCB_D2", "type infFileName design1", "call ShowPanel.EmailPanel", "call ShowPanel.EmailPanelFile",
			"type infEmailAddressFile buyer@mail.example", "call MailFile.btnEmailFile", "dump Canvas");
		Assert.Equal("mail done", Player.Text(p.Line("txtStatus")));
		// A dump line containing " off" means the object is hidden, so the address panel closes
		// after a send that works.
		Assert.Contains(" off", p.Line("pnlEmailAddressFile"));
		Arrived(n, "buyer@mail.example", p, "design1.mf");
	}

	[Fact]
	public void MailtoLinkIsOpenedWithTheSavedDesign()
	{
		var p = new MailPlayer();
		int n = mail.Count;
		string output = p.Run("call Kitchen.KCB_D2", "type infFileName design1", "call MailFile.btnEmailFileURL");
		// The mailto path only prints an OpenURL line carrying the escaped path of the saved
		// design; no SMTP session takes place, which the unchanged count confirms.
		Assert.Contains("OpenURL: mailto:?subject=Send%20File%20MELBEVEX&body=Send%20File&Attachment=" + Uri.EscapeDataString(p.DataPath + "/design1.mf") + "\n", output);
		Assert.Equal(n, mail.Count);
	}

	[Fact]
	public void ScreenshotIsMailedToTheTypedAddress()
	{
		var p = new MailPlayer();
		File.WriteAllBytes(Path.Combine(p.DataPath, "Screenshot.png"), [137, 80, 78, 71, 13, 10, 26, 10, 1, 2, 3]);
		int n = mail.Count + 1;
		p.Run("call ShowPanel.EmailPanel", "call ShowPanel.EmailPanelPicture", "type infEmailAddress pic@mail.example",
			"call MailPicture.btnEmailPicture", "dump pnlEmailAddress");
		Assert.Contains(" off", p.Line("pnlEmailAddress"));
		Arrived(n, "pic@mail.example", p, "Screenshot.png");
	}

	[Fact]
	public void PanelCutListIsMailed()
	{
		var p = new MailPlayer();
		int n = mail.Count + 1;
		string output = p.Run("call Kitchen.KCB_D2", "call CsvReadWrite.SaveCSV", "dump txtStatus");
		Assert.Contains("CSV mail done", output);
		Assert.Equal("Export CSV done!", Player.Text(p.Line("txtStatus")));
		Arrived(n, "sender@mail.example", p, "Saved_Panel_data.csv");
		Assert.StartsWith("STT,ModulName,", File.ReadAllText(Path.Combine(mail.Folder, n.ToString(), "Saved_Panel_data.csv")));
	}

	[Fact]
	public void BoxListIsMailed()
	{
		var p = new MailPlayer();
		int n = mail.Count + 1;
		Assert.Contains("3D mail done", p.Run("call Kitchen.KCB_D2", "call Csv3D.SaveCSV"));
		Arrived(n, "sender@mail.example", p, "Saved3D.csv");
		Assert.StartsWith("BOX,", File.ReadAllText(Path.Combine(mail.Folder, n.ToString(), "Saved3D.csv")));
	}

	[Fact]
	public void EmailPanelsToggleAndTheAddressPanelOnlyOpens()
	{
		var p = new MailPlayer();
		p.Run("call ShowPanel.EmailPanel", "dump Canvas", "call ShowPanel.EmailPanel", "dump Canvas",
			"call ShowPanel.EmailPanelFile", "dump Canvas", "call ShowPanel.EmailPanelPicture", "dump Canvas",
			"call ShowPanel.EmailPanelPicture", "dump Canvas", "call ShowPanel.ShowPnlEmailAddress", "call ShowPanel.ShowPnlEmailAddress", "dump Canvas");
		// steps[0] holds what came before the first dump; steps[i] holds the i-th dump up to the
		// next one.
		string[] steps = p.Output.Split("> dump Canvas");
		// Swaps p.Output to one slice so Line searches only that dump; p.Output is left set to the
		// last slice used.
		string State(int i, string name) { p.Output = steps[i]; return p.Line(name).Contains(" off") ? "off" : "on"; }
		Assert.Equal("on", State(1, "pnlEmail"));
		Assert.Equal("off", State(2, "pnlEmail"));
		Assert.Equal("on", State(3, "pnlEmailAddressFile"));
		Assert.Equal("off", State(4, "pnlEmailAddressFile"));
		Assert.Equal("on", State(4, "pnlEmailAddress"));
		// The second EmailPanelPicture toggled the picture address panel off again.
		Assert.Equal("off", State(5, "pnlEmailAddress"));
		// Two ShowPnlEmailAddress calls in a row leave the panel on, so this call only opens it.
		Assert.Equal("on", State(6, "pnlEmailAddress"));
	}

	// The code's certificate check stays: under a name the certificate doesn't carry, nothing is
	// sent; MailFile and MailPicture throw and leave their panels open.
	[Fact]
	public void CertificateForAnotherNameStopsTheSend()
	{
		// The certificate the server uses is for localhost, so connecting by IP fails TLS name
		// validation.
		var p = new MailPlayer { Host = "127.0.0.1" };
		File.WriteAllBytes(Path.Combine(p.DataPath, "Screenshot.png"), [1, 2, 3]);
		int n = mail.Count;
		string output = p.Run("call Kitchen.KCB_D2", "type infFileName design1", "call ShowPanel.EmailPanel", "call ShowPanel.EmailPanelFile",
			"type infEmailAddressFile buyer@mail.example", "call MailFile.btnEmailFile", "dump txtStatus", "dump pnlEmailAddressFile",
			"call ShowPanel.EmailPanelPicture", "type infEmailAddress pic@mail.example",
			"call MailPicture.btnEmailPicture", "dump pnlEmailAddress");
		Assert.NotEqual("mail done", Player.Text(p.Line("txtStatus")));
		Assert.DoesNotContain(" off", p.Line("pnlEmailAddressFile"));
		Assert.Contains("AuthenticationException", output);
		Assert.DoesNotContain(" off", p.Line("pnlEmailAddress"));
		// Neither send reached the server.
		Assert.Equal(n, mail.Count);
	}
}

// The player with the setting MAIL_HOST in its environment.
public class MailPlayer : Player
{
	/// <summary>
	/// Set-only: it writes the player's MAIL_HOST environment entry for the next Run.
	/// </summary>
	public string Host { set => Environment["MAIL_HOST"] = value; }
	public MailPlayer() => Host = "localhost";
}

// Starts the stand-in mail server (its build output beside this one's) writing to a folder of its
// own, waits until port 587 accepts, and at the end stops it and drops the certificate it trusted.
public class MailServerFixture : IDisposable
{
	public readonly string Folder = Directory.CreateTempSubdirectory("fd-mail-").FullName;
	readonly Process server;
	readonly StringBuilder log = new();

	/// <summary>
	/// Counts only .eml files, so attachment subfolders do not affect message numbering.
	/// </summary>
	public int Count => Directory.GetFiles(Folder, "*.eml").Length;

	public MailServerFixture()
	{
		if (Accepts()) throw new InvalidOperationException("port 587 is taken already");
		var bin = new DirectoryInfo(AppContext.BaseDirectory);
		var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true };
		// Reuses the last two folder names of this assembly's output directory, so the server
		// build is taken from the matching folders under stubs/MailServer/bin.
		start.ArgumentList.Add(Path.Combine(Player.Root, "stubs", "MailServer", "bin", bin.Parent.Name, bin.Name, "MailServer.dll"));
		start.ArgumentList.Add(Folder);
		server = Process.Start(start);
		// Output and error events arrive on different threads, so both lock the shared log.
		server.OutputDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
		server.ErrorDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
		server.BeginOutputReadLine();
		server.BeginErrorReadLine();
		// Polls every 100 ms for about 30 s, and stops early with the server's log if the process
		// has exited.
		for (int i = 0; !Accepts(); i++)
		{
			if (server.HasExited || i > 300) throw new InvalidOperationException("the mail server did not start:\n" + log);
			Thread.Sleep(100);
		}
	}

	static bool Accepts()
	{
		// A connection that succeeds proves something is listening; the client is disposed at
		// once.
		try { using var c = new TcpClient(); c.Connect(IPAddress.Loopback, 587); return true; }
		catch (SocketException) { return false; }
	}

	public void Dispose()
	{
		server.Kill();
		// Waiting for exit lets the server release the folder's files before they are read and
		// deleted.
		server.WaitForExit();
		using var cert = X509CertificateLoader.LoadPkcs12FromFile(Path.Combine(Folder, "localhost.pfx"), "");
		using var root = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
		root.Open(OpenFlags.ReadWrite);
		// Removes the certificate from the current user's trusted root store.
		root.Remove(cert);
		// Deleted last, because the certificate was loaded from this folder.
		Directory.Delete(Folder, true);
	}
}
