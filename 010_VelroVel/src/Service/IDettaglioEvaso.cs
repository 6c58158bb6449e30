using System;
using System.Collections.Generic;
using System.Data.Entity;
using VelroVel.DTO;
using VelroVel.ORM;


namespace VelroVel.Service
{
    /// <summary>
    ///     Interfaccia. Struttura Dettaglio Evaso.
    /// </summary> 
    public interface IDettaglioEvaso
    {
        /// <summary>
        ///     Array di Qta del dettaglio da modificare
        /// </summary>
        List<QuantitaDettaglio>  DettagliDaAggiornareMovimentoInIngresso { get; set; }

        /// <summary>
        ///     Array di Qta del dettaglio aggiungere
        /// </summary>
        List<QuantitaDettaglio> DettagliDaAggiungereMovInUscita { get; set; }
    }
}
