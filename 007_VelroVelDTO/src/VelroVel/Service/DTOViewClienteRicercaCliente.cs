/*
 * Shapes one client row for a search result. Most properties carry DTOAttributiCampiVisibili with
 * Visible = true and an optional Descrizione text. Properties without the attribute carry no such
 * metadata. Only ConOfferta also sets a property type and a control type.
 */
namespace VelroVel.Service
{
    public class DTOViewClienteRicercaCliente
    {

        /// <summary>
        /// For IdCliente the Descrizione text is "Codice".
        /// </summary>
        [VelroVel.DTO.DTOAttributiCampiVisibili(Visible = true, Descrizione = "Codice")]
        public int IdCliente { get; set; }
        /// <summary>
        /// Tipo is marked visible but is given no Descrizione.
        /// </summary>
        [VelroVel.DTO.DTOAttributiCampiVisibili(Visible = true)]
        public string Tipo { get; set; }
        [VelroVel.DTO.DTOAttributiCampiVisibili(Visible = true, Descrizione = "Ragione Sociale")]
        public string RagioneSociale1 { get; set; }
        [VelroVel.DTO.DTOAttributiCampiVisibili(Visible = true, Descrizione = "Ragione Sociale 2")]
        public string RagioneSociale2 { get; set; }
        /// <summary>
        /// Indirizzo, CAP, Provincia, Referente, Telefono, Fax, Zona, EMail, Settore, Agente and
        /// Stato have no attribute at all.
        /// </summary>
        public string Indirizzo { get; set; }
        public string CAP { get; set; }
        [VelroVel.DTO.DTOAttributiCampiVisibili(Visible = true, Descrizione = "Città")]
        public string Citta { get; set; }
        public string Provincia { get; set; }
        public string Referente { get; set; }
        public string Telefono { get; set; }
        /// <summary>
        /// Telefono2 is marked visible with its own text, while Telefono above has no attribute.
        /// </summary>
        [VelroVel.DTO.DTOAttributiCampiVisibili(Visible = true, Descrizione = "Telefono2/Cellulare")]
        public string Telefono2 { get; set; }
        public string Fax { get; set; }
        public string Zona { get; set; }
        [VelroVel.DTO.DTOAttributiCampiVisibili(Visible = true, Descrizione = "Partita Iva")]
        public string PartitaIva { get; set; }
        [VelroVel.DTO.DTOAttributiCampiVisibili(Visible = true, Descrizione = "Codice  Fiscale")]
        public string CodiceFiscale { get; set; }
        [VelroVel.DTO.DTOAttributiCampiVisibili(Visible = true, Descrizione = "Condizioni  pag")]
        public string CondizioniPag { get; set; }
        public string EMail { get; set; }
        [VelroVel.DTO.DTOAttributiCampiVisibili(Visible = true, Descrizione = "Sito Internet")]
        public string Sito { get; set; }
        public string Settore { get; set; }
        /// <summary>
        /// ConOfferta is the only bool and the only property that sets TipoProprieta to Booleano
        /// and TipoPulsante to CheckBox.
        /// </summary>
        [VelroVel.DTO.DTOAttributiCampiVisibili(Visible = true, TipoProprieta = DTO.EnumeratoriDTO.TipoProprietaDTO.Booleano, TipoPulsante = DTO.EnumeratoriDTO.TipoPulsanteDTO.CheckBox, Descrizione = "Con Offerta")]
        public bool ConOfferta { get; set; }
        [VelroVel.DTO.DTOAttributiCampiVisibili(Visible = true, Descrizione = "Piano dei Conti")]
        public string PianoDeiConti { get; set; }
        [VelroVel.DTO.DTOAttributiCampiVisibili(Visible = true, Descrizione = "Categoria di appartenenza")]
        public string Categoria { get; set; }
        public string Agente { get; set; }
        [VelroVel.DTO.DTOAttributiCampiVisibili(Visible = true, Descrizione = "Fonte di provenienza")]
        public string Provenienza { get; set; }
        public string Stato { get; set; }
        [VelroVel.DTO.DTOAttributiCampiVisibili(Visible = true, Descrizione = "Alla Cortese Attenzione")]
        public string AllaCA { get; set; }
        [VelroVel.DTO.DTOAttributiCampiVisibili(Visible = true, Descrizione = "Email Commerciale")]
        public string MailCommerciale { get; set; }
        /// <summary>
        /// The Descrizione strings are free text passed as they stand. Nothing here checks or
        /// normalises them.
        /// </summary>
        [VelroVel.DTO.DTOAttributiCampiVisibili(Visible = true, Descrizione = "Email Amministazione")]
        public string MailAmministrazione { get; set; }
        [VelroVel.DTO.DTOAttributiCampiVisibili(Visible = true, Descrizione = "Cliente Associato")]
        public string ClienteAssociato { get; set; }
        /// <summary>
        /// StatoProfilo is marked visible, while Stato above has no attribute.
        /// </summary>
        [VelroVel.DTO.DTOAttributiCampiVisibili(Visible = true, Descrizione = "Stato Profilo")]
        public string StatoProfilo { get; set; }
       
    }
}
