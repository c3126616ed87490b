/*
 * Edits one master file's settings: its domain name, its TTL and its list of supported languages.
 * Init must run before the form is used, because every event handler reads the workspace and file
 * it stores. Each edit writes straight into the FileMaster and sets its Modified flag. After
 * adding, removing or renaming a language, the form rebuilds its list box from languagesSupported
 * and asks the main form to reload its tree view. Focus handlers put help text in the main form's
 * status bar.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WispBuilder {
	public class FormMaster : System.Windows.Forms.Form
	{

		/// <summary>
		/// Set only by Init; the handlers use it to reach the main form's tree view, status bar and
		/// window position.
		/// </summary>
		private Workspace workspaceBeingEdited;
		/// <summary>
		/// The object every edit is written to; handlers assume it is non-null.
		/// </summary>
		private FileMaster fileMasterBeingEdited;

		private System.Windows.Forms.GroupBox groupBox;
		private System.Windows.Forms.Label labelDomainName;
		private System.Windows.Forms.TextBox textBoxDomainName;
		private System.Windows.Forms.Label labelTTL;
		private System.Windows.Forms.TextBox textBoxTTL;
		private System.Windows.Forms.ToolTip toolTip;
		private WispBuilder.FileInformation_Control fileInformation_Control1;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.ListBox listBoxNames;
		private System.Windows.Forms.Button buttonRename;
		private System.ComponentModel.IContainer components;

		public FormMaster()
		{

			InitializeComponent();

			groupBox.Text		= SR.Languages;
			labelTTL.Text		= SR.TTL;
			labelDomainName.Text	= SR.DomainName;
			buttonAdd.Text		= SR.Add;
			buttonDelete.Text	= SR.RemoveSelected;
			buttonRename.Text	= SR.RenameSelected;

			toolTip.SetToolTip(buttonAdd,	SR.ToolTipButtonAdd);
			toolTip.SetToolTip(buttonDelete,	SR.ToolTipButtonRemove);
			toolTip.SetToolTip(buttonRename,	SR.ToolTipButtonRename);

			textBoxName.KeyDown			+= new System.Windows.Forms.KeyEventHandler(this.textBoxName_KeyDown);
			textBoxDomainName.GotFocus	+= new System.EventHandler(this.textBoxDomainName_GotFocus);
			textBoxTTL.GotFocus			+= new System.EventHandler(this.textBoxTTL_GotFocus);
			textBoxName.GotFocus		+= new System.EventHandler(this.textBoxName_GotFocus);
			listBoxNames.GotFocus		+= new System.EventHandler(this.listBoxNames_GotFocus);

		}

		/// <summary>
		/// The file information control is filled before the text boxes, and the list is rebuilt
		/// before Show, so the form first appears with current data.
		/// </summary>
		public void Init(Workspace workspace, FileMaster fileMaster) 
		{

			workspaceBeingEdited = workspace;
			fileMasterBeingEdited = fileMaster;

			labelDomainName.Text = SR.DomainName;
			labelTTL.Text = SR.TTL;

			fileInformation_Control1.Init(workspaceBeingEdited, fileMasterBeingEdited, FileInformation_Control.eEXTRA_FIELD.eNONE);
			textBoxDomainName.TextChanged	-= new System.EventHandler(this.textBoxDomainName_TextChanged);
			textBoxTTL.TextChanged			-= new System.EventHandler(this.textBoxTTL_TextChanged);
			textBoxDomainName.Text = fileMasterBeingEdited.masterDomainName;
			textBoxTTL.Text = fileMasterBeingEdited.masterTTL.ToString();
			// These handlers are detached while the boxes are filled and attached again after, so
			// loading the stored values does not mark the file as modified.
			textBoxDomainName.TextChanged	+= new System.EventHandler(this.textBoxDomainName_TextChanged);
			textBoxTTL.TextChanged			+= new System.EventHandler(this.textBoxTTL_TextChanged);


			RefreshList();

			Show();

		}

		/// <summary>
		/// Clears and refills the list box from languagesSupported in collection order, so it shows
		/// the stored names and not any earlier list state.
		/// </summary>
		private void RefreshList()
		{

			listBoxNames.Items.Clear();
			foreach (LanguageSupported language in fileMasterBeingEdited.languagesSupported)
				listBoxNames.Items.Add(language.language);

		}


		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBox = new System.Windows.Forms.GroupBox();
			this.buttonRename = new System.Windows.Forms.Button();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.listBoxNames = new System.Windows.Forms.ListBox();
			this.labelDomainName = new System.Windows.Forms.Label();
			this.textBoxDomainName = new System.Windows.Forms.TextBox();
			this.labelTTL = new System.Windows.Forms.Label();
			this.textBoxTTL = new System.Windows.Forms.TextBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.fileInformation_Control1 = new WispBuilder.FileInformation_Control();
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox
			// 
			this.groupBox.Controls.Add(this.buttonRename);
			this.groupBox.Controls.Add(this.buttonDelete);
			this.groupBox.Controls.Add(this.buttonAdd);
			this.groupBox.Controls.Add(this.textBoxName);
			this.groupBox.Controls.Add(this.listBoxNames);
			this.groupBox.Location = new System.Drawing.Point(8, 160);
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new System.Drawing.Size(264, 176);
			this.groupBox.TabIndex = 5;
			this.groupBox.TabStop = false;
			this.groupBox.Text = "Language supported";
			// 
			// buttonRename
			// 
			this.buttonRename.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonRename.Location = new System.Drawing.Point(168, 120);
			this.buttonRename.Name = "buttonRename";
			this.buttonRename.Size = new System.Drawing.Size(75, 40);
			this.buttonRename.TabIndex = 7;
			this.buttonRename.Text = "Rename Selected";
			this.buttonRename.Click += new System.EventHandler(this.buttonRename_Click);
			// 
			// buttonDelete
			// 
			this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonDelete.Location = new System.Drawing.Point(168, 64);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(75, 40);
			this.buttonDelete.TabIndex = 6;
			this.buttonDelete.Text = "Delete Selected";
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// buttonAdd
			// 
			this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonAdd.Location = new System.Drawing.Point(168, 24);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.TabIndex = 4;
			this.buttonAdd.Text = "Add";
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// textBoxName
			// 
			this.textBoxName.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
			this.textBoxName.Location = new System.Drawing.Point(16, 24);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(120, 20);
			this.textBoxName.TabIndex = 3;
			this.textBoxName.Text = "";
			// 
			// listBoxNames
			// 
			this.listBoxNames.HorizontalScrollbar = true;
			this.listBoxNames.Location = new System.Drawing.Point(16, 64);
			this.listBoxNames.Name = "listBoxNames";
			this.listBoxNames.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.listBoxNames.Size = new System.Drawing.Size(120, 95);
			this.listBoxNames.TabIndex = 5;
			// 
			// labelDomainName
			// 
			this.labelDomainName.Location = new System.Drawing.Point(16, 104);
			this.labelDomainName.Name = "labelDomainName";
			this.labelDomainName.TabIndex = 4;
			this.labelDomainName.Text = "Domain Name";
			// 
			// textBoxDomainName
			// 
			this.textBoxDomainName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxDomainName.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
			this.textBoxDomainName.Location = new System.Drawing.Point(112, 104);
			this.textBoxDomainName.Name = "textBoxDomainName";
			this.textBoxDomainName.Size = new System.Drawing.Size(352, 20);
			this.textBoxDomainName.TabIndex = 1;
			this.textBoxDomainName.Text = "";
			// 
			// labelTTL
			// 
			this.labelTTL.Location = new System.Drawing.Point(16, 128);
			this.labelTTL.Name = "labelTTL";
			this.labelTTL.Size = new System.Drawing.Size(96, 23);
			this.labelTTL.TabIndex = 5;
			this.labelTTL.Text = "TTL";
			// 
			// textBoxTTL
			// 
			this.textBoxTTL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxTTL.Location = new System.Drawing.Point(112, 128);
			this.textBoxTTL.Name = "textBoxTTL";
			this.textBoxTTL.Size = new System.Drawing.Size(352, 20);
			this.textBoxTTL.TabIndex = 2;
			this.textBoxTTL.Text = "";
			// 
			// fileInformation_Control1
			// 
			this.fileInformation_Control1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fileInformation_Control1.Location = new System.Drawing.Point(8, 8);
			this.fileInformation_Control1.Name = "fileInformation_Control1";
			this.fileInformation_Control1.Size = new System.Drawing.Size(472, 88);
			this.fileInformation_Control1.TabIndex = 0;
			// 
			// FormMaster
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(488, 582);
			this.Controls.Add(this.fileInformation_Control1);
			this.Controls.Add(this.textBoxTTL);
			this.Controls.Add(this.textBoxDomainName);
			this.Controls.Add(this.labelTTL);
			this.Controls.Add(this.labelDomainName);
			this.Controls.Add(this.groupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormMaster";
			this.Text = "FormMaster";
			this.groupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Runs on every keystroke: the name is stored at once and the information control is
		/// re-initialised so it shows the new domain.
		/// </summary>
		private void textBoxDomainName_TextChanged(object sender, System.EventArgs e) 
		{

			fileMasterBeingEdited.Modified = true;
			fileMasterBeingEdited.masterDomainName = textBoxDomainName.Text;
			fileInformation_Control1.Init(workspaceBeingEdited, fileMasterBeingEdited, FileInformation_Control.eEXTRA_FIELD.eNONE);

		}

		private void textBoxTTL_TextChanged(object sender, System.EventArgs e) 
		{

			// An empty box is left alone so the user can clear it before typing a new number;
			// masterTTL keeps its old value meanwhile.
			if (textBoxTTL.Text.Length == 0)
				return;

			try 
			{

				// Non-numeric text such as "abc", or a value beyond Int32 such as "9999999999",
				// throws and is caught below; "0" or "-5" parse but take the else branch. Writing
				// the stored value back changes Text, which runs this handler again on that value.
				int ttl = Int32.Parse(textBoxTTL.Text);
				if (ttl > 0) 
				{

					fileMasterBeingEdited.masterTTL = ttl;
					fileMasterBeingEdited.Modified = true;

				} 
				else 
				{

					MessageBox.Show(SR.ErrorGreaterThanZero, SR.WispBuilder, MessageBoxButtons.OK, MessageBoxIcon.Error);
					textBoxTTL.Text = fileMasterBeingEdited.masterTTL.ToString();

				}

			} 
			catch (Exception) 
			{

				MessageBox.Show(SR.ErrorInvalidNumber, SR.WispBuilder, MessageBoxButtons.OK, MessageBoxIcon.Error);
				textBoxTTL.Text = fileMasterBeingEdited.masterTTL.ToString();

			}

		}

		private void buttonDelete_Click(object sender, System.EventArgs e) 
		{

			if (listBoxNames.SelectedItems.Count == 0) 
			{

				MessageBox.Show(SR.ErrorNoneSelected, SR.WispBuilder, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;

			}

			// The loop removes from languagesSupported, not from the list box, so the
			// SelectedItems being enumerated is not changed mid-loop; RefreshList then syncs the
			// box.
			fileMasterBeingEdited.Modified = true;

			foreach (string selected in listBoxNames.SelectedItems) 
			{

				// The default language is skipped with a message, and the other selected names are
				// still removed.
				if (selected == SR.DefaultLanguage) 
				{

					MessageBox.Show(SR.ErrorDefaultLanguageRemove, SR.WispBuilder, MessageBoxButtons.OK, MessageBoxIcon.Error);

				} 
				else 
				{

					fileMasterBeingEdited.languagesSupported.Remove(fileMasterBeingEdited.languagesSupported.Get(selected));

				}

			}

			RefreshList();
			// The main tree view reloads so its language nodes match the changed list.
			workspaceBeingEdited.formMain.TreeViewLoad(false);

		}

		private void buttonAdd_Click(object sender, System.EventArgs e)
		{

			if (textBoxName.Text.Trim().Length == 0) 
			{

				MessageBox.Show(SR.ErrorAddEmpty, SR.WispBuilder, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;

			}

			// The lookup uses the lower-cased name, the same form AddNew stores, so "EN" and "en"
			// count as duplicates.
			if (fileMasterBeingEdited.languagesSupported.Get(textBoxName.Text.ToLower()) != null) 
			{

				MessageBox.Show(SR.ErrorItemExists, SR.WispBuilder, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;

			}

			fileMasterBeingEdited.Modified = true;
			fileMasterBeingEdited.languagesSupported.AddNew(textBoxName.Text.ToLower());

			RefreshList();
			workspaceBeingEdited.formMain.TreeViewLoad(false);

		}

		private void buttonRename_Click(object sender, System.EventArgs e) 
		{

			if (listBoxNames.SelectedItems.Count == 0) 
			{

				MessageBox.Show(SR.ErrorNoneSelected, SR.WispBuilder, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;

			}

			if (listBoxNames.SelectedItems.Count != 1) 
			{

				MessageBox.Show(SR.ErrorRenameOne, SR.WispBuilder, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;

			}

			// The default language cannot be renamed, matching the rule in buttonDelete_Click.
			if (listBoxNames.SelectedItem.ToString() == SR.DefaultLanguage) 
			{

				MessageBox.Show(SR.ErrorDefaultLanguageRename, SR.WispBuilder, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;

			}

			fileMasterBeingEdited.Modified = true;
			LanguageSupported supported = fileMasterBeingEdited.languagesSupported.Get(listBoxNames.SelectedItem.ToString());

			// The prompt opens 100 pixels right of and 200 below the main form's top-left corner,
			// with the current name filled in.
			string newName = Microsoft.VisualBasic.Interaction.InputBox(	SR.PromptRename, 
				SR.WispBuilder, 
				supported.language,
				workspaceBeingEdited.formMain.Location.X + 100, 
				workspaceBeingEdited.formMain.Location.Y + 200);

			// InputBox returns an empty string on Cancel, so Cancel and an all-blank entry both
			// leave the name as it was.
			if (newName.Trim().Length == 0) 
			{

				// do nothing
				return;

			} 

			// Entering the current name again finds itself here and shows the exists error.
			if (fileMasterBeingEdited.languagesSupported.Get(newName.ToLower()) == null) 
			{

				supported.language = newName.ToLower();

			} 
			else 
			{

				MessageBox.Show(SR.ErrorLanguageExists, SR.WispBuilder, MessageBoxButtons.OK, MessageBoxIcon.Error);

			}

			RefreshList();
			workspaceBeingEdited.formMain.TreeViewLoad(false);

		}

		private void textBoxDomainName_GotFocus(object sender, System.EventArgs e)
		{

			workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipDomainName;

		}

		private void textBoxTTL_GotFocus(object sender, System.EventArgs e)
		{

			workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipTtl;

		}

		private void textBoxName_GotFocus(object sender, System.EventArgs e)
		{

			workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipAddLanguage;

		}

		private void listBoxNames_GotFocus(object sender, System.EventArgs e)
		{

			workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipAllLanguage;

		}

		/// <summary>
		/// Pressing Enter in the name box runs the Add handler; Handled stops the key from being
		/// processed further.
		/// </summary>
		private void textBoxName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) 
		{

			if (e.KeyCode == Keys.Return)
			{

				buttonAdd_Click(null, null);
				e.Handled = true;

			}

		}

	}

}
