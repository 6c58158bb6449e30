/*
 * Result of a coupon redemption, wrapped under data: the discount value, an optional currency id
 * and whether the coupon combines with other coupons.
 */
using System.ComponentModel.DataAnnotations;
using VelroVel.DTO.Zefiro.Base;

namespace VelroVel.DTO.Zefiro.Fidelity
{
    public class CouponRiscossioneReturnObjectData : DTOGenericResponse
    {
        public CouponRiscossioneReturnObject data { get; set; }
    }

    public class CouponRiscossioneReturnObject
    {
        public decimal ValoreSconto { get; set; }
        public long? ValutaId { get; set; }
        public bool IsCumulabileConAltriCoupon { get; set; }
    }
}
