/*
 * Interfaces named in the headers of the services. Nothing calls a service through them, so they
 * declare no members.
 */
namespace VelroVel.JustEat.Service
{
    public interface IJustEat { }
}

namespace VelroVel.Service
{
    public interface IAccontoClienteService { }
    public interface IAliquotaService { }
    public interface IAppUpdateService { }
    public interface IAreaCompetenza { }
    public interface IArticoloCorrelatoService { }
    public interface IArticoloFornitoreService { }
    public interface IArticoloLinguaService { }
    public interface IArticoloVarianteService { }
    public interface IAspettoBeneService { }
    public interface IBarcodePesoStructService { }
    public interface IBilanciaService { }
    public interface IBollettarioService { }
    public interface IBuoniMerceService { }
    public interface ICassaService { }
    public interface ICategoriaAttivitaService { }
    public interface ICategoriaPietanzaService { }
    public interface ICategoriaWebArticoloService { }
    public interface ICategoriaWebService { }
    public interface ICausaleContabileContoService { }
    public interface ICausaleService { }
    public interface IChiamataCameriereService { }
    public interface IClientAssociationService { }
    public interface IClientGroupService { }
    public interface IClientService { }
    public interface IColloDettaglioService { }
    public interface IComposizionePietanzaService { }
    public interface IConfigurazioneService { }
    public interface IContattoService { }
    public interface IContoService { }
    public interface IDDTService { }
    public interface IDatoUlterioreDatoPredefinitoService { }
    public interface IDatoUlterioreDatoService { }
    public interface IDatoUlterioreDefinizioneDatoService { }
    public interface IDatoUlterioreGruppoService { }
    public interface IFamigliaService { }
    public interface IFatturaDettaglioService { }
    public interface IFatturaService { }
    public interface IFormatoPietanzaService { }
    public interface IGiacenzaLightService { }
    public interface IGiacenzaService { }
    public interface IGruppoCategoriaService { }
    public interface IGruppoUtenteService { }
    public interface IGruppoVarianteService { }
    public interface IGruppoVariazioneDettaglioService { }
    public interface IGruppoVariazioneService { }
    public interface IInattivitaLocaleService { }
    public interface IInfoDocumentoService { }
    public interface IInventarioService { }
    public interface ILicenzaService { }
    public interface ILinkService { }
    public interface IListinoVenditaRetailService { }
    public interface IMagazzinoService { }
    public interface IMenuService { }
    public interface IMessaggioService { }
    public interface IMovimentiCassettoService { }
    public interface IMovimentoMagazzinoDettaglioService { }
    public interface IMovimentoMagazzinoService { }
    public interface INoteScontrino { }
    public interface IOffertaPromozioneService { }
    public interface IOrdineClienteDettaglioPickingService { }
    public interface IOrdineClienteDettaglioService { }
    public interface IOrdineClienteService { }
    public interface IOrdineFornitoreDettaglioPickingService { }
    public interface IOrdineFornitoreDettaglioService { }
    public interface IOrdineFornitoreService { }
    public interface IOrigineOrdineService { }
    public interface IPietanzaService { }
    public interface IPonyService { }
    public interface IPortoSpedizioneService { }
    public interface IPrenotazioneFasciaService { }
    public interface IPrenotazioneService { }
    public interface IPreventivoDettaglioService { }
    public interface IPreventivoService { }
    public interface IPrezzoAcquistoRetailService { }
    public interface IPrezzoVenditaRetailService { }
    public interface IPrimaNotaContoService { }
    public interface IPrimaNotaImportoService { }
    public interface IPrimaNotaIntestazioneService { }
    public interface IProduttoreService { }
    public interface IPromoQtaPerMagazzinoService { }
    public interface IPromoScaglioneService { }
    public interface IProvenienzaService { }
    public interface IProvinciaService { }
    public interface IRedistribuzioneProdottiService { }
    public interface IScontoRicaricoService { }
    public interface IScontrinoDettaglioService { }
    public interface IScontrinoService { }
    public interface ISottofamigliaService { }
    public interface IStatoOrdineService { }
    public interface IStatoService { }
    public interface ITabScortaArticoliService { }
    public interface ITagService { }
    public interface ITelefono { }
    public interface ITestataLottoService { }
    public interface ITipoBuoniMerceService { }
    public interface ITipologiaConsegnaService { }
    public interface ITipologiaPagamentoService { }
    public interface ITotemStatoRichiesteService { }
    public interface IUtenteService { }
    public interface IUtilizzoLottiService { }
    public interface IValidazioneMovimentoMagazzinoService { }
    public interface IValutaService { }
    public interface IVarianteService { }
    public interface IVariazioneService { }
    public interface IVettoreService { }
}

namespace VelroVel.Service.Documento.BarcodeProcessor
{
    public interface IStruttureAcquisizioneBarcodeService { }
}

namespace VelroVel.Service.MovimentiCassetto
{
    public interface IMovimentiCassettoServicePcassa { }
}

namespace VelroVel.Service.Promozione
{
    public interface IPromozioneService { }
}

namespace VelroVel.Service.Tessera
{
    public interface IModelloTesseraService { }
    public interface ITesseraService { }
    public interface ITipoTransazioneTesseraService { }
    public interface ITransazioneTesseraService { }
}
