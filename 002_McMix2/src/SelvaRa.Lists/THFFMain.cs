/*
 * Manages print templates, headers and footers in two trees. tvMenu holds three fixed category
 * nodes whose Id strings "1", "2" and "3" mean Template, Header and Footer. Every handler reads
 * the selected menu node's Id to decide whether to work on table PrintTemplate or on table Hfft.
 * Changing the menu selection reloads tvMain, and the three Select buttons only change that
 * selection, so all list loading goes through tvMenu_SelectionChanged. Add and edit open an editor
 * dialog; on a Yes result they reload the list and reselect the affected row by its Guid. Delete
 * first refuses the system default entries, then asks for confirmation.
 */
using SelvaRa.Common;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ElteLor.Windows.Forms;
using ElteLor.Data;
using Aga.Controls.Tree;

namespace SelvaRa.Lists
{
    public partial class THFFMain : FormBase
    {
        public THFFMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Any other handler that tests a category compares against these Id strings, so they must
        /// stay in step with the checks in the selection, add, edit and delete handlers.
        /// </summary>
        private void InitMenu()
        {
            tvMenu.DataNodes.Clear();

            TreeHelper.BaseNode bn = new TreeHelper.BaseNode();
            bn.Id = "1"; bn.Nbr = "Template";
            tvMenu.DataNodes.Add(bn);
            bn = new TreeHelper.BaseNode();
            bn.Id = "2";
            bn.Nbr = "Header";
            tvMenu.DataNodes.Add(bn);
            bn = new TreeHelper.BaseNode();
            bn.Id = "3";
            bn.Nbr = "Footer";
            tvMenu.DataNodes.Add(bn);

            // Root.Nodes[0] is the Template node because it was added first, so the form opens on
            // the template list, the same way bnSelectTemplate_Click selects it.
            tvMenu.Root.Nodes[0].IsSelected = true;
        }

        private void THFFMain_Load(object sender, EventArgs e)
        {
            InitMenu();
        }

        private void bnQuit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// All three category buttons are enabled first and then only the current one is disabled,
        /// so exactly one button is greyed at any time. The context menu captions take the button
        /// text, e.g. "Thêm Header" while the Header category is active.
        /// </summary>
        private void EnableMenu(Button bn)
        {
            bnSelectTemplate.Enabled = true;
            bnSelectHeader.Enabled = true;
            bnSelectFooter.Enabled = true;

            bn.Enabled = false;
            mnuAdd.Text = "Thêm " + bn.Text;
            mnuDelete.Text = "Xóa " + bn.Text;
            mnuEdit.Text = "Sửa " + bn.Text;
        }

        private void tvMenu_SelectionChanged(object sender, EventArgs e)
        {
            // Cleared before the branch so a list from the previous category never stays visible;
            // with no menu selection the list simply stays empty.
            tvMain.DataNodes.Clear();
            if (tvMenu.SelectedNode != null)
            {
                if (tvMenu.SelectedDataNode.Id == "1") { 
                    EnableMenu(bnSelectTemplate);
                    InitTemplate();
                }
                else if (tvMenu.SelectedDataNode.Id == "2")
                {
                    EnableMenu(bnSelectHeader);
                    InitHeaderFooter(true);
                }
                else
                {
                    EnableMenu(bnSelectFooter);
                    InitHeaderFooter(false);
                }
            }
        }

        /// <summary>
        /// Only delete and edit depend on a selected list row; add needs just a category, so it is
        /// never disabled here.
        /// </summary>
        private void EnableMain(bool val)
        {
            this.bnQuestDelete.Enabled = val;
            this.bnQuestEdit.Enabled = val;

            mnuDelete.Enabled = val;
            mnuEdit.Enabled = val;
        }

        private void tvSubject_SelectionChanged(object sender, EventArgs e)
        {

            if (tvMain.SelectedNode == null)
            {
                EnableMain(false);
                return;
            }
            EnableMain(true);
        }

