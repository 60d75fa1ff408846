/*
 * Runs the main form only when no other process holds a named mutex built from the hash of the
 * executable path; otherwise it returns false at once.
 */
using System.Threading;
using System.Windows.Forms;

namespace SelvaRa
{
    /// <summary>Chỉ cho chạy một phiên bản chương trình</summary>
    public static class SingleApplication
    {
        public static bool Run(Form mainForm)
        {
            bool created;
            // The mutex stays owned for the whole run and is released on dispose after
            // Application.Run returns.
            using (Mutex m = new Mutex(true, "McMix." + Application.ExecutablePath.GetHashCode(), out created))
            {
                if (!created) return false;
                Application.Run(mainForm);
                return true;
            }
        }
    }
}
