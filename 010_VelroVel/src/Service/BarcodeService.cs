using System;
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;
using VelroVel.Service.OrdineCliente;

namespace VelroVel.Service
{
    /// <summary>
    /// Barcodes of articles and variants (tabBarcode), with their stock (tabGiacenze) on request.
    /// </summary>
    public class BarcodeService : BaseService<DTOBarcode, tabBarcode, BarcodeContext>
    {
        public BarcodeService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public BarcodeService(OptionManagerIdentifier optionManagerIdentifier, BarcodeContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
        }

        public override void FillDBfromDTO(DTOBarcode source, tabBarcode destination)
        {
            destination.BarCode = source.Barcode;
            destination.idArticolo = source.IdArticolo;
            destination.idVariante1 = source.IdVariante1;
            destination.idVariante2 = source.IdVariante2;
            destination.idVariante3 = source.IdVariante3;
            destination.DataScadenza = source.DataScadenza;
            destination.isNumSeriale = source.IsNumSeriale;
            destination.idLotto = source.IdLotto;
            destination.BarcodeConversione = source.BarcodeConversione;
            destination.QtaConversione = source.QtaConversione;
            destination.NonVisibile = source.NonVisibile;
            destination.DataCreaz = source.DataCreaz == default(DateTime) ? DateTime.Now : source.DataCreaz;
            destination.OraCreaz = destination.DataCreaz;
            destination.DataAgg = DateTime.Now;
            destination.OraAgg = destination.DataAgg;
            destination.UtenteUltimoAccesso = getNomeUtenteCorrente();
        }

        public override bool FillDTOfromDB(tabBarcode source, DTOBarcode destination)
        {
            destination.Barcode = source.BarCode;
            destination.IdArticolo = source.idArticolo;
            destination.IdVariante1 = source.idVariante1;
            destination.IdVariante2 = source.idVariante2;
            destination.IdVariante3 = source.idVariante3;
            destination.DataScadenza = source.DataScadenza;
            destination.IsNumSeriale = source.isNumSeriale == true;
            destination.IdLotto = source.idLotto;
            destination.BarcodeConversione = source.BarcodeConversione;
            destination.QtaConversione = source.QtaConversione;
            destination.NonVisibile = source.NonVisibile;
            destination.DataCreaz = source.DataCreaz ?? DateTime.MinValue;
            destination.DataAgg = source.DataAgg ?? DateTime.MinValue;
            destination.DTOProdotto = new DTOProdotto
            {
                IdArticolo = source.idArticolo,
                IdVariante1 = source.idVariante1,
                IdVariante2 = source.idVariante2,
                IdVariante3 = source.idVariante3,
                DataScadenza = source.DataScadenza,
                IdLotto = source.idLotto
            };

            if (Context.IsLoadGiacenze)
            {
                using (var context = GetVelroVelModelContext())
                {
                    destination.DTOGiacenze = context.tabGiacenze.Where(x => x.Barcode == source.BarCode).ToList()
                        .Select(x => new DTOGiacenza
                        {
                            Id = x.IdGiacenza,
                            IdMagazzino = x.IdMagazzino,
                            Barcode = x.Barcode,
                            IdArticolo = x.IdArticolo,
                            DTOProdotto = destination.DTOProdotto,
                            DataAgg = x.dataAgg ?? DateTime.MinValue,
                            QtaGiacenza = x.Giacenza,
                            QtaOrdinato = x.Ordinato,
                            QtaImpegnato = x.Impegnato,
                            QtaDisponibile = x.Disponibile,
                            Venduto1 = x.Venduto1,
                            Venduto2 = x.Venduto2
                        }).ToList();
                }
            }
            return true;
        }

        public void Insert(DTOBarcode dtoEntity)
        {
            AnnotationValidation(dtoEntity);
            using (var context = GetVelroVelModelContext())
            {
                var dbEntity = new tabBarcode();
                FillDBfromDTO(dtoEntity, dbEntity);
                context.tabBarcode.Add(dbEntity);
                context.SaveChanges();
            }
        }

        public bool IsBarcodeExist(string barcode)
        {
            using (var context = GetVelroVelModelContext())
            {
                return context.tabBarcode.Any(x => x.BarCode == barcode);
            }
        }

        /// <summary>
        /// The barcode without its stock; null when it is not registered.
        /// </summary>
        public DTOBarcode GetByBarcodeLight(string barcode)
        {
            if (string.IsNullOrEmpty(barcode))
                return null;
            return new BarcodeService(OptionManagerIdentifier).GetByCondition(x => x.BarCode == barcode).FirstOrDefault();
        }

        public List<DTOBarcode> GetByDTOProdottoLight(DTOProdotto dtoProdotto)
        {
            return new BarcodeService(OptionManagerIdentifier).GetByCondition(x => x.idArticolo == dtoProdotto.IdArticolo
                && x.idVariante1 == dtoProdotto.IdVariante1 && x.idVariante2 == dtoProdotto.IdVariante2 && x.idVariante3 == dtoProdotto.IdVariante3);
        }

