using VelroVel.DTO;
using VelroVel.DTO.PrimaNota;
using VelroVel.ORM;

namespace VelroVel.Service
{
    /// <summary>
    /// Reads and writes the account lines of a journal entry, the rows of tabPrimaNota_Conti.
    /// </summary>
    public class PrimaNotaContoService : BaseService<DTOPrimaNotaConto, tabPrimaNota_Conti, GenericContext>,
        IPrimaNotaContoService
    {
        #region Constructors

        /// <summary>
        /// Inizializza una nuova istanza della classe <see cref="PrimaNotaContoService"/>.
        /// </summary>
        /// <param name="optionManagerIdentifier">L'oggetto contenente le informazioni di configurazione.</param>
        public PrimaNotaContoService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        /// <summary>
        /// Inizializza una nuova istanza della classe <see cref="PrimaNotaContoService"/>.
        /// </summary>
        /// <param name="optionManagerIdentifier">L'oggetto contenente le informazioni di configurazione.</param>
        /// <param name="tcontext">Il contesto per l'accesso ai dati.</param>
        public PrimaNotaContoService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Esegue il mapping di un oggetto <typeparamref name="DTOPrimaNotaConto"/> in un oggetto <typeparamref name="tabPrimaNota_Conti"/>.
        /// </summary>
        /// <param name="source">L'oggetto sorgente.</param>
        /// <param name="destination">L'oggetto di destinazione.</param>
        public override void FillDBfromDTO(DTOPrimaNotaConto source, tabPrimaNota_Conti destination)
        {
            // The ID is not copied here, so the caller must assign it before saving.
            destination.idPrimaNota = source.IdPrimaNota;
            // Riga and DareAvere are copied as given, with no check on line order or on the debit
            // or credit value.
            destination.Riga = source.Riga;
            destination.idImputazione = source.IdImputazione;
            destination.idConto = source.IdConto;
            destination.Mastro = source.Mastro;
            destination.Conto = source.Conto;
            destination.SottoConto = source.SottoConto;
            destination.Descrizione = source.Descrizione;
            destination.Importo = source.Importo;
            destination.DareAvere = source.DareAvere;
            destination.DataCreaz = source.DataCreaz;
            destination.DataAgg = source.DataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.DenominazioneConto = source.DenominazioneConto;
            destination.idScadenza = source.IdScadenza;
            destination.idCDC = source.IdCDC;
        }

        /// <summary>
        /// Esegue il mapping di un oggetto <typeparamref name="tabPrimaNota_Conti"/> in un oggetto <typeparamref name="DTOPrimaNotaConto"/>.
        /// </summary>
        /// <param name="source">L'oggetto sorgente.</param>
        /// <param name="destination">L'oggetto di destinazione.</param>
        /// <returns>Sempre true.</returns>
        public override bool FillDTOfromDB(tabPrimaNota_Conti source, DTOPrimaNotaConto destination)
        {
            // Only this direction copies the key, so a round trip keeps the stored ID.
            destination.Id = source.ID;
            destination.IdPrimaNota = source.idPrimaNota;
            destination.Riga = source.Riga;
            destination.IdImputazione = source.idImputazione;
            destination.IdConto = source.idConto;
            destination.Mastro = source.Mastro;
            destination.Conto = source.Conto;
            destination.SottoConto = source.SottoConto;
            destination.Descrizione = source.Descrizione;
            destination.Importo = source.Importo;
            destination.DareAvere = source.DareAvere;
            destination.DataCreaz = source.DataCreaz;
            destination.DataAgg = source.DataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.DenominazioneConto = source.DenominazioneConto;
            destination.IdScadenza = source.idScadenza;
            destination.IdCDC = source.idCDC;

            // The mapping never fails, so the result is always true.
            return true;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Salva l'oggetto nel database.
        /// </summary>
        /// <param name="dtoEntity">L'oggetto da salvare.</param>
        /// <returns>La chiave identificativa dell'oggetto salvato.</returns>
        public int? Insert(DTOPrimaNotaConto dtoEntity)
        {
            // Stays null only if validation or the save throws.
            int? newId = null;
            // Validation runs before any context is opened, so an invalid DTO never reaches the
            // database.
            this.AnnotationValidation(dtoEntity);
            using (VelroVelModelContext dbContext = GetVelroVelModelContext())
            {
                tabPrimaNota_Conti primaNota = new tabPrimaNota_Conti();
                dbContext.tabPrimaNota_Conti.Add(primaNota);
                // The key comes from GetNewId and is assigned before SaveChanges, because the
                // insert sends the ID explicitly.
                newId = dbContext.GetNewId("dbo", "tabPrimaNota_Conti", "ID");
                primaNota.ID = newId.Value;
                FillDBfromDTO(dtoEntity, primaNota);
                dbContext.SaveChanges();
            }
            return newId;
        }

        #endregion
    }
}
