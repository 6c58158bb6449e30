/*
 * Builds and sends a single email through MailKit's SMTP client from the settings held in one
 * DTOMailData. The settings come from a constructor, and attachments are added afterwards.
 * SendMail first validates every property marked Required by reflection, then composes the MIME
 * message, then connects, authenticates, sends and disconnects. SendMailAsync runs the same
 * synchronous path on a thread-pool task. Validation runs under an instance lock; the rest of
 * sending does not.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Authentication;
using System.Threading.Tasks;
using VelroVel.DTO;
using VelroVel.DTO.Mail;
using VelroVel.ORM;
using log4net;
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;

namespace VelroVel.Service.Mail
{
    public class MailKitService : BaseDALService
    {
        /// <summary>
        /// Holds every setting and all content of the message; each constructor overload either
        /// fills it or replaces it.
        /// </summary>
        private DTOMailData _dtoMailData { get; set; } = new DTOMailData();
        /// <summary>
        /// Guards only the validation pass in ValidaDati.
        /// </summary>
        readonly object lockObj = new object();

        public MailKitService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        /// <summary>
        /// Username is not assigned here, although SendMail uses it for the sender address and for
        /// authentication.
        /// </summary>
        public MailKitService(OptionManagerIdentifier optionManagerIdentifier, string from, string smtpHost, string password, int port, bool enableSsl = true) : base(optionManagerIdentifier)
        {
            _dtoMailData.from = from;
            _dtoMailData.smtpHost = smtpHost;
            _dtoMailData.password = password;
            _dtoMailData.port = port;
            _dtoMailData.enableSSL = enableSsl;
        }
        public MailKitService(OptionManagerIdentifier optionManagerIdentifier, DTOMailData dtoMailData) : base(optionManagerIdentifier)
        {
            _dtoMailData = dtoMailData;
        }


        /// <summary>
        /// Paths that do not exist on disk are silently skipped, so a bad path never fails at send
        /// time.
        /// </summary>
        public void AggiungiAllegato(string fileName)
        {
            if (File.Exists(fileName)) {

                _dtoMailData.attachments.Add(fileName);
            }
        }

        /// <summary>
        /// Exceptions thrown by SendMail inside the task surface at this await.
        /// </summary>
        public async Task SendMailAsync()
        {
            await PSendMailAsync();
        }
        private Task PSendMailAsync()
        {
            return Task.Run(() => {
                SendMail();
            });
        }
        public void SendMail()
        {
            ValidaDati();

            var message = new MimeMessage();
            // The from value becomes the display name and username the actual mailbox address.
            message.From.Add(new MailboxAddress(_dtoMailData.from, _dtoMailData.username));
            foreach (var rec in _dtoMailData.recipients) {
                message.To.Add(MailboxAddress.Parse(rec));
            }
            message.Subject = _dtoMailData.subject;
            var bodyBuilder = new BodyBuilder();
            if (_dtoMailData.isBodyHtml) {
                bodyBuilder.HtmlBody = _dtoMailData.body;
            } else {
                bodyBuilder.TextBody = _dtoMailData.body;
            }

            // Null or empty entries are skipped; each other path is read from disk when the body
            // is built.
            foreach (var att in _dtoMailData.attachments) {
                if (!string.IsNullOrEmpty(att)) {
                    bodyBuilder.Attachments.Add(att);
                }
            }

            message.Body = bodyBuilder.ToMessageBody();

            // The client is disposed after each send, so each call opens a fresh connection.
            using (var client = new SmtpClient()) {
                client.DeliveryStatusNotificationType = DeliveryStatusNotificationType.HeadersOnly;
                // Restricts the handshake to TLS 1.0, 1.1 and 1.2.
                client.SslProtocols = SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12;
                client.Connect(_dtoMailData.smtpHost, _dtoMailData.port, _dtoMailData.enableSSL);
                client.Authenticate(_dtoMailData.username, _dtoMailData.password);
                client.Send(message);
                client.Disconnect(true);
            }

        }
        /// <summary>
        /// Only properties carrying RequiredAttribute are checked, and only list-of-string and
        /// string types; properties of any other type pass unchecked. A list counts as missing when
        /// it is null or empty, and a string when it is null or empty. The first failure throws
        /// ArgumentException naming that property.
        /// </summary>
        private void InnerTest()
        {

            PropertyInfo[] properties = _dtoMailData.GetType().GetProperties();
            foreach (var prop in properties) {
                var attributes = prop.GetCustomAttributes(true);
                foreach (var annoInstance in attributes) {
                    if (annoInstance is RequiredAttribute) {
                        if (typeof(List<string>).IsAssignableFrom(prop.PropertyType)) {
                            // A List<string> passes this test through interface covariance, so
                            // this check rejects only a null value.
                            if (!(prop.GetValue(_dtoMailData) is IEnumerable<object>)) {
                                throw new ArgumentException("Assegnare la proprietà " + prop.Name);
                            }
                            if (!(prop.GetValue(_dtoMailData) as IEnumerable<object>).Any()) {
                                throw new ArgumentException("Assegnare la proprietà " + prop.Name);
                            }
                        } else if (typeof(string).IsAssignableFrom(prop.PropertyType)) {
                            if (string.IsNullOrEmpty(prop.GetValue(_dtoMailData) as string)) {
                                throw new ArgumentException("Assegnare la proprietà " + prop.Name);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs before any message is built, so a missing required field stops SendMail with no
        /// connection opened.
        /// </summary>
        private void ValidaDati()
        {
            lock (lockObj) {
                try {
                    InnerTest();
                } catch (Exception e) {
                    throw e;
                }
            }
        }
    }
}
