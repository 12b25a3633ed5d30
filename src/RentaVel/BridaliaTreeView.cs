using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using RentaDor.DataGateway;
using RentaDor.Entity;
namespace RentaDor.RentaVel
{
    /// <summary>
    /// The folder tree: each mailbox with its folders and filter folders, then the Favourite, All
    /// messages and Unread views. Selecting a node raises the static OnSelectedNodeChanged, which
    /// the main window and the message list both listen to.
    /// </summary>
    public class BridaliaTreeView : TreeView
    {
        #region Events
        /// <summary>
        /// Static, so a selection in any tree reaches every listener, and listeners must
        /// unsubscribe themselves.
        /// </summary>
        public static event EventHandler<BridaliaTreeNodeArgs> OnSelectedNodeChanged;
        public event EventHandler<BridaliaTreeNodeArgs> OnTreeNodeRefreshData;
        #endregion

        private ImageList imageListFolders;
        private Font unreadFont;
        /// <summary>
        /// Image index of an IDP mailbox; the others are the BridaliaMessageFolderType values.
        /// </summary>
        private const int IDP_MAILBOX_IMAGE_INDEX = 10;

        public BridaliaTreeView()
        {
            this.imageListFolders = new ImageList();
            this.imageListFolders.ColorDepth = ColorDepth.Depth32Bit;
            this.imageListFolders.ImageSize = new Size(24, 24);
            this.imageListFolders.Images.Add(Properties.Resources.V_Mail_NET_Blue_24x24);
            this.imageListFolders.Images.Add(Properties.Resources.Inbox_Blue_24x24);
            this.imageListFolders.Images.Add(Properties.Resources.Draft_Blue_24x24);
            this.imageListFolders.Images.Add(Properties.Resources.Outbox_Blue_24x24);
            this.imageListFolders.Images.Add(Properties.Resources.Sent_Blue_24x24);
            this.imageListFolders.Images.Add(Properties.Resources.Trash_Blue_24x24);
            this.imageListFolders.Images.Add(Properties.Resources.Favorite_Yellow_24x24);
            this.imageListFolders.Images.Add(Properties.Resources.New_Email_Blue_24x24);
            this.imageListFolders.Images.Add(Properties.Resources.Unread_Email_Blue_24x24);
            this.imageListFolders.Images.Add(Properties.Resources.Email_Filter_Blue_24x24);
            this.imageListFolders.Images.Add(Properties.Resources.V_Mail_IDP_Blue_24x24);
            this.ImageList = this.imageListFolders;
            // Made from the font at construction, so a later change of Font does not reach it.
            this.unreadFont = new Font(this.Font, FontStyle.Bold);
        }

