namespace SelvaRa
{
    public enum AppVersion
    {
        McMix = 0,
        McMixPro = 1,
        McTestLite = 2
    }
}
