/*
 * Plain data classes whose public auto-properties each hold one record's values, with no methods,
 * validation or computed members, so every property returns exactly what was last assigned. Most
 * value-type properties are Nullable<T>, so null marks an absent value and reading .Value on one
 * throws InvalidOperationException. The few non-nullable int and DateTime properties start at 0
 * and DateTime.MinValue on a new object. Nothing links one property to another: changing a
 * quantity leaves any total untouched, and ids that share a type across classes are plain numbers
 * with no navigation between objects. Every class is public, has an implicit parameterless
 * constructor and exposes only public get/set properties, which is the shape XmlSerializer from
 * the imported namespace can handle.
 */
namespace VelroVel.ORM
{
    using System;
    using System.Xml.Serialization;

    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public class PIZ_tabComandeGuest
    {
        #region Primitive Properties

        /// <summary>
        /// id is the only property of this class that cannot be null. A new object holds 0 until id
        /// is assigned, so a 0 cannot tell an unassigned object from one whose id really is 0.
        /// </summary>
        public int id
        {
            get;
            set;
        }

        /// <summary>
        /// Comparisons on Nullable&lt;int&gt; are lifted. When idComanda is null, idComanda == 5 is
        /// false, and both idComanda &lt; 5 and idComanda &gt;= 5 are also false, so a null never
        /// falls on either side of a range test. Code that must find null rows has to test for null
        /// explicitly.
        /// </summary>
        public Nullable<int> idComanda
        {
            get;
            set;
        }

        public Nullable<int> idTavolo
        {
            get;
            set;
        }

        public Nullable<int> idSala
        {
            get;
            set;
        }

        public Nullable<int> idTipoComanda
        {
            get;
            set;
        }

        /// <summary>
        /// The class enforces no ordering or uniqueness on Riga. Two objects can carry the same
        /// value, or none at all.
        /// </summary>
        public Nullable<int> Riga
        {
            get;
            set;
        }

        public Nullable<int> idArticolo
        {
            get;
            set;
        }

        public string Descrizione
        {
            get;
            set;
        }

        /// <summary>
        /// qta, prezzo and totale are double, so decimal fractions pick up binary rounding. For
        /// example, 0.1 + 0.2 yields 0.30000000000000004, which makes an exact == test against 0.3
        /// fail. Compare with a tolerance, or round before comparing.
        /// </summary>
        public Nullable<double> qta
        {
            get;
            set;
        }

        public Nullable<double> prezzo
        {
            get;
            set;
        }

        /// <summary>
        /// totale is stored as assigned and never derived. Setting qta to 2 and prezzo to 4.5
        /// leaves totale unchanged until code writes 9 into it. The lifted product qta * prezzo is
        /// null if either operand is null.
        /// </summary>
        public Nullable<double> totale
        {
            get;
            set;
        }

        public Nullable<int> cat
        {
            get;
            set;
        }

        /// <summary>
        /// The DateTime keeps whatever DateTimeKind it was given. Ordering rows that mix local and
        /// UTC values therefore compares clock readings, not instants.
        /// </summary>
        public Nullable<System.DateTime> Ora
        {
            get;
            set;
        }

        public Nullable<int> turno
        {
            get;
            set;
        }

        /// <summary>
        /// aIva, iva and imponibile are three independent doubles. The class keeps no sum or ratio
        /// among them, so they agree only if the code that fills them makes them agree.
        /// </summary>
        public Nullable<double> aIva
        {
            get;
            set;
        }

        public Nullable<double> iva
        {
            get;
            set;
        }

        public Nullable<double> imponibile
        {
            get;
            set;
        }

        public Nullable<int> idClienteAsporto
        {
            get;
            set;
        }

        public string clienteAsporto
        {
            get;
            set;
        }

        /// <summary>
        /// oraConsegna is independent of Ora. Nothing here checks that one comes before the other.
        /// </summary>
        public Nullable<System.DateTime> oraConsegna
        {
            get;
            set;
        }

        public string indirizzoAsporto
        {
            get;
            set;
        }

        public string telefonoAsporto
        {
            get;
            set;
        }

        public string noteAsporto
        {
            get;
            set;
        }

        /// <summary>
        /// tipoConsegna is a plain int code with no enum behind it. Any int, including negatives,
        /// is accepted, so an unexpected value only shows up where it is read.
        /// </summary>
        public Nullable<int> tipoConsegna
        {
            get;
            set;
        }

        /// <summary>
        /// A Nullable&lt;bool&gt; has three states. A test written as variazione == true treats
        /// null like false, variazione != true treats null like true, and variazione.Value throws
        /// InvalidOperationException when the value is null.
        /// </summary>
        public Nullable<bool> variazione
        {
            get;
            set;
        }

        public Nullable<int> idVariazione
        {
            get;
            set;
        }

        public Nullable<int> Ordinamento
        {
            get;
            set;
        }

        public Nullable<int> idUtente
        {
            get;
            set;
        }

        public Nullable<int> idCentroProduzione
        {
            get;
            set;
        }

        /// <summary>
        /// idStampante is a string, while the id of PIZ_tabStampanti is an int. Comparing the two
        /// needs a conversion such as int.TryParse, which returns false for null, empty or
        /// non-numeric text.
        /// </summary>
        public string idStampante
        {
            get;
            set;
        }

        public Nullable<int> Stampa
        {
            get;
            set;
        }

        /// <summary>
        /// Eliminato is only a flag. Setting it to true removes nothing, and the object stays in
        /// whatever collection or context holds it.
        /// </summary>
        public Nullable<bool> Eliminato
        {
            get;
            set;
        }

        public Nullable<bool> Modificato
        {
            get;
            set;
        }

        /// <summary>
        /// descrizionePreModifica has no link to Descrizione. Assigning a new Descrizione does not
        /// copy the old text here, so a caller that needs both must store the previous value before
        /// overwriting it.
        /// </summary>
        public string descrizionePreModifica
        {
            get;
            set;
        }

        public Nullable<bool> menuFisso
        {
            get;
            set;
        }

        public Nullable<int> idMenuFissoAssociato
        {
            get;
            set;
        }

        public Nullable<int> idContoSeparato
        {
            get;
            set;
        }

        public Nullable<bool> isMenuPrezzoFisso
        {
            get;
            set;
        }

        /// <summary>
        /// idRigaMaster_Mezza is a plain Nullable&lt;int&gt;. Nothing here checks that it matches
        /// the id of any other object, or that it differs from this object's own id.
        /// </summary>
        public Nullable<int> idRigaMaster_Mezza
        {
            get;
            set;
        }

        public Nullable<double> qta_Mezza
        {
            get;
            set;
        }

        public Nullable<double> prezzoComplessivo
        {
            get;
            set;
        }

        public Nullable<int> tipoComposizione
        {
            get;
            set;
        }

        public Nullable<int> idListino
        {
            get;
            set;
        }

        public Nullable<int> idContoPDA
        {
            get;
            set;
        }

        /// <summary>
        /// Despite its prefix, isOmaggio is a Nullable&lt;int&gt; and not a bool. A test must
        /// compare it with a number, and values other than 0 and 1 are accepted.
        /// </summary>
        public Nullable<int> isOmaggio
        {
            get;
            set;
        }

        /// <summary>
        /// qtaPreModifica is not filled when qta changes. Like descrizionePreModifica, it holds
        /// only what a caller saves into it.
        /// </summary>
        public Nullable<double> qtaPreModifica
        {
            get;
            set;
        }

        public Nullable<bool> segnalazione
        {
            get;
            set;
        }

        public Nullable<bool> StampataAlmenoUnaVolta
        {
            get;
            set;
        }

        public Nullable<bool> bloccata
        {
            get;
            set;
        }

        /// <summary>
        /// codiceRiga is free text with no format or length check at this level. Null and empty
        /// strings are both allowed.
        /// </summary>
        public string codiceRiga
        {
            get;
            set;
        }

        public string compV_Descrizione
        {
            get;
            set;
        }

        public Nullable<double> compV_Prezzo
        {
            get;
            set;
        }

        public Nullable<bool> rigaStampabile
        {
            get;
            set;
        }

        public Nullable<int> TipoVariazione
        {
            get;
            set;
        }

        public Nullable<int> turnoPreModifica
        {
            get;
            set;
        }

        public Nullable<int> numeroComanda
        {
            get;
            set;
        }

        /// <summary>
        /// Four separate string slots rather than a collection. Code that walks them must name each
        /// one, and a fifth language would need a new property in both order-line classes.
        /// </summary>
        public string Descrizione_Lingua_1
        {
            get;
            set;
        }

        public string Descrizione_Lingua_2
        {
            get;
            set;
        }

        public string Descrizione_Lingua_3
        {
            get;
            set;
        }

        public string Descrizione_Lingua_4
        {
            get;
            set;
        }

        public Nullable<int> formato
        {
            get;
            set;
        }

        /// <summary>
        /// These mirror Descrizione_Lingua_1 to 4 in the same way descrizionePreModifica mirrors
        /// Descrizione. Nothing copies one set into the other.
        /// </summary>
        public string descrizionePreModifica_Lingua_1
        {
            get;
            set;
        }

        public string descrizionePreModifica_Lingua_2
        {
            get;
            set;
        }

        public string descrizionePreModifica_Lingua_3
        {
            get;
            set;
        }

        public string descrizionePreModifica_Lingua_4
        {
            get;
            set;
        }

        public Nullable<bool> nonFiscale
        {
            get;
            set;
        }

        /// <summary>
        /// idCentroProduzione1 to 4 sit beside idCentroProduzione with no rule between them. Any or
        /// all may be null, and duplicates are not rejected.
        /// </summary>
        public Nullable<int> idCentroProduzione1
        {
            get;
            set;
        }

        public Nullable<int> idCentroProduzione2
        {
            get;
            set;
        }

        public Nullable<int> idCentroProduzione3
        {
            get;
            set;
        }

        public Nullable<int> idCentroProduzione4
        {
            get;
            set;
        }

        /// <summary>
        /// FaxData1 to FaxData21 are twenty-one separate string properties with no indexer. Code
        /// that fills them in sequence must name each one, or find them by reflection on the name
        /// pattern.
        /// </summary>
        public string FaxData1
        {
            get;
            set;
        }

        public string FaxData2
        {
            get;
            set;
        }

        public string FaxData3
        {
            get;
            set;
        }

        public string FaxData4
        {
            get;
            set;
        }

        public string FaxData5
        {
            get;
            set;
        }

        public string FaxData6
        {
            get;
            set;
        }

        public string FaxData7
        {
            get;
            set;
        }

        public string FaxData8
        {
            get;
            set;
        }

        public string FaxData9
        {
            get;
            set;
        }

        public string FaxData10
        {
            get;
            set;
        }

        public string FaxData11
        {
            get;
            set;
        }

        public string FaxData12
        {
            get;
            set;
        }

        public string FaxData13
        {
            get;
            set;
        }

        public string FaxData14
        {
            get;
            set;
        }

        public string FaxData15
        {
            get;
            set;
        }

        public string FaxData16
        {
            get;
            set;
        }

        public string FaxData17
        {
            get;
            set;
        }

        public string FaxData18
        {
            get;
            set;
        }

        public string FaxData19
        {
            get;
            set;
        }

        public string FaxData20
        {
            get;
            set;
        }

        public string FaxData21
        {
            get;
            set;
        }

        /// <summary>
        /// barcode is a string, so leading zeros and letters survive. No check digit or length is
        /// verified here.
        /// </summary>
        public string barcode
        {
            get;
            set;
        }

        public Nullable<int> idMenuDelGiorno
        {
            get;
            set;
        }

        public Nullable<int> idRifRigaComandaToPrint
        {
            get;
            set;
        }

        public Nullable<int> ChiaveComposizione
        {
            get;
            set;
        }

        /// <summary>
        /// ChiaveComposizione_IsRigaFiglio is typed Nullable&lt;int&gt;, not bool, so a test must
        /// compare it with a number.
        /// </summary>
        public Nullable<int> ChiaveComposizione_IsRigaFiglio
        {
            get;
            set;
        }

        public string CodiceMenuGuidato
        {
            get;
            set;
        }

        public Nullable<int> idDettaglioPromo
        {
            get;
            set;
        }

        public string NoteDocumentoOrigine
        {
            get;
            set;
        }

        public string CoordinataAsporto
        {
            get;
            set;
        }

        public string TelefonoAsporto2
        {
            get;
            set;
        }

        /// <summary>
        /// PrezzoExPromo is decimal while prezzo is double, and C# has no implicit conversion
        /// between the two. Combining them needs an explicit cast: a (decimal) cast of a double
        /// throws OverflowException for NaN, infinity or magnitudes beyond about 7.9e28, and the
        /// reverse cast can drop digits.
        /// </summary>
        public Nullable<decimal> PrezzoExPromo
        {
            get;
            set;
        }

        public Nullable<int> RifRigaPromo
        {
            get;
            set;
        }

        public Nullable<int> idChiavePromo
        {
            get;
            set;
        }

        public Nullable<int> idTesseraFidelity
        {
            get;
            set;
        }

        public Nullable<int> idAcconto
        {
            get;
            set;
        }

        public string CivicoAsporto
        {
            get;
            set;
        }

        public string InternoAsporto
        {
            get;
            set;
        }

        public string PianoAsporto
        {
            get;
            set;
        }

        public string ScalaAsporto
        {
            get;
            set;
        }

        public string Coordinata
        {
            get;
            set;
        }

        /// <summary>
        /// These two totals are doubles stored independently of totale and of each other. No
        /// discount or net amount is computed here.
        /// </summary>
        public Nullable<double> TotaleComplessivoDigitalSignage
        {
            get;
            set;
        }

        public Nullable<double> TotaleNettoScontoDigitalSignage
        {
            get;
            set;
        }

        public string NomeFamiglia
        {
            get;
            set;
        }

        public string Segnaposto
        {
            get;
            set;
        }

        public Nullable<int> idListinoComanda
        {
            get;
            set;
        }

        public Nullable<int> idConvenzione
        {
            get;
            set;
        }

        public Nullable<int> idRegola
        {
            get;
            set;
        }

        public string CodiceIva
        {
            get;
            set;
        }

        /// <summary>
        /// DataAgg is set only by whoever assigns it. Changing another property on the object does
        /// not touch it.
        /// </summary>
        public Nullable<System.DateTime> DataAgg
        {
            get;
            set;
        }

        public string CAPAsporto
        {
            get;
            set;
        }

        public string CittaAsporto
        {
            get;
            set;
        }

        public string ProvinciaAsporto
        {
            get;
            set;
        }

        /// <summary>
        /// The auto-property hands back the stored array itself, not a copy. Writing bytes through
        /// the returned array changes this object's data, and the value may be null.
        /// </summary>
        public byte[] fax
        {
            get;
            set;
        }

        public string CFPIva
        {
            get;
            set;
        }

        public string Valuta2
        {
            get;
            set;
        }

        /// <summary>
        /// ImportoValuta2 is Nullable&lt;decimal&gt; here but Nullable&lt;double&gt; in
        /// PIZ_tabComandeTrasferite. Copying between the two classes needs an explicit cast in each
        /// direction, with the precision loss and OverflowException cases noted on PrezzoExPromo.
        /// </summary>
        public Nullable<decimal> ImportoValuta2
        {
            get;
            set;
        }

        /// <summary>
        /// CambioValuta2 has the same decimal/double split as ImportoValuta2. A rate of 1.1 stored
        /// as decimal is exact, but becomes the nearest double, slightly off 1.1, after conversion.
        /// </summary>
        public Nullable<decimal> CambioValuta2
        {
            get;
            set;
        }

        public Nullable<int> idTipoRiga
        {
            get;
            set;
        }

        public Nullable<bool> isApplicaServizio
        {
            get;
            set;
        }

        public Nullable<int> famiglia
        {
            get;
            set;
        }

        /// <summary>
        /// chiaveSessioneOperazioniTavolo is an unconstrained string. Null, empty and whitespace
        /// values are all accepted.
        /// </summary>
        public string chiaveSessioneOperazioniTavolo
        {
            get;
            set;
        }

        #endregion
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public class PIZ_tabComandeTrasferite
    {
        #region Primitive Properties

        /// <summary>
        /// The property names match PIZ_tabComandeGuest apart from the casing of fax/Fax, but they
        /// are declared in a different order. A positional mapping between the two classes would
        /// pair the wrong fields, so any copy must go by name and handle the type differences on
        /// the Valuta2 amounts.
        /// </summary>
        public int id
        {
            get;
            set;
        }

        public Nullable<int> idComanda
        {
            get;
            set;
        }

        public Nullable<int> idTavolo
        {
            get;
            set;
        }

        public Nullable<int> idSala
        {
            get;
            set;
        }

        public Nullable<int> idTipoComanda
        {
            get;
            set;
        }

        public Nullable<int> Riga
        {
            get;
            set;
        }

        public Nullable<int> idArticolo
        {
            get;
            set;
        }

        public string Descrizione
        {
            get;
            set;
        }

        /// <summary>
        /// As in the guest class, qta, prezzo and totale are independent doubles. Nothing here
        /// recomputes totale when qta or prezzo changes.
        /// </summary>
        public Nullable<double> qta
        {
            get;
            set;
        }

        public Nullable<double> prezzo
        {
            get;
            set;
        }

        public Nullable<double> totale
        {
            get;
            set;
        }

        public Nullable<int> cat
        {
            get;
            set;
        }

        public Nullable<System.DateTime> Ora
        {
            get;
            set;
        }

        public Nullable<int> turno
        {
            get;
            set;
        }

        public Nullable<double> aIva
        {
            get;
            set;
        }

        public Nullable<double> iva
        {
            get;
            set;
        }

        public Nullable<double> imponibile
        {
            get;
            set;
        }

        public Nullable<int> idClienteAsporto
        {
            get;
            set;
        }

        public string clienteAsporto
        {
            get;
            set;
        }

        public Nullable<System.DateTime> oraConsegna
        {
            get;
            set;
        }

        public string indirizzoAsporto
        {
            get;
            set;
        }

        public string telefonoAsporto
        {
            get;
            set;
        }

        public string noteAsporto
        {
            get;
            set;
        }

        public Nullable<int> tipoConsegna
        {
            get;
            set;
        }

        public Nullable<bool> variazione
        {
            get;
            set;
        }

        public Nullable<int> idVariazione
        {
            get;
            set;
        }

        public Nullable<int> Ordinamento
        {
            get;
            set;
        }

        public Nullable<int> idUtente
        {
            get;
            set;
        }

        public Nullable<bool> menuFisso
        {
            get;
            set;
        }

        public Nullable<int> idMenuFissoAssociato
        {
            get;
            set;
        }

        public Nullable<int> idContoSeparato
        {
            get;
            set;
        }

        public Nullable<bool> isMenuPrezzoFisso
        {
            get;
            set;
        }

        public Nullable<int> idRigaMaster_Mezza
        {
            get;
            set;
        }

        public Nullable<double> qta_Mezza
        {
            get;
            set;
        }

        public Nullable<double> prezzoComplessivo
        {
            get;
            set;
        }

        public Nullable<int> tipoComposizione
        {
            get;
            set;
        }

        public Nullable<int> idListino
        {
            get;
            set;
        }

        /// <summary>
        /// isOmaggio is a Nullable&lt;int&gt; here too, so the two classes can be copied directly
        /// for this property without conversion.
        /// </summary>
        public Nullable<int> isOmaggio
        {
            get;
            set;
        }

        public Nullable<bool> bloccata
        {
            get;
            set;
        }

        public Nullable<bool> rigaStampabile
        {
            get;
            set;
        }

        public Nullable<int> TipoVariazione
        {
            get;
            set;
        }

        public Nullable<int> turnoPreModifica
        {
            get;
            set;
        }

        public Nullable<int> numeroComanda
        {
            get;
            set;
        }

        public string Descrizione_Lingua_1
        {
            get;
            set;
        }

        public string Descrizione_Lingua_2
        {
            get;
            set;
        }

        public string Descrizione_Lingua_3
        {
            get;
            set;
        }

        public string Descrizione_Lingua_4
        {
            get;
            set;
        }

        /// <summary>
        /// idCentroProduzione is declared later than in PIZ_tabComandeGuest. This matters only to
        /// code that relies on declaration order.
        /// </summary>
        public Nullable<int> idCentroProduzione
        {
            get;
            set;
        }

        public string idStampante
        {
            get;
            set;
        }

        public Nullable<int> Stampa
        {
            get;
            set;
        }

        /// <summary>
        /// Eliminato is a flag with the same three-state Nullable&lt;bool&gt; semantics noted on
        /// variazione in PIZ_tabComandeGuest.
        /// </summary>
        public Nullable<bool> Eliminato
        {
            get;
            set;
        }

        public Nullable<bool> Modificato
        {
            get;
            set;
        }

        public string descrizionePreModifica
        {
            get;
            set;
        }

        public Nullable<int> idContoPDA
        {
            get;
            set;
        }

        public Nullable<double> qtaPreModifica
        {
            get;
            set;
        }

        public Nullable<bool> segnalazione
        {
            get;
            set;
        }

        public Nullable<bool> StampataAlmenoUnaVolta
        {
            get;
            set;
        }

        public string codiceRiga
        {
            get;
            set;
        }

        public string compV_Descrizione
        {
            get;
            set;
        }

        public Nullable<double> compV_Prezzo
        {
            get;
            set;
        }

        public Nullable<int> formato
        {
            get;
            set;
        }

        public string descrizionePreModifica_Lingua_1
        {
            get;
            set;
        }

        public string descrizionePreModifica_Lingua_2
        {
            get;
            set;
        }

        public string descrizionePreModifica_Lingua_3
        {
            get;
            set;
        }

        public string descrizionePreModifica_Lingua_4
        {
            get;
            set;
        }

        public Nullable<bool> nonFiscale
        {
            get;
            set;
        }

        public Nullable<int> idCentroProduzione1
        {
            get;
            set;
        }

        public Nullable<int> idCentroProduzione2
        {
            get;
            set;
        }

        public Nullable<int> idCentroProduzione3
        {
            get;
            set;
        }

        public Nullable<int> idCentroProduzione4
        {
            get;
            set;
        }

        /// <summary>
        /// The same twenty-one FaxData string slots as in the guest class, each copied or read one
        /// by one.
        /// </summary>
        public string FaxData1
        {
            get;
            set;
        }

        public string FaxData2
        {
            get;
            set;
        }

        public string FaxData3
        {
            get;
            set;
        }

        public string FaxData4
        {
            get;
            set;
        }

        public string FaxData5
        {
            get;
            set;
        }

        public string FaxData6
        {
            get;
            set;
        }

        public string FaxData7
        {
            get;
            set;
        }

        public string FaxData8
        {
            get;
            set;
        }

        public string FaxData9
        {
            get;
            set;
        }

        public string FaxData10
        {
            get;
            set;
        }

        public string FaxData11
        {
            get;
            set;
        }

        public string FaxData12
        {
            get;
            set;
        }

        public string FaxData13
        {
            get;
            set;
        }

        public string FaxData14
        {
            get;
            set;
        }

        public string FaxData15
        {
            get;
            set;
        }

        public string FaxData16
        {
            get;
            set;
        }

        public string FaxData17
        {
            get;
            set;
        }

        public string FaxData18
        {
            get;
            set;
        }

        public string FaxData19
        {
            get;
            set;
        }

        public string FaxData20
        {
            get;
            set;
        }

        public string FaxData21
        {
            get;
            set;
        }

        public string barcode
        {
            get;
            set;
        }

        public Nullable<System.DateTime> DataAgg
        {
            get;
            set;
        }

        public string CAPAsporto
        {
            get;
            set;
        }

        public string CittaAsporto
        {
            get;
            set;
        }

        public string ProvinciaAsporto
        {
            get;
            set;
        }

        /// <summary>
        /// Spelled Fax here and fax in PIZ_tabComandeGuest. C# names are case-sensitive, so any
        /// copy that matches properties by exact name skips this pair. The getter returns the
        /// stored array reference, as in the guest class.
        /// </summary>
        public byte[] Fax
        {
            get;
            set;
        }

        public string CFPIva
        {
            get;
            set;
        }

        public string Valuta2
        {
            get;
            set;
        }

        /// <summary>
        /// ImportoValuta2 is Nullable&lt;double&gt; here, against Nullable&lt;decimal&gt; in
        /// PIZ_tabComandeGuest. Converting from here with a (decimal) cast throws OverflowException
        /// if the value is NaN or infinity.
        /// </summary>
        public Nullable<double> ImportoValuta2
        {
            get;
            set;
        }

        /// <summary>
        /// CambioValuta2 is also double here. A rate round-tripped through this class can come back
        /// differing in its last digits from the decimal it started as.
        /// </summary>
        public Nullable<double> CambioValuta2
        {
            get;
            set;
        }

        public Nullable<int> idTipoRiga
        {
            get;
            set;
        }

        public Nullable<bool> isApplicaServizio
        {
            get;
            set;
        }

        public Nullable<int> famiglia
        {
            get;
            set;
        }

        public string chiaveSessioneOperazioniTavolo
        {
            get;
            set;
        }

        public Nullable<int> idMenuDelGiorno
        {
            get;
            set;
        }

        public Nullable<int> idRifRigaComandaToPrint
        {
            get;
            set;
        }

        public Nullable<int> ChiaveComposizione
        {
            get;
            set;
        }

        public Nullable<int> ChiaveComposizione_IsRigaFiglio
        {
            get;
            set;
        }

        public string CodiceMenuGuidato
        {
            get;
            set;
        }

        public Nullable<int> idDettaglioPromo
        {
            get;
            set;
        }

        public string NoteDocumentoOrigine
        {
            get;
            set;
        }

        public string CoordinataAsporto
        {
            get;
            set;
        }

        public string TelefonoAsporto2
        {
            get;
            set;
        }

        /// <summary>
        /// PrezzoExPromo stays decimal in both classes, unlike the Valuta2 amounts, so it copies
        /// across without a cast.
        /// </summary>
        public Nullable<decimal> PrezzoExPromo
        {
            get;
            set;
        }

        public Nullable<int> RifRigaPromo
        {
            get;
            set;
        }

        public Nullable<int> idChiavePromo
        {
            get;
            set;
        }

        public Nullable<int> idTesseraFidelity
        {
            get;
            set;
        }

        public Nullable<int> idAcconto
        {
            get;
            set;
        }

        public string CivicoAsporto
        {
            get;
            set;
        }

        public string InternoAsporto
        {
            get;
            set;
        }

        public string PianoAsporto
        {
            get;
            set;
        }

        public string ScalaAsporto
        {
            get;
            set;
        }

        public string Coordinata
        {
            get;
            set;
        }

        public Nullable<double> TotaleComplessivoDigitalSignage
        {
            get;
            set;
        }

        public Nullable<double> TotaleNettoScontoDigitalSignage
        {
            get;
            set;
        }

        public string NomeFamiglia
        {
            get;
            set;
        }

        public string Segnaposto
        {
            get;
            set;
        }

        public Nullable<int> idListinoComanda
        {
            get;
            set;
        }

        public Nullable<int> idConvenzione
        {
            get;
            set;
        }

        public Nullable<int> idRegola
        {
            get;
            set;
        }

        public string CodiceIva
        {
            get;
            set;
        }

        #endregion
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public class PIZ_tabIndirizzi
    {
        #region Primitive Properties

        /// <summary>
        /// idIndirizzo is the only non-nullable value here and defaults to 0. All text fields may
        /// be null.
        /// </summary>
        public int idIndirizzo
        {
            get;
            set;
        }

        public string indirizzo
        {
            get;
            set;
        }

        public string Citta
        {
            get;
            set;
        }

        /// <summary>
        /// cap is a string, so leading zeros are kept, which an int would drop. For example,
        /// "00100" would become 100.
        /// </summary>
        public string cap
        {
            get;
            set;
        }

        public string provincia
        {
            get;
            set;
        }

        public Nullable<int> idZona
        {
            get;
            set;
        }

        /// <summary>
        /// Coordinata is stored as text and never parsed here. Its format is whatever the writer
        /// chose, and an invalid value only surfaces where it is read.
        /// </summary>
        public string Coordinata
        {
            get;
            set;
        }

        /// <summary>
        /// Nothing checks that CivicoDal is not greater than CivicoAl, or that both are set. A test
        /// such as n &gt;= CivicoDal &amp;&amp; n &lt;= CivicoAl is false whenever either bound is
        /// null, because lifted comparisons with null yield false.
        /// </summary>
        public Nullable<int> CivicoDal
        {
            get;
            set;
        }

        public Nullable<int> CivicoAl
        {
            get;
            set;
        }

        #endregion
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public class PIZ_tabModificheComanda
    {
        #region Primitive Properties

        /// <summary>
        /// id and idUtente are the only non-nullable values in this class. Both read 0 on a new
        /// object until assigned.
        /// </summary>
        public int id
        {
            get;
            set;
        }

        public int idUtente
        {
            get;
            set;
        }

        /// <summary>
        /// Sala and Tavolo are strings, while idSala and idTavolo below are nullable ints. The
        /// class does not keep the text and numeric forms in step.
        /// </summary>
        public string Sala
        {
            get;
            set;
        }

        public string Tavolo
        {
            get;
            set;
        }

        public string Operazione
        {
            get;
            set;
        }

        /// <summary>
        /// The Premodifica fields hold values from before a change, and Descrizione, qta and Prezzo
        /// hold values after it. A caller needs all of them set to show a before/after pair, since
        /// none are derived.
        /// </summary>
        public string DescrizionePremodifica
        {
            get;
            set;
        }

        /// <summary>
        /// qtaPremodifica and PrezzoPremodifica are doubles. A difference such as qta -
        /// qtaPremodifica carries the binary rounding described for double, and is null if either
        /// side is null.
        /// </summary>
        public Nullable<double> qtaPremodifica
        {
            get;
            set;
        }

        public Nullable<double> PrezzoPremodifica
        {
            get;
            set;
        }

        public string Descrizione
        {
            get;
            set;
        }

        public Nullable<double> qta
        {
            get;
            set;
        }

        public Nullable<double> Prezzo
        {
            get;
            set;
        }

        /// <summary>
        /// DataOra is nullable and has no default. An object built without it sorts as null, and a
        /// lifted comparison against any time returns false.
        /// </summary>
        public Nullable<System.DateTime> DataOra
        {
            get;
            set;
        }

        public Nullable<int> idSala
        {
            get;
            set;
        }

        public Nullable<int> idTavolo
        {
            get;
            set;
        }

        public Nullable<bool> hasPreconto
        {
            get;
            set;
        }

        public Nullable<int> idMagazzino
        {
            get;
            set;
        }

        public Nullable<int> idComanda
        {
            get;
            set;
        }

        public Nullable<int> numeroComanda
        {
            get;
            set;
        }

        public Nullable<int> idTipoComanda
        {
            get;
            set;
        }

        /// <summary>
        /// ext_OrderId is a Nullable&lt;int&gt;. A non-numeric external identifier cannot be held
        /// here.
        /// </summary>
        public Nullable<int> ext_OrderId
        {
            get;
            set;
        }

        public string barcode
        {
            get;
            set;
        }

        public Nullable<int> idFamiglia
        {
            get;
            set;
        }

        public string segnaposto
        {
            get;
            set;
        }

        #endregion
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public class PIZ_tabPrenotazioniFasce
    {
        #region Primitive Properties

        /// <summary>
        /// id and TipoFascia are non-nullable and start at 0. TipoFascia is a plain int code with
        /// no enum or range check.
        /// </summary>
        public int id
        {
            get;
            set;
        }

        public int TipoFascia
        {
            get;
            set;
        }

        public string Descrizione
        {
            get;
            set;
        }

        /// <summary>
        /// DataSpecifica is optional. When it is null, only the per-day flags below carry any
        /// validity information, and the class does not decide which takes precedence.
        /// </summary>
        public Nullable<System.DateTime> DataSpecifica
        {
            get;
            set;
        }

        /// <summary>
        /// The seven IsValida flags are separate Nullable&lt;bool&gt; values, not a DayOfWeek set.
        /// A caller must map a DayOfWeek to the matching property itself. A null flag is neither
        /// true nor false until that code picks how to read it.
        /// </summary>
        public Nullable<bool> IsValidaLun
        {
            get;
            set;
        }

        public Nullable<bool> IsValidaMar
        {
            get;
            set;
        }

        public Nullable<bool> IsValidaMer
        {
            get;
            set;
        }

        public Nullable<bool> IsValidaGio
        {
            get;
            set;
        }

        public Nullable<bool> IsValidaVen
        {
            get;
            set;
        }

        public Nullable<bool> IsValidaSab
        {
            get;
            set;
        }

        public Nullable<bool> IsValidaDom
        {
            get;
            set;
        }

        /// <summary>
        /// MaxCoperti accepts any int, including 0 and negatives. Null and 0 are different states
        /// that code reading it must tell apart.
        /// </summary>
        public Nullable<int> MaxCoperti
        {
            get;
            set;
        }

        /// <summary>
        /// CostoCadauno and CostoComplessivo are both decimal and independent. For example, 3
        /// covers at a CostoCadauno of 10 does not set CostoComplessivo to 30.
        /// </summary>
        public Nullable<decimal> CostoCadauno
        {
            get;
            set;
        }

        public Nullable<decimal> CostoComplessivo
        {
            get;
            set;
        }

        /// <summary>
        /// TogliCopertiDaCapacitaStandard is stored as given. Nothing here subtracts it from
        /// MaxCoperti or any other capacity.
        /// </summary>
        public Nullable<int> TogliCopertiDaCapacitaStandard
        {
            get;
            set;
        }

        public Nullable<bool> isAccontoObbligatorio
        {
            get;
            set;
        }

        public Nullable<System.DateTime> DataCreaz
        {
            get;
            set;
        }

        public Nullable<System.DateTime> DataAgg
        {
            get;
            set;
        }

        /// <summary>
        /// Like isAccontoObbligatorio, this is a three-state flag. A test written as == true counts
        /// null as not required.
        /// </summary>
        public Nullable<bool> isConfermaObbligatoria
        {
            get;
            set;
        }

        #endregion
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public class PIZ_tabPrenotazioniIntervalli
    {
        #region Primitive Properties

        /// <summary>
        /// id and idFascia are non-nullable ints. idFascia has the same type as the id of
        /// PIZ_tabPrenotazioniFasce, but no property here links the two objects.
        /// </summary>
        public int id
        {
            get;
            set;
        }

        public int idFascia
        {
            get;
            set;
        }

        /// <summary>
        /// OraInizio is non-nullable, so a new object holds DateTime.MinValue rather than null.
        /// Combined with DurataMinuti, a start of 19:30 and DurataMinuti 90 gives
        /// OraInizio.AddMinutes(90), which is 21:00. A sum past midnight moves the date part
        /// forward.
        /// </summary>
        public System.DateTime OraInizio
        {
            get;
            set;
        }

        /// <summary>
        /// DurataMinuti is an int with no range check. A negative value makes AddMinutes produce an
        /// end time before the start.
        /// </summary>
        public int DurataMinuti
        {
            get;
            set;
        }

        public Nullable<System.DateTime> DataCreaz
        {
            get;
            set;
        }

        public Nullable<System.DateTime> DataAgg
        {
            get;
            set;
        }

        /// <summary>
        /// PrenotabileFinoAMinutiDaInizio is nullable and separate from DurataMinuti. Nothing
        /// relates the two values or checks their signs.
        /// </summary>
        public Nullable<int> PrenotabileFinoAMinutiDaInizio
        {
            get;
            set;
        }

        #endregion
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public class PIZ_tabSedie
    {
        #region Primitive Properties

        /// <summary>
        /// IdKey is a string and may be null on a new object, unlike the int ids in the other
        /// classes.
        /// </summary>
        public string IdKey
        {
            get;
            set;
        }

        /// <summary>
        /// idTavolo and idSottoTavolo are non-nullable ints that both start at 0. A 0 cannot be
        /// told apart from an unset value.
        /// </summary>
        public int idTavolo
        {
            get;
            set;
        }

        public int idSottoTavolo
        {
            get;
            set;
        }

        public string Descrizione
        {
            get;
            set;
        }

        /// <summary>
        /// idStato and idPietanzaCoperto are optional ints with no enum or foreign-key behaviour in
        /// this class.
        /// </summary>
        public Nullable<int> idStato
        {
            get;
            set;
        }

        public Nullable<int> idPietanzaCoperto
        {
            get;
            set;
        }

        public Nullable<System.DateTime> DataAgg
        {
            get;
            set;
        }

        #endregion
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public class PIZ_tabStampanti
    {
        #region Primitive Properties

        /// <summary>
        /// id is the only non-nullable value in this class. Everything else, including the
        /// connection settings, may be null.
        /// </summary>
        public int id
        {
            get;
            set;
        }

        public string Nome
        {
            get;
            set;
        }

        /// <summary>
        /// IP is plain text that is never parsed here. A parse with System.Net.IPAddress.TryParse
        /// would return false for null, empty or malformed values.
        /// </summary>
        public string IP
        {
            get;
            set;
        }

        /// <summary>
        /// Port accepts any int, including negatives. Nothing here limits it to the 0 to 65535
        /// range that a TCP or UDP port number can take.
        /// </summary>
        public Nullable<int> Port
        {
            get;
            set;
        }

        public Nullable<int> idTipoStampante
        {
            get;
            set;
        }

        public Nullable<bool> isStampaFatture
        {
            get;
            set;
        }

        public Nullable<bool> isStampaRicevute
        {
            get;
            set;
        }

        public Nullable<bool> isStampaPreconti
        {
            get;
            set;
        }

        /// <summary>
        /// The LastStatus and ForcedStatus groups are separate sets of fields. Writing one group
        /// does not clear or overwrite the other, so both can be non-null at once.
        /// </summary>
        public Nullable<int> LastStatusID
        {
            get;
            set;
        }

        public Nullable<System.DateTime> LastStatusDate
        {
            get;
            set;
        }

        public string LastStatusFrom
        {
            get;
            set;
        }

        public Nullable<int> ForcedStatusID
        {
            get;
            set;
        }

        public Nullable<System.DateTime> ForcedStatusDate
        {
            get;
            set;
        }

        public string ForcedStatusFrom
        {
            get;
            set;
        }

        public Nullable<bool> isVisibilePDA
        {
            get;
            set;
        }

        public Nullable<System.DateTime> DataCreaz
        {
            get;
            set;
        }

        public Nullable<System.DateTime> DataAgg
        {
            get;
            set;
        }

        /// <summary>
        /// idStampanteBkp is a plain Nullable&lt;int&gt;. Nothing checks that it refers to a
        /// different object, or differs from this object's own id.
        /// </summary>
        public Nullable<int> idStampanteBkp
        {
            get;
            set;
        }

        public Nullable<int> idAreaCompetenza
        {
            get;
            set;
        }

        public Nullable<int> LastErrLevelId
        {
            get;
            set;
        }

        public Nullable<bool> FlagRiepilogo
        {
            get;
            set;
        }

        public string ReportRiepilogo
        {
            get;
            set;
        }

        public string LastStatusDescription
        {
            get;
            set;
        }

        public Nullable<int> idTipoRiepilogo
        {
            get;
            set;
        }

        public string Modello
        {
            get;
            set;
        }

        public Nullable<int> TipoEcr
        {
            get;
            set;
        }

        /// <summary>
        /// Both TotemRT properties are plain strings, returned exactly as they were assigned.
        /// </summary>
        public string TotemRT_WebServerUsername { get; set; }

        public string TotemRT_WebServerPassword { get; set; }

        /// <summary>
        /// These are separate three-state flags. A single object can have several of them set to
        /// true at once.
        /// </summary>
        public Nullable<bool> isStampaScontrini
        {
            get;
            set;
        }

        public Nullable<bool> isStampaComande
        {
            get;
            set;
        }

        public string Protocollo
        {
            get;
            set;
        }

        /// <summary>
        /// ComPort and BaudRate are optional ints with no range or value list. Any int is accepted,
        /// including 0 and negatives.
        /// </summary>
        public Nullable<int> ComPort
        {
            get;
            set;
        }

        public Nullable<int> BaudRate
        {
            get;
            set;
        }

        public Nullable<int> idCassaCompetenza
        {
            get;
            set;
        }
    
        #endregion
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public class PIZ_tabStampantiLog
    {
        #region Primitive Properties

        /// <summary>
        /// Every text field here is nullable, and NomeStampante, Sala and Tavolo are copies of
        /// names rather than ids. Renaming the source records does not change rows built from this
        /// class.
        /// </summary>
        public string NomeStampante
        {
            get;
            set;
        }

        public string Sala
        {
            get;
            set;
        }

        public string Tavolo
        {
            get;
            set;
        }

        public string TipoComanda
        {
            get;
            set;
        }

        public Nullable<int> idComanda
        {
            get;
            set;
        }

        public Nullable<int> NumeroComanda
        {
            get;
            set;
        }

        public string CDPs
        {
            get;
            set;
        }

        public string Cameriere
        {
            get;
            set;
        }

        /// <summary>
        /// StatusId and StatusLevel are independent optional ints. Neither constrains the other.
        /// </summary>
        public Nullable<int> StatusId
        {
            get;
            set;
        }

        public Nullable<int> StatusLevel
        {
            get;
            set;
        }

        public Nullable<System.DateTime> StatusDateTime
        {
            get;
            set;
        }

        public string StatusDescription
        {
            get;
            set;
        }

        /// <summary>
        /// GuidSession is a Nullable&lt;Guid&gt;. Null differs from Guid.Empty, so code grouping
        /// rows by session has to decide how to treat both.
        /// </summary>
        public Nullable<System.Guid> GuidSession
        {
            get;
            set;
        }

        /// <summary>
        /// idLog is the only non-nullable value in the class, declared last. It reads 0 until
        /// assigned.
        /// </summary>
        public int idLog
        {
            get;
            set;
        }

        #endregion
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public class PIZ_tabTestateComandeGuest
    {
        #region Primitive Properties

        /// <summary>
        /// idConsegna is the only non-nullable value in the class and starts at 0. All the flags
        /// and times below are optional.
        /// </summary>
        public int idConsegna
        {
            get;
            set;
        }

        public Nullable<int> idZona
        {
            get;
            set;
        }

        public Nullable<int> idComanda
        {
            get;
            set;
        }

        public Nullable<int> idPony
        {
            get;
            set;
        }

        public Nullable<int> idCentroProduzione
        {
            get;
            set;
        }

        public Nullable<System.DateTime> oraPreparazione
        {
            get;
            set;
        }

        public Nullable<System.DateTime> oraConsegna
        {
            get;
            set;
        }

        /// <summary>
        /// durataConsegna is typed as a nullable DateTime, not a TimeSpan. Any arithmetic on it
        /// works with DateTime values.
        /// </summary>
        public Nullable<System.DateTime> durataConsegna
        {
            get;
            set;
        }

        public string note
        {
            get;
            set;
        }

        public Nullable<bool> stampatoPreconto
        {
            get;
            set;
        }

        public Nullable<bool> stampata
        {
            get;
            set;
        }

        public Nullable<bool> Consegnata
        {
            get;
            set;
        }

        /// <summary>
        /// The meter_ fields are optional ints, stored separately from the DateTime fields around
        /// them. None is derived from another.
        /// </summary>
        public Nullable<int> meter_oraConsegna
        {
            get;
            set;
        }

        public Nullable<int> meter_minutiConsegna
        {
            get;
            set;
        }

        public Nullable<int> meter_durataSfornata
        {
            get;
            set;
        }

        public string codiceFidelity
        {
            get;
            set;
        }

        /// <summary>
        /// importoComanda is decimal, unlike the double totals on the line classes. Summing line
        /// totals into it needs an explicit (decimal) cast, which throws OverflowException for NaN
        /// or infinity.
        /// </summary>
        public Nullable<decimal> importoComanda
        {
            get;
            set;
        }

        public Nullable<int> idCliente
        {
            get;
            set;
        }

        public string ragioneSociale
        {
            get;
            set;
        }

        public Nullable<int> tipoConsegna
        {
            get;
            set;
        }

        /// <summary>
        /// nComandeAsporto is typed decimal. Fractional values are accepted here.
        /// </summary>
        public Nullable<decimal> nComandeAsporto
        {
            get;
            set;
        }

        /// <summary>
        /// trasferita, ricevuta, isPagata and the other flags are independent three-state values.
        /// Nothing here orders them or stops, for example, an unsent order from being marked
        /// received.
        /// </summary>
        public Nullable<bool> trasferita
        {
            get;
            set;
        }

        public Nullable<bool> ricevuta
        {
            get;
            set;
        }

        public Nullable<System.DateTime> oraInvio
        {
            get;
            set;
        }

        public Nullable<int> idDestinatario
        {
            get;
            set;
        }

        public Nullable<bool> isPagata
        {
            get;
            set;
        }

        public Nullable<int> IdTestataDocEmesso
        {
            get;
            set;
        }

        public Nullable<bool> isDocumentoEmesso
        {
            get;
            set;
        }

        public string TipoDocEmesso
        {
            get;
            set;
        }

        public Nullable<int> OrigineComanda
        {
            get;
            set;
        }

        public Nullable<System.DateTime> oraProduzione
        {
            get;
            set;
        }

        public Nullable<int> meter_oraProduzione
        {
            get;
            set;
        }

        public Nullable<int> meter_minutiProduzione
        {
            get;
            set;
        }

        public Nullable<System.DateTime> DataAgg
        {
            get;
            set;
        }

        public Nullable<System.DateTime> DataCreaz
        {
            get;
            set;
        }

        /// <summary>
        /// The SMSNotifica fields form a group, but none is filled from another. A true IsRichiesto
        /// leaves Testo, NumeroDestinatario and the timestamps null until they are set.
        /// </summary>
        public Nullable<bool> SMSNotifica_IsRichiesto
        {
            get;
            set;
        }

        public Nullable<System.DateTime> SMSNotifica_RichiestoIl
        {
            get;
            set;
        }

        public Nullable<System.DateTime> SMSNotifica_CreatoIl
        {
            get;
            set;
        }

        public Nullable<int> SMSNotifica_IdMessaggio
        {
            get;
            set;
        }

        public string SMSNotifica_Testo
        {
            get;
            set;
        }

        public string SMSNotifica_NumeroDestinatario
        {
            get;
            set;
        }

        public Nullable<decimal> Peso
        {
            get;
            set;
        }

        public Nullable<int> IdDestinazione
        {
            get;
            set;
        }

        /// <summary>
        /// ExtIdOrdine is a Nullable&lt;int&gt;, while IdExternalOrder below is a string. The class
        /// keeps no link between the two.
        /// </summary>
        public Nullable<int> ExtIdOrdine
        {
            get;
            set;
        }

        public Nullable<int> TipoDocumentoPrenotato
        {
            get;
            set;
        }

        public Nullable<System.DateTime> OraTrasferimento
        {
            get;
            set;
        }

        public Nullable<int> idMagazzinoDestinazione
        {
            get;
            set;
        }

        public Nullable<int> idUtenteCheEffettuaIlTrasferimento
        {
            get;
            set;
        }

        public Nullable<int> IdMagazzinoPartenza
        {
            get;
            set;
        }

        public Nullable<System.DateTime> OraArrivo
        {
            get;
            set;
        }

        /// <summary>
        /// IsEliminata and IsElaborata are three-state flags. Marking a header as eliminated
        /// removes nothing by itself.
        /// </summary>
        public Nullable<bool> IsEliminata
        {
            get;
            set;
        }

        public Nullable<bool> IsElaborata
        {
            get;
            set;
        }

        public string IdExternalOrder
        {
            get;
            set;
        }

        public string EmailCliente
        {
            get;
            set;
        }

        public string IdClienteJustEat
        {
            get;
            set;
        }
    
        #endregion
    }

    #endregion
}
