/*
 * Converts collo detail rows (tabDettaglioColli) to DTOColloDettaglio and back. On write, price
 * totals are computed again through Importo from quantity, prices, four discounts and the VAT
 * code, and the DTO's own totals are ignored. On read, the product is attached by looking up the
 * row's barcode. Locations are added only when the ColloDettaglioContext asks for them. Insert
 * draws a new id from GetNewId before mapping and saving.
 */
using System;
using System.Linq;
using VelroVel.DTO.Documento;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.DTO;
using VelroVel.ORM;
using VelroVel.Service.Prodotto;
using VelroVel.Service.Importo;

namespace VelroVel.Service
{
    /// <summary>
    /// Options for detail loading; IsLoadUbicazioni defaults to false, so locations are skipped
    /// unless it is set.
    /// </summary>
    public class ColloDettaglioContext
    {
        public ColloDettaglioContext()
        {

        }
        public bool IsLoadUbicazioni { get; set; }
    }
    public class ColloDettaglioService : BaseService<DTOColloDettaglio, tabDettaglioColli, ColloDettaglioContext>, IColloDettaglioService
    {
        private readonly ProdottoService _prodottoService;
        private readonly UbicazioneService _ubicazioneService;

        public ColloDettaglioService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _prodottoService = new ProdottoService(optionManagerIdentifier);
            _ubicazioneService = new UbicazioneService(optionManagerIdentifier);
        }

        public ColloDettaglioService(OptionManagerIdentifier optionManagerIdentifier, ColloDettaglioContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
            _prodottoService = new ProdottoService(optionManagerIdentifier);
            _ubicazioneService = new UbicazioneService(optionManagerIdentifier);
        }


        /// <summary>
        /// Id is not copied, so Insert sets idDettaglio first. dataAgg is stamped with local now on
        /// every call, and a null user falls back to FwkMessage.NoUser.
        /// </summary>
        public override void FillDBfromDTO(DTOColloDettaglio source, tabDettaglioColli destination)
        {
            destination.IdTestata = source.IdDTOCollo;

            destination.IdListino = source.IdListino;
            destination.BarCode = source.Barcode;
            destination.ListinoGenerico = source.ListinoGenerico;
            destination.Descrizione = source.Descrizione;

            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso ?? FwkMessage.NoUser;
            destination.idArticolo = source.IdArticolo;
            destination.Peso = source.Peso;
            destination.Volume = source.Volume;
            destination.idOperatore_Riga = source.IdOperatore_Riga;

            destination.dataAgg = DateTime.Now;

            destination.Prezzo = source.Prezzo;
            destination.PrezzoNettoIva = source.PrezzoNettoIva;
            // A null quantity is stored as 1, and Importo works from that stored value.
            destination.Quantita = source.Quantita ?? 1;
            destination.CodiceIva = source.CodiceIva;
            destination.Sconto1 = source.Sconto1;
            destination.Sconto2 = source.Sconto2;
            destination.Sconto3 = source.Sconto3;
            destination.Sconto4 = source.Sconto4;

            //Valorizzazione ed adeguamento totali
            var imp = new Importo.Importo(optionManagerIdentifier: OptionManagerIdentifier
                , quantita: (decimal)destination.Quantita.Value
                , prezzoLordo: (decimal)(source.Prezzo ?? 0)
                , prezzoImponibile: (decimal)(source.PrezzoNettoIva ?? 0)
                , sconto1: (decimal)(source.Sconto1 ?? 0)
                , sconto2: (decimal)(source.Sconto2 ?? 0)
                , sconto3: (decimal)(source.Sconto3 ?? 0)
                , sconto4: (decimal)(source.Sconto4 ?? 0)
                , codiceIva: source.CodiceIva
                );

            // Totale and TotaleNettoSconto both take TotaleImportoIvato. The discount amount,
            // taxable base and VAT come from Importo's discounted-or-surcharged figures, and Aiva
            // takes the rate Importo works out from CodiceIva. Null prices and discounts went in
            // as 0.
            destination.Totale = (double)imp.TotaleImportoIvato;  // CALCOLA TOTALE LORDO
            destination.ImportoSconto = (double)imp.ScontoSuImportoIvatoScontoOrRicarico;
            destination.TotaleNettoSconto = (double)imp.TotaleImportoIvato;
            destination.Imponibile = (double)imp.TotaleImportoImponibileScontoOrRicarico;
            destination.Iva = (double)imp.IvaSuImportoIvatoScontoOrRicarico;  // calcola iva del totale
            destination.Aiva = (double)imp.AliquotaIva;

        }

