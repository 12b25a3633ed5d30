namespace RentaDor
{
    partial class FilterManager
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelMailBox = new System.Windows.Forms.Label();
            this.comboBoxMailBoxes = new System.Windows.Forms.ComboBox();
            this.labelFilters = new System.Windows.Forms.Label();
            this.listBoxFilters = new System.Windows.Forms.ListBox();
            this.buttonNew = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonMoveUp = new System.Windows.Forms.Button();
            this.buttonMoveDown = new System.Windows.Forms.Button();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.radioButtonAll = new System.Windows.Forms.RadioButton();
            this.radioButtonAny = new System.Windows.Forms.RadioButton();
            this.labelRule = new System.Windows.Forms.Label();
            this.comboBoxField = new System.Windows.Forms.ComboBox();
            this.labelContains = new System.Windows.Forms.Label();
            this.textBoxValue = new System.Windows.Forms.TextBox();
            this.buttonAddRule = new System.Windows.Forms.Button();
            this.listBoxRules = new System.Windows.Forms.ListBox();
            this.buttonRemoveRule = new System.Windows.Forms.Button();
            this.labelLookInto = new System.Windows.Forms.Label();
            this.checkedListBoxFolders = new System.Windows.Forms.CheckedListBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // labelMailBox
            // 
            this.labelMailBox.AutoSize = true;
            this.labelMailBox.Location = new System.Drawing.Point(12, 15);
            this.labelMailBox.Name = "labelMailBox";
            this.labelMailBox.Size = new System.Drawing.Size(50, 13);
            this.labelMailBox.Text = "Account:";
            this.labelMailBox.TabIndex = 0;
            // 
            // comboBoxMailBoxes
            // 
            this.comboBoxMailBoxes.DisplayMember = "DisplayName";
            this.comboBoxMailBoxes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMailBoxes.Location = new System.Drawing.Point(68, 12);
            this.comboBoxMailBoxes.Name = "comboBoxMailBoxes";
            this.comboBoxMailBoxes.Size = new System.Drawing.Size(150, 21);
            this.comboBoxMailBoxes.TabIndex = 1;
            this.comboBoxMailBoxes.SelectedIndexChanged += new System.EventHandler(this.comboBoxMailBoxes_SelectedIndexChanged);
            // 
            // labelFilters
            // 
            this.labelFilters.AutoSize = true;
            this.labelFilters.Location = new System.Drawing.Point(12, 42);
            this.labelFilters.Name = "labelFilters";
            this.labelFilters.Size = new System.Drawing.Size(37, 13);
            this.labelFilters.Text = "Filters:";
            this.labelFilters.TabIndex = 2;
            // 
            // listBoxFilters
            // 
            this.listBoxFilters.DisplayMember = "DisplayName";
            this.listBoxFilters.IntegralHeight = false;
            this.listBoxFilters.Location = new System.Drawing.Point(12, 60);
            this.listBoxFilters.Name = "listBoxFilters";
            this.listBoxFilters.Size = new System.Drawing.Size(206, 250);
            this.listBoxFilters.TabIndex = 3;
            this.listBoxFilters.SelectedIndexChanged += new System.EventHandler(this.listBoxFilters_SelectedIndexChanged);
            // 
            // buttonNew
            // 
            this.buttonNew.Location = new System.Drawing.Point(12, 318);
            this.buttonNew.Name = "buttonNew";
            this.buttonNew.Size = new System.Drawing.Size(100, 25);
            this.buttonNew.Text = "New Filter";
            this.buttonNew.UseVisualStyleBackColor = true;
            this.buttonNew.TabIndex = 4;
            this.buttonNew.Click += new System.EventHandler(this.buttonNew_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(118, 318);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(100, 25);
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.TabIndex = 5;
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonMoveUp
            // 
            this.buttonMoveUp.Location = new System.Drawing.Point(12, 349);
            this.buttonMoveUp.Name = "buttonMoveUp";
            this.buttonMoveUp.Size = new System.Drawing.Size(100, 25);
            this.buttonMoveUp.Text = "Move Up";
            this.buttonMoveUp.UseVisualStyleBackColor = true;
            this.buttonMoveUp.TabIndex = 6;
            this.buttonMoveUp.Click += new System.EventHandler(this.buttonMoveUp_Click);
            // 
            // buttonMoveDown
            // 
            this.buttonMoveDown.Location = new System.Drawing.Point(118, 349);
            this.buttonMoveDown.Name = "buttonMoveDown";
            this.buttonMoveDown.Size = new System.Drawing.Size(100, 25);
            this.buttonMoveDown.Text = "Move Down";
            this.buttonMoveDown.UseVisualStyleBackColor = true;
            this.buttonMoveDown.TabIndex = 7;
            this.buttonMoveDown.Click += new System.EventHandler(this.buttonMoveDown_Click);
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(236, 15);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(60, 13);
            this.labelName.Text = "Filter name:";
            this.labelName.TabIndex = 8;
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(310, 12);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(302, 20);
            this.textBoxName.TabIndex = 9;
            // 
            // radioButtonAll
            // 
            this.radioButtonAll.AutoSize = true;
            this.radioButtonAll.Checked = true;
            this.radioButtonAll.Location = new System.Drawing.Point(239, 40);
            this.radioButtonAll.Name = "radioButtonAll";
            this.radioButtonAll.Size = new System.Drawing.Size(130, 17);
            this.radioButtonAll.Text = "Match all the rules";
            this.radioButtonAll.UseVisualStyleBackColor = true;
            this.radioButtonAll.TabIndex = 10;
            // 
            // radioButtonAny
            // 
            this.radioButtonAny.AutoSize = true;
            this.radioButtonAny.Location = new System.Drawing.Point(400, 40);
            this.radioButtonAny.Name = "radioButtonAny";
            this.radioButtonAny.Size = new System.Drawing.Size(130, 17);
            this.radioButtonAny.Text = "Match any rule";
            this.radioButtonAny.UseVisualStyleBackColor = true;
            this.radioButtonAny.TabIndex = 11;
            // 
            // labelRule
            // 
            this.labelRule.AutoSize = true;
            this.labelRule.Location = new System.Drawing.Point(236, 70);
            this.labelRule.Name = "labelRule";
            this.labelRule.Size = new System.Drawing.Size(32, 13);
            this.labelRule.Text = "Rule:";
            this.labelRule.TabIndex = 12;
            // 
            // comboBoxField
            // 
            this.comboBoxField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxField.Location = new System.Drawing.Point(274, 67);
            this.comboBoxField.Name = "comboBoxField";
            this.comboBoxField.Size = new System.Drawing.Size(80, 21);
            this.comboBoxField.TabIndex = 13;
            // 
            // labelContains
            // 
            this.labelContains.AutoSize = true;
            this.labelContains.Location = new System.Drawing.Point(360, 70);
            this.labelContains.Name = "labelContains";
            this.labelContains.Size = new System.Drawing.Size(47, 13);
            this.labelContains.Text = "contains";
            this.labelContains.TabIndex = 14;
            // 
            // textBoxValue
            // 
            this.textBoxValue.Location = new System.Drawing.Point(413, 67);
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.Size = new System.Drawing.Size(128, 20);
            this.textBoxValue.TabIndex = 15;
            this.textBoxValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxValue_KeyDown);
            // 
            // buttonAddRule
            // 
            this.buttonAddRule.Location = new System.Drawing.Point(547, 65);
            this.buttonAddRule.Name = "buttonAddRule";
            this.buttonAddRule.Size = new System.Drawing.Size(65, 25);
            this.buttonAddRule.Text = "Add";
            this.buttonAddRule.UseVisualStyleBackColor = true;
            this.buttonAddRule.TabIndex = 16;
            this.buttonAddRule.Click += new System.EventHandler(this.buttonAddRule_Click);
            // 
            // listBoxRules
            // 
            this.listBoxRules.IntegralHeight = false;
            this.listBoxRules.Location = new System.Drawing.Point(239, 96);
            this.listBoxRules.Name = "listBoxRules";
            this.listBoxRules.Size = new System.Drawing.Size(373, 100);
            this.listBoxRules.TabIndex = 17;
            this.toolTip.SetToolTip(this.listBoxRules, "Double-click a rule to change it");
            this.listBoxRules.DoubleClick += new System.EventHandler(this.listBoxRules_DoubleClick);
            // 
            // buttonRemoveRule
            // 
            this.buttonRemoveRule.Location = new System.Drawing.Point(512, 202);
            this.buttonRemoveRule.Name = "buttonRemoveRule";
            this.buttonRemoveRule.Size = new System.Drawing.Size(100, 25);
            this.buttonRemoveRule.Text = "Remove Rule";
            this.buttonRemoveRule.UseVisualStyleBackColor = true;
            this.buttonRemoveRule.TabIndex = 18;
            this.buttonRemoveRule.Click += new System.EventHandler(this.buttonRemoveRule_Click);
            // 
            // labelLookInto
            // 
            this.labelLookInto.AutoSize = true;
            this.labelLookInto.Location = new System.Drawing.Point(236, 210);
            this.labelLookInto.Name = "labelLookInto";
            this.labelLookInto.Size = new System.Drawing.Size(92, 13);
            this.labelLookInto.Text = "Look into folders:";
            this.labelLookInto.TabIndex = 19;
            // 
            // checkedListBoxFolders
            // 
            this.checkedListBoxFolders.CheckOnClick = true;
            this.checkedListBoxFolders.DisplayMember = "DisplayName";
            this.checkedListBoxFolders.IntegralHeight = false;
            this.checkedListBoxFolders.Location = new System.Drawing.Point(239, 233);
            this.checkedListBoxFolders.Name = "checkedListBoxFolders";
            this.checkedListBoxFolders.Size = new System.Drawing.Size(373, 77);
            this.checkedListBoxFolders.TabIndex = 20;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(431, 349);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(87, 25);
            this.buttonSave.Text = "Save Filter";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.TabIndex = 21;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(525, 349);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(87, 25);
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.TabIndex = 22;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FilterManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(624, 386);
            this.Controls.Add(this.labelMailBox);
            this.Controls.Add(this.comboBoxMailBoxes);
            this.Controls.Add(this.labelFilters);
            this.Controls.Add(this.listBoxFilters);
            this.Controls.Add(this.buttonNew);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonMoveUp);
            this.Controls.Add(this.buttonMoveDown);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.radioButtonAll);
            this.Controls.Add(this.radioButtonAny);
            this.Controls.Add(this.labelRule);
            this.Controls.Add(this.comboBoxField);
            this.Controls.Add(this.labelContains);
            this.Controls.Add(this.textBoxValue);
            this.Controls.Add(this.buttonAddRule);
            this.Controls.Add(this.listBoxRules);
            this.Controls.Add(this.buttonRemoveRule);
            this.Controls.Add(this.labelLookInto);
            this.Controls.Add(this.checkedListBoxFolders);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FilterManager";
            this.ShowInTaskbar = false;
            this.Text = "Filter Manager";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelMailBox;
        private System.Windows.Forms.ComboBox comboBoxMailBoxes;
        private System.Windows.Forms.Label labelFilters;
        private System.Windows.Forms.ListBox listBoxFilters;
        private System.Windows.Forms.Button buttonNew;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonMoveUp;
        private System.Windows.Forms.Button buttonMoveDown;
        private System.Windows.Forms.Label labelName;
        internal System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.RadioButton radioButtonAll;
        internal System.Windows.Forms.RadioButton radioButtonAny;
        private System.Windows.Forms.Label labelRule;
        internal System.Windows.Forms.ComboBox comboBoxField;
        private System.Windows.Forms.Label labelContains;
        internal System.Windows.Forms.TextBox textBoxValue;
        private System.Windows.Forms.Button buttonAddRule;
        private System.Windows.Forms.ListBox listBoxRules;
        private System.Windows.Forms.Button buttonRemoveRule;
        private System.Windows.Forms.Label labelLookInto;
        private System.Windows.Forms.CheckedListBox checkedListBoxFolders;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
