using System;
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;

namespace VelroVel.Service
{
    /// <summary>
    /// Delivery addresses of customers (tabDestinazioni).
    /// </summary>
    public class DestinazioneService : BaseService<DTODestinazione, tabDestinazioni, GenericContext>
    {
        public DestinazioneService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public DestinazioneService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
        }

        public override void FillDBfromDTO(DTODestinazione source, tabDestinazioni destination)
        {
            destination.idDestinazione = source.Id;
            destination.idCliente = source.IdCliente;
            destination.RagioneSociale = source.RagioneSociale;
            destination.Indirizzo = source.Indirizzo;
            destination.CAP = source.CAP;
            destination.Citta = source.Citta;
            destination.Provincia = source.Provincia;
            destination.Stato = source.Stato;
            destination.Predefinita = source.Predefinita;
            destination.Locked = source.Locked;
            destination.dataAgg = DateTime.Now;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso ?? getNomeUtenteCorrente();
            destination.isFatturazione = source.IsFatturazione;
            destination.coloreDestinazione = source.ColoreDestinazione;
            destination.idZona = source.IdZona;
            destination.CodiceDestinazione = source.CodiceDestinazione;
            destination.PartitaIva = source.PartitaIva;
            destination.Telefono = source.Telefono;
            destination.WebSyncEnabled = source.WebSyncEnabled;
            destination.WebUsername = source.WebUsername;
            destination.Coordinata = source.Coordinata;
            destination.Telefono2 = source.Telefono2;
            destination.Civico = source.Civico;
            destination.Interno = source.Interno;
            destination.Piano = source.Piano;
            destination.Scala = source.Scala;
        }

        public override bool FillDTOfromDB(tabDestinazioni source, DTODestinazione destination)
        {
            destination.Id = source.idDestinazione;
            destination.IdCliente = source.idCliente;
            destination.RagioneSociale = source.RagioneSociale;
            destination.Indirizzo = source.Indirizzo;
            destination.CAP = source.CAP;
            destination.Citta = source.Citta;
            destination.Provincia = source.Provincia;
            destination.Stato = source.Stato;
            destination.Predefinita = source.Predefinita;
            destination.Locked = source.Locked;
            destination.DataAgg = source.dataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.IsFatturazione = source.isFatturazione;
            destination.ColoreDestinazione = source.coloreDestinazione;
            destination.IdZona = source.idZona;
            destination.CodiceDestinazione = source.CodiceDestinazione;
            destination.PartitaIva = source.PartitaIva;
            destination.Telefono = source.Telefono;
            destination.WebSyncEnabled = source.WebSyncEnabled;
            destination.WebUsername = source.WebUsername;
            destination.Coordinata = source.Coordinata;
            destination.Telefono2 = source.Telefono2;
            destination.Civico = source.Civico;
            destination.Interno = source.Interno;
            destination.Piano = source.Piano;
            destination.Scala = source.Scala;
            return true;
        }

        public DTODestinazione GetById(int id)
        {
            return GetByCondition(x => x.idDestinazione == id).FirstOrDefault();
        }

        /// <summary>
        /// Writes the address under the given id: updated when a row with that id exists, inserted
        /// with it otherwise; an id below 1 takes a new one. Returns the id written.
        /// </summary>
        public int? CheckForInsertUsingSameId(DTODestinazione dtoEntity, int specificId)
        {
            AnnotationValidation(dtoEntity);
            using (var context = GetVelroVelModelContext())
            {
                var dbEntity = specificId > 0 ? context.tabDestinazioni.FirstOrDefault(x => x.idDestinazione == specificId) : null;
                if (dbEntity == null)
                {
                    dbEntity = new tabDestinazioni();
                    dtoEntity.Id = specificId > 0 ? specificId : context.GetNewId("dbo", "tabDestinazioni", "idDestinazione");
                    context.tabDestinazioni.Add(dbEntity);
                }
                else
                {
                    dtoEntity.Id = specificId;
                }
                FillDBfromDTO(dtoEntity, dbEntity);
                context.SaveChanges();
                return dbEntity.idDestinazione;
            }
        }
    }
}
