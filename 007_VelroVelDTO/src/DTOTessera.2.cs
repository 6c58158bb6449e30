using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOTessera
    {
        /// <summary>
        /// Chiave Primaria (Auto generata)
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// ID del modello di tessera (viene associato il programma commerciale)
        /// </summary>
        [Required]
        public int IdModelloTessera { get; set; }

        /// <summary>
        /// ID del cliente a cui é emessa la tessera
        /// </summary>
        [Required]
        public int IdCliente { get; set; }

        /// <summary>
        /// Codice univoco della tessera (bar-code)
        /// </summary>
        [Required]
        [StringLength(60, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CodiceTessera { get; set; }

        /// <summary>
        /// Flag per verifica se la carta è attiva o meno
        /// </summary>
        public bool IsAttiva { get; set; }

        /// <summary>
        /// Data dalla quale la tessera è attiva
        /// </summary>
        [Required]
        public DateTime AttivaDal { get; set; }

        /// <summary>
        /// Data dalla quale la tessera NON è attiva.         
        /// </summary>
        [Required]
        public DateTime DisattivaDal { get; set; }

        /// <summary>
        /// Saldo della tessera, non obbligatoria (varia sulla valutazione delle transazioni).
        /// </summary>
        public decimal Saldo_Tessera { get; set; }

        /// <summary>
        /// Data dell'ultima transazione eseguita su questa tessera.
        /// </summary>
        public DateTime Saldo_DataUltimaTransazione { get; set; }
        
        /// <summary>
        /// Riferimento alla Parent Card
        /// </summary>
        public DTOTessera FamilyCard { get; set; }

        public DateTime DataCreaz { get; set; }

        public DateTime DataAgg { get; set; }

    }
}
