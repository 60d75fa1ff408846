/*
 * Holds the program's edition setting, FullVersion, set here to McMixPro.
 */
namespace SelvaRa.Common
{
    class CommForVersion
    {
        public static AppVersion FullVersion = AppVersion.McMixPro;
    }
}
