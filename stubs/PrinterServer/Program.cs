/*
 * Stand-in for the PrinterServer, the separate program of the point of sale that consumes the
 * PIZ_Messaggi queue (filled by the Inserisci_Messaggio_* procedures) and drives the kitchen and
 * receipt printers. This one takes every queued row (MessaggioElaborato not "1"), writes what it
 * would print to a text file of the output folder (the message and, for an order, its rows) and
 * marks the row read and processed: MessaggioElaborato = "1" is what
 * CommonServices.IsMessaggioElaboratoDaPrinterServer waits for.
 * Start: mono PrinterServer.exe [output folder, default ./spool] [poll interval ms, default 500] [--once]
 * The database is the connection string "VelroVelModelContext" of PrinterServer.exe.config.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using VelroVel.ORM;

namespace PrinterServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var argomenti = args.Where(x => x != "--once").ToArray();
            string cartella = argomenti.Length > 0 ? argomenti[0] : "spool";
            int intervallo = argomenti.Length > 1 ? int.Parse(argomenti[1]) : 500;
            bool fermato = false;
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; fermato = true; };

            do
            {
                using (var context = GlobalSettings.GetVelroVelModelContext())
                {
                    int elaborati = ElaboraCoda(context, cartella);
                    if (elaborati > 0) Console.WriteLine($"{DateTime.Now:HH:mm:ss} {elaborati} messaggi elaborati");
                }
                if (args.Contains("--once")) break;
                Thread.Sleep(intervallo);
            } while (!fermato);
            return 0;
        }

        /// <summary>
        /// Processes the queued messages in order of id; returns how many.
        /// </summary>
        public static int ElaboraCoda(VelroVelModelContext context, string cartella)
        {
            Directory.CreateDirectory(cartella);
            var messaggi = context.PIZ_Messaggi.Where(x => x.MessaggioElaborato == null || x.MessaggioElaborato != "1").OrderBy(x => x.id).ToList();
            foreach (var messaggio in messaggi)
            {
                var testo = new StringBuilder();
                testo.AppendLine($"Messaggio {messaggio.id} {messaggio.tipoMessaggio} del {messaggio.DataOra:dd/MM/yyyy HH:mm:ss}");
                testo.AppendLine($"Comanda {messaggio.idComanda} Tavolo {messaggio.idTavolo} Sala {messaggio.idSala} Utente {messaggio.idUtente} {messaggio.UtenteMittente}");
                testo.AppendLine($"Stampanti {messaggio.idStampanti} {messaggio.nomiStampanti} Stampa completa {messaggio.StampaCompleta} Turno {messaggio.TurnoDaStampare}");
                testo.AppendLine($"{messaggio.testoMessaggio} {messaggio.Messaggio1} {messaggio.Messaggio2}".Trim());
                if (messaggio.idComanda.HasValue && messaggio.idComanda > 0)
                {
                    foreach (var riga in context.PIZ_tabComande.Where(x => x.idComanda == messaggio.idComanda).OrderBy(x => x.Riga).ToList())
                        testo.AppendLine($"{riga.qta,6} {riga.Descrizione,-40} {riga.totale,10:N2}");
                }
                File.WriteAllText(Path.Combine(cartella, $"{messaggio.id}_{messaggio.tipoMessaggio}.txt"), testo.ToString());

                messaggio.MessaggioLetto = "1";
                messaggio.MessaggioElaborato = "1";
                context.SaveChanges();
            }
            return messaggi.Count;
        }
    }
}
