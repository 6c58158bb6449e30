/*
 * Generic contract with four type parameters for the source and output header and detail types.
 * Its single method takes a list of source DTOs and returns a list of ints. The delegates give
 * callback signatures for a source header, a source detail, an output header and an output detail,
 * plus an error that carries a header, a detail and a message.
 */
using System.Collections.Generic;
using VelroVel.DTO;
using VelroVel.ORM;

namespace VelroVel.Service
{
    public delegate void DelCreatoDocumento<TTipoDtoInUscita>(TTipoDtoInUscita DtoTestata);

    public delegate void DelErroreTrasformazione<TTipoTestata, TTipoDettaglio>(TTipoTestata testata, TTipoDettaglio dettaglio, string errore);

    public delegate void DelTrasformatoDettaglio<TTipoDettaglioInUscita>(TTipoDettaglioInUscita dtoDettaglio);

    public delegate void DelTrasformazioneDettaglio<TTipoDettaglioDiPartenza>(TTipoDettaglioDiPartenza dtoDettaglio);

    public delegate void DelTrasformazioneTestata<TTipoDtoDiPartenza>(TTipoDtoDiPartenza dtoTestata);

    /// <summary>
    ///  Interfaccia. Trasformazione Doc
    /// </summary>
    public interface ITrasformazioneDoc<TTipoDtoDiPartenza, TTipoDettaglioDiPartenza, TTipoDtoInUscita, TTipoDettaglioInUscita>
    {
        /// <summary>
        /// Procedura di trasformazione
        /// </summary>
        List<int> ProceduraTrasformazione(List<TTipoDtoDiPartenza> datiDaTrasformare);

    }
}
