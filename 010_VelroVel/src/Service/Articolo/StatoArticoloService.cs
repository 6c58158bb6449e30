using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Data;
using System.Data.Entity;
using VelroVel.DTO;
using VelroVel.ORM;
using System.Data.SqlClient;

namespace VelroVel.Service.Articolo
{
    /// <summary>
    /// Service per la gestione della configurazione degli stati articoli.
    /// </summary>
    public class StatoArticoloService : BaseService<DTOStatoArticolo, tabStatoArticoli, GenericContext>,
            IService<DTOStatoArticolo>   
    {       
        #region Ctor
        /// <summary>
        /// Inizializza una nuova istanza della classe StatoArticoloService
        /// </summary> 
        public StatoArticoloService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier) { }

        /// <summary>
        /// Inizializza una nuova istanza della classe StatoArticoloService
        /// </summary> 
        public StatoArticoloService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier,tcontext) { }

        #endregion
        /// <summary>
        /// Trasferisce i dati dal dto.  
        /// </summary>
        /// <param name="source">Oggetto sorgente.</param>
        /// <param name="destination">Oggetto destinazione.</param>
        public override void FillDBfromDTO(DTOStatoArticolo source, tabStatoArticoli destination)
        {
            AnnotationValidation<StatoArticoloService>(this); //validazione

            if (source == null){
                destination = null;
              return;
            }

           
            destination.IdStatoArticolo = source.ID;
            destination.isOFAbilitato = source.IsOFAbilitato;
            destination.DescrizioneStato = source.Descrizione;
            destination.UtenteUltimoAccesso = getNomeUtenteCorrente();
            destination.DataAgg = DateTime.Now;
            if (destination.DataCreaz == null || destination.DataCreaz == default(DateTime))
                destination.DataCreaz = DateTime.Now;
            destination.ColoreHex = source.ColoreHex;
        }       
        /// <summary>
        /// Trasferisce i dati dal tabStatoArticoli      
        /// </summary>
        /// <param name="source">Oggetto sorgente.</param>
        /// <param name="destination">Oggetto destinazione.</param>
        public override bool FillDTOfromDB(tabStatoArticoli source, DTOStatoArticolo destination)
        {
            if (source == null){
                destination = null;
                return true;
            }
            
            if(destination == null){
                destination = new DTOStatoArticolo();
            }

            destination.ID = source.IdStatoArticolo;
            destination.Descrizione = source.DescrizioneStato;
            destination.IsOFAbilitato = source.isOFAbilitato;
            destination.ColoreHex = source.ColoreHex;

            return true;
        }
        #region IKeyTypedService
                /// <summary>
        /// Inserisce o aggiorna un'istanza di DTOStatoArticolo
        /// </summary>
        /// <param name="dtoEntity">Istanza del DTO da inserire/aggiornare</param>
        /// <returns>Id dell'elemento inserito/aggiornato</returns>
        public int InsertOrUpdate(DTOStatoArticolo dtoEntity)
        {
            Validation(dtoEntity);

            using (var ctx = GetVelroVelModelContext())
            {
                var dbEntity = ctx.tabStatoArticoli.FirstOrDefault(x => x.IdStatoArticolo == dtoEntity.ID);

                if (dbEntity == null)
                {
                    dbEntity = new tabStatoArticoli();
                    ctx.Entry(dbEntity).State = System.Data.Entity.EntityState.Added;
                    dbEntity.DataCreaz = DateTime.Now;
                }
                else
                {
                    ctx.Entry(dbEntity).State = System.Data.Entity.EntityState.Modified;
                }


                FillDBfromDTO(dtoEntity, dbEntity);
                ctx.SaveChanges();
                return dtoEntity.ID;
            }
        }

        /// <summary>
        /// Inserisce un'istanza di DTOStatoArticolo
        /// </summary>
        /// <param name="dtoEntity">Istanza del DTO da inserire</param>
        /// <returns>Id dell'elemento inserito</returns>
        public int? Insert(DTOStatoArticolo dtoEntity)
        {

            var id = InsertOrUpdate(dtoEntity);

            if (id <= 0)
            {
                return null;
            }

            return id;
        }
        /// <summary>
        /// Rimuove un'istanza di DTOStatoArticolo
        /// </summary>
        /// <param name="id">Id dell'elemento da cancellare</param>
        public void Remove(int id)
        {
            using (var ctx = GetVelroVelModelContext())
            {
                var dbEntity = ctx.tabStatoArticoli.FirstOrDefault(x => x.IdStatoArticolo == id);
                if (dbEntity != null)
                {
                    ctx.Entry(dbEntity).State = System.Data.Entity.EntityState.Deleted;
                    ctx.SaveChanges();
                }
            }
        }
        /// <summary>
        /// Aggiorna un'istanza di DTOStatoArticolo
        /// </summary>
        /// <param name="dtoEntity">Istanza del DTO da aggiornare</param>
        public void Update(DTOStatoArticolo dtoEntity)
        {
            InsertOrUpdate(dtoEntity);
        }
        /// <summary>
        /// Recupera un'istanza di DTOStatoArticolo
        /// </summary>
        /// <param name="id">Id dell'elemento da recuperare</param>
        public DTOStatoArticolo GetById(int id)
        {
            using (var ctx = GetVelroVelModelContext())
            {
                var dtoEntity = new DTOStatoArticolo();
                var dbEntity = ctx.tabStatoArticoli.FirstOrDefault(x => x.IdStatoArticolo == id);
                if (dbEntity != null)
                {
                    FillDTOfromDB(dbEntity, dtoEntity);
                }
                return dbEntity == null ? null : dtoEntity;

            }
        }
        /// <summary>
        /// Recupera tutte le istanze di DTOStatoArticolo presenti
        /// </summary>
        public List<DTOStatoArticolo> GetAll()
        {
            var lista = new List<DTOStatoArticolo>();
            using (var ctx = GetVelroVelModelContext())
            {
                foreach (var dbEntity in ctx.tabStatoArticoli)
                {
                    var dtoEntity = new DTOStatoArticolo();
                    FillDTOfromDB(dbEntity, dtoEntity);
                    lista.Add(dtoEntity);
                }

            }
            return lista;
        }
        public List<string> ValidaDTO(DTOStatoArticolo dto)
        {
            var result = TryValidation(dto);

            return result?.Select(x => x.ErrorMessage).ToList() ?? new List<string>(); //transformo lista di risultati di validazione in lista di messaggi di errore
        }
        public override List<ValidationResult> OnValidation(DTOStatoArticolo dtoStatoArticolo)
        {

            using (var ctx = GetVelroVelModelContext())
            {
                if (string.IsNullOrEmpty(dtoStatoArticolo.Descrizione))
                {
                    return new List<ValidationResult>()
                                {
                                    new ValidationResult("Il campo Descrizione deve avere un valore")
                                };
                }

                if (ctx.tabStatoArticoli.Any(x => x.IdStatoArticolo != dtoStatoArticolo.ID && dtoStatoArticolo.Descrizione.Equals(x.DescrizioneStato,StringComparison.InvariantCultureIgnoreCase)))
                {
                    return new List<ValidationResult>()
                                {
                                    new ValidationResult(FwkMessage.StatoArticoloEsistente(dtoStatoArticolo.Descrizione))
                                };
                }

                if (dtoStatoArticolo.ID <= 0)
                {
                    dtoStatoArticolo.ID = ctx.GetNewId("dbo", "tabStatoArticoli", "idStatoArticolo");
                }
            }
            return null; //se ritorna null la validazione non ha dato errori
        }

        #endregion
    }
}
