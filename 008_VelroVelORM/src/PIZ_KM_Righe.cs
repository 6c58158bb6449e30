/*
 * Holds one KM line: its idTestata, idCameriere and idPietanza, turn and line indexes, text, a
 * double quantity, insert and completion times, two flags and an optional unit price.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    public class PIZ_KM_Righe
    {
        public int ID { get; set; }
        /// <summary>
        /// idTestata matches PIZ_KM_Testate.ID by name only; nothing here declares that link.
        /// </summary>
        public int idTestata { get; set; }
        public int idCameriere { get; set; }
        public int IndiceTurno { get; set; }
        public int IndiceRiga { get; set; }
        public int idPietanza { get; set; }
        public string DescrizioneRiga { get; set; }
        public double quantita { get; set; }
        public System.DateTime DataOraInserimento { get; set; }
        /// <summary>
        /// DataOraCompletamento is nullable, so a line with no completion time holds null;
        /// RigaCompletata is stored as its own bool.
        /// </summary>
        public Nullable<System.DateTime> DataOraCompletamento { get; set; }
        public bool isModificabile { get; set; }
        public bool RigaCompletata { get; set; }
        public Nullable<double> PrezzoUnitario { get; set; }
    }
}
