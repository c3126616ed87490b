/*
 * Edits one comboBox_t inside a host form. Init must run before anything else, since it sets the
 * workspace and combo box that every handler reads, and it fills the controls while the change
 * handlers are detached. The entry list mirrors comboBox.items in order, so the Add, Remove and
 * Change Selected buttons first change the combo box and then rebuild the list with RefreshList.
 * Each change sets the static Workspace.modified flag rather than a per-file flag, and each
 * GotFocus handler writes a hint about the focused control to the main form's status bar.
 */
namespace WispBuilder
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Panel that edits one comboBox_t in place: its entries, which entry is selected, and its
	/// required, read-only, hint and error settings. Every change is written straight to the combo
	/// box and sets Workspace.modified, and focusing a control puts help text in the main form's
	/// status bar. The host forms give it less room than its content needs, so it scrolls.
	/// </summary>
	public class comboBox_Control : UserControl
	{
		private Workspace workspaceBeingEdited;
		private comboBox_t comboBox;
		private System.Windows.Forms.GroupBox groupBox;
		private System.Windows.Forms.TextBox textBoxEntry;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.ListBox listBoxEntries;
		private System.Windows.Forms.Button buttonRemove;
		private System.Windows.Forms.Button buttonChangeSelected;
		private System.Windows.Forms.CheckBox checkBoxRequired;
		private System.Windows.Forms.CheckBox checkBoxReadOnly;
		private System.Windows.Forms.Label labelHint;
		private System.Windows.Forms.TextBox textBoxHint;
		private System.Windows.Forms.Label labelError;
		private System.Windows.Forms.TextBox textBoxError;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public comboBox_Control()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			buttonAdd.Text				= SR.Add;
			buttonRemove.Text			= SR.Remove;
			buttonChangeSelected.Text	= SR.ChangeSelected;
			checkBoxRequired.Text		= SR.Required;
			checkBoxReadOnly.Text		= SR.ReadOnly;
			labelHint.Text				= SR.Hint;
			labelError.Text				= SR.Error;

			// The entry box and the Add button share one status bar hint, and so do the Remove and
			// Change Selected buttons.
			textBoxEntry.GotFocus			+= new System.EventHandler(this.textBoxEntry_GotFocus);
			buttonAdd.GotFocus				+= new System.EventHandler(this.textBoxEntry_GotFocus);
			listBoxEntries.GotFocus			+= new System.EventHandler(this.listBoxEntries_GotFocus);
			buttonRemove.GotFocus			+= new System.EventHandler(this.buttons_GotFocus);
			buttonChangeSelected.GotFocus	+= new System.EventHandler(this.buttons_GotFocus);
			checkBoxRequired.GotFocus		+= new System.EventHandler(this.checkBoxRequired_GotFocus);
			checkBoxReadOnly.GotFocus		+= new System.EventHandler(this.checkBoxReadOnly_GotFocus);
			textBoxHint.GotFocus			+= new System.EventHandler(this.textBoxHint_GotFocus);
			textBoxError.GotFocus			+= new System.EventHandler(this.textBoxError_GotFocus);
		}

		/// <summary>
		/// Can be called again for another combo box. The change handlers are removed before the
		/// controls are filled and added back afterwards, so loading neither writes into the combo
		/// box nor marks the workspace modified, and each handler stays attached once.
		/// </summary>
		public void Init(Workspace workspaceToEdit, comboBox_t comboBoxToEdit)
		{
			this.workspaceBeingEdited = workspaceToEdit;
			this.comboBox = comboBoxToEdit;

			checkBoxRequired.CheckedChanged -= new EventHandler(checkBoxRequired_CheckedChanged);
			checkBoxReadOnly.CheckedChanged -= new EventHandler(checkBoxReadOnly_CheckedChanged);
			textBoxHint.TextChanged -= new EventHandler(textBoxHint_TextChanged);
			textBoxError.TextChanged -= new EventHandler(textBoxError_TextChanged);

			groupBox.Text = comboBox.name;
			textBoxEntry.Text = "";
			checkBoxRequired.Checked = comboBox.required;
			checkBoxReadOnly.Checked = comboBox.readOnly;
			textBoxHint.Text = comboBox.hint;
			textBoxError.Text = comboBox.error;
			// RefreshList runs with the handlers still detached; it touches only the list, which
			// has no change handler.
			RefreshList();

			checkBoxRequired.CheckedChanged += new EventHandler(checkBoxRequired_CheckedChanged);
			checkBoxReadOnly.CheckedChanged += new EventHandler(checkBoxReadOnly_CheckedChanged);
			textBoxHint.TextChanged += new EventHandler(textBoxHint_TextChanged);
			textBoxError.TextChanged += new EventHandler(textBoxError_TextChanged);

			Show();
		}

		/// <summary>
		/// Rebuilds the list from the combo box's items, in the same order, so a list index is
		/// also an index into comboBox.items. Any selection in the list is cleared.
		/// </summary>
		private void RefreshList()
		{
			// Clearing the items is what drops the selection, so after any button edit the user
			// must choose an entry again before Remove or Change Selected will do anything.
			listBoxEntries.Items.Clear();
			foreach (comboBox_t.comboBoxItem_t item in comboBox.items)
				listBoxEntries.Items.Add(EntryText(item));
		}

		/// <summary>
		/// The text shown for one entry: the entry itself, marked when it is the selected one.
		/// </summary>
		private string EntryText(comboBox_t.comboBoxItem_t item)
		{
			if (item.selected)
				return item.entry + " (selected)";
			return item.entry;
		}

		/// <returns>the entry chosen in the list, or null when none is chosen</returns>
		private string ChosenEntry()
		{
			if (listBoxEntries.SelectedIndex < 0)
				return null;
			// The entry text is read from comboBox.items and not from the list item, so the "
			// (selected)" marker never reaches Remove or Select.
			return ((comboBox_t.comboBoxItem_t) comboBox.items[listBoxEntries.SelectedIndex]).entry;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox = new System.Windows.Forms.GroupBox();
			this.textBoxEntry = new System.Windows.Forms.TextBox();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.listBoxEntries = new System.Windows.Forms.ListBox();
			this.buttonRemove = new System.Windows.Forms.Button();
			this.buttonChangeSelected = new System.Windows.Forms.Button();
			this.checkBoxRequired = new System.Windows.Forms.CheckBox();
			this.checkBoxReadOnly = new System.Windows.Forms.CheckBox();
			this.labelHint = new System.Windows.Forms.Label();
			this.textBoxHint = new System.Windows.Forms.TextBox();
			this.labelError = new System.Windows.Forms.Label();
			this.textBoxError = new System.Windows.Forms.TextBox();
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox
			// 
			this.groupBox.Controls.Add(this.textBoxEntry);
			this.groupBox.Controls.Add(this.buttonAdd);
			this.groupBox.Controls.Add(this.listBoxEntries);
			this.groupBox.Controls.Add(this.buttonRemove);
			this.groupBox.Controls.Add(this.buttonChangeSelected);
			this.groupBox.Controls.Add(this.checkBoxRequired);
			this.groupBox.Controls.Add(this.checkBoxReadOnly);
			this.groupBox.Controls.Add(this.labelHint);
			this.groupBox.Controls.Add(this.textBoxHint);
			this.groupBox.Controls.Add(this.labelError);
			this.groupBox.Controls.Add(this.textBoxError);
			this.groupBox.Location = new System.Drawing.Point(0, 0);
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new System.Drawing.Size(216, 232);
			this.groupBox.TabIndex = 0;
			this.groupBox.TabStop = false;
			this.groupBox.Text = "Combo Box";
			// 
			// textBoxEntry
			// 
			this.textBoxEntry.Location = new System.Drawing.Point(8, 20);
			this.textBoxEntry.Name = "textBoxEntry";
			this.textBoxEntry.Size = new System.Drawing.Size(120, 20);
			this.textBoxEntry.TabIndex = 0;
			this.textBoxEntry.Text = "";
			// 
			// buttonAdd
			// 
			this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonAdd.Location = new System.Drawing.Point(136, 18);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(72, 24);
			this.buttonAdd.TabIndex = 1;
			this.buttonAdd.Text = "Add";
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// listBoxEntries
			// 
			this.listBoxEntries.HorizontalScrollbar = true;
			this.listBoxEntries.Location = new System.Drawing.Point(8, 48);
			this.listBoxEntries.Name = "listBoxEntries";
			this.listBoxEntries.Size = new System.Drawing.Size(120, 82);
			this.listBoxEntries.TabIndex = 2;
			// 
			// buttonRemove
			// 
			this.buttonRemove.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonRemove.Location = new System.Drawing.Point(136, 48);
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Size = new System.Drawing.Size(72, 24);
			this.buttonRemove.TabIndex = 3;
			this.buttonRemove.Text = "Remove";
			this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
			// 
			// buttonChangeSelected
			// 
			this.buttonChangeSelected.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonChangeSelected.Location = new System.Drawing.Point(136, 80);
			this.buttonChangeSelected.Name = "buttonChangeSelected";
			this.buttonChangeSelected.Size = new System.Drawing.Size(72, 40);
			this.buttonChangeSelected.TabIndex = 4;
			this.buttonChangeSelected.Text = "Change Selected";
			this.buttonChangeSelected.Click += new System.EventHandler(this.buttonChangeSelected_Click);
			// 
			// checkBoxRequired
			// 
			this.checkBoxRequired.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxRequired.Location = new System.Drawing.Point(8, 136);
			this.checkBoxRequired.Name = "checkBoxRequired";
			this.checkBoxRequired.Size = new System.Drawing.Size(96, 24);
			this.checkBoxRequired.TabIndex = 5;
			this.checkBoxRequired.Text = "Required";
			// 
			// checkBoxReadOnly
			// 
			this.checkBoxReadOnly.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxReadOnly.Location = new System.Drawing.Point(112, 136);
			this.checkBoxReadOnly.Name = "checkBoxReadOnly";
			this.checkBoxReadOnly.Size = new System.Drawing.Size(96, 24);
			this.checkBoxReadOnly.TabIndex = 6;
			this.checkBoxReadOnly.Text = "Read Only";
			// 
			// labelHint
			// 
			this.labelHint.Location = new System.Drawing.Point(8, 172);
			this.labelHint.Name = "labelHint";
			this.labelHint.Size = new System.Drawing.Size(48, 20);
			this.labelHint.TabIndex = 7;
			this.labelHint.Text = "Hint";
			// 
			// textBoxHint
			// 
			this.textBoxHint.Location = new System.Drawing.Point(64, 168);
			this.textBoxHint.Name = "textBoxHint";
			this.textBoxHint.Size = new System.Drawing.Size(144, 20);
			this.textBoxHint.TabIndex = 8;
			this.textBoxHint.Text = "";
			// 
			// labelError
			// 
			this.labelError.Location = new System.Drawing.Point(8, 204);
			this.labelError.Name = "labelError";
			this.labelError.Size = new System.Drawing.Size(48, 20);
			this.labelError.TabIndex = 9;
			this.labelError.Text = "Error";
			// 
			// textBoxError
			// 
			this.textBoxError.Location = new System.Drawing.Point(64, 200);
			this.textBoxError.Name = "textBoxError";
			this.textBoxError.Size = new System.Drawing.Size(144, 20);
			this.textBoxError.TabIndex = 10;
			this.textBoxError.Text = "";
			// 
			// comboBox_Control
			// 
			this.AutoScroll = true;
			this.Controls.Add(this.groupBox);
			this.Name = "comboBox_Control";
			this.Size = new System.Drawing.Size(232, 232);
			this.groupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonAdd_Click(object sender, System.EventArgs e)
		{
			// Blank or whitespace-only input is ignored, since "  " trims to length 0; any other
			// input is stored untrimmed, so " Red " keeps its spaces.
			if (textBoxEntry.Text.Trim().Length == 0)
				return;

			Workspace.modified = true;
			comboBox.Add(textBoxEntry.Text, false);
			// Clearing the box readies it for the next entry; the box has no change handler, so
			// clearing it records nothing.
			textBoxEntry.Text = "";
			RefreshList();
		}

		private void buttonRemove_Click(object sender, System.EventArgs e)
		{
			string entry = ChosenEntry();
			if (entry == null)
				return;

			Workspace.modified = true;
			// The combo box is given the entry text, not the list index.
			comboBox.Remove(entry);
			RefreshList();
		}

		private void buttonChangeSelected_Click(object sender, System.EventArgs e)
		{
			string entry = ChosenEntry();
			if (entry == null)
				return;

			Workspace.modified = true;
			// The combo box's own Select decides which items end up selected; RefreshList then
			// redraws every marker from that result.
			comboBox.Select(entry);
			RefreshList();
		}

		private void checkBoxRequired_CheckedChanged(object sender, System.EventArgs e)
		{
			// Set on every toggle, including one that returns the box to its loaded state.
			Workspace.modified = true;
			comboBox.required = checkBoxRequired.Checked;
		}

		private void checkBoxReadOnly_CheckedChanged(object sender, System.EventArgs e)
		{
			Workspace.modified = true;
			comboBox.readOnly = checkBoxReadOnly.Checked;
		}

		private void textBoxHint_TextChanged(object sender, System.EventArgs e)
		{
			// Every keystroke copies the whole text, so comboBox.hint always matches the box.
			Workspace.modified = true;
			comboBox.hint = textBoxHint.Text;
		}

		private void textBoxError_TextChanged(object sender, System.EventArgs e)
		{
			Workspace.modified = true;
			comboBox.error = textBoxError.Text;
		}

		//
		// Status Bar Tool Tips
		//
		private void textBoxEntry_GotFocus(object sender, System.EventArgs e)
		{
			// Needs Init to have run, because workspaceBeingEdited and comboBox are null until
			// then.
			workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipAdd(comboBox.name);
		}

		private void listBoxEntries_GotFocus(object sender, System.EventArgs e)
		{
			workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipComboBox;
		}

		private void buttons_GotFocus(object sender, System.EventArgs e)
		{
			workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipAll(comboBox.name);
		}

		private void checkBoxRequired_GotFocus(object sender, System.EventArgs e)
		{
			workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipEditFieldRequired;
		}

		private void checkBoxReadOnly_GotFocus(object sender, System.EventArgs e)
		{
			workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipEditFieldReadOnly;
		}

		private void textBoxHint_GotFocus(object sender, System.EventArgs e)
		{
			workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipEditFieldHint;
		}

		private void textBoxError_GotFocus(object sender, System.EventArgs e)
		{
			workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipEditFieldError;
		}
	}
}
