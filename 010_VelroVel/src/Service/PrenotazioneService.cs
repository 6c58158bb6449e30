/*
 * Turns a grouped booking into separate ones when one member of the group is used.
 * UtilizzaPrenotazione loads the chosen row and every row sharing its master id. It splits the
 * cover counts across those rows and saves them. It then asks the table service to refresh and
 * announce table status.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using LinqKit;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelroVel.Service
{
    public class PrenotazioneService : BaseService<DTOPrenotazione, PIZ_tabPrenotazioni, GenericContext>, IPrenotazioneService
    {
        /// <summary>
        /// Table service used after saving, to update the used booking's table and notify
        /// listeners.
        /// </summary>
        private TavoloService _tavolo { get; }

        public PrenotazioneService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _tavolo = new TavoloService(optionManagerIdentifier);
        }

        /// <summary>
        /// The TavoloService here gets only the identifier, not the supplied context.
        /// </summary>
        public PrenotazioneService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
            _tavolo = new TavoloService(optionManagerIdentifier);
        }

        /// <summary>
        /// Attiva una prenotazione precedentemente inserita
        /// </summary>
        /// <param name="idPrenotazione">id prenotazione da attivare</param>
        public void UtilizzaPrenotazione(int idPrenotazione)
        {
            using (VelroVelModelContext dbContext = GetVelroVelModelContext(null))
            {
                PIZ_tabPrenotazioni prenotazione = dbContext.PIZ_tabPrenotazioni.FirstOrDefault(x => x.idPrenotazione == idPrenotazione);

                // Both a missing row and a row without a master raise the same
                // NullReferenceException, so callers cannot tell them apart.
                if (prenotazione == null)
                    throw new NullReferenceException("Prenotazione non trovata.");

                if (prenotazione.idPrenotazioneMaster == null)
                    throw new NullReferenceException("Prenotazione non trovata.");

                int? idPrenotMaster = prenotazione.idPrenotazioneMaster;
                // The list includes every row pointing at the master, including the master row
                // itself if it points at itself.
                List<PIZ_tabPrenotazioni> prenotazioni = dbContext.PIZ_tabPrenotazioni.Where(x => x.idPrenotazioneMaster == idPrenotMaster).ToList();
                bool change = false;
                bool primaVolta = false;

                int numeroCopertiDivisi = 0;
                int numeroBambiniDivisi = 0;
                int countCopertiTotali = 0;
                int countBambiniTotali = 0;
                int iterazioni = 0;

                foreach (PIZ_tabPrenotazioni p in prenotazioni)
                {
                    change = true;
                    iterazioni++;
                    bool ultimaIterazione = (iterazioni == prenotazioni.Count);

                    // The adult and child totals to split are read from whichever row comes first
                    // in the list. The even share is the integer quotient of those totals by the
                    // group size.
                    if (!primaVolta)
                    {
                        primaVolta = true;
                        countCopertiTotali = p.numeroCoperti ?? 0;
                        countBambiniTotali = p.numeroCopertiBambini ?? 0;

                        numeroCopertiDivisi = countCopertiTotali / prenotazioni.Count;
                        numeroBambiniDivisi = countBambiniTotali / prenotazioni.Count;
                    }

                    // The last row takes whatever remains, so no covers are lost to rounding. For
                    // example, 7 covers over 3 rows gives 2, 2 and 3.
                    if (ultimaIterazione)
                    {
                        numeroCopertiDivisi = countCopertiTotali;
                        numeroBambiniDivisi = countBambiniTotali;
                    }
                    else
                    {
                        countCopertiTotali = countCopertiTotali - numeroCopertiDivisi;
                        countBambiniTotali = countBambiniTotali - numeroBambiniDivisi;
                    }

                    // Only the requested booking is stamped with the use time and state 2.
                    if (p.idPrenotazione == prenotazione.idPrenotazione)
                    {
                        p.DataOraUtilizzo = DateTime.Now;
                        p.idStato = 2;
                    }

                    // Each row becomes its own master, which breaks up the group.
                    p.idPrenotazioneMaster = p.idPrenotazione;
                    p.numeroCoperti = numeroCopertiDivisi;
                    p.numeroCopertiBambini = numeroBambiniDivisi;

                    p.DataAgg = DateTime.Now;
                    p.idUtenteUltimoAccesso = -1;
                    p.UtenteUltimoAccesso = "WebApiServer";
                }

                // Nothing is saved or notified when the group query returned no rows.
                if (!change)
                    return;

                dbContext.SaveChanges();
                // A booking without a table passes -1 to the status update.
                _tavolo.AggiornaStatoTavolo(prenotazione.idTavolo ?? -1);
                _tavolo.NotificaStatoTavoli();
            }
        }

        public override void FillDBfromDTO(DTOPrenotazione source, PIZ_tabPrenotazioni destination)
        {
            throw new NotImplementedException();
        }

        public override bool FillDTOfromDB(PIZ_tabPrenotazioni source, DTOPrenotazione destination)
        {
            throw new NotImplementedException();
        }
    }
}
