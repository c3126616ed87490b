#region Using Directives

using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

#endregion

namespace WispBuilder
{
	/// <summary>
	/// Summary description for FormWizard.
	/// </summary>
	public class FormWizard : System.Windows.Forms.Form
	{
        #region Class Data
        /// <summary>
        /// The workspace to use for things like MRU saving.
        /// </summary>
        private Workspace workspaceBeingEdited = null;

        /// <summary>
        /// The file that we are editing.
        /// </summary>
        private FileWizard fileWizardBeingEdited = null;
        private System.Windows.Forms.ToolTip toolTip;
        private FileInformation_Control fileInformation_Control1;
        private System.ComponentModel.IContainer components;
		#endregion

		#region Constructor / Destructor
		/// <summary>
		/// Builds the designer controls only; the form has no data until Init is called.
		/// </summary>
		public FormWizard()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Binds the form to a wizard file and shows its information through the shared file
		/// information control, with the version as the extra field.
		/// </summary>
		public void Init(Workspace workSpaceToEdit, FileWizard fileWizardToEdit)
		{
			this.workspaceBeingEdited = workSpaceToEdit;
			this.fileWizardBeingEdited = fileWizardToEdit;

			this.fileInformation_Control1.Init(workspaceBeingEdited, fileWizardBeingEdited, FileInformation_Control.eEXTRA_FIELD.eVERSION);
			// Editing is turned off when the sub-file being edited is marked sameAsEnglish.
			SetEnabled(!this.workspaceBeingEdited.formMain.subFileBeingEdited.sameAsEnglish);
			this.Show();
		}

		/// <summary>
		/// Set all of the controls to be enabled / disabled to the state sent in.
		/// </summary>
		/// <param name="enabled"></param>
		public void SetEnabled(bool enabled)
		{
			// The file information control is the only editable part of this form.
			this.fileInformation_Control1.Enabled = enabled;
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.fileInformation_Control1 = new WispBuilder.FileInformation_Control();
            this.SuspendLayout();
            // 
            // fileInformation_Control1
            // 
            this.fileInformation_Control1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fileInformation_Control1.Location = new System.Drawing.Point(8, 8);
            this.fileInformation_Control1.Name = "fileInformation_Control1";
            this.fileInformation_Control1.Size = new System.Drawing.Size(504, 120);
            this.fileInformation_Control1.TabIndex = 0;
            // 
            // FormWizard
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(520, 400);
            this.Controls.Add(this.fileInformation_Control1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormWizard";
            this.Text = "FormWizard";
            this.ResumeLayout(false);

		}
		#endregion
	}
}
