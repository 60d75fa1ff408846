/*
 * Extension helpers that make string and number conversion tolerate null. A null input becomes an
 * empty string, and a failed parse falls back to a default or 0 instead of throwing. The parsers
 * all pass the value through GetString and TrimAll first.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Globalization;
namespace SelvaRa.Common
{
   static class StringFunctions
   {
        /// <summary>
        /// Check string is empty or null
        /// </summary>
        /// <param name="src">string</param>
        public static bool IsEmptyString(this String src)
        {
            // A whitespace-only string also counts as empty.
            return src == null || src.TrimAll() == "";
        }
        /// <summary>
        /// Trim string
        /// </summary>
        /// <param name="st">string</param>
        public static String TrimAll(this String st)
        {
            st = st ?? "";
            return st.Trim();
        }
        /// <summary>
        /// Convert to string upper
        /// </summary>
        /// <param name="st">string</param>
        public static String UpperCase(this String st)
        {
            st = st ?? "";
            // ToUpper and ToLower use the current culture, so results depend on the machine's
            // locale.
            return st.ToUpper();
        }
        /// <summary>
        /// Convert to string lower
        /// </summary>
        /// <param name="st">string</param>
        public static String LowerCase(this String st)
        {
            st = st ?? "";
            return st.ToLower();
        }
        /// <summary>
        /// Convert string
        /// </summary>
        /// <param name="st">string</param>
        public static String AsString(this object st)
        {
            return (st != null) ? st.ToString() : "";
        }

        /// <summary>
        /// Convert string
        /// </summary>
        /// <param name="st">string</param>
        private static String GetString(this object st)
        {
            return (st != null) ? st.ToString() : "";
        }
        /// <summary>
        /// Convert integer
        /// </summary>
        /// <param name="val">Value</param>
        /// <param name="defautVal">Default value</param>
        /// <returns>integer</returns>
        public static Int32 ParseInt(this object val, int defautVal = 0)
        {
            string str = val.GetString();
            int res = defautVal;
            // TryParse sets res to 0 on failure, which is why the default is assigned again. " 42
            // " gives 42, while "4.2" gives defautVal.
            if (!int.TryParse(str.TrimAll(), out res)) res = defautVal;
            return res;
        }
       

        public static Int32 AsInt(object val)
        {
            // Not an extension method; it always uses the default of 0.
            return val.ParseInt();
        }

        public static string FormatString(this string format, params object[] args)
        {
            // string.Format throws FormatException when the format refers to more arguments than
            // were passed.
            return string.Format(format, args);
        }

        public static string ToGuid(this string id)
        {
            return PubFuncs.ToGuid(id);
        }

        public static Int64 ParseInt64(this object val)
        {
            string str = val.GetString();
            Int64 res = 0;
            // A failed parse leaves 0.
            Int64.TryParse(str.TrimAll(), out res);
            return res;
        }
       
        public static T GetValueOrDefault<T>(this T obj)
        {
            // For value types obj can never be null, so the value comes back unchanged.
            if (obj == null) return default(T);
            else return obj;
        }

       

        public static Double ParseDouble(this object val)
        {
            // Parsing goes through decimal, so text outside the decimal range gives 0 rather than
            // a large double.
            return (double)val.ParseDec();
        }
        public static Single ParseFloat(this object val)
        {

            return (float)val.ParseDec();

        }

        public static decimal ParseDec(this object val)
        {

            decimal data;
            data = 0;
            // NumberStyles.Any with the current culture accepts currency symbols, group
            // separators, exponents and parentheses. In en-US, "(1,234.5)" gives -1234.5.
            Decimal.TryParse(val.GetString().TrimAll(), NumberStyles.Any, null, out data);
            return data;
        }
    }
}
