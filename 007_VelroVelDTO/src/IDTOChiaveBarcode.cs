/*
 * COM dispatch contract that keys a record by idArticolo and three variant ids, plus a date.
 */
using VelroVel.ORM;
using Newtonsoft.Json;
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace VelroVel.DTO
{
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDTOChiaveBarcode
    {
        int idArticolo { get; set; }
        int idVariante1 { get; set; }
        int idVariante2 { get; set; }
        int idVariante3 { get; set; }
        /// <summary>
        /// JsonIgnore and XmlIgnore mark cDataScadenza for exclusion from Newtonsoft JSON and
        /// XmlSerializer output.
        /// </summary>
        [JsonIgnore]
        [XmlIgnore]
        DateTime cDataScadenza { get; set; }
    }
}
