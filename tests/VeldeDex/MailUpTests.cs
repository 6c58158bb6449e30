using System.Configuration;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Due.Communication.Com.MailUp;
using Xunit;

namespace VeldeDex.Tests
{
    // The MailUp wrapper of SendSms through the MailUp stand-in (stubs/MailUp; settings MailUp.* in tests/App.config).
    public class MailUpTests
    {
        [Fact]
        public void Wrapper_session_send_credits_and_delivery_status()
        {
            var wrapper = new MailUpComWrapper();
            Assert.Equal(-2, Assert.Throws<COMException>(() => wrapper.GetCredits()).ErrorCode);
            Assert.Equal(401, Assert.Throws<COMException>(() => wrapper.BeginSession("mailup", "wrong", "1")).ErrorCode);

            wrapper.BeginSession("mailup", "mailup", "1");
            var credits = wrapper.GetCreditsByList(3);
            var result = wrapper.Send(3, "Negozio", "Promo", "Sconto del 10% fino a sabato", "+393331112222");
            Assert.Equal(0, result.ErrorCode);
            Assert.Equal(credits - 1, wrapper.GetCredits());

            var outbox = ConfigurationManager.AppSettings["MailUp.Outbox"];
            var sent = Directory.GetFiles(outbox, "*.txt").Where(f => Path.GetFileName(f) != "credits.txt")
                .Select(f => int.Parse(Path.GetFileNameWithoutExtension(f))).Max();
            Assert.Contains("Sconto del 10% fino a sabato", File.ReadAllText(Path.Combine(outbox, sent + ".txt")));
            Assert.Equal("Delivered", wrapper.GetDeliveryStatus(sent));
            Assert.Equal("Unknown", wrapper.GetDeliveryStatus(sent + 1));

            wrapper.EndSession();
            Assert.Throws<COMException>(() => wrapper.GetCredits());
        }
    }
}
