/*
 * Stores and reads the status rows of totem requests, keyed by a GUID and grouped by a transaction
 * GUID. FillDBfromDTO and FillDTOfromDB map between DTO and entity, casting the operation and
 * outcome enums to and from int columns. Reads go through the base GetByCondition, then filter and
 * sort the resulting DTOs in memory. InsertByGuid adds one status row per call, with a new GUID
 * when none is given. Update writes a whole DTO over the row with the same key.
 */
using VelroVel.DTO;
using VelroVel.DTO.Anagrafiche;
using VelroVel.ORM;
using VelroVel.Service.Core.Object;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Linq.Expressions;

namespace VelroVel.Service
{
    public class TotemStatoRichiesteService : BaseService<DTOTotemStatoRichieste, PIZ_Totem_StatoRichieste, GenericContext>, ITotemStatoRichiesteService
    {
		public TotemStatoRichiesteService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

		/// <summary>
        /// Metodo di interfaccia che riempie il db da passare a EF dal DTO da passare all'utente
        /// </summary>
        public override void FillDBfromDTO(DTOTotemStatoRichieste source, PIZ_Totem_StatoRichieste destination)
        {
            destination.GuID = source.Id;
            destination.GuIDTransazione = source.IdTransazione;
			destination.idCassa = source.IdCassa;
			destination.idComanda = source.IdComanda;
			destination.idFormaPagamento = source.IdFormaPagamento;
			destination.idOperazione = (int)source.IdOperazione;
			destination.importoPagamento = source.ImportoPagamento;
			destination.Stato = (int)source.Stato;
			destination.Descrizione = source.Descrizione;
			destination.Segnaposto = source.Segnaposto;
			destination.TransazionePos = source.TransazionePos;
			destination.CodiceErrore = source.CodiceErrore;
			destination.IdComandaGuest = source.IdComandaGuest;
			destination.IsOperatore = source.IsOperatore;
            destination.DataCreaz = source.DataCreaz;
			destination.DataAgg = source.DataAgg;
        }


        /// <summary>
        /// Metodo di interfaccia che recupera il DTO dal db di EF
        /// </summary>        
        public override bool FillDTOfromDB(PIZ_Totem_StatoRichieste source, DTOTotemStatoRichieste destination)
        {
            try
            {
                destination.Id = source.GuID;
                destination.IdTransazione = source.GuIDTransazione;
                destination.IdCassa = source.idCassa;
				destination.IdComanda = source.idComanda;
				destination.IdFormaPagamento = source.idFormaPagamento;
				destination.IdOperazione = (EnumeratoriDTO.enmTotemOpType)source.idOperazione;
				destination.ImportoPagamento = source.importoPagamento;
				destination.Stato = (EnumeratoriDTO.enmEsitoTotem)source.Stato;
				destination.Descrizione = source.Descrizione;
				destination.Segnaposto = source.Segnaposto;
				destination.TransazionePos = source.TransazionePos;
				destination.CodiceErrore = source.CodiceErrore;
				destination.IdComandaGuest = source.IdComandaGuest;
				// A null IsOperatore makes .Value throw; the catch turns that, or any other
				// mapping failure, into a false return instead of an exception.
				destination.IsOperatore = source.IsOperatore.Value;
                destination.DataCreaz = source.DataCreaz;
				destination.DataAgg = source.DataAgg;

                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        public List<DTOTotemStatoRichieste> GetAll()
        {
            return GetByCondition();
        }

        public DTOTotemStatoRichieste GetById(int id)
        {
			throw new NotImplementedException();
		}

        public DTOTotemStatoRichieste GetByGuid(Guid id)
        {
            return GetByCondition(x => x.GuID == id).FirstOrDefault();
        }

        public DTOTotemStatoRichieste UltimoStatoTransazione(Guid id)
        {    
            // A Completata row for the transaction is returned as soon as one exists; only
            // otherwise are the remaining statuses ranked below.
            var return_value = GetByCondition(x => x.GuIDTransazione == id).Where(x => x.Stato == EnumeratoriDTO.enmEsitoTotem.Completata).FirstOrDefault();

            if (return_value != null)
                return return_value;

            // Rows with ErroreBloccante are excluded. The Stato sort is applied last and is the
            // main order, so the highest Stato wins. Because LINQ to Objects sorts stably, the
            // earlier DataCreaz ordering only decides among rows with the same Stato, newest
            // first. Returns null when no row remains.
            return GetByCondition(x => x.GuIDTransazione == id).Where(x => x.Stato != EnumeratoriDTO.enmEsitoTotem.ErroreBloccante).OrderByDescending(x => x.DataCreaz).OrderByDescending(x => x.Stato).FirstOrDefault();
        }

        public List<DTOTotemStatoRichieste> ListaStatiRichiesta(Guid id)
        {
            // Sorted by oldest update first, so the list reads as the transaction's history.
            return GetByCondition(x => x.GuIDTransazione == id).OrderBy(x => x.DataAgg).ToList();          
        }

        public int? Insert(DTOTotemStatoRichieste dtoEntity)
        {
			throw new NotImplementedException();
		}

        public Guid InsertByGuid(DTOTotemStatoRichieste dtoEntity)
        {
            // An empty transaction GUID is rejected before validation or any database access.
            if (dtoEntity.IdTransazione == Guid.Empty) 
                throw new ArgumentNullException("Guid transazione non può essere vuoto");
     

            AnnotationValidation(dtoEntity);


            using (var ctx = GetVelroVelModelContext())
            {
                var item = new PIZ_Totem_StatoRichieste();

                ctx.PIZ_Totem_StatoRichieste.Add(item);

                // An empty Id gets a fresh GUID, which is written into the caller's DTO and
                // returned.
                if (dtoEntity.Id == new Guid())
                    dtoEntity.Id = Guid.NewGuid();

                // funzione astratta overridata in classe di specializzazione
                FillDBfromDTO(dtoEntity, item);

                try
                {
                    // A Descrizione longer than 255 characters is cut to its first 254 characters
                    // before saving.
                    if(item.Descrizione.Length > 255)
                    {
                        item.Descrizione = item.Descrizione.Substring(0, 254);
                    }
                    ctx.SaveChanges();
                }
                catch (Exception ex)
                {
                    
                }
               
            }

			return dtoEntity.Id;
		}

        public void Remove(int id)
        {
			throw new NotImplementedException();
		}

        public void RemoveByGuid(Guid Id)
        {
			throw new NotImplementedException();
		}

        public void Update(DTOTotemStatoRichieste dtoEntity)
        {
            AnnotationValidation(dtoEntity);

            using (var ctx = GetVelroVelModelContext())
            {
                // A new detached entity is filled from the DTO rather than loaded. AddOrUpdate
                // then inserts or replaces the row with the same key using every mapped field,
                // null ones included.
                var item = new PIZ_Totem_StatoRichieste();

                FillDBfromDTO(dtoEntity, item);

                ctx.PIZ_Totem_StatoRichieste.AddOrUpdate(item);

                ctx.SaveChanges();
            }
        }
	}
}
