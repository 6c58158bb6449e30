namespace VelroVel.Service
{
    /// <summary>
    /// Error numbers of the documents created from a parcel (the same numbers DDTService passes as literals).
    /// </summary>
    public static class ErrorCodes
    {
        public const int CampoNullOVuoto = -76;
        public const int ClienteNonTrovato = -43;
        public const int IdPagamentoMancante = -55;
        public const int ArticoloNonTrovato = -33;
        public const int BarcodeNonTrovato = -32;
    }
}
