/*
 * Routes barcode lines to preprocessors by document line type. Point-of-sale sales and returns
 * each use one BaseBarcodePreprocessorService, created on first use and kept for the life of this
 * object. Its automatic-transformation callback raises the Trasformazione event so subscribers can
 * supply replacement lines. Every other type is split by the sign of Quantita. Non-negative lines
 * go to a fresh preprocessor for the type, negative lines go to the inverted preprocessor with
 * their sign flipped, and both results are merged into one DTORisultatoTrasformazioneBarcode. The
 * members in the old-interface region all throw NotSupportedException.
 */
using System.Runtime.InteropServices;
using VelroVel.DTO;
using VelroVel.ORM;
using System;
using System.Collections.Generic;
using System.Linq;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.Service.Documento.BarcodeProcessor
{
    public class BarcodePreprocessorService : BaseDALService, IBarcodePreprocessorService

    {
        /// <summary>
        /// Every parameter except tipoRiga is passed by reference. A handler can therefore replace
        /// the input line, change the operation, and fill or swap the result collection. With
        /// several subscribers, each one sees the values left by the one before it.
        /// </summary>
        public delegate void LegacyEventTrasformazione(ref DTOStrutturaAcquisizioneBarcode datoin, ref EnumTipoOperazioneTrasformazioneBarcode operazione, TipoRigaDocumento tipoRiga, ref CollDtoStrutturaAcquisizioneBarcode retList);

        public BarcodePreprocessorService(OptionManagerIdentifier optionManagerIdentifier) : base(
            optionManagerIdentifier)
        {
        }

        public event LegacyEventTrasformazione Trasformazione;

        private BaseBarcodePreprocessorService _resoPuntoCassa;
        private BaseBarcodePreprocessorService _venditaPuntoCassa;
        protected DTORisultatoTrasformazioneBarcode UltimaTrasformazione;

        /// <summary>
        /// Created on first use and then reused for every sales call. The callback reads
        /// Trasformazione only when it fires, so subscribers added after creation still receive the
        /// event.
        /// </summary>
        private BaseBarcodePreprocessorService VenditaPuntoCassa
        {
            get
            {
                if (_venditaPuntoCassa == null)
                {
                    _venditaPuntoCassa =
                        new BaseBarcodePreprocessorService(OptionManagerIdentifier, TipoRigaDocumento.VenditaPuntoCassa)
                        {
                            CallBackTrasformazioneAutomatica = OnTrasformazioneVendita
                        };
                }

                return _venditaPuntoCassa;
            }
        }

        private BaseBarcodePreprocessorService ResoPuntoCassa
        {
            get
            {
                if (_resoPuntoCassa == null)
                {
                    _resoPuntoCassa = new BaseBarcodePreprocessorService(OptionManagerIdentifier,
                        TipoRigaDocumento.ResoPuntoCassa)
                    {
                        CallBackTrasformazioneAutomatica = OnTrasformazioneReso

                    };
                }

                return _resoPuntoCassa;
            }
        }

        /// <summary>
        /// Gives the event handlers an empty collection to fill and returns it, so with no
        /// subscribers the result is empty. datoin goes through by reference, but a handler's
        /// change to operazione stays local because this method takes it by value.
        /// </summary>
        private CollDtoStrutturaAcquisizioneBarcode OnTrasformazioneVendita(ref DTOStrutturaAcquisizioneBarcode datoin, EnumTipoOperazioneTrasformazioneBarcode operazione, TipoRigaDocumento riga)
        {

            var retList = new CollDtoStrutturaAcquisizioneBarcode();
            Trasformazione?.Invoke(ref datoin, ref operazione, riga, ref retList);

            return retList;
        }




        /// <summary>
        /// Same forwarding as the sales callback, wired to the return preprocessor.
        /// </summary>
        private CollDtoStrutturaAcquisizioneBarcode OnTrasformazioneReso(ref DTOStrutturaAcquisizioneBarcode datoin, EnumTipoOperazioneTrasformazioneBarcode operazione, TipoRigaDocumento riga)
        {

            var retList = new CollDtoStrutturaAcquisizioneBarcode();
            Trasformazione?.Invoke(ref datoin, ref operazione, riga, ref retList);

            return retList;
        }




        [ComVisible(false)]
        public DTORisultatoTrasformazioneBarcode TrasformaBarcode(List<DTOStrutturaAcquisizioneBarcode> listaInIngresso,
            int idTransazione, TipoRigaDocumento tipoDoc, int idListino, int idMagazzino = -1)
        {
            if (tipoDoc == TipoRigaDocumento.VenditaPuntoCassa)
            {
                VenditaPuntoCassa.Transform(listaInIngresso, idTransazione, idListino, idMagazzino);
                return VenditaPuntoCassa.BarcodeElaborati;
            }

            if (tipoDoc == TipoRigaDocumento.ResoPuntoCassa)
            {
                ResoPuntoCassa.Transform(listaInIngresso, idTransazione, idListino, idMagazzino);
                return ResoPuntoCassa.BarcodeElaborati;
            }

            // This Where is deferred. Positive lines are enumerated and transformed before the
            // negative lines are flipped below, and enumerating DettagliPositivi after the flip
            // would also pick up those flipped lines.
            var DettagliPositivi = listaInIngresso.Where(x => x.Quantita >= 0);
            var DettagliNegativi = listaInIngresso.Where(x => x.Quantita < 0).ToList();
            // If there are no non-negative lines, the result stays this new object and the
            // negative results are appended to it.
            var risultato = new DTORisultatoTrasformazioneBarcode();

            if (DettagliPositivi.Any())
            {
                var Trasformator = new BaseBarcodePreprocessorService(OptionManagerIdentifier, tipoDoc);
                Trasformator.Transform(DettagliPositivi, idTransazione, idListino, idMagazzino);
                risultato = Trasformator.BarcodeElaborati;
            }

            if (DettagliNegativi.Any())
            {
                var Trasformator = new BaseBarcodePreprocessorService(OptionManagerIdentifier).GetInvertedPreprocessor(tipoDoc);
                // Flips the sign of the negative lines, so the inverted preprocessor sees positive
                // quantities. The caller's objects are changed and keep the flipped sign afterwards.
                foreach (var dtoStrutturaAcquisizioneBarcode in DettagliNegativi)
                {
                    dtoStrutturaAcquisizioneBarcode.Quantita *= -1;
                }
                Trasformator.Transform(DettagliNegativi, idTransazione, idListino, idMagazzino);
                // Restores the negative sign only on acquirable results. Lines that need
                // confirmation or are in error keep the quantities the inverted preprocessor
                // produced.
                foreach (var dtoStrutturaAcquisizioneBarcode in Trasformator.BarcodeElaborati.Acquisibili)
                {
                    dtoStrutturaAcquisizioneBarcode.Quantita *= -1;
                }
                risultato.Acquisibili.AddRange(Trasformator.BarcodeElaborati.Acquisibili);
                risultato.RichiestaConferma.AddRange(Trasformator.BarcodeElaborati.RichiestaConferma);
                risultato.InErrore.AddRange(Trasformator.BarcodeElaborati.InErrore);

            }

            return risultato;
        }

        #region OLD INTERFACCE

        /// <summary>
        /// Each member in this region throws NotSupportedException on any call.
        /// </summary>
        [ComVisible(false)]
        public int? Insert(DTOStrutturaAcquisizioneBarcode dtoEntity)
        {
            throw new NotSupportedException();
        }
        [ComVisible(false)]
        public void Remove(int id)
        {
            throw new NotSupportedException();
        }
        [ComVisible(false)]
        public void Update(DTOStrutturaAcquisizioneBarcode dtoEntity)
        {
            throw new NotSupportedException();
        }
        [ComVisible(false)]
        public DTOStrutturaAcquisizioneBarcode GetById(int id)
        {
            throw new NotSupportedException();
        }
        [ComVisible(false)]
        public List<DTOStrutturaAcquisizioneBarcode> GetAll()
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
