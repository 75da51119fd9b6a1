/*
 * Lets the user pick a macro by its key, edit its fields and save it. On load, the key combo is
 * filled from Macros.comboBoxItems and the tag combo from corrTagList, which also builds corrTags.
 * Choosing a key sets activeMacro from Macros.getMacro, copies its values into the controls and
 * enables the R and Other boxes by tag. Saving builds a new Macro from the controls and, only if
 * ApplicationSettings.saveSettings succeeds, refreshes the key list and the macro menus of open
 * edit windows.
 */
namespace oduklient
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;

	/// <summary>
	/// Okno maker – pro vytvoření a úpravy maker.
	/// </summary>
	public partial class FormMacros : Form
	{
		Macro activeMacro;

		/// <summary>
		/// Maps each tag to the very item object placed in comboBoxCorrType, so setting
		/// SelectedItem from a lookup selects it; filled only in corrTagList, so FormMacros_Load
		/// must run before a macro is shown.
		/// </summary>
		Dictionary<CorrTag, CorrTagListItem> corrTags;

		public FormMacros()
		{
			InitializeComponent();
		}

		// — Inicializace —

		void FormMacros_Load (object sender, EventArgs e)
		{
			loadComboBoxKeyItems();
			loadComboBoxCorrTypeItems();
		}

		void loadComboBoxKeyItems()
		{
			comboBoxKey.Items.Clear();
			comboBoxKey.Items.AddRange(Macros.comboBoxItems());
		}

		void loadComboBoxCorrTypeItems()
		{
			comboBoxCorrType.Items.Clear();
			comboBoxCorrType.Items.AddRange(corrTagList());
		}

		CorrTagListItem[] corrTagList()
		{
			corrTags = new Dictionary<CorrTag, CorrTagListItem>();
			corrTags.Add(CorrTag.chg, new CorrTagListItem(CorrTag.chg));
			corrTags.Add(CorrTag.ins, new CorrTagListItem(CorrTag.ins));
			corrTags.Add(CorrTag.del, new CorrTagListItem(CorrTag.del));
			corrTags.Add(CorrTag.c, new CorrTagListItem(CorrTag.c));
			return corrTags.Values.ToArray();
		}


		// — Různé —

		/// <summary>
		/// Stáhne data aktivního makra do jednotlivých polí a checkboxů.
		/// </summary>
		void loadActiveMacroData()
		{
			textBoxName.Text = activeMacro.nameShort;
			// Throws KeyNotFoundException if the macro's tag is not one of the four added in
			// corrTagList.
			comboBoxCorrType.SelectedItem = corrTags[activeMacro.corrTag];
			textBoxR.Text     = activeMacro.logR;
			textBoxOther.Text = activeMacro.logOther;
			textBoxC.Text     = activeMacro.logC;
			checkBoxWsL.CheckState = nbool2checkState(activeMacro.wsL);
			checkBoxWsR.CheckState = nbool2checkState(activeMacro.wsR);
		}

		/// <summary>
		/// Podle korekturní značky nastaví aktivitu prvků.
		/// </summary>
		void setActiveControls()
		{
			// Pokud zvolená korektura pracuje s nahrazovaným textem…
			bool withR = Correction.correctionsWithR.Contains(((CorrTagListItem)comboBoxCorrType.SelectedItem).corrTag);
			if (withR)
			{
				// …potom jsou podstatné prvky s hodnotami R
				// (nahrazované hodnoty) a Other (takzvané související):
				textBoxR.Enabled = true;
				textBoxOther.Enabled = true;
			}
			else
			{
				textBoxR.Enabled = false;
				textBoxOther.Enabled = false;
			}
		}

		/// <summary>
		/// Vytvoří nebo zmodifikuje makro podle hodnot zadaných do jednotlivých
		/// polí a checkboxů.
		/// </summary>
		/// <returns>Upravené makro.</returns>
		Macro createMacroFromData()
		{
			// The key is taken from activeMacro, so an edit never moves a macro to another key; an
			// indeterminate checkbox becomes null.
			Macro activeMacroNew = new Macro(
				activeMacro.key,
				this.textBoxName.Text,
				((CorrTagListItem)comboBoxCorrType.SelectedItem).corrTag,
				this.textBoxR.Text,
				this.textBoxC.Text,
				this.textBoxOther.Text,
				checkState2nbool(checkBoxWsL.CheckState),
				checkState2nbool(checkBoxWsR.CheckState));
			// On a failed save the status label, key list and activeMacro stay as they were,
			// though the new macro is still returned.
			if (ApplicationSettings.saveSettings())
			{
				labelSavingStatus.Text = T.Macro + " " + activeMacroNew.name + " " + T.tInfSavedToServer;
				loadComboBoxKeyItems();
				// Setting SelectedItem may raise comboBoxKey_SelectedIndexChanged, which reloads
				// the fields from Macros.getMacro; activeMacro is then assigned directly.
				comboBoxKey.SelectedItem = activeMacroNew;
				activeMacro = activeMacroNew;
				foreach (FormEdit f in Program.formEditForms)
				{
					f.updateMacrosMenu();
				}
			}
			return activeMacroNew;
		}

		/// <summary>
		/// Převádí bool? (true, false, null)
		/// na CheckState (checked, unchecked, indeterminate).
		/// </summary>
		CheckState nbool2checkState(bool? nbool)
		{
			switch (nbool)
			{
				case false:
					return CheckState.Unchecked;
				case true:
					return CheckState.Checked;
				// Null and any unknown value give Indeterminate, the three-state checkbox's third
				// state.
				case null:
					return CheckState.Indeterminate;
				default:
					return CheckState.Indeterminate;
			}
		}

		bool? checkState2nbool(CheckState checkState)
		{
			switch (checkState)
			{
				case CheckState.Checked:
					return true;
				case CheckState.Unchecked:
					return false;
				case CheckState.Indeterminate:
				default:
					return null;
			}
		}


		// — Reakce na události —

		void buttonSave_Click (object sender, EventArgs e)
		{
			// Without this check activeMacro could still be null, and createMacroFromData would
			// fail on activeMacro.key.
			if (this.comboBoxKey.SelectedIndex == -1)
			{
				Program.err(T.tErrChooseMacro);
				return;
			}
			createMacroFromData();
		}

		void comboBoxKey_SelectedIndexChanged (object sender, EventArgs e)
		{
			// SelectedIndex is -1 after Items.Clear in loadComboBoxKeyItems, so that change is
			// ignored.
			if (this.comboBoxKey.SelectedIndex != -1)
			{
				char c = ((Macro)comboBoxKey.SelectedItem).key;
				activeMacro = Macros.getMacro(c);
				buttonSave.Enabled = true;
				loadActiveMacroData();
				setActiveControls();
			}
		}

		void comboBoxCorrType_SelectedIndexChanged (object sender, EventArgs e)
		{
			setActiveControls();
		}

		void buttonClose_Click (object sender, EventArgs e)
		{
			Close();
		}


		// — Podružná třída —

		class CorrTagListItem
		{
			public readonly CorrTag corrTag;

			public CorrTagListItem (CorrTag corrTag)
			{
				this.corrTag = corrTag;
			}

			public override string ToString()
			{
				// The combo shows this text, taken from Correction.correctionTexts for the tag.
				return Correction.correctionTexts[this.corrTag];
			}
		}
	}
}
