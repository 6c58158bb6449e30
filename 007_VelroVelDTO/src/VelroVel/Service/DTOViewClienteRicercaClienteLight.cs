/*
 * Holds a reduced customer record. Six properties carry a DTOAttributiCampiVisibili tag with
 * Visible set to true and a caption. Address, postcode, province, first phone and VAT number have
 * no tag, so code that reads these tags sees only the six tagged properties.
 */
using VelroVel.DTO;

namespace VelroVel.Service
{
    public class DTOViewClienteRicercaClienteLight
    {
        /// <summary>
        /// IdCliente is captioned "Codice" rather than by its own name, so a column built from this
        /// tag reads Codice.
        /// </summary>
        [DTOAttributiCampiVisibili(Visible = true, Descrizione = "Codice")]
        public int IdCliente { get; set; }
        [DTOAttributiCampiVisibili(Visible = true, Descrizione = "Ragione Sociale")]
        public string RagioneSociale1 { get; set; }
        [DTOAttributiCampiVisibili(Visible = true, Descrizione = "Ragione Sociale 2")]
        public string RagioneSociale2 { get; set; }
        public string Indirizzo { get; set; }
        public string CAP { get; set; }
        [DTOAttributiCampiVisibili(Visible = true, Descrizione = "Comune")]
        public string Citta { get; set; }
        public string Provincia { get; set; }
        public string Telefono { get; set; }
        /// <summary>
        /// One caption covers both the second phone and the mobile number.
        /// </summary>
        [DTOAttributiCampiVisibili(Visible = true, Descrizione = "Telefono2/Cellulare")]
        public string Telefono2 { get; set; }
        public string PartitaIva { get; set; }
        [DTOAttributiCampiVisibili(Visible = true, Descrizione = "Codice  Fiscale")]
        public string CodiceFiscale { get; set; }
    }
}
