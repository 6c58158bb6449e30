namespace VelroVel.DTO.Enumeratori
{
    /// <summary>
    /// Error numbers of FwkException raised by the Excel functions.
    /// </summary>
    public enum FwkErrorType
    {
        GENERIC = -999,
        EXCEL_FILE_NOT_FOUND = -998,
        EXCEL_NOT_INSTALL = -997
    }
}
