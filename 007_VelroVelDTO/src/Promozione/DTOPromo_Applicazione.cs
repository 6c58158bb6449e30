/*
 * Carries one promotion record keyed by ID. It is tied to an order row through idComanda,
 * idContoSeparato and Riga, and to a promo through idPromo, idGruppoPromo and idDettaglioPromo.
 * Alongside these it holds the promo's mechanic, threshold data and state flags. It has no logic
 * of its own.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO.Promozione
{
    public class DTOPromo_Applicazione
    {
        /// <summary>
        /// [Key] marks ID as the primary key for data-annotation-aware tooling such as Entity
        /// Framework; the int reads 0 until assigned.
        /// </summary>
        [Key]
        public int ID { get; set; }
        public int idComanda { get; set; }
        public int idContoSeparato { get; set; }
        public int Riga { get; set; }
        //PROMO
        public int idPromo { get; set; }
        public int idGruppoPromo { get; set; }
        public int idDettaglioPromo { get; set; }
        //MECCANICA PROMO
        public EnumeratoriDTO.TipoOperazionePromo OperazionePromo { get; set; }
        public decimal? ValorePromo { get; set; }  //Percentuale sconto e quant.omaggio
        public int? idPietanzaOmaggio { get; set; }
        public int? idCategoriaOmaggio { get; set; }
        public int? idGruppoCategoria { get; set; }
        public string Barcode { get; set; }
        /// <summary>
        /// The bool? flags are three-state: null means unset and is distinct from false, so readers
        /// must test HasValue or compare with true.
        /// </summary>
        public bool? isApplicata { get; set; }
        public bool? isSuRichiesta { get; set; }
        public DateTime? DataCreaz { get; set; }
        public DateTime? DataAgg { get; set; }
        public int? idCliente { get; set; }
        public bool isEscludiConsegna { get; set; }
        public bool isQtaEsatta { get; set; }
        public int qtaSoglia { get; set; }
        public bool isFromPagamento { get; set; }
        //IMPORTO/QUANTITA
        public decimal? ImportoSoglia { get; set; }
        public string ObiettivoSoglia { get; set; }   //Pietanza o Categoria
        public int? IdObiettivoSoglia { get; set; }
        public bool SeNonGiaInPromo { get; set; } //Se dovrò applicare su nuove pietanza se cambio quantità o elimino/aggiungo pietanze, devo avvisare cliente
        public bool? isApplicaRigheMenu { get; set; }
        public bool? isOmaggioNoAggiunta { get; set; }
    }
}
