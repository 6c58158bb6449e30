/*
 * Two field kinds, used by the attribute's Tipo property.
 */
namespace VelroVel.DTO
{
    public enum enmTracciatoLspAttribute
    {
        Alfan,
        Num
    }
}
