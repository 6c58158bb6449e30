/*
 * Groups the enums used by the Fidelity DTOs as types nested in FwkEnumeratori, so callers name
 * them as FwkEnumeratori.FidelityTipoRegolaType and so on.
 */
namespace VelroVel.DTO.Zefiro.Anagrafiche
{
    public class FwkEnumeratori
    {
        /// <summary>
        /// Members number from 0 in written order, e.g. GiorniDiValidita 0 and DateDiValidita 1. An
        /// enum property never assigned reads as its first member, and inserting or reordering
        /// members shifts every later number.
        /// </summary>
        public enum FidelityTipoValiditaType { GiorniDiValidita, DateDiValidita };
        public enum FidelityTipoMontanteModalitaType { Punti, Importo, Prepagata };
        public enum FidelityTipoRegolaType { Spesa, Reparto, CategoriaValore, CategoriaQuantita, Articolo };
        public enum FidelityTipoBonusType { MaggioreDiSogliaBonus, OgniSogliaBonus };

        // Tipi dei coupon e dei soggetti del servizio Zefiro: arrivano come numeri nel JSON e nessun membro è
        // ancora nominato dal codice.
        public enum StatoCouponType { };
        /// <summary>
        /// Although empty, each type still holds any integer cast to it, and ToString then gives
        /// the number.
        /// </summary>
        public enum TipoCouponType { };
        public enum TrasferimentoCouponType { };
        public enum CodiceCouponType { };
        public enum LimiteTemporaleCouponType { };
        public enum TipoClienteCouponType { };
        public enum TipoCalcoloCouponType { };
        public enum ModalitaCalcoloCouponType { };
        public enum QuantitativoMinimoEmissioneCouponType { };
        public enum TipoScontoCouponType { };
        public enum ModalitaRiscossioneCouponType { };
        public enum QuantitativoMinimoRiscossioneCouponType { };
        public enum ModalitaRiscossioneScontoCouponType { };
        public enum SoggettoType { };
        public enum RecuperoPrezzoListinoType { };
        public enum ScontoType { };

    }
}
