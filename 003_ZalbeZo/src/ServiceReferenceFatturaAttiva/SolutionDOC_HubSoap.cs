namespace ZalbeZo.ServiceReferenceFatturaAttiva {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReferenceFatturaAttiva.SolutionDOC_HubSoap")]
    public interface SolutionDOC_HubSoap {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAuthorizationSendEmail", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        AuthorizationResponse GetAuthorizationSendEmail(Auth paramAuth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAuthorizationSendEmail", ReplyAction="*")]
        System.Threading.Tasks.Task<AuthorizationResponse> GetAuthorizationSendEmailAsync(Auth paramAuth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTemplateEmail", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        TemplateResponse GetTemplateEmail(Auth paramAuth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTemplateEmail", ReplyAction="*")]
        System.Threading.Tasks.Task<TemplateResponse> GetTemplateEmailAsync(Auth paramAuth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetTemplateEmail", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        StandardResponse SetTemplateEmail(Auth paramAuth, Personalization paramPersonalization);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetTemplateEmail", ReplyAction="*")]
        System.Threading.Tasks.Task<StandardResponse> SetTemplateEmailAsync(Auth paramAuth, Personalization paramPersonalization);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTemplateViewer", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        TemplateViewerResponse GetTemplateViewer(AuthUser paramAuth, TemplateFilter paramFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTemplateViewer", ReplyAction="*")]
        System.Threading.Tasks.Task<TemplateViewerResponse> GetTemplateViewerAsync(AuthUser paramAuth, TemplateFilter paramFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetCustomerTemplateViewer", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        TemplateViewerResponse GetCustomerTemplateViewer(Auth paramAuth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetCustomerTemplateViewer", ReplyAction="*")]
        System.Threading.Tasks.Task<TemplateViewerResponse> GetCustomerTemplateViewerAsync(Auth paramAuth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetTemplateViewer", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        StandardResponse SetTemplateViewer(Auth paramAuth, TemplateViewer template);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetTemplateViewer", ReplyAction="*")]
        System.Threading.Tasks.Task<StandardResponse> SetTemplateViewerAsync(Auth paramAuth, TemplateViewer template);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAuthorizationVatGroup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        AuthorizationResponse GetAuthorizationVatGroup(Auth paramAuth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAuthorizationVatGroup", ReplyAction="*")]
        System.Threading.Tasks.Task<AuthorizationResponse> GetAuthorizationVatGroupAsync(Auth paramAuth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetElectronicInvoiceCounters", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        ElectronicInvoiceCountersResponse GetElectronicInvoiceCounters(Auth paramAuth, ElectronicInvoiceCountersFilter paramFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetElectronicInvoiceCounters", ReplyAction="*")]
        System.Threading.Tasks.Task<ElectronicInvoiceCountersResponse> GetElectronicInvoiceCountersAsync(Auth paramAuth, ElectronicInvoiceCountersFilter paramFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetElectronicInvoiceCounterAnomalies", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        ElectronicInvoiceCounterAnomaliesResponse GetElectronicInvoiceCounterAnomalies(AuthUser paramAuth, ElectronicInvoiceCounterAnomaliesFilter paramFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetElectronicInvoiceCounterAnomalies", ReplyAction="*")]
        System.Threading.Tasks.Task<ElectronicInvoiceCounterAnomaliesResponse> GetElectronicInvoiceCounterAnomaliesAsync(AuthUser paramAuth, ElectronicInvoiceCounterAnomaliesFilter paramFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetElectronicInvoiceStateCounters", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        ElectronicInvoiceStateCountersResponse GetElectronicInvoiceStateCounters(Auth paramAuth, ElectronicInvoiceStateCountersFilter paramFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetElectronicInvoiceStateCounters", ReplyAction="*")]
        System.Threading.Tasks.Task<ElectronicInvoiceStateCountersResponse> GetElectronicInvoiceStateCountersAsync(Auth paramAuth, ElectronicInvoiceStateCountersFilter paramFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetStateActiveElectronicInvoice", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        StandardResponse SetStateActiveElectronicInvoice(Auth paramAuth, ElectronicInvoiceUpdateParams request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetStateActiveElectronicInvoice", ReplyAction="*")]
        System.Threading.Tasks.Task<StandardResponse> SetStateActiveElectronicInvoiceAsync(Auth paramAuth, ElectronicInvoiceUpdateParams request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetStatesDataProcessingActiveElectronicInvoice", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        ElectronicInvoiceStateDataProcessing[] GetStatesDataProcessingActiveElectronicInvoice(Auth paramAuth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetStatesDataProcessingActiveElectronicInvoice", ReplyAction="*")]
        System.Threading.Tasks.Task<ElectronicInvoiceStateDataProcessing[]> GetStatesDataProcessingActiveElectronicInvoiceAsync(Auth paramAuth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetStatesDataProcessingActiveElectronicInvoice", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        StandardResponse SetStatesDataProcessingActiveElectronicInvoice(Auth paramAuth, ElectronicInvoiceStatesDateProcessingParams request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetStatesDataProcessingActiveElectronicInvoice", ReplyAction="*")]
        System.Threading.Tasks.Task<StandardResponse> SetStatesDataProcessingActiveElectronicInvoiceAsync(Auth paramAuth, ElectronicInvoiceStatesDateProcessingParams request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetInfoCodiceIPAFatturaPA", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        GetInfoCodiceIPAFatturaPAResponse GetInfoCodiceIPAFatturaPA(GetInfoCodiceIPAFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetInfoCodiceIPAFatturaPA", ReplyAction="*")]
        System.Threading.Tasks.Task<GetInfoCodiceIPAFatturaPAResponse> GetInfoCodiceIPAFatturaPAAsync(GetInfoCodiceIPAFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetInfoUfficiDestinatariFatturaPA", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        GetInfoUfficiDestinatariFatturaPAResponse GetInfoUfficiDestinatariFatturaPA(GetInfoUfficiDestinatariFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetInfoUfficiDestinatariFatturaPA", ReplyAction="*")]
        System.Threading.Tasks.Task<GetInfoUfficiDestinatariFatturaPAResponse> GetInfoUfficiDestinatariFatturaPAAsync(GetInfoUfficiDestinatariFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTransazioniSdiFatturaPA", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        GetTransazioniSdiFatturaPAResponse GetTransazioniSdiFatturaPA(GetTransazioniSdiFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTransazioniSdiFatturaPA", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTransazioniSdiFatturaPAResponse> GetTransazioniSdiFatturaPAAsync(GetTransazioniSdiFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetEsitiSdiFatturaPA", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        GetEsitiSdiFatturaPAResponse GetEsitiSdiFatturaPA(GetEsitiSdiFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetEsitiSdiFatturaPA", ReplyAction="*")]
        System.Threading.Tasks.Task<GetEsitiSdiFatturaPAResponse> GetEsitiSdiFatturaPAAsync(GetEsitiSdiFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetLogFatturaPA", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        GetLogFatturaPAResponse GetLogFatturaPA(GetLogFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetLogFatturaPA", ReplyAction="*")]
        System.Threading.Tasks.Task<GetLogFatturaPAResponse> GetLogFatturaPAAsync(GetLogFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetFileFatturaPAbyIdSdi", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        GetFileFatturaPAbyIdSdiResponse GetFileFatturaPAbyIdSdi(GetFileFatturaPAbyIdSdiRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetFileFatturaPAbyIdSdi", ReplyAction="*")]
        System.Threading.Tasks.Task<GetFileFatturaPAbyIdSdiResponse> GetFileFatturaPAbyIdSdiAsync(GetFileFatturaPAbyIdSdiRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetFileFatturaPA", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        GetFileFatturaPAResponse GetFileFatturaPA(GetFileFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetFileFatturaPA", ReplyAction="*")]
        System.Threading.Tasks.Task<GetFileFatturaPAResponse> GetFileFatturaPAAsync(GetFileFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetFileEsitoFatturaPA", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        GetFileEsitoFatturaPAResponse GetFileEsitoFatturaPA(GetFileEsitoFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetFileEsitoFatturaPA", ReplyAction="*")]
        System.Threading.Tasks.Task<GetFileEsitoFatturaPAResponse> GetFileEsitoFatturaPAAsync(GetFileEsitoFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetStatoProcessoConservazione", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        GetStatoProcessoConservazioneResponse GetStatoProcessoConservazione(GetStatoProcessoConservazioneRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetStatoProcessoConservazione", ReplyAction="*")]
        System.Threading.Tasks.Task<GetStatoProcessoConservazioneResponse> GetStatoProcessoConservazioneAsync(GetStatoProcessoConservazioneRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRapportoVersamento", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        GetRapportoVersamentoResponse GetRapportoVersamento(GetRapportoVersamentoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRapportoVersamento", ReplyAction="*")]
        System.Threading.Tasks.Task<GetRapportoVersamentoResponse> GetRapportoVersamentoAsync(GetRapportoVersamentoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPacchettoDistribuzione", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        GetPacchettoDistribuzioneResponse GetPacchettoDistribuzione(GetPacchettoDistribuzioneRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPacchettoDistribuzione", ReplyAction="*")]
        System.Threading.Tasks.Task<GetPacchettoDistribuzioneResponse> GetPacchettoDistribuzioneAsync(GetPacchettoDistribuzioneRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetElectronicInvoices", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        ElectronicInvoiceResponse GetElectronicInvoices(Auth paramAuth, ElectronicInvoiceFilter paramFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetElectronicInvoices", ReplyAction="*")]
        System.Threading.Tasks.Task<ElectronicInvoiceResponse> GetElectronicInvoicesAsync(Auth paramAuth, ElectronicInvoiceFilter paramFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetElectronicInvoiceOutcomes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        ElectronicInvoiceOutcomeResponse GetElectronicInvoiceOutcomes(Auth paramAuth, ElectronicInvoiceOutcomeFilter paramFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetElectronicInvoiceOutcomes", ReplyAction="*")]
        System.Threading.Tasks.Task<ElectronicInvoiceOutcomeResponse> GetElectronicInvoiceOutcomesAsync(Auth paramAuth, ElectronicInvoiceOutcomeFilter paramFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetElectronicInvoiceEmails", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        ElectronicInvoiceEmailResponse GetElectronicInvoiceEmails(Auth paramAuth, ElectronicInvoiceEmailFilter paramFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetElectronicInvoiceEmails", ReplyAction="*")]
        System.Threading.Tasks.Task<ElectronicInvoiceEmailResponse> GetElectronicInvoiceEmailsAsync(Auth paramAuth, ElectronicInvoiceEmailFilter paramFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetElectronicInvoiceLogs", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        ElectronicInvoiceLogResponse GetElectronicInvoiceLogs(Auth paramAuth, ElectronicInvoiceLogFilter paramFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetElectronicInvoiceLogs", ReplyAction="*")]
        System.Threading.Tasks.Task<ElectronicInvoiceLogResponse> GetElectronicInvoiceLogsAsync(Auth paramAuth, ElectronicInvoiceLogFilter paramFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetElectronicInvoicesLegalStorageStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        ElectronicInvoiceLegalStorageStatusResponse GetElectronicInvoicesLegalStorageStatus(Auth paramAuth, ElectronicInvoiceLegalStorageStatusFilter paramFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetElectronicInvoicesLegalStorageStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<ElectronicInvoiceLegalStorageStatusResponse> GetElectronicInvoicesLegalStorageStatusAsync(Auth paramAuth, ElectronicInvoiceLegalStorageStatusFilter paramFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetFileElectronicInvoice", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileResponse GetFileElectronicInvoice(Auth paramAuth, FileInvoice paramFileInvoice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetFileElectronicInvoice", ReplyAction="*")]
        System.Threading.Tasks.Task<FileResponse> GetFileElectronicInvoiceAsync(Auth paramAuth, FileInvoice paramFileInvoice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetFileElectronicInvoiceOutcome", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileResponse GetFileElectronicInvoiceOutcome(Auth paramAuth, FileOutcome paramFileOutcome);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetFileElectronicInvoiceOutcome", ReplyAction="*")]
        System.Threading.Tasks.Task<FileResponse> GetFileElectronicInvoiceOutcomeAsync(Auth paramAuth, FileOutcome paramFileOutcome);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetElectronicInvoiceToPdf", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        ElectronicInvoicePdfResponse GetElectronicInvoiceToPdf(Auth paramAuth, ElectronicInvoiceFilterPdf paramFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetElectronicInvoiceToPdf", ReplyAction="*")]
        System.Threading.Tasks.Task<ElectronicInvoicePdfResponse> GetElectronicInvoiceToPdfAsync(Auth paramAuth, ElectronicInvoiceFilterPdf paramFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetElectronicInvoicesLegalStorageRdV", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileResponse GetElectronicInvoicesLegalStorageRdV(Auth paramAuth, LegalStorageRdV param);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetElectronicInvoicesLegalStorageRdV", ReplyAction="*")]
        System.Threading.Tasks.Task<FileResponse> GetElectronicInvoicesLegalStorageRdVAsync(Auth paramAuth, LegalStorageRdV param);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetElectronicInvoicesLegalStoragePdD", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileResponse GetElectronicInvoicesLegalStoragePdD(Auth paramAuth, LegalStoragePdD param);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetElectronicInvoicesLegalStoragePdD", ReplyAction="*")]
        System.Threading.Tasks.Task<FileResponse> GetElectronicInvoicesLegalStoragePdDAsync(Auth paramAuth, LegalStoragePdD param);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetPacchettoDiVersamentoFatturaPA", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        SetPacchettoDiVersamentoFatturaPAResponse SetPacchettoDiVersamentoFatturaPA(SetPacchettoDiVersamentoFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetPacchettoDiVersamentoFatturaPA", ReplyAction="*")]
        System.Threading.Tasks.Task<SetPacchettoDiVersamentoFatturaPAResponse> SetPacchettoDiVersamentoFatturaPAAsync(SetPacchettoDiVersamentoFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetLegalStoragePdV", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        ElectronicInvoicesLegalStoragePdVResponse SetLegalStoragePdV(AuthUser paramAuth, LegalStoragePdV param);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetLegalStoragePdV", ReplyAction="*")]
        System.Threading.Tasks.Task<ElectronicInvoicesLegalStoragePdVResponse> SetLegalStoragePdVAsync(AuthUser paramAuth, LegalStoragePdV param);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetStatoProcessoConservazione", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        SetStatoProcessoConservazioneResponse SetStatoProcessoConservazione(SetStatoProcessoConservazioneRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetStatoProcessoConservazione", ReplyAction="*")]
        System.Threading.Tasks.Task<SetStatoProcessoConservazioneResponse> SetStatoProcessoConservazioneAsync(SetStatoProcessoConservazioneRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetElectronicInvoicesLegalStorageStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        ElectronicInvoicesLegalStorageStatusResponse SetElectronicInvoicesLegalStorageStatus(AuthUser paramAuth, ElectronicInvoicesLegalStorageStatus param);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetElectronicInvoicesLegalStorageStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<ElectronicInvoicesLegalStorageStatusResponse> SetElectronicInvoicesLegalStorageStatusAsync(AuthUser paramAuth, ElectronicInvoicesLegalStorageStatus param);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetFirmatario", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        SetFirmatarioResponse SetFirmatario(SetFirmatarioRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetFirmatario", ReplyAction="*")]
        System.Threading.Tasks.Task<SetFirmatarioResponse> SetFirmatarioAsync(SetFirmatarioRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSoggettiFirmatarioFatturaPA", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        GetSoggettiFirmatarioFatturaPAResponse GetSoggettiFirmatarioFatturaPA(GetSoggettiFirmatarioFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSoggettiFirmatarioFatturaPA", ReplyAction="*")]
        System.Threading.Tasks.Task<GetSoggettiFirmatarioFatturaPAResponse> GetSoggettiFirmatarioFatturaPAAsync(GetSoggettiFirmatarioFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/PutSoggettiFirmatarioFatturaPA", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        PutSoggettiFirmatarioFatturaPAResponse PutSoggettiFirmatarioFatturaPA(PutSoggettiFirmatarioFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/PutSoggettiFirmatarioFatturaPA", ReplyAction="*")]
        System.Threading.Tasks.Task<PutSoggettiFirmatarioFatturaPAResponse> PutSoggettiFirmatarioFatturaPAAsync(PutSoggettiFirmatarioFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteSoggettoFirmatarioFatturaPA", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        DeleteSoggettoFirmatarioFatturaPAResponse DeleteSoggettoFirmatarioFatturaPA(DeleteSoggettoFirmatarioFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteSoggettoFirmatarioFatturaPA", ReplyAction="*")]
        System.Threading.Tasks.Task<DeleteSoggettoFirmatarioFatturaPAResponse> DeleteSoggettoFirmatarioFatturaPAAsync(DeleteSoggettoFirmatarioFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetProcessoPdVAttivo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        GetProcessoPdVAttivoResponse GetProcessoPdVAttivo(GetProcessoPdVAttivoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetProcessoPdVAttivo", ReplyAction="*")]
        System.Threading.Tasks.Task<GetProcessoPdVAttivoResponse> GetProcessoPdVAttivoAsync(GetProcessoPdVAttivoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetProcessoPdVAttivo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        SetProcessoPdVAttivoResponse SetProcessoPdVAttivo(SetProcessoPdVAttivoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetProcessoPdVAttivo", ReplyAction="*")]
        System.Threading.Tasks.Task<SetProcessoPdVAttivoResponse> SetProcessoPdVAttivoAsync(SetProcessoPdVAttivoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetParametriServizioSdC", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        GetParametriServizioSdCResponse GetParametriServizioSdC(GetParametriServizioSdCRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetParametriServizioSdC", ReplyAction="*")]
        System.Threading.Tasks.Task<GetParametriServizioSdCResponse> GetParametriServizioSdCAsync(GetParametriServizioSdCRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTipologieFatturaPA", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        GetTipologieFatturaPAResponse GetTipologieFatturaPA(GetTipologieFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetTipologieFatturaPA", ReplyAction="*")]
        System.Threading.Tasks.Task<GetTipologieFatturaPAResponse> GetTipologieFatturaPAAsync(GetTipologieFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetCodiciUfficioAccreditati", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        GetCodiciUfficioAccreditatiResponse GetCodiciUfficioAccreditati(GetCodiciUfficioAccreditatiRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetCodiciUfficioAccreditati", ReplyAction="*")]
        System.Threading.Tasks.Task<GetCodiciUfficioAccreditatiResponse> GetCodiciUfficioAccreditatiAsync(GetCodiciUfficioAccreditatiRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetFolderS3StorageReplica", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FolderS3StorageReplicaResponse GetFolderS3StorageReplica(AuthUser paramAuth, AwsS3StorageReplicaFilter paramFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetFolderS3StorageReplica", ReplyAction="*")]
        System.Threading.Tasks.Task<FolderS3StorageReplicaResponse> GetFolderS3StorageReplicaAsync(AuthUser paramAuth, AwsS3StorageReplicaFilter paramFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRecipientCodeChecklists", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        RecipientCodeChecklistsResponse GetRecipientCodeChecklists(AuthUser paramAuth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRecipientCodeChecklists", ReplyAction="*")]
        System.Threading.Tasks.Task<RecipientCodeChecklistsResponse> GetRecipientCodeChecklistsAsync(AuthUser paramAuth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetElectronicInvoicesWithoutCoworker", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        ElectronicInvoiceResponse GetElectronicInvoicesWithoutCoworker(AuthUser paramAuth, int customerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetElectronicInvoicesWithoutCoworker", ReplyAction="*")]
        System.Threading.Tasks.Task<ElectronicInvoiceResponse> GetElectronicInvoicesWithoutCoworkerAsync(AuthUser paramAuth, int customerID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetCoworkerIdForInvoice", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        StandardResponse SetCoworkerIdForInvoice(AuthUser paramAuth, SetCoworkerIdForInvoiceParam param);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetCoworkerIdForInvoice", ReplyAction="*")]
        System.Threading.Tasks.Task<StandardResponse> SetCoworkerIdForInvoiceAsync(AuthUser paramAuth, SetCoworkerIdForInvoiceParam param);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAuthorizationAccountingNotes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        GenericStandardResponseOfBoolean GetAuthorizationAccountingNotes(Auth paramAuth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAuthorizationAccountingNotes", ReplyAction="*")]
        System.Threading.Tasks.Task<GenericStandardResponseOfBoolean> GetAuthorizationAccountingNotesAsync(Auth paramAuth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetConfigurationAccountingNotes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        ConfigurationAccountingNotesResponse GetConfigurationAccountingNotes(Auth paramAuth, TipoFattura invoiceType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetConfigurationAccountingNotes", ReplyAction="*")]
        System.Threading.Tasks.Task<ConfigurationAccountingNotesResponse> GetConfigurationAccountingNotesAsync(Auth paramAuth, TipoFattura invoiceType);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetConfigurationAccountingNotes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        StandardResponse SetConfigurationAccountingNotes(Auth paramAuth, ConfigurationAccountingNotesRequest param);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetConfigurationAccountingNotes", ReplyAction="*")]
        System.Threading.Tasks.Task<StandardResponse> SetConfigurationAccountingNotesAsync(Auth paramAuth, ConfigurationAccountingNotesRequest param);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetActiveInvoiceAccountingNotes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        StandardResponse SetActiveInvoiceAccountingNotes(Auth paramAuth, ActiveInvoiceAccountingNotesRequest param);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetActiveInvoiceAccountingNotes", ReplyAction="*")]
        System.Threading.Tasks.Task<StandardResponse> SetActiveInvoiceAccountingNotesAsync(Auth paramAuth, ActiveInvoiceAccountingNotesRequest param);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetAttachment", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        StandardResponse SetAttachment(Auth paramAuth, AttachmentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetAttachment", ReplyAction="*")]
        System.Threading.Tasks.Task<StandardResponse> SetAttachmentAsync(Auth paramAuth, AttachmentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateAttachmentDescription", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        StandardResponse UpdateAttachmentDescription(Auth paramAuth, AttachmentDescriptionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateAttachmentDescription", ReplyAction="*")]
        System.Threading.Tasks.Task<StandardResponse> UpdateAttachmentDescriptionAsync(Auth paramAuth, AttachmentDescriptionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetListAttachments", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        GenericStandardResponseOfListOfAttachmentsResponse GetListAttachments(Auth paramAuth, AttachmentsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetListAttachments", ReplyAction="*")]
        System.Threading.Tasks.Task<GenericStandardResponseOfListOfAttachmentsResponse> GetListAttachmentsAsync(Auth paramAuth, AttachmentsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetFileAttachment", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        GenericStandardResponseOfElectronicInvoiceResponseFile GetFileAttachment(Auth paramAuth, AttachmentIdentifier request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetFileAttachment", ReplyAction="*")]
        System.Threading.Tasks.Task<GenericStandardResponseOfElectronicInvoiceResponseFile> GetFileAttachmentAsync(Auth paramAuth, AttachmentIdentifier request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteFileAttachment", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        StandardResponse DeleteFileAttachment(Auth paramAuth, AttachmentIdentifier request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteFileAttachment", ReplyAction="*")]
        System.Threading.Tasks.Task<StandardResponse> DeleteFileAttachmentAsync(Auth paramAuth, AttachmentIdentifier request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ContattoHub", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string ContattoHub();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ContattoHub", ReplyAction="*")]
        System.Threading.Tasks.Task<string> ContattoHubAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CheckClienteFatturaPA", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        CheckClienteFatturaPAResponse CheckClienteFatturaPA(CheckClienteFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CheckClienteFatturaPA", ReplyAction="*")]
        System.Threading.Tasks.Task<CheckClienteFatturaPAResponse> CheckClienteFatturaPAAsync(CheckClienteFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetVersionHub", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        string GetVersionHub();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetVersionHub", ReplyAction="*")]
        System.Threading.Tasks.Task<string> GetVersionHubAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUrlLoginUser", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        GetUrlLoginUserResponse GetUrlLoginUser(GetUrlLoginUserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUrlLoginUser", ReplyAction="*")]
        System.Threading.Tasks.Task<GetUrlLoginUserResponse> GetUrlLoginUserAsync(GetUrlLoginUserRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetStatesDraftElectronicInvoice", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        ElectronicInvoiceState[] GetStatesDraftElectronicInvoice(Auth paramAuth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetStatesDraftElectronicInvoice", ReplyAction="*")]
        System.Threading.Tasks.Task<ElectronicInvoiceState[]> GetStatesDraftElectronicInvoiceAsync(Auth paramAuth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetStatesActiveElectronicInvoice", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        ElectronicInvoiceState[] GetStatesActiveElectronicInvoice(Auth paramAuth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetStatesActiveElectronicInvoice", ReplyAction="*")]
        System.Threading.Tasks.Task<ElectronicInvoiceState[]> GetStatesActiveElectronicInvoiceAsync(Auth paramAuth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetStatesPassiveElectronicInvoice", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        ElectronicInvoiceState[] GetStatesPassiveElectronicInvoice(Auth paramAuth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetStatesPassiveElectronicInvoice", ReplyAction="*")]
        System.Threading.Tasks.Task<ElectronicInvoiceState[]> GetStatesPassiveElectronicInvoiceAsync(Auth paramAuth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetStateDraftElectronicInvoice", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        StandardResponse SetStateDraftElectronicInvoice(Auth paramAuth, string transactionId, string state);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetStateDraftElectronicInvoice", ReplyAction="*")]
        System.Threading.Tasks.Task<StandardResponse> SetStateDraftElectronicInvoiceAsync(Auth paramAuth, string transactionId, string state);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/InsertDraftElectronicInvoice", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        UploadElectronicInvoiceResponse InsertDraftElectronicInvoice(Auth paramAuth, UploadElectronicInvoiceRequest uploadRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/InsertDraftElectronicInvoice", ReplyAction="*")]
        System.Threading.Tasks.Task<UploadElectronicInvoiceResponse> InsertDraftElectronicInvoiceAsync(Auth paramAuth, UploadElectronicInvoiceRequest uploadRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateDraftElectronicInvoice", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        UploadElectronicInvoiceResponse UpdateDraftElectronicInvoice(Auth paramAuth, UploadElectronicInvoiceRequest uploadRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateDraftElectronicInvoice", ReplyAction="*")]
        System.Threading.Tasks.Task<UploadElectronicInvoiceResponse> UpdateDraftElectronicInvoiceAsync(Auth paramAuth, UploadElectronicInvoiceRequest uploadRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteDraftElectronicInvoice", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        StandardResponse DeleteDraftElectronicInvoice(Auth paramAuth, string transactionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteDraftElectronicInvoice", ReplyAction="*")]
        System.Threading.Tasks.Task<StandardResponse> DeleteDraftElectronicInvoiceAsync(Auth paramAuth, string transactionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DownloadDraftElectronicInvoice", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileResponse DownloadDraftElectronicInvoice(Auth paramAuth, string transactionId, bool compressed);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DownloadDraftElectronicInvoice", ReplyAction="*")]
        System.Threading.Tasks.Task<FileResponse> DownloadDraftElectronicInvoiceAsync(Auth paramAuth, string transactionId, bool compressed);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDraftElectronicInvoices", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        ElectronicInvoiceResponse GetDraftElectronicInvoices(Auth paramAuth, ElectronicInvoiceDraftFilter paramFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDraftElectronicInvoices", ReplyAction="*")]
        System.Threading.Tasks.Task<ElectronicInvoiceResponse> GetDraftElectronicInvoicesAsync(Auth paramAuth, ElectronicInvoiceDraftFilter paramFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDraftElectronicInvoiceById", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        ElectronicInvoiceResponse GetDraftElectronicInvoiceById(Auth paramAuth, string transactionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDraftElectronicInvoiceById", ReplyAction="*")]
        System.Threading.Tasks.Task<ElectronicInvoiceResponse> GetDraftElectronicInvoiceByIdAsync(Auth paramAuth, string transactionId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ImportaFatturaPA", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        ImportaFatturaPAResponse ImportaFatturaPA(ImportaFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ImportaFatturaPA", ReplyAction="*")]
        System.Threading.Tasks.Task<ImportaFatturaPAResponse> ImportaFatturaPAAsync(ImportaFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ImportaParamFatturaPA", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        ImportaParamFatturaPAResponse ImportaParamFatturaPA(ImportaParamFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ImportaParamFatturaPA", ReplyAction="*")]
        System.Threading.Tasks.Task<ImportaParamFatturaPAResponse> ImportaParamFatturaPAAsync(ImportaParamFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetNomeFileZipFatturaPA", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        GetNomeFileZipFatturaPAResponse GetNomeFileZipFatturaPA(GetNomeFileZipFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetNomeFileZipFatturaPA", ReplyAction="*")]
        System.Threading.Tasks.Task<GetNomeFileZipFatturaPAResponse> GetNomeFileZipFatturaPAAsync(GetNomeFileZipFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UploadFileFatturaPA", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        UploadFileFatturaPAResponse UploadFileFatturaPA(UploadFileFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UploadFileFatturaPA", ReplyAction="*")]
        System.Threading.Tasks.Task<UploadFileFatturaPAResponse> UploadFileFatturaPAAsync(UploadFileFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetIdUnivocoFatturaPA", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        GetIdUnivocoFatturaPAResponse GetIdUnivocoFatturaPA(GetIdUnivocoFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetIdUnivocoFatturaPA", ReplyAction="*")]
        System.Threading.Tasks.Task<GetIdUnivocoFatturaPAResponse> GetIdUnivocoFatturaPAAsync(GetIdUnivocoFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/InvioSdiFatturaPA", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        InvioSdiFatturaPAResponse InvioSdiFatturaPA(InvioSdiFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/InvioSdiFatturaPA", ReplyAction="*")]
        System.Threading.Tasks.Task<InvioSdiFatturaPAResponse> InvioSdiFatturaPAAsync(InvioSdiFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/InvioSdiParamFatturaPA", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        InvioSdiParamFatturaPAResponse InvioSdiParamFatturaPA(InvioSdiParamFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/InvioSdiParamFatturaPA", ReplyAction="*")]
        System.Threading.Tasks.Task<InvioSdiParamFatturaPAResponse> InvioSdiParamFatturaPAAsync(InvioSdiParamFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EsitoInvioSdiFatturaPA", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        EsitoInvioSdiFatturaPAResponse EsitoInvioSdiFatturaPA(EsitoInvioSdiFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EsitoInvioSdiFatturaPA", ReplyAction="*")]
        System.Threading.Tasks.Task<EsitoInvioSdiFatturaPAResponse> EsitoInvioSdiFatturaPAAsync(EsitoInvioSdiFatturaPARequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendElectronicInvoice", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        SendInvoiceResponse SendElectronicInvoice(Auth paramAuth, SendInvoice paramInvoice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendElectronicInvoice", ReplyAction="*")]
        System.Threading.Tasks.Task<SendInvoiceResponse> SendElectronicInvoiceAsync(Auth paramAuth, SendInvoice paramInvoice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendEmail", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        StandardResponse SendEmail(Auth paramAuth, SendEmail paramEmail);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendEmail", ReplyAction="*")]
        System.Threading.Tasks.Task<StandardResponse> SendEmailAsync(Auth paramAuth, SendEmail paramEmail);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetFileElectronicInvoiceEmail", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        FileResponseInvoiceEmail GetFileElectronicInvoiceEmail(AuthUser paramAuth, InvoiceMode paramInvoiceMode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetFileElectronicInvoiceEmail", ReplyAction="*")]
        System.Threading.Tasks.Task<FileResponseInvoiceEmail> GetFileElectronicInvoiceEmailAsync(AuthUser paramAuth, InvoiceMode paramInvoiceMode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetListElectronicInvoicesEmail", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StandardListResponse))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Send))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ElectronicInvoiceStateCountersCommonData))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(object[]))]
        ElectronicInvoiceResponse GetListElectronicInvoicesEmail(AuthUser paramAuth, Invoice paramInvoice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetListElectronicInvoicesEmail", ReplyAction="*")]
        System.Threading.Tasks.Task<ElectronicInvoiceResponse> GetListElectronicInvoicesEmailAsync(AuthUser paramAuth, Invoice paramInvoice);
    }
}
