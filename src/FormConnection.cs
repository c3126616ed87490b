/*
 * Edits one connection file's settings: its name, the server-validation options, the server names,
 * the certificate list and fast reconnect. Init binds the form to a Workspace and a FileConnection
 * and copies the file's values into the controls while the change handlers are detached. It then
 * reattaches the handlers, so after loading, each user edit is written straight back into the
 * FileConnection and marks it Modified. Certificate edits change the file's certs collection, and
 * RefreshCerts then rebuilds the list box from it. Init must run before any handler fires, because
 * every handler reads the workspace or the file through fields that Init sets.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using System.ComponentModel;

#endregion

namespace WispBuilder
{
	/// <summary>
	/// Summary description for FormConnection.
	/// </summary>
	public class FormConnection : System.Windows.Forms.Form
	{
		#region Class Data
		/// <summary>
		/// The workspace to use for things like MRU saving.
		/// </summary>
		private Workspace workspaceBeingEdited = null;

		/// <summary>
		/// The file that we are editing.
		/// </summary>
		private FileConnection connectionFileBeingEdited = null;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// Receives the workspace and this file from Init and is enabled or disabled together with
        /// the rest of the form through SetEnabled.
        /// </summary>
        private FileInformation_Control fileInformation_Control1;
        private System.Windows.Forms.CheckBox checkBoxServerValidation;
        /// <summary>
        /// Holds the file's serverNames text. It is only editable while editing is allowed, server
        /// validation is on and checkBoxEnableServers is checked.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxServers;
        private System.Windows.Forms.CheckBox checkBoxEnableServers;
        private System.Windows.Forms.GroupBox groupBoxCerts;
        private System.Windows.Forms.Button buttonRename;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.TextBox textBoxCert;
        /// <summary>
        /// MultiExtended selection lets Delete act on several certificates at once. Rename checks
        /// that exactly one is selected.
        /// </summary>
        private System.Windows.Forms.ListBox listBoxCerts;
        private System.Windows.Forms.CheckBox checkBoxDisableUserPromptForServerValidation;
        private System.Windows.Forms.CheckBox checkBoxFastReconnect;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.GroupBox groupBoxServerValidation;
        private System.ComponentModel.IContainer components;
		#endregion

		#region Constructor / Destructor
		public FormConnection()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// 
			// initialize UI strings
			//
			this.labelName.Text = SR.ConnectionName;
			// Every caption set here replaces the placeholder text that InitializeComponent
			// assigned just before.
			this.groupBoxServerValidation.Text = SR.ConnectionSeverValidation;
			this.checkBoxServerValidation.Text = SR.ConnectionEnableSeverValidation;
			this.checkBoxEnableServers.Text = SR.ConnectionEnableSeverNames;
			this.groupBoxCerts.Text = SR.ConnectionCertificates;
			this.checkBoxDisableUserPromptForServerValidation.Text = SR.ConnectionDisableUserPromptForServerValidation;
			this.checkBoxFastReconnect.Text = SR.ConnectionEnableFastReconnect;
			this.buttonAdd.Text = SR.Add;
			this.buttonDelete.Text = SR.RemoveSelected; 
			this.buttonRename.Text = SR.RenameSelected;
			// Replaces the designer's MHTML filter and title with the resource strings, so the
			// designer values never reach the user.
			this.openFileDialog.Filter = SR.XmlFileFilter;
			this.openFileDialog.Title = SR.XmlImportFileDialog;
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Can run more than once on the same form instance. Every handler it adds is removed
		/// first, so repeated calls leave each handler attached exactly once.
		/// </summary>
		public void Init(Workspace workSpaceToEdit, FileConnection connectionFileToEdit)
		{
			this.workspaceBeingEdited = workSpaceToEdit;
			this.connectionFileBeingEdited = connectionFileToEdit;

			// eVERSION selects which extra field the shared file-information control shows for
			// this file type.
			this.fileInformation_Control1.Init(workspaceBeingEdited, connectionFileBeingEdited, FileInformation_Control.eEXTRA_FIELD.eVERSION);

			// initialize the controls, with the handlers of an earlier Init detached
			this.textBoxServers.TextChanged -= new EventHandler(textBoxServers_TextChanged);
			this.checkBoxServerValidation.CheckedChanged -= new EventHandler(checkBoxServerValidation_CheckedChanged);
			this.checkBoxEnableServers.CheckedChanged -= new EventHandler(checkBoxEnableServers_CheckedChanged);
			this.textBoxName.TextChanged -= new EventHandler(textBoxName_TextChanged);
			this.checkBoxDisableUserPromptForServerValidation.CheckedChanged -= new EventHandler(checkBoxDisableUserPromptForServerValidation_CheckedChanged);
			this.checkBoxFastReconnect.CheckedChanged -= new EventHandler(checkBoxFastReconnect_CheckedChanged);
			this.textBoxCert.KeyDown -= new System.Windows.Forms.KeyEventHandler(textBoxCert_KeyDown);
			// These assignments run while the TextChanged and CheckedChanged handlers are
			// detached. Loading the values therefore does not set Modified or write anything back
			// into the file.
			this.checkBoxDisableUserPromptForServerValidation.Checked = this.connectionFileBeingEdited.disableUserPromptForServerValidation;
			this.checkBoxEnableServers.Checked = this.connectionFileBeingEdited.enableServers;
			this.checkBoxFastReconnect.Checked = this.connectionFileBeingEdited.fastReconnect;
			this.checkBoxServerValidation.Checked = this.connectionFileBeingEdited.enableServerValidation;
			this.textBoxName.Text = this.connectionFileBeingEdited.name;
			this.textBoxServers.Text = this.connectionFileBeingEdited.serverNames;

			// add the event handlers
			this.textBoxServers.TextChanged += new EventHandler(textBoxServers_TextChanged);
			this.checkBoxServerValidation.CheckedChanged += new EventHandler(checkBoxServerValidation_CheckedChanged);
			this.checkBoxEnableServers.CheckedChanged += new EventHandler(checkBoxEnableServers_CheckedChanged);
			this.textBoxName.TextChanged += new EventHandler(textBoxName_TextChanged);
			this.checkBoxDisableUserPromptForServerValidation.CheckedChanged += new EventHandler(checkBoxDisableUserPromptForServerValidation_CheckedChanged);
			this.checkBoxFastReconnect.CheckedChanged += new EventHandler(checkBoxFastReconnect_CheckedChanged);

			this.toolTip.SetToolTip(this.buttonAdd, SR.ToolTipButtonAdd);
			this.toolTip.SetToolTip(this.buttonDelete, SR.ToolTipButtonRemove);
			this.toolTip.SetToolTip(this.buttonRename, SR.ToolTipButtonRename);

			// Fills the certificate list before the Enter-key handler is reattached.
			this.RefreshCerts();
			// Detached earlier, so this restores a single subscription.
			this.textBoxCert.KeyDown += new System.Windows.Forms.KeyEventHandler(textBoxCert_KeyDown);

			// Detached first, so each stays attached once however often Init runs.
			this.textBoxName.GotFocus -= new EventHandler(textBoxName_GotFocus);
			this.checkBoxServerValidation.GotFocus -= new EventHandler(checkBoxServerValidation_GotFocus);
			this.checkBoxEnableServers.GotFocus -= new EventHandler(checkBoxEnableServers_GotFocus);
			this.textBoxServers.GotFocus -= new EventHandler(textBoxServers_GotFocus);
			this.textBoxCert.GotFocus -= new EventHandler(textBoxCert_GotFocus);
			this.listBoxCerts.GotFocus -= new EventHandler(listBoxCerts_GotFocus);
			this.checkBoxDisableUserPromptForServerValidation.GotFocus -= new EventHandler(checkBoxDisableUserPromptForServerValidation_GotFocus);
			this.checkBoxFastReconnect.GotFocus -= new EventHandler(checkBoxFastReconnect_GotFocus);
			this.textBoxName.GotFocus += new EventHandler(textBoxName_GotFocus);
			this.checkBoxServerValidation.GotFocus += new EventHandler(checkBoxServerValidation_GotFocus);
			this.checkBoxEnableServers.GotFocus += new EventHandler(checkBoxEnableServers_GotFocus);
			this.textBoxServers.GotFocus += new EventHandler(textBoxServers_GotFocus);
			this.textBoxCert.GotFocus += new EventHandler(textBoxCert_GotFocus);
			this.listBoxCerts.GotFocus += new EventHandler(listBoxCerts_GotFocus);
			this.checkBoxDisableUserPromptForServerValidation.GotFocus += new EventHandler(checkBoxDisableUserPromptForServerValidation_GotFocus);
			this.checkBoxFastReconnect.GotFocus += new EventHandler(checkBoxFastReconnect_GotFocus);

			// Locks the controls when the sub file being edited is marked sameAsEnglish. For
			// example, with sameAsEnglish true, SetEnabled(false) disables everything, including
			// checkBoxServerValidation, so the user cannot turn validation back on.
			SetEnabled(!this.workspaceBeingEdited.formMain.subFileBeingEdited.sameAsEnglish);
			// Makes the server-validation controls follow the validation check box as loaded,
			// and keeps them off when editing is.
			this.SetServerValidationEnabled(this.checkBoxServerValidation.Checked && !this.workspaceBeingEdited.formMain.subFileBeingEdited.sameAsEnglish);
			// The form is shown only after all values and handlers are in place.
			this.Show();
		}

		/// <summary>
		/// Set all of the controls to be enabled / disabled to the state sent in.
		/// </summary>
		/// <param name="enabled"></param>
		public void SetEnabled(bool enabled)
		{
			// Passes the same flag through, so in Init the state of the validation controls is
			// settled by the call that follows SetEnabled.
			SetServerValidationEnabled(enabled);
			this.fileInformation_Control1.Enabled = enabled;
			this.checkBoxFastReconnect.Enabled = enabled;
			this.checkBoxServerValidation.Enabled = enabled;
			// textBoxName and labelName are invisible in the designer layout, but the name box is
			// still enabled or disabled here like the other editable controls.
			this.textBoxName.Enabled = enabled;
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Set the server validation controls to be enabled / disabled to the state sent in and
		/// take into account the current state of the checkBoxEnableServers check box.
		/// </summary>
		/// <param name="enabled"></param>
		private void SetServerValidationEnabled(bool enabled)
		{
			// Leaves checkBoxServerValidation itself untouched, so the user can still re-enable
			// validation after unchecking it.
			this.checkBoxEnableServers.Enabled = enabled;
			this.checkBoxDisableUserPromptForServerValidation.Enabled = enabled;
			// textBoxServers needs two conditions. For example, with enabled true and
			// checkBoxEnableServers unchecked, it stays disabled. With enabled false, it is
			// disabled whatever the check box says.
			if (enabled == true)
			{
				this.textBoxServers.Enabled = this.checkBoxEnableServers.Checked;
			}
			else
			{
				this.textBoxServers.Enabled = false;
			}

			this.buttonRename.Enabled = enabled;
			this.buttonDelete.Enabled = enabled;
			this.buttonAdd.Enabled = enabled;
			this.textBoxCert.Enabled = enabled;
			this.listBoxCerts.Enabled = enabled;
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.fileInformation_Control1 = new WispBuilder.FileInformation_Control();
            this.groupBoxServerValidation = new System.Windows.Forms.GroupBox();
            this.checkBoxDisableUserPromptForServerValidation = new System.Windows.Forms.CheckBox();
            this.groupBoxCerts = new System.Windows.Forms.GroupBox();
            this.buttonRename = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.textBoxCert = new System.Windows.Forms.TextBox();
            this.listBoxCerts = new System.Windows.Forms.ListBox();
            this.checkBoxEnableServers = new System.Windows.Forms.CheckBox();
            this.textBoxServers = new System.Windows.Forms.TextBox();
            this.checkBoxServerValidation = new System.Windows.Forms.CheckBox();
            this.checkBoxFastReconnect = new System.Windows.Forms.CheckBox();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.groupBoxServerValidation.SuspendLayout();
            this.groupBoxCerts.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "MHTML(Mhtm,Mhtml,Mht)|*.mhtml;*.mhtm;*.mht;|All Files(*.*)|*.*";
            this.openFileDialog.Title = "Select a MHTML file";
            // 
            // fileInformation_Control1
            // 
            this.fileInformation_Control1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fileInformation_Control1.Location = new System.Drawing.Point(8, 8);
            this.fileInformation_Control1.Name = "fileInformation_Control1";
            this.fileInformation_Control1.Size = new System.Drawing.Size(631, 120);
            this.fileInformation_Control1.TabIndex = 12;
            // 
            // groupBoxServerValidation
            // 
            this.groupBoxServerValidation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxServerValidation.Controls.Add(this.checkBoxDisableUserPromptForServerValidation);
            this.groupBoxServerValidation.Controls.Add(this.groupBoxCerts);
            this.groupBoxServerValidation.Controls.Add(this.checkBoxEnableServers);
            this.groupBoxServerValidation.Controls.Add(this.textBoxServers);
            this.groupBoxServerValidation.Controls.Add(this.checkBoxServerValidation);
            this.groupBoxServerValidation.Location = new System.Drawing.Point(8, 160);
            this.groupBoxServerValidation.Name = "groupBoxServerValidation";
            this.groupBoxServerValidation.Size = new System.Drawing.Size(631, 312);
            this.groupBoxServerValidation.TabIndex = 14;
            this.groupBoxServerValidation.TabStop = false;
            this.groupBoxServerValidation.Text = "ServerValidation";
            // 
            // checkBoxDisableUserPromptForServerValidation
            // 
            this.checkBoxDisableUserPromptForServerValidation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxDisableUserPromptForServerValidation.Location = new System.Drawing.Point(8, 280);
            this.checkBoxDisableUserPromptForServerValidation.Name = "checkBoxDisableUserPromptForServerValidation";
            this.checkBoxDisableUserPromptForServerValidation.Size = new System.Drawing.Size(607, 24);
            this.checkBoxDisableUserPromptForServerValidation.TabIndex = 5;
            this.checkBoxDisableUserPromptForServerValidation.Text = "checkBoxDisableUserPromptForServerValidation";
            // 
            // groupBoxCerts
            // 
            this.groupBoxCerts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCerts.Controls.Add(this.buttonRename);
            this.groupBoxCerts.Controls.Add(this.buttonDelete);
            this.groupBoxCerts.Controls.Add(this.buttonAdd);
            this.groupBoxCerts.Controls.Add(this.textBoxCert);
            this.groupBoxCerts.Controls.Add(this.listBoxCerts);
            this.groupBoxCerts.Location = new System.Drawing.Point(16, 96);
            this.groupBoxCerts.Name = "groupBoxCerts";
            this.groupBoxCerts.Size = new System.Drawing.Size(599, 176);
            this.groupBoxCerts.TabIndex = 4;
            this.groupBoxCerts.TabStop = false;
            this.groupBoxCerts.Text = "CERTS";
            // 
            // buttonRename
            // 
            this.buttonRename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRename.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonRename.Location = new System.Drawing.Point(511, 120);
            this.buttonRename.Name = "buttonRename";
            this.buttonRename.Size = new System.Drawing.Size(75, 40);
            this.buttonRename.TabIndex = 8;
            this.buttonRename.Text = "Rename Selected";
            this.buttonRename.Click += new System.EventHandler(this.buttonRename_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonDelete.Location = new System.Drawing.Point(511, 64);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(75, 40);
            this.buttonDelete.TabIndex = 7;
            this.buttonDelete.Text = "Delete Selected";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonAdd.Location = new System.Drawing.Point(511, 24);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.TabIndex = 5;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // textBoxCert
            // 
            this.textBoxCert.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCert.Location = new System.Drawing.Point(16, 24);
            this.textBoxCert.Name = "textBoxCert";
            this.textBoxCert.Size = new System.Drawing.Size(479, 20);
            this.textBoxCert.TabIndex = 4;
            this.textBoxCert.Text = "";
            // 
            // listBoxCerts
            // 
            this.listBoxCerts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxCerts.HorizontalScrollbar = true;
            this.listBoxCerts.Location = new System.Drawing.Point(16, 64);
            this.listBoxCerts.Name = "listBoxCerts";
            this.listBoxCerts.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxCerts.Size = new System.Drawing.Size(479, 95);
            this.listBoxCerts.TabIndex = 6;
            // 
            // checkBoxEnableServers
            // 
            this.checkBoxEnableServers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxEnableServers.Location = new System.Drawing.Point(16, 40);
            this.checkBoxEnableServers.Name = "checkBoxEnableServers";
            this.checkBoxEnableServers.Size = new System.Drawing.Size(584, 24);
            this.checkBoxEnableServers.TabIndex = 2;
            this.checkBoxEnableServers.Text = "EnableServers:";
            // 
            // textBoxServers
            // 
            this.textBoxServers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxServers.Location = new System.Drawing.Point(32, 64);
            this.textBoxServers.Name = "textBoxServers";
            this.textBoxServers.Size = new System.Drawing.Size(568, 20);
            this.textBoxServers.TabIndex = 1;
            this.textBoxServers.Text = "textBoxServers";
            // 
            // checkBoxServerValidation
            // 
            this.checkBoxServerValidation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxServerValidation.Location = new System.Drawing.Point(16, 16);
            this.checkBoxServerValidation.Name = "checkBoxServerValidation";
            this.checkBoxServerValidation.Size = new System.Drawing.Size(584, 24);
            this.checkBoxServerValidation.TabIndex = 0;
            this.checkBoxServerValidation.Text = "EnableServerValidation";
            // 
            // checkBoxFastReconnect
            // 
            this.checkBoxFastReconnect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxFastReconnect.Location = new System.Drawing.Point(16, 480);
            this.checkBoxFastReconnect.Name = "checkBoxFastReconnect";
            this.checkBoxFastReconnect.Size = new System.Drawing.Size(607, 24);
            this.checkBoxFastReconnect.TabIndex = 15;
            this.checkBoxFastReconnect.Text = "FastReconnect";
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(24, 136);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(88, 23);
            this.labelName.TabIndex = 16;
            this.labelName.Text = "NAME";
            this.labelName.Visible = false;
            // 
            // textBoxName
            // 
            this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxName.Location = new System.Drawing.Point(112, 136);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(512, 20);
            this.textBoxName.TabIndex = 17;
            this.textBoxName.Text = "";
            this.textBoxName.Visible = false;
            // 
            // FormConnection
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(647, 638);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.checkBoxFastReconnect);
            this.Controls.Add(this.groupBoxServerValidation);
            this.Controls.Add(this.fileInformation_Control1);
            this.Name = "FormConnection";
            this.groupBoxServerValidation.ResumeLayout(false);
            this.groupBoxCerts.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region Clean up any resources being used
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
		#endregion

		#region Control Event Handlers
		/// <summary>
		/// Rebuilds the list box in the enumeration order of the file's certs collection. Any
		/// current selection is lost, so each add, delete or rename leaves nothing selected.
		/// </summary>
		private void RefreshCerts()
		{
			// refresh the list
			this.listBoxCerts.Items.Clear();
			foreach (String item in this.connectionFileBeingEdited.certs)
			{
				this.listBoxCerts.Items.Add(item);
			}
		}

		/// <summary>
		/// Also called from textBoxCert_KeyDown with null sender and args. Neither argument is read
		/// here.
		/// </summary>
		private void buttonAdd_Click(object sender, System.EventArgs e)
		{
			// Input that is empty or only whitespace is rejected with an error, and certs is left
			// unchanged.
			if (this.textBoxCert.Text.Trim().Length == 0)
			{
				MessageBox.Show(SR.ErrorAddEmpty, SR.WispBuilder, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// Certs are stored trimmed and upper-cased, so duplicates are found regardless of case
			// and surrounding spaces; "ab12 " and "AB12" count as the same entry.
			if (this.connectionFileBeingEdited.certs.Contains(this.textBoxCert.Text.Trim().ToUpper()) == true)
			{
				MessageBox.Show(SR.ErrorItemExists, SR.WispBuilder, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// Modified is set before the collection changes, and only once the input has passed
			// both checks.
			this.connectionFileBeingEdited.Modified = true;
			this.connectionFileBeingEdited.certs.Remove(this.textBoxCert.Text.Trim().ToUpper());
			// The text box keeps its contents after a successful add, so pressing Add again
			// reports that the item exists.
			this.connectionFileBeingEdited.certs.Add(this.textBoxCert.Text.Trim().ToUpper());

			// Rebuilds the list so the new upper-cased entry shows up.
			this.RefreshCerts();
		}

		/// <summary>
		/// Reports an error when nothing is selected. Otherwise it removes every selected
		/// certificate from the file, matching each one by its list text.
		/// </summary>
		private void buttonDelete_Click(object sender, System.EventArgs e)
		{
			if (this.listBoxCerts.SelectedItems.Count == 0)
			{
				MessageBox.Show(SR.ErrorNoneSelected, SR.WispBuilder, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			this.connectionFileBeingEdited.Modified = true;
			// The loop walks the list box's selection and changes only the file's collection. The
			// list itself is rebuilt afterwards by RefreshCerts.
			foreach (String item in this.listBoxCerts.SelectedItems)
			{
				this.connectionFileBeingEdited.certs.Remove(item);
			}

			this.RefreshCerts();
		}

		private void buttonRename_Click(object sender, System.EventArgs e)
		{
			if (this.listBoxCerts.SelectedItems.Count == 0)
			{
				MessageBox.Show(SR.ErrorNoneSelected, SR.WispBuilder, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			else if (this.listBoxCerts.SelectedItems.Count > 1)
			{
				MessageBox.Show(SR.ErrorRenameOne, SR.WispBuilder, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// The prompt starts with the selected text and opens 100 pixels right of and 200
			// pixels below the main form's top-left corner.
			String newString = Microsoft.VisualBasic.Interaction.InputBox(SR.PromptRename, SR.WispBuilder, this.listBoxCerts.SelectedItem.ToString(), this.workspaceBeingEdited.formMain.Location.X + 100, this.workspaceBeingEdited.formMain.Location.Y + 200);

			// InputBox returns an empty string when cancelled. A name made only of spaces is
			// treated the same way, and the method returns with nothing changed.
			if (newString.Trim().Length == 0)		// canceled
			{
				return;
			}

			// The check uses the trimmed, upper-cased new name, so a rename that only changes
			// case, or keeps the same name, reports the item as existing.
			if (this.connectionFileBeingEdited.certs.Contains(newString.Trim().ToUpper()) == true)
			{
				MessageBox.Show(SR.ErrorItemExists, SR.WispBuilder, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			this.connectionFileBeingEdited.Modified = true;
			// The old entry is removed by its displayed text and the new one is stored trimmed
			// and upper-cased.
			this.connectionFileBeingEdited.certs.Remove(this.listBoxCerts.SelectedItem.ToString());
			// Removing the old entry and adding the new one puts the renamed certificate wherever
			// Add places new items in the collection.
			this.connectionFileBeingEdited.certs.Add(newString.Trim().ToUpper());

			this.RefreshCerts();
		}

		/// <summary>
		/// Called anytime the user updates the name.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBoxName_TextChanged(object sender, EventArgs e)
		{
			// Fires on every keystroke, so each character typed sets Modified and replaces the
			// whole stored name.
			this.connectionFileBeingEdited.Modified = true;
			this.connectionFileBeingEdited.name = this.textBoxName.Text;
		}


		/// <summary>
		/// Whether to use the Servers or not.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkBoxEnableServers_CheckedChanged(object sender, System.EventArgs e)
		{
			// Stores the flag in the file and enables the server-names box to match. It only runs
			// when checkBoxEnableServers is enabled, which needs validation turned on.
			this.connectionFileBeingEdited.Modified = true;
			this.connectionFileBeingEdited.enableServers = this.checkBoxEnableServers.Checked;
			this.textBoxServers.Enabled =  this.checkBoxEnableServers.Checked;
		}


		/// <summary>
		/// Whether to use the Server Validation or not.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkBoxServerValidation_CheckedChanged(object sender, System.EventArgs e)
		{
			// Besides storing the flag, this re-derives the enabled state of the validation group.
			// For example, unchecking disables the server names box, the certificate controls and
			// the two inner check boxes.
			this.connectionFileBeingEdited.Modified = true;
			this.connectionFileBeingEdited.enableServerValidation = this.checkBoxServerValidation.Checked;
			this.SetServerValidationEnabled(this.checkBoxServerValidation.Checked);
		}


		/// <summary>
		/// Whether to disable the user prompt for server validation or not.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkBoxDisableUserPromptForServerValidation_CheckedChanged(object sender, System.EventArgs e)
		{
			// Stores the check box state in the file and marks it Modified.
			this.connectionFileBeingEdited.Modified = true;
			this.connectionFileBeingEdited.disableUserPromptForServerValidation = this.checkBoxDisableUserPromptForServerValidation.Checked;
		}


		/// <summary>
		/// Called when the textBoxServers get modified to save the updates to the Xml.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBoxServers_TextChanged(object sender, System.EventArgs e)
		{
			// Stores the full text on each change and does no parsing or validation of the server
			// names.
			this.connectionFileBeingEdited.Modified = true;
			this.connectionFileBeingEdited.serverNames = this.textBoxServers.Text;
		}


		/// <summary>
		/// Called when the checkBoxFastReconnect get modified to save the updates to the Xml.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkBoxFastReconnect_CheckedChanged(object sender, System.EventArgs e)
		{
			// Stores the fast-reconnect state in the file and marks it Modified.
			this.connectionFileBeingEdited.Modified = true;
			this.connectionFileBeingEdited.fastReconnect = this.checkBoxFastReconnect.Checked;
		}

		#endregion


		#region Tooltip Help

		/// <summary>
		/// Tool tip to change the status bar focus to the selected UI element.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBoxName_GotFocus(object sender, EventArgs e)
		{
			// Each GotFocus handler in this region writes a hint for the focused control into the
			// main form's status bar. The text stays there until another focus handler or other
			// code replaces it.
			this.workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipConnectionName;
		}

		/// <summary>
		/// Tool tip to change the status bar focus to the selected UI element.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBoxServers_GotFocus(object sender, EventArgs e)
		{
			this.workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipServerNames;
		}

		/// <summary>
		/// Tool tip to change the status bar focus to the selected UI element.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBoxCert_GotFocus(object sender, EventArgs e)
		{
			// The hint for the entry box differs from the one for the list box below, which
			// describes the list of stored certificates.
			this.workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipAddCerificates;
		}

		/// <summary>
		/// Tool tip to change the status bar focus to the selected UI element.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listBoxCerts_GotFocus(object sender, EventArgs e)
		{
			this.workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipAllCerificates;
		}

		/// <summary>
		/// Tool tip to change the status bar focus to the selected UI element.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkBoxDisableUserPromptForServerValidation_GotFocus(object sender, EventArgs e)
		{
			this.workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipDisableUserPrompt;
		}

		/// <summary>
		/// Tool tip to change the status bar focus to the selected UI element.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkBoxFastReconnect_GotFocus(object sender, EventArgs e)
		{
			this.workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipFastReconnect;
		}

		/// <summary>
		/// Tool tip to change the status bar focus to the selected UI element.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkBoxServerValidation_GotFocus(object sender, EventArgs e)
		{
			this.workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipEnableServerValidation;
		}

		/// <summary>
		/// Tool tip to change the status bar focus to the selected UI element.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkBoxEnableServers_GotFocus(object sender, EventArgs e)
		{
			this.workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipEnableServerNames;
		}

		#endregion

		/// <summary>
		/// Handles whether 'enter' was clicked on the textBoxCert to still add the cert
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBoxCert_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Pressing Enter in the certificate box runs the same checks and add as the Add
			// button.
			if (e.KeyCode == Keys.Enter)
			{
				this.buttonAdd_Click(null, null);
				// Marks the key as handled so no other KeyDown handler acts on this Enter press.
				e.Handled = true;
			}
		}
	}
}
