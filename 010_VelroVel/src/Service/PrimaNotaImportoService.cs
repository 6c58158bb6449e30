using VelroVel.DTO;
using VelroVel.DTO.PrimaNota;
using VelroVel.ORM;
namespace VelroVel.Service
{
    /// <summary>
    /// Reads and writes the VAT amount lines of a journal entry, the rows of tabPrimaNota_Importi.
    /// </summary>
    public class PrimaNotaImportoService : BaseService<DTOPrimaNotaImporto, tabPrimaNota_Importi, GenericContext>,
        IPrimaNotaImportoService
    {
        #region Constructors

        /// <summary>
        /// Inizializza una nuova istanza della classe <see cref="PrimaNotaImportoService"/>.
        /// </summary>
        /// <param name="optionManagerIdentifier">L'oggetto contenente le informazioni di configurazione.</param>
        public PrimaNotaImportoService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        /// <summary>
        /// Inizializza una nuova istanza della classe <see cref="PrimaNotaImportoService"/>.
        /// </summary>
        /// <param name="optionManagerIdentifier">L'oggetto contenente le informazioni di configurazione.</param>
        /// <param name="tcontext">Il contesto per l'accesso ai dati.</param>
        public PrimaNotaImportoService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Esegue il mapping di un oggetto <typeparamref name="DTOPrimaNotaImporto"/> in un oggetto <typeparamref name="tabPrimaNota_Importi"/>.
        /// </summary>
        /// <param name="source">L'oggetto sorgente.</param>
        /// <param name="destination">L'oggetto di destinazione.</param>
        public override void FillDBfromDTO(DTOPrimaNotaImporto source, tabPrimaNota_Importi destination)
        {
            // The ID is not copied here, so the caller must assign it before saving.
            destination.idPrimaNota = source.IdPrimaNota;
            destination.Imponibile = source.Imponibile;
            destination.CodiceIva = source.CodiceIva;
            destination.AliquotaIva = source.AliquotaIva;
            destination.Iva = source.Iva;
            destination.Importo = source.Importo;
            // IvaIndetraibile and the two ImportoIva amounts are copied as given and are not
            // derived from Iva.
            destination.IvaIndetraibile = source.IvaIndetraibile;
            destination.DataCreaz = source.DataCreaz;
            destination.DataAgg = source.DataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.ImportoIvaDetraibile = source.ImportoIvaDetraibile;
            destination.ImportoIvaIndetraibile = source.ImportoIvaIndetraibile;
        }

        /// <summary>
        /// Esegue il mapping di un oggetto <typeparamref name="tabPrimaNota_Importi"/> in un oggetto <typeparamref name="DTOPrimaNotaImporto"/>.
        /// </summary>
        /// <param name="source">L'oggetto sorgente.</param>
        /// <param name="destination">L'oggetto di destinazione.</param>
        /// <returns>Sempre true.</returns>
        public override bool FillDTOfromDB(tabPrimaNota_Importi source, DTOPrimaNotaImporto destination)
        {
            // Only this direction copies the key, so a round trip keeps the stored ID.
            destination.Id = source.ID;
            destination.IdPrimaNota = source.idPrimaNota;
            destination.Imponibile = source.Imponibile;
            destination.CodiceIva = source.CodiceIva;
            destination.AliquotaIva = source.AliquotaIva;
            destination.Iva = source.Iva;
            destination.Importo = source.Importo;
            destination.IvaIndetraibile = source.IvaIndetraibile;
            destination.DataCreaz = source.DataCreaz;
            destination.DataAgg = source.DataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.ImportoIvaDetraibile = source.ImportoIvaDetraibile;
            destination.ImportoIvaIndetraibile = source.ImportoIvaIndetraibile;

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
        public int? Insert(DTOPrimaNotaImporto dtoEntity)
        {
            // Stays null only if validation or the save throws, because then nothing is returned.
            int? newId = null;
            // Validation runs before any context is opened, so an invalid DTO never reaches the
            // database.
            this.AnnotationValidation(dtoEntity);
            using (VelroVelModelContext dbContext = GetVelroVelModelContext())
            {
                tabPrimaNota_Importi primaNota = new tabPrimaNota_Importi();
                dbContext.tabPrimaNota_Importi.Add(primaNota);
                // The key is requested from GetNewId, not generated by the database, so it is set
                // by hand before SaveChanges.
                newId = dbContext.GetNewId("dbo", "tabPrimaNota_Importi", "ID");
                primaNota.ID = newId.Value;
                FillDBfromDTO(dtoEntity, primaNota);
                dbContext.SaveChanges();
            }
            return newId;
        }

        #endregion
    }
}