        /// <summary>
        /// A null IdTestata becomes -1 on the DTO.
        /// </summary>
        public override bool FillDTOfromDB(tabDettaglioColli source, DTOColloDettaglio destination)
        {

            //FILL BASE
            destination.IdDTOCollo = source.IdTestata ?? -1;
            destination.Id = source.idDettaglio;
            destination.IdListino = source.IdListino;
            destination.Barcode = source.BarCode;
            destination.ListinoGenerico = source.ListinoGenerico;
            destination.Descrizione = source.Descrizione;
            destination.Prezzo = source.Prezzo;
            destination.Quantita = source.Quantita;
            destination.Aiva = source.Aiva;
            destination.Totale = source.Totale;
            destination.Sconto1 = source.Sconto1;
            destination.Sconto2 = source.Sconto2;
            destination.Sconto3 = source.Sconto3;
            destination.Sconto4 = source.Sconto4;
            destination.ImportoSconto = source.ImportoSconto;
            destination.TotaleNettoSconto = source.TotaleNettoSconto;
            destination.Imponibile = source.Imponibile;
            destination.Iva = source.Iva;
            destination.CodiceIva = source.CodiceIva;
            destination.DataAgg = source.dataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.PrezzoNettoIva = source.PrezzoNettoIva;
            destination.IdArticolo = source.idArticolo;
            destination.Peso = source.Peso;
            destination.Volume = source.Volume;
            destination.IdOperatore_Riga = source.idOperatore_Riga;


            // Opens a context for each row read. When no tabBarcode row matches the barcode, the
            // method returns false with DTOProdotto unset and no locations loaded.
            using (var context = GetVelroVelModelContext())
            {
                var barcode = context.tabBarcode.FirstOrDefault(x => x.BarCode == source.BarCode);
                if (barcode == null) return false;

                // The product comes from the barcode row's article, three variants, expiry date
                // and lot, not from the detail's idArticolo.
                destination.DTOProdotto = _prodottoService.ValorizzaDTOProdotto(barcode.idArticolo, barcode.idVariante1, barcode.idVariante2, barcode.idVariante3, barcode.DataScadenza, barcode.idLotto);
            }


            
            // Locations load only when the context flag is set and the row has an article id.
            if (this.Context.IsLoadUbicazioni)
            {    
                if (destination.IdArticolo.HasValue)
                {
                    destination.DTOUbicazioni = _ubicazioneService.GetUbicazioniByIdArticolo(destination.IdArticolo.Value);
                }
            }

            return true;
        }

        /// <summary>
        /// The entity is added to the context, then given the next idDettaglio from
        /// dbo.tabDettaglioColli, and only then filled and saved. The returned id is that allocated
        /// value.
        /// </summary>
        public int? Insert(DTOColloDettaglio dtoEntity)
        {
            int? insertedId = null;
            AnnotationValidation(dtoEntity);

            using (var context = GetVelroVelModelContext())
            {
                var dbEntity = new tabDettaglioColli();

                context.tabDettaglioColli.Add(dbEntity);

                insertedId = context.GetNewId("dbo", "tabDettaglioColli", "idDettaglio");
                dbEntity.idDettaglio = insertedId.Value;
                FillDBfromDTO(dtoEntity, dbEntity);


                context.SaveChanges();
            }
            return insertedId;
        }

    }
}
