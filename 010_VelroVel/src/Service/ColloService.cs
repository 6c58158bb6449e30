using System;
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;

namespace VelroVel.Service
{
    /// <summary>
    /// Parcels: header in tabTestateColli, rows in tabDettaglioColli (through ColloDettaglioService).
    /// </summary>
    public class ColloService : BaseService<DTOCollo, tabTestateColli, ColloContext>
    {
        public ColloService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            Context.IsIncludiColloDettaglio = true;
        }

        public ColloService(OptionManagerIdentifier optionManagerIdentifier, ColloContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
        }

        public override void FillDBfromDTO(DTOCollo source, tabTestateColli destination)
        {
            destination.idTestata = source.Id ?? 0;
            destination.IdListino = source.IdListino;
            destination.IdCliente = source.IdCliente;
            destination.IdFornitore = source.IdFornitore;
            destination.IdentificativoCliente = source.IdentificativoCliente;
            destination.NumeroCollo = source.NumeroCollo;
            destination.DataCreaz = source.DataCreaz ?? DateTime.Now;
            destination.OraCreaz = source.OraCreaz ?? DateTime.Now;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso ?? getNomeUtenteCorrente();
            destination.idMagazzinoPartenza = source.IdMagazzinoPartenza;
            destination.idMagazzinoDestinazione = source.IdMagazzinoDestinazione;
            destination.IsElaborato = source.IsElaborato;
            destination.Locked = source.Locked;
            destination.dataAgg = DateTime.Now;
        }

        public override bool FillDTOfromDB(tabTestateColli source, DTOCollo destination)
        {
            destination.Id = source.idTestata;
            destination.IdListino = source.IdListino;
            destination.IdCliente = source.IdCliente;
            destination.IdFornitore = source.IdFornitore;
            destination.IdentificativoCliente = source.IdentificativoCliente;
            destination.NumeroCollo = source.NumeroCollo;
            destination.DataCreaz = source.DataCreaz;
            destination.OraCreaz = source.OraCreaz;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.IdMagazzinoPartenza = source.idMagazzinoPartenza;
            destination.IdMagazzinoDestinazione = source.idMagazzinoDestinazione;
            destination.IsElaborato = source.IsElaborato;
            destination.Locked = source.Locked;
            destination.DataAgg = source.dataAgg;
            if (Context.IsIncludiColloDettaglio)
                destination.DTOColloDettagli = new ColloDettaglioService(OptionManagerIdentifier, Context.ColloDettaglioContext).GetByCondition(x => x.IdTestata == source.idTestata);
            return true;
        }

        public DTOCollo GetById(int id)
        {
            return GetByCondition(x => x.idTestata == id).FirstOrDefault();
        }

        /// <summary>
        /// Writes the parcel header (new id when it has none) and replaces its rows with the DTO's.
        /// Returns the parcel id.
        /// </summary>
        public int? InsertOrUpdate(DTOCollo dtoEntity)
        {
            AnnotationValidation(dtoEntity);
            using (var context = GetVelroVelModelContext())
            {
                var dbEntity = dtoEntity.Id != null ? context.tabTestateColli.FirstOrDefault(x => x.idTestata == dtoEntity.Id) : null;
                if (dbEntity == null)
                {
                    dbEntity = new tabTestateColli();
                    context.tabTestateColli.Add(dbEntity);
                    dtoEntity.Id = dtoEntity.Id ?? context.GetNewId("dbo", "tabTestateColli", "idTestata");
                }
                FillDBfromDTO(dtoEntity, dbEntity);
                context.tabDettaglioColli.RemoveRange(context.tabDettaglioColli.Where(x => x.IdTestata == dtoEntity.Id));
                context.SaveChanges();
            }

            var colloDettaglioService = new ColloDettaglioService(OptionManagerIdentifier);
            foreach (var dettaglio in dtoEntity.DTOColloDettagli ?? new List<DTOColloDettaglio>())
            {
                dettaglio.IdDTOCollo = dtoEntity.Id;
                dettaglio.Id = colloDettaglioService.Insert(dettaglio) ?? 0;
            }
            return dtoEntity.Id;
        }
    }
}
