/*
 * Carries one promotion detail row: the article and three variant ids, an optional barcode and
 * expiry date, and the PrendiM, PaghiN, PrezzoImposto, ScontoPercentuale and QuantitaMassima
 * figures with per-warehouse quantities. BarcodePerAnalisiPromo packs and unpacks the four ids as
 * a string joined by ';'. TipoApplicazione derives the match kind from whether a barcode or a
 * recent expiry date is present. cQuantitaPerMagazzino passes the per-warehouse list to COM inside
 * a collection wrapper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text;
using System.Runtime.InteropServices;
using VelroVel.DTO.DtoForCom;
using Newtonsoft.Json;

namespace VelroVel.DTO
{
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class DTOOffertaPromozioneDettaglio : IDTODatiElaborazionePromo
    {

        public DTOOffertaPromozioneDettaglio() { }

        /// <summary>
        /// Sets the four ids from the packed string first. A null date, or one 18250 days (about 50
        /// years) or more before now, leaves DataScadenza at DateTime.MinValue.
        /// </summary>
        public DTOOffertaPromozioneDettaglio(string barcodePerAnalisiPromo, DateTime? dataScadenza)
        {
            BarcodePerAnalisiPromo = barcodePerAnalisiPromo;
            if (dataScadenza != null && ((DateTime.Now - dataScadenza.Value).TotalDays < 18250))
            {
                DataScadenza = dataScadenza.Value;
            }
        }
        #region campi

        public int idArticolo { get; set; }

        public int idVariante1 { get; set; }

        public int idVariante2 { get; set; }

        public int idVariante3 { get; set; }

        /// <summary>
        /// Each DTOCampiObbligatoriPromo gives a field a caption and a TipoCampoPromo kind; only
        /// QuantitaMassima and QuantitaPerMagazzino set isVisible and isRequired explicitly.
        /// </summary>
        [DTOCampiObbligatoriPromo(DescrizioneCampo = "Articolo", type = EnumeratoriDTO.TipoCampoPromo.Barcode)]
        public string barcode { get; set; }

        [DTOCampiObbligatoriPromo(DescrizioneCampo = "Prendi M", type = EnumeratoriDTO.TipoCampoPromo.Quantita)]
        public double PrendiM { get; set; }

        [DTOCampiObbligatoriPromo(DescrizioneCampo = "Paghi N", type = EnumeratoriDTO.TipoCampoPromo.Quantita)]
        public double PaghiN { get; set; }

        [DTOCampiObbligatoriPromo(DescrizioneCampo = "Prezzo Imposto", type = EnumeratoriDTO.TipoCampoPromo.Prezzo)]
        public double PrezzoImposto { get; set; }

        [DTOCampiObbligatoriPromo(DescrizioneCampo = "Sconto Percentuale", type = EnumeratoriDTO.TipoCampoPromo.Percentuale)]
        public double ScontoPercentuale { get; set; }

        [DTOCampiObbligatoriPromo(DescrizioneCampo = "Quantita massima\r\n(0 = Nessun limite)", type = EnumeratoriDTO.TipoCampoPromo.QuantitaPerMagazzino, isVisible = true, isRequired = true)]
        public double QuantitaMassima { get; set; }

        [DTOCampiObbligatoriPromo(isVisible = false, isRequired = false)]
        public List<DTOQtaPromozionataMagazzino> QuantitaPerMagazzino { get; set; }

        [DTOCampiObbligatoriPromo(DescrizioneCampo = "Data di scadenza", type = EnumeratoriDTO.TipoCampoPromo.Barcode)]
        public DateTime DataScadenza
        {
            get { return pDataScadenza; }
            set
            {
                // Any future date, or one less than 18250 days old, counts as set;
                // DateTime.MinValue lies thousands of years back and does not.
                pIsDataScadenzaSet = ((DateTime.Now - value).TotalDays < 18250);
                pDataScadenza = value;
            }
        }

        [DTOCampiObbligatoriPromo(DescrizioneCampo = "Tipo di promozione", type = EnumeratoriDTO.TipoCampoPromo.TipoPromo)]
        private bool pIsDataScadenzaSet;

        public string BarcodePerAnalisiPromo
        {
            // For example, idArticolo 12 with variants 3, 0 and 0 gives "12;3;0;0"; neither the
            // barcode nor the date is part of the string.
            get { return idArticolo + ";" + idVariante1 + ";" + idVariante2 + ";" + idVariante3; }
            set
            {
                // Empty input, or input that does not split into exactly four parts, leaves the
                // ids unchanged; a null string throws on Length.
                if (value.Length <= 0) return;
                var sp = value.Split(';');
                if (sp.Length != 4) return;
                // The ids are assigned in order, so if int.Parse throws on the third part,
                // idArticolo and idVariante1 already hold their new values.
                idArticolo = int.Parse(sp[0]);
                idVariante1 = int.Parse(sp[1]);
                idVariante2 = int.Parse(sp[2]);
                idVariante3 = int.Parse(sp[3]);
            }
        }

        [DTOCampiObbligatoriPromo(DescrizioneCampo = "Codice Paniere", type = EnumeratoriDTO.TipoCampoPromo.CodicePaniere)]
        public string CodicePaniere { get; set; }

        [DTOCampiObbligatoriPromo(DescrizioneCampo = "Tipo di Applicazione", type = EnumeratoriDTO.TipoCampoPromo.TipoApplicazione)]
        public EnumeratoriDTO.TipoApplicazionePromo TipoApplicazione
        {
            // The kind is recomputed on each read. A non-empty barcode gives Barcode; otherwise a
            // DataScadenza less than 18250 days old gives ArticoloScadenza, and the default date
            // gives ArticoloVariante.
            get
            {
                //articolo - variante - barcode
                if (!string.IsNullOrEmpty(barcode))
                    return EnumeratoriDTO.TipoApplicazionePromo.Barcode;
                //articolo - variante - data scadenza specificata
                return ((DateTime.Now - DataScadenza).TotalDays < 18250) ? EnumeratoriDTO.TipoApplicazionePromo.ArticoloScadenza : EnumeratoriDTO.TipoApplicazionePromo.ArticoloVariante;
                //articolo - qualsiasi variante - qualsiasi data scadenza
            }
        }
        

        [DTOCampiObbligatoriPromo(DescrizioneCampo = "Visualizza Scaglioni", type = EnumeratoriDTO.TipoCampoPromo.Scaglioni)]
        public int Scaglioni { get; set; }

        public string primaryHash { get; set; }

        public int idTipoPromo { get; set; } = -1;

        private DateTime pDataScadenza;
        public int idPromo { get; set; } = -1;
        #endregion


        #region metodi di ausilio per il passaggio a COM

        public ComCollDTOQtaPromozionataMagazzino cQuantitaPerMagazzino
        {
            get
            {
                // A null list is first replaced by an empty one. Each read then builds a new
                // wrapper around that same list.
                if (QuantitaPerMagazzino == null)
                {
                    QuantitaPerMagazzino = new List<DTOQtaPromozionataMagazzino>();
                }

                return new ComCollDTOQtaPromozionataMagazzino() { ListaOggetti = QuantitaPerMagazzino };
            }
            // Replaces the list with what ComCollectionConvertes.Convert returns for the incoming
            // collection.
            set { QuantitaPerMagazzino = DtoForCom.ComCollectionConvertes.Convert<DTOQtaPromozionataMagazzino>(value); }
        }

        public EnumeratoriDTO.TipoApplicazionePromo TipoApplicazionePromoForzato { get; set; }
        #endregion
    }

}
