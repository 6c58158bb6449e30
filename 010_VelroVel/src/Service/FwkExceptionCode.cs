namespace VelroVel.Service
{
    /// <summary>
    /// Error numbers passed to FwkException; _N stands for -N.
    /// </summary>
    public static class FwkExceptionCode
    {
        public const int _58 = -58;
        public const int _59 = -59;
        public const int _60 = -60;
        public const int _61 = -61;
    }
}
