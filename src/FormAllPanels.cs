/*
 * Borderless form whose only content is a label filling it, centred, telling the user to select a
 * child node to add or remove a Wizard Panel. It has no input controls, so Init is the only way to
 * give it data.
 */
namespace WispBuilder
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
  /// Summary description for FormAllPanels.
	/// </summary>
	public class FormAllPanels : System.Windows.Forms.Form
	{
		private Workspace workspaceBeingEdited;

		private System.Windows.Forms.Label label1;

		private System.ComponentModel.Container components = null;

		public FormAllPanels()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Keeps the workspace reference and then shows the form, so this must be called after
		/// construction for the form to appear.
		/// </summary>
		public void Init(Workspace workSpaceToEdit)
		{
			workspaceBeingEdited = workSpaceToEdit;
			Show();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(292, 266);
			this.label1.TabIndex = 0;
			this.label1.Text = "Select the individual child node to add/remove a Wizard Panel";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// FormAllPanels
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormAllPanels";
			this.Text = "FormAllPanels";
			this.ResumeLayout(false);
		}
	}
}
