// Stands for the vendor's licence-key manager (BELVIVEL.Common.Security.KeyManager): a stand-in that always refuses.
namespace BELVIVEL.Common.Security
{
    public static class KeyManager
    {
        public static KStruct LSInfo { get; set; }
        public static object PKey { get { return null; } }
        public static bool UseLxFile { get; set; }

        /// <summary>No key validates: 0 for every list and product.</summary>
        public static int ValidateK(string licenceList, string product) { return 0; }

        public static string D(string data) { return ""; }

        public static string E(string data) { return ""; }
    }
}
