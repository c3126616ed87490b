namespace WispBuilder
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;


	/// <summary>
	/// Borderless, auto-scrolling editor for a panel that has no fields of its own: only the
	/// general section (title, subtitle and body). The constructor only builds the controls;
	/// nothing is bound until Init runs. The seven such panels each get an empty subclass below.
	/// </summary>
	public class FormPanelGeneral : System.Windows.Forms.Form
	{
		private Workspace workspaceBeingEdited;
		private WizardSubPanel panelBeingEdited;
		private General_Control general_Control;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormPanelGeneral()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// panelToEdit must not be null, since its general fields are read. Show runs only after
		/// the editor is bound.
		/// </summary>
		public void Init(Workspace workSpaceToEdit, WizardSubPanel panelToEdit)
		{

			this.workspaceBeingEdited = workSpaceToEdit;
			this.panelBeingEdited = panelToEdit;
			general_Control.Init(workspaceBeingEdited, panelBeingEdited);
			this.Show();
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.general_Control = new WispBuilder.General_Control();
			this.SuspendLayout();
			// 
			// general_Control
			// 
			this.general_Control.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.general_Control.Location = new System.Drawing.Point(8, 8);
			this.general_Control.Name = "general_Control";
			this.general_Control.Size = new System.Drawing.Size(496, 160);
			this.general_Control.TabIndex = 0;
			// 
			// FormPanelGeneral
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(512, 536);
			this.Controls.Add(this.general_Control);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormPanelGeneral";
			this.Text = "FormPanelGeneral";
			this.ResumeLayout(false);

		}
		#endregion
	}

	/// <summary>Editor for a PanelWelcome page: the general section only.</summary>
	public class FormPanelWelcome : FormPanelGeneral {}

	/// <summary>Editor for a PanelBilling page: the general section only.</summary>
	public class FormPanelBilling : FormPanelGeneral {}

	/// <summary>Editor for a PanelCoupon page: the general section only.</summary>
	public class FormPanelCoupon : FormPanelGeneral {}

	/// <summary>Editor for a PanelCredentials page: the general section only.</summary>
	public class FormPanelCredentials : FormPanelGeneral {}

	/// <summary>Editor for a PanelTerms page: the general section only.</summary>
	public class FormPanelTerms : FormPanelGeneral {}

	/// <summary>Editor for a PanelPost page: the general section only.</summary>
	public class FormPanelPost : FormPanelGeneral {}

	/// <summary>Editor for a PanelFinish page: the general section only.</summary>
	public class FormPanelFinish : FormPanelGeneral {}
}
