using System.Windows.Forms;
using System.Drawing;

namespace WispBuilder {
	/// <summary>
	/// Panel that only tells the user to choose a language's child node in the tree to edit its
	/// files.
	/// </summary>
	public class FormLanguage : System.Windows.Forms.Form {

		private Workspace workspaceBeingEdited;

		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormLanguage() {

			//
			// Required for Windows Form Designer support
			//

			InitializeComponent();

		}

		public void Init(Workspace workSpaceToEdit) {

			workspaceBeingEdited = workSpaceToEdit;

			// With no selected node, the label keeps the text set in the designer.
			if (workSpaceToEdit.formMain.treeView.SelectedNode != null) {

				label1.Text = workSpaceToEdit.formMain.treeView.SelectedNode.Text + " click on the child node to edit the files for this language";

			}

			this.Show();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {

			if( disposing ) {

				if (components != null) {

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
		private void InitializeComponent() {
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
			this.label1.Text = "Language Properties";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// FormLanguage
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormLanguage";
			this.Text = "FormLanguage";

			this.ResumeLayout(false);

		}
		#endregion

	}

}
