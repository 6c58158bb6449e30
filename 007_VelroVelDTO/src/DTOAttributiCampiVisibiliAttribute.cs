using System;

namespace VelroVel.DTO
{
    /// <summary>
    /// Descrive come una proprietà del DTO si mostra in una griglia: se è visibile, la sua intestazione,
    /// il tipo di dato e il tipo di pulsante.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DTOAttributiCampiVisibiliAttribute : Attribute
    {
        public bool Visible { get; set; }
        public string Descrizione { get; set; }
        public EnumeratoriDTO.TipoProprietaDTO TipoProprieta { get; set; }
        public EnumeratoriDTO.TipoPulsanteDTO TipoPulsante { get; set; }
    }
}
