/*
 * Holds two flat shapes. DTOCausaleContabileConto ties an IdCausaleContabile to an imputation id
 * and an account id with a movement type. DTOCausaleContabile holds a description, a register id
 * and a set of optional flags and codes. Neither class references the other as an object; only the
 * matching id names link them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace VelroVel.DTO
{   
    public class DTOCausaleContabileConto
    {   
        public Int32 Id { get; set; }
    
        public Int32? IdCausaleContabile { get; set; }
    
        public Int32? IdImputazione { get; set; }
    
        public Int32? IdConto { get; set; }
    
        /// <summary>
        /// TipoMovimento is a plain nullable int, not an enum, so any integer value is accepted.
        /// </summary>
        public Int32? TipoMovimento { get; set; }
    
        public DateTime? DataCreaz { get; set; }
    
        public DateTime? DataAgg { get; set; }
    
        /// <summary>
        /// With MinimumLength = 0 and null allowed, only strings over 255 characters fail.
        /// </summary>
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }
    }


    public class DTOCausaleContabile
    {
        public Int32 Id { get; set; }
    
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Descrizione { get; set; }
    
        public DateTime? DataCreaz { get; set; }
    
        public DateTime? DataAgg { get; set; }
    
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }

        /// <summary>
        /// Every option from here on is nullable, so null stays distinct from false or 0 for each
        /// of them.
        /// </summary>
        public bool? ClienteObbligatorio { get; set; }

        public Int32? IdRegistroContabile { get; set; }

        public bool? DocumentoObbligatorio { get; set; }

        public Int32? Relazione { get; set; }

        public bool? IsMostraScadenziario { get; set; }

        public Int32? TipoScadenzaFornitore { get; set; }

        public bool? BloccoImputazione { get; set; }

        public bool? RichiediCliFor { get; set; }

        /// <summary>
        /// IdTipoCausaleContabile is a bare nullable id. No type is referenced here to resolve it.
        /// </summary>
        public Int32? IdTipoCausaleContabile { get; set; }
    }
}
