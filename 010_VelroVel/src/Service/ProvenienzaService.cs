using System;
using VelroVel.DTO;
using VelroVel.ORM;

namespace VelroVel.Service
{
    /// <summary>
    /// Reads and writes the origin records in TabProvenienza, keyed by idProvenienza.
    /// </summary>
    public class ProvenienzaService : BaseService<DTOProvenienza, TabProvenienza, GenericContext>, IProvenienzaService
    {
        #region Constructors

        /// <summary>
        /// Inizializza una nuova istanza della classe <see cref="ProvenienzaService"/>.
        /// </summary>
        /// <param name="optionManagerIdentifier">L'oggetto contenente le informazioni di configurazione.</param>
        public ProvenienzaService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        /// <summary>
        /// Inizializza una nuova istanza della classe <see cref="ProvenienzaService"/>.
        /// </summary>
        /// <param name="optionManagerIdentifier">L'oggetto contenente le informazioni di configurazione.</param>
        /// <param name="tcontext">Il contesto per l'accesso ai dati.</param>
        public ProvenienzaService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Esegue il mapping di un oggetto <typeparamref name="DTOProvenienza"/> in un oggetto <typeparamref name="TabProvenienza"/>.
        /// </summary>
        /// <param name="source">L'oggetto sorgente.</param>
        /// <param name="destination">L'oggetto di destinazione.</param>
        public override void FillDBfromDTO(DTOProvenienza source, TabProvenienza destination)
        {
            // Unlike the other services, the key is mapped here, so Insert must set Id on the DTO
            // before mapping.
            destination.idProvenienza = source.Id;
            destination.Descrizione = source.Descrizione;
            // A missing DataAgg or user is filled with the current time or the current user name.
            destination.DataAgg = source.DataAgg ?? DateTime.Now;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso ?? getNomeUtenteCorrente();
        }

        /// <summary>
        /// Esegue il mapping di un oggetto <typeparamref name="TabProvenienza"/> in un oggetto <typeparamref name="DTOProvenienza"/>.
        /// </summary>
        /// <param name="source">L'oggetto sorgente.</param>
        /// <param name="destination">L'oggetto di destinazione.</param>
        /// <returns>Sempre true.</returns>
        public override bool FillDTOfromDB(TabProvenienza source, DTOProvenienza destination)
        {
            destination.Id = source.idProvenienza;
            destination.Descrizione = source.Descrizione;
            destination.DataAgg = source.DataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;

            return true;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Salva l'oggetto nel database.
        /// </summary>
        /// <param name="dtoEntity">L'oggetto da salvare.</param>
        /// <returns>La chiave identificativa dell'oggetto salvato.</returns>
        public int? Insert(DTOProvenienza dtoEntity)
        {
            int? newId = null;
            this.AnnotationValidation(dtoEntity);
            using (VelroVelModelContext dbContext = GetVelroVelModelContext())
            {
                TabProvenienza provenienza = new TabProvenienza();
                newId = dbContext.GetNewId("dbo", "TabProvenienza", "idProvenienza");
                // The new key is written back onto the caller's DTO, which then carries the saved
                // Id.
                dtoEntity.Id = newId.Value;
                FillDBfromDTO(dtoEntity, provenienza);
                dbContext.TabProvenienza.Add(provenienza);
                dbContext.SaveChanges();
            }
            return newId;
        }

        #endregion
    }
}
