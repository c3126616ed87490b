/*
 * Edits the privacy part of a workspace panel in a borderless, scrollable form holding a general
 * control and three check-box controls. The check boxes are 104 tall and start at y 176, 288 and
 * 400, each 112 below the last (104 plus an 8-pixel gap). Init binds the general control to the
 * panel and each check box to check1, check2 or check3 in turn, then shows the form.
 */
namespace WispBuilder
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;


	public class FormPanelPrivacy : System.Windows.Forms.Form
	{
		private Workspace workspaceBeingEdited;
		private PanelPrivacy panelBeingEdited;
		private checkBox_Control checkBox_Control1;
		private checkBox_Control checkBox_Control2;
		private checkBox_Control checkBox_Control3;
		private General_Control general_Control;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormPanelPrivacy()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public void Init(Workspace workSpaceToEdit, PanelPrivacy panelToEdit)
		{

			// The workspace and panel are stored before any child Init call, so they are already
			// set if a child call throws.
			this.workspaceBeingEdited = workSpaceToEdit;
			this.panelBeingEdited = panelToEdit;
			general_Control.Init(workspaceBeingEdited, panelBeingEdited);
			checkBox_Control1.Init(this.workspaceBeingEdited, this.panelBeingEdited.check1);
			checkBox_Control2.Init(this.workspaceBeingEdited, this.panelBeingEdited.check2);
			checkBox_Control3.Init(this.workspaceBeingEdited, this.panelBeingEdited.check3);
			this.Show();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a true disposing flag releases the designer container.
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
			this.checkBox_Control1 = new WispBuilder.checkBox_Control();
			this.checkBox_Control2 = new WispBuilder.checkBox_Control();
			this.checkBox_Control3 = new WispBuilder.checkBox_Control();
			this.general_Control = new WispBuilder.General_Control();
			this.SuspendLayout();
			// 
			// checkBox_Control1
			// 
			this.checkBox_Control1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.checkBox_Control1.Location = new System.Drawing.Point(8, 176);
			this.checkBox_Control1.Name = "checkBox_Control1";
			this.checkBox_Control1.Size = new System.Drawing.Size(496, 104);
			this.checkBox_Control1.TabIndex = 1;
			// 
			// checkBox_Control2
			// 
			this.checkBox_Control2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.checkBox_Control2.Location = new System.Drawing.Point(8, 288);
			this.checkBox_Control2.Name = "checkBox_Control2";
			this.checkBox_Control2.Size = new System.Drawing.Size(496, 104);
			this.checkBox_Control2.TabIndex = 1;
			// 
			// checkBox_Control3
			// 
			this.checkBox_Control3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.checkBox_Control3.Location = new System.Drawing.Point(8, 400);
			this.checkBox_Control3.Name = "checkBox_Control3";
			this.checkBox_Control3.Size = new System.Drawing.Size(496, 104);
			this.checkBox_Control3.TabIndex = 1;
			// 
			// general_Control
			// 
			this.general_Control.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.general_Control.Location = new System.Drawing.Point(8, 8);
			this.general_Control.Name = "general_Control";
			this.general_Control.Size = new System.Drawing.Size(496, 160);
			this.general_Control.TabIndex = 2;
			// 
			// FormPanelPrivacy
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(512, 536);
			this.Controls.Add(this.general_Control);
			this.Controls.Add(this.checkBox_Control1);
			this.Controls.Add(this.checkBox_Control2);
			this.Controls.Add(this.checkBox_Control3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormPanelPrivacy";
			this.Text = "FormPanelPrivacy";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
