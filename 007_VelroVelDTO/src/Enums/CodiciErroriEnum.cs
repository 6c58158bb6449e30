namespace VelroVel.DTO.Enums
{
    /// <summary>
    /// Codici di errore passati a FwkException.
    /// </summary>
    public enum CodiciErroriEnum
    {
        BarcodeNonEsitente = 1
    }
}
