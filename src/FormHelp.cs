/*
 * Shows and edits one help file of a workspace. Init points the form at the workspace and the
 * FileHelp, hands both to the shared file information control, shows the stored MHTML file name
 * and then shows the form. From then on the text box is the only path for the name, whether it is
 * typed or picked with the browse button, and its change handler copies each new value into the
 * FileHelp. Init must run before the text box gets focus, because the focus handler reads the
 * workspace that Init sets.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WispBuilder
{
	/// <summary>
	/// Borderless form that edits one FileHelp inside a Workspace: the file information and the
	/// MHTML file that is embedded in the help file. Every edit writes straight into that object
	/// and sets its Modified flag.
	/// </summary>
	public class FormHelp : System.Windows.Forms.Form
	{
		private Workspace workspaceBeingEdited;
		private FileHelp helpFileBeingEdited;
		private FileInformation_Control fileInformation_Control1;
		private System.Windows.Forms.GroupBox groupBoxHelp;
		private System.Windows.Forms.Label labelMhtml;
		private System.Windows.Forms.TextBox textBoxMhtml;
		private System.Windows.Forms.Button buttonBrowse;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.ToolTip toolTip;
		private System.ComponentModel.IContainer components;

		public FormHelp()
		{
			// The SR texts below replace the labels and dialog settings that the designer sets.
			InitializeComponent();

			this.groupBoxHelp.Text = SR.FriendlyHelp;
			this.labelMhtml.Text = SR.HelpMthml;
			this.openFileDialog.Filter = SR.MhtmlFileFilter;
			this.openFileDialog.Title = SR.MhtmlFileDialogTitle;
			this.toolTip.SetToolTip(this.buttonBrowse, SR.ToolTipBrowse);

			// TextChanged is not attached here but in Init, so the removal in the first Init does
			// nothing and repeated Init calls leave it attached once.
			this.textBoxMhtml.GotFocus += new System.EventHandler(this.textBoxMhtml_GotFocus);
		}

		public void Init(Workspace workSpaceToEdit, FileHelp helpFileToEdit)
		{
			this.workspaceBeingEdited = workSpaceToEdit;
			this.helpFileBeingEdited = helpFileToEdit;

			this.fileInformation_Control1.Init(this.workspaceBeingEdited, this.helpFileBeingEdited,
				FileInformation_Control.eEXTRA_FIELD.eVERSION);

			// The handler is attached only after the stored name is shown, so loading the file
			// does not mark it as modified.
			this.textBoxMhtml.TextChanged -= new System.EventHandler(this.textBoxMhtml_TextChanged);
			this.textBoxMhtml.Text = this.helpFileBeingEdited.fileNameOfMHTML;
			this.textBoxMhtml.TextChanged += new System.EventHandler(this.textBoxMhtml_TextChanged);

			// Editing is turned off when the sub file being edited has sameAsEnglish set.
			SetEnabled(!this.workspaceBeingEdited.formMain.subFileBeingEdited.sameAsEnglish);

			Show();
		}

		public void SetEnabled(bool enabled)
		{
			fileInformation_Control1.Enabled = enabled;
			textBoxMhtml.Enabled = enabled;
			buttonBrowse.Enabled = enabled;
		}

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.fileInformation_Control1 = new WispBuilder.FileInformation_Control();
			this.groupBoxHelp = new System.Windows.Forms.GroupBox();
			this.labelMhtml = new System.Windows.Forms.Label();
			this.textBoxMhtml = new System.Windows.Forms.TextBox();
			this.buttonBrowse = new System.Windows.Forms.Button();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.groupBoxHelp.SuspendLayout();
			this.SuspendLayout();
			// 
			// fileInformation_Control1
			// 
			this.fileInformation_Control1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fileInformation_Control1.Location = new System.Drawing.Point(8, 8);
			this.fileInformation_Control1.Name = "fileInformation_Control1";
			this.fileInformation_Control1.Size = new System.Drawing.Size(472, 120);
			this.fileInformation_Control1.TabIndex = 0;
			// 
			// groupBoxHelp
			// 
			this.groupBoxHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxHelp.Controls.Add(this.labelMhtml);
			this.groupBoxHelp.Controls.Add(this.textBoxMhtml);
			this.groupBoxHelp.Controls.Add(this.buttonBrowse);
			this.groupBoxHelp.Location = new System.Drawing.Point(8, 136);
			this.groupBoxHelp.Name = "groupBoxHelp";
			this.groupBoxHelp.Size = new System.Drawing.Size(472, 64);
			this.groupBoxHelp.TabIndex = 1;
			this.groupBoxHelp.TabStop = false;
			this.groupBoxHelp.Text = "Help";
			// 
			// labelMhtml
			// 
			this.labelMhtml.Location = new System.Drawing.Point(16, 28);
			this.labelMhtml.Name = "labelMhtml";
			this.labelMhtml.Size = new System.Drawing.Size(88, 23);
			this.labelMhtml.TabIndex = 0;
			this.labelMhtml.Text = "MHTML file";
			// 
			// textBoxMhtml
			// 
			this.textBoxMhtml.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxMhtml.Location = new System.Drawing.Point(104, 24);
			this.textBoxMhtml.Name = "textBoxMhtml";
			this.textBoxMhtml.Size = new System.Drawing.Size(320, 20);
			this.textBoxMhtml.TabIndex = 1;
			this.textBoxMhtml.Text = "";
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonBrowse.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonBrowse.Location = new System.Drawing.Point(432, 24);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Size = new System.Drawing.Size(24, 23);
			this.buttonBrowse.TabIndex = 2;
			this.buttonBrowse.Text = "...";
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// FormHelp
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(488, 582);
			this.Controls.Add(this.groupBoxHelp);
			this.Controls.Add(this.fileInformation_Control1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormHelp";
			this.Text = "FormHelp";
			this.groupBoxHelp.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Runs on every keystroke, so the FileHelp always holds the current text and is marked
		/// modified even when the text is edited back to its stored value.
		/// </summary>
		private void textBoxMhtml_TextChanged(object sender, System.EventArgs e)
		{
			helpFileBeingEdited.Modified = true;
			helpFileBeingEdited.fileNameOfMHTML = textBoxMhtml.Text;
		}

		private void buttonBrowse_Click(object sender, System.EventArgs e)
		{
			// Only OK changes the text, which runs the TextChanged handler to store the name.
			if (openFileDialog.ShowDialog() == DialogResult.OK)
				textBoxMhtml.Text = openFileDialog.FileName;
		}

		private void textBoxMhtml_GotFocus(object sender, System.EventArgs e)
		{
			workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipMhtml;
		}
	}
}
