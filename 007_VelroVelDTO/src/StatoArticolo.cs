/*
 * Pairs an optional article state id with its description text.
 */
using System;

namespace VelroVel.DTO
{
    /// <summary>
    /// Stato articolo
    /// </summary>
    public class StatoArticolo
    {
        public Int32? ArticoloIdStato { get; set; }

        public String ArticoloStatoDescrizione { get; set; }
    }
}
