/*
 * Shows an attachment of a message being drafted, which is still an ordinary file on disk. Its
 * size is read from that file when the control is built. Clicking the name or choosing Open passes
 * FilePath straight to the shell, and Remove raises OnRemoved for the owner to act on. Unlike
 * AttachmentControl, nothing is extracted or copied first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace RentaDor.RentaVel.Attachment
{
    public class DraftAttachmentControl : UserControl
    {
        #region Private variable

        private IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelAttachment;
        private System.Windows.Forms.Button buttonContextMenu;
        private System.Windows.Forms.LinkLabel linkLabelAttachmentFile;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOpen;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRemove;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelFileNameAndSize;
        private System.Windows.Forms.Label labelFileSize;

        #endregion

        #region Variable

        /// <summary>
        /// Raised with this control as sender; the owner is expected to detach the control and drop
        /// the file from the draft.
        /// </summary>
        public event EventHandler OnRemoved;

        #endregion

        #region Initialisaion

        public DraftAttachmentControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// FileInfo.Length throws FileNotFoundException when the file does not exist, so a missing
        /// file fails construction here. The size is read only once, so later changes to the file
        /// or to FilePath leave the label as it was.
        /// </summary>
        public DraftAttachmentControl(string filePathWithName, string fileName) : this()
        {
            linkLabelAttachmentFile.Text = fileName;
            FilePath = filePathWithName;

            FileInfo fileInfo = new FileInfo(filePathWithName);
            labelFileSize.Text = string.Format("({0})", CommonHelper.ConvertToDataSizeString(fileInfo.Length));
            fileInfo = null;

            // Hovering over the menu button opens the same menu a click would.
            this.buttonContextMenu.MouseHover += new EventHandler((s, e) => { this.buttonContextMenu_Click(this, EventArgs.Empty); });
        }

        #endregion

        #region Button event

        private void buttonContextMenu_Click(object sender, EventArgs e)
        {
            this.contextMenuStrip1.Show(this.buttonContextMenu, new System.Drawing.Point(0, this.buttonContextMenu.Height));
        }
        #endregion

        #region Variable

        /// <summary>
        /// Setting this later changes what Open launches but not the displayed name or size.
        /// </summary>
        public string FilePath { get; set; }

        #endregion

        #region File function

        private void linkLabelAttachmentFile_Click(object sender, EventArgs e)
        {
            openFile();
        }

        private void toolStripMenuItemOpen_Click(object sender, EventArgs e)
        {
            openFile();
        }

        private void toolStripMenuItemRemove_Click(object sender, EventArgs e)
        {
            this.OnRemoved?.Invoke(this, e);
        }

        /// <summary>
        /// The shell opens the original file in place with its associated program, so edits made
        /// there affect the file that will be attached.
        /// </summary>
        private void openFile()
        {
            try
            {
                using (System.Diagnostics.Process process = new System.Diagnostics.Process())
                {
                    process.StartInfo.FileName = FilePath;
                    process.StartInfo.UseShellExecute = true;
                    process.Start();
                }
            }
            catch (System.IO.FileNotFoundException fnex)
            {
                MessageBox.Show(this, fnex.Message, "File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch
            {
                MessageBox.Show(this, "Unable to open this file. Save file on disk or try again", "Unknow File Type", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Designer code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DraftAttachmentControl));
            this.tableLayoutPanelAttachment = new System.Windows.Forms.TableLayoutPanel();
            this.buttonContextMenu = new System.Windows.Forms.Button();
            this.linkLabelAttachmentFile = new System.Windows.Forms.LinkLabel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanelFileNameAndSize = new System.Windows.Forms.TableLayoutPanel();
            this.labelFileSize = new System.Windows.Forms.Label();
            this.tableLayoutPanelAttachment.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tableLayoutPanelFileNameAndSize.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelAttachment
            // 
            this.tableLayoutPanelAttachment.AutoSize = true;
            this.tableLayoutPanelAttachment.ColumnCount = 3;
            this.tableLayoutPanelAttachment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanelAttachment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelAttachment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tableLayoutPanelAttachment.Controls.Add(this.buttonContextMenu, 2, 0);
            this.tableLayoutPanelAttachment.Controls.Add(this.tableLayoutPanelFileNameAndSize, 1, 0);
            this.tableLayoutPanelAttachment.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelAttachment.Name = "tableLayoutPanelAttachment";
            this.tableLayoutPanelAttachment.RowCount = 1;
            this.tableLayoutPanelAttachment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelAttachment.Size = new System.Drawing.Size(116, 20);
            this.tableLayoutPanelAttachment.TabIndex = 1;
            // 
            // buttonContextMenu
            // 
            this.buttonContextMenu.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonContextMenu.BackgroundImage")));
            this.buttonContextMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonContextMenu.FlatAppearance.BorderSize = 0;
            this.buttonContextMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonContextMenu.Location = new System.Drawing.Point(95, 0);
            this.buttonContextMenu.Margin = new System.Windows.Forms.Padding(0);
            this.buttonContextMenu.Name = "buttonContextMenu";
            this.buttonContextMenu.Size = new System.Drawing.Size(14, 18);
            this.buttonContextMenu.TabIndex = 1;
            this.buttonContextMenu.UseVisualStyleBackColor = true;
            this.buttonContextMenu.Click += new System.EventHandler(this.buttonContextMenu_Click);
            // 
            // linkLabelAttachmentFile
            // 
            this.linkLabelAttachmentFile.AutoSize = true;
            this.linkLabelAttachmentFile.ContextMenuStrip = this.contextMenuStrip1;
            this.linkLabelAttachmentFile.Location = new System.Drawing.Point(3, 2);
            this.linkLabelAttachmentFile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.linkLabelAttachmentFile.Name = "linkLabelAttachmentFile";
            this.linkLabelAttachmentFile.Size = new System.Drawing.Size(57, 13);
            this.linkLabelAttachmentFile.TabIndex = 2;
            this.linkLabelAttachmentFile.TabStop = true;
            this.linkLabelAttachmentFile.Text = "[FileName]";
            this.linkLabelAttachmentFile.Click += new System.EventHandler(this.linkLabelAttachmentFile_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemOpen,
            this.toolStripMenuItemRemove});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(118, 48);
            // 
            // toolStripMenuItemOpen
            // 
            this.toolStripMenuItemOpen.Name = "toolStripMenuItemOpen";
            this.toolStripMenuItemOpen.Size = new System.Drawing.Size(117, 22);
            this.toolStripMenuItemOpen.Text = "Open";
            this.toolStripMenuItemOpen.Click += new System.EventHandler(this.toolStripMenuItemOpen_Click);
            // 
            // toolStripMenuItemRemove
            // 
            this.toolStripMenuItemRemove.Name = "toolStripMenuItemRemove";
            this.toolStripMenuItemRemove.Size = new System.Drawing.Size(117, 22);
            this.toolStripMenuItemRemove.Text = "Remove";
            this.toolStripMenuItemRemove.Click += new System.EventHandler(this.toolStripMenuItemRemove_Click);
            // 
            // tableLayoutPanelFileNameAndSize
            // 
            this.tableLayoutPanelFileNameAndSize.AutoSize = true;
            this.tableLayoutPanelFileNameAndSize.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanelFileNameAndSize.ColumnCount = 2;
            this.tableLayoutPanelFileNameAndSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelFileNameAndSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelFileNameAndSize.ContextMenuStrip = this.contextMenuStrip1;
            this.tableLayoutPanelFileNameAndSize.Controls.Add(this.linkLabelAttachmentFile, 0, 0);
            this.tableLayoutPanelFileNameAndSize.Controls.Add(this.labelFileSize, 1, 0);
            this.tableLayoutPanelFileNameAndSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelFileNameAndSize.Location = new System.Drawing.Point(1, 0);
            this.tableLayoutPanelFileNameAndSize.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelFileNameAndSize.Name = "tableLayoutPanelFileNameAndSize";
            this.tableLayoutPanelFileNameAndSize.RowCount = 1;
            this.tableLayoutPanelFileNameAndSize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelFileNameAndSize.Size = new System.Drawing.Size(94, 20);
            this.tableLayoutPanelFileNameAndSize.TabIndex = 2;
            // 
            // labelFileSize
            // 
            this.labelFileSize.AutoSize = true;
            this.labelFileSize.Location = new System.Drawing.Point(63, 3);
            this.labelFileSize.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.labelFileSize.Name = "labelFileSize";
            this.labelFileSize.Size = new System.Drawing.Size(31, 13);
            this.labelFileSize.TabIndex = 3;
            this.labelFileSize.Text = "(size)";
            // 
            // DraftAttachmentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.tableLayoutPanelAttachment);
            this.Name = "DraftAttachmentControl";
            this.Size = new System.Drawing.Size(119, 23);
            this.tableLayoutPanelAttachment.ResumeLayout(false);
            this.tableLayoutPanelAttachment.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tableLayoutPanelFileNameAndSize.ResumeLayout(false);
            this.tableLayoutPanelFileNameAndSize.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
