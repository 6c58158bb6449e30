namespace VelroVel.Service.RestClient.VerificaZona

{
    /// <summary>
    /// Questo oggetto contiene sia i dati da spedire sia credenziali da spedire sono opzionali
    /// </summary>
    public class VerificaZonaZefiroObjRequest
    {
        public string indirizzo { get; set; }//Se passato va in override con via, cap e citta
        public string zefiroUserName { get; set; } //Opzionalmente sostiutisce l'account di default sull'API
        public string zefiroPassword { get; set; } //Opzionalmente sostiutisce l'account di default sull'API
        public int aziendaIngressoId { get; set; }//Serve per selzeiondare la lista delle zone che interessano solo a quella azienda
    }
}
