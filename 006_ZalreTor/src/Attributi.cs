/*
 * Defines LanguageElement, a mutable pair of ISO code and text that the XML import builds from
 * each Lingua element; Attributi has no members.
 */
namespace ZalreTor
{
    class Attributi
    {
    }

    public class LanguageElement
    {
        #region Proprietà
        private string _ISO;
        private string _Value;

        public string ISO
        {
            get { return _ISO; }
            set { _ISO = value; }
        }
        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
        #endregion

        #region Costruttori
        public LanguageElement(string Iso, string Value)
        {
            this._ISO = Iso;
            this._Value = Value;
        }
        #endregion
    }
}
