#pragma warning disable 1591

namespace ZalbeZo.ServiceReferenceFatturaPassiva {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StatoArchiviazioneEnum", Namespace="http://fornitore.example/FatturaPassivaPA/DTO/V1.0")]
    public enum StatoArchiviazioneEnum : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DaConservare = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VersataPdV = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VersataRdV = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Conservata = 3,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StatoEsitiEnum", Namespace="http://fornitore.example/FatturaPassivaPA/DTO/V1.0")]
    public enum StatoEsitiEnum : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sconosciuto = -1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InAttesaEsito = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EsitoAccettazione = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EsitoRifiuto = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EsitoScartato = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DecorrenzaTermini = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LottoFatture = 5,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TipoEsitoFatturaEnum", Namespace="http://fornitore.example/FatturaPassivaPA/DTO/V1.0")]
    public enum TipoEsitoFatturaEnum : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotificaEsitoCommittenteAccettazione = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotificaEsitoCommittenteRifiuto = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ScartoEsitoCommittente = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotificaDecorrenzaTermini = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MetadatiInvioFattura = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TipoFile", Namespace="http://schemas.datacontract.org/2004/07/FPPA.Wcf.DTO")]
    public enum TipoFile : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FatturaAttiva = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FatturaPassiva = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EsitoFatturaAttiva = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EsitoFatturaPassiva = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AllegatoFattura = 5,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ePassiveInvoiceUploadState", Namespace="http://schemas.datacontract.org/2004/07/FPPA.Wcf.DTO")]
    public enum ePassiveInvoiceUploadState : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Processing = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failed = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ValidFile = 3,
    }
}

#pragma warning restore 1591
