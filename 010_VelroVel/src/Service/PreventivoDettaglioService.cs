/*
 * Maps tabDettaglioPreventivi rows to and from DTOPreventivoDettaglio and inserts new detail rows.
 * Writing goes through FillDBfromDTO. It replaces nulls with defaults taken from zero, the current
 * time, the current user or option values, and numbers a row after the highest existing Riga of
 * its testata. Insert allocates the IdDettaglio, saves the row and then asks PreventivoService to
 * recompute the totals of the parent testata. Reading with FillDTOfromDB copies values as stored,
 * with no defaults.
 */
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;

namespace VelroVel.Service
{

    public class PreventivoDettaglioService : BaseService<DTOPreventivoDettaglio, tabDettaglioPreventivi, GenericContext>, IPreventivoDettaglioService, IDocumentDetail
    {
        /// <summary>
        /// Supplies the default AliquotaIva when a DTO leaves it null. Both constructors create it
        /// from the same identifier.
        /// </summary>
        private readonly AliquotaIvaService _aliquotaIvaService;

        public PreventivoDettaglioService(OptionManagerIdentifier optionManagerIdentifier)
            : base(optionManagerIdentifier)
        {
            _aliquotaIvaService = new AliquotaIvaService(optionManagerIdentifier);
        }

        public PreventivoDettaglioService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) 
            : base(optionManagerIdentifier, tcontext)
        {
            _aliquotaIvaService = new AliquotaIvaService(optionManagerIdentifier);
        }

      
        /// <summary>
        /// Expects a non-null source and destination. Nullable amounts, discounts, costs and
        /// margins default to 0, texts to empty, dates to now, Accettazione to -1, and both
        /// CodiceIva and CostoCodiceIva to the CodiceIvaPredefinito option.
        /// </summary>
        public override void FillDBfromDTO(DTOPreventivoDettaglio source, tabDettaglioPreventivi destination)
        {
            destination.IdTestata = source.IdTestata;
            destination.IdDettaglio = source.IdDettaglio;
            destination.Barcode = source.Barcode;
            destination.idArticolo = source.IdArticolo;
            destination.Descrizione = source.Descrizione;
            destination.Quantita = source.Quantita2;
            destination.UM = source.UM2;
            destination.PrezzoVenditaNettoIva = source.PrezzoVenditaNettoIva ?? 0;
            destination.PrezzoVendita = source.PrezzoVendita ?? 0;
            // The default rate is queried only when the DTO leaves AliquotaIva null, because the
            // right side of ?? is evaluated only in that case.
            destination.AliquotaIva = source.AliquotaIva ?? (double)_aliquotaIvaService.GetAliquotaIvaPredefinita().AliquotaIva;
            destination.Sconto1 = source.Sconto1 ?? 0;
            destination.Sconto2 = source.Sconto2 ?? 0;
            destination.Sconto3 = source.Sconto3 ?? 0;
            destination.Sconto4 = source.Sconto4 ?? 0;
            destination.ImponibileNettoSconti = source.ImponibileNettoSconti ?? 0;
            destination.Note = source.Note ?? string.Empty;
            destination.DataCreaz = source.DataCreaz ?? System.DateTime.Now;
            destination.OraCreaz = source.OraCreaz ?? System.DateTime.Now;
            // A Riga of 0 or less means append. With existing rows 1, 2 and 5 the new row gets 6,
            // and for a testata with no rows GetMaxRiga returns 0, so the row gets 1. GetMaxRiga
            // reads through its own context, so rows added to another context but not yet saved
            // are not counted.
            destination.Riga = source.Riga > 0 ? source.Riga : GetMaxRiga(source.IdTestata) + 1;
            destination.CodiceIva = source.CodiceIva ?? OptionManagerService.CodiceIvaPredefinito.OptionValue;
            destination.TotaleNettoSconto = source.TotaleNettoSconto ?? 0;
            destination.Imponibile = source.Imponibile ?? 0;
            destination.Iva = source.PrezzoVenditaNettoIva ?? 0;
            destination.UM2 = source.UM2;
            destination.Quantita2 = source.Quantita2;
            destination.dataAgg = source.DataAgg ?? System.DateTime.Now;
            // The current user's name is looked up only when the DTO leaves UtenteUltimoAccesso
            // null.
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso ?? getNomeUtenteCorrente();
            destination.Annotazioni = source.Annotazioni ?? string.Empty;
            destination.idMultiRow = source.IdMultiRow;
            destination.Accettazione = source.Accettazione ?? -1;
            destination.idOrdine = source.IdOrdine;
            destination.OrdineRiferimento = source.OrdineRiferimento;
            destination.Volume = source.Volume ?? 0;
            destination.Peso = source.Peso ?? 0;
            destination.CostoImponibile = source.CostoImponibile ?? 0;
            destination.CostoImporto = source.CostoImporto ?? 0;
            destination.CostoCodiceIva = source.CostoCodiceIva ?? OptionManagerService.CodiceIvaPredefinito.OptionValue;
            destination.CostoSconto1 = source.CostoSconto1 ?? 0;
            destination.CostoSconto2 = source.CostoSconto2 ?? 0;
            destination.CostoSconto3 = source.CostoSconto3 ?? 0;
            destination.CostoSconto4 = source.CostoSconto4 ?? 0;
            destination.CostoTotaleImponibile = source.CostoTotaleImponibile ?? 0;
            destination.CostoTotaleIva = source.CostoTotaleIva ?? 0;
            destination.CostoTotaleImporto = source.CostoTotaleImporto ?? 0;
            destination.MarginalitaEuro = source.MarginalitaEuro ?? 0;
            destination.MarginalitaPercen = source.MarginalitaPercen ?? 0;       
        }

