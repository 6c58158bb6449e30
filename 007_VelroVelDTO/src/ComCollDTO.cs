/*
 * COM-visible collections of the DTOs: each one only binds BaseComCollection to the collection
 * interface that COM clients see.
 */
using System.Runtime.InteropServices;
using VelroVel.DTO.DtoForCom;

namespace VelroVel.DTO
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ComCollDTOQtaPromozionataMagazzino : BaseComCollection<DTOQtaPromozionataMagazzino>, ICollDTOQtaPromozionataMagazzino
    {
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ComCollDTOColloDettaglio : BaseComCollection<ComDTOColloDettaglio>, ICollDTOColloDettaglio
    {
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ComCollDTOContaMoneteMovimento : BaseComCollection<DTOContaMoneteMovimento>, ICollDTOContaMoneteMovimento
    {
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ComCollDTOStatoArticolo : BaseComCollection<DTOStatoArticolo>, ICollDTOStatoArticolo
    {
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ComCollDTOMovimentoCassetto : BaseComCollection<DTOMovimentoCassetto>, ICollDTOMovimentoCassetto
    {
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ComCollDTODatiElaborazionePromo : BaseComCollection<DTOOffertaPromozioneDettaglio>, ICollDtoDatiElaborazionePromo
    {
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ComCollDTOCollo : BaseComCollection<ComDTOCollo>, ICollDTOCollo
    {
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ComCollDTOCampiObbligatoriPromo : BaseComCollection<DTOCampiObbligatoriPromo>, ICollDTOCampiObbligatoriPromo
    {
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ComCollCDTOTipoSollecito : BaseComCollection<CDTOTipoSollecito>, ICollCDTOTipoSollecito
    {
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ComCollCDTOSollecitoDettaglio : BaseComCollection<CDTOSollecitoDettaglio>, ICollCDTOSollecitoDettaglio
    {
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ComCollCDTOSollecito : BaseComCollection<CDTOSollecito>, ICollCDTOSollecito
    {
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CollDTODistintaBaseArticolo : BaseComCollection<DTODistintaBaseArticolo>, IComCollDTODistintaBaseArticolo
    {
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CollDtoStrutturaAcquisizioneBarcode : BaseComCollection<DTOStrutturaAcquisizioneBarcode>, IComCollDtoStrutturaAcquisizioneBarcode
    {
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CollDTOTipoPromozioni : BaseComCollection<DTOTipoPromozioni>, IComCollDTOTipoPromozioni
    {
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CollDTOTestataPromo : BaseComCollection<DTOOffertaPromozione>, IComCOLLDTOTestataPromo
    {
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CollDTOStatoPromozioni : BaseComCollection<DTOStatoPromozioni>, IComCollDTOStatoPromozioni
    {
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class CollDTOOperazioneTrasformazioneBarcode : BaseComCollection<DTOOperazioneTrasformazioneBarcode>, IComCollDTOOperazioneTrasformazioneBarcode
    {
    }
}
