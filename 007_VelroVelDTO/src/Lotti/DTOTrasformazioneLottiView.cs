/*
 * Describes one row of a lot-transformation list, joining lot data (code, creation and expiry
 * dates, supplier reference) with article data and the quantity in production. GrdColAttr settings
 * on the properties give captions, bold text and date or quantity data types, or hide the id and
 * unit fields; Descrizione and UM carry no attribute.
 */
using System;


namespace VelroVel.DTO.Lotti
{
    public class DTOTrasformazioneLottiView
    {

        public DTOTrasformazioneLottiView()
        {
            
        }
        
        [GrdColAttr(Visible = false)]
        public int ID { get; set; }
        [GrdColAttr(Caption = "Codice lotto", FontBold = true)]
        public string CodiceLotto { get; set; }
        [GrdColAttr(Caption = "Creato il", DataType = VelroVel.DTO.EnumeratoriDTO.TipoProprietaDTO.Data)]
        public DateTime CreatoIl { get; set; }
        
        [GrdColAttr(Caption = "Rif.Lotto Fornitore")]
        public string FornitoreRifLotto { get; set; }
        /// <summary>
        /// DataScadenza is nullable, unlike CreatoIl, so a lot may have no expiry date.
        /// </summary>
        [GrdColAttr(Caption = "Scade il", DataType = VelroVel.DTO.EnumeratoriDTO.TipoProprietaDTO.Data)]
        public DateTime? DataScadenza { get; set; }

        [GrdColAttr(Caption = "Codice articolo", FontBold = true)]
        public string CodiceArticolo { get; set; }
        [GrdColAttr(Caption = "Barcode")]
        public string Barcode { get; set; }
        [GrdColAttr(Visible = false)]
        public int IdArticolo { get; set; }
        public string Descrizione { get; set; }
        public string UM { get; set; }
        [GrdColAttr(Visible = false)]
        public string UM2 { get; set; }
        [GrdColAttr(Visible = false)]
        public int TipoUmMag { get; set; }
        /// <summary>
        /// QtaDaProdurre is a double, so fractional quantities are held directly.
        /// </summary>
        [GrdColAttr(Caption = "Q.ta in produzione", DataType = VelroVel.DTO.EnumeratoriDTO.TipoProprietaDTO.Quantita)]
        public double QtaDaProdurre { get; set; }
    }
}
