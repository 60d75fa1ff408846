/*
 * Creates SubjectNode and GroupNode objects from database rows and appends them at the top level
 * of the tree's model. Each method returns the new node so the caller can add children under it.
 */
using System;
using ElteLor.Utilities;
using Aga.Controls.Tree;
using System.Data;
using SelvaRa.Common;

namespace SelvaRa.TreeHelper
{
    public class TreeNodeHelper
    {
        public static SubjectNode AddSubject(MirenoTree tree, DataRow subRow)
        {
            SubjectNode node = new SubjectNode() { Id = subRow["SubjectID"].AsString(), Descr = subRow["Descr"].AsString() };
            // A subject's Nbr mirrors its description.
            node.Nbr = node.Descr;

            tree.Model.Nodes.Add(node);
            return node;
        }

        public static GroupNode AddGroup(MirenoTree tree, DataRow grpRow)
        {
            GroupNode node = new GroupNode() { Id = grpRow["GroupNo"].AsString() };
            // The label is a fixed prefix plus the group number; for example, GroupNo 3 gives
            // "Nhóm 3", which is also used as Nbr.
            node.Descr = "Nhóm " + node.Id.AsString();
            node.Nbr = node.Descr;
            // If PaperID is missing or is not a Guid, it stays at its default value and the node
            // is still added.
            try
            {
                node.PaperID = (Guid)grpRow["PaperID"];
            }
            catch { }

            tree.Model.Nodes.Add(node);

            return node;
        }
    }
}
