// Stand-in for the MailUp SMS client library (Due.Communication.MailUp), which is not served.
// Only the members that Due.Communication.Com.MailUp calls. It talks to no gateway: it accepts the
// credentials of the appSettings MailUp.Username / MailUp.Password / MailUp.ConsoleId, writes each sent
// message as a file <id>.txt in the folder MailUp.Outbox, keeps the credits left in <outbox>/credits.txt
// (starting from MailUp.Credits) and counts them down per recipient, and reports as delivered the
// messages it recorded.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using Due.Communication.Model;

namespace Due.Communication.MailUp
{
    public class ServiceException : Exception
    {
        public ServiceException(int errorCode, string message) : base(message) { ErrorCode = errorCode; }

        public int ErrorCode { get; private set; }
    }

    public abstract class MailUpManager : IDisposable
    {
        static readonly HashSet<string> tokens = new HashSet<string>();
        protected static readonly object sync = new object();

        protected static string Setting(string name, string def = null) => ConfigurationManager.AppSettings["MailUp." + name] ?? def;

        protected static string Outbox
        {
            get { var d = Setting("Outbox", Path.Combine(Path.GetTempPath(), "mailup-outbox")); Directory.CreateDirectory(d); return d; }
        }

        protected static string CreditsFile => Path.Combine(Outbox, "credits.txt");

        protected static int Credits
        {
            get { return int.Parse(File.Exists(CreditsFile) ? File.ReadAllText(CreditsFile) : Setting("Credits", "0")); }
            set { File.WriteAllText(CreditsFile, value.ToString()); }
        }

        protected static string NewToken()
        {
            lock (sync) { var t = Guid.NewGuid().ToString("N"); tokens.Add(t); return t; }
        }

        protected static void DropToken(string token)
        {
            lock (sync) tokens.Remove(token);
        }

        protected static void CheckToken(string token)
        {
            lock (sync)
                if (token == null || !tokens.Contains(token)) throw new ServiceException(401, "Invalid access token.");
        }

        public void Dispose() { }
    }

    public class AuthenticationManager : MailUpManager
    {
        public string Authenticate(string username, string password, string consoleId)
        {
            if (username != Setting("Username") || password != Setting("Password") || consoleId != Setting("ConsoleId"))
                throw new ServiceException(401, "Authentication failed.");
            return NewToken();
        }

        public void InvalidateAuthentication(string accessToken)
        {
            CheckToken(accessToken);
            DropToken(accessToken);
        }
    }

    public class ConsoleManager : MailUpManager
    {
        public int GetCredits(string accessToken)
        {
            CheckToken(accessToken);
            lock (sync) return Credits;
        }

        // The stand-in keeps one credit pool for all lists.
        public int GetCreditsByList(string accessToken, int listId) => GetCredits(accessToken);
    }

    public class MessageManager : MailUpManager
    {
        public class MailUpSendResponse
        {
            public int? ErrorCode { get; set; }
            public string ErrorDescription { get; set; }
        }

        public MailUpSendResponse Send(string accessToken, int listId, string from, string subject, string content, string recipients)
        {
            CheckToken(accessToken);
            var to = (recipients ?? "").Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(r => r.Trim()).ToList();
            if (to.Count == 0)
                return new MailUpSendResponse { ErrorCode = 400, ErrorDescription = "No recipient." };
            lock (sync)
            {
                var credits = Credits;
                if (credits < to.Count)
                    return new MailUpSendResponse { ErrorCode = 402, ErrorDescription = "Not enough credits." };
                var id = Directory.GetFiles(Outbox, "*.txt").Count(f => Path.GetFileName(f) != "credits.txt") + 1;
                File.WriteAllLines(Path.Combine(Outbox, id + ".txt"),
                    new[] { "List: " + listId, "From: " + from, "Subject: " + subject, "To: " + string.Join(";", to), "", content });
                Credits = credits - to.Count;
            }
            return new MailUpSendResponse { ErrorCode = 0, ErrorDescription = string.Empty };
        }

        public DeliveryReport GetDeliveryReport(string accessToken, int deliveryId)
        {
            CheckToken(accessToken);
            return new DeliveryReport
            {
                Status = File.Exists(Path.Combine(Outbox, deliveryId + ".txt")) ? DeliveryStatus.Delivered : DeliveryStatus.Unknown
            };
        }
    }
}

namespace Due.Communication.Model
{
    public enum DeliveryStatus
    {
        Unknown = 0,
        Delivered = 1
    }

    public class DeliveryReport
    {
        public DeliveryStatus Status { get; set; }
    }
}
