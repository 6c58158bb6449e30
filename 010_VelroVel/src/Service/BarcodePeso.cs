/*
 * Groups the Option settings that lay out a scale barcode as fixed-width fields: a prefix and its
 * expected value, the article code, a check digit, the weight with its unit and decimals, and the
 * price with its decimals. Each field is a start and length pair, read under its own settings key.
 * A separate type setting decides whether the barcode is read as carrying a price or a weight.
 */
using VelroVel.DTO;
using VelroVel.ORM;
namespace VelroVel.Service {
    public class BarcodePeso {
        public BarcodePeso() {

        }

        /// <summary>
        /// Every start and length defaults to 0 until the setting under that key says otherwise.
        /// </summary>
        public Option<int> prefisso_inizio { get; } = new Option<int>("BCPeso_prefisso_start", 0);
        public Option<int> prefisso_lunghezza { get; } = new Option<int>("BCPeso_prefisso_len", 0);
        public Option<string> prefisso_valore { get; } = new Option<string>("BCPeso_prefisso_value", "");

        public Option<int> codiceArticolo_inizio { get; } = new Option<int>("BCPeso_codArt_start", 0);
        public Option<int> codiceArticolo_lunghezza { get; } = new Option<int>("BCPeso_codArt_len", 0);

        public Option<int> checkDigit_inizio { get; } = new Option<int>("BCPeso_checkDigit_start", 0);
        public Option<int> checkDigit_lunghezza { get; } = new Option<int>("BCPeso_checkDigit_len", 0);

        public Option<int> pesata_inizio { get; } = new Option<int>("BCPeso_pesata_start", 0);
        public Option<int> pesata_lunghezza { get; } = new Option<int>("BCPeso_pesata_len", 0);

        public Option<string> pesata_Um { get; } = new Option<string>("BCPeso_pesata_UM", "");


        public Option<int> prezzo_inizio { get; } = new Option<int>("BCPeso_prezzo_start", 0);
        public Option<int> prezzo_lunghezza { get; } = new Option<int>("BCPeso_prezzo_len", 0);

        /// <summary>
        /// Decimal counts for the price and weight fields, each defaulting to 0.
        /// </summary>
        public Option<int> prezzo_numeroCifreDecimali { get; } = new Option<int>("BCPeso_prezzo_numeroCifreDecimali", 0);
        public Option<int> pesata_numeroCifreDecimali { get; } = new Option<int>("BCPeso_pesata_numeroCifreDecimali", 0);

        /// <summary>
        /// Default 1, so unless this setting is changed the barcode is treated as weight-based.
        /// </summary>
        Option<int> TipobcBilancia = new Option<int>("BCPrezzo_tipoCodice", 1);

        public bool isPrezzo {
            get {
                // Only the value 2 selects price mode; isPeso is its negation, so any other value
                // means weight.
                return TipobcBilancia.OptionValue == 2;
            }
        }
        public bool isPeso {
            get {
                return !isPrezzo;
            }
        }
    }
}
