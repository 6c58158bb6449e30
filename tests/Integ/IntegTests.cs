using System;
using System.IO;
using VelroVel.DTO;
using VelroVel.DTO.Mail;
using VelroVel.ORM;
using VelroVel.Service.Mail;
using Xunit;

namespace VelroVel.Tests.Integ
{
    /// <summary>Outside servers on loopback (LoopbackHttp, SmtpSink); needs the MariaDB stand-in.</summary>
    public partial class IntegTests
    {
        static readonly OptionManagerIdentifier Id = new OptionManagerIdentifier();

        public IntegTests() { GlobalSettings.ConnStringBackoffice = null; }

        [Fact]
        public void MailWithAttachmentReachesTheSmtpServer()
        {
            var file = Path.Combine(Path.GetTempPath(), "integ-allegato.txt");
            File.WriteAllText(file, "riga di prova");
            using (var smtp = new SmtpSink())
            {
                var dati = new DTOMailData { from = "negozio@example.com", username = "negozio@example.com", password = "pw", smtpHost = "127.0.0.1", port = smtp.Port, enableSSL = false, subject = "Ordine 12", body = "In allegato", recipients = { "cliente@example.com" } };
                var mail = new MailService(Id, dati);
                mail.AggiungiAllegato(file);
                mail.AggiungiAllegato(file + ".manca");
                mail.SendMail();
                new MailKitService(Id, dati).SendMail();

                Assert.Equal(2, smtp.Messages.Count);
                Assert.All(smtp.Messages, m => Assert.Contains("integ-allegato.txt", m));
                Assert.All(smtp.Messages, m => Assert.Contains("Ordine 12", m));
                Assert.Throws<ArgumentException>(() => new MailService(Id, new DTOMailData { from = "a@example.com", smtpHost = "127.0.0.1", port = smtp.Port }).SendMail());
                Assert.Equal(2, smtp.Messages.Count);
            }
        }
    }
}
