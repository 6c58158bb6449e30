namespace ZalbeZo.ServiceReferenceFatturaPassiva {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0", ConfigurationName="ServiceReferenceFatturaPassiva.IFatturaPassivaPA")]
    public interface IFatturaPassivaPA {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/Contatto", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/ContattoResponse")]
        bool Contatto(string codiceCliente, byte[] passwordServizi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/Contatto", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/ContattoResponse")]
        System.Threading.Tasks.Task<bool> ContattoAsync(string codiceCliente, byte[] passwordServizi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetVersion", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetVersionResponse")]
        string GetVersion(string codiceCliente, byte[] passwordServizi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetVersion", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetVersionResponse")]
        System.Threading.Tasks.Task<string> GetVersionAsync(string codiceCliente, byte[] passwordServizi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetAutorizzazioni", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetAutorizzazioniRespo" +
            "nse")]
        Autorizzazione GetAutorizzazioni(string codiceCliente, byte[] passwordServizi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetAutorizzazioni", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetAutorizzazioniRespo" +
            "nse")]
        System.Threading.Tasks.Task<Autorizzazione> GetAutorizzazioniAsync(string codiceCliente, byte[] passwordServizi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetFatture", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetFattureResponse")]
        DatiFattura[] GetFatture(string codiceCliente, byte[] passwordServizi, string codiceUfficio);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetFatture", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetFattureResponse")]
        System.Threading.Tasks.Task<DatiFattura[]> GetFattureAsync(string codiceCliente, byte[] passwordServizi, string codiceUfficio);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetFattureParam", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetFattureParamRes" +
            "ponse")]
        DatiFattura[] GetFattureParam(string codiceCliente, byte[] passwordServizi, string codiceUfficio, GetFattureRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetFattureParam", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetFattureParamRes" +
            "ponse")]
        System.Threading.Tasks.Task<DatiFattura[]> GetFattureParamAsync(string codiceCliente, byte[] passwordServizi, string codiceUfficio, GetFattureRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetFattureFilter", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetFattureFilterR" +
            "esponse")]
        DatiFattura[] GetFattureFilter(string codiceCliente, byte[] passwordServizi, string codiceUfficio, System.Nullable<System.DateTime> start, System.Nullable<System.DateTime> end, GetFattureRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetFattureFilter", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetFattureFilterR" +
            "esponse")]
        System.Threading.Tasks.Task<DatiFattura[]> GetFattureFilterAsync(string codiceCliente, byte[] passwordServizi, string codiceUfficio, System.Nullable<System.DateTime> start, System.Nullable<System.DateTime> end, GetFattureRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetFattura", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetFatturaRespons" +
            "e")]
        Fattura GetFattura(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetFattura", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetFatturaRespons" +
            "e")]
        System.Threading.Tasks.Task<Fattura> GetFatturaAsync(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetFatturaDisinbustata", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetFatturaDisinbu" +
            "stataResponse")]
        Fattura GetFatturaDisinbustata(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetFatturaDisinbustata", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetFatturaDisinbu" +
            "stataResponse")]
        System.Threading.Tasks.Task<Fattura> GetFatturaDisinbustataAsync(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetEsito", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetEsitoResponse")]
        byte[] GetEsito(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi, string idEsito);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetEsito", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetEsitoResponse")]
        System.Threading.Tasks.Task<byte[]> GetEsitoAsync(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi, string idEsito);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetProtocollo", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetProtocolloResp" +
            "onse")]
        void SetProtocollo(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi, string numeroFattura, string numeroProtocollo, System.Nullable<System.DateTime> dataProtocollo, string numeroRegistrazione, System.Nullable<System.DateTime> dataRegistrazione);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetProtocollo", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetProtocolloResp" +
            "onse")]
        System.Threading.Tasks.Task SetProtocolloAsync(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi, string numeroFattura, string numeroProtocollo, System.Nullable<System.DateTime> dataProtocollo, string numeroRegistrazione, System.Nullable<System.DateTime> dataRegistrazione);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetProtocolloSezionale", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetProtocolloSe" +
            "zionaleResponse")]
        void SetProtocolloSezionale(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi, string numeroFattura, string numeroProtocollo, System.Nullable<System.DateTime> dataProtocollo, string numeroRegistrazione, System.Nullable<System.DateTime> dataRegistrazione, string sezionale);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetProtocolloSezionale", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetProtocolloSe" +
            "zionaleResponse")]
        System.Threading.Tasks.Task SetProtocolloSezionaleAsync(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi, string numeroFattura, string numeroProtocollo, System.Nullable<System.DateTime> dataProtocollo, string numeroRegistrazione, System.Nullable<System.DateTime> dataRegistrazione, string sezionale);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetDatiProtocollo", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetDatiProtoco" +
            "lloResponse")]
        void SetDatiProtocollo(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi, string numeroFattura, string numeroProtocollo, System.Nullable<System.DateTime> dataProtocollo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetDatiProtocollo", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetDatiProtoco" +
            "lloResponse")]
        System.Threading.Tasks.Task SetDatiProtocolloAsync(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi, string numeroFattura, string numeroProtocollo, System.Nullable<System.DateTime> dataProtocollo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetDatiProtocolloLottoIntero", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetDatiProtoco" +
            "lloLottoInteroResponse")]
        void SetDatiProtocolloLottoIntero(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi, string numeroProtocollo, System.Nullable<System.DateTime> dataProtocollo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetDatiProtocolloLottoIntero", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetDatiProtoco" +
            "lloLottoInteroResponse")]
        System.Threading.Tasks.Task SetDatiProtocolloLottoInteroAsync(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi, string numeroProtocollo, System.Nullable<System.DateTime> dataProtocollo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetDatiRegistrazione", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetDatiRegist" +
            "razioneResponse")]
        void SetDatiRegistrazione(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi, string numeroFattura, string numeroRegistrazione, System.Nullable<System.DateTime> dataRegistrazione, string sezionale);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetDatiRegistrazione", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetDatiRegist" +
            "razioneResponse")]
        System.Threading.Tasks.Task SetDatiRegistrazioneAsync(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi, string numeroFattura, string numeroRegistrazione, System.Nullable<System.DateTime> dataRegistrazione, string sezionale);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/CreaEsitoCommittente", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/CreaEsitoCommitten" +
            "teResponse")]
        void CreaEsitoCommittente(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi, TipoEsitoCommittenteEnum esitoCommittente, string note);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/CreaEsitoCommittente", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/CreaEsitoCommitten" +
            "teResponse")]
        System.Threading.Tasks.Task CreaEsitoCommittenteAsync(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi, TipoEsitoCommittenteEnum esitoCommittente, string note);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/CreaEsitoCommittenteSingolaFattura", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/CreaEsitoCommitten" +
            "teSingolaFatturaResponse")]
        void CreaEsitoCommittenteSingolaFattura(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi, string numeroFattura, TipoEsitoCommittenteEnum esitoCommittente, string note);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/CreaEsitoCommittenteSingolaFattura", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/CreaEsitoCommitten" +
            "teSingolaFatturaResponse")]
        System.Threading.Tasks.Task CreaEsitoCommittenteSingolaFatturaAsync(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi, string numeroFattura, TipoEsitoCommittenteEnum esitoCommittente, string note);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/ResetData", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/ResetDataRespon" +
            "se")]
        void ResetData(string codiceCliente, byte[] passwordServizi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/ResetData", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/ResetDataRespon" +
            "se")]
        System.Threading.Tasks.Task ResetDataAsync(string codiceCliente, byte[] passwordServizi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetStatePassiveElectron" +
            "icInvoice", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetStatePassiveElectronicInvoiceR" +
            "esponse")]
        bool SetStatePassiveElectronicInvoice(string codiceCliente, byte[] passwordServizi, long idSdi, string newstate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetStatePassiveElectron" +
            "icInvoice", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetStatePassiveElectronicInvoiceR" +
            "esponse")]
        System.Threading.Tasks.Task<bool> SetStatePassiveElectronicInvoiceAsync(string codiceCliente, byte[] passwordServizi, long idSdi, string newstate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetStatesPassiveElectro" +
            "nicInvoice", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetStatesPassiveElectronicInvoic" +
            "eResponse")]
        ZalbeZo.ServiceReferenceFatturaPassiva.ElectronicInvoiceState[] GetStatesPassiveElectronicInvoice(string codiceCliente, byte[] passwordServizi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetStatesPassiveElectro" +
            "nicInvoice", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetStatesPassiveElectronicInvoic" +
            "eResponse")]
        System.Threading.Tasks.Task<ZalbeZo.ServiceReferenceFatturaPassiva.ElectronicInvoiceState[]> GetStatesPassiveElectronicInvoiceAsync(string codiceCliente, byte[] passwordServizi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetUploadImport", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetUploadImportRe" +
            "sponse")]
        PassiveInvoiceUploadResponse SetUploadImport(string codiceCliente, byte[] passwordServizi, byte[] zipFile);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetUploadImport", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetUploadImportRe" +
            "sponse")]
        System.Threading.Tasks.Task<PassiveInvoiceUploadResponse> SetUploadImportAsync(string codiceCliente, byte[] passwordServizi, byte[] zipFile);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetStateImport", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetStateImportRespon" +
            "se")]
        PassiveInvoiceUploadResponse[] GetStateImport(string customerCode, byte[] servicePassword, System.Nullable<System.Guid> uploadId, ePassiveInvoiceUploadState[] statesToInclude);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetStateImport", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetStateImportRespon" +
            "se")]
        System.Threading.Tasks.Task<PassiveInvoiceUploadResponse[]> GetStateImportAsync(string customerCode, byte[] servicePassword, System.Nullable<System.Guid> uploadId, ePassiveInvoiceUploadState[] statesToInclude);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetUploadLimits", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetUploadLimitsRespons" +
            "e")]
        PassiveInvoiceUploadLimit GetUploadLimits(string codiceCliente, byte[] passwordServizi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetUploadLimits", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetUploadLimitsRespons" +
            "e")]
        System.Threading.Tasks.Task<PassiveInvoiceUploadLimit> GetUploadLimitsAsync(string codiceCliente, byte[] passwordServizi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetElectronicInvoiceToP" +
            "df", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetElectronicInvoiceToPdfResponse")]
        ElectronicInvoicePdfResponse GetElectronicInvoiceToPdf(string codiceCliente, byte[] passwordServizi, ElectronicInvoiceFilterPdf paramFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetElectronicInvoiceToP" +
            "df", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetElectronicInvoiceToPdfResponse")]
        System.Threading.Tasks.Task<ElectronicInvoicePdfResponse> GetElectronicInvoiceToPdfAsync(string codiceCliente, byte[] passwordServizi, ElectronicInvoiceFilterPdf paramFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetElectronicInvoice" +
            "s", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetElectronicInvoicesResponse")]
        DatiFattura[] GetElectronicInvoices(ZalbeZo.ServiceReferenceFatturaPassiva.Auth auth, GetElectronicInvoicesFilter paramFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetElectronicInvoice" +
            "s", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetElectronicInvoicesResponse")]
        System.Threading.Tasks.Task<DatiFattura[]> GetElectronicInvoicesAsync(ZalbeZo.ServiceReferenceFatturaPassiva.Auth auth, GetElectronicInvoicesFilter paramFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetStatesDataProcessi" +
            "ngPassiveElectronicInvoice", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetStatesDataProcess" +
            "ingPassiveElectronicInvoiceResponse")]
        ElectronicInvoiceStateDataProcessing[] GetStatesDataProcessingPassiveElectronicInvoice(ZalbeZo.ServiceReferenceFatturaPassiva.Auth auth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetStatesDataProcessi" +
            "ngPassiveElectronicInvoice", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetStatesDataProcess" +
            "ingPassiveElectronicInvoiceResponse")]
        System.Threading.Tasks.Task<ElectronicInvoiceStateDataProcessing[]> GetStatesDataProcessingPassiveElectronicInvoiceAsync(ZalbeZo.ServiceReferenceFatturaPassiva.Auth auth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetStatesDataProcess" +
            "ingPassiveElectronicInvoice", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetStatesDataProcessi" +
            "ngPassiveElectronicInvoiceResponse")]
        bool SetStatesDataProcessingPassiveElectronicInvoice(ZalbeZo.ServiceReferenceFatturaPassiva.Auth auth, long[] idSdiList, string newStateDataProcessing);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetStatesDataProcess" +
            "ingPassiveElectronicInvoice", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetStatesDataProcessi" +
            "ngPassiveElectronicInvoiceResponse")]
        System.Threading.Tasks.Task<bool> SetStatesDataProcessingPassiveElectronicInvoiceAsync(ZalbeZo.ServiceReferenceFatturaPassiva.Auth auth, long[] idSdiList, string newStateDataProcessing);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetRapportoVersamentoUA", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetRapportoVersamen" +
            "toUAResponse")]
        byte[] GetRapportoVersamentoUA(string codiceCliente, byte[] passwordServizi, string[] listaIdRdV);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetRapportoVersamentoUA", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetRapportoVersamen" +
            "toUAResponse")]
        System.Threading.Tasks.Task<byte[]> GetRapportoVersamentoUAAsync(string codiceCliente, byte[] passwordServizi, string[] listaIdRdV);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetPacchettoDistribuzio" +
            "neUA", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetPacchettoDistribuzioneUAResponse" +
            "")]
        byte[] GetPacchettoDistribuzioneUA(string codiceCliente, byte[] passwordServizi, string[] listaIdFattura, string[] listaIdEsito, string nomeUtente, string cognomeUtente, string codiceFiscalePaese, string codiceFiscale, string partitaIvaPaese, string partitaIva);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetPacchettoDistribuzio" +
            "neUA", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetPacchettoDistribuzioneUAResponse" +
            "")]
        System.Threading.Tasks.Task<byte[]> GetPacchettoDistribuzioneUAAsync(string codiceCliente, byte[] passwordServizi, string[] listaIdFattura, string[] listaIdEsito, string nomeUtente, string cognomeUtente, string codiceFiscalePaese, string codiceFiscale, string partitaIvaPaese, string partitaIva);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetAuthorizationAccou" +
            "ntingNotes", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetAuthorizationAccountingNotes" +
            "Response")]
        bool GetAuthorizationAccountingNotes(ZalbeZo.ServiceReferenceFatturaPassiva.Auth auth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetAuthorizationAccou" +
            "ntingNotes", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetAuthorizationAccountingNotes" +
            "Response")]
        System.Threading.Tasks.Task<bool> GetAuthorizationAccountingNotesAsync(ZalbeZo.ServiceReferenceFatturaPassiva.Auth auth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetConfigurationAccou" +
            "ntingNotes", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetConfigurationAccountingNotes" +
            "Response")]
        ConfigurationAccountingNotes GetConfigurationAccountingNotes(ZalbeZo.ServiceReferenceFatturaPassiva.Auth auth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetConfigurationAccou" +
            "ntingNotes", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetConfigurationAccountingNotes" +
            "Response")]
        System.Threading.Tasks.Task<ConfigurationAccountingNotes> GetConfigurationAccountingNotesAsync(ZalbeZo.ServiceReferenceFatturaPassiva.Auth auth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetConfigurationAccou" +
            "ntingNotes", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetConfigurationAccountingNotes" +
            "Response")]
        void SetConfigurationAccountingNotes(ZalbeZo.ServiceReferenceFatturaPassiva.Auth auth, ConfigurationAccountingNotes request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetConfigurationAccou" +
            "ntingNotes", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetConfigurationAccountingNotes" +
            "Response")]
        System.Threading.Tasks.Task SetConfigurationAccountingNotesAsync(ZalbeZo.ServiceReferenceFatturaPassiva.Auth auth, ConfigurationAccountingNotes request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetPassiveInvoiceAcco" +
            "untingNotes", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetPassiveInvoiceAccountingNotes" +
            "Response")]
        void SetPassiveInvoiceAccountingNotes(ZalbeZo.ServiceReferenceFatturaPassiva.Auth auth, PassiveInvoiceAccountingNotesRequest param);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetPassiveInvoiceAcco" +
            "untingNotes", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetPassiveInvoiceAccountingNotes" +
            "Response")]
        System.Threading.Tasks.Task SetPassiveInvoiceAccountingNotesAsync(ZalbeZo.ServiceReferenceFatturaPassiva.Auth auth, PassiveInvoiceAccountingNotesRequest param);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetAttachment", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetAttachmentRespon" +
            "se")]
        void SetAttachment(ZalbeZo.ServiceReferenceFatturaPassiva.Auth auth, AttachmentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetAttachment", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/SetAttachmentRespon" +
            "se")]
        System.Threading.Tasks.Task SetAttachmentAsync(ZalbeZo.ServiceReferenceFatturaPassiva.Auth auth, AttachmentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetListAttachments", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetListAttachmentsRe" +
            "sponse")]
        AttachmentsResponse[] GetListAttachments(ZalbeZo.ServiceReferenceFatturaPassiva.Auth auth, AttachmentsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetListAttachments", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetListAttachmentsRe" +
            "sponse")]
        System.Threading.Tasks.Task<AttachmentsResponse[]> GetListAttachmentsAsync(ZalbeZo.ServiceReferenceFatturaPassiva.Auth auth, AttachmentsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetFileAttachment", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetFileAttachmentRes" +
            "ponse")]
        ElectronicInvoiceResponseFile GetFileAttachment(ZalbeZo.ServiceReferenceFatturaPassiva.Auth auth, AttachmentIdentifier request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetFileAttachment", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetFileAttachmentRes" +
            "ponse")]
        System.Threading.Tasks.Task<ElectronicInvoiceResponseFile> GetFileAttachmentAsync(ZalbeZo.ServiceReferenceFatturaPassiva.Auth auth, AttachmentIdentifier request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/DeleteFileAttachment", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/DeleteFileAttachment" +
            "Response")]
        void DeleteFileAttachment(ZalbeZo.ServiceReferenceFatturaPassiva.Auth auth, AttachmentIdentifier request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/DeleteFileAttachment", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/DeleteFileAttachment" +
            "Response")]
        System.Threading.Tasks.Task DeleteFileAttachmentAsync(ZalbeZo.ServiceReferenceFatturaPassiva.Auth auth, AttachmentIdentifier request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/UpdateAttachmentDescr" +
            "iption", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/UpdateAttachmentDescriptionResp" +
            "onse")]
        void UpdateAttachmentDescription(ZalbeZo.ServiceReferenceFatturaPassiva.Auth paramAuth, AttachmentDescriptionRequest param);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/UpdateAttachmentDescr" +
            "iption", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/UpdateAttachmentDescriptionResp" +
            "onse")]
        System.Threading.Tasks.Task UpdateAttachmentDescriptionAsync(ZalbeZo.ServiceReferenceFatturaPassiva.Auth paramAuth, AttachmentDescriptionRequest param);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetInvoiceByIdSdi", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetInvoiceByIdSdiRespo" +
            "nse")]
        DatiFattura GetInvoiceByIdSdi(ZalbeZo.ServiceReferenceFatturaPassiva.Auth auth, long idSdi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetInvoiceByIdSdi", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetInvoiceByIdSdiRespo" +
            "nse")]
        System.Threading.Tasks.Task<DatiFattura> GetInvoiceByIdSdiAsync(ZalbeZo.ServiceReferenceFatturaPassiva.Auth auth, long idSdi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetElectronicInvoices" +
            "LegalStorageRdV", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetElectronicInvoicesLegalSt" +
            "orageRdVResponse")]
        FileResponse GetElectronicInvoicesLegalStorageRdV(Auth auth, LegalStorageRdV param);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetElectronicInvoices" +
            "LegalStorageRdV", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetElectronicInvoicesLegalSt" +
            "orageRdVResponse")]
        System.Threading.Tasks.Task<FileResponse> GetElectronicInvoicesLegalStorageRdVAsync(Auth auth, LegalStorageRdV param);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetElectronicInvoices" +
            "LegalStoragePdD", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetElectronicInvoicesLegalSt" +
            "oragePdDResponse")]
        FileResponse GetElectronicInvoicesLegalStoragePdD(Auth auth, LegalStoragePdD param);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetElectronicInvoices" +
            "LegalStoragePdD", ReplyAction="http://www.einvoicegateway.example/FatturaPassivaPA/V1.0/IFatturaPassivaPA/GetElectronicInvoicesLegalSt" +
            "oragePdDResponse")]
        System.Threading.Tasks.Task<FileResponse> GetElectronicInvoicesLegalStoragePdDAsync(Auth auth, LegalStoragePdD param);
    }
}
