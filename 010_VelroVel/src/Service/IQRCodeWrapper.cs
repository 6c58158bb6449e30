using VelroVel.DTO;

namespace VelroVel.Service
{
    /// <summary>
    /// 
    /// interfaccia per la gestione di funzionalità legate alla stampa e alla interfacciabilità tra stampanti fiscali e RX, XR ecc
    /// 
    /// dove presente utilizzzo di System.Drawing attenzione ad utilizzarlo come libreria in quanto l implementazione è windows specifica
    /// 
    /// 
    /// </summary>

    public interface IQRCodeWrapper
    {
        string OutErrorDescription { get; set; }
        string OutEscPosPrintCommand { get; set; }



        /// <summary>
        /// Questa funzione mi genera un codice QRCode da inserire in scontrino in formato bmp  pronto per essere inviato ad una stampante esc/pos
        /// 
        /// 
        /// ritona il codice ESC/POS da imviare alla stampante fiscale per la stampa di un codice QR su scontrino.
        /// Parametri: stringa di input (testo), Immagine QR codice da allegare allo scontrino. Il risultato sarà POST alla porta 9100 della stampante
        ///per la stampa con successivo taglio 
        /// E' disponibile una versione per stampare l'immagine per stampanti che utilizzano codici nativi per la stampa
        /// 
        /// </summary>
        
         bool GenerateQRCodeEscPos(string payload, string tempFolder =@"C:\SELVARIO", double multiplier =370);

        bool GenerateImageEscPos(string pathImage, double multiplier = 370);

        /// <summary>
        /// disponibile un override del riferito al path di uscita, nome del file e tipo di immagine da geenrare
        /// </summary>
        bool GenerateQRCode(string payload, string pathFolderToSave = @"C:\SELVARIO", string fileNameToSave="QrCode2Bit", EnumeratoriDTO.QrCodeSupportedImageFormat formatFileToSave= EnumeratoriDTO.QrCodeSupportedImageFormat.Jpg);

        /// <summary>
        ///  Importante - Questa funzione svolge i passi necessari per la stampa del codice qr ad una stampante esc/pos;

        ///1) Esegue la stampa del codice QR ad una stampante che attende la stampa di una immagine bmp
         
        ///2) prende l'output della stampa del bmp come input e invia il codice di corretto funzionamento ad una stampante esc/pos.
        ///Input : path del file FQN , ip stampante di uscita
        /// </summary>
        bool PrintOnEscPosFromBmp(string fileImage, string ipPrinter, int portPrinter =9100, double multiplier = 370);

        /// <summary>
        /// Esegue la stampa di un file txt di testo ascii tramite COM di Windows
        /// Gestisce anche la stampa dei codici nativi di esc/pos per la stampa dei qrcode
        /// </summary>
        bool PrintOnEscPosFromCommandFile(string fileASCII, string ipPrinter, int portPrinter =9100);

        bool PrintOnEscPosFromBmpWithTextLine(string fileImage,
                                                                     string HeaderLine1 , string HeaderLine2, string HeaderLine3,
                                                                     string BottomLine1, string BottomLine2, string BottomLine3,
                                                                     string ipPrinter, int portPrinter = 9100, double multiplier = 370);
    }
}
