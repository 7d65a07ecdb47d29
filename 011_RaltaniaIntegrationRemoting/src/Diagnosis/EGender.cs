/*
 * Values for TorvariaDiagnosisParams.Gender; an unset field defaults to Male (0).
 */
namespace Raltania.Integration.Remoting.Diagnosis
{
    public enum EGender
    {
        Male, Female, Unspecified
    }
}
