using System;

namespace VelroVel.DTO
{
    /// <summary>
    /// Dettaglio fornitori di un articolo
    /// </summary>
    public class ArticoloFornitore
    {
        public String ArticoloCodiceFornitore { get; set; }
        public String FornitoreRagioneSociale1 { get; set; }
    }
}
