/*
 * Reads and writes picking rows for customer order lines, mapping field by field between
 * DTOPicking DTOs and tabDettaglioOrdiniClientePicking rows. Each public method opens its own
 * VelroVelModelContext and calls SaveChanges once before disposing it. Rows with Stato 2 are kept
 * by the "NotEvase" removals and left out of both quantity sums. The product-based methods resolve
 * each order line's barcode through tabBarcode and ProdottoService. They then act only on lines
 * whose product the shared DtoProdottoComparer judges equal to the requested one.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using VelroVel.Service.Prodotto;

namespace VelroVel.Service
{
    public class OrdineClienteDettaglioPickingService : BaseService<DTOOrdineClienteDettaglioPicking, tabDettaglioOrdiniClientePicking, GenericContext>, IOrdineClienteDettaglioPickingService
    {
        /// <summary>
        /// Builds DTOProdotto values from barcode columns so order lines can be compared with a
        /// requested product; each constructor creates it with the same option manager as the base.
        /// </summary>
        private readonly ProdottoService _prodottoService;

        public OrdineClienteDettaglioPickingService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _prodottoService = new ProdottoService(optionManagerIdentifier);
        }

        public OrdineClienteDettaglioPickingService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
            _prodottoService = new ProdottoService(optionManagerIdentifier);
        }

        /// <summary>
        /// Copies every column, IdRiga included, so Insert must set the DTO's IdRiga before calling
        /// this.
        /// </summary>
        public override void FillDBfromDTO(DTOOrdineClienteDettaglioPicking source, tabDettaglioOrdiniClientePicking destination)
        {
            destination.IdRiga = source.IdRiga;
            destination.IdRigaOrdine = source.IdRigaOrdine;
            destination.IdOrdine = source.IdOrdine;
            destination.Barcode = source.Barcode;
            destination.QtaPicking = source.QtaPicking;
            destination.Stato = source.Stato;
            destination.BarcodeDiPartenza = source.BarcodeDiPartenza;
            destination.QtaDaEvadereDiPartenza = source.QtaDaEvadereDiPartenza;

            destination.DataCreaz = source.DataCreaz;
            destination.DataAgg = source.DataAgg;
        }

        /// <summary>
        /// Mirrors FillDBfromDTO column for column and always reports success.
        /// </summary>
        public override Boolean FillDTOfromDB(tabDettaglioOrdiniClientePicking source, DTOOrdineClienteDettaglioPicking destination)
        {
            destination.IdRiga = source.IdRiga;
            destination.IdRigaOrdine = source.IdRigaOrdine;
            destination.IdOrdine = source.IdOrdine;
            destination.Barcode = source.Barcode;
            destination.QtaPicking = source.QtaPicking;
            destination.Stato = source.Stato;
            destination.BarcodeDiPartenza = source.BarcodeDiPartenza;
            destination.QtaDaEvadereDiPartenza = source.QtaDaEvadereDiPartenza;

            destination.DataCreaz = source.DataCreaz;
            destination.DataAgg = source.DataAgg;

            return true;
        }

        /// <summary>
        /// Returns the new IdRiga and also writes it back into the passed DTO.
        /// </summary>
        public int? Insert(DTOOrdineClienteDettaglioPicking dtoEntity)

		{
            int? result = null;

			AnnotationValidation(dtoEntity);

			using (VelroVelModelContext context = GetVelroVelModelContext())
			{	
				tabDettaglioOrdiniClientePicking entity = new tabDettaglioOrdiniClientePicking();
				context.tabDettaglioOrdiniClientePicking.Add(entity);
				// The key comes from GetNewId on the IdRiga column, not from the database on save;
				// it is stored in the DTO so FillDBfromDTO copies it onto the tracked entity.
				result = context.GetNewId("dbo", "tabDettaglioOrdiniClientePicking", "IdRiga");
                dtoEntity.IdRiga = result.Value;
                
				FillDBfromDTO(dtoEntity, entity);
				context.SaveChanges();
			}

			return result;
		}

		/// <summary>
		/// Does nothing when no row has that IdRiga.
		/// </summary>
		public void Remove(int id)
		{
			using (VelroVelModelContext context = GetVelroVelModelContext())
			{
				tabDettaglioOrdiniClientePicking entity = context.tabDettaglioOrdiniClientePicking.FirstOrDefault(x => x.IdRiga == id);
				if (entity == null)
					return;
				context.tabDettaglioOrdiniClientePicking.Remove(entity);
				context.SaveChanges();
			}
		}

        /// <summary>
        /// Deletes every picking row of one order line whatever its Stato; when nothing matches,
        /// SaveChanges runs with no changes.
        /// </summary>
        public void RemoveByChiaveDettaglio(int idOrdine, int idRiga)
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                var entities = context.tabDettaglioOrdiniClientePicking.Where(x => x.IdOrdine == idOrdine && x.IdRigaOrdine == idRiga).ToList();
                if (entities == null)
                    return;
                context.tabDettaglioOrdiniClientePicking.RemoveRange(entities);
                context.SaveChanges();
            }
        }

        public void RemoveNotEvaseByChiaveDettaglio(int idOrdine, int idRiga)
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                // Same as RemoveByChiaveDettaglio but keeps rows whose Stato is 2.
                var entities = context.tabDettaglioOrdiniClientePicking.Where(x => x.IdOrdine == idOrdine && x.IdRigaOrdine == idRiga && x.Stato != 2).ToList();
                if (entities == null)
                    return;
                context.tabDettaglioOrdiniClientePicking.RemoveRange(entities);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// A null product returns before any context is opened; removals for all matching lines are
        /// staged and committed by one SaveChanges at the end.
        /// </summary>
        public void RemoveNotEvaseByDtoProdotto(DTOProdotto dtoprodotto, List<tabDettaglioOrdiniCliente> righeDaEvadere)
        {
            if (dtoprodotto == null)
                return;

            using (VelroVelModelContext context = GetVelroVelModelContext())
            {

                foreach (var riga in righeDaEvadere)
                {
                    if (riga == null)
                        continue;

                    // AsEnumerable moves the Select into memory so ValorizzaDTOProdotto can run on
                    // the row; only the first barcode row found is used.
                    var prodotti = context.tabBarcode
                        .Where(x => x.BarCode == riga.Barcode)
                        .AsEnumerable()
                        .Select(x => new DTOProdottoEvasione { DtoProdotto = _prodottoService.ValorizzaDTOProdotto(x.idArticolo, x.idVariante1, x.idVariante2, x.idVariante3, x.DataScadenza, x.idLotto) })                        
                        .FirstOrDefault();

                    if (prodotti == null)
                        continue;

                    // Lines are skipped unless a comparer is set and it reports the barcode's
                    // product equal to the requested one.
                    if (DTOProdotto.DtoProdottoComparer != null && DTOProdotto.DtoProdottoComparer.Equals(prodotti.DtoProdotto, dtoprodotto))
                    {
                        var entities = context.tabDettaglioOrdiniClientePicking.Where(x => x.IdOrdine == riga.idOrdine && x.IdRigaOrdine == riga.idRiga && x.Stato != 2).ToList();
                        if (entities == null)
                            continue;
                        context.tabDettaglioOrdiniClientePicking.RemoveRange(entities);
                    }
                }


                context.SaveChanges();
            }
        }

        /// <summary>
        /// Sums picking quantities for the requested product over the given order lines; returns 0
        /// for a null product or when no line matches.
        /// </summary>
        public Decimal GetSommaPickingNotEvaseByDtoProdotto(DTOProdotto dtoprodotto, List<tabDettaglioOrdiniCliente> righeDaEvadere)
        {
            decimal somma = 0;
            if (dtoprodotto == null)
                return somma;

            using (VelroVelModelContext context = GetVelroVelModelContext())
            {

                foreach (var riga in righeDaEvadere)
                {
                    if (riga == null)
                        continue;

                    var prodotti = context.tabBarcode
                        .Where(x => x.BarCode == riga.Barcode)
                        .AsEnumerable()
                        .Select(x => new DTOProdottoEvasione { DtoProdotto = _prodottoService.ValorizzaDTOProdotto(x.idArticolo, x.idVariante1, x.idVariante2, x.idVariante3, x.DataScadenza, x.idLotto) })
                        .FirstOrDefault();

                    if (prodotti == null)
                        continue;

                    if (DTOProdotto.DtoProdottoComparer != null && DTOProdotto.DtoProdottoComparer.Equals(prodotti.DtoProdotto, dtoprodotto))
                    {
                        // Takes at most one non-Stato-2 picking row per order line, so a line with
                        // rows of 3 and 5 adds 3 or 5 here, whereas
                        // GetTotalePickingByDettagloOrdine would give 8.
                        var entity = context.tabDettaglioOrdiniClientePicking.FirstOrDefault(x => x.IdOrdine == riga.idOrdine && x.IdRigaOrdine == riga.idRiga && x.Stato != 2);
                        if (entity != null)
                            somma += entity.QtaPicking;
                    }
                }
            }

            return somma;
        }

        /// <summary>
        /// Sums QtaPicking over all non-Stato-2 rows of one order line; for example, rows 2.5
        /// (Stato 0) and 1.5 (Stato 2) give 2.5.
        /// </summary>
        public decimal GetTotalePickingByDettagloOrdine(int idOrdine, int idRiga)
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                // DefaultIfEmpty with the nullable cast and ?? 0 makes an empty match yield 0
                // rather than a null sum.
                return context.tabDettaglioOrdiniClientePicking
                    .Where(x => x.IdOrdine == idOrdine && x.IdRigaOrdine == idRiga && x.Stato != 2)
                    .DefaultIfEmpty()
                    .Sum(y => (decimal?)y.QtaPicking ?? 0);
            }
        }


        /// <summary>
        /// Acts as an upsert keyed on IdRiga.
        /// </summary>
        public void Update(DTOOrdineClienteDettaglioPicking dtoEntity)
		{
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                tabDettaglioOrdiniClientePicking entity = context.tabDettaglioOrdiniClientePicking.FirstOrDefault(x => x.IdRiga == dtoEntity.IdRiga);
                if (entity == null)
                {
                    // Insert opens its own context and assigns a fresh IdRiga, overwriting the one
                    // the caller passed.
                    this.Insert(dtoEntity);
                    return;
                }
                FillDBfromDTO(dtoEntity, entity);
                // Marks the whole entity Modified so every column is written, not only those that
                // changed.
                context.Entry(entity).State = EntityState.Modified;
                context.SaveChanges();
            }
        }

        public DTOOrdineClienteDettaglioPicking GetById(int id)
        {
            // Goes through the base class's GetByCondition; yields null when no row has that
            // IdRiga.
            return base.GetByCondition(x => x.IdRiga == id).FirstOrDefault();
        }
    }
}
