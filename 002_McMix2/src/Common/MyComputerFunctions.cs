/*
 * Supports licence checking. PSecure finds a device through SDX.dll and turns the handle it opens
 * into a hex key. It then looks for a line in a semicolon-separated licence list whose product
 * field and decoded key field match. AQManager builds a machine identifier from the disk serial,
 * the processor ID and the MAC addresses of physical adapters, read through WMI, and encodes it
 * with KeyManager.E. RemoteControl starts a support session through NTViewer and shows any text it
 * returns.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using SelvaRa.Common;

namespace BELVIVEL.Common.Security
{
    class PSecure
    {
        
        [System.Runtime.InteropServices.DllImport("SDX.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        static extern int SDX_Find();

        [System.Runtime.InteropServices.DllImport("SDX.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        static extern int SDX_Open(int mode, int uid, ref int hid);

        [System.Runtime.InteropServices.DllImport("SDX.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Winapi)]
        static extern void SDX_Close(int handle);

        /// <summary>
        /// Returns the handle from SDX_Open as uppercase hex, so a handle of 255 gives "FF". When
        /// no device is found or the handle stays 0, it returns a one-character string holding the
        /// null character.
        /// </summary>
        static internal string ReadSecure()
        {
            int ret = PSecure.SDX_Find();
            if (ret > 0)
            {
                int mode = 1;
                int uid = 715400947;
                int handle = 0;
                // Mo khoa voi uid la 715400947
                ret = PSecure.SDX_Open(mode, uid, ref handle);
                if (handle != 0)
                {
                    // The "x" format gives lowercase hex. Validate compares keys ignoring case
                    // anyway.
                    return handle.ToString("x").UpperCase();                    
                }
                PSecure.SDX_Close(ret);
            }
            return "\0";
        }

        /// <summary>
        /// Returns 1 for a matching licence, -1 when the matching line ends with the field X, and 0
        /// otherwise. If p reads as a valid KStruct, the list comes from decoding kk.Get(), and any
        /// exception there yields 0. Otherwise lstK is used as given.
        /// </summary>
        static internal int ValidateK(string p, string lstK)
        {
            KStruct kk = KStruct.Read(p);
            if (kk.IsValid(p))
            {
                // Set before validation and left true even when validation returns 0.
                KeyManager.UseLxFile = true;
                try
                {
                    return PSecure.Validate(p, KeyManager.D(kk.Get()));
                }
                catch
                {
                    return 0;
                }
            }
            else
                return PSecure.Validate(p, lstK);
        }

        static int Validate(string p, string lstK)
        {
            // A rough filter that keeps non-empty lines containing p anywhere, ignoring case. The
            // exact match on the third field comes later.
            string[] lstLic = lstK.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Where(r => r.LowerCase().Contains(p.LowerCase())).ToArray();
            // If ReadSecure throws, the key stays "\n". That trims to "", so the loop is skipped
            // and 0 is returned.
            string key = "\n";
            try
            {
                key = PSecure.ReadSecure();
            }
            catch { }
            if (key != null && key.Trim() != "")
            {

                string[] ss = null;
                foreach (string s in lstLic)
                {
                    ss = s.Split(new char[] { ';' });
                    // A licence line needs at least five ';' fields. Field 2 is the product, field
                    // 3 the encoded device key, and the last field may be X.
                    if (ss.Length >= 5)
                    {
                        if (ss[2].UpperCase().Trim() == p.UpperCase())
                        {
                            // Field 3 is decoded before comparing; the stored copy in LSInfo keeps
                            // the encoded form.
                            string k = KeyManager.D(ss[3]);
                            if (k.Equals(key, StringComparison.OrdinalIgnoreCase))
                            {
                                if (ss.Last().UpperCase().Trim() == "X")
                                {
                                    // A line that matches but is marked X stops the search with
                                    // -1, even if a later line would match.
                                    return -1;
                                }
                                KeyManager.LSInfo = new KStruct(ss[1], ss[3], ss[4]);
                                return 1;
                            }
                        }
                    }

                }
            }

            return 0;
        }
        public static void RemoteControl(string p)
        {
            string res = NTViewer.CallNTViewerHost("support.host.example", "443", "<REMOTE_HOST_PASSWORD>", p, "", "NTHost.exe", true);
            // Any non-empty result from the viewer host is shown to the user as a message.
            if (!string.IsNullOrEmpty(res))
            {
                MessageBox.Show(res);
            }
        }
    }

    class AQManager
    {
        /// <summary>
        /// Returns the first instance whose property can be read, trimmed and followed by a comma.
        /// Instances that throw are skipped, and "" is returned when none succeed. A null value
        /// gives just ",".
        /// </summary>
        static string GetDevID(string Class, string prop)
        {
            ManagementClass mbs = new ManagementClass(Class);
            ManagementObjectCollection Nhom = mbs.GetInstances();
            foreach (ManagementObject mo in Nhom)
            {
                try
                {
                    object DT = mo.GetPropertyValue(prop);
                    return DT.AsString().Trim() + ",";
                }
                catch { }
            }
            return "";
        }
        static string GetCpuID()
        {
            return GetDevID("Win32_Processor", "ProcessorId");
        }
        static string Salt
        {
            get
            {
                // Int64.MaxValue in hex, that is "7FFFFFFFFFFFFFFF".
                return Int64.MaxValue.ToString("X");
            }
        }
        /// <summary>
        /// Joins the MAC of every physical adapter with a trailing comma and strips colons, so
        /// "00:1A:2B:3C:4D:5E" becomes "001A2B3C4D5E,".
        /// </summary>
        static string GetMacID()
        {
            ManagementClass mbs = new ManagementClass("Win32_NetworkAdapter");
            ManagementObjectCollection Nhom = mbs.GetInstances();
            string devID = "";
            foreach (ManagementObject mo in Nhom)
            {
                if ((bool)mo.GetPropertyValue("PhysicalAdapter"))
                {
                    object DT = mo.GetPropertyValue("MacAddress");
                    devID += (DT == null ? "" : DT.AsString() + ",");
                }
            }
            devID = devID.Replace(":", "");
            return devID;
        }
        public static string GetID()
        {
            // The order is disk serial, then CPU ID, then MACs. Changing it changes the encoded
            // ID.
            string strID = GetDevID("Win32_DiskDrive", "SerialNumber") + GetCpuID() + GetMacID();
            return KeyManager.E(strID);
        }
    }
}
