/*
 * Wraps one DTOColloDettaglio for COM, translating the inner nullable ids to int with -1 standing
 * for null in both directions and passing strings through unchanged. ComDTOCollo builds one of
 * these around each inner detail line when its DTOCollo is assigned, and collects the inner
 * objects back when DTOCollo is read.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ComDTOColloDettaglio : IDTOColloDettaglio
    {

        /// <summary>
        /// The wrapper starts with a new detail line, so one created without an assignment already
        /// has an object to write into.
        /// </summary>
        public DTOColloDettaglio DTOColloDettaglio { get; set; } = new DTOColloDettaglio();
        public int IdDTOCollo
        {
            get
            {
                return DTOColloDettaglio.IdDTOCollo ?? -1;
            }
            set
            {
                DTOColloDettaglio.IdDTOCollo = value == -1 ? (int?)null : value;
            }
        }

        public string Barcode
        {
            get
            {
                return DTOColloDettaglio.Barcode;
            }
            set
            {
                DTOColloDettaglio.Barcode = value;
            }
        }

        public string Descrizione
        {
            get
            {
                return DTOColloDettaglio.Descrizione;
            }
            set
            {
                DTOColloDettaglio.Descrizione = value;
            }
        }

        public int IdArticolo
        {
            get
            {
                return DTOColloDettaglio.IdArticolo ?? -1;
            }
            set
            {
                DTOColloDettaglio.IdArticolo = value == -1 ? (int?)null : value;
            }
        }

        public int IdDTOColloDettaglio
        {
            get
            {
                return DTOColloDettaglio.IdArticolo ?? -1;
            }
            set
            {
                DTOColloDettaglio.IdArticolo = value == -1 ? (int?)null : value;
            }
        }

        public double Quantita
        {
            get
            {
                // A null quantity reads as 0.0. The setter stores any double as given, since this
                // property uses no sentinel value.
                return DTOColloDettaglio.Quantita ?? 0.0;
            }
            set
            {
                DTOColloDettaglio.Quantita = value;
            }
        }
    }
}
