/*
 * JSON in and out through JavaScriptSerializer, with MaxJsonLength raised to int.MaxValue so large
 * payloads are not rejected.
 */
using System.Web.Script.Serialization;

namespace SelvaRa
{
    public static class Coding
    {
        public static string JSONSerialize(object obj)
        {
            return new JavaScriptSerializer { MaxJsonLength = int.MaxValue }.Serialize(obj);
        }

        public static T JSONDeserialize<T>(string json)
        {
            return new JavaScriptSerializer { MaxJsonLength = int.MaxValue }.Deserialize<T>(json);
        }
    }
}
