/*
 * Dispatches "create document from parcel" requests to the document service that matches the
 * requested type, and collects each service's creation info for the client. One instance of each
 * document service is built with the same option identifier and reused for every call.
 */
using VelroVel.DTO;
using VelroVel.DTO.Documento;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.DTO.Documenti;

namespace VelroVel.Service
{
    public class DocumentoService : BaseDALService
    {
        private readonly DDTService _ddtService;
        private readonly FatturaService _fatturaService;
        private readonly PreventivoService _preventivoService;
        private readonly OrdineClienteService _ordineClienteService;
        private readonly OrdineFornitoreService _ordineFornitoreService;
        private readonly MovimentoMagazzinoService _movimentoMagazzinoService;

        public DocumentoService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _ddtService = new DDTService(optionManagerIdentifier);
            _fatturaService = new FatturaService(optionManagerIdentifier);
            _preventivoService = new PreventivoService(optionManagerIdentifier);
            _ordineClienteService = new OrdineClienteService(optionManagerIdentifier);
            _ordineFornitoreService = new OrdineFornitoreService(optionManagerIdentifier);
            _movimentoMagazzinoService = new MovimentoMagazzinoService(optionManagerIdentifier);
        }

        /// <summary>
        /// Validates the request and returns whatever the chosen service returns. Credit notes go
        /// through FatturaService's dedicated method rather than a separate service. Any other type
        /// value throws FwkException with code -87.
        /// </summary>
        public string CreaDocumento(DTOCreaDocumentoDaCollo dtoCreaDocumentoDaCollo)
        {
            AnnotationValidation(dtoCreaDocumentoDaCollo);
            switch (dtoCreaDocumentoDaCollo.TipoDocumento)
            {
                case TipoDocumento.DDT:
                    return _ddtService.CreaDocumentoFromCollo(dtoCreaDocumentoDaCollo);
                case TipoDocumento.Fattura:
                    return _fatturaService.CreaDocumentoFromCollo(dtoCreaDocumentoDaCollo);
                case TipoDocumento.Preventivo:
                    return _preventivoService.CreaDocumentoFromCollo(dtoCreaDocumentoDaCollo);
                case TipoDocumento.OrdineCliente:
                    return _ordineClienteService.CreaDocumentoFromCollo(dtoCreaDocumentoDaCollo);
                case TipoDocumento.OrdineFornitore:
                    return _ordineFornitoreService.CreaDocumentoFromCollo(dtoCreaDocumentoDaCollo);
                case TipoDocumento.MovimentoMagazzino:
                    return _movimentoMagazzinoService.CreaDocumentoFromCollo(dtoCreaDocumentoDaCollo);
                case TipoDocumento.NotaDiCredito:
                    return _fatturaService.CreaNotaDiCreditoFromCollo(dtoCreaDocumentoDaCollo);
                default:
                    throw new FwkException($"Tipo documento non supportato. {dtoCreaDocumentoDaCollo.TipoDocumento}", -87);
            }
        }

        /// <summary>
        /// Entries are added in a fixed order: DDT, invoice, quote, customer order, supplier order,
        /// warehouse movement. Six entries are added; credit notes have no entry of their own.
        /// </summary>
        public DTOInfoCreaDocumenti GetInfoDocumentiPerEvasione()
        {
            var result = new DTOInfoCreaDocumenti();

            result.DtoInfoCreaDocumenti.Add(_ddtService.GetInfoPerCreaDocumento());
            result.DtoInfoCreaDocumenti.Add(_fatturaService.GetInfoPerCreaDocumento());
            result.DtoInfoCreaDocumenti.Add(_preventivoService.GetInfoPerCreaDocumento());
            result.DtoInfoCreaDocumenti.Add(_ordineClienteService.GetInfoPerCreaDocumento());
            result.DtoInfoCreaDocumenti.Add(_ordineFornitoreService.GetInfoPerCreaDocumento());
            result.DtoInfoCreaDocumenti.Add(_movimentoMagazzinoService.GetInfoPerCreaDocumento());

            return result;
        }
    }
}
