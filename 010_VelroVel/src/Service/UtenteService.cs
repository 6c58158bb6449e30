/*
 * Reads users from tabUtenti into DTOUtente objects and looks up user names directly on the model
 * context. FillDTOfromDB converts each row into a DTO, and GetOnlyMobileUser applies it to every
 * row of its own permission join. The name lookups throw a BloccaErroreCoustom exception instead
 * of returning an empty value when the user is missing or has no name.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Data.Entity;
using System.Linq.Expressions;


using LinqKit;

using VelroVel.DTO;
using VelroVel.ORM;
using VelroVel.Service.Core.Crypto;

namespace VelroVel.Service
{
    public class UtenteService : BaseService<DTOUtente, tabUtenti, GenericContext>, IUtenteService
    {
        public UtenteService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public UtenteService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext) { }

        public int? Insert(DTOUtente dtoEntity)
        {
            throw new NotImplementedException();
        }

        public void Remove(int id)
        {
            throw new NotImplementedException();
        }

        public void Update(DTOUtente dtoEntity)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns null when no user has the given id, because FirstOrDefault is applied to the
        /// condition's result.
        /// </summary>
        public DTOUtente GetById(int id)
        {
            return GetByCondition(x => x.IDUtente == id, (DTOConnToken)null).FirstOrDefault();
        }

        public List<DTOUtente> GetAll()
        {
            return GetByCondition(null);
        }

        public override void FillDBfromDTO(DTOUtente source, tabUtenti destination)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Throws when no row matches or the row's Nome is null or empty. Callers therefore always
        /// receive a non-empty name, and the message includes the requested id.
        /// </summary>
        public string GetNomeUtente(int idUtente)
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                string result = context.tabUtenti.FirstOrDefault(x => x.IDUtente == idUtente)?.Nome;
                if (string.IsNullOrEmpty(result ))  throw new FwkException(string.Format("Valorizzare l'utente o utente non valido. {0}", idUtente.ToString()), VelroVel.DTO.EnumeratoriDTO.Eccezioni.BloccaErroreCoustom);
                return result;
            }
        }
        /// <summary>
        /// Same rules as GetNomeUtente, but keyed on the id held in
        /// OptionManagerIdentifier.IdUtente.
        /// </summary>
        public string GetNomeUtenteCorrente()
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                string result = context.tabUtenti.FirstOrDefault(x => x.IDUtente == OptionManagerIdentifier.IdUtente.Value)?.Nome;
                if (string.IsNullOrEmpty(result)) throw new FwkException(string.Format("Valorizzare l'utente o utente non valido. {0}", OptionManagerIdentifier.IdUtente.ToString()), VelroVel.DTO.EnumeratoriDTO.Eccezioni.BloccaErroreCoustom);
                return result;
            }
        }

        /// <summary>
        /// An empty or null Pwd gives a null Password; otherwise the stored value is decrypted with
        /// Due_CryptographyManager. A null Gruppo leaves IdGruppo at its default. A missing area
        /// becomes -1 and a missing DataAgg becomes DateTime.MinValue, which callers can test as
        /// sentinels.
        /// </summary>
        public override bool FillDTOfromDB(tabUtenti source, DTOUtente destination)
        {
            destination.Id = source.IDUtente;
            destination.Username = source.Nome;
            Due_CryptographyManager Crypto = new Due_CryptographyManager();
            destination.Password = string.IsNullOrEmpty(source.Pwd) ? null : Crypto.DecryptPassword(source.Pwd, Due_CryptographyManager.CRYPTO_KEY);

            if (source.Gruppo != null) destination.IdGruppo = (int)source.Gruppo;
            destination.IdAreaCompetenza = source.idAreaCompetenza ?? -1;
            destination.DataAgg = source.DataAgg ?? DateTime.MinValue;


            return true;
        }

        public ICollection<DTOUtente> GetOnlyMobileUser()
        {
            List<DTOUtente> result = new List<DTOUtente>();

            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                // This is an inner join on the user's group. A user appears once for each matching
                // permission row, so a group with two enabled rows for CodiceOperazione 4 returns
                // its users twice. Users whose group has no such enabled row are left out.
                var querycontent = from utenti in context.tabUtenti
                                   join permessi in context.tabPermessi on utenti.Gruppo equals permessi.IDGruppo
                                   where permessi.CodiceOperazione == 4 && permessi.Abilita == true
                                   select utenti;



                // The query is enumerated inside the using block, so it runs before the context is
                // disposed. Each row is mapped through FillDTOfromDB into a new DTO.
                foreach (var item in querycontent)
                {
                    DTOUtente utente = new DTOUtente();
                    FillDTOfromDB(item, utente);
                    result.Add(utente);
                }

                return result;
            }
        }
    }
}
