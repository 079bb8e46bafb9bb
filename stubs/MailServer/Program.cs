// Stand-in mail server: takes the place of the SMTP host that the program mails through. It
// listens on 127.0.0.1:587 (the code's port), offers STARTTLS with a self-signed certificate for
// "localhost" (made once, kept in the folder, and made trusted for the user who runs it), takes
// any login, and writes each message to the folder as <n>.eml with its attachments in <n>/.
//   dotnet run --project stubs/MailServer -- <folder>
using System.Buffers;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using MimeKit;
using SmtpServer;
using SmtpServer.Authentication;
using SmtpServer.ComponentModel;
using SmtpServer.Protocol;
using SmtpServer.Storage;

string folder = Path.GetFullPath(args.Length > 0 ? args[0] : "mail");
Directory.CreateDirectory(folder);
X509Certificate2 certificate = Certificate(Path.Combine(folder, "localhost.pfx"));

var options = new SmtpServerOptionsBuilder()
	.ServerName("localhost")
	.Endpoint(e => e.Endpoint(new IPEndPoint(IPAddress.Loopback, 587)).Certificate(certificate)
		.AuthenticationRequired(true).AllowUnsecureAuthentication(false))
	.Build();
var services = new ServiceProvider();
services.Add(new DelegatingUserAuthenticator((user, password) => true));
services.Add(new Outbox(folder));
Console.WriteLine("mail server on 127.0.0.1:587, writing to " + folder);
await new SmtpServer.SmtpServer(options, services).StartAsync(CancellationToken.None);

static X509Certificate2 Certificate(string file)
{
	X509Certificate2 cert;
	if (File.Exists(file)) cert = X509CertificateLoader.LoadPkcs12FromFile(file, "");
	else
	{
		using var key = RSA.Create(2048);
		// A name of its own, so that a check never takes another stand-in's certificate for its issuer.
		var request = new CertificateRequest($"CN=localhost, OU=mail stand-in {Guid.NewGuid():N}", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
		var names = new SubjectAlternativeNameBuilder();
		names.AddDnsName("localhost");
		request.CertificateExtensions.Add(names.Build());
		request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
		using var made = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(5));
		File.WriteAllBytes(file, made.Export(X509ContentType.Pkcs12, ""));
		cert = X509CertificateLoader.LoadPkcs12FromFile(file, "");
	}
	// Trusted for this user, so that the program's own certificate check passes.
	using var root = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
	root.Open(OpenFlags.ReadWrite);
	if (root.Certificates.Find(X509FindType.FindByThumbprint, cert.Thumbprint, false).Count == 0)
		root.Add(X509CertificateLoader.LoadCertificate(cert.RawData));
	return cert;
}

class Outbox(string folder) : MessageStore
{
	public override async Task<SmtpResponse> SaveAsync(ISessionContext context, IMessageTransaction transaction, ReadOnlySequence<byte> buffer, CancellationToken cancellationToken)
	{
		var stream = new MemoryStream(buffer.ToArray());
		var message = await MimeMessage.LoadAsync(stream, cancellationToken);
		int n = Directory.GetFiles(folder, "*.eml").Length + 1;
		File.WriteAllBytes(Path.Combine(folder, n + ".eml"), stream.ToArray());
		string dir = Path.Combine(folder, n.ToString());
		Directory.CreateDirectory(dir);
		foreach (var part in message.Attachments.OfType<MimePart>())
		{
			using var file = File.Create(Path.Combine(dir, Path.GetFileName(part.FileName)));
			await part.Content.DecodeToAsync(file, cancellationToken);
		}
		Console.WriteLine($"mail {n} to {message.To}: \"{message.Subject}\", attachments: {string.Join(", ", message.Attachments.OfType<MimePart>().Select(p => p.FileName))}");
		return SmtpResponse.Ok;
	}
}
