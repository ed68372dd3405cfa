/*
 * Builds WinForms TreeView hierarchies from the rows of a DataTable. Each fill call stores the
 * table and column names in shared static fields, creates a root node labelled with the caller's
 * text, and adds a node for each matching row. The flat overload puts every row directly under the
 * root. The multi-level overload recurses, attaching the rows whose parent column equals the
 * current node's number. NewTreeNode builds every item node, so the DispalyNo setting and the Tag
 * contents are the same for both overloads.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace PosServer
{
    public class TreeControl
    {
        /// <summary>
        /// These fields hold the table and columns from the latest TreeNodeFill call.
        /// SetNodeMultiLevel reads them instead of taking them as parameters, so each fill
        /// overwrites what the previous one stored.
        /// </summary>
        private static DataTable _dt = null;
        private static string _columNo = string.Empty;
        private static string _columName = string.Empty;
        private static string _ColumParent = string.Empty;

        /// <summary>
        /// When true, item labels show the number in brackets before the name, e.g. "[A1]Drinks".
        /// It is read as each node is created, so set it before filling.
        /// </summary>
        public static bool DispalyNo
        {
            get;
            set;
        }

        public static void SetImageList(TreeView tvw)
        {
            // The attached list starts empty, so the image indexes 0, 1 and 2 set below show no
            // image until images are added to it.
            ImageList m_img = new ImageList();
            tvw.ImageList = m_img;
        }

        public static void NewRoot(TreeView tvw)
        {
            TreeNode newNode = new TreeNode("根节点");
            // The empty Tag sets this root apart from item nodes, whose Tag holds the item number.
            newNode.Tag = "";
            newNode.ImageIndex = 0;
            newNode.SelectedImageIndex = 0;
            tvw.Nodes.Add(newNode);
        }

        /// <summary>
        /// 仅支持1、2级TreeView
        /// </summary>
        /// <param name="tvw"></param>
        /// <param name="dt"></param>
        /// <param name="rootName"></param>
        /// <param name="ColumNo"></param>
        /// <param name="ColumName"></param>
        public static void TreeNodeFill(TreeView tvw, DataTable dt, string rootName, string ColumNo, string ColumName)
        {
            TreeNode rootNode = new TreeNode();

            _dt = dt;
            _columNo = ColumNo;
            _columName = ColumName;

            rootNode.Text = rootName;
            rootNode.Nodes.Clear();
            // With no rows, the root node is never added, so the TreeView is left as it was.
            if (_dt.Rows.Count > 0)
            {
                string itemNo;
                string itemName;
                TreeNode node;

                foreach (DataRow dr in _dt.Rows)
                {
                    itemNo = dr[_columNo].ToString().Trim();
                    itemName = dr[_columName].ToString().Trim();

                    node = NewTreeNode(itemNo, itemName);
                    node.ImageIndex = 1;
                    node.SelectedImageIndex = 2;

                    rootNode.Nodes.Add(node);

                }

                tvw.Nodes.Add(rootNode);
                // Collapsing everything and then expanding the root leaves only the first-level
                // items visible.
                tvw.CollapseAll();
                rootNode.Expand();
                tvw.EndUpdate();
            }
        }
        /// <summary>
        /// 支持多级TreeView
        /// </summary>
        /// <param name="tvw"></param>
        /// <param name="dt"></param>
        /// <param name="rootName"></param>
        /// <param name="ColumNo"></param>
        /// <param name="ColumName"></param>
        /// <param name="ColumParent"></param>
        public static void TreeNodeFill(TreeView tvw, DataTable dt, string rootName, string ColumNo, string ColumName, string ColumParent)
        {
            TreeNode rootNode = new TreeNode();

            _dt = dt;
            _columNo = ColumNo;
            _columName = ColumName;
            _ColumParent = ColumParent;

            rootNode.Text = rootName;
            rootNode.Nodes.Clear();

            NodeContent nc = new NodeContent();
            nc.CurNode = rootNode;
            // The empty key matches rows whose parent column is null, empty or only whitespace,
            // and these become the top-level items.
            SetNodeMultiLevel(string.Empty, rootNode);

            tvw.Nodes.Add(rootNode);
            tvw.CollapseAll();
            rootNode.Expand();
            tvw.EndUpdate();
        }

        /// <summary>
        /// Each call scans every row. For rows A (parent empty) and B (parent "A"), the call with
        /// "" adds A and recurses with "A", which adds B under it. The call with "B" then finds no
        /// children.
        /// </summary>
        private static void SetNodeMultiLevel(string ClsNo, TreeNode node)
        {
            string itemNo;
            string itemName;
            string parentNo;
            object obj;
            TreeNode newNode;

            foreach (DataRow dr in _dt.Rows)
            {
                itemNo = dr[_columNo].ToString().Trim();
                itemName = dr[_columName].ToString().Trim();
                // DBNull gives an empty string from ToString, so a null parent counts as
                // top-level.
                obj = dr[_ColumParent];
                if (string.IsNullOrEmpty(obj.ToString()))
                {
                    parentNo = string.Empty;
                }
                else
                {
                    parentNo = obj.ToString().Trim();
                }

                if (parentNo == ClsNo)
                {
                    newNode = NewTreeNode(itemNo, itemName);
                    newNode.ImageIndex = 1;
                    newNode.SelectedImageIndex = 2;

                    node.Nodes.Add(newNode);
                    // A row with an empty number becomes a leaf, because searching with key ""
                    // would add all the top-level rows again beneath it.
                    if (!string.IsNullOrEmpty(itemNo))
                    {
                        SetNodeMultiLevel(itemNo, newNode);
                    }
                }
            }
        }

        private static TreeNode NewTreeNode(string itemNo, string itemName)
        {
            TreeNode newNode;

            if (DispalyNo)
            {
                newNode = new TreeNode("[" + itemNo + "]" + itemName);
            }
            else
            {
                newNode = new TreeNode(itemName);
            }
            // Tag keeps the trimmed number whatever the label format, so the key can be read back
            // from a selected node.
            newNode.Tag = itemNo;

            return newNode;
        }

        public class NodeContent
        {
            public TreeNode CurNode = null;
            public NodeContent ParentNC = null;
            public string ColumNo = string.Empty;
            public string ColumName = string.Empty;
        }
    }
}
