// Stands for the vendor's licence record (BELVIVEL.Common.Security.KStruct): no licence file is read, none is valid.
using System;

namespace BELVIVEL.Common.Security
{
    public class KStruct
    {
        public KStruct() { }
        public KStruct(string id, string key, string expire) { }

        public DateTime ExpireDate { get { return DateTime.MinValue; } }
        public bool IsExpire { get { return true; } }

        public static KStruct Read(string product) { return new KStruct(); }
        public bool IsValid(string product) { return false; }
        public string Get() { return ""; }
    }
}
