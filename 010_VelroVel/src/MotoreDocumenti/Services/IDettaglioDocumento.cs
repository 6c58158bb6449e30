/*
 * Contract for reading and editing the detail rows of a document identified by a header id:
 * promotion queries, row upserts and removals, and discounts on the total. Most mutators take a
 * saveChanges flag, so a caller can group several edits before they are saved.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace VelroVel.MotoreDocumenti.Services
{
    public interface IDettaglioDocumento
    {

        IQueryable<DTO.ConfrontoPromo> GetPromozioniAttive(int idTestata);

        IQueryable<DTO.DTOStrutturaAcquisizioneBarcode> GetDettagliPromozionabiliByIdTestata(int idTestata);

        void SetDettaglio(DTO.DTOStrutturaAcquisizioneBarcode det, bool saveChanges);

        void RemoveDettaglio(int idTestata, DTO.DTOStrutturaAcquisizioneBarcode det, bool savechanges);

        void SetScontoSulTotale(double ValoreSconto, int idtestata, bool saveChanges, int idPromo = -1);

        void SetDettagliPromo(int idTestata, List<DTO.DTOStrutturaAcquisizioneBarcode> dettagli, bool saveChanges);

        /// <summary>
        /// Takes an expression tree over tabDettaglio rather than a compiled delegate, so a LINQ
        /// provider can translate the filter into a query; rimuoviQtaApplicata defaults to true.
        /// </summary>
        void RimuoviPromozioniByCondition(Expression<Func<tabDettaglio,bool>> expression, bool rimuoviQtaApplicata = true);

        void RimuoviScontiSulTotale(int idTestata);

        IEnumerable<DTO.DTOQtaPromozionataMagazzino> GetQuantitaDaAggiornareByCondition(Expression<Func<tabDettaglio, bool>> expression, int idPromo, string codicePaniere, EnumeratoriDTO.TipoPromo tipoPromo);

        

    }
}