        public DTOProdotto GetProdottoFromBarcode(string barcode)
        {
            return GetByBarcodeLight(barcode)?.DTOProdotto;
        }

        /// <summary>
        /// The barcodes of an article.
        /// </summary>
        public List<DTOBarcode> GetIdArticolo(int idArticolo)
        {
            return GetByCondition(x => x.idArticolo == idArticolo);
        }

        public List<DTOBarcodeArticoloFlat> GetBarcodeArticoloFlat(string barcode)
        {
            using (var context = GetVelroVelModelContext())
            {
                return (from b in context.tabBarcode
                        join a in context.tabArticoli on b.idArticolo equals a.idArticolo
                        where b.BarCode == barcode
                        select new DTOBarcodeArticoloFlat
                        {
                            Barcode = b.BarCode,
                            IdArticolo = a.idArticolo,
                            CodiceArticolo = a.CodiceArticolo,
                            DescrizioneArticolo = a.Descrizione,
                            UM = a.UM,
                            IsBarcodeScatola = b.IsBarcodeScatola == true,
                            IsNumSeriale = b.isNumSeriale == true
                        }).ToList();
            }
        }

        public DTOBarcodeArticoloFlatInfo GetDTOBarcodeArticoloFlatInfo(string barcode, int idMagazzino)
        {
            using (var context = GetVelroVelModelContext())
            {
                return (from b in context.tabBarcode
                        join a in context.tabArticoli on b.idArticolo equals a.idArticolo
                        where b.BarCode == barcode
                        select new DTOBarcodeArticoloFlatInfo
                        {
                            Barcode = b.BarCode,
                            DataScadenza = b.DataScadenza,
                            IdArticolo = a.idArticolo,
                            CodiceArticolo = a.CodiceArticolo,
                            DescrizioneArticolo = a.Descrizione,
                            IdFamiglia = a.idFamiglia,
                            IdSottofamiglia = a.idSottoFamiglia,
                            IdCategoria = a.IdCategoria,
                            IdSottocategoria = a.IdSottoCategoria,
                            UMArticolo = a.UM,
                            UM2Articolo = a.UM2,
                            TipoUmMag = a.TipoUmMag,
                            TipoUmAcq = a.TipoUmAcq,
                            TipoUmVen = a.TipoUmVen,
                            IdVariante1 = b.idVariante1,
                            IdVariante2 = b.idVariante2,
                            IdVariante3 = b.idVariante3,
                            QtaGiacenza = context.tabGiacenze.Where(g => g.Barcode == b.BarCode && g.IdMagazzino == idMagazzino).Sum(g => (decimal?)g.Giacenza)
                        }).FirstOrDefault();
            }
        }

        /// <summary>
        /// Registers a serial number of the article as its own barcode (base variants).
        /// </summary>
        public DTOBarcode AddSeriale(int idArticolo, string seriale)
        {
            var dtoBarcode = new DTOBarcode { IdArticolo = idArticolo, Barcode = seriale, IsNumSeriale = true };
            Insert(dtoBarcode);
            return GetByBarcodeLight(seriale);
        }

        /// <summary>
        /// Registers an expiry date of the article as its own (hidden) barcode, with a new internal code.
        /// </summary>
        public DTOBarcode AddDataScadenza(int idArticolo, DateTime dataScadenza)
        {
            var dtoBarcode = new DTOBarcode { IdArticolo = idArticolo, Barcode = GeneraBarcode(idArticolo), DataScadenza = dataScadenza, NonVisibile = true };
            Insert(dtoBarcode);
            return GetByBarcodeLight(dtoBarcode.Barcode);
        }

        /// <summary>
        /// A new internal EAN-13 for the article: the PrefissoBarcode option, the article id and a
        /// two-digit counter (the first one not yet registered), then the check digit.
        /// </summary>
        public string GeneraBarcode(int idArticolo)
        {
            var prefisso = OptionManagerService.PrefissoBarcode.OptionValue ?? string.Empty;
            var idArticoloPadded = idArticolo.ToString().PadLeft(10 - prefisso.Length, '0');
            for (int progressivo = 0; progressivo < 100; progressivo++)
            {
                var corpo = prefisso + idArticoloPadded + progressivo.ToString("00");
                var barcode = corpo + CalcolaCheckDigit(corpo);
                if (!IsBarcodeExist(barcode))
                    return barcode;
            }
            throw new FwkException(string.Format("Impossibile generare un barcode per l'articolo {0}", idArticolo));
        }

        /// <summary>
        /// EAN-13 / EAN-8 check digit of the code without it: from the right, digits weigh 3 and
        /// 1 in turn; the check digit brings the sum to a multiple of 10.
        /// </summary>
        public string CalcolaCheckDigit(string codice)
        {
            int somma = 0;
            for (int i = 0; i < codice.Length; i++)
            {
                int cifra = codice[codice.Length - 1 - i] - '0';
                somma += i % 2 == 0 ? cifra * 3 : cifra;
            }
            return ((10 - somma % 10) % 10).ToString();
        }
    }
}
