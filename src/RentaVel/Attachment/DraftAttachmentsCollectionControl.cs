/*
 * Collects the files attached to a draft and shows their count and total size beside a Browse
 * button. Files come from the multi-select dialog or from a drag-drop onto the control or its
 * panels. A file whose extension is in the archive list is added as it is; any other file is first
 * zipped by ZipHelper into the attachment compress folder, and the zip is added instead. Every add
 * or remove refreshes the labels and raises OnAttachmentCollectionChanged. The flow panel's
 * Controls collection is the only storage, so AttachmentsSize and Attachments are recomputed from
 * it on each read.
 */
using BridaliaSevenZip;
using RentaDor.Helper;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace RentaDor.RentaVel.Attachment
{
    public partial class DraftAttachmentsCollectionControl : UserControl
    {
        #region CustomEvents
        /// <summary>
        /// Raised with EventArgs.Empty after every successful add and after every removal; it is
        /// not raised by ClearAttachments or when an add fails.
        /// </summary>
        public event EventHandler OnAttachmentCollectionChanged;
        #endregion

        #region Variables
        /// <summary>
        /// Null means no limit, so the size box never turns red. The value is compared directly
        /// with the byte total from AttachmentsSize, so it is a number of bytes.
        /// </summary>
        private double? overSizeLimit;

        #endregion

        public DraftAttachmentsCollectionControl()
        {
            InitializeComponent();

            #region Drop
            // Drop is enabled and handled on all three surfaces because drag events go to the
            // control under the cursor, and the child panels cover most of this control.
            AllowDrop = true;
            flowLayoutPanelAttachments.AllowDrop = true;
            tableLayoutPanel.AllowDrop = true;

            #region Add handlers
            DragDrop += new DragEventHandler(draftAttachmentsCollectionControl_DragDrop);
            DragEnter += new DragEventHandler(DraftAttachmentsCollectionControl_DragEnter);
            flowLayoutPanelAttachments.DragDrop += new DragEventHandler(draftAttachmentsCollectionControl_DragDrop);
            flowLayoutPanelAttachments.DragEnter += new DragEventHandler(DraftAttachmentsCollectionControl_DragEnter);
            tableLayoutPanel.DragDrop += new DragEventHandler(draftAttachmentsCollectionControl_DragDrop);
            tableLayoutPanel.DragEnter += new DragEventHandler(DraftAttachmentsCollectionControl_DragEnter);
            #endregion
            #endregion
        }

        /// <summary>
        /// The loop walks a ToList snapshot because disposing a child detaches it from the panel
        /// during enumeration. The label refresh afterwards resets them to "Count: 0".
        /// </summary>
        public void ClearAttachments()
        {
            // The removed controls are disposed, which releases their handles and menus.
            foreach (Control control in flowLayoutPanelAttachments.Controls.OfType<Control>().ToList())
            {
                control.Dispose();
            }
            flowLayoutPanelAttachments.Controls.Clear();
            updateAttachmentLables();
        }

        /// <summary>
        /// If creating or adding the control throws, the error is logged and shown in a message box
        /// naming the file, and the change event is not raised. Callers in the loops below
        /// therefore continue with their next file.
        /// </summary>
        public void AddAttachment(string filePath, string fileName)
        {
            try
            {
                DraftAttachmentControl attachmentControl = new DraftAttachmentControl(filePath, fileName);
                attachmentControl.OnRemoved += attachmentControl_OnRemoved;
                // A zero margin packs the items edge to edge in the flow panel.
                attachmentControl.Margin = new Padding(0);
                flowLayoutPanelAttachments.Controls.Add(attachmentControl);
                updateAttachmentLables();

                // raise event
                OnAttachmentCollectionChanged?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                CommonHelper.GetLoggerInstance.LogError("Add attachment", ex);
                MessageBox.Show(this, string.Format("Failed to attach file: {0}{1}{2}", fileName, Environment.NewLine, ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The cast throws for a sender of any other type. The change event fires even when sender
        /// is null and nothing was removed.
        /// </summary>
        void attachmentControl_OnRemoved(object sender, EventArgs e)
        {
            DraftAttachmentControl attachmentControl = (DraftAttachmentControl)sender;
            if (attachmentControl != null)
            {
                flowLayoutPanelAttachments.Controls.Remove(attachmentControl);
                // Disposed once its own menu click has finished.
                this.BeginInvoke((MethodInvoker)attachmentControl.Dispose);
                updateAttachmentLables();
            }
            // raise event
            OnAttachmentCollectionChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The count covers every child of the panel. The size comes from re-reading every file.
        /// For example, with a limit of 1,000,000 and files of 600,000 and 500,000 bytes, the total
        /// of 1,100,000 turns the box red. A total exactly equal to the limit keeps the normal
        /// colour.
        /// </summary>
        private void updateAttachmentLables()
        {
            double totalSize = AttachmentsSize;
            labelAttachmentCount.Text = "Count: " + flowLayoutPanelAttachments.Controls.Count;
            labelAttachmentsSize.Text = "Size: " + CommonHelper.ConvertToDataSizeString(totalSize);

            if (overSizeLimit.HasValue && totalSize > overSizeLimit.GetValueOrDefault() && overSizeLimit.HasValue)
            {
                tableLayoutPanelAttachmentAttributes.BackColor = Color.Red;
            }
            else
            {
                tableLayoutPanelAttachmentAttributes.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// Each chosen file is either added directly or zipped first. If CreateZip returns null or
        /// empty, that file is skipped without a message. An exception outside AddAttachment stops
        /// the remaining files and is logged and shown.
        /// </summary>
        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                // Bring up explorer for user to choose a file to attach
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Multiselect = true;
                // RestoreDirectory makes the dialog put the process's current directory back after
                // it closes.
                dialog.RestoreDirectory = true;

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string[] fullNames = dialog.FileNames;
                    string[] shortNames = dialog.SafeFileNames;

                    // Loop through each file and attach it
                    int i = 0;
                    foreach (string path in fullNames)
                    {
                        FileInfo fileInfo = new FileInfo(path);
                        if (fileInfo != null)
                        {
                            // The Where keeps all 13 entries when the list contains the file's
                            // extension, and none otherwise. For example, "data.7z" gives 13 and
                            // is added unzipped, while "report.docx" gives 0 and is zipped. The
                            // match is exact and case-sensitive. For "a.tar.gz",
                            // FileInfo.Extension is ".gz".
                            var isZipFile = listOfZipFileExtesions.Where(ext => listOfZipFileExtesions.Contains(fileInfo.Extension));
                            if (isZipFile == null || isZipFile.Count() == 0)
                            {
                                string zipPath = ZipHelper.CreateZip(fileInfo.FullName, AttachmentFileHelper.GetAttachmentCompressFolderPath);
                                if(!string.IsNullOrEmpty(zipPath))
                                {
                                    FileInfo compressedFileInfo = new FileInfo(zipPath);
                                    AddAttachment(compressedFileInfo.FullName, compressedFileInfo.Name);
                                }
                            }
                            else
                            {
                                AddAttachment(fileInfo.FullName, fileInfo.Name);
                            }
                        }
                        i++;
                    }
                }
            }
            catch (Exception ex)
            {
                CommonHelper.GetLoggerInstance.LogError("Add attachment", ex);
                MessageBox.Show(this, "Fail to attach file: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only file-drop data is accepted. DragDropEffects.All lets the source choose any
        /// operation, and anything else shows the no-drop cursor.
        /// </summary>
        private void DraftAttachmentsCollectionControl_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.All;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Shared by all three drop surfaces. Entries whose path has no extension are skipped,
        /// which drops extensionless files and folders without a dot in their name.
        /// </summary>
        private void draftAttachmentsCollectionControl_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            foreach (string file in files)
            {
                if (Path.GetExtension(file).Length > 0)
                {
                    FileInfo fileInfo = new FileInfo(file);
                    if (fileInfo != null)
                    {
                        // Same archive test as in buttonBrowse_Click: a non-empty result means the
                        // extension is in the list.
                        var isZipFile = listOfZipFileExtesions.Where(ext => listOfZipFileExtesions.Contains(fileInfo.Extension));
                        if (isZipFile == null || isZipFile.Count() == 0)
                        {
                            string zipPath = ZipHelper.CreateZip(fileInfo.FullName, AttachmentFileHelper.GetAttachmentCompressFolderPath);
                            if (!string.IsNullOrEmpty(zipPath))
                            {
                                FileInfo compressedFileInfo = new FileInfo(zipPath);
                                AddAttachment(compressedFileInfo.FullName, compressedFileInfo.Name);
                            }
                        }
                        else
                        {
                            AddAttachment(fileInfo.FullName, fileInfo.Name);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sums the byte length of each attachment's file by reading the whole file. A child that
        /// fails the cast, or a file that cannot be read, is logged and adds 0. For example, files
        /// of 10,240 and 2,048 bytes give 12,288.
        /// </summary>
        public int AttachmentsSize
        {
            get
            {
                int totalSize = 0;
                foreach (Control control in flowLayoutPanelAttachments.Controls)
                {
                    try
                    {
                        DraftAttachmentControl attachmentControl = (DraftAttachmentControl)control;
                        if (attachmentControl != null)
                        {
                            byte[] bytes = File.ReadAllBytes(attachmentControl.FilePath);
                            totalSize += bytes.Length;
                        }
                    }
                    catch (Exception ex)
                    {
                        CommonHelper.GetLoggerInstance.LogError("DraftAttachmentsCollectionControl.AttachmentsSize", ex);
                    }
                }
                return totalSize;
            }
        }

        /// <summary>
        /// Builds a new list on every read, in panel order, holding the live controls themselves. A
        /// child of another type throws on the cast, is logged, and is left out.
        /// </summary>
        public List<DraftAttachmentControl> Attachments
        {
            get
            {
                List<DraftAttachmentControl> attachmentControls = new List<DraftAttachmentControl>();
                foreach (Control control in flowLayoutPanelAttachments.Controls)
                {
                    try
                    {
                        DraftAttachmentControl attachmentControl = (DraftAttachmentControl)control;
                        if (attachmentControl != null)
                        {
                            attachmentControls.Add(attachmentControl);
                        }
                    }
                    catch (Exception ex)
                    {
                        CommonHelper.GetLoggerInstance.LogError("DraftAttachmentsCollectionControl.GetAttachments", ex);
                    }
                }
                return attachmentControls;
            }
        }

        /// <summary>
        /// Only stores the limit. The colour changes at the next label refresh, which happens on
        /// the next add, remove or clear.
        /// </summary>
        public void ShowOverSizeWarning(double overSizeLimit)
        {
            this.overSizeLimit = overSizeLimit;
        }

        /// <summary>
        /// Returns a new list on every read. Entries start with a dot so they compare against
        /// FileInfo.Extension and match the archive formats that are added without zipping.
        /// </summary>
        private List<string> listOfZipFileExtesions
        {
            get
            {
                return new List<string>() {
                ".zip",
                ".zipx",
                ".war",
                ".rar",
                ".pak",
                ".7z",
                ".s7z",".tar",".gz",".gzip",".xz",".wim",".bz2"
            };
            }
        }
    }
}
