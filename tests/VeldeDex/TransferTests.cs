using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using MimeKit;
using Xunit;

namespace VeldeDex.Tests
{
    // The FTP, SFTP and SMTP ends of the export jobs against Debian's servers on loopback
    // (python3-pyftpdlib, openssh-server, python3-aiosmtpd), started here on free high ports.
    public class TransferTests
    {
        const string Csv = "Codice;Descrizione\n1;Pane\n";

        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        static Process Server(int port, string file, string args)
        {
            var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardInput = true });
            Assert.True(SchedulerTests.WaitFor(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } }), file + " did not start");
            return p;
        }

        static void Run(string file, string args)
        {
            var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false });
            p.WaitForExit();
        }

        static MemoryStream[] Content() => new[] { new MemoryStream(Encoding.UTF8.GetBytes(Csv)) };

        [Fact]
        public void SendFtp_uploads_the_file()
        {
            var dir = SchedulerTests.NewDir();
            var port = FreePort();
            using (var server = Server(port, "/usr/bin/python3", $"-m pyftpdlib -i 127.0.0.1 -p {port} -w -d {dir} -u sched -P pw"))
                try
                {
                    SchedulerCommonService.SendFtp("False", "127.0.0.1:" + port, "sched", "pw", "", "", "export.csv", Content(), "");
                    Assert.Equal(Csv, File.ReadAllText(Path.Combine(dir, "export.csv")));
                }
                finally { server.Kill(); }
        }

        [Fact]
        public void SendFtp_over_SFTP_checks_the_host_key_and_uploads()
        {
            var dir = SchedulerTests.NewDir();
            var up = Directory.CreateDirectory(Path.Combine(dir, "up")).FullName;
            Run("/bin/chmod", "777 " + up);
            Run("/bin/sh", "-c \"id veldedexsftp || useradd -M -s /usr/sbin/nologin veldedexsftp; echo veldedexsftp:Sftp-pw-1 | chpasswd; mkdir -p /run/sshd\"");
            Run("/usr/bin/ssh-keygen", $"-q -t ed25519 -N \"\" -f {dir}/hostkey");
            var port = FreePort();
            File.WriteAllText(Path.Combine(dir, "sshd_config"), $"Port {port}\nListenAddress 127.0.0.1\nHostKey {dir}/hostkey\nPidFile {dir}/sshd.pid\nUsePAM no\n"
                + "PasswordAuthentication yes\nKbdInteractiveAuthentication no\nStrictModes no\nSubsystem sftp internal-sftp\nForceCommand internal-sftp\n");
            var keygen = Process.Start(new ProcessStartInfo("/usr/bin/ssh-keygen", $"-lf {dir}/hostkey.pub") { UseShellExecute = false, RedirectStandardOutput = true });
            var fingerprint = keygen.StandardOutput.ReadToEnd().Trim();   // "256 SHA256:... comment (ED25519)"

            using (var server = Server(port, "/usr/sbin/sshd", $"-D -e -f {dir}/sshd_config"))
                try
                {
                    var sftp = new DUE_SFTP.DUE_SFTP();
                    sftp.InitSFTP("127.0.0.1", "veldedexsftp", "Sftp-pw-1", port, "SHA256:AAAAwrongkeyAAAA", Path.Combine(dir, "SFTP.log"));
                    Assert.False(sftp.UploadFile(up, Path.Combine(dir, "hostkey.pub")));
                    Assert.NotNull(sftp.GetErrorDescription());

                    SchedulerCommonService.SendFtp("True", "127.0.0.1", "veldedexsftp", "Sftp-pw-1", port.ToString(), fingerprint, "export.csv", Content(), up);
                    Assert.Equal(Csv, File.ReadAllText(Path.Combine(up, "export.csv")));
                    Assert.False(File.Exists(Path.Combine(up, "hostkey.pub")));
                }
                finally { server.Kill(); }
        }

        [Fact]
        public void SendEmail_sends_the_csv_as_attachment()
        {
            var dir = SchedulerTests.NewDir();
            var eml = Path.Combine(dir, "mail.eml");
            File.WriteAllText(Path.Combine(dir, "smtp.py"), @"import sys
from aiosmtpd.controller import Controller
from aiosmtpd.smtp import AuthResult
class Handler:
    async def handle_DATA(self, server, session, envelope):
        open(sys.argv[2], 'wb').write(envelope.original_content)
        return '250 OK'
c = Controller(Handler(), hostname='127.0.0.1', port=int(sys.argv[1]), auth_require_tls=False,
               authenticator=lambda server, session, envelope, mechanism, data: AuthResult(success=True))
c.start()
sys.stdin.read()
");
            var port = FreePort();
            using (var server = Server(port, "/usr/bin/python3", $"{dir}/smtp.py {port} {eml}"))
                try
                {
                    SchedulerCommonService.SendEmail("Negozio", "a@example.com;b@example.com", "False", port.ToString(), "sched@example.com", "pw", "127.0.0.1",
                        "Export", Content(), "export.csv", "In allegato l'export.", "False", "Tls12", dir);
                    Assert.True(SchedulerTests.WaitFor(() => File.Exists(eml)));
                    var message = MimeMessage.Load(eml);
                    Assert.Equal(new[] { "a@example.com", "b@example.com" }, message.To.Mailboxes.Select(m => m.Address));
                    var attachment = (MimePart)message.Attachments.Single();
                    Assert.Equal("export.csv", attachment.FileName);
                    using (var s = new MemoryStream())
                    {
                        attachment.Content.DecodeTo(s);
                        Assert.Equal(Csv, Encoding.UTF8.GetString(s.ToArray()).Replace("\r\n", "\n"));   // SMTP sends text with CRLF
                    }
                }
                finally { server.Kill(); }
        }
    }
}
