using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    /// <summary>
    /// Classe per gestire i dettagli UI di una porzione
    /// </summary>
    public class DTOComandaDettaglioPorzioneUI
    {
        /// <summary>
        /// Descrizione antecedente una modifica sulla stampante di produzione.
        /// </summary>
        public String DescrizionePreModifica { get; set; }

        /// <summary>
        /// Descrizione antecedete modifica per lingua alternativa 1
        /// </summary>
        public String DescrizionePreModificaLingua1 { get; set; }

        /// <summary>
        /// Descrizione antecedete modifica per lingua alternativa 2
        /// </summary>
        public String DescrizionePreModificaLingua2 { get; set; }

        /// <summary>
        /// Descrizione antecedete modifica per lingua alternativa 3
        /// </summary>
        public String DescrizionePreModificaLingua3 { get; set; }

        /// <summary>
        /// Descrizione antecedete modifica per lingua alternativa 4
        /// </summary>
        public String DescrizionePreModificaLingua4 { get; set; }

        /// <summary>
        /// Qta antecedente la modifica sulla stampante di produzione.
        /// </summary>
        public Nullable<Decimal> QtaPreModifica { get; set; }

        /// <summary>
        /// Prezzo proveniente da una promozione caricata.
        /// </summary>
        public Nullable<Decimal> PrezzoExPromo { get; set; }

        public Nullable<int> RifRigaPromo { get; set; }

        /// <summary>
        /// ID Progressivo della promozione.
        /// </summary>
        public Nullable<int> IdChiavePromo { get; set; }

    }


    /// <summary>
    /// Classe per gestire i dettagli UI di una variazione porzione
    /// </summary>
    public class DTOComandaDettaglioPorzioneVariazioneUI
    {
        /// <summary>
        /// Descrizione antecedente una modifica sulla stampante di produzione.
        /// </summary>
        public String DescrizionePreModifica { get; set; }

        /// <summary>
        /// Descrizione antecedete modifica per lingua alternativa 1
        /// </summary>
        public String DescrizionePreModificaLingua1 { get; set; }

        /// <summary>
        /// Descrizione antecedete modifica per lingua alternativa 2
        /// </summary>
        public String DescrizionePreModificaLingua2 { get; set; }

        /// <summary>
        /// Descrizione antecedete modifica per lingua alternativa 3
        /// </summary>
        public String DescrizionePreModificaLingua3 { get; set; }

        /// <summary>
        /// Descrizione antecedete modifica per lingua alternativa 4
        /// </summary>
        public String DescrizionePreModificaLingua4 { get; set; }

        /// <summary>
        /// Prezzo proveniente da una promozione caricata.
        /// </summary>
        public Nullable<Decimal> PrezzoExPromo { get; set; }


        public Nullable<int> RifRigaPromo { get; set; }

        /// <summary>
        /// ID Progressivo della promozione.
        /// </summary>
        public Nullable<int> IdChiavePromo { get; set; }

    }

    /// <summary>
    /// Stampa di un dettaglio comanda
    /// </summary>
    public class DTOComandaDettaglioUI
    {
        public Boolean IsMenuFisso { get; set; }

        public Nullable<int> IdMenuFissoAssociato { get; set; }

        public Boolean IsMenuPrezzoFisso { get; set; }

        public Nullable<int> IdContoSeparato { get; set; }

        public Nullable<int> IdContoPda { get; set; }

        public Boolean IsSegnalazione { get; set; }

        /// <summary>
        /// Indica se almeno una volta la riga è stata stampata nella comanda.
        /// </summary>
        public Boolean IsStampataAlmenoUnaVolta { get; set; }

        /// <summary>
        /// Identificativo principale del centro produzione.
        /// </summary>
        public Nullable<int> IdCentroProduzionePrincipale { get; set; }

        /// <summary>
        /// Identificativo della copia dello stampante 1.
        /// </summary>
        public Nullable<int> IdCentroProduzioneCopia1 { get; set; }

        /// <summary>
        /// Identificativo della copia dello stampante 2.
        /// </summary>
        public Nullable<int> IdCentroProduzioneCopia2 { get; set; }

        /// <summary>
        /// Identificativo della copia dello stampante 3.
        /// </summary>
        public Nullable<int> IdCentroProduzioneCopia3 { get; set; }

        /// <summary>
        /// Identificativo della copia dello stampante 4.
        /// </summary>
        public Nullable<int> IdCentroProduzioneCopia4 { get; set; }

        /// <summary>
        /// Contiene le informazioni ricevute dal server FaxOrderMan.
        /// </summary>
        public List<string> DataFaxOrderman { get; set; }

        /// <summary>
        /// Indica se applicare il servizio
        /// </summary>
        public Nullable<Boolean> IsApplicaServizio { get; set; }

        public String ChiaveSessioneOperazioniTavolo { get; set; }

        public Nullable<int> idDettaglioPromo { get; set; }

        public String NoteDocumentoOrigine { get; set; }

        public Nullable<int> IdChiavePromo { get; set; }

        /// <summary>
        /// Identificativo del dettaglio di ordine intestato ad un Acconto che potrebbe venire creato successivamente all'inserimento di una nuova riga.
        /// </summary>
        public Nullable<int> IdAcconto { get; set; }

        public Nullable<int> TurnoPreModifica { get; set; }

        public Nullable<decimal> TotaleComplessivoDigitalSignage { get; set; }

        public Nullable<decimal> TotaleNettoScontoDigitalSignage { get; set; }

    }

}
