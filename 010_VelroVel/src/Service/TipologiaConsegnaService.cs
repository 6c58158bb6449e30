/*
 * Maps delivery-type rows and their zone and activation child rows between the database and DTOs,
 * inserts a type with its children, and checks a takeaway order against a type. Reads go through
 * GetByCondition from the base class. FillDTOfromDB opens its own context to attach Zone and
 * Attive lists to each DTO. Insert fills the header through FillDBfromDTO and saves header and
 * children with one SaveChanges. ValidazioneTipologiaConsegna relies on those child lists and on
 * the current warehouse option, and throws an FwkException with a distinct negative code at the
 * first check that fails.
 */
using VelroVel.DTO;
using System;
using System.Collections.Generic;
using System.Linq;
using VelroVel.ORM;
using VelroVel.Service.Core.Object;

namespace VelroVel.Service
{
    /// <summary>
    /// Gestione servizio delle tipologie di consegna
    /// </summary>
    public class TipologiaConsegnaService : BaseService<DTOTipologiaConsegna, PIZ_tabTipologieConsegna, GenericContext>, ITipologiaConsegnaService
    {
        /// <summary>
        /// Servizio di gestione della tipologia consegna
        /// </summary>
        /// <param name="optionManagerIdentifier"></param>
        public TipologiaConsegnaService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        /// <summary>
        /// Servizio di gestione della tipologia consegna
        /// </summary>
        /// <param name="optionManagerIdentifier"></param>
        /// <param name="tcontext"></param>
        public TipologiaConsegnaService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
        }

        /// <summary>
        /// Metodo di interfaccia che riempie il db da passare a EF dal DTO da passare all'utente
        /// </summary>
        public override void FillDBfromDTO(DTOTipologiaConsegna source, PIZ_tabTipologieConsegna destination)
        {
            // Null dates fall back to the current time, so both columns are always written; Insert
            // sets them to now before calling here.
            destination.DataCreaz = source.DataCreaz ?? DateTime.Now;
            destination.DataAgg = source.DataAgg ?? DateTime.Now;
            destination.id = source.Id;
            destination.ColoreLista = source.ColoreLista;
            destination.Descrizione = source.Descrizione;
            destination.ModalitaInserimento = source.ModalitaInserimento;
            destination.IsNoApplicaPromo = source.NoApplicaPromo;
        }

        /// <summary>
        /// Metodo di interfaccia che recupera il DTO dal db di EF
        /// </summary>
        public override bool FillDTOfromDB(PIZ_tabTipologieConsegna source, DTOTipologiaConsegna destination)
        {
            // Null database dates are reported as the current time, so the DTO never carries null
            // DataCreaz or DataAgg even when the row does.
            destination.DataCreaz = source.DataCreaz ?? DateTime.Now;
            destination.DataAgg = source.DataAgg ?? DateTime.Now;
            destination.Id = source.id;
            destination.ColoreLista = source.ColoreLista;
            destination.Descrizione = source.Descrizione;
            destination.ModalitaInserimento = source.ModalitaInserimento;
            destination.NoApplicaPromo = source.IsNoApplicaPromo;

            // A separate context is opened for each converted row, and its two queries fill Zone
            // and Attive, which ValidazioneTipologiaConsegna reads.
            using (var ctx = GetVelroVelModelContext())
            {
                // The lists are created fresh here, so a type with no child rows ends up with
                // empty lists rather than null.
                destination.Zone = new List<DTOTipologiaConsegnaZone>();
                foreach (PIZ_tabTipologieConsegnaZone tipoConsegnaZona in ctx.PIZ_tabTipologieConsegnaZone.Where(x => x.idTipologiaConsegna == source.id))
                {
                    destination.Zone.Add(new DTOTipologiaConsegnaZone()
                    {
                        Id = tipoConsegnaZona.id,
                        ApplicaEntroMinuti = tipoConsegnaZona.ApplicaEntroMinuti,
                        DataCreaz = tipoConsegnaZona.DataCreaz,
                        DataAgg = tipoConsegnaZona.DataAgg,
                        IdTipologiaConsegna = tipoConsegnaZona.idTipologiaConsegna,
                        IdZona = tipoConsegnaZona.idZona,
                        ImportoAnnulloSpese = tipoConsegnaZona.ImportoAnnulloSpese,
                        OrdineMinimo = tipoConsegnaZona.OrdineMinimo,
                        SpeseConsegna = tipoConsegnaZona.SpeseConsegna,
                        SpeseConsegnaMax = tipoConsegnaZona.SpeseConsegnaMax
                    });
                }

                destination.Attive = new List<DTOTipologiaConsegnaAttiva>();
                foreach (PIZ_tabTipologieConsegnaAttiva tipoConsegnaAttiva in ctx.PIZ_tabTipologieConsegnaAttiva.Where(x => x.idTipologiaConsegna == source.id))
                {
                    destination.Attive.Add(new DTOTipologiaConsegnaAttiva()
                    {
                        Id = tipoConsegnaAttiva.id,
                        DataCreaz = tipoConsegnaAttiva.DataCreaz,
                        DataAgg = tipoConsegnaAttiva.DataAgg,
                        IdTipologiaConsegna = tipoConsegnaAttiva.idTipologiaConsegna,
                        DurataAttivazione = tipoConsegnaAttiva.DurataAttivazione,
                        GiorniAttivi = tipoConsegnaAttiva.GiorniAttivi,
                        IdMagazzino = tipoConsegnaAttiva.idMagazzino,
                        OraInizio = tipoConsegnaAttiva.OraInizio
                    });
                }
            }

            return true;
        }

