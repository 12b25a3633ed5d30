/*
 * Shows one attachment of a stored e-mail as a clickable file name with its size and a small menu
 * button offering Open, Save as and Remove. The e-mail is reloaded with MimeKit from
 * MessageFilePath each time Open or Save as runs. The MIME parts whose file name equals the shown
 * link text are written to the attachment temp folder, and the last path written is returned. Open
 * hands that temp file to the shell. Save as copies its bytes to the place the user picks. Remove
 * only raises OnRemoved, leaving the owner to take the control away.
 */
using FalconMegaSolutions.Logger;
using RentaDor.Helper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace RentaDor.RentaVel.Attachment
{
    public class AttachmentControl : UserControl
    {
        #region Private variable

        /// <summary>
        /// Owns the context menu strip, which is created with this container, so Dispose frees the
        /// menu along with it.
        /// </summary>
        private IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.Button buttonContextMenu;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        /// <summary>
        /// Its Text is both the name shown to the user and the key used to find the matching MIME
        /// parts.
        /// </summary>
        private System.Windows.Forms.LinkLabel linkLabelAttachmentFile;
        private System.Windows.Forms.Label labelSize;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;

        #endregion

        #region Event

        /// <summary>
        /// Raised with this control as sender; the control never removes itself, so a subscriber
        /// must do it.
        /// </summary>
        public event EventHandler OnRemoved;

        #endregion

        #region Initialisaion

        public AttachmentControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null size blanks the size label so the designer placeholder "(S)" is not shown; a
        /// value such as 2048 is shown as "(" + ConvertToDataSizeString(2048) + ")".
        /// </summary>
        public AttachmentControl(string messageFileRelativePathWithName, long? fileSize, string fileName) : this()
        {
            linkLabelAttachmentFile.Text = fileName;
            MessageFilePath = messageFileRelativePathWithName;
            if (fileSize != null)
            {
                this.labelSize.Text = string.Format("({0})", CommonHelper.ConvertToDataSizeString(fileSize.Value));
            }
            else
            {
                this.labelSize.Text = string.Empty;
            }
        }

        /// <summary>
        /// The size label is not set here and keeps its designer text.
        /// </summary>
        public AttachmentControl(string messageFileRelativePathWithName, string fileName, bool isAlreadySaveInAttachmentFoler) : this()
        {
            linkLabelAttachmentFile.Text = fileName;
            MessageFilePath = messageFileRelativePathWithName;
            IsSavedInAttachmentFolder = isAlreadySaveInAttachmentFoler;
        }

        #endregion

        #region Event function

        private void labelFileName_Click(object sender, EventArgs e)
        {
            openFile();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFile();
        }

        /// <summary>
        /// Runs two passes over the message's body parts: first image parts whose FileName equals
        /// fileName, then any MimePart whose Content-Disposition file name equals it. Each match is
        /// decoded into the temp folder through File.Create, which overwrites, so a part found by
        /// both passes lands on the same path twice. Returns the last path written, or an empty
        /// string when nothing matched. Errors are shown as a message box rather than thrown, and
        /// any path assigned before the failure is still returned.
        /// </summary>
        private string saveEmlFileAttachmentInTempFolder(string fileName)
        {
            string fileFullPathName = string.Empty;
            try
            {
                var message = MimeKit.MimeMessage.Load(MailMessageHelper.GetFullPathFromRelativePath(MessageFilePath));
                var attachments = message?.BodyParts?.OfType<MimeKit.MimePart>().Where(x => x.ContentType.IsMimeType("image", "*") && x.FileName == fileName).ToList();
                if (attachments != null)
                {
                    foreach (MimeKit.MimePart attachment in attachments)
                    {
                        if (attachment != null)
                        {
                            if (attachment != null)
                            {
                                // Since the filter required FileName == fileName, the fallbacks
                                // only apply when the requested name is itself empty.
                                string finalFileName = string.IsNullOrEmpty(attachment.FileName) ? attachment.ContentDisposition?.FileName ?? "noname" : attachment.FileName;

                                fileFullPathName = getAttachmentTempFilePath(finalFileName, "noname");
                                using (var stream = File.Create(fileFullPathName))
                                {
                                    attachment.Content.DecodeTo(stream);
                                }
                            }
                        }

                    }
                }

                // Parts without a Content-Disposition or without a file name there are excluded
                // before the comparison.
                var namedParts = message?.BodyParts?.Where(x => x.ContentDisposition != null && x.ContentDisposition.FileName != null && x.ContentDisposition?.FileName == fileName);
                if (namedParts != null)
                {
                    foreach (MimeKit.MimeEntity entity in namedParts)
                    {
                        if (entity != null)
                        {
                            MimeKit.MimePart file = entity as MimeKit.MimePart;
                            if (file != null)
                            {
                                string finalFileName = file.ContentDisposition?.FileName ?? "unknown";
                                fileFullPathName = getAttachmentTempFilePath(finalFileName, "unknown");
                                using (var stream = File.Create(fileFullPathName))
                                {
                                    file.Content.DecodeTo(stream);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            return fileFullPathName;
        }

        /// <summary>
        /// Path.GetFileName drops any directory part, so "..\sub\photo.png" becomes "photo.png". A
        /// name that is empty or made only of dots and spaces, such as "..", is replaced by
        /// fallbackName. The result is joined to the temp folder with a backslash.
        /// </summary>
        private static string getAttachmentTempFilePath(string fileName, string fallbackName)
        {
            string name = Path.GetFileName(fileName);
            if (string.IsNullOrEmpty(name) || name.Trim('.', ' ').Length == 0)
            {
                name = fallbackName;
            }
            return AttachmentFileHelper.GetAttachmentTempFolderPath + @"\" + name;
        }

        private void openFile()
        {
            try
            {
                // When the path is empty nothing is opened and no message is shown.
                string filePath = this.saveEmlFileAttachmentInTempFolder(linkLabelAttachmentFile.Text);

                if (!string.IsNullOrEmpty(filePath))
                {
                    // UseShellExecute lets the file's associated program open it; disposing the
                    // Process frees only this handle, not the started program.
                    using (Process process = new Process())
                    {
                        process.StartInfo.FileName = filePath;
                        process.StartInfo.UseShellExecute = true;
                        process.Start();
                    }
                }
            }
            catch (FileNotFoundException fnex)
            {
                MessageBox.Show(this, fnex.Message, "File Not Found", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch
            {
                MessageBox.Show(this, "Unable to open this file. Save file on disk or try again", "Unknow File Type", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void buttonContextMenu_Click(object sender, EventArgs e)
        {
            // Anchors the menu's top-left corner at the button's bottom-left, so it drops down
            // beneath the button.
            this.contextMenuStrip1.Show(this.buttonContextMenu, new System.Drawing.Point(0, this.buttonContextMenu.Height));
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog starts with the shown attachment name; nothing is extracted unless the
            // user confirms with OK.
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            saveFileDialog1.FileName = linkLabelAttachmentFile.Text;
            saveFileDialog1.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The attachment is first written to the temp folder; that copy is then read back
                // in full and written to the chosen file.
                string finalFilePath = this.saveEmlFileAttachmentInTempFolder(linkLabelAttachmentFile.Text);

                if (!string.IsNullOrEmpty(finalFilePath))
                {
                    using (FileStream fs = new FileStream(finalFilePath, FileMode.Open, FileAccess.Read))
                    {
                        long numBytes = fs.Length;
                        byte[] fileByteData = new byte[numBytes];
                        fs.Read(fileByteData, 0, (int)numBytes);
                        // FileMode.Create replaces an existing file at the chosen path, and
                        // FileShare.None blocks other access while writing.
                        using (BinaryWriter binaryWriter = new BinaryWriter(new FileStream(saveFileDialog1.FileName, FileMode.Create, FileAccess.Write, FileShare.None)))
                        {
                            binaryWriter.Write(fileByteData);
                            binaryWriter.Close();
                        }
                    }
                }
            }
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.OnRemoved?.Invoke(this, e);
        }

        #endregion

        #region Variable

        /// <summary>
        /// Stored as given and resolved to a full path by MailMessageHelper only when the message
        /// is loaded.
        /// </summary>
        public string MessageFilePath { get; private set; }

        /// <summary>
        /// Reads the link text, so it matches the name used for the MIME lookup.
        /// </summary>
        public string FileName
        {
            get
            {
                return this.linkLabelAttachmentFile.Text;
            }
        }

        public bool IsSavedInAttachmentFolder { get; set; }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AttachmentControl));
            this.buttonContextMenu = new System.Windows.Forms.Button();
            this.linkLabelAttachmentFile = new System.Windows.Forms.LinkLabel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelSize = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.contextMenuStrip1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonContextMenu
            // 
            this.buttonContextMenu.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonContextMenu.BackgroundImage")));
            this.buttonContextMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonContextMenu.ContextMenuStrip = this.contextMenuStrip1;
            this.buttonContextMenu.FlatAppearance.BorderSize = 0;
            this.buttonContextMenu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonContextMenu.Location = new System.Drawing.Point(79, 0);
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
            this.linkLabelAttachmentFile.Location = new System.Drawing.Point(1, 2);
            this.linkLabelAttachmentFile.Margin = new System.Windows.Forms.Padding(1, 2, 1, 0);
            this.linkLabelAttachmentFile.Name = "linkLabelAttachmentFile";
            this.linkLabelAttachmentFile.Size = new System.Drawing.Size(57, 13);
            this.linkLabelAttachmentFile.TabIndex = 2;
            this.linkLabelAttachmentFile.TabStop = true;
            this.linkLabelAttachmentFile.Text = "[FileName]";
            this.linkLabelAttachmentFile.Click += new System.EventHandler(this.labelFileName_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.removeToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(118, 70);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.saveAsToolStripMenuItem.Text = "Save as";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            this.removeToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.removeToolStripMenuItem.Text = "Remove";
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // labelSize
            // 
            this.labelSize.AutoSize = true;
            this.labelSize.ContextMenuStrip = this.contextMenuStrip1;
            this.labelSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSize.Location = new System.Drawing.Point(59, 2);
            this.labelSize.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.labelSize.Name = "labelSize";
            this.labelSize.Size = new System.Drawing.Size(20, 16);
            this.labelSize.TabIndex = 3;
            this.labelSize.Text = "(S)";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.linkLabelAttachmentFile);
            this.flowLayoutPanel1.Controls.Add(this.labelSize);
            this.flowLayoutPanel1.Controls.Add(this.buttonContextMenu);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(95, 20);
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // AttachmentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(0, 20);
            this.MinimumSize = new System.Drawing.Size(95, 20);
            this.Name = "AttachmentControl";
            this.Size = new System.Drawing.Size(95, 20);
            this.contextMenuStrip1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
