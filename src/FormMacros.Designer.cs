namespace oduklient
{
	partial class FormMacros
	{
		System.ComponentModel.IContainer components = null;

		protected override void Dispose (bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMacros));
			this.comboBoxKey = new System.Windows.Forms.ComboBox();
			this.checkBoxWsL = new System.Windows.Forms.CheckBox();
			this.checkBoxWsR = new System.Windows.Forms.CheckBox();
			this.labelR = new System.Windows.Forms.Label();
			this.textBoxR = new System.Windows.Forms.TextBox();
			this.buttonClose = new System.Windows.Forms.Button();
			this.buttonSave = new System.Windows.Forms.Button();
			this.labelCorrTag = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.labelName = new System.Windows.Forms.Label();
			this.comboBoxCorrType = new System.Windows.Forms.ComboBox();
			this.labelKey = new System.Windows.Forms.Label();
			this.labelOther = new System.Windows.Forms.Label();
			this.labelC = new System.Windows.Forms.Label();
			this.textBoxOther = new System.Windows.Forms.TextBox();
			this.textBoxC = new System.Windows.Forms.TextBox();
			this.labelSpace = new System.Windows.Forms.Label();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.labelSavingStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			//
			// comboBoxKey
			//
			this.comboBoxKey.DisplayMember = "NativeName";
			this.comboBoxKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxKey.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxKey, "comboBoxKey");
			this.comboBoxKey.Name = "comboBoxKey";
			this.comboBoxKey.ValueMember = "NativeName";
			this.comboBoxKey.SelectedIndexChanged += new System.EventHandler(this.comboBoxKey_SelectedIndexChanged);
			//
			// checkBoxWsL
			//
			resources.ApplyResources(this.checkBoxWsL, "checkBoxWsL");
			this.checkBoxWsL.Checked = true;
			this.checkBoxWsL.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.checkBoxWsL.Name = "checkBoxWsL";
			this.checkBoxWsL.ThreeState = true;
			this.checkBoxWsL.UseVisualStyleBackColor = true;
			//
			// checkBoxWsR
			//
			resources.ApplyResources(this.checkBoxWsR, "checkBoxWsR");
			this.checkBoxWsR.Checked = true;
			this.checkBoxWsR.CheckState = System.Windows.Forms.CheckState.Indeterminate;
			this.checkBoxWsR.Name = "checkBoxWsR";
			this.checkBoxWsR.ThreeState = true;
			this.checkBoxWsR.UseVisualStyleBackColor = true;
			//
			// labelR
			//
			resources.ApplyResources(this.labelR, "labelR");
			this.labelR.Name = "labelR";
			//
			// textBoxR
			//
			resources.ApplyResources(this.textBoxR, "textBoxR");
			this.textBoxR.Name = "textBoxR";
			//
			// buttonClose
			//
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.buttonClose, "buttonClose");
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			//
			// buttonSave
			//
			resources.ApplyResources(this.buttonSave, "buttonSave");
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			//
			// labelCorrTag
			//
			resources.ApplyResources(this.labelCorrTag, "labelCorrTag");
			this.labelCorrTag.Name = "labelCorrTag";
			//
			// textBoxName
			//
			resources.ApplyResources(this.textBoxName, "textBoxName");
			this.textBoxName.Name = "textBoxName";
			//
			// labelName
			//
			resources.ApplyResources(this.labelName, "labelName");
			this.labelName.Name = "labelName";
			//
			// comboBoxCorrType
			//
			this.comboBoxCorrType.DisplayMember = "NativeName";
			this.comboBoxCorrType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxCorrType.FormattingEnabled = true;
			resources.ApplyResources(this.comboBoxCorrType, "comboBoxCorrType");
			this.comboBoxCorrType.Name = "comboBoxCorrType";
			this.comboBoxCorrType.ValueMember = "NativeName";
			this.comboBoxCorrType.SelectedIndexChanged += new System.EventHandler(this.comboBoxCorrType_SelectedIndexChanged);
			//
			// labelKey
			//
			resources.ApplyResources(this.labelKey, "labelKey");
			this.labelKey.Name = "labelKey";
			//
			// labelOther
			//
			resources.ApplyResources(this.labelOther, "labelOther");
			this.labelOther.Name = "labelOther";
			//
			// labelC
			//
			resources.ApplyResources(this.labelC, "labelC");
			this.labelC.Name = "labelC";
			//
			// textBoxOther
			//
			resources.ApplyResources(this.textBoxOther, "textBoxOther");
			this.textBoxOther.Name = "textBoxOther";
			//
			// textBoxC
			//
			resources.ApplyResources(this.textBoxC, "textBoxC");
			this.textBoxC.Name = "textBoxC";
			//
			// labelSpace
			//
			resources.ApplyResources(this.labelSpace, "labelSpace");
			this.labelSpace.Name = "labelSpace";
			//
			// statusStrip1
			//
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.labelSavingStatus});
			resources.ApplyResources(this.statusStrip1, "statusStrip1");
			this.statusStrip1.Name = "statusStrip1";
			//
			// labelSavingStatus
			//
			this.labelSavingStatus.Name = "labelSavingStatus";
			resources.ApplyResources(this.labelSavingStatus, "labelSavingStatus");
			//
			// FormMacros
			//
			this.AcceptButton = this.buttonSave;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonClose;
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.labelSpace);
			this.Controls.Add(this.textBoxC);
			this.Controls.Add(this.textBoxOther);
			this.Controls.Add(this.labelC);
			this.Controls.Add(this.labelOther);
			this.Controls.Add(this.labelKey);
			this.Controls.Add(this.comboBoxCorrType);
			this.Controls.Add(this.comboBoxKey);
			this.Controls.Add(this.checkBoxWsL);
			this.Controls.Add(this.checkBoxWsR);
			this.Controls.Add(this.labelR);
			this.Controls.Add(this.textBoxR);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.labelCorrTag);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.labelName);
			this.Name = "FormMacros";
			this.Load += new System.EventHandler(this.FormMacros_Load);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		System.Windows.Forms.ComboBox comboBoxKey;
		System.Windows.Forms.CheckBox checkBoxWsL;
		System.Windows.Forms.CheckBox checkBoxWsR;
		System.Windows.Forms.Label labelR;
		System.Windows.Forms.TextBox textBoxR;
		System.Windows.Forms.Button buttonClose;
		System.Windows.Forms.Button buttonSave;
		System.Windows.Forms.Label labelCorrTag;
		System.Windows.Forms.TextBox textBoxName;
		System.Windows.Forms.Label labelName;
		System.Windows.Forms.ComboBox comboBoxCorrType;
		System.Windows.Forms.Label labelKey;
		System.Windows.Forms.Label labelOther;
		System.Windows.Forms.Label labelC;
		System.Windows.Forms.TextBox textBoxOther;
		System.Windows.Forms.TextBox textBoxC;
		System.Windows.Forms.Label labelSpace;
		System.Windows.Forms.StatusStrip statusStrip1;
		System.Windows.Forms.ToolStripStatusLabel labelSavingStatus;
	}
}
