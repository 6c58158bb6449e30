/*
 * Describes, for XmlSerializer, an XML document whose root element is precompilata. The root holds
 * a proprietario element, three untyped opzionale elements and any number of documentoSpesa
 * entries. Each entry carries two idDocumentoFiscale identifiers, a dataPagamento, a
 * flagOperazione, a cfCittadino and any number of voceSpesa items. Constructors create the
 * proprietario, the lists and both identifiers up front, so a new instance serializes with those
 * elements present and holding default values. Properties only wrap private fields; the one piece
 * of logic is importoString, which converts the decimal amount to and from fixed two-decimal en-US
 * text.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VelroVel.Service
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public partial class precompilata
    {

        /// <summary>
        /// Written as the noNamespaceSchemaLocation attribute in the XML Schema instance namespace.
        /// The field initializer gives every new instance the schema file name; setting it to null
        /// leaves the attribute out.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute(Namespace = "http://www.w3.org/2001/XMLSchema-instance")]
        public string noNamespaceSchemaLocation = "730_precompilata.xsd";
        /// <summary>
        /// The three opzionale values are typed object, and any that is null is left out of the
        /// output.
        /// </summary>
        private object _opzionale1;

        private object _opzionale2;

        private object _opzionale3;

        private precompilataProprietario _proprietario;

        private System.Collections.Generic.List<precompilataDocumentoSpesa> _documentoSpesa;

        public precompilata()
        {
            // Creating the list and proprietario here makes a new document serialize an empty
            // proprietario element and, until items are added, no documentoSpesa elements.
            this._documentoSpesa = new System.Collections.Generic.List<precompilataDocumentoSpesa>();
            this._proprietario = new precompilataProprietario();
        }

        /// <remarks/>
        public object opzionale1
        {
            get
            {
                return this._opzionale1;
            }
            set
            {
                this._opzionale1 = value;
            }
        }

        /// <remarks/>
        public object opzionale2
        {
            get
            {
                return this._opzionale2;
            }
            set
            {
                this._opzionale2 = value;
            }
        }

        /// <remarks/>
        public object opzionale3
        {
            get
            {
                return this._opzionale3;
            }
            set
            {
                this._opzionale3 = value;
            }
        }

        /// <remarks/>
        public precompilataProprietario proprietario
        {
            get
            {
                return this._proprietario;
            }
            set
            {
                this._proprietario = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("documentoSpesa")]
        public System.Collections.Generic.List<precompilataDocumentoSpesa> documentoSpesa
        {
            get
            {
                // XmlElement on this list flattens it: each item becomes a sibling documentoSpesa
                // element directly under the root, with no wrapping element.
                return this._documentoSpesa;
            }
            set
            {
                this._documentoSpesa = value;
            }
        }
    }

    /// <remarks/>
    public partial class idDocumentoFiscale
    {

        /// <summary>
        /// Mapped to the xsd integer type but held as a string.
        /// </summary>
        private string _pIva;

        private System.DateTime _dataEmissione;

        private idDocumentoFiscaleNumDocumentoFiscale _numDocumentoFiscale;

        public idDocumentoFiscale()
        {
            // Because numDocumentoFiscale is created here, it is always emitted, with dispositivo
            // 0 until a caller sets it.
            this._numDocumentoFiscale = new idDocumentoFiscaleNumDocumentoFiscale();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
        public string pIva
        {
            get
            {
                return this._pIva;
            }
            set
            {
                this._pIva = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime dataEmissione
        {
            get
            {
                // DataType date writes only the calendar date, without the time. An unset value is
                // the DateTime default of 0001-01-01 and is still written, because value-type
                // members are always serialized.
                return this._dataEmissione;
            }
            set
            {
                this._dataEmissione = value;
            }
        }

        /// <remarks/>
        public idDocumentoFiscaleNumDocumentoFiscale numDocumentoFiscale
        {
            get
            {
                return this._numDocumentoFiscale;
            }
            set
            {
                this._numDocumentoFiscale = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class idDocumentoFiscaleNumDocumentoFiscale
    {

        /// <summary>
        /// As an int, dispositivo is written even when it was never set, as 0; numDocumento is left
        /// out while it is null.
        /// </summary>
        private int _dispositivo;

        private string _numDocumento;

        /// <remarks/>
        public int dispositivo
        {
            get
            {
                return this._dispositivo;
            }
            set
            {
                this._dispositivo = value;
            }
        }

        /// <remarks/>
        public string numDocumento
        {
            get
            {
                return this._numDocumento;
            }
            set
            {
                this._numDocumento = value;
            }
        }
    }
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class precompilataProprietario
    {

        /// <summary>
        /// All four members of proprietario are plain strings; any left null is omitted from the
        /// proprietario element.
        /// </summary>
        private string _codiceRegione;

        private string _codiceAsl;

        private string _codiceSSA;

        private string _cfProprietario;

        /// <remarks/>
        public string codiceRegione
        {
            get
            {
                return this._codiceRegione;
            }
            set
            {
                this._codiceRegione = value;
            }
        }

        /// <remarks/>
        public string codiceAsl
        {
            get
            {
                return this._codiceAsl;
            }
            set
            {
                this._codiceAsl = value;
            }
        }

        /// <remarks/>
        public string codiceSSA
        {
            get
            {
                return this._codiceSSA;
            }
            set
            {
                this._codiceSSA = value;
            }
        }

        /// <remarks/>
        public string cfProprietario
        {
            get
            {
                return this._cfProprietario;
            }
            set
            {
                this._cfProprietario = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class precompilataDocumentoSpesa
    {

        private idDocumentoFiscale _idSpesa;

        private idDocumentoFiscale _idRimborso;

        private System.DateTime _dataPagamento;

        private int _flagPagamentoAnticipato;

        private precompilataDocumentoSpesaFlagOperazione _flagOperazione;

        private string _cfCittadino;

        private System.Collections.Generic.List<precompilataDocumentoSpesaVoceSpesa> _voceSpesa;

        public precompilataDocumentoSpesa()
        {
            // Both idSpesa and idRimborso are created here, so both elements appear in the output
            // unless a caller sets one of them to null.
            this._voceSpesa = new System.Collections.Generic.List<precompilataDocumentoSpesaVoceSpesa>();
            this._idRimborso = new idDocumentoFiscale();
            this._idSpesa = new idDocumentoFiscale();
        }

        /// <remarks/>
        public idDocumentoFiscale idSpesa
        {
            get
            {
                return this._idSpesa;
            }
            set
            {
                this._idSpesa = value;
            }
        }

        /// <remarks/>
        public idDocumentoFiscale idRimborso
        {
            get
            {
                return this._idRimborso;
            }
            set
            {
                this._idRimborso = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime dataPagamento
        {
            get
            {
                // This date is written date-only, the same way as dataEmissione, and a value that
                // was never set comes out as 0001-01-01.
                return this._dataPagamento;
            }
            set
            {
                this._dataPagamento = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int flagPagamentoAnticipato
        {
            get
            {
                // XmlIgnore keeps this value out of both serializing and deserializing, so it
                // exists only in memory.
                return this._flagPagamentoAnticipato;
            }
            set
            {
                this._flagPagamentoAnticipato = value;
            }
        }

        /// <remarks/>
        public precompilataDocumentoSpesaFlagOperazione flagOperazione
        {
            get
            {
                return this._flagOperazione;
            }
            set
            {
                this._flagOperazione = value;
            }
        }

        /// <remarks/>
        public string cfCittadino
        {
            get
            {
                return this._cfCittadino;
            }
            set
            {
                this._cfCittadino = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("voceSpesa")]
        public System.Collections.Generic.List<precompilataDocumentoSpesaVoceSpesa> voceSpesa
        {
            get
            {
                // Flattened like documentoSpesa: repeated voceSpesa elements sit directly inside
                // each documentoSpesa element.
                return this._voceSpesa;
            }
            set
            {
                this._voceSpesa = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public partial class precompilataDocumentoSpesaVoceSpesa
    {

        private precompilataDocumentoSpesaVoceSpesaTipoSpesa _tipoSpesa;

        private precompilataDocumentoSpesaVoceSpesaFlagTipoSpesa _flagTipoSpesa;

        /// <summary>
        /// The amount is held here as a decimal for code to use; the XML carries it only through
        /// importoString.
        /// </summary>
        private decimal _importo;

        /// <remarks/>
        public precompilataDocumentoSpesaVoceSpesaTipoSpesa tipoSpesa
        {
            get
            {
                return this._tipoSpesa;
            }
            set
            {
                this._tipoSpesa = value;
            }
        }

        /// <remarks/>
        public precompilataDocumentoSpesaVoceSpesaFlagTipoSpesa flagTipoSpesa
        {
            get
            {
                return this._flagTipoSpesa;
            }
            set
            {
                this._flagTipoSpesa = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public decimal importo
        {
            get
            {
                // XmlIgnore keeps the serializer from writing the raw decimal, which leaves the
                // importo element name free for importoString.
                return this._importo;
            }
            set
            {
                this._importo = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("importo")]
        public string importoString
        {
            get
            {
                // F2 under en-US gives a dot as the decimal separator, exactly two decimals and no
                // group separators. For example, 12.5 becomes 12.50 and 1234.567 becomes 1234.57.
                return this.importo.ToString("F2", System.Globalization.CultureInfo.GetCultureInfo("en-US"));
            }
            set
            {
                decimal temp;
                temp = new decimal();
                // NumberStyles.Number accepts surrounding spaces, a sign, a decimal point and
                // comma group separators, so 1,234.50 reads as 1234.50. Text that fails to parse
                // leaves importo at its previous value and raises no error.
                if (decimal.TryParse(value, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.GetCultureInfo("en-US"), out temp))
                {
                    this.importo = temp;
                }
            }
        }
    }


}
