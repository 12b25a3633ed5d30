using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RentaDor.DataGateway;
using RentaDor.Model;

namespace RentaDor
{
    /// <summary>
    /// Creates, edits, orders and deletes the filter folders of an account. A filter folder is a
    /// MailBoxFolders row of type Filter under the account's root; its FilterRule is the text that
    /// GatewaysHelper.FormatSql turns into SQL: conditions such as Subject LIKE '%"%Mars%"%' joined
    /// by ALL_AND or ALL_OR, the typed value kept between the "% and %" markers.
    /// </summary>
    public partial class FilterManager : Form
    {
        /// <summary>
        /// fieldNames and fieldColumns are parallel: a FilterRuleItem.Field indexes both, so the
        /// two arrays must keep the same length and order.
        /// </summary>
        private static readonly string[] fieldNames = { "From", "To", "Cc", "Subject" };
        private static readonly string[] fieldColumns = { "FromAddress", "ToAddresses", "CcAddresses", "Subject" };
        /// <summary>
        /// Reads back what ruleText writes: group 1 is the column and group 2 the value, where a
        /// quote only appears doubled. For Subject LIKE '%"%O''Neil%"%' it yields Subject and
        /// O''Neil.
        /// </summary>
        private static readonly Regex ruleRegex = new Regex("(\\w+) LIKE '%\"%((?:[^']|'')*)%\"%'");

        public FilterManager()
        {
            InitializeComponent();
            this.comboBoxField.Items.AddRange(fieldNames);
            // Starts on the last field, Subject.
            this.comboBoxField.SelectedIndex = fieldNames.Length - 1;
            this.loadMailBoxes();
        }

        #region Loading

        private void loadMailBoxes()
        {
            List<DboMailBox> mailBoxes;
            using (MailBoxesGateway gateway = new MailBoxesGateway(CommonHelper.GetLoggerInstance))
            {
                mailBoxes = gateway.GetAllMailBoxes();
            }
            this.comboBoxMailBoxes.Items.Clear();
            // With no account the list stays empty, so selectedMailBox is null and saving is
            // refused.
            if (mailBoxes != null && mailBoxes.Count > 0)
            {
                this.comboBoxMailBoxes.Items.AddRange(mailBoxes.ToArray());
                this.comboBoxMailBoxes.SelectedIndex = 0;
            }
        }

        private DboMailBox selectedMailBox
        {
            get { return this.comboBoxMailBoxes.SelectedItem as DboMailBox; }
        }

        private DboMailBoxFolder selectedFilter
        {
            get { return this.listBoxFilters.SelectedItem as DboMailBoxFolder; }
        }

        private void comboBoxMailBoxes_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.loadFilters(null);
        }

        private void loadFilters(long? selectFolderId)
        {
            List<DboMailBoxFolder> folders = null;
            if (this.selectedMailBox != null)
            {
                using (MailBoxFoldersGateway gateway = new MailBoxFoldersGateway(CommonHelper.GetLoggerInstance))
                {
                    folders = gateway.GetAllMailBoxesFolders(this.selectedMailBox.MailBoxId);
                }
            }
            // PositionIndex may be null; OrderBy puts those folders first.
            folders = (folders ?? new List<DboMailBoxFolder>()).OrderBy(f => f.PositionIndex).ToList();

            this.checkedListBoxFolders.Items.Clear();
            // A filter can only look into ordinary folders, never the root or another filter.
            foreach (var folder in folders.Where(f => f.FolderType != (long)BridaliaMessageFolderType.Root && f.FolderType != (long)BridaliaMessageFolderType.Filter))
            {
                this.checkedListBoxFolders.Items.Add(folder);
            }

            this.listBoxFilters.Items.Clear();
            foreach (var folder in folders.Where(f => f.FolderType == (long)BridaliaMessageFolderType.Filter))
            {
                this.listBoxFilters.Items.Add(folder);
                // A null selectFolderId never matches, so nothing is selected.
                if (folder.MailBoxFolderId == selectFolderId)
                {
                    this.listBoxFilters.SelectedItem = folder;
                }
            }
            // With no filter selected, the editor is reset to an empty new filter.
            if (this.selectedFilter == null)
            {
                this.showFilter(null);
            }
        }