        /// <summary>
        /// Any exception from the lookup or the selection is swallowed, leaving the current
        /// selection as it was.
        /// </summary>
        private void SetCurrentNode(MirenoTree tree, string id)
        {
            try
            {
                tree.FindNodeAdv(id).IsSelected = true;
            }
            catch
            {

            }
        }

        private void bnSelectTemplate_Click(object sender, EventArgs e)
        {
            // Clearing first makes the category node the only selection, and the resulting
            // selection change reloads tvMain.
            tvMenu.ClearSelection();
            try
            {
                tvMenu.FindNodeAdv("1").IsSelected = true;
            }
            catch
            {

            }
        }

        private void bnSelectHeader_Click(object sender, EventArgs e)
        {
            tvMenu.ClearSelection();
            try
            {
                tvMenu.FindNodeAdv("2").IsSelected = true;
            }
            catch
            {

            }
        }

        private void bnSelectFooter_Click(object sender, EventArgs e)
        {
            tvMenu.ClearSelection();
            try
            {
                tvMenu.FindNodeAdv("3").IsSelected = true;
            }
            catch
            {

            }
        }

        private void bnAdd_Click(object sender, EventArgs e)
        {
            if (tvMenu.SelectedNode != null)
            {
                // id stays Guid.Empty unless the dialog returns Yes; the reselect block below runs
                // either way, and any failure there is swallowed.
                Guid id = Guid.Empty;
                if (tvMenu.SelectedDataNode.Id == "1") {
                    TemplateEditor te = new TemplateEditor();
                    DialogResult dr = ShowForm(te);
                    if (dr == System.Windows.Forms.DialogResult.Yes)
                    {
                        id = te.TemplateID;
                        InitTemplate();
                    }
                } else
                {
                    HfftEditor he = new HfftEditor();
                    // Id "2" means header; any other non-template Id means footer.
                    he.IsHeader = tvMenu.SelectedDataNode.Id == "2";
                    DialogResult dr = ShowForm(he);
                    if (dr == System.Windows.Forms.DialogResult.Yes)
                    {
                        id = he.HfftID;
                        InitHeaderFooter(he.IsHeader);
                    }
                }

                try
                {
                    // The list was just rebuilt, so the row is found again by the Guid the editor
                    // reports rather than by a node reference.
                    tvMain.ClearSelection();
                    tvMain.FindNodeAdv(id).IsSelected = true;
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Follows the same flow as add, but the editor is preloaded with the Guid of the focused
        /// tvMain row. Only that one row is edited even when several are selected. A double-click
        /// on a row also ends up here.
        /// </summary>
        private void bnEdit_Click(object sender, EventArgs e)
        {
            if (tvMain.SelectedNode != null)
            {
                Guid id = Guid.Empty;
                if (tvMenu.SelectedDataNode.Id == "1")
                {
                    TemplateEditor te = new TemplateEditor();
                    te.TemplateID = tvMain.SelectedDataNode.Guid;
                    DialogResult dr = ShowForm(te);
                    if (dr == System.Windows.Forms.DialogResult.Yes)
                    {
                        id = te.TemplateID;
                        InitTemplate();
                    }
                }
                else
                {
                    HfftEditor he = new HfftEditor();
                    he.HfftID = tvMain.SelectedDataNode.Guid;
                    he.IsHeader = tvMenu.SelectedDataNode.Id == "2";
                    DialogResult dr = ShowForm(he);
                    if (dr == System.Windows.Forms.DialogResult.Yes)
                    {
                        id = he.HfftID;
                        InitHeaderFooter(he.IsHeader);
                    }
                }

                try
                {
                    tvMain.ClearSelection();
                    tvMain.FindNodeAdv(id).IsSelected = true;
                }
                catch
                {

                }
            }           
        }

        private void bnDelete_Click(object sender, EventArgs e)
        {
            if (tvMain.SelectedNode != null)
            {
                // Starts from the header default and is overridden for Id "1" and Id "3", so g
                // holds the protected Guid for the current category.
                Guid g = PublicVars.DefaultHeader;
                if (tvMenu.SelectedDataNode.Id == "1") g = PublicVars.DefaultTemplate;
                if (tvMenu.SelectedDataNode.Id == "3") g = PublicVars.DefaultFooter;
                // Every selected row is checked before anything is deleted, so one default entry
                // in the selection cancels the whole delete.
                foreach (TreeNodeAdv node in tvMain.SelectedNodes)
                {
                    if ((node.Tag as TreeHelper.BaseNode).Guid == g)
                    {
                        MsgBox.Show("Không thể xóa " + (tvMenu.SelectedDataNode as TreeHelper.BaseNode).Nbr + " mặc định của hệ thống!", FormBase.ProductInfo.Value);
                        return;
                    }
                }

                // s is "các " only when more than one row is selected.
                string s = tvMain.SelectedNodes.Count > 1 ? "các " : "";
                if (MsgBox.Show("Xóa " + s + "các mục đã chọn?", MsgBoxButton.YesNo) != DialogResult.Yes)
                    return;

                if (tvMenu.SelectedDataNode.Id == "1")
                {
                    // Issues one DELETE per selected Guid, then rebuilds the list from the
                    // database instead of removing the nodes by hand.
                    foreach (TreeNodeAdv node in tvMain.SelectedNodes)
                    {
                        DbConnect.ExecSql("Delete From PrintTemplate Where TemplateID=@0", DbConnect.CnMain,
                                (node.Tag as TreeHelper.BaseNode).Guid);
                    }
                    InitTemplate();
                }
                else
                {
                    foreach (TreeNodeAdv node in tvMain.SelectedNodes)
                    {
                        DbConnect.ExecSql("Delete From Hfft Where HfftID=@0", DbConnect.CnMain,
                                (node.Tag as TreeHelper.BaseNode).Guid);
                    }
                    InitHeaderFooter((tvMenu.SelectedDataNode.Id=="2"));
                }
            }
        }

        /// <summary>
        /// Rebuilds tvMain from the Hfft rows whose headerYN equals isheader and renames the list
        /// column to match. Selecting the first row lets tvSubject_SelectionChanged enable edit and
        /// delete. An empty result has no row to select, so those actions are disabled directly.
        /// </summary>
        private void InitHeaderFooter(bool isheader)
        {
            this.tvMain.Columns[1].Header = "Danh sách " + (isheader ? "Header" : "Footer");

            DataTable dt = DbConnect.Select("Select * From Hfft Where headerYN=@0", DbConnect.CnMain, isheader);
            tvMain.DataNodes.Clear();
            TreeHelper.HfftNode node;
            foreach (DataRow dr in dt.Rows)
            {
                node = new TreeHelper.HfftNode();
                node.Id = dr["HfftID"].AsString();
                node.Descr = dr["Descr"].AsString();
                node.IsHeader = isheader;
                tvMain.DataNodes.Add(node);
            }

            if (tvMain.DataNodes.Count > 0)
                tvMain.Root.Nodes[0].IsSelected = true;
            else
                EnableMain(false);
        }

        /// <summary>
        /// Works like InitHeaderFooter but loads every PrintTemplate row without a filter, and the
        /// nodes carry no header flag.
        /// </summary>
        private void InitTemplate()
        {
            this.tvMain.Columns[1].Header = "Danh sách Template";

            DataTable dt = DbConnect.Select("Select * From PrintTemplate", DbConnect.CnMain);
            tvMain.DataNodes.Clear();
            TreeHelper.TemplateNode node;
            foreach (DataRow dr in dt.Rows)
            {
                node = new TreeHelper.TemplateNode();
                node.Id = dr["TemplateID"].AsString();
                node.Descr = dr["Descr"].AsString();
                tvMain.DataNodes.Add(node);
            }

            if (tvMain.DataNodes.Count > 0)
                tvMain.Root.Nodes[0].IsSelected = true;
            else
                EnableMain(false);
        }

        private void tvMain_NodeMouseDoubleClick(object sender, TreeNodeAdvMouseEventArgs e)
        {
            // Passes nulls because bnEdit_Click never reads its arguments.
            bnEdit_Click(null, null);
        }
    }
}
