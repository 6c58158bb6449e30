/*
 * Maps carriers between tabVettori rows and DTOVettore objects field by field in both directions,
 * and serves reads through the inherited GetByCondition. Neither fill method checks for nulls, so
 * each field, null included, is copied as is.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using System.Collections.Generic;
using System.Linq;

namespace VelroVel.Service
{
    public class VettoreService : BaseService<DTOVettore, tabVettori, GenericContext>, IVettoreService
    {
        public override void FillDBfromDTO(DTOVettore source, tabVettori destination)
        {
            // The key IdVettore is copied too, so the destination row takes the DTO's id.
            destination.IdVettore = source.IdVettore;
            destination.Vettore = source.Vettore;
            destination.Indirizzo = source.Indirizzo;
            destination.Citta = source.Citta;
            destination.Telefono = source.Telefono;
            // Only the date member differs in case: dataAgg on the row, DataAgg on the DTO.
            destination.dataAgg = source.DataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.CAP = source.CAP;
            destination.Provincia = source.Provincia;
            destination.Nazione = source.Nazione;
            destination.CodiceFiscale = source.CodiceFiscale;
            destination.PartitaIva = source.PartitaIva;
            destination.Fax = source.Fax;
            destination.Cellulare = source.Cellulare;
            destination.NoteVettore = source.NoteVettore;
            destination.CodiceVettore = source.CodiceVettore;
        }

        public override bool FillDTOfromDB(tabVettori source, DTOVettore destination)
        {
            destination.IdVettore = source.IdVettore;
            destination.Vettore = source.Vettore;
            destination.Indirizzo = source.Indirizzo;
            destination.Citta = source.Citta;
            destination.Telefono = source.Telefono;
            destination.DataAgg = source.dataAgg; 
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.CAP = source.CAP;
            destination.Provincia = source.Provincia;
            destination.Nazione = source.Nazione;
            destination.CodiceFiscale = source.CodiceFiscale;
            destination.PartitaIva = source.PartitaIva;
            destination.Fax = source.Fax;
            destination.Cellulare = source.Cellulare;
            destination.NoteVettore = source.NoteVettore;
            destination.CodiceVettore = source.CodiceVettore;
            
            // Always true, so GetByCondition filters out no carrier row.
            return true;
        }

        public int? Insert(DTOVettore dtoEntity)
        {
            throw new System.NotImplementedException();
        }

        public void Remove(int id)
        {
            throw new System.NotImplementedException();
        }

        public void Update(DTOVettore dtoEntity)
        {
            throw new System.NotImplementedException();
        }

        public DTOVettore GetById(int id)
        {
            // Filters on IdVettore in the query and returns the first match, or null when no
            // carrier has that id.
            return GetByCondition(x => (x.IdVettore == id)).FirstOrDefault();
        }

        public List<DTOVettore> GetAll()
        {
            // No expression and no row limit, so every carrier row is read and mapped.
            return GetByCondition();
        }

        /// <summary>
        /// Keeps the GenericContext created by the base field initializer.
        /// </summary>
        public VettoreService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
		{
        }

		/// <summary>
		/// Supplies an existing GenericContext in place of the one the base creates.
		/// </summary>
		public VettoreService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
		{
		}
    }
}