        private void listBoxFilters_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.showFilter(this.selectedFilter);
        }

        /// <summary>
        /// Shows a filter in the editor, or an empty new filter (looking into the Inbox) for null.
        /// </summary>
        private void showFilter(DboMailBoxFolder filter)
        {
            this.textBoxName.Text = filter != null ? filter.DisplayName : string.Empty;
            // Any operator other than "ALL_OR", null included, shows as All.
            this.radioButtonAny.Checked = filter != null && filter.FilterALLRulesOperator == "ALL_OR";
            this.radioButtonAll.Checked = !this.radioButtonAny.Checked;
            this.listBoxRules.Items.Clear();
            if (filter != null && filter.FilterRule != null)
            {
                foreach (Match match in ruleRegex.Matches(filter.FilterRule))
                {
                    int field = Array.IndexOf(fieldColumns, match.Groups[1].Value);
                    // A condition on a column outside fieldColumns is not listed, and saving
                    // rebuilds the rule from the list, so it would not be kept.
                    if (field >= 0)
                    {
                        // Undoes the quote doubling done by ruleText.
                        this.listBoxRules.Items.Add(new FilterRuleItem(field, match.Groups[2].Value.Replace("''", "'")));
                    }
                }
            }
            // A new filter (null list) looks into the Inbox by default; a saved filter with no
            // stored folders has none checked. Ids are compared as text.
            List<string> lookInto = filter != null ? CommonHelper.CreateListFromCommaSeperatedString(filter.FilterApplyOnFolders ?? string.Empty) : null;
            for (int i = 0; i < this.checkedListBoxFolders.Items.Count; i++)
            {
                var folder = (DboMailBoxFolder)this.checkedListBoxFolders.Items[i];
                this.checkedListBoxFolders.SetItemChecked(i, lookInto != null ? lookInto.Contains(folder.MailBoxFolderId.ToString()) : folder.FolderType == (long)BridaliaMessageFolderType.Inbox);
            }
            // Delete and move act on a saved filter only.
            this.buttonDelete.Enabled = this.buttonMoveUp.Enabled = this.buttonMoveDown.Enabled = filter != null;
        }

        #endregion

        #region Rules

        internal void buttonAddRule_Click(object sender, EventArgs e)
        {
            // Only an empty value is refused; spaces are kept as typed.
            if (this.textBoxValue.Text.Length == 0)
            {
                MessageBox.Show("Type the text that the field must contain.", "Filter Rule", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.listBoxRules.Items.Add(new FilterRuleItem(this.comboBoxField.SelectedIndex, this.textBoxValue.Text));
            this.textBoxValue.Text = string.Empty;
        }

        /// <summary>
        /// A double-clicked rule goes back into the rule boxes to be changed and added again.
        /// </summary>
        private void listBoxRules_DoubleClick(object sender, EventArgs e)
        {
            var rule = this.listBoxRules.SelectedItem as FilterRuleItem;
            if (rule != null)
            {
                this.comboBoxField.SelectedIndex = rule.Field;
                this.textBoxValue.Text = rule.Value;
                // The rule leaves the list, so adding it again does not duplicate it; if it is not
                // added again, the next save drops it.
                this.listBoxRules.Items.Remove(rule);
            }
        }

        private void buttonRemoveRule_Click(object sender, EventArgs e)
        {
            if (this.listBoxRules.SelectedIndex >= 0)
            {
                this.listBoxRules.Items.RemoveAt(this.listBoxRules.SelectedIndex);
            }
        }

        private void textBoxValue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Keeps the Enter key from also reaching the text box.
                e.SuppressKeyPress = true;
                this.buttonAddRule_Click(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The stored rule: each condition keeps its value between the "% and %" markers, with a
        /// quote doubled so that the SQL string stays whole.
        /// </summary>
        private string ruleText(string allRulesOperator)
        {
            // Example with ALL_AND: FromAddress LIKE '%"%ann%"%' ALL_AND Subject LIKE
            // '%"%O''Neil%"%'. Only single quotes are doubled; % and _ go in as typed.
            return string.Join(" " + allRulesOperator + " ", this.listBoxRules.Items.Cast<FilterRuleItem>()
                .Select(r => fieldColumns[r.Field] + " LIKE '%\"%" + r.Value.Replace("'", "''") + "%\"%'"));
        }

        #endregion

        #region Filter folders

        private void buttonNew_Click(object sender, EventArgs e)
        {
            // Without a selection, a save creates a new filter instead of updating one.
            this.listBoxFilters.ClearSelected();
            this.showFilter(null);
            this.textBoxName.Focus();
        }

        internal void buttonSave_Click(object sender, EventArgs e)
        {
            if (this.selectedMailBox == null)
            {
                MessageBox.Show("Create an email account first.", "Filter", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string name = this.textBoxName.Text.Trim();
            if (name.Length == 0)
            {
                MessageBox.Show("Enter a name for the filter.", "Filter", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (this.listBoxRules.Items.Count == 0)
            {
                MessageBox.Show("Add at least one rule to the filter.", "Filter", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (this.checkedListBoxFolders.CheckedItems.Count == 0)
            {
                MessageBox.Show("Select at least one folder for the filter to look into.", "Filter", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string allRulesOperator = this.radioButtonAny.Checked ? "ALL_OR" : "ALL_AND";
            // Comma-separated folder ids, split again by showFilter.
            string lookInto = string.Join(",", this.checkedListBoxFolders.CheckedItems.Cast<DboMailBoxFolder>().Select(f => f.MailBoxFolderId));
            long mailBoxId = this.selectedMailBox.MailBoxId;
            long folderId;
            using (MailBoxFoldersGateway gateway = new MailBoxFoldersGateway(CommonHelper.GetLoggerInstance))
            {
                if (this.selectedFilter != null)
                {
                    // An existing filter keeps its id and position; only its text fields are
                    // rewritten below.
                    folderId = this.selectedFilter.MailBoxFolderId;
                }
                else
                {
                    long rootId = gateway.GetMailBoxFolderId(mailBoxId, BridaliaMessageFolderType.Root);
                    bool hasRows;
                    // hasRows is false while the account has no filter yet.
                    long positionIndex = gateway.GetMaxPositionIndex(mailBoxId, rootId, BridaliaMessageFolderType.Filter, out hasRows);
                    if (!hasRows)
                    {
                        // The first filter comes after the account's own folders.
                        positionIndex = (gateway.GetAllMailBoxesFolders(mailBoxId) ?? new List<DboMailBoxFolder>()).Max(f => f.PositionIndex) ?? 0;
                    }
                    // Filters at 7 and 8 put the new one at 9; with no filter and folders up to 5
                    // it gets 6.
                    folderId = gateway.CreateMailBoxFolder(mailBoxId, rootId, name, positionIndex + 1, BridaliaMessageFolderType.Filter);
                }
                // Runs for both new and existing filters, since the create call takes no rule.
                gateway.UpdateFilterMailBoxRule(folderId, name, this.ruleText(allRulesOperator), allRulesOperator, lookInto);
            }
            this.loadFilters(folderId);
        }

        private void buttonMoveUp_Click(object sender, EventArgs e)
        {
            this.moveFilter(-1);
        }

        private void buttonMoveDown_Click(object sender, EventArgs e)
        {
            this.moveFilter(1);
        }

        private void moveFilter(int step)
        {
            int index = this.listBoxFilters.SelectedIndex;
            // The first filter cannot move up, nor the last down.
            if (index < 0 || index + step < 0 || index + step >= this.listBoxFilters.Items.Count)
            {
                return;
            }
            // Kept before the reload, which rebuilds the list and its selection.
            long folderId = this.selectedFilter.MailBoxFolderId;
            using (MailBoxFoldersGateway gateway = new MailBoxFoldersGateway(CommonHelper.GetLoggerInstance))
            {
                // The list is in PositionIndex order, so swapping with the neighbour moves the
                // filter one place.
                gateway.SwapPoistionIndex(folderId, ((DboMailBoxFolder)this.listBoxFilters.Items[index + step]).MailBoxFolderId);
            }
            this.loadFilters(folderId);
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (this.selectedFilter == null)
            {
                return;
            }
            if (MessageBox.Show("Delete the filter \"" + this.selectedFilter.DisplayName + "\"? The messages stay in their folders.", "Delete Filter", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                using (MailBoxFoldersGateway gateway = new MailBoxFoldersGateway(CommonHelper.GetLoggerInstance))
                {
                    gateway.DeleteFolder(this.selectedFilter.MailBoxFolderId);
                }
                // Nothing is reselected, so the editor falls back to an empty new filter.
                this.loadFilters(null);
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        /// <summary>
        /// One condition of a filter: a field (index into fieldNames) that must contain a value.
        /// </summary>
        private class FilterRuleItem
        {
            public FilterRuleItem(int field, string value)
            {
                this.Field = field;
                this.Value = value;
            }

            public int Field { get; private set; }
            public string Value { get; private set; }

            public override string ToString()
            {
                // Shown in the rule list, as in: Subject contains "Mars".
                return fieldNames[this.Field] + " contains \"" + this.Value + "\"";
            }
        }
    }
}