        /// <summary>
        /// Copies each column as it is, keeping nulls, and always returns true. The destination
        /// must already exist.
        /// </summary>
        public override bool FillDTOfromDB(tabDettaglioPreventivi source, DTOPreventivoDettaglio destination)
        {
            destination.IdTestata = source.IdTestata;
            destination.IdDettaglio = source.IdDettaglio;
            destination.Barcode = source.Barcode;
            destination.IdArticolo = source.idArticolo;
            destination.Descrizione = source.Descrizione;
            destination.Quantita = source.Quantita2;
            destination.UM = source.UM2;
            destination.PrezzoVenditaNettoIva = source.PrezzoVenditaNettoIva;
            destination.PrezzoVendita = source.PrezzoVendita;
            destination.AliquotaIva = source.AliquotaIva;
            destination.Sconto1 = source.Sconto1;
            destination.Sconto2 = source.Sconto2;
            destination.Sconto3 = source.Sconto3;
            destination.Sconto4 = source.Sconto4;
            destination.ImponibileNettoSconti = source.ImponibileNettoSconti;
            destination.Note = source.Note;
            destination.DataCreaz = source.DataCreaz;
            destination.OraCreaz = source.OraCreaz;
            destination.Riga = source.Riga;
            destination.CodiceIva = source.CostoCodiceIva;
            destination.TotaleNettoSconto = source.TotaleNettoSconto;
            destination.Imponibile = source.Imponibile;
            destination.Iva = source.PrezzoVenditaNettoIva;
            destination.UM2 = source.UM2;
            destination.Quantita2 = source.Quantita2;
            destination.DataAgg = source.dataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.Annotazioni = source.Annotazioni;
            destination.IdMultiRow = source.idMultiRow;
            destination.Accettazione = source.Accettazione;
            destination.IdOrdine = source.idOrdine;
            destination.OrdineRiferimento = source.OrdineRiferimento;
            destination.Volume = source.Volume;
            destination.Peso = source.Peso;
            destination.CostoImponibile = source.CostoImponibile;
            destination.CostoImporto = source.CostoImporto;
            destination.CostoCodiceIva = source.CostoCodiceIva;
            destination.CostoSconto1 = source.CostoSconto1;
            destination.CostoSconto2 = source.CostoSconto2;
            destination.CostoSconto3 = source.CostoSconto3;
            destination.CostoSconto4 = source.CostoSconto4;
            destination.CostoTotaleImponibile = source.CostoTotaleImponibile;
            destination.CostoTotaleIva = source.CostoTotaleIva;
            destination.CostoTotaleImporto = source.CostoTotaleImporto;
            destination.MarginalitaEuro = source.MarginalitaEuro;
            destination.MarginalitaPercen = source.MarginalitaPercen;
            return true;
        }

      
        /// <summary>
        /// Validates the DTO first, then adds a new row and assigns its IdDettaglio from GetNewId
        /// before filling the remaining fields, and commits. The header totals are recomputed only
        /// after the context is disposed, so the recalculation runs once the new row is committed.
        /// Returns the new id.
        /// </summary>
        public int? Insert(DTOPreventivoDettaglio dtoEntity)
        {
            int? result = null;
            AnnotationValidation(dtoEntity);

            using (VelroVelModelContext ctx = base.GetVelroVelModelContext(null))
            {
                tabDettaglioPreventivi ent = new tabDettaglioPreventivi();
                ctx.tabDettaglioPreventivi.Add(ent);

                result = ctx.GetNewId("dbo", "tabDettaglioPreventivi", "IdDettaglio");
                ent.IdDettaglio = result.Value;
                this.FillDBfromDTO(dtoEntity, ent);
                ctx.SaveChanges();
            }            

            //Ricalcolo valori testata
            new PreventivoService(this.OptionManagerIdentifier).AggiornaTotaliTestata(dtoEntity.IdTestata);

            return result;
        }

        public void Remove(int id)
        {
            throw new System.NotImplementedException(); 
        }

        public void Update(DTOPreventivoDettaglio dtoEntity)
        {
            throw new System.NotImplementedException(); 
        }

        public DTOPreventivoDettaglio GetById(int id)
        {
            throw new System.NotImplementedException(); 
        }

        public List<DTOPreventivoDettaglio> GetAll()
        {
            throw new System.NotImplementedException(); 
        }


        /// <summary>
        /// Returns the highest Riga for the testata. It returns 0 when the testata has no rows or
        /// all their Riga values are null, because Max over the nullable column then yields null
        /// and ?? turns it into 0.
        /// </summary>
        public int GetMaxRiga(int idTestata)
        {
            int result = 0;
            using (VelroVelModelContext ctx = base.GetVelroVelModelContext(null))
            {
                result = ctx.tabDettaglioPreventivi.Where(x => x.IdTestata == idTestata).Max(x => x.Riga) ?? 0;
            }
            return result;
        }

        public void RemoveByIdTestata(int idTestata)
        {
            throw new System.NotImplementedException();
        }
    }

}
