/*
 * Finds the promotions that apply to an article and gathers the detail rows of one promotion from
 * every promotion engine. GetByIdArticolo runs a stored procedure for the article and loads each
 * returned promotion header through the model context. For each header it looks up a detail for
 * every barcode of the article, and it keeps only headers that end up with at least one detail.
 * GetPromoView and GetPromoViewFull walk every TipoPromo value, ask each type's engine for rows of
 * one header id and concatenate them. GetPromoAttiveDbQueryable builds a deferred query of active
 * headers.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.DTO.Promozione.OffertaPromozione;
using VelroVel.ORM;
using VelroVel.MotorePromo.Factories;
using LinqKit;

namespace VelroVel.Service
{
    /// <summary>
    /// Servizio che implementa i metodi atti alla gestione della Offerta/Promozione
    /// </summary>
    public class OffertaPromozioneService : BaseDALService, IOffertaPromozioneService
    {
        /// <summary>
        /// Servizi per la gestione dei barcode e dei dettagli della Offerta/Promozione
        /// </summary>
        private readonly BarcodeService _barcodeService;
        private readonly OffertaPromozioneDettaglioService _offertaPromozioneDettaglioService;

        /// <summary>
        /// Costruttore della classe
        /// </summary>
        /// <param name="optionManagerIdentifier"></param>
        public OffertaPromozioneService(OptionManagerIdentifier optionManagerIdentifier)
            : base(optionManagerIdentifier)
        {
            // Both helper services get this service's identifier, so barcode and detail lookups
            // use the same option set as this service.
            _barcodeService = new BarcodeService(optionManagerIdentifier);
            _offertaPromozioneDettaglioService = new OffertaPromozioneDettaglioService(optionManagerIdentifier);
        }

        /// <summary>
        /// Recupero delle Offerte/Promozioni data Id Articolo
        /// </summary>
        /// <param name="idArticolo"></param>
        /// <returns></returns>
        public List<DTOOffertaPromozione> GetByIdArticolo(int idArticolo)
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                // The barcodes are loaded once and reused for every promotion the procedure
                // returns.
                var listaBarcode = _barcodeService.GetIdArticolo(idArticolo).ToList();
                List<DTOOffertaPromozione> listOffertePromo = new List<DTOOffertaPromozione>();

                // The procedure runs on its own connection built from the context's connection
                // string, so the reader stays open while context.GetDatiTestataPromo loads a
                // header for each row.
                using (SqlConnection conn = new SqlConnection(context.Database.Connection.ConnectionString))
                {
                    conn.Open();
                    using (var cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = " EXEC [due_prm].[GetTestatePromoByIdArticolo]    @idarticolo" +
                                          "  ,@idMagazzino" +
                                          "  ,@idListino ";

                        cmd.CommandType = System.Data.CommandType.Text;
                        cmd.Parameters.Add("@idArticolo", System.Data.SqlDbType.Int);
                        cmd.Parameters["@idArticolo"].Value = idArticolo;

                        cmd.Parameters.Add("@idMagazzino", System.Data.SqlDbType.Int);
                        // Warehouse and price list are both passed as -1.
                        cmd.Parameters["@idMagazzino"].Value = -1;

                        cmd.Parameters.Add("@idListino", System.Data.SqlDbType.Int);
                        cmd.Parameters["@idListino"].Value = -1;

                        using (var sqlDataReader = cmd.ExecuteReader())
                        {
                            while (sqlDataReader.Read())
                            {
                                // The cast needs idPromo to be a non-null int column, otherwise
                                // reading the row throws.
                                int valoreIdPromoSqlDataReader = (int)sqlDataReader["idPromo"];
                                var promo = context.GetDatiTestataPromo(valoreIdPromoSqlDataReader);

                                foreach (var barcode in listaBarcode)
                                {
                                    // Each barcode's article, variants and expiry are copied into
                                    // a probe product that selects the detail for this promotion.
                                    DTOProdottoOffertaPromozioneDettaglio prodotto = new DTOProdottoOffertaPromozioneDettaglio();
                                    prodotto.Barcode = barcode.Barcode;
                                    prodotto.IdArticolo = barcode.IdArticolo;
                                    prodotto.IdVariante1 = barcode.IdVariante1;
                                    prodotto.IdVariante2 = barcode.IdVariante2;
                                    prodotto.IdVariante3 = barcode.IdVariante3;
                                    prodotto.DataScadenza = barcode.DataScadenza;

                                    // A null result means no detail of this promotion matches the
                                    // barcode, and that barcode adds nothing.
                                    var voce = _offertaPromozioneDettaglioService.GetAllDettaglio(valoreIdPromoSqlDataReader, prodotto);
                                    if (voce != null)
                                    {
                                        promo.DTOOffertaPromozioneDettagli.Add(voce);
                                    }
                                }

                                // A header is returned only if some barcode matched. If the
                                // article has no barcodes, no header qualifies and the list comes
                                // back empty.
                                if (promo.DTOOffertaPromozioneDettagli != null && promo.DTOOffertaPromozioneDettagli.Any())
                                {
                                    listOffertePromo.Add(promo);
                                }

                            }
                        }
                    }
                }
                return listOffertePromo;
            }
        }

        /// <summary>
        /// Returns an unexecuted query, so the expression becomes SQL only when enumerated, and the
        /// caller's context must still be open then.
        /// </summary>
        private IQueryable<tabTestatePromo> GetPromoAttiveDbQueryable(VelroVelModelContext context, int idListino = -1)
        {
            // The current warehouse is read when the query is built, not when it runs.
            int idMagazzino = OptionManagerService.IdMagazzinoCorrente.OptionValue;
            int filtrolistini = (int)TipoFiltroPromozioni.Listino;

            // A header qualifies when its state is Attiva and DataFine is empty or not before
            // today (a promotion ending today still counts). It must also have no warehouse rows,
            // or a row for the current warehouse. With idListino below zero the price-list clause
            // is skipped. Otherwise it keeps headers only while no tabPromoApplicazione row has
            // another filter type or a Listino filter with a different value.
            Expression<Func<tabTestatePromo, bool>> getDatiTestataPromo = tabTestatePromo => tabTestatePromo.idStatoPromo == (int)StatoPromo.Attiva
                                                                                   && (!tabTestatePromo.DataFine.HasValue || tabTestatePromo.DataFine.Value >= DateTime.Today)
                                                                                   && (!context.tabDettaglioPromoMagazzini.Any(PrmMag => PrmMag.IdPromo == tabTestatePromo.IdPromo)
                                                                                   || context.tabDettaglioPromoMagazzini.Any(PrmMag => PrmMag.IdPromo == tabTestatePromo.IdPromo && PrmMag.IdMagazzino == idMagazzino))
                                                                                   && (idListino < 0 || !context.tabPromoApplicazione.Any(filtri =>
                                                                                   filtri.tipoFiltro != filtrolistini
                                                                                   || (filtri.tipoFiltro == filtrolistini && filtri.ValoreFiltro != idListino)));


            return context.tabTestatePromo.Where(getDatiTestataPromo);

        }

        public IEnumerable<DTOViewDettaglioPromo> GetPromoView(int idTestata)
        {
            List<DTOViewDettaglioPromo> viewDettagli = new List<DTOViewDettaglioPromo>();

            // Enum.GetValues yields every declared TipoPromo, so rows come out grouped by
            // promotion type in enum order.
            foreach (TipoPromo tipoPromo in Enum.GetValues(typeof(TipoPromo)))
            {
                var engine = TestataPromoExtensions.getPromoEngine(tipoPromo, OptionManagerIdentifier);
                // A context is obtained on each pass only to read its connection string for the
                // engine.
                viewDettagli.AddRange(engine.getView(idTestata, GetVelroVelModelContext().Database.Connection.ConnectionString));
            }

            return viewDettagli;
        }

        public IEnumerable<DTOViewDettaglioPromo> GetPromoViewFull(int idTestata)
        {
            List<DTOViewDettaglioPromo> viewDettagli = new List<DTOViewDettaglioPromo>();

            foreach (TipoPromo tipoPromo in Enum.GetValues(typeof(TipoPromo)))
            {
                var engine = TestataPromoExtensions.getPromoEngine(tipoPromo, OptionManagerIdentifier);
                // Same walk as GetPromoView, but each engine's GetViewFull supplies the rows.
                viewDettagli.AddRange(engine.GetViewFull(idTestata, GetVelroVelModelContext().Database.Connection.ConnectionString));
            }

            return viewDettagli;
        }
    }
}
