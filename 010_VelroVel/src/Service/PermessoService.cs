/*
 * Reads permission rows for user groups, maps them to DTOs and answers whether a given user may
 * perform a given operation. GetAll loads the whole permission table and converts each row through
 * FillDTOfromDB, which also looks up the operation's name and key. PossiedePermesso walks from the
 * user to the user's group and then to that group's permission row with the matching operation
 * code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelroVel.ORM;
using VelroVel.DTO;
using System.ComponentModel.DataAnnotations;
using static VelroVel.DTO.EnumeratoriDTO;
using System.Data.Common;
using System.Data.Entity.Infrastructure;
using log4net.Repository.Hierarchy;
using VelroVel.LogNet;
namespace VelroVel.Service
{
    public class PermessoService : BaseService<DTOPermesso, tabPermessi, GenericContext>, IPermessoService
    {
        #region Constructor

        public PermessoService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public PermessoService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {

        }
        #endregion

        #region IBaseClasseRestaurant And CrudTable Implementation
        public int? Insert(DTOPermesso dtoEntity)
        {
            throw new NotImplementedException();
        }

        public void Remove(int id)
        {
            throw new NotImplementedException();
        }

        public void Update(DTOPermesso dtoEntity)
        {
            throw new NotImplementedException();
        }
        public DTOPermesso GetById(int id)
        {
            throw new System.NotImplementedException();
        }

        public List<DTOPermesso> GetAll()
        {
            using (var dbContext = GetVelroVelModelContext())
            {
                // The whole table is loaded into memory first; each row is then mapped by
                // FillDTOfromDB, which opens one more context per row for its operation lookup.
                var multimedia = dbContext.tabPermessi.ToList();
                List<DTOPermesso> toRet = new List<DTOPermesso>();
                foreach (var dbitem in multimedia)
                {
                    var dtoitem = new DTOPermesso();
                    FillDTOfromDB(dbitem, dtoitem);
                    toRet.Add(dtoitem);
                }
                return toRet;
            }
        }


        #endregion

        #region Public Methodw

        public bool PossiedePermesso(int idUtente, PermessiUtente idPermesso)
        {
            bool isPermesso = false;
            int permesso = (int)idPermesso;
            // A non-positive user id is granted every permission without touching the database.
            if (idUtente <= 0)
            {
                return true;
            }
            using (var dbContext = GetVelroVelModelContext())
            {
                tabUtenti utente = dbContext.tabUtenti.FirstOrDefault(x => x.IDUtente == idUtente);
                // The permission list comes from the user's group; a missing user, or no row whose
                // CodiceOperazione equals the integer value of the requested enum, yields null
                // here.
                var permessoDB = utente?.tabGruppi.tabPermessi.FirstOrDefault(x => x != null && x.CodiceOperazione == permesso);
                // A null Abilita counts as not permitted, the same as a missing row.
                bool permessoInDB = permessoDB?.Abilita??false;
                isPermesso = permessoInDB;
            }
            return isPermesso;
        }
        #endregion

        #region Api
        public override void FillDBfromDTO(DTOPermesso source, tabPermessi destination)
        {
            throw new System.NotImplementedException();
        }
        public override bool FillDTOfromDB(tabPermessi source, DTOPermesso destination)
        {
            destination.IdGruppo = source.IDGruppo;
            // The stored integer code is cast straight to PermessiUtente, so a code with no
            // matching enum member still passes through as an unnamed value.
            destination.Operazione = (PermessiUtente)source.CodiceOperazione;
            destination.IsAbilitato = source.Abilita ?? false;
            // A missing update date becomes DateTime.MinValue.
            destination.DataAgg = source.DataAgg??DateTime.MinValue;
            using (var dbcontext = this.GetVelroVelModelContext())
            {
                // The name and key come from tabOperazioni, matched by CodiceOP; if no operation
                // row matches, both are left null.
                tabOperazioni operazioneDB = dbcontext.tabOperazioni.FirstOrDefault(x => x.CodiceOP == (int)destination.Operazione);
                destination.NomePermesso = operazioneDB?.Nome ;
                destination.ChiavePermesso = operazioneDB?.idKey ;
            }
            return true;
        }
        #endregion
    }

}
