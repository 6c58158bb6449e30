using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;
using VelroVel.Service;
using VelroVel.MotorePromo.Factories;
using VelroVel.MotoreDocumenti.Factories;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.MotorePromo.Services
{
    /// <summary>
    /// Base of the promotion engines: holds the details of one promotion (one basket for basket
    /// types), picks the receipt lines they apply to and writes the result through the
    /// receipt-line store.
    /// </summary>
    public abstract class BasePromoClass : IdentificatorePromoClass
    {
        public event ApplicatoDettaglioPromoEvent applicatoDettaglioPromo;

        protected abstract string NomeTabella { get; }
        protected abstract string queryDettaglioPromo { get; }
        public abstract bool RicalcolaAdOgniApplicazione { get; }
        public abstract bool isPaniere { get; }
        public abstract bool IsPrendiNScontoX { get; }
        public abstract void InternalApplicaPromo();

        /// <summary>
        /// Details by TipoApplicazionePromo: [0] "art;v1;v2;v3;", [1] that key plus expiry, [2] barcode.
        /// </summary>
        public Dictionary<string, DTOOffertaPromozioneDettaglio>[] ArticoliInPromo;
        public List<DTOStrutturaAcquisizioneBarcode> DettagliPromozionabili = new List<DTOStrutturaAcquisizioneBarcode>();
        public List<DTOStrutturaAcquisizioneBarcode> DettagliDaAggiungere = new List<DTOStrutturaAcquisizioneBarcode>();
        public List<DTOQtaPromozionataMagazzino> QuantitaDaAggiornare = new List<DTOQtaPromozionataMagazzino>();
        protected PromoQtaPerMagazzinoService ServizioQtaPerMagazzino;
        protected VelroVelModelContext posContext;
        private DTOOffertaPromozioneDettaglio ultimoDettaglioApplicato;

        protected BasePromoClass(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            ServizioQtaPerMagazzino = new PromoQtaPerMagazzinoService(optionManagerIdentifier);
        }

        public void InizializzaVariabili(VelroVelModelContext ctx)
        {
            posContext = ctx;
            ArticoliInPromo = new[] { new Dictionary<string, DTOOffertaPromozioneDettaglio>(), new Dictionary<string, DTOOffertaPromozioneDettaglio>(), new Dictionary<string, DTOOffertaPromozioneDettaglio>() };
        }

        public void loadData(VelroVelModelContext ctx, int idTestata, string codicePaniere)
        {
            InizializzaVariabili(ctx);
            idTestataPromo = idTestata;
            CodicePaniere = codicePaniere;
            LoadDettagliPromo(idTestata, codicePaniere);
        }

        public IEnumerable<string> GetPanieri(int idTestata)
        {
            return DettaglioPromoFactory.Create(posContext, TipoPromo.idTipoPromo).GetPanieri(idTestata)?.ToList() ?? new List<string>();
        }

        public virtual void LoadDettagliPromo(int idTestataPromo, string idPaniere)
        {
            foreach (var dettaglio in DettaglioPromoFactory.Create(posContext, TipoPromo.idTipoPromo).GetDettagliPromo(idTestataPromo, idPaniere).ToList())
            {
                var chiave = GetChiave(dettaglio, dettaglio.TipoApplicazione);
                if (chiave != null)
                    ArticoliInPromo[(int)dettaglio.TipoApplicazione][chiave] = dettaglio;
            }
        }

        private static string GetChiave(DTOOffertaPromozioneDettaglio d, TipoApplicazionePromo tipo)
        {
            string chiave = d.idArticolo + ";" + d.idVariante1 + ";" + d.idVariante2 + ";" + d.idVariante3 + ";";
            switch (tipo)
            {
                case TipoApplicazionePromo.Barcode:
                    return d.barcode;
                case TipoApplicazionePromo.ArticoloScadenza:
                    return chiave + d.DataScadenza.ToString("yy-MM-dd");
                default:
                    return chiave;
            }
        }

        /// <summary>
        /// The detail that applies to a receipt line: by barcode first, then by article with
        /// expiry, then by article.
        /// </summary>
        protected DTOOffertaPromozioneDettaglio FindPromo(DTOStrutturaAcquisizioneBarcode riga)
        {
            if (riga == null)
                return null;
            foreach (var tipo in new[] { TipoApplicazionePromo.Barcode, TipoApplicazionePromo.ArticoloScadenza, TipoApplicazionePromo.ArticoloVariante })
            {
                var chiave = tipo == TipoApplicazionePromo.Barcode ? riga.Barcode : GetChiave(riga.DatiPromo, tipo);
                if (chiave != null && ArticoliInPromo[(int)tipo].TryGetValue(chiave, out var dettaglio))
                    return dettaglio;
            }
            return null;
        }

        public virtual bool InternalIsPaniereApplicabile(List<DTOStrutturaAcquisizioneBarcode> dettagli)
        {
            return dettagli.Any();
        }

        private List<DTOStrutturaAcquisizioneBarcode> GetRigheInPromo(List<DTOStrutturaAcquisizioneBarcode> dettagli)
        {
            // Take N discount X applies to the receipt as a whole; the others to the lines they name.
            return IsPrendiNScontoX ? dettagli.ToList() : dettagli.Where(x => FindPromo(x) != null).ToList();
        }

        public bool isPromoValida(List<DTOStrutturaAcquisizioneBarcode> dettagli)
        {
            if (ArticoliInPromo == null || !ArticoliInPromo.Any(x => x.Any()))
                return false;
            return InternalIsPaniereApplicabile(GetRigheInPromo(dettagli));
        }

        public void ApplicaPromo(int idTestata, TipoRigaDocumento tipoRiga, VelroVelModelContext ctx, List<DTOStrutturaAcquisizioneBarcode> dettagli)
        {
            posContext = ctx;
            ultimoDettaglioApplicato = null;
            DettagliDaAggiungere = new List<DTOStrutturaAcquisizioneBarcode>();
            DettagliPromozionabili = GetRigheInPromo(dettagli);
            InternalApplicaPromo();

            var serviceDettagli = DocumentFactory.GetServiceDettagli(ctx, tipoRiga, OptionManagerIdentifier);
            if (IsPrendiNScontoX)
            {
                serviceDettagli.RimuoviScontiSulTotale(idTestata);
                if (ultimoDettaglioApplicato != null)
                    serviceDettagli.SetScontoSulTotale(ultimoDettaglioApplicato.ScontoPercentuale, idTestata, true, idTestataPromo);
                return;
            }
            // Lines are written per receipt line: every piece of a line that took the promotion.
            var righeApplicate = new HashSet<int>(DettagliPromozionabili.Where(x => x.DatiPromo.idPromo > 0).Select(x => x.idDettaglio));
            serviceDettagli.SetDettagliPromo(idTestata, DettagliPromozionabili.Where(x => righeApplicate.Contains(x.idDettaglio)).ToList(), true);
        }

        /// <summary>
        /// Gives the line the promotion price (an imposed price replaces the price, a percentage
        /// becomes the only discount); registraQuantita queues the quantity for the per-warehouse cap.
        /// </summary>
        protected void ApplyNuovoPrezzo(DTOStrutturaAcquisizioneBarcode riga, DTOOffertaPromozioneDettaglio dp, bool registraQuantita)
        {
            if (dp.PrezzoImposto > 0)
                riga.Prezzo = dp.PrezzoImposto;
            riga.Sconto1 = dp.ScontoPercentuale;
            riga.Sconto2 = 0;
            riga.Sconto3 = 0;
            riga.Sconto4 = 0;
            riga.DatiPromo.idPromo = idTestataPromo;
            riga.DatiPromo.idTipoPromo = (int)TipoPromo.idTipoPromo;
            riga.DatiPromo.QuantitaMassima = dp.QuantitaMassima;
            riga.DatiPromo.primaryHash = dp.primaryHash;
            if (registraQuantita)
                QuantitaDaAggiornare.Add(new DTOQtaPromozionataMagazzino
                {
                    idMagazzino = OptionManagerService.IdMagazzinoCorrente.OptionValue,
                    CodicePaniere = CodicePaniere,
                    HashSetDettaglio = dp.primaryHash,
                    IdPromo = idTestataPromo,
                    Quantita = riga.Quantita,
                    TipoPromo = TipoPromo.idTipoPromo
                });
            OnApplicatoDettaglioPromo(idTestataPromo, dp.primaryHash, riga.Quantita, dp);
        }

        /// <summary>
        /// New price on at most QuantitaMassima pieces of the basket per warehouse (no cap when 0):
        /// the pieces over the cap stay at their price on a split line in DettagliDaAggiungere.
        /// </summary>
        protected void ApplicaPromoSuNPezzi(DTOStrutturaAcquisizioneBarcode riga, DTOOffertaPromozioneDettaglio dp)
        {
            if (dp.QuantitaMassima > 0)
            {
                int idMagazzino = OptionManagerService.IdMagazzinoCorrente.OptionValue;
                double residuo = dp.QuantitaMassima
                    - ServizioQtaPerMagazzino.GetByCondition(x => x.IdPromo == idTestataPromo && x.codicePaniere == CodicePaniere && x.idMagazzino == idMagazzino).Sum(x => x.Quantita)
                    - QuantitaDaAggiornare.Where(x => x.IdPromo == idTestataPromo && x.CodicePaniere == CodicePaniere && x.idMagazzino == idMagazzino).Sum(x => x.Quantita);
                if (residuo <= 0)
                    return;
                if (riga.Quantita > residuo)
                {
                    var resto = riga.JSonClone();
                    resto.Quantita = riga.Quantita - residuo;
                    DettagliDaAggiungere.Add(resto);
                    riga.Quantita = residuo;
                }
            }
            ApplyNuovoPrezzo(riga, dp, true);
        }

        /// <summary>
        /// The stored counter of promoted pieces of one detail in the current warehouse, or a new
        /// one at 0.
        /// </summary>
        protected DTOQtaPromozionataMagazzino GetDtoQtaPerMagazzinoSingoloArticolo(DTOOffertaPromozioneDettaglio dp)
        {
            int idMagazzino = OptionManagerService.IdMagazzinoCorrente.OptionValue;
            int tipo = (int)TipoPromo.idTipoPromo;
            return ServizioQtaPerMagazzino.GetByCondition(x => x.IdPromo == idTestataPromo && x.idDettaglioPromo == dp.primaryHash && x.idMagazzino == idMagazzino && x.TipoPromo == tipo).FirstOrDefault()
                ?? new DTOQtaPromozionataMagazzino { IdPromo = idTestataPromo, HashSetDettaglio = dp.primaryHash, idMagazzino = idMagazzino, TipoPromo = TipoPromo.idTipoPromo, CodicePaniere = CodicePaniere, Quantita = 0 };
        }

        protected void OnApplicatoDettaglioPromo(int idTestata, string idDettaglioPromo, double quantita, DTOOffertaPromozioneDettaglio dettaglio)
        {
            ultimoDettaglioApplicato = dettaglio;
            applicatoDettaglioPromo?.Invoke(idTestata, idDettaglioPromo, quantita, dettaglio, null);
        }

        /// <summary>
        /// Rows of this engine's table for a header, one per detail and price list, with the
        /// promotion described by queryDettaglioPromo (SQL Server text).
        /// </summary>
        public IEnumerable<DTOViewDettaglioPromo> getView(int idTestata, string connectionString)
        {
            return LeggiView(idTestata, connectionString, " and l.predefinito = 1");
        }

        public IEnumerable<DTOViewDettaglioPromo> GetViewFull(int idTestata, string connectionString)
        {
            return LeggiView(idTestata, connectionString, string.Empty);
        }

        private List<DTOViewDettaglioPromo> LeggiView(int idTestata, string connectionString, string filtroListino)
        {
            string sql = "select tabpromo.IdPromo, tabpromo.primaryHash, tabpromo.Barcode, tabpromo.DataScadenza, a.CodiceArticolo, a.Descrizione, pv.PrezzoVendita, l.NomeListino, l.predefinito, "
                + queryDettaglioPromo + " as Promozione from " + NomeTabella + " tabpromo"
                + " left join tabArticoli a on a.IdArticolo = tabpromo.idArticolo"
                + " left join tabPrezziVendita pv on pv.idArticolo = tabpromo.idArticolo and pv.idVariante1 = tabpromo.idVariante1 and pv.idVariante2 = tabpromo.idVariante2 and pv.idVariante3 = tabpromo.idVariante3"
                + " left join TabTipoListini l on l.IdListino = pv.idListino where tabpromo.IdPromo = @idPromo" + filtroListino;
            var result = new List<DTOViewDettaglioPromo>();
            using (var conn = new SqlConnection(connectionString))
            using (var cmd = new SqlCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("@idPromo", idTestata);
                conn.Open();
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        result.Add(new DTOViewDettaglioPromo
                        {
                            idPromo = idTestata,
                            primaryHash = reader["primaryHash"] as string,
                            barcode = reader["Barcode"] as string,
                            DataScadenza = (reader["DataScadenza"] as DateTime?)?.ToShortDateString(),
                            CodiceArticolo = reader["CodiceArticolo"] as string,
                            Descrizione = reader["Descrizione"] as string,
                            Prezzo = reader["PrezzoVendita"] is DBNull ? 0 : Convert.ToDouble(reader["PrezzoVendita"]),
                            NomeListino = reader["NomeListino"] as string,
                            IsListinoPredefinito = reader["predefinito"] as bool? ?? false,
                            Promozione = reader["Promozione"] as string,
                            tipoPromo = TipoPromo.idTipoPromo.To_String()
                        });
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Article keys that this engine's details put on promotion in active headers overlapping the
        /// period in the warehouse; queryForidArticoloEVarianti, when given, is a query returning
        /// idArticolo, idVariante1, idVariante2, idVariante3 that limits the result.
        /// </summary>
        public IEnumerable<DTOChiaveBarcode> GetProdottiConPromoAttiveNelPeriodo(DateTime datainizio, DateTime datafine, int idMagazzino, string queryForidArticoloEVarianti)
        {
            using (var ctx = GetVelroVelModelContext())
            {
                int attiva = (int)StatoPromo.Attiva;
                var testate = ctx.tabTestatePromo.Where(t => t.idStatoPromo == attiva
                        && (t.DataInizio == null || t.DataInizio <= datafine) && (t.DataFine == null || t.DataFine >= datainizio)
                        && (!t.tabDettaglioPromoMagazzini.Any() || t.tabDettaglioPromoMagazzini.Any(m => m.IdMagazzino == idMagazzino)))
                    .Select(t => t.IdPromo).ToList();
                var filtro = string.IsNullOrEmpty(queryForidArticoloEVarianti) ? null
                    : new HashSet<string>(ctx.Database.SqlQuery<DTOChiaveBarcode>(queryForidArticoloEVarianti).ToList().Select(x => GetChiave(new DTOOffertaPromozioneDettaglio { idArticolo = x.idArticolo, idVariante1 = x.idVariante1, idVariante2 = x.idVariante2, idVariante3 = x.idVariante3 }, TipoApplicazionePromo.ArticoloVariante)));
                var factory = DettaglioPromoFactory.Create(ctx, TipoPromo.idTipoPromo);
                var result = new List<DTOChiaveBarcode>();
                foreach (int idTestata in testate)
                    foreach (var d in factory.GetDettagliPromo(idTestata, null).ToList())
                        if (filtro == null || filtro.Contains(GetChiave(d, TipoApplicazionePromo.ArticoloVariante)))
                            result.Add(new DTOChiaveBarcode { idArticolo = d.idArticolo, idVariante1 = d.idVariante1, idVariante2 = d.idVariante2, idVariante3 = d.idVariante3, DataScadenza = d.DataScadenza == DateTime.MinValue ? (DateTime?)null : d.DataScadenza });
                return result;
            }
        }
    }
}
