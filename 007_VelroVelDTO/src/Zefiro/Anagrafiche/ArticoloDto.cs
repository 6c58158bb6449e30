/*
 * Describes one article as a Zefiro DTO and inherits the id, AziendaId and audit fields from
 * BaseAziendaEntityDto. Each linked record appears both as a nullable id (UnitaMisuraVenditaId,
 * RepartoId, CategoriaId, ProduttoreId, ImpostaId) and as flattened text fields such as
 * UnitaMisuraVenditaDescrizione or RepartoPath. The text fields are plain strings set apart from
 * the ids.
 */
namespace VelroVel.DTO.Zefiro.Anagrafiche
{
    public class ArticoloDto : VelroVel.DTO.Zefiro.Base.BaseAziendaEntityDto
    {
        public string ProduttoreDescrizione { get; set; }
        public string UnitaMisuraVenditaDescrizione { get; set; }
        public string UnitaMisuraAcquistoDescrizione { get; set; }
        public string UnitaMisuraMagazzinoDescrizione { get; set; }
        public string ImpostaDescrizione { get; set; }
        /// <summary>
        /// Non-nullable decimal: when no value is set it reads 0, which cannot be told apart from a
        /// real 0 percentage.
        /// </summary>
        public decimal ImpostaPercentuale { get; set; }
        public string ImpostaCodice { get; set; }
        public string RepartoDescrizione { get; set; }
        public string CategoriaDescrizione { get; set; }
        public string CategoriaPath { get; set; }
        public string RepartoPath { get; set; }

        public string ArticoloFornitoreCodice { get; set; }
        public string ArticoloFornitoreSoggettoDescrizione { get; set; }
        public decimal PrezzoAcquistoPrezzoAcquistoUnitarioConScontoSenzaImposta { get; set; }
        public string GiacenzaString { get; set; }

        public decimal ListinoDettaglioPrezzoUnitarioSenzaScontoSenzaImposta { get; set; }

        public string Codice { get; set; }
        public string Descrizione { get; set; }
 
        public long? UnitaMisuraVenditaId { get; set; }
   
        public long? UnitaMisuraAcquistoId { get; set; }
      
        public long? UnitaMisuraMagazzinoId { get; set; }

      
        public long? RepartoId { get; set; }

       
        public long? CategoriaId { get; set; }

     
        public string CodiceArticoloProduttore { get; set; }

        public long? ProduttoreId { get; set; }
 
        /// <summary>
        /// These plain bool flags read false when never set, IsAttivo included.
        /// </summary>
        public bool IsMovimentaGiacenza { get; set; }
        public bool IsAcquisto { get; set; }
        public bool IsVendita { get; set; }
        public string ImmagineCopertinaMiniatura { get; set; }
        public string ImmagineCopertinaMiniaturaTestoAlternativo { get; set; }

        public long? ImpostaId { get; set; }
        public string SchedaTecnica { get; set; }

        public bool IsAttivo { get; set; }
    }
}
