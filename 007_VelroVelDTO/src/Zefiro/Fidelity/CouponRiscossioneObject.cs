/*
 * Redemption request: MagazzinoId and CodiceCoupon are Required, so a null value fails validation.
 * SoggettoId and Documento are optional, and IsBruciaCoupon defaults to false.
 */
using System.ComponentModel.DataAnnotations;
using static VelroVel.DTO.Zefiro.Anagrafiche.FwkEnumeratori;
using VelroVel.DTO.Zefiro.Base;

namespace VelroVel.DTO.Zefiro.Fidelity
{
    public class CouponRiscossioneObject
    {
        public bool IsBruciaCoupon { get; set; }
        public long? SoggettoId { get; set; }

        [Required]
        public long? MagazzinoId { get; set; }

        [Required]
        public string CodiceCoupon { get; set; }
        public DocumentoCouponObject Documento { get; set; }
    }
}
