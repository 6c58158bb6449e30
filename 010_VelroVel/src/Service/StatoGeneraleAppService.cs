/*
 * Builds a snapshot of the restaurant's service state for the ordering app. Either
 * GetStatoGeneraleApp overload stamps the current time and the last-update dates, then hands the
 * new DTO to GetStatoTavoli. That method appends one entry per table with its status, courses,
 * order total and open booking. The kitchen printers are added last, and only when the
 * EasyposApp_InviaStatoStampantiEscPos option is on. The dated overload passes a cut-off, so only
 * tables changed since then are returned.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using LinqKit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace VelroVel.Service
{
    public class StatoGeneraleAppService : BaseDALService, IStatoGeneraleAppService
    {
        #region Declaration

        private TavoloService _tavoloService { get; }
        private DateUltimoAggiornamentoService _dateUltimoAggiornamentoService { get; }

        StampanteService _stampanteService { get; }

        OptionManagerService _optManager { get; }
        #endregion

        #region Constructors

        /// <summary>
        /// Each helper service gets the same optionManagerIdentifier as the base class, so tables,
        /// update dates, printers and options are all read for the same configuration.
        /// </summary>
        public StatoGeneraleAppService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _tavoloService = new TavoloService(optionManagerIdentifier);
            _dateUltimoAggiornamentoService = new DateUltimoAggiornamentoService(optionManagerIdentifier);
            _stampanteService = new StampanteService(optionManagerIdentifier);
            _optManager = new OptionManagerService(optionManagerIdentifier);
        }

        #endregion

        #region CRUD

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

        #region Methods

        /// <summary>
        /// Full snapshot: calls GetStatoTavoli without a cut-off, so its default of
        /// DateTime.MinValue makes it load every table.
        /// </summary>
        public DTOStatoGeneraleApp GetStatoGeneraleApp()
        {
            var ret = new DTOStatoGeneraleApp
            {
                DateUltimoAggiornamento = _dateUltimoAggiornamentoService.FillDTODateUltimoAggiornamento(),
                DataOraCorrente = DateTime.Now

            };

            GetStatoTavoli(ret);
            // The option is read on every call; when it is off, Stampanti is not assigned here and
            // keeps whatever the DTO starts with.
            if (_optManager.EasyposApp_InviaStatoStampantiEscPos.OptionValue)
            {
                ret.Stampanti = _stampanteService.GetStampantiComande();
            }

            return ret;
        }

        /// <summary>
        /// Incremental snapshot: lists only tables whose dataAgg is at or after the given time less
        /// one minute, while timestamps and printers are filled as in the full overload.
        /// </summary>
        public DTOStatoGeneraleApp GetStatoGeneraleApp(DateTime daData)
        {
            using (VelroVelModelContext dbModelContext = GetVelroVelModelContext())
            {
                var ret = new DTOStatoGeneraleApp();

                ret.DataOraCorrente = DateTime.Now;
                ret.DateUltimoAggiornamento = _dateUltimoAggiornamentoService.FillDTODateUltimoAggiornamento();
                // Moving the cut-off back one minute widens the window: for daData 20:15:00 the
                // filter becomes dataAgg >= 20:14:00, so a table updated at 20:14:30 is still
                // returned.
                GetStatoTavoli(ret, daData.AddMinutes(-1));
                if (_optManager.EasyposApp_InviaStatoStampantiEscPos.OptionValue)
                {
                    ret.Stampanti = _stampanteService.GetStampantiComande();
                }
                return ret;
            }
        }


        /// <summary>
        /// Adds to dtoStatoGeneraleApp.StatoTavoli, so that list must already exist on the DTO. It
        /// makes one TavoloService call and one booking query per table, so the cost grows with the
        /// number of tables returned.
        /// </summary>
        private void GetStatoTavoli(DTOStatoGeneraleApp dtoStatoGeneraleApp, DateTime daData = default(DateTime))
        {
            using (VelroVelModelContext dbModelContext = GetVelroVelModelContext())
            {
                List<PIZ_tabTavoli> dbTavoli;
                // DateTime.MinValue means no cut-off, so passing it explicitly also loads every
                // table.
                if (daData == DateTime.MinValue)
                {
                    dbTavoli = dbModelContext.PIZ_tabTavoli.ToList();
                }
                else
                {
                    dbTavoli = dbModelContext.PIZ_tabTavoli.Where(x => x.dataAgg >= daData).ToList();
                }

                foreach (PIZ_tabTavoli dbTavolo in dbTavoli)
                {

                    // Null columns get fixed defaults: stato becomes 1 before the cast to
                    // EnumStatoTavolo, tempoApertura becomes DateTime.MinValue and postiOccupati
                    // becomes 0. A null UltimoTurnoStampato stays null rather than mapping to a
                    // course.
                    var stato = new DTOStatoGeneraleTavolo()
                    {
                        IdTavolo = dbTavolo.idTavolo,
                        StatoTavolo = (EnumeratoriDTO.EnumStatoTavolo)(dbTavolo.stato ?? 1),
                        TipoStatoTavolo = _tavoloService.GetTipoStatoTavolo(dbTavolo.idTavolo),
                        InizioServizio = dbTavolo.tempoApertura ?? DateTime.MinValue,
                        NumeroCopertiServiti = dbTavolo.postiOccupati ?? 0,
                        UltimoTurnoServito = (dbTavolo.UltimoTurnoStampato == null ? null : (EnumeratoriDTO.EnumTipoTurno?)dbTavolo.UltimoTurnoStampato), TurniServiti = new List<EnumeratoriDTO.EnumTipoTurno>(),
                        TurniDisponibili = new List<EnumeratoriDTO.EnumTipoTurno>()
                    };
                    // Each StampatoTurno column is a nullable flag read in two passes: any
                    // non-null value lists the course as available, and true also lists it as
                    // served. StampatoTurno2 = false puts Turno2 only in TurniDisponibili, true
                    // puts it in both lists, and null in neither. TurniServiti is therefore always
                    // a subset of TurniDisponibili, and both lists run from Turno0 to Turno6.
                    if (dbTavolo.StampatoTurno0 != null)
                    {
                        stato.TurniDisponibili.Add(EnumeratoriDTO.EnumTipoTurno.Turno0);
                    }
                    if (dbTavolo.StampatoTurno1 != null)
                    {
                        stato.TurniDisponibili.Add(EnumeratoriDTO.EnumTipoTurno.Turno1);
                    }
                    if (dbTavolo.StampatoTurno2 != null)
                    {
                        stato.TurniDisponibili.Add(EnumeratoriDTO.EnumTipoTurno.Turno2);
                    }
                    if (dbTavolo.StampatoTurno3 != null)
                    {
                        stato.TurniDisponibili.Add(EnumeratoriDTO.EnumTipoTurno.Turno3);
                    }
                    if (dbTavolo.StampatoTurno4 != null)
                    {
                        stato.TurniDisponibili.Add(EnumeratoriDTO.EnumTipoTurno.Turno4);
                    }
                    if (dbTavolo.StampatoTurno5 != null)
                    {
                        stato.TurniDisponibili.Add(EnumeratoriDTO.EnumTipoTurno.Turno5);
                    }
                    if (dbTavolo.StampatoTurno6 != null)
                    {
                        stato.TurniDisponibili.Add(EnumeratoriDTO.EnumTipoTurno.Turno6);
                    }

                    // Second pass: only a true flag counts as served, and false and null are
                    // skipped.
                    if (dbTavolo.StampatoTurno0 == true)
                    {
                        stato.TurniServiti.Add(EnumeratoriDTO.EnumTipoTurno.Turno0);
                    }
                    if (dbTavolo.StampatoTurno1 == true)
                    {
                        stato.TurniServiti.Add(EnumeratoriDTO.EnumTipoTurno.Turno1);
                    }
                    if (dbTavolo.StampatoTurno2 == true)
                    {
                        stato.TurniServiti.Add(EnumeratoriDTO.EnumTipoTurno.Turno2);
                    }
                    if (dbTavolo.StampatoTurno3 == true)
                    {
                        stato.TurniServiti.Add(EnumeratoriDTO.EnumTipoTurno.Turno3);
                    }
                    if (dbTavolo.StampatoTurno4 == true)
                    {
                        stato.TurniServiti.Add(EnumeratoriDTO.EnumTipoTurno.Turno4);
                    }
                    if (dbTavolo.StampatoTurno5 == true)
                    {
                        stato.TurniServiti.Add(EnumeratoriDTO.EnumTipoTurno.Turno5);
                    }
                    if (dbTavolo.StampatoTurno6 == true)
                    {
                        stato.TurniServiti.Add(EnumeratoriDTO.EnumTipoTurno.Turno6);
                    }

                    // A table with no linked order amount reports a total of 0.
                    stato.TotaleOrdinazioni = (decimal)(dbTavolo.importoComandaAssociata ?? 0);

                    // Takes a booking for this table whose idStato is 1 or null. No ordering is
                    // applied, so with several matches the query returns whichever the database
                    // yields first.
                    var prenotazione = dbModelContext.PIZ_tabPrenotazioni.Where(x => x.idTavolo == dbTavolo.idTavolo).Where(y => y.idStato == 1 || y.idStato == null).FirstOrDefault();
                    if (prenotazione != null)
                    {
                        // Null booking columns map to fixed fallbacks: 0 for the master id and the
                        // number of people, DateTime.MinValue for the dates and -1 for the table
                        // id.
                        stato.Prenotazione = new DTOPrenotazione
                        {
                            Id = prenotazione.idPrenotazione,
                            IdMasterPrenotazione = prenotazione.idPrenotazioneMaster ?? 0,
                            DataCreaz = prenotazione.DataCreaz ?? DateTime.MinValue,
                            DataAgg = prenotazione.DataAgg ?? DateTime.MinValue,
                            DataOraNotifica = prenotazione.dataNotifica ?? DateTime.MinValue,
                            DataOraPrenotazione = prenotazione.dataPrenotazione ?? DateTime.MinValue,
                            IdTavolo = prenotazione.idTavolo ?? -1,
                            Nominativo = prenotazione.nominativo,
                            Note = prenotazione.notePrenotazione,
                            NumeroPersone = prenotazione.numeroCoperti ?? 0,
                        };
                    }
                    // Tables are appended in the order the table query returned them. A table
                    // without a booking still gets an entry, with Prenotazione not assigned.
                    dtoStatoGeneraleApp.StatoTavoli.Add(stato);
                }
            }
        }




        #endregion
    }

}
