/*
 * Identifies an article by id and three variant ids plus an optional expiry date, exposed to COM
 * through IDTOChiaveBarcode.
 */
using System;
using System.Runtime.InteropServices;
using VelroVel.DTO.DtoForCom;
// ReSharper disable InheritdocConsiderUsage

namespace VelroVel.DTO
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class DTOChiaveBarcode : IDTOChiaveBarcode
    {
        /// <summary>
        /// COM-facing, non-nullable view of DataScadenza. A null date reads as DateTime.MinValue,
        /// and any value not after the setter's cutoff is stored as null, so writing MinValue back
        /// clears the date.
        /// </summary>
        public DateTime cDataScadenza
        {
            get
            {
                if (DataScadenza == null)
                    return DateTime.MinValue;
                return (DateTime)DataScadenza;
            }
            set
            {
                if (value > new DateTime(1950, 12, 30))
                {
                    DataScadenza = value;
                }
                else
                {
                    DataScadenza = null;
                }
            }
        }

        public int idArticolo { get; set; }
        public int idVariante1 { get; set; }
        public int idVariante2 { get; set; }
        public int idVariante3 { get; set; }

        public DateTime? DataScadenza { get; set; }
    }
}
