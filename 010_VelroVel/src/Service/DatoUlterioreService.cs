/*
 * Runs a three-step import of one additional value: find or create the group by description, then
 * the definition inside that group, then the value for the referenced record. Each step passes its
 * id to the next, and the three results come back together.
 */
using VelroVel.DTO;
using VelroVel.DTO.DatiUlteriori;
using VelroVel.ORM;

namespace VelroVel.Service
{
    public class DatoUlterioreService : BaseDALService
    {
        private DatoUlterioreDefinizioneDatoService _datoUlterioreDefinizioneDatoService;
        private DatoUlterioreGruppoService _datoUlterioreGruppoService;
        private DatoUlterioreDatoService _datoUlterioreDatoService;

        /// <summary>
        /// All three sub-services get this instance's OptionManagerIdentifier, so every step uses
        /// the same options.
        /// </summary>
        public DatoUlterioreService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _datoUlterioreDefinizioneDatoService = new DatoUlterioreDefinizioneDatoService(this.OptionManagerIdentifier);
            _datoUlterioreGruppoService = new DatoUlterioreGruppoService(this.OptionManagerIdentifier);
            _datoUlterioreDatoService = new DatoUlterioreDatoService(this.OptionManagerIdentifier);
        }

        public DatoUlteriore InsertDatoUlteriore(DatoUlterioreImport datoUlterioreImport)
        {
            this.AnnotationValidation(datoUlterioreImport);
            // Empty text or definition description ends the import with null before any lookup or
            // write.
            if (string.IsNullOrEmpty(datoUlterioreImport.ValoreText) || string.IsNullOrEmpty(datoUlterioreImport.DescrizioneDefinizioneDato))
            {
                return null;
            }
            // Nothing in this method wraps the three calls in one transaction.
            DTODatoUlterioreGruppo dtoDatoUlterioreGruppo = _datoUlterioreGruppoService.InsertByDescrizione(datoUlterioreImport.DescrizioneGruppoDefinizioneDato);
            DTODatoUlterioreDefinizioneDato dtoDatoUlterioreDefinizioneDato = _datoUlterioreDefinizioneDatoService.InsertByDescrizione(new ImportDefinizioneDato
            {
                DescrizioneCampo = datoUlterioreImport.DescrizioneDefinizioneDato,
                TipoRappresentazione = datoUlterioreImport.TipoRappresentazioneDefinizioneDato,
                TipoCampo = datoUlterioreImport.TipoCampoDefinizioneDato,
                IdGruppo = dtoDatoUlterioreGruppo.Id,
                TipoTabellaDato = datoUlterioreImport.TipoTabellaDato,
            });

            // If the record already holds this exact text for the definition, the existing value
            // row is returned instead of a new one.
            DTODatoUlterioreDato dtoDatoUlterioreDato = _datoUlterioreDatoService.InsertByValoreText(new ImportDato
            {
                IdTipoTabella = datoUlterioreImport.TipoTabellaDato,
                IdDefinizioneDatoUlteriore = dtoDatoUlterioreDefinizioneDato.Id,
                IdRiferimento = datoUlterioreImport.IdRiferimento,
                ValoreText = datoUlterioreImport.ValoreText
            });

            return new DatoUlteriore
            {
                DTODatoUlterioreGruppo = dtoDatoUlterioreGruppo,
                DTODatoUlterioreDefinizioneDato = dtoDatoUlterioreDefinizioneDato,
                DTODatoUlterioreDato = dtoDatoUlterioreDato,
            };
        }

    }
}
