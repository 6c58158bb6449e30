/*
 * Records waiter calls from tables in PIZ_tabChiamateCamerieri and lets a waiter fetch and mark
 * their own calls. Insert needs a user id or a table id; given only a table, it takes the user
 * from the table's latest order. It then gives the call a new id, and sets the expiry to the
 * current time plus the minutes in the option EasyposAPP_ChiamateCameriereMinutiScadenza.
 * GetByUtente returns only calls that are unread and not yet expired, and
 * setChiamataCameriereLetta removes a call from that list by marking it read.
 */
using VelroVel.DTO;
using VelroVel.Service.Core;
using VelroVel.Service.Core.Object;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Linq;

namespace VelroVel.Service
{
    public class ChiamataCameriereService : BaseService<DTOChiamataCameriere, VelroVel.ORM.PIZ_tabChiamateCamerieri, GenericContext>, IChiamataCameriereService
    {

        /// <summary>
        ///     Proprietà del servizio che si occupa di gestire i parametri.
        /// </summary>
        private OptionManagerService _optionManagerService { get; }

        public ChiamataCameriereService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _optionManagerService = new OptionManagerService(optionManagerIdentifier);
        }

        public int? Insert(DTOChiamataCameriere dtoEntity)
        {
            int? res = null;
            AnnotationValidation(dtoEntity);
            // A negative or null id counts as missing for both the user and the table; the call is
            // refused only when both are missing.
            if ((dtoEntity.IdUtente ?? -1) < 0)
            {
                if ((dtoEntity.IdTavolo ?? -1) < 0)
                {
                    throw new FwkException("E' necessario indicare un idutente o un idtavolo", -999);
                }
            }

            using (var context = GetVelroVelModelContext())
            {
                if ((dtoEntity.IdUtente ?? -1) < 0)
                {
                    if ((dtoEntity.IdTavolo ?? -1) >= 0)
                    {
                        // The waiter is taken from the table's order with the latest Ora. With no
                        // order at all there is no one to notify, so the call is refused.
                        var comanda = context.PIZ_tabComande.Where(x => x.idTavolo == dtoEntity.IdTavolo).OrderByDescending(x => x.Ora).FirstOrDefault();
                        if (comanda == null)
                        {
                            throw new FwkException("Non è stato fornito un idUtente valido e non è stato possibile recuperare l'ultima comanda del tavolo indicato", -999);
                        }
                        dtoEntity.IdUtente = comanda.idUtente;
                    }
                }

                // The id is set on the DTO as well, so FillDBfromDTO copies it into the row and
                // the caller can read it back.
                res = context.GetNewId("dbo", "PIZ_tabChiamateCamerieri", "id");
                dtoEntity.Id = res.Value;

                var dbEntity = new PIZ_tabChiamateCamerieri();
                FillDBfromDTO(dtoEntity, dbEntity);
                //imposto la data creazione e ultimo agg ad ora
                dbEntity.dataCreaz = DateTime.Now;
                // These are set after FillDBfromDTO, so the DTO cannot choose the creation, update
                // or expiry times.
                dbEntity.dataAgg = DateTime.Now;
                //imposto la data di scadenza
                dbEntity.dataOraScadenza = DateTime.Now.AddMinutes(_optionManagerService.EasyposAPP_ChiamateCameriereMinutiScadenza.OptionValue);

                // With an option value of 15, a call made at 12:00 expires at 12:15.
                context.PIZ_tabChiamateCamerieri.Add(dbEntity);

                context.SaveChanges();
            }
            
            return res;
        }

        /// <summary>
        /// Metodo che ritorna tutte le chiamate non lette e non scadute
        /// </summary>
        /// <param name="idUtente"></param>
        /// <returns></returns>
        public List<DTOChiamataCameriere> GetByUtente(int idUtente)
        {
            // A call is still returned at the exact moment it expires, since the test is
            // greater-or-equal.
            return GetByCondition(x => x.isLetta == false && x.dataOraScadenza>=DateTime.Now && x.idUtente == idUtente).ToList();
        }

        /// <summary>
        ///     Setta la chiamata a tavolo come letta
        /// </summary>
        /// <param name="idChiamata"></param>
        public void setChiamataCameriereLetta(int idChiamata)
        {
            using (var context = GetVelroVelModelContext())
            {
                var chiamata = context.PIZ_tabChiamateCamerieri.Where(x => x.id == idChiamata).FirstOrDefault();
                // An unknown id is ignored without error.
                if (chiamata != null) {
                    chiamata.isLetta = true;
                    chiamata.dataAgg = DateTime.Now;
                    // Setting dataAgg records when the call was read.
                    context.PIZ_tabChiamateCamerieri.AddOrUpdate(chiamata);
                    context.SaveChanges();
                }
            }
        }

        public override void FillDBfromDTO(DTOChiamataCameriere source, PIZ_tabChiamateCamerieri destination)
        {
            destination.id = source.Id;
            // A missing user is stored as -1 and an unset read flag as false; Insert has usually
            // resolved the user before this runs.
            destination.idUtente = source.IdUtente ?? -1;
            destination.titolo = source.TitoloMessaggio;
            destination.descrizione = source.SottotitoloMessaggio;
            destination.isLetta = source.Letta ?? false;
            // The call's origin is stored as the int value of the enum.
            destination.origineChiamata = (int)source.OrigineChiamataCameriere;
        }

        public override bool FillDTOfromDB(PIZ_tabChiamateCamerieri source, DTOChiamataCameriere destination)
        {
            destination.Id = source.id;
            // The origin and the dates are not copied back, so DTOs read from the table leave them
            // at their defaults.
            destination.IdUtente = source.idUtente;
            destination.TitoloMessaggio = source.titolo;
            destination.SottotitoloMessaggio = source.descrizione;
            destination.Letta = source.isLetta;
            return true;
        }

        public void Remove(int id)
        {
            throw new NotImplementedException();
        }

        public void Update(DTOChiamataCameriere dtoEntity)
        {
            throw new NotImplementedException();
        }

        public DTOChiamataCameriere GetById(int id)
        {
            throw new NotImplementedException();
        }

        public List<DTOChiamataCameriere> GetAll()
        {
            throw new NotImplementedException();
        }
    }
}
