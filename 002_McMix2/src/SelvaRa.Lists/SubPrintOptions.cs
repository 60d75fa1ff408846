/*
 * Dialog that shows a subject's ID and name beside four numeric spacing and indent fields. OK
 * routes through RunCmdDefault, which returns Yes and closes; Exit closes without setting a
 * result.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SQLite;


namespace SelvaRa.Lists
{
    public partial class SubPrintOptions : FormBase
    {
        private SQLiteCommand sqlSelectCommand1;
        private SQLiteCommand sqlInsertCommand1;
        private SQLiteCommand sqlUpdateCommand1;
        private SQLiteCommand sqlDeleteCommand1;
        private SQLiteDataAdapter SQLiteDataAdapter;
        private DataTable tbSubj = new System.Data.DataTable();
        public string SubjectID = "";

        public SubPrintOptions()
        {
            InitializeComponent();
            this.MaximizeBox = false;
            this.MinimizeBox = false;
        }

        private void SubPrintOptions_Load(object sender, EventArgs e)
        {

        }

        protected override void RunCmdDefault()
        {
            // Setting Yes before Close lets the caller tell OK apart from Exit.
            DialogResult = System.Windows.Forms.DialogResult.Yes;
            Close();
        }

        private void bnOK_Click(object sender, EventArgs e)
        {
            RunCmdDefault();
        }

        private void bnExit_Click(object sender, EventArgs e)
        {
            // No DialogResult is set here, so a modal caller sees Cancel rather than Yes.
            Close();
        }
    }
}
