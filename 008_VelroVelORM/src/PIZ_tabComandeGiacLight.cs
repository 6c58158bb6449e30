/*
 * Holds one line of a comanda. It stores ids, a line number, the article, a variation flag and id,
 * an optional Formato, a decimal quantity, text, an optional master-line id and a deletion flag.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    public class PIZ_tabComandeGiacLight
    {
        public int ID { get; set; }
        public int idComanda { get; set; }
        public int idTavolo { get; set; }
        public int Riga { get; set; }
        public int idArticolo { get; set; }
        public bool Variazione { get; set; }
        public int idVariazione { get; set; }
        public Nullable<int> Formato { get; set; }
        /// <summary>
        /// Qta is a decimal, so fractions such as 0.5 are stored exactly, unlike the double
        /// quantita in PIZ_KM_Righe.
        /// </summary>
        public decimal Qta { get; set; }
        public string Descrizione { get; set; }
        public Nullable<int> idRigaMaster_Mezza { get; set; }
        public bool Eliminato { get; set; }
    }
}