        /// <summary>
        /// Inserisce in base dati i dati contenuti nel dto.
        /// </summary>
        /// <param name="dtoEntity">dto contenente i dati da inserre</param>
        /// <returns>id on insert</returns>
        public int? Insert(DTOTipologiaConsegna dtoEntity)
        {
            int? id = null;

            AnnotationValidation(dtoEntity);

            using (var ctx = GetVelroVelModelContext())
            {
                var item = new PIZ_tabTipologieConsegna();

                // The entity is added to the set before it is filled; EF tracks this same
                // instance, so the values FillDBfromDTO writes below are still saved.
                ctx.PIZ_tabTipologieConsegna.Add(item);

                // The new key comes from GetNewId for the header table. It is copied into the DTO,
                // into each child row's idTipologiaConsegna, and into the return value.
                id = VelroVel.ORM.Extensions.GetNewId(ctx, "dbo", "PIZ_tabTipologieConsegna", "ID");

                dtoEntity.Id = id.Value;
                dtoEntity.DataCreaz = DateTime.Now;
                dtoEntity.DataAgg = DateTime.Now;

                // funzione astratta overridata in classe di specializzazione
                FillDBfromDTO(dtoEntity, item);

                // A null Zone or Attive list is skipped. Each child row gets its own key from
                // GetNewId, current timestamps regardless of the DTO's dates, and the header's new
                // id as its parent.
                if (dtoEntity.Zone != null)
                {
                    foreach (DTOTipologiaConsegnaZone tipoConsegnaZona in dtoEntity.Zone)
                    {
                        ctx.PIZ_tabTipologieConsegnaZone.Add(new PIZ_tabTipologieConsegnaZone()
                        {
                            id = VelroVel.ORM.Extensions.GetNewId(ctx, "dbo", "PIZ_tabTipologieConsegnaZone", "ID"),
                            ApplicaEntroMinuti = tipoConsegnaZona.ApplicaEntroMinuti,
                            DataCreaz = DateTime.Now,
                            DataAgg = DateTime.Now,
                            idTipologiaConsegna = id.Value,
                            idZona = tipoConsegnaZona.IdZona,
                            ImportoAnnulloSpese = tipoConsegnaZona.ImportoAnnulloSpese,
                            OrdineMinimo = tipoConsegnaZona.OrdineMinimo,
                            SpeseConsegna = tipoConsegnaZona.SpeseConsegna,
                            SpeseConsegnaMax = tipoConsegnaZona.SpeseConsegnaMax
                        });
                    }
                }

                if (dtoEntity.Attive != null)
                {
                    foreach (DTOTipologiaConsegnaAttiva tipoConsegnaAttiva in dtoEntity.Attive)
                    {
                        ctx.PIZ_tabTipologieConsegnaAttiva.Add(new PIZ_tabTipologieConsegnaAttiva()
                        {
                            id = VelroVel.ORM.Extensions.GetNewId(ctx, "dbo", "PIZ_tabTipologieConsegnaAttiva", "ID"),
                            DataCreaz = DateTime.Now,
                            DataAgg = DateTime.Now,
                            idTipologiaConsegna = id.Value,
                            DurataAttivazione = tipoConsegnaAttiva.DurataAttivazione,
                            GiorniAttivi = tipoConsegnaAttiva.GiorniAttivi,
                            idMagazzino = tipoConsegnaAttiva.IdMagazzino,
                            OraInizio = tipoConsegnaAttiva.OraInizio
                        });
                    }
                }

                // The header and all children are written by this single SaveChanges, so nothing
                // reaches the database if an earlier step throws.
                ctx.SaveChanges();
            }

            return id;
        }

