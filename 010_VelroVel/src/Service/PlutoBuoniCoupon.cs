/*
 * Wraps coupon calls to the Pluto service through a PlutoWebClient: searching by code, listing
 * available coupon types, listing a customer's coupons, assigning a coupon and marking one as
 * used. Each call first clears LastErr. On any exception it stores the message there and returns
 * null, or false for UseCoupon, so callers can use LastErr to tell a failed call from an empty or
 * negative result. The token is passed on every call; the instance holds only the client and the
 * last error.
 */
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.LogNet;
using VelroVel.ORM;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelroVel.Service
{
    public class PlutoBuoniCoupon
    {
        private PlutoWebClient plutoWebClient;
        private string _lastErr = "";
        public PlutoBuoniCoupon()
        {
            plutoWebClient = new PlutoWebClient();

            _lastErr = "";
        }
        public string LastErr { get { return _lastErr; } }

        public Coupon SearchCoupons(string plutoToken,string couponCode)
        {
            _lastErr = "";
            try
            {
                // The coupon code is concatenated into the query string unchanged, and the reply
                // is deserialized directly into a single Coupon.
                return plutoWebClient.PlutoWebGetRequest<Coupon>("coupons/search?search=" + couponCode, plutoToken);
            }
            catch (Exception ex)
            {
                _lastErr = ex.Message;
                return null;
            }
        }
        public List <TipoCoupon>  AvailableCoupons(string plutoToken)
        {
            _lastErr = "";
            try
            {
                // Requests up to 10000 entries from offset 0 in a single page and returns the
                // wrapper's list. A reply without a list makes ToList throw inside the try, so the
                // method returns null with LastErr set.
                var callResult = plutoWebClient.PlutoWebGetRequest<AvaiableCoupon<TipoCoupon>>("available-coupons?num=10000&offset=0",  plutoToken);
                return callResult.list.ToList(); 
            }
            catch (Exception ex)
            {
                _lastErr = ex.Message;
                return null;
            }
        }

        public List<Coupon> CustomerCoupons (int ExternalCustomerId, string plutoToken) {
            _lastErr = "";
            try
            {
                // Same paging as AvailableCoupons, scoped to the customer identified by the
                // external id.
                var callResult = plutoWebClient.PlutoWebGetRequest<AvaiableCoupon<Coupon>>($"customers/{ExternalCustomerId}/coupons?num=10000&offset=0", plutoToken);
                return callResult.list.ToList();
            }
            catch (Exception ex)
            {
                _lastErr = ex.Message;
                return null;
            }
        }

        public Coupon AssignCouponToCustomer(int ExternalCustomerId, string plutoToken,int couponId,decimal? creditAmount)
        {
            _lastErr = "";
            try
            {
                // The serialized AssignCouponToCustomer is the request body. The reply wraps the
                // assigned coupon, and that inner coupon is what the method returns.
                var assignment = new AssignCouponToCustomer();
                assignment.couponId = couponId;
                assignment.creditAmount = creditAmount;
                var callResult = plutoWebClient.PlutoWebPostRequest<AssignedCouponData>($"customers/{ExternalCustomerId}/coupons",  plutoToken,JsonConvert.SerializeObject(assignment));
                return callResult.coupon;
            }
            catch (Exception ex)
            {
                _lastErr = ex.Message;
                return null;
            }
        }

        public bool UseCoupon(string plutoToken,int couponId)
        {
            _lastErr = "";
            try
            {
                // Posts an empty body to the used path. The returned bool is the result field of
                // the reply.
                var webclientResult = plutoWebClient.PlutoWebPostRequest<UseCoupon>($"coupons/{couponId}/used", plutoToken, "");
                return webclientResult.result;
            }
            catch (Exception ex)
            {
                _lastErr = ex.Message;
                return false;
            }
        }
    }
}
