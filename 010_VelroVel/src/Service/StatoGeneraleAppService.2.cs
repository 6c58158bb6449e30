/*
 * Builds a snapshot of the app's overall state for clients: last-update dates, table status,
 * printers, blocked dishes and variations, periods the venue is inactive, and active or deleted
 * orders. Each GetStatoGeneraleApp overload fills only the sections its flags request. It hands
 * the work to per-area services that the constructor creates once with the same option identifier.
 * The first overload asks for everything from DateTime.MinValue onward, while the second limits
 * tables and orders to changes since a given moment. Table status is built by GetStatoTavoli,
 * which reads tables and pending bookings directly from the database.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.Linq;
using static VelroVel.DTO.EnumeratoriDTO.EnumStatoTavolo;
using static VelroVel.DTO.EnumeratoriDTO.EnumTipoComanda;
using VelroVel.LogNet;
using System.Linq.Dynamic;
using System.Linq.Expressions;
using CsvHelper;
using CsvHelper.Configuration;

namespace VelroVel.Service
{
    public class StatoGeneraleAppService : BaseDALService, IStatoGeneraleAppService
    {
        #region Properties

        /// <summary>
        /// The helper services all share the option identifier passed to the constructor and live
        /// as long as this object.
        /// </summary>
        TavoloService _tavoloService { get; }
        DateUltimoAggiornamentoService _dateUltimoAggiornamentoService { get; }
        StampanteService _stampanteService { get; }
        OptionManagerService _optManager { get; }
        PietanzaService _pietanze { get; }
        VariazioneService _variazioni { get; }
        InattivitaLocaleService _inattivitaLocale { get; }
        ComandaService _comanda { get; }
        #endregion
        #region Constructor
        public StatoGeneraleAppService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _tavoloService = new TavoloService(optionManagerIdentifier);
            _dateUltimoAggiornamentoService = new DateUltimoAggiornamentoService(optionManagerIdentifier);
            _stampanteService = new StampanteService(optionManagerIdentifier);
            _optManager = new OptionManagerService(optionManagerIdentifier);
            _pietanze = new PietanzaService(optionManagerIdentifier);
            _variazioni = new VariazioneService(optionManagerIdentifier);
            _inattivitaLocale = new InattivitaLocaleService(optionManagerIdentifier);
            _comanda = new ComandaService(optionManagerIdentifier);
        }

        #endregion

        #region IBaseService e ICrudTable<DTOStatoGeneraleApp>
        public int? Insert(DTOStatoGeneraleApp dtoEntity)
        {
            throw new NotImplementedException();
        }

        public void Remove(int id)
        {
            throw new NotImplementedException();
        }

        public void Update(DTOStatoGeneraleApp dtoEntity)
        {
            throw new NotImplementedException();
        }

        public DTOStatoGeneraleApp GetById(int id)
        {
            throw new NotImplementedException();
        }

        public List<DTOStatoGeneraleApp> GetAll()
        {
            throw new NotImplementedException();
        }

        #endregion
        #region Api

        /// <summary>
        /// Full snapshot: tables are read unfiltered because GetStatoTavoli receives its default
        /// date, and orders are requested from DateTime.MinValue onward.
        /// </summary>
        public DTOStatoGeneraleApp GetStatoGeneraleApp(bool retStatoTavoli, bool retProdottiBloccati, bool retInattivitaLocale, bool retStatoComande)
        {
            DTOStatoGeneraleApp toRet = new DTOStatoGeneraleApp()
            {
                DateUltimoAggiornamento = _dateUltimoAggiornamentoService.FillDTODateUltimoAggiornamento(),
                DataOraCorrente = DateTime.Now,
            };
            if (retStatoTavoli)
            {
                // When table status is sent, the tables' last-update date in the response is reset
                // to DateTime.MinValue after the other dates have been filled.
                toRet.DateUltimoAggiornamento.DataUltimoAggTavoli = DateTime.MinValue;
                GetStatoTavoli(toRet);
            }
            // Printer status depends on this option and not on any flag argument, so it is added
            // whenever the option is on.
            if (_optManager.EasyposApp_InviaStatoStampantiEscPos.OptionValue)
            {
                toRet.Stampanti = _stampanteService.GetStampantiComande();
            }
            if (retProdottiBloccati)
            {
                // Blocked means inactive but visible on the PDA; only ids are returned, and a null
                // result from GetByCondition leaves the list null.
                toRet.PietanzeBloccate = _pietanze.GetByCondition(x => x.PietanzaAttiva == false && x.visibilePDA == true, default)?.Select(x => x.Id).ToList();
                toRet.VariazioniBloccate = _variazioni.GetByCondition(x => x.VariazioneAttiva == false && x.visibilePDA == true, default)?.Select(x => x.Id).ToList();
            }
            if (retInattivitaLocale)
            {
                // Keeps inactivity periods that start now or later, or that have started and end
                // now or later. For example, at 10:00 a period from yesterday to tomorrow is kept,
                // while one that ended at 09:00 today is not.
                toRet.InattivitaLocaleService = _inattivitaLocale.GetByCondition(x => x.DataFestivita >= DateTime.Now || (x.DataFestivita < DateTime.Now && x.DataFineFestivita >= DateTime.Now), default);
            }
            if (retStatoComande)
            {
                // OrdiniEliminati is called twice: with true for the delivered list and with false
                // for the rejected list.
                toRet.ComandeAddedOrUpdated = _comanda.OrdiniAttivi(DateTime.MinValue).ToList();
                toRet.ComandeDeletedDeliveder = _comanda.OrdiniEliminati(DateTime.MinValue, true);
                toRet.ComandeDeletedRejected = _comanda.OrdiniEliminati(DateTime.MinValue, false);
            }
            return toRet;
        }
        /// <summary>
        /// Incremental snapshot with the same flags and sections as the other overload, except that
        /// tables and orders are limited to changes since daData.
        /// </summary>
        public DTOStatoGeneraleApp GetStatoGeneraleApp(DateTime daData, bool retStatoTavoli, bool retProdottiBloccati, bool retInattivitaLocale, bool retStatoComande)
        {
            using (var db = GetVelroVelModelContext())
            {
                DTOStatoGeneraleApp toRet = new DTOStatoGeneraleApp()
                {
                    DataOraCorrente = System.DateTime.Now,
                    DateUltimoAggiornamento = _dateUltimoAggiornamentoService.FillDTODateUltimoAggiornamento(),


                };
                if (retStatoTavoli)
                {
                    toRet.DateUltimoAggiornamento.DataUltimoAggTavoli = DateTime.MinValue;

                    // Tables are filtered from one minute before daData. For example, daData 12:00
                    // keeps tables with dataAgg from 11:59 on. daData must be at least one minute
                    // past DateTime.MinValue, or AddMinutes throws ArgumentOutOfRangeException.
                    GetStatoTavoli(toRet, daData.AddMinutes(-1));
                }
                if (_optManager.EasyposApp_InviaStatoStampantiEscPos.OptionValue)
                {
                    toRet.Stampanti = _stampanteService.GetStampantiComande();
                }
                if (retProdottiBloccati)
                {
                    toRet.PietanzeBloccate = _pietanze.GetByCondition(x => x.PietanzaAttiva == false && x.visibilePDA == true, default)?.Select(x => x.Id).ToList();
                    toRet.VariazioniBloccate = _variazioni.GetByCondition(x => x.VariazioneAttiva == false && x.visibilePDA == true, default)?.Select(x => x.Id).ToList();
                }
                if (retInattivitaLocale)
                {
                    toRet.InattivitaLocaleService = _inattivitaLocale.GetByCondition(x => x.DataFestivita >= DateTime.Now || (x.DataFestivita < DateTime.Now && x.DataFineFestivita >= DateTime.Now), default);
                }
                if (retStatoComande)
                {
                    // Orders use daData itself, without the one-minute margin applied to tables.
                    toRet.ComandeAddedOrUpdated = _comanda.OrdiniAttivi(daData).ToList();
                    toRet.ComandeDeletedDeliveder = _comanda.OrdiniEliminati(daData, true);
                    toRet.ComandeDeletedRejected = _comanda.OrdiniEliminati(daData, false);
                }
                return toRet;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Appends one DTOStatoGeneraleTavolo per table to the snapshot's StatoTavoli, which is
        /// only added to here, so it must already exist. With daData left at its default of
        /// DateTime.MinValue, every table is read; otherwise only tables whose dataAgg is at or
        /// after daData.
        /// </summary>
        private void GetStatoTavoli(DTOStatoGeneraleApp dtoStatoGeneraleApp, DateTime daData = default(DateTime))
        {
            using (var db = GetVelroVelModelContext())
            {
                List<PIZ_tabTavoli> dbTavoliToSend = daData == DateTime.MinValue ? db.PIZ_tabTavoli.ToList() : db.PIZ_tabTavoli.Where(x => x.dataAgg >= daData).ToList();
                foreach (PIZ_tabTavoli dbTavolo in dbTavoliToSend)
                {
                    // Null columns map to defaults: a null state becomes Stato_libero, a null
                    // opening time becomes DateTime.MinValue and null covers become 0.
                    // TipoStatoTavolo comes from a separate TavoloService call for each table.
                    DTOStatoGeneraleTavolo dtoTavolo = new DTOStatoGeneraleTavolo()
                    {
                        IdTavolo = dbTavolo.idTavolo,
                        StatoTavolo = (EnumStatoTavolo)(dbTavolo.stato ?? (int)EnumStatoTavolo.Stato_libero),
                        TipoStatoTavolo = _tavoloService.GetTipoStatoTavolo(dbTavolo.idTavolo),
                        InizioServizio = dbTavolo.tempoApertura ?? DateTime.MinValue,
                        NumeroCopertiServiti = dbTavolo.postiOccupati ?? 0,
                        UltimoTurnoServito = dbTavolo.UltimoTurnoStampato == null ? (EnumTipoTurno?)null : (EnumTipoTurno?)dbTavolo.UltimoTurnoStampato.GetValueOrDefault(),

                        TurniServiti = new List<EnumTipoTurno>(),
                        TurniDisponibili = new List<EnumTipoTurno>()
                    };
                    {
                        // A shift is listed as available when its printed flag holds any value,
                        // true or false; a null flag leaves the shift out of both lists.
                        if (dbTavolo.StampatoTurno0 != null)
                        {
                            dtoTavolo.TurniDisponibili.Add(EnumTipoTurno.TurnoVeloce);
                        }
                        if (dbTavolo.StampatoTurno1 != null)
                        {
                            dtoTavolo.TurniDisponibili.Add(EnumTipoTurno.Turno1);
                        }
                        if (dbTavolo.StampatoTurno2 != null)
                        {
                            dtoTavolo.TurniDisponibili.Add(EnumTipoTurno.Turno2);
                        }
                        if (dbTavolo.StampatoTurno3 != null)
                        {
                            dtoTavolo.TurniDisponibili.Add(EnumTipoTurno.Turno3);
                        }
                        if (dbTavolo.StampatoTurno4 != null)
                        {
                            dtoTavolo.TurniDisponibili.Add(EnumTipoTurno.Turno4);
                        }
                        if (dbTavolo.StampatoTurno5 != null)
                        {
                            dtoTavolo.TurniDisponibili.Add(EnumTipoTurno.Turno5);
                        }
                        if (dbTavolo.StampatoTurno6 != null)
                        {
                            dtoTavolo.TurniDisponibili.Add(EnumTipoTurno.Turno6);
                        }

                        // A shift counts as served only when its flag is true. For example,
                        // StampatoTurno1 = false and StampatoTurno2 = true give available [Turno1,
                        // Turno2] and served [Turno2].
                        if (dbTavolo.StampatoTurno0 == true)
                        {
                            dtoTavolo.TurniServiti.Add(EnumTipoTurno.TurnoVeloce);
                        }
                        if (dbTavolo.StampatoTurno1 == true)
                        {
                            dtoTavolo.TurniServiti.Add(EnumTipoTurno.Turno1);
                        }
                        if (dbTavolo.StampatoTurno2 == true)
                        {
                            dtoTavolo.TurniServiti.Add(EnumTipoTurno.Turno2);
                        }
                        if (dbTavolo.StampatoTurno3 == true)
                        {
                            dtoTavolo.TurniServiti.Add(EnumTipoTurno.Turno3);
                        }
                        if (dbTavolo.StampatoTurno4 == true)
                        {
                            dtoTavolo.TurniServiti.Add(EnumTipoTurno.Turno4);
                        }
                        if (dbTavolo.StampatoTurno5 == true)
                        {
                            dtoTavolo.TurniServiti.Add(EnumTipoTurno.Turno5);
                        }
                        if (dbTavolo.StampatoTurno6 == true)
                        {
                            dtoTavolo.TurniServiti.Add(EnumTipoTurno.Turno6);
                        }
                    }

                    // A null order amount counts as zero.
                    dtoTavolo.TotaleOrdinazioni = (decimal)(dbTavolo.importoComandaAssociata ?? 0);
                    dtoTavolo.IsPrecontoEmesso = dbTavolo.PortatoPreconto ?? false;

                    // Runs one query per table and takes the first booking that is waiting or has
                    // no state; bookings in any other state are ignored, so the table may end up
                    // with no booking.
                    PIZ_tabPrenotazioni dbPrenotazione = db.PIZ_tabPrenotazioni.Where(x => x.idTavolo == dbTavolo.idTavolo).FirstOrDefault(y => y.idStato == (int)EnumStatoPrenotazione.INATTESA || y.idStato == (int?)null);
                    if (dbPrenotazione != default)
                    {
                        // Null booking fields fall back to DateTime.MinValue for dates, 0 for the
                        // master id and covers, and -1 for the table id.
                        dtoTavolo.Prenotazione = new DTOPrenotazione()
                        {
                            Id = dbPrenotazione.idPrenotazione,
                            IdMasterPrenotazione = dbPrenotazione.idPrenotazioneMaster ?? 0,
                            DataCreaz = dbPrenotazione.DataCreaz ?? DateTime.MinValue,
                            DataAgg = dbPrenotazione.DataAgg ?? DateTime.MinValue,
                            DataOraNotifica = dbPrenotazione.dataNotifica ?? DateTime.MinValue,
                            DataOraPrenotazione = dbPrenotazione.dataPrenotazione ?? DateTime.MinValue,
                            IdTavolo = dbPrenotazione.idTavolo ?? -1,
                            Nominativo = dbPrenotazione.nominativo,
                            Note = dbPrenotazione.notePrenotazione,
                            NumeroPersone = dbPrenotazione.numeroCoperti ?? 0
                        };
                    }
                    dtoStatoGeneraleApp.StatoTavoli.Add(dtoTavolo);
                }
            }
        }

        #endregion
    }
}
