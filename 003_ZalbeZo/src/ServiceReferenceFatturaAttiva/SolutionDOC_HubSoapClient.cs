namespace ZalbeZo.ServiceReferenceFatturaAttiva {
    /// <remarks/>
    public class SolutionDOC_HubSoapClient : System.ServiceModel.ClientBase<SolutionDOC_HubSoap> {
        
        /// <remarks/>
        public SolutionDOC_HubSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <remarks/>
        public SendInvoiceResponse SendElectronicInvoice(Auth paramAuth, SendInvoice paramInvoice) {
            return base.Channel.SendElectronicInvoice(paramAuth, paramInvoice);
        }
        
        /// <remarks/>
        public ElectronicInvoiceResponse GetElectronicInvoices(Auth paramAuth, ElectronicInvoiceFilter paramFilter) {
            return base.Channel.GetElectronicInvoices(paramAuth, paramFilter);
        }
        
        /// <remarks/>
        public ElectronicInvoiceStateCountersResponse GetElectronicInvoiceStateCounters(Auth paramAuth, ElectronicInvoiceStateCountersFilter paramFilter) {
            return base.Channel.GetElectronicInvoiceStateCounters(paramAuth, paramFilter);
        }
    }
}
