namespace LanraTec {
    /// <summary>
    /// Indica il tipo di riga descrittiva nella gestione dei documenti DDT in fatturazione
    /// </summary>
    public enum EnmGestioneRigaDescrittiva {
        /// <summary>
        /// Rigo descrittivo da portare in fattura negli articoli
        /// </summary>
        CorpoDocumento = 0,
        /// <summary>
        /// Rigo descrittivo da portare in fattura nel campo CAUSALI
        /// </summary>
        Causale = 1,
        /// <summary>
        /// Rigo descrittivo da portare in fattura negli articoli con quantità e prezzo 0
        /// </summary>
        CorpoDocumentoQtaPrezzoZero = 2,
    }
}
