/*
 * Describes a dish composition kind keyed by an EnumTipoComposizione value, with its description,
 * number of slices, active flag and image path.
 */
using System.ComponentModel.DataAnnotations;
using VelroVel.ORM;

namespace VelroVel.DTO
{
    public class DTOComposizionePietanza
    {
        public DTOComposizionePietanza()
        {

        }
        public EnumeratoriDTO.EnumTipoComposizione Id { get; set; }
        public string Descrizione { get; set; }
        public int NumeroSpicchi { get; set; }
        public bool Attivo { get; set; }
        public string PercorsoImmagine { get; set; }


    }
}
