/*
 * Edits the promotion-code part of a workspace panel in a borderless, scrollable form. A general
 * control sits at the top and one field control sits below it at y 176. Init binds both to the
 * given workspace and panel, with the field control bound to the panel's promo code, and then
 * shows the form.
 */
namespace WispBuilder
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;


	public class FormPanelPromo : System.Windows.Forms.Form
	{
		private Workspace workspaceBeingEdited;
		private PanelPromo panelBeingEdited;
		private editField_Control editField_Control1;
		private General_Control general_Control;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormPanelPromo()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Showing happens only at the end, so an exception from either child Init leaves the form
		/// hidden.
		/// </summary>
		public void Init(Workspace workSpaceToEdit, PanelPromo panelToEdit)
		{

			this.workspaceBeingEdited = workSpaceToEdit;
			this.panelBeingEdited = panelToEdit;
			general_Control.Init(workspaceBeingEdited, panelBeingEdited);
			editField_Control1.Init(this.workspaceBeingEdited, this.panelBeingEdited.promoCode);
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
			this.editField_Control1 = new WispBuilder.editField_Control();
			this.general_Control = new WispBuilder.General_Control();
			this.SuspendLayout();
			// 
			// editField_Control1
			// 
			this.editField_Control1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.editField_Control1.Location = new System.Drawing.Point(8, 176);
			this.editField_Control1.Name = "editField_Control1";
			this.editField_Control1.Size = new System.Drawing.Size(496, 168);
			this.editField_Control1.TabIndex = 1;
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
			// FormPanelPromo
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(512, 536);
			this.Controls.Add(this.general_Control);
			this.Controls.Add(this.editField_Control1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormPanelPromo";
			this.Text = "FormPanelPromo";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
