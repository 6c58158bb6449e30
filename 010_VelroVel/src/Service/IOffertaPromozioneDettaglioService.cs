/*
 * Extends the generic IService contract for promotion details. It adds operations on promotion
 * headers, on details keyed by a header id plus a string detail id, lookup by barcode, and field
 * metadata per promo type. It also adds actions on whole promotions, such as synchronising them or
 * applying one to a header.
 */
using System.Collections.Generic;
using VelroVel.DTO;

namespace VelroVel.Service
{
    /// <summary>
    /// Interfaccia per la gestione delle offerte e promozioni
    /// </summary>
    public interface IOffertaPromozioneDettaglioService : IService<DTOOffertaPromozioneDettaglio>
    {
        List<DTOTipoPromozioni> GetTipiPromo();

        List<DTOOffertaPromozione> GetElencoPromo();

        DTOOffertaPromozione GetTestatapromo(int idTestata);

        int SetTestataPromo(DTOOffertaPromozione testata, int idTestata);

        void EliminaPromo(int idtestata);

        List<DTOStatoPromozioni> getStatiPromo();

        DTOOffertaPromozioneDettaglio GetDettaglioById(int idTestata, string primaryHash);

        List<DTOOffertaPromozioneDettaglio> GetDettagli(int idTestata);

        bool EsisteDettaglioIdentico(int idTestataPromo, string idDettaglioPromo, DTOOffertaPromozioneDettaglio dati);

        DTOOffertaPromozioneDettaglio GetDettaglioByBarcode(int idTestataPromo, string Barcode);

        /// <summary>
        /// A detail is addressed by the pair idTestataPromo and idDettaglioPromo;
        /// DeleteDettaglioPromo and EsisteDettaglioIdentico take the same pair.
        /// </summary>
        void SetDettaglioPromo(int idTestataPromo, string idDettaglioPromo, DTOOffertaPromozioneDettaglio dati);

        void DeleteDettaglioPromo(int idTestataPromo, string idDettaglioPromo);

        List<DTOCampiObbligatoriPromo> getCampiVisibili();

        List<DTOCampiObbligatoriPromo> getCampiObbligatori(EnumeratoriDTO.TipoPromo tipoPromo);

        /// <summary>
        /// GetValoreByNomeCampo and SetValoreByNomeCampo pass field values as strings, with the
        /// field chosen by a DTOCampiObbligatoriPromo descriptor.
        /// </summary>
        string GetValoreByNomeCampo(DTOOffertaPromozioneDettaglio dati, DTOCampiObbligatoriPromo campo);

        void SetValoreByNomeCampo(DTOOffertaPromozioneDettaglio dati, DTOCampiObbligatoriPromo campo, string valore);

        bool EsistonoPromoAggiornate();

        void AggiornaListinoPromo();

        void SincronizzaPromo();

        void LoadData();

        void ApplicaPromo(int idTestata);
    }
}
