/*
 * One detail row: it inherits the grouping ids and date of DTODettagliRaggruppati and adds line
 * data such as article code, quantity, unit, amounts, four discounts and status flags.
 * Raggruppamento extracts its key so Group can find or create the matching group.
 */
using Newtonsoft.Json;
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class DTODettaglioGenerico: DTODettagliRaggruppati, IComDTODettaglioGenerico
    {
        public int IdDettaglio { get; set; }
        public string CodiceArticolo { get; set; }

		/// <summary>
		/// Returns a new object on each get, copying the five key ids plus DataDocumento and
		/// IdTestataDocumentoCreato; IdTestataPartenza and the detail list are not copied.
		/// </summary>
		public DTODettagliRaggruppati Raggruppamento
		{
			get
			{
				return new DTODettagliRaggruppati() { IdMagazzinoPartenza = IdMagazzinoPartenza, IdMagazzinoDestinazione = IdMagazzinoDestinazione, IdDestinazione = IdDestinazione, IdCliente = IdCliente, IdCausaleDocumento = IdCausaleDocumento, DataDocumento = DataDocumento, IdTestataDocumentoCreato = IdTestataDocumentoCreato };
			}
		}

		public double Quantita { get; set; }
        public string UM { get; set; }
        public double Imponibile { get; set; }
        public string CodiceIva { get; set; }
        public double Importo { get; set; }
        public double Sconto1 { get; set; }
        public double Sconto2 { get; set; }
        public double Sconto3 { get; set; }
        public double Sconto4 { get; set; }
        public bool Stampato { get; set; }
        public bool Elaborato { get; set; }
        public bool isPagamentoConsegna { get; set; }
        public string Descrizione { get; set; }
    }
}
