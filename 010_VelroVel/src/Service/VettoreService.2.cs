/*
 * Maps tabVettori rows to DTOVettore objects and back, field by field. Rows are read through the
 * base class GetByCondition, which creates one DTO per row and keeps it when FillDTOfromDB returns
 * true.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace VelroVel.Service
{
    public class VettoreService : BaseService<DTOVettore, tabVettori, GenericContext>, IVettoreService
    {
        public override void FillDBfromDTO(DTOVettore source, tabVettori destination)
        {
            // Copies every column including the key IdVettore; the date column is named dataAgg on
            // the table and DataAgg on the DTO.
            destination.IdVettore = source.IdVettore;
            destination.Vettore = source.Vettore;
            destination.Indirizzo = source.Indirizzo;
            destination.Citta = source.Citta;
            destination.Telefono = source.Telefono;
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
            // Mirrors FillDBfromDTO with the same field list, so a field added to one mapping
            // needs the matching line in the other.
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

            // Always true, so no row is ever dropped from GetByCondition results.
            return true;
        }


        public DTOVettore GetById(int id)
        {
            // Filters on IdVettore in the query and returns the first match, or null when none
            // exists.
            return GetByCondition( x => x.IdVettore == id)
                    .FirstOrDefault();
        }

        public List<DTOVettore> GetAll()
        {
            // No filter and no limit: every tabVettori row is loaded and mapped.
            return GetByCondition( defaultTake: null);
        }

        /// <summary>
        /// Keeps the GenericContext the base class creates for itself, instead of sharing a
        /// caller's context.
        /// </summary>
        public VettoreService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }
        /// <summary>
        /// Resstituisce una istanza pronta all'uso avente un contesto in comune con il chiamante.
        /// Il contesto la disposizione dei lock e l'uso del differimento dei salvataggi è sotto il controllo del chiamante
        /// Nel chiamante evitare di estendere per troppo tempo la vita di un solo context (ad esempio su una sola transazzione batch)
        /// </summary>
        /// <param name="context"></param>
        public VettoreService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
        }
    }
}
