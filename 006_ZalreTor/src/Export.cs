/*
 * Writes the web orders out after the product import. prestashop_interface.getTestataOrdineCliente
 * gives the order heads changed since the last synchronisation, getDettaglioOrdineCliente the rows
 * of one order. Each order becomes one XML file, Ordine_<idordine>.xml, shaped like the files the
 * import reads (a section of records whose child elements are named after the fields; a null
 * field is left out). The files go to the sub-folder Ordini of the import folder, so that the next
 * import, which takes and deletes every *.xml of that folder, does not read them. The time of the
 * last export is kept in tabImpostazioni, as the import keeps its own settings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("VelroVel.Tests")]

namespace ZalreTor
{
    public static class Export
    {
        private const string ImpostazioneUltimaSincronia = "2BitExportXML_DataUltimaSincronia";

        public static void ExportOrder(string ConnectionString, string PathXml)
        {
            DateTime inizio = DateTime.Now;
            string ultimaSincronia = Util.GetImpostazione(ImpostazioneUltimaSincronia, ConnectionString);
            DateTime? dataUltimaSincronia = null;
            if (!string.IsNullOrEmpty(ultimaSincronia))
            {
                dataUltimaSincronia = DateTime.Parse(ultimaSincronia, CultureInfo.InvariantCulture);
            }

            DataClassesDUEDataContext dataContext = new DataClassesDUEDataContext(ConnectionString);
            List<getTestataOrdineClienteResult> testate = dataContext.getTestataOrdineCliente(dataUltimaSincronia).ToList();
            ExportOrder(testate, idOrdine => dataContext.getDettaglioOrdineCliente(idOrdine).ToList(), PathXml);
            Util.SetImpostazione(ImpostazioneUltimaSincronia, inizio.ToString("s"), ConnectionString);
        }

        internal static void ExportOrder(IEnumerable<getTestataOrdineClienteResult> testate, Func<int, IEnumerable<getDettaglioOrdineClienteResult>> righe, string PathXml)
        {
            string cartella = Path.Combine(PathXml, "Ordini");
            Directory.CreateDirectory(cartella);
            foreach (getTestataOrdineClienteResult testata in testate)
            {
                XElement ordine = new XElement("Ordine", Campi("Testata", testata),
                    new XElement("Righe", righe(testata.idordine).Select(riga => Campi("Riga", riga))));
                new XDocument(ordine).Save(Path.Combine(cartella, "Ordine_" + testata.idordine + ".xml"));
            }
        }

        private static XElement Campi(string nome, object record)
        {
            XElement element = new XElement(nome);
            foreach (var proprieta in record.GetType().GetProperties())
            {
                object valore = proprieta.GetValue(record, null);
                if (valore != null)
                {
                    element.Add(new XElement(proprieta.Name, valore));
                }
            }
            return element;
        }
    }
}
