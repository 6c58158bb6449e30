/*
 * Reads and writes sale-price rules as DTOs through the generic BaseService. GetByIdArticolo first
 * loads the article in its own short-lived context. It then asks the base for rules of any type
 * other than "C" that either name that article or match its classification, where null or -1 means
 * any. The two Fill overrides copy the rule fields in each direction. Writing stamps the update
 * time and falls back to the current user's name.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using System.Collections.Generic;
using System.Linq;

namespace VelroVel.Service
{
    public partial class ScontoRicaricoService : BaseService<DTOScontoRicarico, tabRegolePrezziVendita, GenericContext>, IScontoRicaricoService
    {
        public List<DTOScontoRicarico> GetByIdArticolo(int idArticolo)
        {
            // Declared outside the using block so its classification values are still readable
            // after the context is disposed.
            tabArticoli articoloDb = null;
            using (var dbContext = GetVelroVelModelContext())
            {
                // A missing article throws before any rule query runs.
                articoloDb = dbContext.tabArticoli.FirstOrDefault(x => x.idArticolo == idArticolo);
                if(articoloDb == null)
                    throw new NotFoundedOnDbException();
            }

            // A rule passes the classification branch only when all five fields match the article
            // or are wildcards. For an article with idFamiglia 3 and idSottoFamiglia 7, a rule
            // with idReparto 3, idSottoReparto -1 and the rest null passes. A rule with idReparto
            // 4 passes only through its idArticolo. A rule whose five fields are all null or -1
            // passes for every article.
            return base.GetByCondition(x => x.TipoRegola != "C" && (x.idArticolo == idArticolo || 
            ((x.idReparto == articoloDb.idFamiglia || x.idReparto == null || x.idReparto == -1) && 
              (x.idSottoReparto == articoloDb.idSottoFamiglia || x.idSottoReparto == null || x.idSottoReparto == -1) && 
              (x.idCategoria == articoloDb.IdCategoria || x.idCategoria == null || x.idCategoria == -1) && 
              (x.idSottoCategoria == articoloDb.IdSottoCategoria || x.idSottoCategoria == null || x.idSottoCategoria == -1) && 
              (x.idProduttore == articoloDb.IdProduttore || x.idProduttore == null || x.idProduttore == -1)
              )));
        }

        /// <summary>
        /// This is a straight field-by-field copy that always returns true. Only the casing of the
        /// names differs between the two sides.
        /// </summary>
        public override bool FillDTOfromDB(tabRegolePrezziVendita source, DTOScontoRicarico destination)
        {
            destination.Id = source.ID;
            destination.IdCliente = source.IdCliente;
            destination.IdReparto = source.idReparto;
            destination.IdSottoReparto = source.idSottoReparto;
            destination.IdCategoria = source.idCategoria;
            destination.IdSottoCategoria = source.idSottoCategoria;
            destination.IdProduttore = source.idProduttore;
            destination.IdArticolo = source.idArticolo;
            destination.Quantita = source.Quantita;
            destination.IdListino = source.idListino;
            destination.IdFornitore = source.idFornitore;
            destination.IdCli_Categoria = source.idCli_Categoria;
            destination.IdCli_Settore = source.idCli_Settore;
            destination.IdScontoListini = source.IdScontoListini;
            destination.Imponibile = source.Imponibile;
            destination.Importo = source.Importo;
            destination.Sconto1 = source.Sconto1;
            destination.Sconto2 = source.Sconto2;
            destination.Sconto3 = source.Sconto3;
            destination.Sconto4 = source.Sconto4;
            destination.TipoRegola = source.TipoRegola;
            destination.DataAgg = source.dataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.DataInizio = source.DataInizio;
            destination.DataFine = source.DataFine;
            destination.IsAttiva = source.isAttiva;
            destination.MoveImportoToImponibile = source.MoveImportoToImponibile;
            destination.QuantitaMassima = source.QuantitaMassima;
            destination.IsClienteFidelity = source.isClienteFidelity;
            destination.Stagione_Anno = source.Stagione_Anno;
            destination.Stagione_Periodicita = source.Stagione_Periodicita;

            
            return true;
        }

        public ScontoRicaricoService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        /// <summary>
        /// Passes an existing context to the base instead of letting it create one.
        /// </summary>
        public ScontoRicaricoService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
        }

        /// <summary>
        /// Unlike the read mapping, this ignores the DTO's DataAgg. It also fills a null
        /// UtenteUltimoAccesso with the current user.
        /// </summary>
        public override void FillDBfromDTO(DTOScontoRicarico source, tabRegolePrezziVendita destination)
        {
            destination.ID = source.Id;
            destination.IdCliente = source.IdCliente;
            destination.idReparto = source.IdReparto;
            destination.idSottoReparto = source.IdSottoReparto;
            destination.idCategoria = source.IdCategoria;
            destination.idSottoCategoria = source.IdSottoCategoria;
            destination.idProduttore = source.IdProduttore;
            destination.idArticolo = source.IdArticolo;
            destination.Quantita = source.Quantita;
            destination.idListino = source.IdListino;
            destination.idFornitore = source.IdFornitore;
            destination.idCli_Categoria = source.IdCli_Categoria;
            destination.idCli_Settore = source.IdCli_Settore;
            destination.IdScontoListini = source.IdScontoListini;
            destination.Imponibile = source.Imponibile;
            destination.Importo = source.Importo;
            destination.Sconto1 = source.Sconto1;
            destination.Sconto2 = source.Sconto2;
            destination.Sconto3 = source.Sconto3;
            destination.Sconto4 = source.Sconto4;
            destination.TipoRegola = source.TipoRegola;
            // This is local time from DateTime.Now, set on every write.
            destination.dataAgg = System.DateTime.Now;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso ?? getNomeUtenteCorrente();
            destination.DataInizio = source.DataInizio;
            destination.DataFine = source.DataFine;
            destination.isAttiva = source.IsAttiva;
            destination.MoveImportoToImponibile = source.MoveImportoToImponibile;
            destination.QuantitaMassima = source.QuantitaMassima;
            destination.isClienteFidelity = source.IsClienteFidelity;
            destination.Stagione_Anno = source.Stagione_Anno;
            destination.Stagione_Periodicita = source.Stagione_Periodicita;
        }
    }
}
