/*
 * Maps tabPrimaNota_Intestazione rows to and from DTOPrimaNotaIntestazione, inserts one such row
 * together with its tabPrimaNota_Importi and tabPrimaNota_Conti child rows, and hands out yearly
 * progressive numbers. Insert gives every row an ID from GetNewId, links each child DTO to the new
 * header ID, and borrows only the FillDBfromDTO mapping of the two child services before saving
 * everything through one context. GetNumerazione and GetProtocollo each read and update a counter
 * row in tabProgressivi chosen by the document's year, the default bollettario option value and a
 * causale string. Each call therefore uses up a number and saves it at once.
 */
using System;
using System.Linq;

using VelroVel.DTO;
using VelroVel.DTO.PrimaNota;
using VelroVel.ORM;

namespace VelroVel.Service
{
    public class PrimaNotaIntestazioneService : BaseService<DTOPrimaNotaIntestazione, tabPrimaNota_Intestazione, GenericContext>,
        IPrimaNotaIntestazioneService
    {
        #region Constructors

        /// <summary>
        /// Held only to reuse their DTO-to-entity mapping for child rows. Insert never calls their
        /// own Insert, so child rows go through the header's context and its single save.
        /// </summary>
        private readonly PrimaNotaImportoService _primaNotaImportoService;
        private readonly PrimaNotaContoService _primaNotaContoService;
        /// <summary>
        /// Inizializza una nuova istanza della classe <see cref="PrimaNotaIntestazioneService"/>.
        /// </summary>
        /// <param name="optionManagerIdentifier">L'oggetto contenente le informazioni di configurazione.</param>
        public PrimaNotaIntestazioneService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            // Both constructors build the child services from the option identifier alone, so they
            // never receive tcontext; their mapping methods need no context.
            _primaNotaContoService = new PrimaNotaContoService(optionManagerIdentifier);
            _primaNotaImportoService = new PrimaNotaImportoService(optionManagerIdentifier);
        }

        /// <summary>
        /// Inizializza una nuova istanza della classe <see cref="PrimaNotaIntestazioneService"/>.
        /// </summary>
        /// <param name="optionManagerIdentifier">L'oggetto contenente le informazioni di configurazione.</param>
        /// <param name="tcontext">Il contesto per l'accesso ai dati.</param>
        public PrimaNotaIntestazioneService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
            _primaNotaContoService = new PrimaNotaContoService(optionManagerIdentifier);
            _primaNotaImportoService = new PrimaNotaImportoService(optionManagerIdentifier);
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Esegue il mapping di un oggetto <typeparamref name="DTOPrimaNotaIntestazione"/> in un oggetto <typeparamref name="tabPrimaNota_Intestazione"/>.
        /// </summary>
        /// <param name="source">L'oggetto sorgente.</param>
        /// <param name="destination">L'oggetto di destinazione.</param>
        public override void FillDBfromDTO(DTOPrimaNotaIntestazione source, tabPrimaNota_Intestazione destination)
        {
            // ID is not copied, so the caller must assign the key first, as Insert does with
            // GetNewId before mapping.
            destination.idCliente = source.IdCliente;
            destination.idCausaleContabile = source.IdCausaleContabile;
            destination.idTestataFattura = source.IdTestataFattura;
            destination.Protocollo = source.Protocollo;
            destination.DataMovimento = source.DataMovimento;
            destination.TotaleImporto = source.TotaleImporto;
            destination.TotaleDare = source.TotaleDare;
            destination.TotaleAvere = source.TotaleAvere;
            destination.Squadratura = source.Squadratura;
            destination.NonEseguita = source.NonEseguita;
            destination.DataCreaz = source.DataCreaz;
            destination.DataAgg = source.DataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.NumeroDocumento = source.NumeroDocumento;
            destination.DataDocumento = source.DataDocumento;
            destination.Descrizione = source.Descrizione;
            destination.idPagamento = source.IdPagamento;
            destination.Numerazione = source.Numerazione;
            destination.StampaLibroGiornale = source.StampaLibroGiornale;
            destination.StampaRegistroIva = source.StampaRegistroIva;
            destination.isExported = source.IsExported;
            destination.IdBanca = source.IdBanca;
            destination.Banca = source.Banca;
            destination.Agenzia = source.Agenzia;
            destination.ABI = source.ABI;
            destination.CAB = source.CAB;
            destination.ContoCorrente = source.ContoCorrente;
            destination.CIN = source.CIN;
            destination.IBAN = source.IBAN;
            destination.idMagazzino = source.IdMagazzino;
            destination.Bollettario = source.Bollettario;
        }

