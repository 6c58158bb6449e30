// Data contracts of the hub's passive-invoice service, written from the operation signatures and from what
// Gestione2CSolution's callers read; types whose members nothing reads are left empty. Invoice data lives in the
// service's DTO namespace (beside StatoEsitiEnum), upload, attachment and filter types in FPPA.Wcf.DTO (beside TipoFile).
namespace ZalbeZo.ServiceReferenceFatturaPassiva {
    using System;
    using System.Runtime.Serialization;

    [DataContract(Namespace="http://fornitore.example/FatturaPassivaPA/DTO/V1.0")]
    public class DatiFattura {
        [DataMember]
        public long IdSdi { get; set; }
        [DataMember]
        public DateTime DataSdi { get; set; }
        [DataMember]
        public string MittenteFattura { get; set; }
        [DataMember]
        public string NomeFile { get; set; }
    }

    [DataContract(Namespace="http://fornitore.example/FatturaPassivaPA/DTO/V1.0")]
    public class Fattura {
        [DataMember]
        public byte[] FileFattura { get; set; }
    }

    [DataContract(Namespace="http://fornitore.example/FatturaPassivaPA/DTO/V1.0")]
    public class Autorizzazione { }

    [DataContract(Namespace="http://fornitore.example/FatturaPassivaPA/DTO/V1.0")]
    public class GetFattureRequest { }

    [DataContract(Namespace="http://fornitore.example/FatturaPassivaPA/DTO/V1.0")]
    public enum TipoEsitoCommittenteEnum {
        [EnumMember]
        Accettazione,
        [EnumMember]
        Rifiuto,
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/FPPA.Wcf.DTO")]
    public class AttachmentDescriptionRequest { }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/FPPA.Wcf.DTO")]
    public class AttachmentIdentifier { }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/FPPA.Wcf.DTO")]
    public class AttachmentRequest { }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/FPPA.Wcf.DTO")]
    public class AttachmentsRequest { }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/FPPA.Wcf.DTO")]
    public class AttachmentsResponse { }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/FPPA.Wcf.DTO")]
    public class Auth { }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/FPPA.Wcf.DTO")]
    public class ConfigurationAccountingNotes { }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/FPPA.Wcf.DTO")]
    public class ElectronicInvoiceFilterPdf { }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/FPPA.Wcf.DTO")]
    public class ElectronicInvoicePdfResponse { }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/FPPA.Wcf.DTO")]
    public class ElectronicInvoiceResponseFile { }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/FPPA.Wcf.DTO")]
    public class ElectronicInvoiceState { }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/FPPA.Wcf.DTO")]
    public class ElectronicInvoiceStateDataProcessing { }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/FPPA.Wcf.DTO")]
    public class FileResponse { }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/FPPA.Wcf.DTO")]
    public class GetElectronicInvoicesFilter { }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/FPPA.Wcf.DTO")]
    public class LegalStoragePdD { }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/FPPA.Wcf.DTO")]
    public class LegalStorageRdV { }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/FPPA.Wcf.DTO")]
    public class PassiveInvoiceAccountingNotesRequest { }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/FPPA.Wcf.DTO")]
    public class PassiveInvoiceUploadLimit { }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/FPPA.Wcf.DTO")]
    public class PassiveInvoiceUploadResponse { }

}
