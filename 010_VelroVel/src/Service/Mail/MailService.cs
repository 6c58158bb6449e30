/*
 * Sends e-mail over SMTP from one mutable DTOMailData holding connection settings, recipients,
 * subject, body and two kinds of attachments: file paths and ready Attachment objects. Callers
 * either fill it through a constructor and AggiungiAllegato, or let QuickMail or
 * SendEmailWithExcelAttachmentFromSql replace it wholesale. SendMail then checks the Required
 * properties by reflection, builds the message and hands it to SmtpClient. SendMailAsync only
 * moves that same call onto the thread pool.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using VelroVel.DTO;
using VelroVel.DTO.Mail;
using System.Net.Mail;
using System.IO;
using VelroVel.ORM;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;


namespace VelroVel.Service.Mail
{
	public class MailService : BaseDALService
    {
		public MailService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
		{

		}

		/// <summary>
		/// Sets only the connection settings on the default DTOMailData; username, recipients,
		/// subject and body stay as that type initializes them.
		/// </summary>
		public MailService(OptionManagerIdentifier optionManagerIdentifier, string _from, string _smtpHost, string _password, int _port, bool _enableSSL=true) : base(optionManagerIdentifier)
		{
            _dtoMailData.from = _from;
            _dtoMailData.smtpHost = _smtpHost;
            _dtoMailData.password = _password;
            _dtoMailData.port = _port;
            _dtoMailData.enableSSL = _enableSSL;

        }


		public MailService(OptionManagerIdentifier optionManagerIdentifier, DTOMailData dtoMailData) : base(optionManagerIdentifier)
		{
            _dtoMailData = dtoMailData;
        }


        // not to have multiple thread overlapping while reassigning _dtoMailData; can be changed
        private readonly object lockObj = new object();

        private DTOMailData _dtoMailData { get; set; } = new DTOMailData();

        public void AggiungiAllegato(string fileName)
        {
            // The path is kept only if the file exists at this moment; otherwise the call does
            // nothing.
            if (File.Exists(fileName))
                _dtoMailData.attachments.Add(fileName);
        }

        public async Task SendMailAsync()
        {
            await psendMailAsync();
        }

        Task psendMailAsync()
        {
            // SendMail runs on a thread-pool thread; its exceptions surface when SendMailAsync is
            // awaited.
            return Task.Run(() =>
            {
                SendMail();
            });
        }

        public void SendMail()
        {

            // Validation runs first, so a missing Required value throws ArgumentException before
            // any message is built.
            ValidaDati();

            using (var message = new MailMessage())
            {

                foreach (var mailaddres in _dtoMailData.recipients)
                {
                    message.To.Add(mailaddres);
                }

                foreach (var fileattach in _dtoMailData.attachments)
                {
                    // Null or empty paths are skipped; each remaining path is opened as a file
                    // attachment.
                    if (System.String.IsNullOrEmpty(fileattach))
                        continue;

                    message.Attachments.Add(new Attachment(fileattach));
                }

                // This is the second collection, holding Attachment objects such as the Excel
                // stream; null entries are skipped. Disposing the MailMessage also disposes these
                // attachments.
                foreach (Attachment attachment in _dtoMailData.Attachments)
                {
                    if (attachment == null)
                        continue;

                    message.Attachments.Add(attachment);
                }

                message.From = new MailAddress(_dtoMailData.from);
                message.Subject = _dtoMailData.subject;
                message.Body = _dtoMailData.body;
                message.IsBodyHtml = _dtoMailData.isBodyHtml;

                using (var smtp = new SmtpClient(_dtoMailData.smtpHost, _dtoMailData.port))
                {
                    smtp.EnableSsl = _dtoMailData.enableSSL;
                    // Credentials always use the username and password from the data, with SSL set
                    // by enableSSL.
                    smtp.Credentials = new NetworkCredential(_dtoMailData.username, _dtoMailData.password);
                    smtp.DeliveryMethod = SmtpDeliveryMethod.Network;
                    smtp.Send(message);
                }
            }

        }

        public void QuickMail(string _subject, string _body, string _recipient)
        {
            // Only from, host, password, port and SSL carry over; username and any attachments
            // added earlier are dropped along with the previous data.
            var dtoMailData = new DTOMailData
            {
                from = _dtoMailData.from,
                smtpHost = _dtoMailData.smtpHost,
                password = _dtoMailData.password,
                port = _dtoMailData.port,
                enableSSL = _dtoMailData.enableSSL
            };

            _dtoMailData = dtoMailData;
            _dtoMailData.subject = _subject;
            _dtoMailData.body = _body;
            _dtoMailData.recipients = new List<string> { _recipient };

            SendMail();
        }

        public void SendEmailWithExcelAttachmentFromSql(string sql, List<string> destinatariEmail, string oggettoEmail, string corpoEmail)
        {
			var dtoMailData = new DTOMailData
			{
				from = OptionManagerService.VelroVelService_InvioEmail_From.OptionValue,
				smtpHost = OptionManagerService.VelroVelService_InvioEmail_ServizioSmtp.OptionValue,
				password = OptionManagerService.VelroVelService_InvioEmail_Password.OptionValue,
				port = OptionManagerService.VelroVelService_InvioEmail_Port.OptionValue,
				enableSSL = OptionManagerService.VelroVelService_InvioEmail_EnableSSL.OptionValue,
				recipients = destinatariEmail,
				subject = oggettoEmail,
				body = corpoEmail
			};

			// With an empty query, or with no export stream, the method returns without sending
			// and without replacing the current mail data.
			if (String.IsNullOrEmpty(sql))
                return;

            var excelService = new ExcelService(OptionManagerIdentifier);

            var memoryStream = excelService.GetExcelFromSql(sql);

            if (memoryStream == null)
                return;

            // The workbook stream becomes a named attachment in the Attachment collection; if that
            // collection is null nothing is attached but the mail is still sent.
            dtoMailData.Attachments?.Add(new Attachment(memoryStream, "allegato.xlsx", "application/vnd.ms-excel"));

            _dtoMailData = dtoMailData;
            SendMail();
        }

        // obj has unknown structure upstream. Need to check all its properties for "" & null
        private void InnerTest()
        {
            // Checks every property of the mail data marked Required. A List<string> must be a
            // non-empty sequence and a string must be neither null nor empty; Required properties
            // of other types are not checked. The first failure throws an ArgumentException naming
            // the property.
            var objProps = _dtoMailData.GetType().GetProperties();

            foreach (var property in objProps)
            {
                var objPropAttributes = property.GetCustomAttributes(true);

                foreach (var attribute in objPropAttributes)
                {
                    if (attribute is RequiredAttribute) // if validation req
                    {
                        if (typeof(List<string>).IsAssignableFrom(property.PropertyType))
                        {
                            // List<string> passes the IEnumerable<object> test through covariance,
                            // so a failing test here means the value is null.
                            if (!(property.GetValue(_dtoMailData) is IEnumerable<object>))
                            {
                                throw new ArgumentException("Assegnare la proprietà " + property.Name);
                            }
                            else if (!(property.GetValue(_dtoMailData) as IEnumerable<object>).Any())
                            {
                                throw new ArgumentException("Assegnare la proprietà " + property.Name);
                            }
                        }
                        else if (typeof(string).IsAssignableFrom(property.PropertyType))
                        {
                            if (String.IsNullOrEmpty(property.GetValue(_dtoMailData) as string))
                            {
                                throw new ArgumentException("Assegnare la proprietà " + property.Name);
                            }
                        }
                    }
                }
            }


        }

        // checks that user has set required data properly
        private void ValidaDati()
        {
            // The lock is held only while InnerTest reads the mail data.
            lock (lockObj)
            {
                try
                {
                    InnerTest();
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
        }
    }
}
