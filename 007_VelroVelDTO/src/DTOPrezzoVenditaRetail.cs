/*
 * Carries one retail sale price row, keyed by list id, article id and three variant ids. It also
 * holds the current price, taxable amount, four discount values and four numbered history slots.
 * Each slot, Storico1 to Storico4, repeats the same list, article, taxable, price, discount,
 * imposed price and date fields, so a change to one slot's fields needs the same change in the
 * other three to keep them parallel. There is no constructor and no logic: nullable numbers start
 * null, ints start at zero and IsPrezzoBloccato starts false.
 */
using System.ComponentModel.DataAnnotations;
using VelroVel.DTO.Anagrafiche;
using System;

namespace VelroVel.DTO
{
    public class DTOPrezzoVenditaRetail
    {
        /// <summary>
        /// IdListino and IdArticolo are plain ints, so an unset key reads as 0. Listino and
        /// DTOProdotto are navigation objects that stay null unless a caller fills them.
        /// </summary>
        public int IdListino { get; set; }

        public DTOListinoVenditaRetail Listino { get; set; }

        public int IdArticolo { get; set; }

        public int IdVariante1 { get; set; }

        public int IdVariante2 { get; set; }

        public int IdVariante3 { get; set; }

        /// <summary>
        /// Prices and discounts are double? so that null, meaning no value set, can be told apart
        /// from an explicit 0.
        /// </summary>
        public double? Prezzo { get; set; }

        public double? PrezzoConSconto { get; set; }

        public double? PrezzoImposto { get; set; }

        public DTOProdotto DTOProdotto { get; set; }

        public double? Imponibile { get; set; }

        public double? ImponibileConSconto { get; set; }

        public double? Sconto1 { get; set; }

        public double? Sconto2 { get; set; }

        public double? Sconto3 { get; set; }

        public double? Sconto4 { get; set; }

        /// <summary>
        /// First of four history slots with identical field sets; every field is nullable, so an
        /// empty slot simply reads as null throughout.
        /// </summary>
        public int? IdListinoStorico1 { get; set; }

        public int? IdArticoloStorico1 { get; set; }

        public double? ImponibileStorico1 { get; set; }

        public double? PrezzoVenditaStorico1 { get; set; }

        public double? Sconto1Storico1 { get; set; }

        public double? Sconto2Storico1 { get; set; }

        public double? Sconto3Storico1 { get; set; }

        public double? Sconto4Storico1 { get; set; }

        public double? PrezzoImpostoStorico1 { get; set; }

        public DateTime? DataStorico1 { get; set; }

        public int? IdListinoStorico2 { get; set; }

        public int? IdArticoloStorico2 { get; set; }

        public double? ImponibileStorico2 { get; set; }

        public double? PrezzoVenditaStorico2 { get; set; }

        public double? Sconto1Storico2 { get; set; }

        public double? Sconto2Storico2 { get; set; }

        public double? Sconto3Storico2 { get; set; }

        public double? Sconto4Storico2 { get; set; }

        public double? PrezzoImpostoStorico2 { get; set; }

        public DateTime? DataStorico2 { get; set; }

        public int? IdListinoStorico3 { get; set; }

        public int? IdArticoloStorico3 { get; set; }

        public double? ImponibileStorico3 { get; set; }

        public double? PrezzoVenditaStorico3 { get; set; }

        public double? Sconto1Storico3 { get; set; }

        public double? Sconto2Storico3 { get; set; }

        public double? Sconto3Storico3 { get; set; }

        public double? Sconto4Storico3 { get; set; }

        public double? PrezzoImpostoStorico3 { get; set; }

        public DateTime? DataStorico3 { get; set; }

        public int? IdListinoStorico4 { get; set; }

        public int? IdArticoloStorico4 { get; set; }

        public double? ImponibileStorico4 { get; set; }

        public double? PrezzoVenditaStorico4 { get; set; }

        public double? Sconto1Storico4 { get; set; }

        public double? Sconto2Storico4 { get; set; }

        public double? Sconto3Storico4 { get; set; }

        public double? Sconto4Storico4 { get; set; }

        public double? PrezzoImpostoStorico4 { get; set; }

        public DateTime? DataStorico4 { get; set; }

        public bool IsPrezzoBloccato { get; set; }

        public DateTime? DataCreaz { get; set; }

        public DateTime? DataAgg { get; set; }

        public string CodiceIva { get; set; }

        public double? AliquotaIva { get; set; }

        public int idFornitore { get; set; }


    }
}
