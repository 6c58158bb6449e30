/*
 * Sends email over SMTP using settings held in one DTOMailData object, which constructors,
 * attachment calls and the quick-send helpers fill or replace. Each send first checks, by
 * reflection, that every Required string or string list on that object is filled. It then builds a
 * MailMessage from the object and sends it synchronously over the network; the async method runs
 * the same send on a thread-pool task. The data object persists across calls, so anything set
 * earlier, such as attachments, stays in place unless a helper replaces the object.
 */
using VelroVel.DTO;
using VelroVel.DTO.Mail;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Reflection;
using System.Threading.Tasks;

namespace VelroVel.Service.Mail
{
    public class MailService : BaseDALService
    {
        /// <summary>
        /// Guards only the validation step in ValidaDati; building and sending the message happen
        /// outside the lock.
        /// </summary>
        private readonly object lockObj = new object();

        private DTOMailData _dtoMailData { get; set; } = new DTOMailData();

        public MailService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public MailService(OptionManagerIdentifier optionManagerIdentifier, string from, string smtpHost, string password, int port, bool enableSsl = true) : base(optionManagerIdentifier)
        {
            _dtoMailData.from = from;
            _dtoMailData.smtpHost = smtpHost;
            _dtoMailData.password = password;
            _dtoMailData.port = port;
            _dtoMailData.enableSSL = enableSsl;
        }

        public MailService(OptionManagerIdentifier optionManagerIdentifier, DTOMailData dtoMailData) : base(optionManagerIdentifier)
        {
            _dtoMailData = dtoMailData;
        }

        public void AggiungiAllegato(string fileName)
        {
            // Paths that do not exist at call time are dropped without an error, and the mail is
            // later sent without them.
            if (File.Exists(fileName))
                _dtoMailData.attachments.Add(fileName);
        }

        public async Task SendMailAsync()
        {
            await PSendMailAsync();
        }

        private Task PSendMailAsync()
        {
            // Wraps the synchronous SendMail, so validation errors and SMTP failures surface as a
            // faulted task when it is awaited.
            return Task.Run(() =>
            {
                this.SendMail();
                return;
            });
        }

        public void SendMail()
        {
            ValidaDati();

            using (MailMessage mail = new MailMessage())
            {
                foreach (string recipient in _dtoMailData.recipients)
                {
                    mail.To.Add(recipient);
                }
                foreach (string attachment in _dtoMailData.attachments)
                {
                    if (!string.IsNullOrEmpty(attachment))
                    {
                        mail.Attachments.Add(new Attachment(attachment));
                    }
                }
                // Attachment objects, such as the in-memory Excel stream, are added alongside the
                // path-based ones; null entries are skipped.
                foreach (Attachment attachment in _dtoMailData.Attachments)
                {
                    if (attachment != null)
                    {
                        mail.Attachments.Add(attachment);
                    }
                }
                mail.From = new MailAddress(_dtoMailData.from);
                mail.Subject = _dtoMailData.subject;
                mail.Body = _dtoMailData.body;
                mail.IsBodyHtml = _dtoMailData.isBodyHtml;
                mail.DeliveryNotificationOptions = _dtoMailData.deliveryNotificationOptions;

                // Credentials come from username and password with default credentials switched
                // off, and the message is delivered directly to the configured host and port.
                using (SmtpClient smtpClient = new SmtpClient(_dtoMailData.smtpHost, _dtoMailData.port))
                {
                    smtpClient.EnableSsl = _dtoMailData.enableSSL;

                    smtpClient.UseDefaultCredentials = false;
                    smtpClient.Credentials = new NetworkCredential(_dtoMailData.username, _dtoMailData.password);
                    smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;

                    smtpClient.Send(mail);
                    return;
                }
            }
        }

        public void QuickMail(string subject, string body, string recipient)
        {
            // Starts from a fresh DTOMailData that carries over only sender, host, password, port
            // and SSL. Earlier recipients, attachments and other fields fall back to DTOMailData
            // defaults before this single-recipient message is sent.
            _dtoMailData = new DTOMailData() { from = _dtoMailData.from, smtpHost = _dtoMailData.smtpHost, password = _dtoMailData.password, port = _dtoMailData.port, enableSSL = _dtoMailData.enableSSL };
            _dtoMailData.subject = subject;
            _dtoMailData.body = body;
            _dtoMailData.recipients = new System.Collections.Generic.List<string>() { recipient };
            SendMail();
        }

        public void SendEmailWithExcelAttachmentFromSql(string sql, List<string> destinatariEmail, string oggettoEmail, string corpoEmail)
        {
            // Connection settings come from the option manager, not from this instance's current
            // fields.
            var mailData = new DTOMailData() { from = this.OptionManagerService.VelroVelService_InvioEmail_From.OptionValue, smtpHost = this.OptionManagerService.VelroVelService_InvioEmail_ServizioSmtp.OptionValue, password = this.OptionManagerService.VelroVelService_InvioEmail_Password.OptionValue, port = this.OptionManagerService.VelroVelService_InvioEmail_Port.OptionValue, enableSSL = this.OptionManagerService.VelroVelService_InvioEmail_EnableSSL.OptionValue, recipients = destinatariEmail, subject = oggettoEmail, body = corpoEmail };

            // An empty query or a null workbook stream ends the call without sending anything.
            if (string.IsNullOrEmpty(sql)) return;
            MemoryStream msExcel = new ExcelService(OptionManagerIdentifier).GetExcelFromSql(sql, null);
            if (msExcel == null) return;
            mailData.Attachments?.Add(new Attachment(msExcel, "allegato.xlsx", "application/vnd.ms-excel"));
            // The new data replaces the instance's state, and QuickMail later copies its
            // connection settings from it.
            _dtoMailData = mailData;

            SendMail();
        }

        private void InnerTest()
        {
            foreach (PropertyInfo property in _dtoMailData.GetType().GetProperties())
            {
                foreach (object attribute in property.GetCustomAttributes(true))
                {
                    if (attribute is RequiredAttribute)
                    {
                        // A List<string> property must be non-null and hold at least one item, and
                        // a string property must be non-empty; Required on any other type is not
                        // checked here.
                        if (typeof(List<string>).IsAssignableFrom(property.PropertyType))
                        {
                            if (!(property.GetValue(_dtoMailData) is IEnumerable<object>))
                                throw new ArgumentException($"Assegnare la proprietà {property.Name}");

                            if (!(property.GetValue(_dtoMailData) as IEnumerable<object>).Any())
                                throw new ArgumentException($"Assegnare la proprietà {property.Name}");
                        }
                        else if (typeof(string).IsAssignableFrom(property.PropertyType) && string.IsNullOrEmpty(property.GetValue(_dtoMailData) as string))
                            throw new ArgumentException($"Assegnare la proprietà {property.Name}");
                    }
                }
            }
        }

        private void ValidaDati()
        {
            lock (lockObj)
            {
                try
                {
                    InnerTest();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }
    }
}
