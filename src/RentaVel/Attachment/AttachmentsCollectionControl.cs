/*
 * Keeps a flowing list of AttachmentControl items, each built from a path, an optional size and a
 * display name. Callers add items, check whether a name is already listed, clear the list, or read
 * every name as one string. The panel's Controls collection is the only record of the attachments.
 * When an item raises OnRemoved, it is taken out of that collection and disposed after its own
 * event has finished.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RentaDor.RentaVel.Attachment
{
    public partial class AttachmentsCollectionControl : UserControl
    {
        public AttachmentsCollectionControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The loop walks a ToList snapshot because disposing a child detaches it from the panel,
        /// which would change the collection while it is being enumerated.
        /// </summary>
        public void ClearAttachments()
        {
            // The removed controls are disposed, which releases their handles and menus.
            foreach (Control control in flowLayoutPanelAttachments.Controls.OfType<Control>().ToList())
            {
                control.Dispose();
            }
            flowLayoutPanelAttachments.Controls.Clear();
        }

        public void AddAttachment(string filePath, long? fileSize, string fileName)
        {
            AttachmentControl attachmentControl = new AttachmentControl(filePath, fileSize, fileName);
            attachmentControl.OnRemoved += AttachmentControl_OnRemoved;
            flowLayoutPanelAttachments.Controls.Add(attachmentControl);
        }

        /// <summary>
        /// Compares FileName with ==, so the match is ordinal and case-sensitive, and the loop
        /// stops at the first hit. Children that are not AttachmentControl are ignored, and an
        /// empty panel gives false.
        /// </summary>
        public bool IsAttachmentAlreadyExist(string fileName)
        {
            var isExist = false;
            foreach (var control in flowLayoutPanelAttachments.Controls)
            {
                if(control is AttachmentControl)
                {
                    AttachmentControl attachmentControl = (AttachmentControl)control;
                    if(attachmentControl != null && attachmentControl.FileName == fileName)
                    {
                        isExist = true;
                        break;
                    }
                }
            }
            return isExist;
        }

        private void AttachmentControl_OnRemoved(object sender, EventArgs e)
        {
            AttachmentControl attachmentControl = (AttachmentControl)sender;
            flowLayoutPanelAttachments.Controls.Remove(attachmentControl);
            // Disposed once its own menu click has finished.
            this.BeginInvoke((MethodInvoker)attachmentControl.Dispose);
        }

        /// <summary>
        /// Joins the FileName of each AttachmentControl in panel order with "; ". For example,
        /// a.pdf followed by b.zip gives "a.pdf; b.zip". The counter i advances only for
        /// attachments, so other children never add a separator. The result is an empty string when
        /// there are none.
        /// </summary>
        public string ToString()
        {
            var attachments = string.Empty;
            if (flowLayoutPanelAttachments.Controls?.Count > 0)
            {
                int i = 0;
                foreach (Control control in flowLayoutPanelAttachments.Controls)
                {
                    try
                    {
                        if(control is AttachmentControl)
                        {
                            AttachmentControl attachmentControl = (AttachmentControl)control;
                            if (i == 0)
                            {
                                attachments += attachmentControl.FileName;
                            }
                            else
                            {
                                attachments = attachments + "; " + attachmentControl.FileName;
                            }
                            i++;
                        }
                    }
                    catch
                    {

                    }
                }
            }
            return attachments;
        }
    }
}
