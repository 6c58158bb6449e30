using System;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;

namespace VelroVel.Service
{
    /// <summary>
    /// Links between articles and storage locations (tabUbicazioniArticoli).
    /// </summary>
    public class UbicazioneArticoloService : BaseService<DTOUbicazioneArticolo, tabUbicazioniArticoli, GenericContext>
    {
        public UbicazioneArticoloService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public override void FillDBfromDTO(DTOUbicazioneArticolo source, tabUbicazioniArticoli destination)
        {
            destination.ID = source.Id;
            destination.IdUbicazione = source.IdUbicazione;
            destination.IdArticolo = source.IdArticolo;
            destination.dataAgg = source.DataAgg ?? DateTime.Now;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso ?? getNomeUtenteCorrente();
        }

        public override bool FillDTOfromDB(tabUbicazioniArticoli source, DTOUbicazioneArticolo destination)
        {
            destination.Id = source.ID;
            destination.IdUbicazione = source.IdUbicazione;
            destination.IdArticolo = source.IdArticolo;
            destination.DataAgg = source.dataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            return true;
        }

        /// <summary>
        /// Links the article to the location named (created when missing). Nothing is done without
        /// a name or an article; an existing link is returned as it is.
        /// </summary>
        public DTOUbicazioneArticolo InsertByUbicazioneArticolo(string ubicazione, int? idArticolo)
        {
            if (string.IsNullOrWhiteSpace(ubicazione) || idArticolo == null)
                return null;

            using (var context = GetVelroVelModelContext())
            {
                var dbUbicazione = context.tabUbicazioni.FirstOrDefault(x => x.Ubicazione == ubicazione);
                if (dbUbicazione == null)
                {
                    dbUbicazione = new tabUbicazioni
                    {
                        IdUbicazione = context.GetNewId("dbo", "tabUbicazioni", "IdUbicazione"),
                        Ubicazione = ubicazione,
                        dataAgg = DateTime.Now,
                        UtenteUltimoAccesso = getNomeUtenteCorrente()
                    };
                    context.tabUbicazioni.Add(dbUbicazione);
                    context.SaveChanges();
                }

                var dto = GetByCondition(x => x.IdArticolo == idArticolo && x.IdUbicazione == dbUbicazione.IdUbicazione, context).FirstOrDefault();
                if (dto != null)
                    return dto;

                dto = new DTOUbicazioneArticolo { IdArticolo = idArticolo, IdUbicazione = dbUbicazione.IdUbicazione };
                var dbEntity = new tabUbicazioniArticoli();
                context.tabUbicazioniArticoli.Add(dbEntity);
                dto.Id = context.GetNewId("dbo", "tabUbicazioniArticoli", "ID");
                FillDBfromDTO(dto, dbEntity);
                context.SaveChanges();
                return dto;
            }
        }
    }
}
