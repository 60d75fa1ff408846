// Stand-in for the Office host's shared types (Microsoft.Office.Core): the encodings named when saving.
namespace Microsoft.Office.Core
{
    public enum MsoEncoding { msoEncodingUSASCII = 20127, msoEncodingUTF8 = 65001 }
}
