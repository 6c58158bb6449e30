/*
 * Declares a delegate signature that carries a promotion header id, a string detail id, a
 * quantity, and the detail and header DTOs.
 */
using VelroVel.DTO;
using VelroVel.MotoreDocumenti.Services;
using VelroVel.ORM;
using System.Linq.Expressions;
using System.Runtime.Remoting.Services;

namespace VelroVel.MotorePromo.Services
{
    public delegate void ApplicatoDettaglioPromoEvent(int idTestataPromo, string idDettaglioPromo, double quantita, DTO.DTOOffertaPromozioneDettaglio Dettaglio, DTO.DTOOffertaPromozione testata);

}
