/*
 * Reads warehouses through the generic base service and converts warehouse rows to DTOs and back.
 * GetById and GetAll filter through GetByCondition, which uses FillDTOfromDB for each row.
 * GetMagazzinoCorrente reads the current warehouse id from options and then looks it up with
 * GetById. The two copy methods map the same fields in both directions, though the names differ in
 * case (dataAgg/DataAgg, codice/Codice, idcliente/Idcliente). Only the DB-to-DTO direction trims
 * Locked.
 */
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;
using System;
using System.Data.Entity;


namespace VelroVel.Service
{
    /// <summary>
    /// Service per la gestione dei magazzini
    /// </summary>
    public class MagazzinoService : BaseService<DTOMagazzino, tabMagazzini, GenericContext>, IMagazzinoService
    {
        /// <summary>
        /// The base receives only the options identifier and sets up its own context.
        /// </summary>
        public MagazzinoService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier) { }

        /// <summary>
        /// Use this overload to run on a GenericContext the caller already has.
        /// </summary>
        public MagazzinoService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext) { }

        #region interfaccia

        public int? Insert(DTOMagazzino dtoEntity)
        {
            throw new NotImplementedException();
        }

        public void Remove(int id)
        {
            throw new NotImplementedException();
        }

        public void Update(DTOMagazzino dtoEntity)
        {
            throw new NotImplementedException();
        }

        public DTOMagazzino GetById(int id)
        {
            // The DTO Id maps to the IdMagazzino column, so the filter uses that column. With no
            // match the result is the type's default.
            DTOMagazzino result = GetByCondition(x => x.IdMagazzino == id).FirstOrDefault();
            return result;
        }

        public List<DTOMagazzino> GetAll()
        {
            // Passes a null condition through to the base service unchanged.
            List<DTOMagazzino> result = GetByCondition(null);
            return result;
        }
        #endregion

        #region utility

        /// <summary>
        /// Builds a new options service from this instance's identifier on each call. The
        /// configured id goes straight to GetById, so an id with no warehouse row gives the default
        /// value, not an error.
        /// </summary>
        public DTOMagazzino GetMagazzinoCorrente()
        {
            OptionManagerService sOption = new OptionManagerService(OptionManagerIdentifier);
            DTOMagazzino mag = GetById(sOption.IdMagazzinoCorrente.OptionValue);
            return mag;
        }
        #endregion

        #region copia dati

        /// <summary>
        /// Esegue la copia dei dati da una tabella di magazzino DTO ad una DB
        /// </summary>
        /// <param name="source">Oggetto di origine - DTO</param>
        /// <param name="destination">Oggetto di destionazione - DB</param>
        public override void FillDBfromDTO(DTOMagazzino source, tabMagazzini destination)
        {
            // Id is written into the key column IdMagazzino, so the DTO id decides which row the
            // entity stands for.
            destination.IdMagazzino = source.Id;
            destination.Magazzino = source.Magazzino;
            destination.Locked = source.Locked;
            destination.dataAgg = source.DataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.codice = source.Codice;
            destination.OrdineVisualizzazione = source.OrdineVisualizzazione;
            destination.idcliente = source.Idcliente;
            destination.EspostoContoVendita = source.EspostoContoVendita;
            destination.isMagazzinoPrincipale = source.IsMagazzinoPrincipale;

            // The EP_ price-list, layout and timestamp fields are copied as they are, with no
            // conversion or null handling.
            destination.EP_IdListino_DestPrezzi1 = source.EP_IdListino_DestPrezzi1;
            destination.EP_IdListino_DestPrezzi2 = source.EP_IdListino_DestPrezzi2;
            destination.EP_IdListino_DestPrezzi3 = source.EP_IdListino_DestPrezzi3;
            destination.EP_DataOraUltimoRibaltamentoPrezzi = source.EP_DataOraUltimoRibaltamentoPrezzi;
            destination.EP_IdLayout = source.EP_IdLayout;
            destination.EP_DataOraUltimoRibaltamentoLayout = source.EP_DataOraUltimoRibaltamentoLayout;
            // The group and the two linked warehouse ids are copied unchanged, keeping the
            // source's casing for the last two.
            destination.idGruppo = source.IdGruppo;
            destination.idMagazzinoStockaggio = source.idMagazzinoStockaggio;
            destination.idMagazzinoViaggiante = source.idMagazzinoViaggiante;
        }

        /// <summary>
        /// Esegue la copia dei dati da una tabella di magazzino DB ad una DTO
        /// </summary>
        /// <param name="source">Oggetto di origine - DB</param>
        /// <param name="destination">Oggetto di destionazione - DTO</param>
        public override bool FillDTOfromDB(tabMagazzini source, DTOMagazzino destination)
        {
            // Mirrors FillDBfromDTO field for field, except for the Locked handling below.
            destination.Id = source.IdMagazzino;
            destination.Magazzino = source.Magazzino;
            // A null Locked is skipped, so the DTO keeps whatever value it had. Otherwise the
            // value is trimmed, so "S  " becomes "S". Because FillDBfromDTO writes Locked back
            // untrimmed, a round trip stores the trimmed form.
            if (source.Locked != null)
                destination.Locked = source.Locked.Trim();
            destination.DataAgg = source.dataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.Codice = source.codice;
            destination.OrdineVisualizzazione = source.OrdineVisualizzazione;
            destination.Idcliente = source.idcliente;
            destination.EspostoContoVendita = source.EspostoContoVendita;
            destination.IsMagazzinoPrincipale = source.isMagazzinoPrincipale;
            destination.EP_IdListino_DestPrezzi1 = source.EP_IdListino_DestPrezzi1;
            destination.EP_IdListino_DestPrezzi2 = source.EP_IdListino_DestPrezzi2;
            destination.EP_IdListino_DestPrezzi3 = source.EP_IdListino_DestPrezzi3;
            destination.EP_DataOraUltimoRibaltamentoPrezzi = source.EP_DataOraUltimoRibaltamentoPrezzi;
            destination.EP_IdLayout = source.EP_IdLayout;
            destination.EP_DataOraUltimoRibaltamentoLayout = source.EP_DataOraUltimoRibaltamentoLayout;
            destination.IdGruppo = source.idGruppo;
            destination.idMagazzinoStockaggio = source.idMagazzinoStockaggio;
            destination.idMagazzinoViaggiante = source.idMagazzinoViaggiante;
            // Always returns true, so no row is ever reported as rejected.
            return true;
        }
        #endregion
    }
}
