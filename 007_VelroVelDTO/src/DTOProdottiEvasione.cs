/*
 * Pairs order detail keys with product fulfilment entries; the constructor starts both as empty
 * lists.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;


namespace VelroVel.DTO
{
    public class DTOProdottiEvasione {

        public DTOProdottiEvasione() {
            DTOKeyOrdineClienteFornitoreDettagli = new List<DTOKeyOrdineClienteFornitoreDettaglio>();
            DTOListProdottoEvasione = new List<DTOProdottoEvasione>();
        }

        public ICollection<DTOKeyOrdineClienteFornitoreDettaglio> DTOKeyOrdineClienteFornitoreDettagli { get; set; }
        public ICollection<DTOProdottoEvasione> DTOListProdottoEvasione { get; set; }
        
    }
}
