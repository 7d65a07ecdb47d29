namespace Raltania.Integration.Remoting.Diagnosis
{
    /// <summary>
    /// Explicit values are kept, so existing numbers must not change when adding a language; append
    /// new ones after 16.
    /// </summary>
    public enum TorvariaLanguage
    {
        CRXDIAGN_HUN = 0,         /* Hungary */
        CRXDIAGN_GB = 1,          /* English */
        CRXDIAGN_GER = 2,         /* German */
        CRXDIAGN_SWE = 3,         /* Swedish */
        CRXDIAGN_CZ = 4,          /* Czech */
        CRXDIAGN_DK = 5,          /* Danish */
        CRXDIAGN_POR = 6,         /* Portugal */
        CRXDIAGN_RO = 7,          /* Romanian */
        CRXDIAGN_RU = 8,          /* Russian */
        CRXDIAGN_YU = 9,          /* Yugoslav */
        CRXDIAGN_FIN = 10,        /* Finnish */
        CRXDIAGN_FR = 11,         /* French */
        CRXDIAGN_IT = 12,         /* Italian */
        CRXDIAGN_PL = 13,         /* Polish */
        CRXDIAGN_JP = 14,         /* Japanese */
        CRXDIAGN_NL = 15,         /* Dutch */
        CRXDIAGN_ES = 16          /* Spanish */
    }
}
