/*
 * Two fill choices; FillWithSpace is 0, the default value.
 */
namespace VelroVel.DTO
{
    public enum enmFillerTypeTracciatoExport
    {
        FillWithSpace,
        FillWithZero
    }
}
