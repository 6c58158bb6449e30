using System.Collections.Generic;

namespace VelroVel.DTO
{
    /// <summary>
    /// DTO completo utilizzato per esportare le righe di produzione utili al software Natural Food Scales di Berkel
    /// </summary>
    public class DTOBerkelProd
    {
        public ICollection<DTOBerkelProdPlu> Dettagli { get; set; }

        public DTOBerkelProd()
        {
            this.Dettagli = new List<DTOBerkelProdPlu>();
        }
    }
    /// <summary>
    /// Dettaglio di un plu prodotto utile al tracciato Berkel
    /// </summary>
    public class DTOBerkelProdPlu
    {
        /// <summary>
        /// Codice categoria degli articoli (primo livello di raggruppamento)
        /// </summary>
        [FormatoExport(IniziaDa = 1, Lunghezza = 2, Tipo = enmFillerTypeTracciatoExport.FillWithZero)]
        public string CodiceReparto { get; set; }
        /// <summary>
        /// Codice plu assegnato al prodotto
        /// </summary>
        [FormatoExport(IniziaDa = 3, Lunghezza = 4, Tipo = enmFillerTypeTracciatoExport.FillWithZero)]
        public string CodicePlu { get; set; }
        /// <summary>
        /// Codice formato etichetta da utilizzare nel software Natural Food
        /// </summary>
        [FormatoExport(IniziaDa = 7, Lunghezza = 2, Tipo = enmFillerTypeTracciatoExport.FillWithZero)]
        public string CodiceEtichetta { get; set; }
        /// <summary>
        /// Valore tara da utilizzare in grammi
        /// </summary>
        [FormatoExport(IniziaDa = 9, Lunghezza = 3, Tipo = enmFillerTypeTracciatoExport.FillWithZero)]
        public string ValoreTara { get; set; }
        /// <summary>
        /// Codice secondo livello di raggruppamento categorie di articoli
        /// </summary>
        [FormatoExport(IniziaDa = 12, Lunghezza = 2, Tipo = enmFillerTypeTracciatoExport.FillWithZero)]
        public string CodiceGruppoMerc { get; set; }
        /// <summary>
        /// Se articolo a peso fisso indicare con 5 cifre X.XXX valore del peso
        /// </summary>
        [FormatoExport(IniziaDa = 14, Lunghezza = 5, Tipo = enmFillerTypeTracciatoExport.FillWithZero)]
        public string ValorePesoFisso { get; set; }
        /// <summary>
        /// Peso confezione: Indicare 1 = Peso netto, 0 = Peso lordo
        /// </summary>
        [FormatoExport(IniziaDa = 19, Lunghezza = 1)]
        public bool PesoConfezione { get; set; }
        /// <summary>
        /// Carcassa: Indicare 1 = SI, 0 = NO
        /// </summary>
        [FormatoExport(IniziaDa = 20, Lunghezza = 1)]
        public bool CarcassaSiNo { get; set; }
        /// <summary>
        /// Numero carcassa da indicarse solo se carcassa = SI, mettendo spazi nei caratteri rimanenti
        /// </summary>
        [FormatoExport(IniziaDa = 21, Lunghezza = 20, Tipo = enmFillerTypeTracciatoExport.FillWithSpace)]
        public string NumeroCarcassa { get; set; }
        /// <summary>
        /// Riferimento chiamata dall'elenco di progetti di Natural Food 0 = Articolo con etichetta utilizzabile
        /// </summary>
        [FormatoExport(IniziaDa = 41, Lunghezza = 1, Tipo = enmFillerTypeTracciatoExport.FillWithZero)]
        public string RiferimentoProgetto { get; set; }
        /// <summary>
        /// Prezzo da indicarsi con 6 cifre come X.XXXX (5+una decimale) aggiungendo lo 0 decimale a seguire in tutti i casi indicare opportunamente il prezzo puro 
        /// (senza iva di default) e per i prezzi oltre 9.99 eliminare il punto. Per esempio per 10,00 -> '010000'
        /// </summary>
        [FormatoExport(IniziaDa = 42, Lunghezza = 6, Tipo = enmFillerTypeTracciatoExport.FillWithZero)]
        public int Prezzo { get; set; }
        /// <summary>
        /// Codice a barre standard ma NON necessariamente corrispondente all'etichetta a barre
        /// </summary>
        [FormatoExport(IniziaDa = 48, Lunghezza = 13, Tipo = enmFillerTypeTracciatoExport.FillWithSpace)]
        public string EAN { get; set; }
        /// <summary>
        /// Abilitazione a barre: Indicare 1 = PLU abilitato all'utilizzo dell'etichetta a barre, 0 = PLU non abilitato
        /// </summary>
        [FormatoExport(IniziaDa = 61, Lunghezza = 1)]
        public bool BarcodeSiNo { get; set; }
        /// <summary>
        /// Tabella barre: 
        /// Indicare il cod. tabella barre 
        /// ai programmatori 8 - 15 
        /// al software con Dll 97 - 99 
        /// inferiore a 8 abbinamento automatico 
        /// ignorato se barre non abilitato
        /// </summary>
        [FormatoExport(IniziaDa = 62, Lunghezza = 2, Tipo = enmFillerTypeTracciatoExport.FillWithSpace)]
        public string TabellaBarcode { get; set; }
        /// <summary>
        /// Testo utente 1 di 100 caratteri
        /// </summary>
        [FormatoExport(IniziaDa = 64, Lunghezza = 100, Tipo = enmFillerTypeTracciatoExport.FillWithSpace)]
        public string Testo1 { get; set; }
        /// <summary>
        /// Testo utente 2 di 1000 caratteri, ma DA LIMITARE IN BASE ALL'AREA DI STAMPA DELL'ETICHETTA
        /// </summary>
        [FormatoExport(IniziaDa = 164, Lunghezza = 1000, Tipo = enmFillerTypeTracciatoExport.FillWithSpace)]
        public string Testo2 { get; set; }
        /// <summary>
        /// Testo aggiuntivo al display a 2 righe
        /// </summary>
        [FormatoExport(IniziaDa = 1164, Lunghezza = 50, Tipo = enmFillerTypeTracciatoExport.FillWithSpace)]
        public string Testo3 { get; set; }
        /// <summary>
        /// Testo utente 4 di 100 caratteri
        /// </summary>
        [FormatoExport(IniziaDa = 1214, Lunghezza = 100, Tipo = enmFillerTypeTracciatoExport.FillWithSpace)]
        public string Testo4 { get; set; }
        /// <summary>
        /// Testo utente 5 di 100 caratteri
        /// </summary>
        [FormatoExport(IniziaDa = 1314, Lunghezza = 100, Tipo = enmFillerTypeTracciatoExport.FillWithSpace)]
        public string Testo5 { get; set; }
        /// <summary>
        /// Testo utente 6 di 100 caratteri
        /// </summary>
        [FormatoExport(IniziaDa = 1414, Lunghezza = 100, Tipo = enmFillerTypeTracciatoExport.FillWithSpace)]
        public string Testo6 { get; set; }
        /// <summary>
        /// Testo utente 7 di 100 caratteri
        /// </summary>
        [FormatoExport(IniziaDa = 1514, Lunghezza = 100, Tipo = enmFillerTypeTracciatoExport.FillWithSpace)]
        public string Testo7 { get; set; }
        /// <summary>
        /// Testo utente 8 di 100 caratteri
        /// </summary>
        [FormatoExport(IniziaDa = 1614, Lunghezza = 100, Tipo = enmFillerTypeTracciatoExport.FillWithSpace)]
        public string Testo8 { get; set; }
        /// <summary>
        /// Testo utente 9 di 30 caratteri
        /// </summary>
        [FormatoExport(IniziaDa = 1714, Lunghezza = 30, Tipo = enmFillerTypeTracciatoExport.FillWithSpace)]
        public string TestoDisplay { get; set; }
        /// <summary>
        /// Tipo data: Indicare 0 = No data , 1 = Data vendita , 2 = Data confezionamento
        /// </summary>
        [FormatoExport(IniziaDa = 1744, Lunghezza = 1, Tipo = enmFillerTypeTracciatoExport.FillWithZero)]
        public string TipoData1 { get; set; }
        /// <summary>
        /// Durata ripetutamente ignorata dallo strumento, può essere valorizzata per impostare la durata in giorni
        /// Le etichette Berkel trattano autonomamente la scadenza in base alla data di confezionamento
        /// </summary>
        [FormatoExport(IniziaDa = 1745, Lunghezza = 3, Tipo = enmFillerTypeTracciatoExport.FillWithZero)]
        public string DurataData1 { get; set; }
        /// <summary>
        /// Tipo data: Indicare 0 = No data , 1 = Data vendita , 2 = Data confezionamento
        /// </summary>
        [FormatoExport(IniziaDa = 1748, Lunghezza = 1, Tipo = enmFillerTypeTracciatoExport.FillWithZero)]
        public string TipoData2 { get; set; }
        /// <summary>
        /// Durata si veda data1
        /// </summary>
        [FormatoExport(IniziaDa = 1749, Lunghezza = 3, Tipo = enmFillerTypeTracciatoExport.FillWithZero)]
        public string DurataData2 { get; set; }

        [FormatoExport(IniziaDa = 1753, Lunghezza = 1, Tipo = enmFillerTypeTracciatoExport.FillWithZero)]
        public string IsCancellato { get; set; }

        public DTOBerkelProdPlu()
        {
        }
    }
}
