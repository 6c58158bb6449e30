// Message contracts of the hub operations of the form Op(OpRequest): the wrapper elements only;
// no caller reads or fills their parts.
namespace ZalbeZo.ServiceReferenceFatturaAttiva {
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetInfoCodiceIPAFatturaPA", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetInfoCodiceIPAFatturaPARequest { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetInfoCodiceIPAFatturaPAResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetInfoCodiceIPAFatturaPAResponse { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetInfoUfficiDestinatariFatturaPA", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetInfoUfficiDestinatariFatturaPARequest { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetInfoUfficiDestinatariFatturaPAResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetInfoUfficiDestinatariFatturaPAResponse { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTransazioniSdiFatturaPA", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetTransazioniSdiFatturaPARequest { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTransazioniSdiFatturaPAResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetTransazioniSdiFatturaPAResponse { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetEsitiSdiFatturaPA", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetEsitiSdiFatturaPARequest { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetEsitiSdiFatturaPAResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetEsitiSdiFatturaPAResponse { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetLogFatturaPA", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetLogFatturaPARequest { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetLogFatturaPAResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetLogFatturaPAResponse { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetFileFatturaPAbyIdSdi", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetFileFatturaPAbyIdSdiRequest { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetFileFatturaPAbyIdSdiResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetFileFatturaPAbyIdSdiResponse { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetFileFatturaPA", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetFileFatturaPARequest { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetFileFatturaPAResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetFileFatturaPAResponse { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetFileEsitoFatturaPA", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetFileEsitoFatturaPARequest { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetFileEsitoFatturaPAResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetFileEsitoFatturaPAResponse { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetStatoProcessoConservazione", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetStatoProcessoConservazioneRequest { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetStatoProcessoConservazioneResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetStatoProcessoConservazioneResponse { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRapportoVersamento", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetRapportoVersamentoRequest { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetRapportoVersamentoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetRapportoVersamentoResponse { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPacchettoDistribuzione", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetPacchettoDistribuzioneRequest { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPacchettoDistribuzioneResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetPacchettoDistribuzioneResponse { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetPacchettoDiVersamentoFatturaPA", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SetPacchettoDiVersamentoFatturaPARequest { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetPacchettoDiVersamentoFatturaPAResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SetPacchettoDiVersamentoFatturaPAResponse { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetStatoProcessoConservazione", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SetStatoProcessoConservazioneRequest { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetStatoProcessoConservazioneResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SetStatoProcessoConservazioneResponse { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetFirmatario", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SetFirmatarioRequest { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetFirmatarioResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SetFirmatarioResponse { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSoggettiFirmatarioFatturaPA", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetSoggettiFirmatarioFatturaPARequest { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSoggettiFirmatarioFatturaPAResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetSoggettiFirmatarioFatturaPAResponse { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="PutSoggettiFirmatarioFatturaPA", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class PutSoggettiFirmatarioFatturaPARequest { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="PutSoggettiFirmatarioFatturaPAResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class PutSoggettiFirmatarioFatturaPAResponse { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteSoggettoFirmatarioFatturaPA", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeleteSoggettoFirmatarioFatturaPARequest { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteSoggettoFirmatarioFatturaPAResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeleteSoggettoFirmatarioFatturaPAResponse { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetProcessoPdVAttivo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetProcessoPdVAttivoRequest { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetProcessoPdVAttivoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetProcessoPdVAttivoResponse { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetProcessoPdVAttivo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SetProcessoPdVAttivoRequest { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetProcessoPdVAttivoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SetProcessoPdVAttivoResponse { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetParametriServizioSdC", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetParametriServizioSdCRequest { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetParametriServizioSdCResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetParametriServizioSdCResponse { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTipologieFatturaPA", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetTipologieFatturaPARequest { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetTipologieFatturaPAResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetTipologieFatturaPAResponse { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCodiciUfficioAccreditati", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetCodiciUfficioAccreditatiRequest { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCodiciUfficioAccreditatiResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetCodiciUfficioAccreditatiResponse { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckClienteFatturaPA", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CheckClienteFatturaPARequest { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckClienteFatturaPAResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CheckClienteFatturaPAResponse { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetUrlLoginUser", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetUrlLoginUserRequest { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetUrlLoginUserResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetUrlLoginUserResponse { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="ImportaFatturaPA", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ImportaFatturaPARequest { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="ImportaFatturaPAResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ImportaFatturaPAResponse { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="ImportaParamFatturaPA", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ImportaParamFatturaPARequest { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="ImportaParamFatturaPAResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ImportaParamFatturaPAResponse { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetNomeFileZipFatturaPA", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetNomeFileZipFatturaPARequest { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetNomeFileZipFatturaPAResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetNomeFileZipFatturaPAResponse { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadFileFatturaPA", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UploadFileFatturaPARequest { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadFileFatturaPAResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class UploadFileFatturaPAResponse { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetIdUnivocoFatturaPA", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetIdUnivocoFatturaPARequest { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetIdUnivocoFatturaPAResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetIdUnivocoFatturaPAResponse { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="InvioSdiFatturaPA", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class InvioSdiFatturaPARequest { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="InvioSdiFatturaPAResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class InvioSdiFatturaPAResponse { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="InvioSdiParamFatturaPA", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class InvioSdiParamFatturaPARequest { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="InvioSdiParamFatturaPAResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class InvioSdiParamFatturaPAResponse { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="EsitoInvioSdiFatturaPA", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class EsitoInvioSdiFatturaPARequest { }
    [System.ServiceModel.MessageContractAttribute(WrapperName="EsitoInvioSdiFatturaPAResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class EsitoInvioSdiFatturaPAResponse { }
}
