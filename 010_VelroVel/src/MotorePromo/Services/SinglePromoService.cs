/*
 * Holds the promo engines of one promotion header and decides whether that header applies to a
 * receipt. LoadData must run first: it reads the current warehouse, loads the header and its
 * priority, and builds Promozioni with one engine per non-basket promo type and one per basket for
 * basket types. Each engine is wired to forward its applied-detail event. IsPromoValida checks the
 * header's state, calendar, warehouse and customer filters against the receipt. ApplicaPromo runs
 * each valid engine in turn and reloads the receipt rows after each one, and every engine's
 * notifications leave through ApplicatoDettaglioPromo carrying this header's data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using VelroVel.MotorePromo;
using VelroVel.ORM;
using VelroVel.MotorePromo.Factories;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.Service;
using VelroVel.MotoreDocumenti.Factories;

namespace VelroVel.MotorePromo.Services
{
    class SinglePromoService : BaseDALService
    {
        public event ApplicatoDettaglioPromoEvent ApplicatoDettaglioPromo;

        public DTOOffertaPromozione DatiTestata;
        /// <summary>
        /// Stays -1 only until LoadData runs; int.TryParse writes 0 when the setting is missing or
        /// not a number.
        /// </summary>
        public int idMagazzino = -1;
        public SinglePromoService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public void LoadData(int idTestata, VelroVelModelContext posContext)
        {
            int.TryParse(posContext.tabImpostazioni.FirstOrDefault(x => x.descrizione == "idMagazzinoCorrente")?.Valore, out this.idMagazzino);
            this.DatiTestata = posContext.GetDatiTestataPromo(idTestata);
            this.Priorita = this.DatiTestata.Priorita;
            var b = Enum.GetValues(typeof(TipoPromo)).Cast<TipoPromo>().ToList();//ToList necessaria
            this.Promozioni = new List<BasePromoClass>();
            foreach (var tipoPromo in b)
            {
                // Promo types with no engine return null and are skipped.
                var promoEngine = tipoPromo.getPromoEngine(OptionManagerIdentifier);
                if(promoEngine!=null)
                {
                    if (!promoEngine.isPaniere)
                    {
                        // Non-basket engines load the whole header with an empty basket code.
                        promoEngine.loadData(posContext, idTestata, string.Empty);
                        promoEngine.idTestataPromo = idTestata;
                        promoEngine.applicatoDettaglioPromo += this.OnApplicatoDettaglioPromo;
                        this.Promozioni.Add(promoEngine);
                    }
                    else
                    {
                        // For basket types this engine only lists the header's baskets. Each
                        // basket then gets its own fresh engine loaded with that basket code, so
                        // one header can contribute several engines of the same type.
                        promoEngine.InizializzaVariabili(posContext);
                        var panieri = promoEngine.GetPanieri(idTestata);
                        foreach (var paniere in panieri)
                        {
                            var promoEnginePaniere = tipoPromo.getPromoEngine(OptionManagerIdentifier);
                            promoEnginePaniere.loadData(posContext, idTestata, paniere);
                            promoEnginePaniere.idTestataPromo = idTestata;
                            promoEnginePaniere.CodicePaniere = paniere;
                            promoEnginePaniere.applicatoDettaglioPromo += this.OnApplicatoDettaglioPromo;
                            this.Promozioni.Add(promoEnginePaniere);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Requires LoadData to have filled Promozioni. Validity is checked per engine against the
        /// current list, and after each applied engine the list is reloaded from the receipt's
        /// stored details. The next engine therefore works on the reloaded rows, and through ref
        /// the caller receives the final reloaded list.
        /// </summary>
        public void ApplicaPromo(tabTestate testata, TipoRigaDocumento tipoRiga, VelroVelModelContext _posContext, ref List<DTOStrutturaAcquisizioneBarcode> listadettagli, List<DTOQtaPromozionataMagazzino> qtaPromozionatePending)
        {
            if (testata == null)
                return;

            foreach (var prom in Promozioni)
            {
                if (prom.isPromoValida(listadettagli))
                {
                    // The same pending list of promoted quantities is handed to every engine
                    // before it applies.
                    prom.QuantitaDaAggiornare = qtaPromozionatePending;
                    prom.ApplicaPromo(testata.idTestata, tipoRiga, _posContext, listadettagli);
                    listadettagli = DocumentFactory.GetServiceDettagli(_posContext, tipoRiga, OptionManagerIdentifier).GetDettagliPromozionabiliByIdTestata(testata.idTestata).ToList();
                }
            }
        }


        public List<BasePromoClass> Promozioni;

        public bool IsPromoValida(tabTestate testata, VelroVelModelContext posContext)
        {
            // The context passed in is replaced by a new one on the point-of-sale connection
            // string, so the customer and card lookups below use that connection.
            posContext = GlobalSettings.GetVelroVelModelContext(GlobalSettings.ConnStringPuntoCassa);
            // With no header loaded, the promotion counts as valid.
            if (DatiTestata == null)
                return true;

            if (DatiTestata.StatoPromo != StatoPromo.Attiva)
                return false;
            // Date bounds compare dates only and are inclusive, so a promo ending today is still
            // valid today.
            if (DatiTestata.DataInizio.HasValue)
            {
                if (DatiTestata.DataInizio.Value.Date > DateTime.Now.Date)
                {
                    return false;
                }
            }
            if (DatiTestata.DataFine.HasValue)
            {
                if (DatiTestata.DataFine.Value.Date < DateTime.Now.Date)
                {
                    return false;
                }
            }
            // Time bounds use only the time of day, so the window repeats daily; e.g. a
            // 09:00–13:00 window rejects 14:00 on any day in the date range.
            if (DatiTestata.OraInizio.HasValue)
            {
                if (DatiTestata.OraInizio.Value.TimeOfDay.CompareTo(DateTime.Now.TimeOfDay) > 0)
                {
                    return false;
                }
            }
            if (DatiTestata.OraFine.HasValue)
            {
                if (DatiTestata.OraFine.Value.TimeOfDay.CompareTo(DateTime.Now.TimeOfDay) < 0)
                {
                    return false;
                }
            }
            // A null or empty warehouse list accepts every warehouse; otherwise the warehouse read
            // in LoadData must be listed.
            if (DatiTestata.Magazzini != null && DatiTestata.Magazzini.Any())
            {
                if (!DatiTestata.Magazzini.Contains(idMagazzino))
                {
                    return false;
                }
            }

            #region filtri
            if (testata == null)
                return false;
            // A price-list filter rejects receipts without a price list; the next check then
            // requires the receipt's list to be among those allowed.
            if (DatiTestata.FiltroListini.Any())
            {
                if (!testata.IdListino.HasValue)
                {
                    return false;
                }
            }
            if (DatiTestata.FiltroListini != null && DatiTestata.FiltroListini.Any())
            {
                if (testata.IdListino.HasValue)
                {
                    if (!DatiTestata.FiltroListini.Contains(testata.IdListino.Value))
                    {
                        return false;
                    }
                }
            }
            if (DatiTestata.GiorniDellaSettimana != null && DatiTestata.GiorniDellaSettimana.Any())
            {
                // DayOfWeek numbers Sunday as 0 through Saturday as 6, so GiorniDellaSettimana
                // must use that numbering.
                if (!DatiTestata.GiorniDellaSettimana.Contains((int)DateTime.Now.DayOfWeek))
                {
                    return false;
                }
            }
            // Any customer-related filter requires a customer on the receipt that exists in
            // tabClienti; when none of these filters is set, the customer is not checked.
            if (DatiTestata.SoloFidelizzati || DatiTestata.FiltroCategorieClienti.Any() || DatiTestata.FiltroClienti.Any() || DatiTestata.FiltroFidelity.Any() || DatiTestata.FiltroSettoriClienti.Any())
            {
                if (testata?.IdCliente == null)
                {
                    return false;
                }
                var cliente = posContext.tabClienti.FirstOrDefault(x => x.IdCLiente == testata.IdCliente.Value);
                if(cliente==null)
                    return false;
                if (DatiTestata.FiltroClienti.Any())
                {
                    if (!DatiTestata.FiltroClienti.Contains(cliente.IdCLiente))
                        return false;
                }
                // A customer with no category, or with a category of 0 or less, passes the
                // category filter.
                if (cliente.idCategoriaAttivita.HasValue)
                {
                    if (cliente.idCategoriaAttivita.Value > 0)
                        if (DatiTestata.FiltroCategorieClienti.Any())
                        {
                            if (!DatiTestata.FiltroCategorieClienti.Contains(cliente.idCategoriaAttivita.Value))
                                return false;
                        }
                }
                // Sector is handled differently: a null sector fails a sector filter, while a
                // sector of 0 or less passes it.
                if (cliente.idAttivita == null)
                {
                    if (DatiTestata.FiltroSettoriClienti.Any())
                        return false;
                }
                else
                {
                    if (cliente.idAttivita.Value > 0)
                        if (DatiTestata.FiltroSettoriClienti.Any())
                        {
                            if (!DatiTestata.FiltroSettoriClienti.Contains(cliente.idAttivita.Value))
                                return false;
                        }

                }

                tabFidelity_Tessere tessera = null;
                // A card is looked up only for a positive card id; otherwise tessera stays null.
                if (testata.idFidelityCard.HasValue)
                {
                    if (testata.idFidelityCard.Value > 0)
                        tessera = posContext.tabFidelity_Tessere.FirstOrDefault(x => x.ID == testata.idFidelityCard.Value);
                }

                if (DatiTestata.SoloFidelizzati)
                {
                    if (tessera == null)
                    {
                        return false;
                    }
                }
                // Without a card, a card-model filter rejects the receipt; a card whose model is
                // missing or not positive passes that filter.
                if (tessera == null)
                {
                    if (DatiTestata.FiltroFidelity.Any())
                    {
                        return false;
                    }
                }

                if (tessera != null)
                {
                    if (tessera.idModelloTessera.HasValue)
                    {
                        if (tessera.idModelloTessera.Value > 0)
                            if (DatiTestata.FiltroFidelity.Any())
                            {
                                if (!DatiTestata.FiltroFidelity.Contains(tessera.idModelloTessera.Value))
                                {
                                    return false;
                                }
                            }
                    }
                }
            }
            #endregion
            return true;
        }

        public int Priorita;

        /// <summary>
        /// Forwards an engine's notification, replacing its last argument with this service's
        /// DatiTestata so subscribers get the header that owns the engines.
        /// </summary>
        protected virtual void OnApplicatoDettaglioPromo(int idtestatapromo, string iddettagliopromo, double quantita, DTOOffertaPromozioneDettaglio det, DTOOffertaPromozione foo)
        {
            ApplicatoDettaglioPromo?.Invoke(idtestatapromo, iddettagliopromo, quantita, det, this.DatiTestata);
        }
    }
}
