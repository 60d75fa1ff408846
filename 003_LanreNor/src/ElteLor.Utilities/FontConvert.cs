using System.Text;

namespace ElteLor.Utilities.FontConvert
{
    // Vietnamese Unicode text to the ABC (TCVN3) code table of the .Vn fonts
    public static class FontConvert
    {
        private const string Uni = "àáảãạăằắẳẵặâầấẩẫậđèéẻẽẹêềếểễệìíỉĩịòóỏõọôồốổỗộơờớởỡợùúủũụưừứửữựỳýỷỹỵĂÂĐÊÔƠƯ";
        private const string Abc = "µ¸¶·¹¨»¾¼½Æ©ÇÊÈÉË®ÌÐÎÏÑªÒÕÓÔÖ×ÝØÜÞßãáâä«åèæçé¬êíëìîïóñòô\u00adõøö÷ùúýûüþ¡¢§£¤¥¦";

        public static string UniToAbc(string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            StringBuilder sb = new StringBuilder(text.Length);
            foreach (char c in text.Normalize(NormalizationForm.FormC))
            {
                int i = Uni.IndexOf(c);
                if (i < 0) i = Uni.IndexOf(char.ToLowerInvariant(c)); // ABC has capitals only for the plain letters above
                sb.Append(i < 0 ? c : Abc[i]);
            }
            return sb.ToString();
        }
    }
}
