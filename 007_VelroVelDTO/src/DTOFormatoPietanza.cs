/*
 * Describes a dish format keyed by an EnumTipoFormato value: descriptions for list, PC and mobile
 * buttons, a prefix, background colour, decimal coefficient, active flag and the text to replace
 * when the format changes.
 */
using System.ComponentModel.DataAnnotations;
using VelroVel.ORM;

namespace VelroVel.DTO
{
    public class DTOFormatoPietanza
    {
        public DTOFormatoPietanza()
        {

        }

        public EnumeratoriDTO.EnumTipoFormato Id { get; set; }

        public string Descrizione { get; set; }

        public string DescrizioneTastoPc { get; set; }

        public string DescrizioneTastoMobile { get; set; }

        public string Prefisso { get; set; }

        public int BackColor { get; set; }

        public decimal Coefficiente { get; set; }

        public bool Attivo { get; set; }


        public string TestoDaSostituireAlCambioFormato { get; set; }
    }
}
