/*
 * Entry point. It loads printhelper.dll and answers every failed assembly lookup with it. It
 * writes two Word templates from resources into a Templates folder when they are missing. It then
 * fixes the culture to en-US, loads the shared variables and runs the main form through
 * SingleApplication. Exceptions on the UI thread are shown in a stripped FormBase owned by the
 * main form.
 */
using System;
using System.Windows.Forms;
using System.IO;
using SelvaRa;
using System.Globalization;
using System.Threading;
using System.Reflection;
using SelvaRa.Properties;

namespace SelvaRa
{
    static class Program
    {
        /// <summary>
        /// Set in Main before the form runs; Application_ThreadException uses it as the owner of
        /// the error window.
        /// </summary>
        public static MainFormMix fMain=null;
        /// <summary>
        /// Holds the executable's directory once Main has run; it is empty before then.
        /// </summary>
        public static string ExeDir = "";
        public static bool HasCustomAnswer = true;
        public static string Debug = "";
        public static bool Debuging = false;

      

        public static void StartWait(Form owner = null) 
        {
        }

        public static void StopWait() 
        {
            ElteLor.Windows.Forms.WaitForm.StopWait();
        }

        [STAThread]
        static void Main()
        {
            // Assembly.LoadFile throws if the DLL is missing, which ends startup before any window
            // appears.
            Assembly printorders=Assembly.LoadFile(Path.Combine(Application.StartupPath,"printhelper.dll"));
            // Returns the same assembly for every failed resolve, whatever name was asked for.
            AppDomain.CurrentDomain.AssemblyResolve += (obj, arg) =>
                                                           {
                                                               return printorders;
                                                           };

            string t = Path.Combine(Application.StartupPath, "Templates", "phieudapan_mobile.doc");
            // Creates the Templates folder, which both writes need; nothing happens if it already
            // exists.
            Directory.CreateDirectory(Path.GetDirectoryName(t));
            // An existing file is kept, so changes to a template survive a restart.
            if (!File.Exists(t))
            {
                File.WriteAllBytes(t, Resources.phieudapan_mobile);
            }
            t = Path.Combine(Application.StartupPath, "Templates", "phieutraloi_mobile.doc");
            if (!File.Exists(t))
            {
                File.WriteAllBytes(t, Resources.phieutraloi_mobile);
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += Application_ThreadException;

            //SetEnv
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US", false);
            Thread.CurrentThread.CurrentUICulture = Thread.CurrentThread.CurrentCulture;
            ExeDir = Application.ExecutablePath;
            ExeDir = Path.GetDirectoryName(ExeDir);

            // Runs after the culture is set and before the main form is built.
            PubFuncs.LoadPubVars();
            fMain = new MainFormMix();
            if (SingleApplication.Run(fMain) == false)
            {
            }

        }

        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            StopWait();
            // All the base chrome is hidden so that the docked RichTextBox fills the window.
            FormBase fE = new FormBase();
            fE.LineLabel.Visible = false;
            fE.bnExit1.Visible = false;
            fE.bnOK1.Visible = false;
            fE.shadow.Visible = false;
            fE.gLine1.Visible = false;
            fE.panelHeader.Visible = false;
            fE.Text = "Exception";
            RichTextBox r = new RichTextBox() {Dock = System.Windows.Forms.DockStyle.Fill};
            fE.Controls.Add(r);
            r.Text = e.Exception.Message + "\n" + e.Exception.StackTrace;
            // Shown modally over fMain; ShowForm drops any exception this window throws.
            fMain.ShowForm(fE);
        }
    }
}
