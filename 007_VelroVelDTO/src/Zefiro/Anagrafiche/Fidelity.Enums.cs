namespace VelroVel.DTO.Zefiro.Anagrafiche
{
    public class FwkEnumeratori
    {
        public enum FidelityTipoValiditaType { GiorniDiValidita, DateDiValidita };
        public enum FidelityTipoMontanteModalitaType { Punti, Importo, Prepagata };
        public enum FidelityTipoRegolaType { Spesa, Reparto, CategoriaValore, CategoriaQuantita, Articolo };
        public enum FidelityTipoBonusType { MaggioreDiSogliaBonus, OgniSogliaBonus };

    }
}