        public void Remove(int id)
        {
            throw new NotImplementedException();
        }

        public void Update(DTOTipologiaConsegna dtoEntity)
        {
            throw new NotImplementedException();
        }

        public DTOTipologiaConsegna GetById(int id)
        {
            return GetByCondition(x => x.id == id).FirstOrDefault();
        }

        public List<DTOTipologiaConsegna> GetAll()
        {
            return GetByCondition();
        }

        public List<DTOTipologiaConsegna> GetAllByMagazzinoCorrente()
        {
            // Keeps types with at least one activation row whose warehouse equals the current
            // warehouse option, whatever its days or hours.
            return GetByCondition(x => x.PIZ_tabTipologieConsegnaAttiva.Any(y => y.idMagazzino == OptionManagerService.IdMagazzinoCorrente.OptionValue));
        }

        /// <summary>
        /// Effettua il check della struttura Tipologia Consegna rispetto alla comanda passata
        /// </summary>
        /// <param name="comanda"></param>
        /// <param name="TipologiaConsegna"></param>
        public void ValidazioneTipologiaConsegna(DTOComanda comanda, DTOTipologiaConsegna TipologiaConsegna)
        {

            // The checks run in this order, and the first failure throws: order type, takeaway
            // data, home delivery, existing type, zone present, zone belongs to type, type active
            // in current warehouse, minimum order, active day, active time window.
            if (comanda.TipoComanda != EnumeratoriDTO.EnumTipoComanda.Asporto)
                throw new FwkException("La comanda non è di tipo asporto", -152);

            if (comanda.DatiAsporto == null)
                throw new FwkException("La comanda non presenta dati di tipo tipo asporto.", -153);

            if (comanda.DatiAsporto.TipoConsegna != EnumeratoriDTO.EnumTipoConsegna.Domicilio)
                throw new FwkException("La comanda d'asporto non è di tipo Consegna a Domicilio", -160);

            if (TipologiaConsegna == null)
                throw new FwkException(string.Format("IdTipologiaConsegna in DTOcomanda.DatiAsporto non valido o non esistente: {0}.", comanda.DatiAsporto.IdTipologiaConsegna), -154);

            if (comanda.DatiAsporto.IdZona == null)
                throw new FwkException("La comanda d'asporto non presenta una zona (campo idZona è null)", -161);

            if (comanda.DatiAsporto.IdZona != null)
            {
                // Only positive zone ids are checked against the type's zones; a zero or negative
                // IdZona passes this step.
                if (comanda.DatiAsporto.IdZona > 0)
                {
                    if (!TipologiaConsegna.Zone.Any(x => x.IdZona == comanda.DatiAsporto.IdZona))
                        throw new FwkException(string.Format("IdZona {0} in DTOcomanda.DatiAsporto non presente nelle zone della tipologia consegna {1}.", comanda.DatiAsporto.IdZona, TipologiaConsegna.Descrizione),
                            -155);
                }
            }

            // Any activation row for the current warehouse satisfies this, regardless of its days
            // or hours.
            if (!TipologiaConsegna.Attive.Any(x => x.IdMagazzino == OptionManagerService.IdMagazzinoCorrente.OptionValue))
                throw new FwkException(string.Format("La tipologia di consegna {0} non è valida nel magazzino corrente.", TipologiaConsegna.Descrizione),
                    -156);

            decimal totComanda = comanda.GetTotaleComanda();
            // Passes when at least one zone of the type has no minimum, or has a minimum strictly
            // below the order total. For example, with zone minimums 20 and 30 a total of 25
            // passes through the first zone. A total of exactly 20 with a single zone minimum of
            // 20 fails.
            if (!TipologiaConsegna.Zone.Any(x => !x.OrdineMinimo.HasValue || (x.OrdineMinimo.HasValue && totComanda > x.OrdineMinimo.Value)))
                throw new FwkException(string.Format("La tipologia di consegna {0} non è valida per importo minimo ordine non raggiunto.", TipologiaConsegna.Descrizione),
                    -157);

            // This gives a 0-based index with Sunday at 0. On a Wednesday, DayOfWeek is 3,
            // GetVb6DayOfWeek returns 4 and giorno is 3, so the fourth character of GiorniAttivi
            // must be "1". The string needs at least giorno + 1 characters, or Substring throws.
            int giorno = GetVb6DayOfWeek(DateTime.Now) - 1;
            // This step accepts an active day on any warehouse; the loop below narrows it to the
            // current warehouse.
            if (!TipologiaConsegna.Attive.Any(x => x.GiorniAttivi.Substring(giorno, 1) == "1"))
                throw new FwkException(string.Format("La tipologia di consegna {0} non è valida nella data consegna {1}.", TipologiaConsegna.Descrizione, comanda.DatiAsporto.OraConsegna),
                    -158);

            var dtNow = DateTime.Now;

            bool isOraSpedizioneValida = false;
            // Only rows for the current warehouse that are active today are tried. A row with a
            // null OraInizio or DurataAttivazione is ignored.
            foreach (DTOTipologiaConsegnaAttiva tca in TipologiaConsegna.Attive.Where(x => x.IdMagazzino == OptionManagerService.IdMagazzinoCorrente.OptionValue
                 && x.GiorniAttivi.Substring(giorno, 1) == "1"))
            {
                if (tca.OraInizio != null)
                {
                    if (tca.DurataAttivazione != null)
                    {
                        // The window is built on today's date from the stored hour and minute,
                        // then checked against the current clock with both ends inclusive.
                        // OraInizio 18:30 with DurataAttivazione 240 accepts 18:30 through 22:30,
                        // and the first matching row ends the loop.
                        DateTime oraInizio = new DateTime(dtNow.Year, dtNow.Month, dtNow.Day, tca.OraInizio.Value.Hour, tca.OraInizio.Value.Minute, 0);
                        DateTime oraFine = oraInizio.AddMinutes(tca.DurataAttivazione.Value);
                        if (dtNow >= oraInizio && dtNow <= oraFine)
                        {
                            isOraSpedizioneValida = true;
                            break;
                        }
                    }
                }
            }

            if (!isOraSpedizioneValida)
                throw new FwkException(string.Format("La tipologia di consegna {0} non è compresa nell'ora consegna {1}.", TipologiaConsegna.Descrizione, comanda.DatiAsporto.OraConsegna),
                    -159);
        }

        /// <summary>
        /// Giorno della settimana come la Weekday di VB6: domenica = 1 ... sabato = 7.
        /// </summary>
        private static int GetVb6DayOfWeek(DateTime data)
        {
            // DayOfWeek runs from Sunday = 0 to Saturday = 6, so adding 1 gives 1 to 7.
            return (int)data.DayOfWeek + 1;
        }


    }
}
