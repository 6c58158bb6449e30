namespace ZalbeZo.ServiceReferenceFatturaPassiva {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class FatturaPassivaPAClient : System.ServiceModel.ClientBase<IFatturaPassivaPA>, IFatturaPassivaPA {
        
        /// <remarks/>
        public FatturaPassivaPAClient() {
        }
        
        /// <remarks/>
        public FatturaPassivaPAClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public FatturaPassivaPAClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public FatturaPassivaPAClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public FatturaPassivaPAClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <remarks/>
        public bool Contatto(string codiceCliente, byte[] passwordServizi) {
            return base.Channel.Contatto(codiceCliente, passwordServizi);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<bool> ContattoAsync(string codiceCliente, byte[] passwordServizi) {
            return base.Channel.ContattoAsync(codiceCliente, passwordServizi);
        }
        
        /// <remarks/>
        public string GetVersion(string codiceCliente, byte[] passwordServizi) {
            return base.Channel.GetVersion(codiceCliente, passwordServizi);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<string> GetVersionAsync(string codiceCliente, byte[] passwordServizi) {
            return base.Channel.GetVersionAsync(codiceCliente, passwordServizi);
        }
        
        /// <remarks/>
        public Autorizzazione GetAutorizzazioni(string codiceCliente, byte[] passwordServizi) {
            return base.Channel.GetAutorizzazioni(codiceCliente, passwordServizi);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<Autorizzazione> GetAutorizzazioniAsync(string codiceCliente, byte[] passwordServizi) {
            return base.Channel.GetAutorizzazioniAsync(codiceCliente, passwordServizi);
        }
        
        /// <remarks/>
        public DatiFattura[] GetFatture(string codiceCliente, byte[] passwordServizi, string codiceUfficio) {
            return base.Channel.GetFatture(codiceCliente, passwordServizi, codiceUfficio);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<DatiFattura[]> GetFattureAsync(string codiceCliente, byte[] passwordServizi, string codiceUfficio) {
            return base.Channel.GetFattureAsync(codiceCliente, passwordServizi, codiceUfficio);
        }
        
        /// <remarks/>
        public DatiFattura[] GetFattureParam(string codiceCliente, byte[] passwordServizi, string codiceUfficio, GetFattureRequest request) {
            return base.Channel.GetFattureParam(codiceCliente, passwordServizi, codiceUfficio, request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<DatiFattura[]> GetFattureParamAsync(string codiceCliente, byte[] passwordServizi, string codiceUfficio, GetFattureRequest request) {
            return base.Channel.GetFattureParamAsync(codiceCliente, passwordServizi, codiceUfficio, request);
        }
        
        /// <remarks/>
        public DatiFattura[] GetFattureFilter(string codiceCliente, byte[] passwordServizi, string codiceUfficio, System.Nullable<System.DateTime> start, System.Nullable<System.DateTime> end, GetFattureRequest request) {
            return base.Channel.GetFattureFilter(codiceCliente, passwordServizi, codiceUfficio, start, end, request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<DatiFattura[]> GetFattureFilterAsync(string codiceCliente, byte[] passwordServizi, string codiceUfficio, System.Nullable<System.DateTime> start, System.Nullable<System.DateTime> end, GetFattureRequest request) {
            return base.Channel.GetFattureFilterAsync(codiceCliente, passwordServizi, codiceUfficio, start, end, request);
        }
        
        /// <remarks/>
        public Fattura GetFattura(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi) {
            return base.Channel.GetFattura(codiceCliente, passwordServizi, codiceUfficio, idSdi);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<Fattura> GetFatturaAsync(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi) {
            return base.Channel.GetFatturaAsync(codiceCliente, passwordServizi, codiceUfficio, idSdi);
        }
        
        /// <remarks/>
        public Fattura GetFatturaDisinbustata(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi) {
            return base.Channel.GetFatturaDisinbustata(codiceCliente, passwordServizi, codiceUfficio, idSdi);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<Fattura> GetFatturaDisinbustataAsync(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi) {
            return base.Channel.GetFatturaDisinbustataAsync(codiceCliente, passwordServizi, codiceUfficio, idSdi);
        }
        
        /// <remarks/>
        public byte[] GetEsito(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi, string idEsito) {
            return base.Channel.GetEsito(codiceCliente, passwordServizi, codiceUfficio, idSdi, idEsito);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<byte[]> GetEsitoAsync(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi, string idEsito) {
            return base.Channel.GetEsitoAsync(codiceCliente, passwordServizi, codiceUfficio, idSdi, idEsito);
        }
        
        /// <remarks/>
        public void SetProtocollo(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi, string numeroFattura, string numeroProtocollo, System.Nullable<System.DateTime> dataProtocollo, string numeroRegistrazione, System.Nullable<System.DateTime> dataRegistrazione) {
            base.Channel.SetProtocollo(codiceCliente, passwordServizi, codiceUfficio, idSdi, numeroFattura, numeroProtocollo, dataProtocollo, numeroRegistrazione, dataRegistrazione);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task SetProtocolloAsync(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi, string numeroFattura, string numeroProtocollo, System.Nullable<System.DateTime> dataProtocollo, string numeroRegistrazione, System.Nullable<System.DateTime> dataRegistrazione) {
            return base.Channel.SetProtocolloAsync(codiceCliente, passwordServizi, codiceUfficio, idSdi, numeroFattura, numeroProtocollo, dataProtocollo, numeroRegistrazione, dataRegistrazione);
        }
        
        /// <remarks/>
        public void SetProtocolloSezionale(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi, string numeroFattura, string numeroProtocollo, System.Nullable<System.DateTime> dataProtocollo, string numeroRegistrazione, System.Nullable<System.DateTime> dataRegistrazione, string sezionale) {
            base.Channel.SetProtocolloSezionale(codiceCliente, passwordServizi, codiceUfficio, idSdi, numeroFattura, numeroProtocollo, dataProtocollo, numeroRegistrazione, dataRegistrazione, sezionale);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task SetProtocolloSezionaleAsync(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi, string numeroFattura, string numeroProtocollo, System.Nullable<System.DateTime> dataProtocollo, string numeroRegistrazione, System.Nullable<System.DateTime> dataRegistrazione, string sezionale) {
            return base.Channel.SetProtocolloSezionaleAsync(codiceCliente, passwordServizi, codiceUfficio, idSdi, numeroFattura, numeroProtocollo, dataProtocollo, numeroRegistrazione, dataRegistrazione, sezionale);
        }
        
        /// <remarks/>
        public void SetDatiProtocollo(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi, string numeroFattura, string numeroProtocollo, System.Nullable<System.DateTime> dataProtocollo) {
            base.Channel.SetDatiProtocollo(codiceCliente, passwordServizi, codiceUfficio, idSdi, numeroFattura, numeroProtocollo, dataProtocollo);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task SetDatiProtocolloAsync(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi, string numeroFattura, string numeroProtocollo, System.Nullable<System.DateTime> dataProtocollo) {
            return base.Channel.SetDatiProtocolloAsync(codiceCliente, passwordServizi, codiceUfficio, idSdi, numeroFattura, numeroProtocollo, dataProtocollo);
        }
        
        /// <remarks/>
        public void SetDatiProtocolloLottoIntero(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi, string numeroProtocollo, System.Nullable<System.DateTime> dataProtocollo) {
            base.Channel.SetDatiProtocolloLottoIntero(codiceCliente, passwordServizi, codiceUfficio, idSdi, numeroProtocollo, dataProtocollo);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task SetDatiProtocolloLottoInteroAsync(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi, string numeroProtocollo, System.Nullable<System.DateTime> dataProtocollo) {
            return base.Channel.SetDatiProtocolloLottoInteroAsync(codiceCliente, passwordServizi, codiceUfficio, idSdi, numeroProtocollo, dataProtocollo);
        }
        
        /// <remarks/>
        public void SetDatiRegistrazione(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi, string numeroFattura, string numeroRegistrazione, System.Nullable<System.DateTime> dataRegistrazione, string sezionale) {
            base.Channel.SetDatiRegistrazione(codiceCliente, passwordServizi, codiceUfficio, idSdi, numeroFattura, numeroRegistrazione, dataRegistrazione, sezionale);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task SetDatiRegistrazioneAsync(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi, string numeroFattura, string numeroRegistrazione, System.Nullable<System.DateTime> dataRegistrazione, string sezionale) {
            return base.Channel.SetDatiRegistrazioneAsync(codiceCliente, passwordServizi, codiceUfficio, idSdi, numeroFattura, numeroRegistrazione, dataRegistrazione, sezionale);
        }
        
        /// <remarks/>
        public void CreaEsitoCommittente(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi, TipoEsitoCommittenteEnum esitoCommittente, string note) {
            base.Channel.CreaEsitoCommittente(codiceCliente, passwordServizi, codiceUfficio, idSdi, esitoCommittente, note);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task CreaEsitoCommittenteAsync(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi, TipoEsitoCommittenteEnum esitoCommittente, string note) {
            return base.Channel.CreaEsitoCommittenteAsync(codiceCliente, passwordServizi, codiceUfficio, idSdi, esitoCommittente, note);
        }
        
        /// <remarks/>
        public void CreaEsitoCommittenteSingolaFattura(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi, string numeroFattura, TipoEsitoCommittenteEnum esitoCommittente, string note) {
            base.Channel.CreaEsitoCommittenteSingolaFattura(codiceCliente, passwordServizi, codiceUfficio, idSdi, numeroFattura, esitoCommittente, note);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task CreaEsitoCommittenteSingolaFatturaAsync(string codiceCliente, byte[] passwordServizi, string codiceUfficio, long idSdi, string numeroFattura, TipoEsitoCommittenteEnum esitoCommittente, string note) {
            return base.Channel.CreaEsitoCommittenteSingolaFatturaAsync(codiceCliente, passwordServizi, codiceUfficio, idSdi, numeroFattura, esitoCommittente, note);
        }
        
        /// <remarks/>
        public void ResetData(string codiceCliente, byte[] passwordServizi) {
            base.Channel.ResetData(codiceCliente, passwordServizi);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task ResetDataAsync(string codiceCliente, byte[] passwordServizi) {
            return base.Channel.ResetDataAsync(codiceCliente, passwordServizi);
        }
        
        /// <remarks/>
        public bool SetStatePassiveElectronicInvoice(string codiceCliente, byte[] passwordServizi, long idSdi, string newstate) {
            return base.Channel.SetStatePassiveElectronicInvoice(codiceCliente, passwordServizi, idSdi, newstate);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<bool> SetStatePassiveElectronicInvoiceAsync(string codiceCliente, byte[] passwordServizi, long idSdi, string newstate) {
            return base.Channel.SetStatePassiveElectronicInvoiceAsync(codiceCliente, passwordServizi, idSdi, newstate);
        }
        
        /// <remarks/>
        public ElectronicInvoiceState[] GetStatesPassiveElectronicInvoice(string codiceCliente, byte[] passwordServizi) {
            return base.Channel.GetStatesPassiveElectronicInvoice(codiceCliente, passwordServizi);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<ElectronicInvoiceState[]> GetStatesPassiveElectronicInvoiceAsync(string codiceCliente, byte[] passwordServizi) {
            return base.Channel.GetStatesPassiveElectronicInvoiceAsync(codiceCliente, passwordServizi);
        }
        
        /// <remarks/>
        public PassiveInvoiceUploadResponse SetUploadImport(string codiceCliente, byte[] passwordServizi, byte[] zipFile) {
            return base.Channel.SetUploadImport(codiceCliente, passwordServizi, zipFile);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<PassiveInvoiceUploadResponse> SetUploadImportAsync(string codiceCliente, byte[] passwordServizi, byte[] zipFile) {
            return base.Channel.SetUploadImportAsync(codiceCliente, passwordServizi, zipFile);
        }
        
        /// <remarks/>
        public PassiveInvoiceUploadResponse[] GetStateImport(string customerCode, byte[] servicePassword, System.Nullable<System.Guid> uploadId, ePassiveInvoiceUploadState[] statesToInclude) {
            return base.Channel.GetStateImport(customerCode, servicePassword, uploadId, statesToInclude);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<PassiveInvoiceUploadResponse[]> GetStateImportAsync(string customerCode, byte[] servicePassword, System.Nullable<System.Guid> uploadId, ePassiveInvoiceUploadState[] statesToInclude) {
            return base.Channel.GetStateImportAsync(customerCode, servicePassword, uploadId, statesToInclude);
        }
        
        /// <remarks/>
        public PassiveInvoiceUploadLimit GetUploadLimits(string codiceCliente, byte[] passwordServizi) {
            return base.Channel.GetUploadLimits(codiceCliente, passwordServizi);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<PassiveInvoiceUploadLimit> GetUploadLimitsAsync(string codiceCliente, byte[] passwordServizi) {
            return base.Channel.GetUploadLimitsAsync(codiceCliente, passwordServizi);
        }
        
        /// <remarks/>
        public ElectronicInvoicePdfResponse GetElectronicInvoiceToPdf(string codiceCliente, byte[] passwordServizi, ElectronicInvoiceFilterPdf paramFilter) {
            return base.Channel.GetElectronicInvoiceToPdf(codiceCliente, passwordServizi, paramFilter);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<ElectronicInvoicePdfResponse> GetElectronicInvoiceToPdfAsync(string codiceCliente, byte[] passwordServizi, ElectronicInvoiceFilterPdf paramFilter) {
            return base.Channel.GetElectronicInvoiceToPdfAsync(codiceCliente, passwordServizi, paramFilter);
        }
        
        /// <remarks/>
        public DatiFattura[] GetElectronicInvoices(Auth auth, GetElectronicInvoicesFilter paramFilter) {
            return base.Channel.GetElectronicInvoices(auth, paramFilter);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<DatiFattura[]> GetElectronicInvoicesAsync(Auth auth, GetElectronicInvoicesFilter paramFilter) {
            return base.Channel.GetElectronicInvoicesAsync(auth, paramFilter);
        }
        
        /// <remarks/>
        public ElectronicInvoiceStateDataProcessing[] GetStatesDataProcessingPassiveElectronicInvoice(Auth auth) {
            return base.Channel.GetStatesDataProcessingPassiveElectronicInvoice(auth);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<ElectronicInvoiceStateDataProcessing[]> GetStatesDataProcessingPassiveElectronicInvoiceAsync(Auth auth) {
            return base.Channel.GetStatesDataProcessingPassiveElectronicInvoiceAsync(auth);
        }
        
        /// <remarks/>
        public bool SetStatesDataProcessingPassiveElectronicInvoice(Auth auth, long[] idSdiList, string newStateDataProcessing) {
            return base.Channel.SetStatesDataProcessingPassiveElectronicInvoice(auth, idSdiList, newStateDataProcessing);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<bool> SetStatesDataProcessingPassiveElectronicInvoiceAsync(Auth auth, long[] idSdiList, string newStateDataProcessing) {
            return base.Channel.SetStatesDataProcessingPassiveElectronicInvoiceAsync(auth, idSdiList, newStateDataProcessing);
        }
        
        /// <remarks/>
        public byte[] GetRapportoVersamentoUA(string codiceCliente, byte[] passwordServizi, string[] listaIdRdV) {
            return base.Channel.GetRapportoVersamentoUA(codiceCliente, passwordServizi, listaIdRdV);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<byte[]> GetRapportoVersamentoUAAsync(string codiceCliente, byte[] passwordServizi, string[] listaIdRdV) {
            return base.Channel.GetRapportoVersamentoUAAsync(codiceCliente, passwordServizi, listaIdRdV);
        }
        
        /// <remarks/>
        public byte[] GetPacchettoDistribuzioneUA(string codiceCliente, byte[] passwordServizi, string[] listaIdFattura, string[] listaIdEsito, string nomeUtente, string cognomeUtente, string codiceFiscalePaese, string codiceFiscale, string partitaIvaPaese, string partitaIva) {
            return base.Channel.GetPacchettoDistribuzioneUA(codiceCliente, passwordServizi, listaIdFattura, listaIdEsito, nomeUtente, cognomeUtente, codiceFiscalePaese, codiceFiscale, partitaIvaPaese, partitaIva);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<byte[]> GetPacchettoDistribuzioneUAAsync(string codiceCliente, byte[] passwordServizi, string[] listaIdFattura, string[] listaIdEsito, string nomeUtente, string cognomeUtente, string codiceFiscalePaese, string codiceFiscale, string partitaIvaPaese, string partitaIva) {
            return base.Channel.GetPacchettoDistribuzioneUAAsync(codiceCliente, passwordServizi, listaIdFattura, listaIdEsito, nomeUtente, cognomeUtente, codiceFiscalePaese, codiceFiscale, partitaIvaPaese, partitaIva);
        }
        
        /// <remarks/>
        public bool GetAuthorizationAccountingNotes(Auth auth) {
            return base.Channel.GetAuthorizationAccountingNotes(auth);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<bool> GetAuthorizationAccountingNotesAsync(Auth auth) {
            return base.Channel.GetAuthorizationAccountingNotesAsync(auth);
        }
        
        /// <remarks/>
        public ConfigurationAccountingNotes GetConfigurationAccountingNotes(Auth auth) {
            return base.Channel.GetConfigurationAccountingNotes(auth);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<ConfigurationAccountingNotes> GetConfigurationAccountingNotesAsync(Auth auth) {
            return base.Channel.GetConfigurationAccountingNotesAsync(auth);
        }
        
        /// <remarks/>
        public void SetConfigurationAccountingNotes(Auth auth, ConfigurationAccountingNotes request) {
            base.Channel.SetConfigurationAccountingNotes(auth, request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task SetConfigurationAccountingNotesAsync(Auth auth, ConfigurationAccountingNotes request) {
            return base.Channel.SetConfigurationAccountingNotesAsync(auth, request);
        }
        
        /// <remarks/>
        public void SetPassiveInvoiceAccountingNotes(Auth auth, PassiveInvoiceAccountingNotesRequest param) {
            base.Channel.SetPassiveInvoiceAccountingNotes(auth, param);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task SetPassiveInvoiceAccountingNotesAsync(Auth auth, PassiveInvoiceAccountingNotesRequest param) {
            return base.Channel.SetPassiveInvoiceAccountingNotesAsync(auth, param);
        }
        
        /// <remarks/>
        public void SetAttachment(Auth auth, AttachmentRequest request) {
            base.Channel.SetAttachment(auth, request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task SetAttachmentAsync(Auth auth, AttachmentRequest request) {
            return base.Channel.SetAttachmentAsync(auth, request);
        }
        
        /// <remarks/>
        public AttachmentsResponse[] GetListAttachments(Auth auth, AttachmentsRequest request) {
            return base.Channel.GetListAttachments(auth, request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<AttachmentsResponse[]> GetListAttachmentsAsync(Auth auth, AttachmentsRequest request) {
            return base.Channel.GetListAttachmentsAsync(auth, request);
        }
        
        /// <remarks/>
        public ElectronicInvoiceResponseFile GetFileAttachment(Auth auth, AttachmentIdentifier request) {
            return base.Channel.GetFileAttachment(auth, request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<ElectronicInvoiceResponseFile> GetFileAttachmentAsync(Auth auth, AttachmentIdentifier request) {
            return base.Channel.GetFileAttachmentAsync(auth, request);
        }
        
        /// <remarks/>
        public void DeleteFileAttachment(Auth auth, AttachmentIdentifier request) {
            base.Channel.DeleteFileAttachment(auth, request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task DeleteFileAttachmentAsync(Auth auth, AttachmentIdentifier request) {
            return base.Channel.DeleteFileAttachmentAsync(auth, request);
        }
        
        /// <remarks/>
        public void UpdateAttachmentDescription(Auth paramAuth, AttachmentDescriptionRequest param) {
            base.Channel.UpdateAttachmentDescription(paramAuth, param);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task UpdateAttachmentDescriptionAsync(Auth paramAuth, AttachmentDescriptionRequest param) {
            return base.Channel.UpdateAttachmentDescriptionAsync(paramAuth, param);
        }
        
        /// <remarks/>
        public DatiFattura GetInvoiceByIdSdi(Auth auth, long idSdi) {
            return base.Channel.GetInvoiceByIdSdi(auth, idSdi);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<DatiFattura> GetInvoiceByIdSdiAsync(Auth auth, long idSdi) {
            return base.Channel.GetInvoiceByIdSdiAsync(auth, idSdi);
        }
        
        /// <remarks/>
        public FileResponse GetElectronicInvoicesLegalStorageRdV(Auth auth, LegalStorageRdV param) {
            return base.Channel.GetElectronicInvoicesLegalStorageRdV(auth, param);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<FileResponse> GetElectronicInvoicesLegalStorageRdVAsync(Auth auth, LegalStorageRdV param) {
            return base.Channel.GetElectronicInvoicesLegalStorageRdVAsync(auth, param);
        }
        
        /// <remarks/>
        public FileResponse GetElectronicInvoicesLegalStoragePdD(Auth auth, LegalStoragePdD param) {
            return base.Channel.GetElectronicInvoicesLegalStoragePdD(auth, param);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<FileResponse> GetElectronicInvoicesLegalStoragePdDAsync(Auth auth, LegalStoragePdD param) {
            return base.Channel.GetElectronicInvoicesLegalStoragePdDAsync(auth, param);
        }
    }
}
