namespace WispBuilder
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Panel that edits one checkBox_t in place: the text shown beside the box and whether it
	/// starts checked. Every change is written straight to the check box and sets
	/// Workspace.modified, and focusing a control puts help text in the main form's status bar.
	/// </summary>
	public class checkBox_Control : UserControl
	{
		private Workspace workspaceBeingEdited;
		private checkBox_t checkBox;
		private System.Windows.Forms.GroupBox groupBox;
		private System.Windows.Forms.TextBox textBoxContent;
		private System.Windows.Forms.CheckBox checkBoxCheck;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public checkBox_Control()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			checkBoxCheck.Text = SR.CheckBoxCheckedByDefault;

			textBoxContent.GotFocus += new System.EventHandler(this.textBoxContent_GotFocus);
			checkBoxCheck.GotFocus += new System.EventHandler(this.checkBoxCheck_GotFocus);
		}

		/// <summary>
		/// Can be called again for another check box. The change handlers are removed before the
		/// controls are filled and added back afterwards, so loading neither writes into the check
		/// box nor marks the workspace modified, and each handler stays attached once.
		/// </summary>
		public void Init(Workspace workspaceToEdit, checkBox_t checkBoxToEdit)
		{
			this.workspaceBeingEdited = workspaceToEdit;
			this.checkBox = checkBoxToEdit;

			textBoxContent.TextChanged -= new EventHandler(textBoxContent_TextChanged);
			checkBoxCheck.CheckedChanged -= new EventHandler(checkBoxCheck_CheckedChanged);

			groupBox.Text = checkBox.name;
			textBoxContent.Text = checkBox.content;
			checkBoxCheck.Checked = checkBox.check;

			textBoxContent.TextChanged += new EventHandler(textBoxContent_TextChanged);
			checkBoxCheck.CheckedChanged += new EventHandler(checkBoxCheck_CheckedChanged);

			Show();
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
			this.textBoxContent = new System.Windows.Forms.TextBox();
			this.checkBoxCheck = new System.Windows.Forms.CheckBox();
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox
			// 
			this.groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox.Controls.Add(this.textBoxContent);
			this.groupBox.Controls.Add(this.checkBoxCheck);
			this.groupBox.Location = new System.Drawing.Point(0, 0);
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new System.Drawing.Size(496, 104);
			this.groupBox.TabIndex = 0;
			this.groupBox.TabStop = false;
			this.groupBox.Text = "Check Box";
			// 
			// textBoxContent
			// 
			this.textBoxContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxContent.Location = new System.Drawing.Point(16, 20);
			this.textBoxContent.Multiline = true;
			this.textBoxContent.Name = "textBoxContent";
			this.textBoxContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxContent.Size = new System.Drawing.Size(464, 48);
			this.textBoxContent.TabIndex = 0;
			this.textBoxContent.Text = "";
			// 
			// checkBoxCheck
			// 
			this.checkBoxCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.checkBoxCheck.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.checkBoxCheck.Location = new System.Drawing.Point(16, 72);
			this.checkBoxCheck.Name = "checkBoxCheck";
			this.checkBoxCheck.Size = new System.Drawing.Size(200, 24);
			this.checkBoxCheck.TabIndex = 1;
			this.checkBoxCheck.Text = "Checked by default";
			// 
			// checkBox_Control
			// 
			this.Controls.Add(this.groupBox);
			this.Name = "checkBox_Control";
			this.Size = new System.Drawing.Size(496, 104);
			this.groupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void textBoxContent_TextChanged(object sender, System.EventArgs e)
		{
			Workspace.modified = true;
			checkBox.content = textBoxContent.Text;
		}

		private void checkBoxCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			Workspace.modified = true;
			checkBox.check = checkBoxCheck.Checked;
		}

		//
		// Status Bar Tool Tips
		//
		private void textBoxContent_GotFocus(object sender, System.EventArgs e)
		{
			workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipEditFieldValue;
		}

		private void checkBoxCheck_GotFocus(object sender, System.EventArgs e)
		{
			workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipCheckedByDefault;
		}
	}
}
