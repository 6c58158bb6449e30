namespace VelroVel.DTO.Enum
{
    /// <summary>
    /// Tipo di registratore di cassa di una stampante (PIZ_tabStampanti.TipoEcr). Here and not in 007: a
    /// namespace VelroVel.DTO.Enum inside 007 would hide System.Enum from its code.
    /// </summary>
    public enum TipoEcr
    {
        EpsonRTLAN = 1
    }
}
