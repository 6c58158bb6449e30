using System;
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    /// <summary>
    /// Una promo è molto più complicata di quello che avevamo previsto
    /// e non sarà possibile rappresentarla sempre nel DataGrid, ma il DataGrid
    /// è una efficace rappresentazione di una Promozione, così è il DTO da utilizzare 
    /// ovunque nei mapping, datagrid, ecc. ecc.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class DTOViewDettaglioPromo : IDTOViewDettaglioPromo
    {
        public DTOViewDettaglioPromo()
        {
        }

        [DTOCampiObbligatoriPromo(isVisible = false)]
        public int idPromo { get; set; }
        [DTOCampiObbligatoriPromo(isVisible = false)]
        public string primaryHash { get; set; }

        // Promo applicata a
        [DTOCampiObbligatoriPromo(DescrizioneCampo = "Promo applicata a")]
        public string Applicazione { get; set; }

        // BarCode
        [DTOCampiObbligatoriPromo(DescrizioneCampo = "Barcode")]
        public string barcode { get; set; }

        // Codice Articolo
        [DTOCampiObbligatoriPromo(DescrizioneCampo = "Codice Articolo")]
        public string CodiceArticolo { get; set; }

        // Descrizione Articolo
        [DTOCampiObbligatoriPromo(DescrizioneCampo = "Descrizione")]
        public string Descrizione { get; set; }

        // Variante 1 Articolo
        [DTOCampiObbligatoriPromo(DescrizioneCampo = "Variante 1")]
        public String Variante1 { get; set; }

        // Variante 2 Articolo
        [DTOCampiObbligatoriPromo(DescrizioneCampo = "Variante 2")]
        public String Variante2 { get; set; }

        // Variante 3 Articolo
        [DTOCampiObbligatoriPromo(DescrizioneCampo = "Variante 3")]
        public String Variante3 { get; set; }

        // Data di Scadenza
        [DTOCampiObbligatoriPromo(DescrizioneCampo = "Data di scadenza")]
        public string DataScadenza { get; set; }

        // Tipo Promozione
        [DTOCampiObbligatoriPromo(DescrizioneCampo = "Tipo Promozione")]
        public string tipoPromo { get; set; }

        // Costo
        [DTOCampiObbligatoriPromo(DescrizioneCampo = "Costo", type = EnumeratoriDTO.TipoCampoPromo.Prezzo)]
        public Double Costo { get; set; }

        // Prezzo 
        [DTOCampiObbligatoriPromo(DescrizioneCampo = "Prezzo", type = EnumeratoriDTO.TipoCampoPromo.Prezzo)]
        public double Prezzo { get; set; }

        // Dettagli: Descrizione + tipo Promo
        [DTOCampiObbligatoriPromo(DescrizioneCampo = "Dettagli")]
        public string Promozione { get; set; }

        // QUANTITA' MASSIMA a promo
        [DTOCampiObbligatoriPromo(DescrizioneCampo = "Quantita Massima", type = EnumeratoriDTO.TipoCampoPromo.QuantitaPerMagazzino)]
        public double QuantitaMassima { get; set; }


        public String NomeListino { get; set; }
        public Boolean IsListinoPredefinito { get; set; }


        public string Discriminante { get; set; }
    }

}
