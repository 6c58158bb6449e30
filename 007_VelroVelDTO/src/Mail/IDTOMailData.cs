/*
 * COM dispatch contract that carries SMTP settings (smtpHost, port, enableSSL, username, password)
 * and message data (from, subject, body, isBodyHtml).
 */
using VelroVel.DTO.BaseCollections;
using VelroVel.DTO.DtoForCom;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Linq;
using System.Runtime.InteropServices;

using System.Xml.Serialization;

namespace VelroVel.DTO.Mail
{
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDTOMailData
    {
        string username { get; set; }
        string from { get; set; }
        string smtpHost { get; set; }
        string password { get; set; }
        int port { get; set; }
        bool enableSSL { get; set; }
        string subject { get; set; }
        string body { get; set; }
        EnumeratoriDTO.EmailNotificheInvio emailNotificheInvio { get; set; }
        /// <summary>
        /// Recipients and attachments are held in ComCollstring collections rather than arrays, and
        /// both properties are settable.
        /// </summary>
        ComCollstring crecipients { get; set; }
        ComCollstring cattachments { get; set; }
        bool isBodyHtml { get; set; }

    }


}
