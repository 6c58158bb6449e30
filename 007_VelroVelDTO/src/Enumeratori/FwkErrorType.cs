namespace VelroVel.DTO.Enumeratori
{
    /// <summary>
    /// Codici di errore di FwkException per le funzioni Excel.
    /// </summary>
    public enum FwkErrorType
    {
        GENERIC = 1,
        EXCEL_FILE_NOT_FOUND,
        EXCEL_NOT_INSTALL
    }
}
