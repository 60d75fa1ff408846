/*
 * Mirrors the designer's current template in a tree view, with one root node for the template, a
 * node per page and a child node per field, each tagged with the object it stands for. UpdateTool
 * rebuilds the nodes on init or a document change, then selects the node tagged with the
 * designer's selected object. Picking a node writes its tag back as the designer's selection.
 */
using System.Windows.Forms;
using SelvaRa.Scanner.Define.Objects;

namespace SelvaRa.Scanner.Define.Forms
{
	/// <summary>
	/// The template structure tree: template, its pages, their fields; a click selects the object.
	/// </summary>
	public class TemplateTree : MainToolControl
	{
		private readonly TreeView tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
		/// <summary>
		/// This flag is set while UpdateTool changes the tree, so the AfterSelect events that
		/// causes do not write back into the designer's selection.
		/// </summary>
		private bool updating;

		public TemplateTree()
		{
			Controls.Add(tree);
			tree.AfterSelect += (s, e) => { if (!updating && e.Node.Tag != null) Designer.Selection.SelectedObject = e.Node.Tag; };
		}

		public string Caption { get; set; }

		public override void UpdateTool(MainToolArgs args)
		{
			if (Designer == null) return;
			updating = true;
			if (args.Init || args.DocumentChanged)
			{
				tree.Nodes.Clear();
				McTemplate doc = Designer.Document;
				if (doc != null)
				{
					TreeNode root = tree.Nodes.Add(Caption);
					root.Tag = doc;
					foreach (McPage p in doc.Pages)
					{
						// The label shows PageOrder plus one, so PageOrder 0 reads as page 1.
						TreeNode pn = root.Nodes.Add("Trang " + (p.PageOrder + 1));
						pn.Tag = p;
						foreach (McControl c in p.Controls) pn.Nodes.Add("Vùng: " + ((McField)c).Text).Tag = c;
					}
					tree.ExpandAll();
				}
			}
			if (args.Init || args.DocumentChanged || args.SelectionChange) SelectNode(tree.Nodes, Designer.Selection.SelectedObject);
			updating = false;
		}

		private void SelectNode(TreeNodeCollection nodes, object o)
		{
			foreach (TreeNode n in nodes)
			{
				// The search does not stop at a match: every node is visited, and when no tag
				// matches, the tree's selection stays as it was.
				if (n.Tag == o) tree.SelectedNode = n;
				SelectNode(n.Nodes, o);
			}
		}
	}
}
