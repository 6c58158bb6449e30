/*
 * Defines the data shapes exchanged for fidelity-card operations. The response classes derive from
 * DTOGenericResponse and carry their payload in a data property. The save class describes a
 * confirmed transaction with its receipt, card code and prize article ids. Constructors create
 * their list properties empty so callers can add to them directly; FidelityTransazioniDto and
 * Items have no initializer and stay null until assigned.
 */
using System;
using System.Collections.Generic;
using VelroVel.DTO.Zefiro.Base;


namespace VelroVel.DTO.Zefiro.Fidelity
{
    public class ConfermaTransazioneFidelityOutputObjectDtoResponse : DTOGenericResponse
    {
        public ConfermaTransazioneFidelityOutputObjectDto data { get; set; }
    }

    /// <summary>
    /// Reports the outcome of a confirmed transaction: the card, two balance lists (the one named
    /// Prima and the current one), and the prizes split into collected objects and the ids of those
    /// not collected.
    /// </summary>
    public class ConfermaTransazioneFidelityOutputObjectDto
    {
        public ConfermaTransazioneFidelityOutputObjectDto()
        {
            PremiRiscossiDto = new List<PremioFidelityObjectDto>();
            PremiNonRiscossiIds = new List<long>();
            SaldoFidelityPrimaDto = new List<SaldoFidelityDettaglioObjectDto>();
            SaldoFidelityDto = new List<SaldoFidelityDettaglioObjectDto>();
        }

        public FidelityDto FidelityDto { get; set; }

        public List<SaldoFidelityDettaglioObjectDto> SaldoFidelityPrimaDto { get; set; }
        public List<SaldoFidelityDettaglioObjectDto> SaldoFidelityDto { get; set; }

        public List<PremioFidelityObjectDto> PremiRiscossiDto { get; set; }
        public List<long> PremiNonRiscossiIds { get; set; }
    }

    public class ConfermaTransazioneFidelityConScontrinoDtoSave
    {
        public ConfermaTransazioneFidelityConScontrinoDtoSave()
        {
            ArticoliPremioIds = new List<int>();//teniamo come articolo int perchè ogni prodotto dovreà poter avere meno di 2 miliardi di premi, anche se è ampiamente improbabile.
        }


        public DocumentoSaldoFidelityDtoSave ScontrinoDtoSave { get; set; }
        public string CodiceTesseraFidelity { get; set; }

        /// <summary>
        /// Usato per aggiornare il documento inviato precedentemente per iniziare la contabilizzazione dei punti fedeltà
        /// </summary>
        public string GuidDocumento { get; set; }
        /// <summary>
        /// Prize article ids are int here, while the ids of uncollected prizes in the output object
        /// are long.
        /// </summary>
        public List<int> ArticoliPremioIds { get; set; }
    }

    public class SaldoFidelityScontrinoResponse : DTOGenericResponse
    {
        public SaldoFidelityObjectDto data { get; set; }
    }

    /// <summary>
    /// Groups the card, its prizes and three balance lists, one of them tied to the document; the
    /// constructor does not create the transaction list.
    /// </summary>
    public class SaldoFidelityObjectDto
    {
        public SaldoFidelityObjectDto()
        {
            PremiDto = new List<PremioFidelityObjectDto>();

            SaldoFidelityDto = new List<SaldoFidelityDettaglioObjectDto>();
            SaldoFidelityDaDocumentoDto = new List<SaldoFidelityDettaglioObjectDto>();


            SaldoFidelityTotaleDto = new List<SaldoFidelityDettaglioObjectDto>();
        }

        //Carte fedeltà soggetto
        public FidelityDto FidelityDto { get; set; }
        public List<PremioFidelityObjectDto> PremiDto { get; set; }


        public List<SaldoFidelityDettaglioObjectDto> SaldoFidelityDto { get; set; }

        public List<SaldoFidelityDettaglioObjectDto> SaldoFidelityDaDocumentoDto { get; set; }

        public List<SaldoFidelityDettaglioObjectDto> SaldoFidelityTotaleDto { get; set; }

        public List<FidelityTransazioneDto> FidelityTransazioniDto { get; set; }
    }

    public class QueryResultDtoOfFidelityDto : DTOGenericResponse
    {
        public QueryResultDtoOfFidelityDtoItems data { get; set; }
    }

    public class QueryResultDtoOfFidelityDtoItems
    {
        public List<FidelityDto> Items { get; set; }
    }

    /// <summary>
    /// A card's validity is given by IsAttiva together with optional activation and deactivation
    /// dates; FidelityPadreId optionally links the card to another fidelity record.
    /// </summary>
    public class FidelityDto : BaseAziendaEntityDto
    {
        public string Codice { get; set; }
        public string Descrizione { get; set; }
        public Nullable<long> FidelityTipoId { get; set; }
        public Nullable<long> SoggettoId { get; set; }
        public Nullable<DateTime> DataAttivazione { get; set; }
        public Nullable<DateTime> DataDisattivazione { get; set; }
        public Boolean IsAttiva { get; set; }
        public Nullable<long> FidelityPadreId { get; set; }
    }
}
