using System;
using VelroVel.DTO;
using VelroVel.Service;

// The README example: real services of 010 against the database named VelroVelModelContext in App.config.
class Program
{
    static void Main()
    {
        var chi = new OptionManagerIdentifier { IdMagazzino = 1, IdCassa = 1, IdUtente = 1 };

        var messaggi = new MessaggioService(chi);
        var id = messaggi.Insert(new DTOMessaggi
        {
            idMessaggio = -1,
            DataOraSped = DateTime.Now,
            NumeroCellulare = "3331234567",
            Dettagli = new DTODettaglioMessaggi { Oggetto = "Ordine", TestoMessaggio = "Il suo ordine è pronto" }
        });
        var letto = messaggi.GetById(id.Value);
        Console.WriteLine($"messaggio {id} (id da GetNewId): {letto.NumeroCellulare} '{letto.Dettagli.TestoMessaggio}'");

        var opzione = new Option<int>(chi, "EsempioContatore", 0);
        opzione.SetDbValue(opzione.OptionValue + 1);
        Console.WriteLine($"opzione EsempioContatore: {new Option<int>(chi, "EsempioContatore", 0).OptionValue}");
    }
}