        /// <summary>
        /// Esegue il mapping di un oggetto <typeparamref name="tabPrimaNota_Intestazione"/> in un oggetto <typeparamref name="DTOPrimaNotaIntestazione"/>.
        /// </summary>
        /// <param name="source">L'oggetto sorgente.</param>
        /// <param name="destination">L'oggetto di destinazione.</param>
        /// <returns>Sempre true.</returns>
        public override bool FillDTOfromDB(tabPrimaNota_Intestazione source, DTOPrimaNotaIntestazione destination)
        {
            // Unlike the reverse mapping, ID is copied, so a DTO read back carries the row key.
            destination.Id = source.ID;
            destination.IdCliente = source.idCliente;
            destination.IdCausaleContabile = source.idCausaleContabile;
            destination.IdTestataFattura = source.idTestataFattura;
            destination.Protocollo = source.Protocollo;
            destination.DataMovimento = source.DataMovimento;
            destination.TotaleImporto = source.TotaleImporto;
            destination.TotaleDare = source.TotaleDare;
            destination.TotaleAvere = source.TotaleAvere;
            destination.Squadratura = source.Squadratura;
            destination.NonEseguita = source.NonEseguita;
            destination.DataCreaz = source.DataCreaz;
            destination.DataAgg = source.DataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.NumeroDocumento = source.NumeroDocumento;
            destination.DataDocumento = source.DataDocumento;
            destination.Descrizione = source.Descrizione;
            destination.IdPagamento = source.idPagamento;
            destination.Numerazione = source.Numerazione;
            destination.StampaLibroGiornale = source.StampaLibroGiornale;
            destination.StampaRegistroIva = source.StampaRegistroIva;
            destination.IsExported = source.isExported;
            destination.IdBanca = source.IdBanca;
            destination.Banca = source.Banca;
            destination.Agenzia = source.Agenzia;
            destination.ABI = source.ABI;
            destination.CAB = source.CAB;
            destination.ContoCorrente = source.ContoCorrente;
            destination.CIN = source.CIN;
            destination.IBAN = source.IBAN;
            destination.IdMagazzino = source.idMagazzino;
            destination.Bollettario = source.Bollettario;

            return true;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Salva l'oggetto nel database.
        /// </summary>
        /// <param name="dtoEntity">L'oggetto da salvare.</param>
        /// <returns>La chiave identificativa dell'oggetto salvato.</returns>
        public int? Insert(DTOPrimaNotaIntestazione dtoEntity)
        {
            int? newId = null;
            // Validation runs before any context is opened or GetNewId is called, so a DTO that
            // fails its annotations causes no database access.
            this.AnnotationValidation(dtoEntity);
            using (VelroVelModelContext dbContext = GetVelroVelModelContext())
            {
                tabPrimaNota_Intestazione primaNota = new tabPrimaNota_Intestazione();
                // The key comes from GetNewId for the ID column and is set on the entity
                // explicitly; each child row below gets its key the same way.
                newId = dbContext.GetNewId("dbo", "tabPrimaNota_Intestazione", "ID");
                primaNota.ID = newId.Value;
                // A null or empty user is replaced with FwkMessage.NoUser on the caller's DTO
                // itself, so the stored header always names a user and the caller sees the change.
                if (String.IsNullOrEmpty(dtoEntity?.UtenteUltimoAccesso))
                {
                    dtoEntity.UtenteUltimoAccesso = FwkMessage.NoUser;
                }
                FillDBfromDTO(dtoEntity, primaNota);

                // Nothing is written yet: the header and all children are only added to the
                // context here and are saved by the single SaveChanges at the end.
                dbContext.tabPrimaNota_Intestazione.Add(primaNota);
                foreach (var importo in dtoEntity.DtoPrimaNotaImporti)
                {
                    // The caller's child DTO receives the new header ID before mapping, which
                    // links the child row to its header; the child's own ID comes from a separate
                    // GetNewId call.
                    importo.IdPrimaNota = newId.Value;
                    var nuovoImporto = new tabPrimaNota_Importi();
                    nuovoImporto.ID = dbContext.GetNewId("dbo", "tabPrimaNota_Importi", "ID");
                    _primaNotaImportoService.FillDBfromDTO(importo, nuovoImporto);
                    dbContext.tabPrimaNota_Importi.Add(nuovoImporto);
                }

                // Account rows go through the same steps as the amount rows: the header ID is
                // written into the DTO, a fresh ID is assigned, the row is mapped through the
                // child service and added to this context.
                foreach (var conto in dtoEntity.DtoPrimaNotaConti)
                {
                    conto.IdPrimaNota = newId.Value;
                    var nuovoConto = new tabPrimaNota_Conti();
                    nuovoConto.ID = dbContext.GetNewId("dbo", "tabPrimaNota_Conti", "ID");
                    _primaNotaContoService.FillDBfromDTO(conto, nuovoConto);
                    dbContext.tabPrimaNota_Conti.Add(nuovoConto);
                }

                // This single SaveChanges writes the header and every child row; if it throws, the
                // method returns no ID.
                dbContext.SaveChanges();
            }
            return newId;
        }

        /// <summary>
        /// Returns the next value of the counter row with causale PN_Numeraz for the document's
        /// year and the default bollettario prefix, saving it before returning. With no such row
        /// the counter is created with Numero 1 and 1 is returned; a row holding 7 is moved to 8
        /// and 8 is returned.
        /// </summary>
        public int GetNumerazione(DateTime dataDocumento)
        {
            int numeroProgressivo = 0;

            using (VelroVelModelContext dbContext = GetVelroVelModelContext())
            {
                var progressivo = dbContext?.tabProgressivi
                   ?.FirstOrDefault(x => x.AnnoProgressivo == dataDocumento.Year
                       && x.Prefisso == this.OptionManagerService.BollettarioPredefinito.OptionValue
                       && x.Causale == "PN_Numeraz");

                // On the first call for a year and prefix, numeroProgressivo goes from 0 to 1 and
                // the new row stores that 1.
                if (progressivo == null)
                {
                    progressivo = new tabProgressivi
                    {
                        AnnoProgressivo = dataDocumento.Year,
                        Causale = "PN_Numeraz",
                        Prefisso = this.OptionManagerService?.BollettarioPredefinito?.OptionValue,
                        Numero = ++numeroProgressivo,
                        UtenteUltimoAccesso = FwkMessage.NoUser
                    };
                    dbContext?.tabProgressivi?.Add(progressivo);
                    dbContext?.SaveChanges();
                }
                else
                {
                    // The stored Numero is the last number handed out, so the next one is Numero +
                    // 1 and is written back immediately.
                    numeroProgressivo = progressivo.Numero.Value + 1;
                    progressivo.Numero = numeroProgressivo;
                    dbContext.SaveChanges();
                }
            }

            return numeroProgressivo;
        }

        /// <summary>
        /// Returns the next protocol number for the accounting register linked to the given
        /// causale, in the document's year. It compares the highest Protocollo already used by
        /// headers of that register and year with the counter REGC_ plus the register id. When the
        /// two disagree, the used numbers win, and the result is saved in the counter before
        /// returning.
        /// </summary>
        public int GetProtocollo(int idCausaleContabile, DateTime dataDocumento)
        {
            int numeroProgressivo = 0;

            using (VelroVelModelContext dbContext = GetVelroVelModelContext())
            {
                // A missing causale yields null, and a register id of -1 is treated the same way;
                // both stop with FwkException code -107 before any counter is read or changed.
                var registroContabile = dbContext.tabCausaliContabili.FirstOrDefault(x => x.ID == idCausaleContabile)?.idRegistroContabile;
                if (!registroContabile.HasValue || registroContabile.Value == -1)
                {
                    throw new FwkException($"Il registro contabile non è stato trovato. [tabCausaliContabili where ID = {idCausaleContabile}]", -107);
                }


                // Only headers of the year whose causale is in this register count.
                var query1 = from intestazione in dbContext.tabPrimaNota_Intestazione.Where(x => x.DataMovimento.Value.Year == dataDocumento.Year)
                             join causaleContabile in dbContext.tabCausaliContabili.Where(x => x.idRegistroContabile == registroContabile) on intestazione.idCausaleContabile equals causaleContabile.ID into causaliContabili
                             from causaleContabile in causaliContabili
                             select intestazione.Protocollo;

                // With no headers of the register in the year the maximum is 0.
                var maxProtocollo = query1.Max() ?? 0;

                // The counter key includes the register id, so each register numbers on its own,
                // while the year and prefix filter matches GetNumerazione.
                var progressivo = dbContext.tabProgressivi
                    .FirstOrDefault(x => x.AnnoProgressivo == dataDocumento.Year
                        && x.Prefisso == this.OptionManagerService.BollettarioPredefinito.OptionValue
                        && x.Causale == "REGC_" + registroContabile);


                if (progressivo != null)
                {
                    numeroProgressivo = progressivo.Numero.Value;
                }

                // Worked cases: a max of 12 with a counter of 12 gives 13, and a max of 12 with a
                // counter of 10 also gives 13. A max of 12 with a counter of 15 gives 13 too, so
                // the counter moves back to match the headers. With no counter and no headers both
                // values are 0 and the result is 1.
                if (maxProtocollo != numeroProgressivo)
                {
                    numeroProgressivo = maxProtocollo + 1;
                }
                else
                {
                    numeroProgressivo++;
                }


                // The counter stores the number just returned. If no header is later saved with
                // it, the next call sees a max of 12 against a counter of 13 and returns 13 again.
                if (progressivo == null)
                {
                    progressivo = new tabProgressivi
                    {
                        AnnoProgressivo = dataDocumento.Year,
                        Causale = "REGC_" + registroContabile,
                        Prefisso = this.OptionManagerService?.BollettarioPredefinito?.OptionValue,
                        Numero = numeroProgressivo,
                        UtenteUltimoAccesso = FwkMessage.NoUser
                    };
                    dbContext?.tabProgressivi?.Add(progressivo);
                    dbContext?.SaveChanges();
                }
                else
                {
                    progressivo.Numero = numeroProgressivo;
                    dbContext.SaveChanges();
                }
            }

            return numeroProgressivo;
        }
        #endregion
    }
}
