/*
 * Plain data class describing how to cut a weighed-goods barcode into prefix, article code, check
 * digit, weight and price fields, each given by a start position and a length, with decimal digit
 * counts for weight and price. All fields are non-nullable ints except the prefix value and the
 * weight unit strings.
 */
using System.Xml.Serialization;

namespace VelroVel.ORM
{
	public class tabBarcodePesoStruct
	{
		public int idRiga{get; set;}
		public int Ordinamento{get; set;}
		public string Prefisso_Valore{get; set;}
		public int Prefisso_Inizio{get; set;}
		public int prefisso_lunghezza{get; set;}
		public int codiceArticolo_inizio{get; set;}
		public int codiceArticolo_Lunghezza{get; set;}
		public int checkDigit_inizio{get; set;}
		public int checkDigit_lunghezza{get; set;}
		public int pesata_inizio{get; set;}
		public int pesata_lunghezza{get; set;}
		public string pesata_Um{get; set;}
		public int prezzo_inizio{get; set;}
		public int prezzo_lunghezza{get; set;}
		public int prezzo_numeroCifreDecimali{get; set;}
		public int pesata_numeroCifreDecimali{get; set;}

		public int TipobcBilancia { get; set; }
    }
}
