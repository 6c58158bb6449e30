using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Net.Mail;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Newtonsoft.Json;
using VelroVel.DTO.BaseCollections;

namespace VelroVel.DTO.Mail
{
    /// <summary>
    /// Dati di un messaggio e-mail: server SMTP e credenziali, mittente, destinatari, oggetto, corpo e allegati.
    /// I servizi di invio controllano che le proprietà [Required] siano valorizzate. Le proprietà "c..." espongono
    /// ai client COM le stesse liste dei destinatari e dei file allegati.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class DTOMailData : IDTOMailData
    {
        public string username { get; set; }
        [Required]
        public string from { get; set; }
        [Required]
        public string smtpHost { get; set; }
        public string password { get; set; }
        public int port { get; set; }
        public bool enableSSL { get; set; }
        public string subject { get; set; }
        public string body { get; set; }
        public bool isBodyHtml { get; set; }

        [Required]
        public List<string> recipients { get; set; } = new List<string>();

        /// <summary>
        /// Percorsi dei file da allegare.
        /// </summary>
        public List<string> attachments { get; set; } = new List<string>();

        /// <summary>
        /// Allegati già costruiti (ad esempio da uno stream in memoria).
        /// </summary>
        [JsonIgnore, XmlIgnore]
        public List<Attachment> Attachments { get; set; } = new List<Attachment>();

        public DeliveryNotificationOptions deliveryNotificationOptions { get; set; }

        /// <summary>
        /// deliveryNotificationOptions per i client COM: i valori dell'enumeratore coincidono con quelli di
        /// DeliveryNotificationOptions.
        /// </summary>
        public EnumeratoriDTO.EmailNotificheInvio emailNotificheInvio
        {
            get { return (EnumeratoriDTO.EmailNotificheInvio)deliveryNotificationOptions; }
            set { deliveryNotificationOptions = (DeliveryNotificationOptions)value; }
        }

        public EnumeratoriDTO.MailKitSslProtocols mailKitSslProtocols { get; set; }

        public bool forceSSLInitialize { get; set; }

        [JsonIgnore, XmlIgnore]
        public ComCollstring crecipients
        {
            get
            {
                if (recipients == null) recipients = new List<string>();
                return new ComCollstring { ListaOggetti = recipients };
            }
            set { recipients = value.ListaOggetti; }
        }

        [JsonIgnore, XmlIgnore]
        public ComCollstring cattachments
        {
            get
            {
                if (attachments == null) attachments = new List<string>();
                return new ComCollstring { ListaOggetti = attachments };
            }
            set { attachments = value.ListaOggetti; }
        }
    }
}
