/*
 * Carries one link string, capped at 1000 characters by DataAnnotations validation, with its
 * TipoLink kind and four independent flags for SelfOrder, EasyPosMobile, Totem and website use.
 */
using System.ComponentModel.DataAnnotations;
using static VelroVel.DTO.EnumeratoriDTO;


namespace VelroVel.DTO.Anagrafiche
{
    public class DTOLink
    {
        public int Id { get; set; }
        [StringLength(1000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Link { get; set; }
        public TipoLink TipoLink { get; set; }
        public bool IsSelfOrder { get; set; }
        public bool IsEasyPosMobile { get; set; }
        public bool IsTotem { get; set; }
        public bool IsSitoWeb { get; set; }
        public DTOLink() { }
    }
}
