/*
 * Maps scale configuration rows (tabBilance) to and from DTOBilancia, and rebuilds a weighing from
 * the barcode printed on a bag. PesataDaBarcodeSacchetto goes through every configured scale and
 * picks the first one whose prefix appears at the configured position in the barcode. It then cuts
 * the scale number, weighing number and total out of the barcode using 1-based start positions and
 * lengths. The weighing file is found in the scale's folder by filling the two placeholders of the
 * file name format. ParsingFilePesata then reads that file line by line into detail rows. A zero
 * position or length, which FillDTOfromDB also produces for NULL columns, means "not configured"
 * throughout.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using VelroVel.ORM;
using System.Linq.Expressions;
using System.IO;

using VelroVel.Service.Core.Object;
using VelroVel.DTO;

namespace VelroVel.Service
{
    public partial class BilanciaService : BaseService<DTOBilancia, tabBilance, GenericContext>, IBilanciaService
    {
        /// <summary>
        /// Built from the same identifier in both constructors. ParsingFilePesata reads the
        /// quantity conversion factor from it.
        /// </summary>
        private OptionManagerService _optionManager { get; }

        /// <summary>
        /// Lets the base class create its own context.
        /// </summary>
        public BilanciaService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier) { _optionManager = new OptionManagerService(optionManagerIdentifier); }
        /// <summary>
        /// Uses a GenericContext supplied by the caller.
        /// </summary>
        public BilanciaService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext) { _optionManager = new OptionManagerService(optionManagerIdentifier); }

        /// <summary>
        /// Returns null when no row has this id, because FirstOrDefault is used.
        /// </summary>
        public DTOBilancia GetById(int id)
        {
            return base.GetByCondition(x => x.id == id).FirstOrDefault();
        }

        /// <summary>
        /// A condition-free GetByCondition returns every row. PesataDaBarcodeSacchetto scans scales
        /// in the order of this list.
        /// </summary>
        public List<DTOBilancia> GetAll()
        {
            return base.GetByCondition();
        }

        /// <summary>
        /// Copies every field one to one. TipoBilancia is stored as its enum's int value.
        /// </summary>
        public override void FillDBfromDTO(DTOBilancia source, tabBilance destination)
        {
            destination.id = source.ID;
            destination.TipoBilancia = (int)source.TipoBilancia;

            destination.Prefisso_Valore = source.Prefisso_Valore;
            destination.Prefisso_Inizio = source.Prefisso_Inizio;
            destination.Prefisso_Lunghezza = source.Prefisso_Lunghezza;

            destination.NumBilancia_Inizio = source.NumBilancia_Inizio;
            destination.NumBilancia_Lunghezza = source.NumBilancia_Lunghezza;

            destination.NumPesata_Inizio = source.NumPesata_Inizio;
            destination.NumPesata_Lunghezza = source.NumPesata_Lunghezza;

            destination.TotalePesata_Inizio = source.TotalePesata_Inizio;
            destination.TotalePesata_Lunghezza = source.TotalePesata_Lunghezza;
            destination.TotalePesata_CifreDecimali = source.TotalePesata_CifreDecimali;

            destination.PercorsoFilesPesate = source.PercorsoFilesPesate;
            destination.FormatoNomeFilePesata = source.FormatoNomeFilePesata;

            destination.Riga_Barcode_PosInizio = source.Riga_Barcode_PosInizio;
            destination.Riga_Barcode_Lunghezza = source.Riga_Barcode_Lunghezza;

            destination.Riga_Plu_PosInizio = source.Riga_Plu_PosInizio;
            destination.Riga_Plu_Lunghezza = source.Riga_Plu_Lunghezza;

            destination.Riga_Qta_PosInizio = source.Riga_Qta_PosInizio;
            destination.Riga_Qta_Lunghezza = source.Riga_Qta_Lunghezza;

            destination.Riga_Prezzo_PosInizio = source.Riga_Prezzo_PosInizio;
            destination.Riga_Prezzo_Lunghezza = source.Riga_Prezzo_Lunghezza;

            destination.DataAgg = source.DataAgg;
            destination.DataCreaz = source.DataCreaz;
        }

        /// <summary>
        /// Converts NULL numeric columns to 0, which the barcode and file parsing read as "not
        /// configured". Always returns true.
        /// </summary>
        public override bool FillDTOfromDB(tabBilance source, DTOBilancia destination)
        {
            destination.ID = source.id;
            // A NULL type becomes -1 cast to the enum, which ParsingFilePesata later rejects
            // through its default branch.
            destination.TipoBilancia = (EnumeratoriDTO.enmTipoBilancia)(source.TipoBilancia.HasValue ? source.TipoBilancia.Value : -1);

            destination.Prefisso_Valore = source.Prefisso_Valore;
            destination.Prefisso_Inizio = source.Prefisso_Inizio ?? 0;
            destination.Prefisso_Lunghezza = source.Prefisso_Lunghezza ?? 0;

            destination.NumBilancia_Inizio = source.NumBilancia_Inizio ?? 0;
            destination.NumBilancia_Lunghezza = source.NumBilancia_Lunghezza ?? 0;

            destination.NumPesata_Inizio = source.NumPesata_Inizio ?? 0;
            destination.NumPesata_Lunghezza = source.NumPesata_Lunghezza ?? 0;

            destination.TotalePesata_Inizio = source.TotalePesata_Inizio ?? 0;
            destination.TotalePesata_Lunghezza = source.TotalePesata_Lunghezza ?? 0;
            destination.TotalePesata_CifreDecimali = source.TotalePesata_CifreDecimali ?? 0;

            destination.PercorsoFilesPesate = source.PercorsoFilesPesate;
            destination.FormatoNomeFilePesata = source.FormatoNomeFilePesata;

            destination.Riga_Barcode_PosInizio = source.Riga_Barcode_PosInizio ?? 0;
            destination.Riga_Barcode_Lunghezza = source.Riga_Barcode_Lunghezza ?? 0;

            destination.Riga_Plu_PosInizio = source.Riga_Plu_PosInizio ?? 0;
            destination.Riga_Plu_Lunghezza = source.Riga_Plu_Lunghezza ?? 0;

            destination.Riga_Qta_PosInizio = source.Riga_Qta_PosInizio ?? 0;
            destination.Riga_Qta_Lunghezza = source.Riga_Qta_Lunghezza ?? 0;

            destination.Riga_Prezzo_PosInizio = source.Riga_Prezzo_PosInizio ?? 0;
            destination.Riga_Prezzo_Lunghezza = source.Riga_Prezzo_Lunghezza ?? 0;


            destination.DataAgg = source.DataAgg;
            destination.DataCreaz = source.DataCreaz;

            return true;
        }

        /// <summary>
        /// Returns null only when no scale has a matching prefix. The first scale whose prefix
        /// matches either returns a filled weighing or throws, because ParsingFilePesata returns
        /// true or throws, so later scales are never tried.
        /// </summary>
        public DTORecuperoPesata PesataDaBarcodeSacchetto(string barcode)
        {
            List<DTOBilancia> bilanciaList = GetAll();
            foreach (DTOBilancia bilancia in bilanciaList)
            {
                try
                {
                    // Positions are 1-based. For example, Prefisso_Inizio 1, Prefisso_Lunghezza 2
                    // and Prefisso_Valore "28" accept "2812345..." because Substring(0, 2) is
                    // "28". A barcode too short for the prefix window makes Substring throw.
                    if (bilancia.Prefisso_Inizio == 0 || bilancia.Prefisso_Lunghezza == 0)
                        continue; // Il prefisso su questa bilancia è impostato a 0 quindi escludo la bilancia dal recupero.

                    // Verifico che il barcode inizi con il prefisso settato per la bilancia
                    if (barcode.Substring(bilancia.Prefisso_Inizio - 1, bilancia.Prefisso_Lunghezza) != bilancia.Prefisso_Valore)
                        continue;
                }
                catch (Exception)
                {
                    // Rethrows unchanged, so a Substring error from the prefix check leaves the
                    // method as an ArgumentOutOfRangeException and is not wrapped in FwkException.
                    throw;
                }

                DTORecuperoPesata pesata = new DTORecuperoPesata();
                pesata.BarcodeSacchetto = barcode;

                // The scale number is optional and is read only when both its start and length are
                // set.
                if (bilancia.NumBilancia_Inizio != 0 && bilancia.NumBilancia_Lunghezza != 0)
                {
                    try
                    {
                        pesata.NumeroBilancia = barcode.Substring(bilancia.NumBilancia_Inizio - 1, bilancia.NumBilancia_Lunghezza);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }

                if (bilancia.TotalePesata_Inizio != 0 && bilancia.TotalePesata_Lunghezza != 0)
                {
                    try
                    {
                        // For example, start 8, length 5, digits "01250" and 2 decimal digits give
                        // 1250 / 10^2 = 12.5. Text that does not parse leaves the total at 0.
                        string totale = barcode.Substring(bilancia.TotalePesata_Inizio - 1, bilancia.TotalePesata_Lunghezza);
                        double tmpTotale = 0;
                        if (double.TryParse(totale, out tmpTotale))
                        {
                            if (bilancia.TotalePesata_CifreDecimali > 0)
                                tmpTotale = tmpTotale / Math.Pow(10, bilancia.TotalePesata_CifreDecimali);
                        }
                        // This value from the barcode is replaced whenever the weighing file
                        // contains a TOTALE line.
                        pesata.TotaleImporto = tmpTotale;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }

                // Unlike the scale number and total, the weighing number is required, because it
                // is needed to build the file name.
                if (bilancia.NumPesata_Inizio == 0 || bilancia.NumPesata_Lunghezza == 0)
                    throw new FwkException("Per la bilancia con prefisso " + bilancia.Prefisso_Valore + " non è stato configurato il valore NumPesata_Inizio oppure NumPesata_Lunghezza.", -999);

                try
                {
                    pesata.NumeroPesata = barcode.Substring(bilancia.NumPesata_Inizio-1, bilancia.NumPesata_Lunghezza);
                }
                catch (Exception ex)
                {
                    throw new FwkException("Per la bilancia con prefisso " + bilancia.Prefisso_Valore + " non è stato possibile recuperare il numero pesata per il barcode " + barcode + ", pos inizio "+string.Format("pesata {0}, lunghezza {1}. Errore: {2}", bilancia.NumPesata_Inizio, bilancia.NumPesata_Lunghezza, ex.Message), -999);
                }

                // Dopo aver acquisito i dati principali del barcode procedo con il recupero dei dati dal file e nel caso specifico della riga del totale.
                if (string.IsNullOrEmpty(bilancia.PercorsoFilesPesate))
                    throw new FwkException("Per la bilancia con prefisso " + bilancia.Prefisso_Valore + " non è stato trovato un percorso valido di recupero delle pesate.", -999);

                try
                {
                    // The format is lowered first so placeholders match in any case. For example,
                    // "B{NumBilancia}_{NumPesata}.TXT" with scale "01" and weighing "0042" becomes
                    // "b01_0042.txt".
                    DirectoryInfo dir = new DirectoryInfo(bilancia.PercorsoFilesPesate);
                    string nomeFile = bilancia.FormatoNomeFilePesata;
                    nomeFile = nomeFile.ToLower().Replace("{numbilancia}", pesata.NumeroBilancia.ToLower());
                    nomeFile = nomeFile.ToLower().Replace("{numpesata}", pesata.NumeroPesata.ToLower());
                    // The name is used as a GetFiles search pattern, so wildcards in the format
                    // are honoured and the first match is taken.
                    FileInfo filePesata = dir.GetFiles(nomeFile).FirstOrDefault();
                    if (filePesata == null)
                        throw new Exception("Per la bilancia con prefisso " + bilancia.Prefisso_Valore + " il percorso " + bilancia.PercorsoFilesPesate + " non contiene il file " + nomeFile + ". Verificare.");

                    if (ParsingFilePesata(filePesata, bilancia, ref pesata))
                        return pesata;

                }
                catch (Exception ex)
                {
                    // Any failure from the file lookup or the parsing, including its own
                    // FwkException, is rewrapped with only the message and code -999.
                    throw new FwkException(ex.Message, -999);
                }
            }
            return null;
        }

        /// <summary>
        /// Only the RESVTEC_800 layout is supported. Missing row positions get defaults that are
        /// written back into the passed DTOBilancia, so they stay on that in-memory object after
        /// the call.
        /// </summary>
        private bool ParsingFilePesata(FileInfo filePesata, DTOBilancia bilancia, ref DTORecuperoPesata pesata)
        {
            switch (bilancia.TipoBilancia)
            {
                case EnumeratoriDTO.enmTipoBilancia.RESVTEC_800:
                    break;
                default:
                    throw new FwkException("Il modello di bilancia impostato non è attualmente implementato. Procedura interrotta. ID modello scelto: " + bilancia.TipoBilancia.ToString(), -999);
            }

            decimal numeroDecimale = 0;

            string tmpQta = "";
            string tmpPrezzo = "";
            string totale = "";
            double tmpTotale = 0;

            // FileShare.ReadWrite lets the file be read while another process still has it open
            // for writing.
            using (FileStream fs = File.Open(filePesata.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                using (StreamReader sr = new StreamReader(fs))
                {
                    while (!sr.EndOfStream)
                    {
                        string riga = sr.ReadLine();
                        // Each line is read as either the TOTALE line or a detail row. A line
                        // shorter than six characters makes Substring throw.
                        if (riga.Substring(0, 6) == "TOTALE")
                        {
                            // The total sits in columns 29-36 with two implied decimals. For
                            // example, "00001250" gives 12.5.
                            totale = riga.Substring(28, 8);
                            if (!double.TryParse(totale, out tmpTotale))
                                throw new FwkException("Formato stringa totale non valido: " + totale, -999);
                            pesata.TotaleImporto = tmpTotale / 100;
                        }
                        else
                        {
                            DTORecuperoPesataItem item = new DTORecuperoPesataItem();

                            // Default PLU is columns 12-15, and default barcode is columns 9-21.
                            if (bilancia.Riga_Plu_PosInizio == 0)
                                bilancia.Riga_Plu_PosInizio = 12;
                            if (bilancia.Riga_Plu_Lunghezza == 0)
                                bilancia.Riga_Plu_Lunghezza = 4;
                            item.NumeroPLU = riga.Substring((int)bilancia.Riga_Plu_PosInizio - 1, (int)bilancia.Riga_Plu_Lunghezza);

                            if (bilancia.Riga_Barcode_PosInizio == 0)
                                bilancia.Riga_Barcode_PosInizio = 9;
                            if (bilancia.Riga_Barcode_Lunghezza == 0)
                                bilancia.Riga_Barcode_Lunghezza = 13;
                            item.Barcode = riga.Substring((int)bilancia.Riga_Barcode_PosInizio-1, (int)bilancia.Riga_Barcode_Lunghezza);

                            // Substring returns exactly the requested length, so this clears the
                            // barcode only when Riga_Barcode_Lunghezza is set to something other
                            // than 13.
                            if (item.Barcode.Length != 13)
                            {
                                //se il barcode non è lungo 13 è probabilmente un valore irrilevante come ad es. 8080300700111124
                                item.Barcode = "";
                            }
                            if (!string.IsNullOrEmpty(item.Barcode) && !string.IsNullOrWhiteSpace(item.Barcode))
                            {

                                // Se questo barcode è un codice articolo con checkdigit non corretto
                                // allora lo metto a stringa vuota.
                                // Un barcode ITF di 13 deve avere checkdigit corretto.
                                // (es 8080300700111124). In questo caso recupero il barcode della riga da plu e descrizione.
                                string checkC = new BarcodeService(OptionManagerIdentifier).CalcolaCheckDigit((string)(item.Barcode.Substring(0, 12)));
                                // The 13th character must equal the check digit that
                                // BarcodeService computes from the first 12.
                                string checkdigit = (string)item.Barcode.Substring(12, 1);
                                if (checkC != checkdigit)
                                {
                                    item.Barcode = "";
                                }
                            }
                            // eccezioni per questo articolo si utilizza il campo prefisso dalla tabella bilance.

                            if (!string.IsNullOrEmpty(item.Barcode) && !string.IsNullOrWhiteSpace(item.Barcode))
                            {
                                // Barcodes that start with the scale's own prefix are cleared, so
                                // only plain article barcodes are kept.
                                string valorePrefisso = bilancia.Prefisso_Valore;
                                if (valorePrefisso.Length > 0 && item.Barcode.Length >=valorePrefisso.Length && item.Barcode.Substring(bilancia.Prefisso_Inizio-1, valorePrefisso.Length) == valorePrefisso)
                                {
                                    item.Barcode = "";
                                }
                            }

                            // These defaults, 16 for price and 23 for quantity, are the same
                            // columns the fixed branch below reads directly.
                            if (bilancia.Riga_Prezzo_PosInizio == 0)
                                bilancia.Riga_Prezzo_PosInizio = 16;
                            if (bilancia.Riga_Prezzo_Lunghezza == 0)
                                bilancia.Riga_Prezzo_Lunghezza = 5;

                            if (bilancia.Riga_Qta_PosInizio == 0)
                                bilancia.Riga_Qta_PosInizio = 23;
                            if (bilancia.Riga_Qta_Lunghezza == 0)
                                bilancia.Riga_Qta_Lunghezza = 5;

                            // Stays 1 when the quantity text does not parse.
                            item.Qta = 1;
                            // Zeros in columns 29-36 select the fixed layout. The quantity in
                            // columns 23-27 is divided by the conversion option, and the price in
                            // columns 16-20 is divided by 100.
                            if (riga.Substring(28, 8) == "00000000")
                            {
                                tmpQta = riga.Substring(22, 5);
                                // For example, "00500" with a factor of 1000 gives 0.5. With a
                                // price of "00250", or 2.50, the unit price becomes 5.00000.
                                if (decimal.TryParse(tmpQta, out numeroDecimale))
                                    item.Qta = numeroDecimale / (decimal)_optionManager.TicketOnline_FattoreConversionePrezzoImposto.OptionValue;
                                tmpPrezzo = riga.Substring(15, 5);
                                if (decimal.TryParse(tmpPrezzo, out numeroDecimale))
                                    item.PrezzoVendita = numeroDecimale/100M;
                                // The unit price is rounded to 5 decimals, with midpoints rounded
                                // away from zero.
                                item.PrezzoUnitario = Math.Round(item.PrezzoVendita / item.Qta, 5, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                // Here the configured quantity is used as read, without the
                                // conversion factor.
                                tmpQta = riga.Substring((int)bilancia.Riga_Qta_PosInizio - 1, (int)bilancia.Riga_Qta_Lunghezza);
                                if (decimal.TryParse(tmpQta, out numeroDecimale))
                                    item.Qta = numeroDecimale;
                                tmpPrezzo = riga.Substring((int)bilancia.Riga_Prezzo_PosInizio-1, (int)bilancia.Riga_Prezzo_Lunghezza);
                                // A blank price field falls back to columns 29-36.
                                if (string.IsNullOrEmpty(tmpPrezzo) || string.IsNullOrWhiteSpace(tmpPrezzo))
                                    tmpPrezzo = riga.Substring(28, 8);
                                if (decimal.TryParse(tmpPrezzo, out numeroDecimale))
                                    item.PrezzoVendita = numeroDecimale/100M;
                                // Forces a quantity of at least 1 before the unit price division
                                // below.
                                if (item.Qta == 0)
                                    item.Qta = 1;
                                item.PrezzoUnitario = Math.Round(item.PrezzoVendita / item.Qta, 5, MidpointRounding.AwayFromZero);
                            }
                            // Every non-TOTALE line adds one row, in file order.
                            pesata.Righe.Add(item);
                        }
                    }
                }
            }

            // Reached only after the whole file has been read without an exception.
            pesata.IsOk = true;
            return true;
        }
    }
}