        /// <summary>
        /// Rebuilds the tree from the mailboxes (it may be called from a worker thread) and selects
        /// again the folder that was selected before.
        /// </summary>
        public void AddFolderNodes(List<Model.DboMailBox> mailBoxes)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => this.AddFolderNodes(mailBoxes)));
                return;
            }
            // Nodes are rebuilt, so the old selection is found again by its ids, not by reference.
            BridaliaTreeNode previous = this.SelectedNode as BridaliaTreeNode;
            BridaliaTreeNode toSelect = null;
            this.BeginUpdate();
            this.Nodes.Clear();
            using (MailBoxFoldersGateway gateway = new MailBoxFoldersGateway(CommonHelper.GetLoggerInstance))
            {
                // Null mailboxes leave just the three views.
                foreach (Model.DboMailBox mailBox in mailBoxes ?? new List<Model.DboMailBox>())
                {
                    List<Model.DboMailBoxFolder> folders = gateway.GetAllMailBoxesFolders(mailBox.MailBoxId) ?? new List<Model.DboMailBoxFolder>();
                    Model.DboMailBoxFolder root = folders.FirstOrDefault(f => f.FolderType == (long)BridaliaMessageFolderType.Root);
                    int rootImage = (mailBox.Protocol == (long)MailProtocol.IDP) ? IDP_MAILBOX_IMAGE_INDEX : 0;
                    // Without a Root folder the mailbox shows under its own name, with folder id 0
                    // and no children.
                    BridaliaTreeNode rootNode = new BridaliaTreeNode(mailBox.MailBoxId, root != null ? root.MailBoxFolderId : 0, (long)BridaliaMessageFolderType.Root,
                        root != null ? root.DisplayName : mailBox.DisplayName, rootImage, rootImage);
                    if (root != null)
                    {
                        this.addChildFolders(rootNode, folders);
                    }
                    this.Nodes.Add(rootNode);
                }
            }
            // The views belong to no mailbox or folder (both 0) and use their type value as image
            // index.
            this.Nodes.Add(new BridaliaTreeNode(0, 0, (long)BridaliaMessageFolderType.Favorite, "Favourite", (int)BridaliaMessageFolderType.Favorite, (int)BridaliaMessageFolderType.Favorite));
            this.Nodes.Add(new BridaliaTreeNode(0, 0, (long)BridaliaMessageFolderType.AllEmailMessages, "All Messages", (int)BridaliaMessageFolderType.AllEmailMessages, (int)BridaliaMessageFolderType.AllEmailMessages));
            this.Nodes.Add(new BridaliaTreeNode(0, 0, (long)BridaliaMessageFolderType.AllUnRead, "Unread", (int)BridaliaMessageFolderType.AllUnRead, (int)BridaliaMessageFolderType.AllUnRead));
            this.ExpandAll();
            // Every node is counted here, each with its own queries. Views and filters load their
            // full message lists.
            foreach (BridaliaTreeNode node in this.allNodes(this.Nodes))
            {
                this.countMessages(node);
                // All three keys are compared because the three views share ids 0 and differ only
                // in type.
                if (previous != null && node.MailBoxID == previous.MailBoxID && node.MailBoxFolderId == previous.MailBoxFolderId && node.MailBoxFolderType == previous.MailBoxFolderType)
                {
                    toSelect = node;
                }
            }
            // Setting SelectedNode after this raises OnAfterSelect and so reloads the message
            // list. Nodes[0] exists even with no mailboxes, as the three views are always added.
            this.EndUpdate();
            // As a Windows tree view does, the first node is selected when nothing else is, so
            // the main window always has a selected folder.
            this.SelectedNode = toSelect ?? (BridaliaTreeNode)this.Nodes[0];
        }

        /// <summary>
        /// Raises the static OnSelectedNodeChanged with the given folder, as a click on its node does.
        /// </summary>
        public void FireSelectedNodeEvent(BridaliaTreeNodeArgs args)
        {
            OnSelectedNodeChanged?.Invoke(this, args);
        }

        /// <summary>
        /// Counts the messages of every node again (it may be called from a worker thread) and
        /// raises OnTreeNodeRefreshData for the selected node.
        /// </summary>
        public void RefreshNodesData()
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)this.RefreshNodesData);
                return;
            }
            foreach (BridaliaTreeNode node in this.allNodes(this.Nodes))
            {
                this.countMessages(node);
            }
            // The counts are drawn by OnDrawNode, not stored in the node text, so they show only
            // after a repaint.
            this.Invalidate();
            BridaliaTreeNode selected = this.SelectedNode as BridaliaTreeNode;
            if (selected != null)
            {
                // Only the selected node is reported; the others are just redrawn.
                this.OnTreeNodeRefreshData?.Invoke(this, createArgs(selected));
            }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            // Base first, so AfterSelect handlers run before OnSelectedNodeChanged.
            base.OnAfterSelect(e);
            BridaliaTreeNode node = e.Node as BridaliaTreeNode;
            if (node != null)
            {
                this.FireSelectedNodeEvent(createArgs(node));
            }
        }

        /// <summary>
        /// Draws the folder name, in bold with the unread count when it has unread messages, and
        /// the total count after it.
        /// </summary>
        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            BridaliaTreeNode node = e.Node as BridaliaTreeNode;
            // Nodes of another type, and nodes with empty bounds, are drawn the default way.
            if (node == null || e.Bounds.IsEmpty)
            {
                e.DrawDefault = true;
                base.OnDrawNode(e);
                return;
            }
            bool selected = (e.State & TreeNodeStates.Selected) != 0;
            Font font = node.UnReadMessages > 0 ? this.unreadFont : this.Font;
            Color foreColor = selected ? SystemColors.HighlightText : this.ForeColor;
            string counts = string.Empty;
            // For example, 3 unread of 12 draws "Inbox (3) [12]", while a node with no messages
            // shows just its name.
            if (node.UnReadMessages > 0)
            {
                counts += " (" + node.UnReadMessages + ")";
            }
            if (node.TotalMessages > 0)
            {
                counts += " [" + node.TotalMessages + "]";
            }
            Size nameSize = TextRenderer.MeasureText(e.Graphics, node.Text, font);
            Size countSize = TextRenderer.MeasureText(e.Graphics, counts, font);
            // The highlight spans only the name and the counts, not the full row.
            Rectangle bounds = new Rectangle(e.Bounds.X, e.Bounds.Y, nameSize.Width + countSize.Width, e.Bounds.Height);
            if (selected)
            {
                e.Graphics.FillRectangle(SystemBrushes.Highlight, bounds);
            }
            TextRenderer.DrawText(e.Graphics, node.Text, font, new Point(bounds.X, bounds.Y + (bounds.Height - nameSize.Height) / 2), foreColor);
            // Counts are blue, except on the highlight, where they take the highlight text colour.
            TextRenderer.DrawText(e.Graphics, counts, font, new Point(bounds.X + nameSize.Width, bounds.Y + (bounds.Height - countSize.Height) / 2), selected ? foreColor : Color.RoyalBlue);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The image list and the bold font belong to this tree.
                this.imageListFolders.Dispose();
                this.unreadFont.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Helpers

        private void addChildFolders(BridaliaTreeNode parent, List<Model.DboMailBoxFolder> folders)
        {
            // A folder listed as its own parent is skipped, as it would otherwise recurse forever.
            // Ordinary folders come before filter folders, then by PositionIndex, then by type.
            var children = folders.Where(f => f.ParentFolderId == parent.MailBoxFolderId && f.MailBoxFolderId != parent.MailBoxFolderId)
                                  .OrderBy(f => f.FolderType == (long)BridaliaMessageFolderType.Filter ? 1 : 0)
                                  .ThenBy(f => f.PositionIndex)
                                  .ThenBy(f => f.FolderType);
            foreach (Model.DboMailBoxFolder folder in children)
            {
                // A folder without a type is treated as an Inbox.
                long folderType = folder.FolderType ?? (long)BridaliaMessageFolderType.Inbox;
                // Types outside 0 to 9 take image 0, so no folder type can pick the IDP image.
                int image = (folderType >= 0 && folderType < IDP_MAILBOX_IMAGE_INDEX) ? (int)folderType : 0;
                BridaliaTreeNode node = new BridaliaTreeNode(parent.MailBoxID, folder.MailBoxFolderId, folderType, folder.DisplayName, image, image);
                parent.Nodes.Add(node);
                this.addChildFolders(node, folders);
            }
        }

        private IEnumerable<BridaliaTreeNode> allNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                // Other nodes are skipped, but their children are still walked.
                if (node is BridaliaTreeNode)
                {
                    yield return (BridaliaTreeNode)node;
                }
                foreach (BridaliaTreeNode child in this.allNodes(node.Nodes))
                {
                    yield return child;
                }
            }
        }

        private void countMessages(BridaliaTreeNode node)
        {
            List<BridaliaEmailMessageBase> messages;
            switch (node.MailBoxFolderType)
            {
                case BridaliaMessageFolderType.Favorite:
                case BridaliaMessageFolderType.AllEmailMessages:
                case BridaliaMessageFolderType.AllUnRead:
                case BridaliaMessageFolderType.Filter:
                    // Views and filter folders have no count query, so their messages are loaded
                    // and counted.
                    messages = BridaliaMailsListViewControl.GetFolderMessages(node.MailBoxFolderType, node.MailBoxFolderId);
                    break;
                default:
                    using (IMailsDbMagament gateway = new MailMessagesGateway(CommonHelper.GetLoggerInstance))
                    {
                        // Mailbox folders, Root included, are counted by the database.
                        node.TotalMessages = gateway.GetTotalNumberOfMessages(node.MailBoxFolderId);
                        node.UnReadMessages = gateway.GetTotalNumberOfUnReadMessage(node.MailBoxFolderId);
                    }
                    return;
            }
            // A null list counts as zero.
            node.TotalMessages = messages != null ? messages.Count : 0;
            node.UnReadMessages = messages != null ? messages.Count(m => !m.IsRead) : 0;
        }

        private static BridaliaTreeNodeArgs createArgs(BridaliaTreeNode node)
        {
            return new BridaliaTreeNodeArgs()
            {
                MailBoxID = node.MailBoxID,
                MailBoxFolderId = node.MailBoxFolderId,
                Folder = node.MailBoxFolderType,
                Node = node
            };
        }

        #endregion
    }
}
