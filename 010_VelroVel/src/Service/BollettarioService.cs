/*
 * Stores bollettario records (tabBollettari) through the base service's DTO mapping hooks, and
 * hands out yearly progressive document numbers kept in tabProgressivi. Insert and Update fall
 * back on each other: Insert updates when the ID already exists, and Update inserts when it does
 * not. GetBollettario picks a record for a document by trying, in order, a forced id, the
 * warehouse/causal mapping table, the source document's own bollettario, and finally the
 * configured option values. Lookups by id or text go through GetByCondition, while writes open
 * their own VelroVelModelContext.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;

namespace VelroVel.Service
{
	public class BollettarioService : BaseService<DTOBollettario, tabBollettari, GenericContext>, IBollettarioService, IService<DTOBollettario>
	{
		public BollettarioService(OptionManagerIdentifier optionManagerIdentifier)
			: base(optionManagerIdentifier)
		{
		}

		public BollettarioService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext)
			: base(optionManagerIdentifier, tcontext)
		{
		}

		public int? Insert(DTOBollettario dtoEntity)
		{
			// A null DTO returns a null id and touches no data.
			if (dtoEntity == null)
				return new int?();
			using (VelroVelModelContext velroVelContext = this.GetVelroVelModelContext())
			{
				// The existence check goes through GetByCondition rather than the context opened
				// above; when a record is found it is updated and the caller gets back its
				// existing ID.
				if (this.GetById(dtoEntity.ID) != null)
				{
					this.Update(dtoEntity);
					return new int?(dtoEntity.ID);
				}
				tabBollettari tabBollettari = new tabBollettari();
				// For a DTO with ID <= 0, FillDBfromDTO draws a new ID and writes it back into the
				// DTO, so the ID returned below is the one stored.
				this.FillDBfromDTO(dtoEntity, tabBollettari);
				velroVelContext.Entry(tabBollettari).State = EntityState.Added;
				velroVelContext.SaveChanges();
				return new int?(tabBollettari.ID);
			}
		}

		public void Remove(int id)
		{
			using (VelroVelModelContext velroVelContext = this.GetVelroVelModelContext())
			{
				// An unknown id does nothing, and nothing is saved.
				tabBollettari tabBollettari = velroVelContext.tabBollettari.FirstOrDefault(x => x.ID == id);
				if (tabBollettari != null)
				{
					velroVelContext.Entry(tabBollettari).State = EntityState.Deleted;
					// Mapping rows in tabBollettarioMagazzinoCausale that point to this record are
					// marked Deleted too, so one SaveChanges removes the record and its mappings
					// together.
					foreach (tabBollettarioMagazzinoCausale item in velroVelContext.tabBollettarioMagazzinoCausale.Where(x => x.IdBollettario == id))
					{
						item.tabMagazzini = null;
						item.tabBollettari = null;
						velroVelContext.Entry(item).State = EntityState.Deleted;
					}
					velroVelContext.SaveChanges();
				}
			}
		}

		public void Update(DTOBollettario dtoEntity)
		{
			if (dtoEntity != null)
			{
				using (VelroVelModelContext velroVelContext = this.GetVelroVelModelContext())
				{
					// A missing ID goes to Insert, whose GetById check then also fails, so it adds
					// the row instead of calling back here. For example, ID 0 leads to Insert,
					// GetById(0) finds nothing, and a new ID is assigned.
					if (!velroVelContext.tabBollettari.Any(x => x.ID == dtoEntity.ID))
					{
						this.Insert(dtoEntity);
					}
					else
					{
						tabBollettari tabBollettari = velroVelContext.tabBollettari.FirstOrDefault(x => x.ID == dtoEntity.ID);
						if (tabBollettari != null)
						{
							this.FillDBfromDTO(dtoEntity, tabBollettari);
							// FillDBfromDTO also refreshes DataAgg and the user field, so every
							// update stamps them.
							velroVelContext.Entry(tabBollettari).State = EntityState.Modified;
							velroVelContext.SaveChanges();
						}
					}
				}
			}
		}

		public DTOBollettario GetById(int id)
		{
			return this.GetByCondition(x => x.ID == id).FirstOrDefault();
		}

		public List<DTOBollettario> GetAll()
		{
			return this.GetByCondition(null);
		}

		public override void FillDBfromDTO(DTOBollettario source, tabBollettari destination)
		{
			// An ID <= 0 marks a new record, and the next value from GetNewId on
			// dbo.tabBollettari.id is taken in a separate context. It is assigned to the source
			// DTO as well, so callers see the new ID.
			if (source.ID <= 0)
			{
				using (VelroVelModelContext velroVelContext = this.GetVelroVelModelContext())
				{
					source.ID = velroVelContext.GetNewId("dbo", "tabBollettari", "id");
				}
			}
			destination.ID = source.ID;
			destination.Bollettario = source.Bollettario;
			destination.CodiceContabilita = source.CodiceContabilita;
			// DataAgg always gets local time, and the user is always FwkMessage.NoUser, whatever
			// the DTO holds.
			destination.DataAgg = new DateTime?(DateTime.Now);
			destination.UtenteUltimoAccesso = FwkMessage.NoUser;
		}

		public override bool FillDTOfromDB(tabBollettari source, DTOBollettario destination)
		{
			destination.ID = source.ID;
			destination.Bollettario = source.Bollettario;
			destination.CodiceContabilita = source.CodiceContabilita;
			// A null or empty Bollettario gives the display text "- -".
			if (string.IsNullOrEmpty(source.Bollettario))
			{
				destination.Descrizione = "- -";
			}
			else
			{
				destination.Descrizione = source.Bollettario;
			}
			return true;
		}

        /// <summary>
        /// Increments and returns the counter in tabProgressivi keyed by prefix, year of the
        /// document date and a causal code. A missing counter row is created at 1. With no date
        /// given, the current date is used.
        /// </summary>
        public int GetNuovoNumeroDocumento(int? idBollettario, int? idCausale, DateTime? datadocumento = default(DateTime?))
        {
            string nuovaCausale = "";
            if (!datadocumento.HasValue)
                datadocumento = DateTime.Now;

            using (VelroVelModelContext velroVelContext = GetVelroVelModelContext())
            {
                if (idCausale.HasValue)
                {
                    tabCausali tabCausali = velroVelContext.tabCausali.FirstOrDefault(x => x.IdCausale == idCausale);

                    // An id that is not in tabCausali throws FwkException with code
                    // NumeroDocumentoNonAssegnabile, so no number is issued.
                    if (tabCausali == null)
                    {
                        throw new FwkException(string.Format("Causale non trovata in anagrafica. id: {0}",
                            idCausale.ToString()), (int)enumTypeOfClientException.NumeroDocumentoNonAssegnabile);
                    }

                    // The counter key is chosen as follows. Causal id 0 uses its own text, or
                    // "FREE" when that is empty. Otherwise the first true flag among Gestionale,
                    // Ddt, Preventivo and Fatture gives MAG, DDT, PRE or FAT. If no flag is set,
                    // the key is "_" plus the causal text. For example, a causal with both Ddt and
                    // Fatture true counts under "DDT" because Ddt is checked first. No causal id
                    // at all gives "CL".
                    if (idCausale == 0)
                        nuovaCausale = string.IsNullOrEmpty(tabCausali?.Causale) ? "FREE" : tabCausali?.Causale;
                    else if (tabCausali.Gestionale == true)
                        nuovaCausale = "MAG";
                    else if (tabCausali.Ddt == true)
                        nuovaCausale = "DDT";
                    else if (tabCausali.Preventivo == true)
                        nuovaCausale = "PRE";
                    else if (tabCausali.Fatture == true)
                        nuovaCausale = "FAT";
                    else
                        nuovaCausale = "_" + tabCausali.Causale;

                }
                else
                {
                    nuovaCausale = "CL";
                }

                string prefisso = "";
                if (idBollettario.HasValue)
                {
                    // The prefix is the record's Bollettario text; an unknown id or empty text
                    // gives "", the same as passing no bollettario.
                    prefisso = GetById(idBollettario.Value)?.Bollettario;
                    if (string.IsNullOrEmpty(prefisso))
                        prefisso = "";
                }

                // A stored null or empty prefix matches a requested empty prefix, so rows saved
                // either way share one counter.
                tabProgressivi tabProgressivi = velroVelContext.tabProgressivi.FirstOrDefault(x =>
                (x.Prefisso == prefisso || (string.IsNullOrEmpty(x.Prefisso) && string.IsNullOrEmpty(prefisso)))
                    && x.AnnoProgressivo == datadocumento.Value.Year && x.Causale == nuovaCausale);

                if (tabProgressivi != null)
                {
                    // If Numero is null, the sum stays null and the method returns 1 below;
                    // otherwise a stored 41 becomes 42, which is returned.
                    tabProgressivi.Numero = tabProgressivi.Numero + 1;
                    velroVelContext.Entry(tabProgressivi).State = EntityState.Modified;
                }
                else
                {
                    tabProgressivi = new tabProgressivi
                    {
                        AnnoProgressivo = datadocumento.Value.Year,
                        Causale = nuovaCausale,
                        Numero = 1,
                        Prefisso = prefisso,
                        UtenteUltimoAccesso = FwkMessage.NoUser
                    };
                    velroVelContext.Entry(tabProgressivi).State = EntityState.Added;
                }
                
                velroVelContext.SaveChanges();
                // A newly created row always returns 1.
                return tabProgressivi.Numero.HasValue ? tabProgressivi.Numero.Value : 1;
            }
        }

        public DTOBollettario GetBollettario(DTOSearchBollettario searcher)
        {
            using (var velroVelContext = GetVelroVelModelContext())
            {
                DTOBollettario setBollettario = null;
                //Verifico se hanno impostato un bollettario forzato
                if (searcher.idBollettario > 0)
                {
                    var idBollettario = searcher?.idBollettario;
                    setBollettario = GetById(idBollettario.HasValue ? idBollettario.GetValueOrDefault() : -255);
                    if (setBollettario != null)
                        return setBollettario;
                }

                // The warehouse/causal mapping is only consulted when the table has any rows; a
                // pair with no match yields -1, which is passed to GetById.
                if (velroVelContext.tabBollettarioMagazzinoCausale.Any())
                {
                    // Verifico se per il magazzino di destinazione o di Origine è stato assegnato un bollettario standard
                    var bollettario = (velroVelContext.tabBollettarioMagazzinoCausale.FirstOrDefault(x => x.IdMagazzino == searcher.idMagazzino &&
                                                                                                        x.IdCausale == searcher.idCausale)?.IdBollettario) ?? -1;

                    setBollettario = GetById(bollettario);
                    if (setBollettario != null)
                        return setBollettario;
                }
                
                //Verifico se il documento di origine ha un bollettario impostato, in tal caso lo prendo
                if (searcher.idCausaleDocumentoPartenza != null && searcher.idDocumentoPartenza != null)
                {
                    // Used only when both the causal and the id of the source document are given.
                    setBollettario = GetIdBollettarioByCausaleEDocumento(searcher.idCausaleDocumentoPartenza, searcher.idDocumentoPartenza);
                    if (setBollettario != null)
                        return setBollettario;
                }

                //bollettario predefinito
                setBollettario = GetBollettarioPredefinito();
                // Reached only when every earlier source found nothing; the result is null when
                // the options match no record either.
                if (setBollettario != null)
                    return setBollettario;

                return null;

            }
        }

        /// <summary>
        /// The value of the BollettarioForzato option is matched first, and BollettarioPredefinito
        /// only when that finds no record. Matching is on the Bollettario text, and the first match
        /// wins.
        /// </summary>
        public DTOBollettario GetBollettarioPredefinito()
        {
            var oBollettarioF = OptionManagerService.BollettarioForzato.OptionValue;
            string oBollettarioP = OptionManagerService.BollettarioPredefinito.OptionValue;

            var b = GetByCondition(x => x.Bollettario == oBollettarioF).FirstOrDefault();
            if (b == null)
                b = GetByCondition(x => x.Bollettario == oBollettarioP).FirstOrDefault();

            return b;
        }

        /// <summary>
        /// Reads the bollettario text stored on the source document, using the service that matches
        /// the causal, then maps that text back to a record. Causal ids outside
        /// ConstCausaliDocumento give null.
        /// </summary>
        protected DTOBollettario GetIdBollettarioByCausaleEDocumento(int? idCausale , int? idDocumento)
        {
            string bollettario = null;

            if (idCausale == null || idDocumento == null)
                return null;


            if(Enum.IsDefined(typeof(ConstCausaliDocumento), idCausale))
            {
                var constcausale = (ConstCausaliDocumento)idCausale.Value;
                switch(constcausale)
                {
                    case ConstCausaliDocumento.InvioInFiliale:
                    case ConstCausaliDocumento.RientroDaFiliale:
                    case ConstCausaliDocumento.InvioInConto:
                    case ConstCausaliDocumento.RientroDaContoLavorazione:
                    case ConstCausaliDocumento.ConsegnaPerLavorazione:
                    case ConstCausaliDocumento.RientroLavorato:
                    case ConstCausaliDocumento.DDTInvio:
                    case ConstCausaliDocumento.DDTRipresoInMagazzino:
                        //Causali di movimento magazzino
                        var movimento = new MovimentoMagazzinoService(OptionManagerIdentifier).GetByCondition(x => x.IdTestata == idDocumento.Value).FirstOrDefault();
                        bollettario = movimento?.Bollettario;
                        break;
                    case ConstCausaliDocumento.PropostaDiOrdine:
                    case ConstCausaliDocumento.Preventivo:
                    case ConstCausaliDocumento.OrdineProduzione:
                    case ConstCausaliDocumento.OrdineCliente:
                        //Causali di ordini clienti
                        var ordCliente = new OrdineClienteService(OptionManagerIdentifier).GetById(idDocumento.Value);
                        bollettario = ordCliente?.Bollettario;
                        break;
                    case ConstCausaliDocumento.OrdineRiordino:
                    case ConstCausaliDocumento.OrdineMRP:
                        //Causali di ordini fornitori
                        var ordFornitore = new OrdineFornitoreService(OptionManagerIdentifier).GetById(idDocumento.Value);
                        bollettario = ordFornitore?.Bollettario;
                        break;
                    default:
                        //Movimenti magazzino
                        bollettario = new MovimentoMagazzinoService(OptionManagerIdentifier).GetById(idDocumento.Value)?.Bollettario;
                        break;
                }
            }

            if (bollettario != null)
            {
                // The document stores only the text, so the record is found by Bollettario, and
                // the first match is returned.
                var itemB = GetByCondition(x=>x.Bollettario == bollettario).FirstOrDefault();
                return itemB;
            }

            return null;

        }
    }
}
