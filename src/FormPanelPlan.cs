namespace WispBuilder
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;


	/// <summary>
	/// Borderless, auto-scrolling editor for a PanelPlan page. The general section sits at the top
	/// and the list of the panel's plans below it, where plans are added and removed. A plan's own
	/// details are edited on the plan tabs of the wizard files.
	/// </summary>
	public class FormPanelPlan : System.Windows.Forms.Form
	{
		private Workspace workspaceBeingEdited;
		private PanelPlan panelBeingEdited;
		private General_Control general_Control;
		private System.Windows.Forms.GroupBox groupBoxPlans;
		private System.Windows.Forms.TextBox textBoxPlanName;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.ListBox listBoxPlans;
		private System.Windows.Forms.Button buttonRemove;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormPanelPlan()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			groupBoxPlans.Text	= SR.Plans;
			buttonAdd.Text		= SR.Add;
			buttonRemove.Text	= SR.RemoveSelected;

			textBoxPlanName.KeyDown		+= new System.Windows.Forms.KeyEventHandler(this.textBoxPlanName_KeyDown);
			textBoxPlanName.GotFocus	+= new System.EventHandler(this.textBoxPlanName_GotFocus);
			listBoxPlans.GotFocus		+= new System.EventHandler(this.listBoxPlans_GotFocus);
		}

		/// <summary>
		/// panelToEdit must not be null, since its general fields and plans are read. Show runs
		/// only after the editors are bound.
		/// </summary>
		public void Init(Workspace workSpaceToEdit, PanelPlan panelToEdit)
		{

			this.workspaceBeingEdited = workSpaceToEdit;
			this.panelBeingEdited = panelToEdit;
			general_Control.Init(workspaceBeingEdited, panelBeingEdited);
			textBoxPlanName.Text = "";
			RefreshList();
			this.Show();
		}

		/// <summary>
		/// Rebuilds the list from the panel's plans, so any selection in the list is cleared.
		/// </summary>
		private void RefreshList()
		{
			listBoxPlans.Items.Clear();
			foreach (WizardPlan plan in panelBeingEdited.plans)
				listBoxPlans.Items.Add(plan.planName);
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
			this.groupBoxPlans = new System.Windows.Forms.GroupBox();
			this.textBoxPlanName = new System.Windows.Forms.TextBox();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.listBoxPlans = new System.Windows.Forms.ListBox();
			this.buttonRemove = new System.Windows.Forms.Button();
			this.groupBoxPlans.SuspendLayout();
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
			// groupBoxPlans
			// 
			this.groupBoxPlans.Controls.Add(this.textBoxPlanName);
			this.groupBoxPlans.Controls.Add(this.buttonAdd);
			this.groupBoxPlans.Controls.Add(this.listBoxPlans);
			this.groupBoxPlans.Controls.Add(this.buttonRemove);
			this.groupBoxPlans.Location = new System.Drawing.Point(8, 176);
			this.groupBoxPlans.Name = "groupBoxPlans";
			this.groupBoxPlans.Size = new System.Drawing.Size(264, 176);
			this.groupBoxPlans.TabIndex = 1;
			this.groupBoxPlans.TabStop = false;
			this.groupBoxPlans.Text = "Plans";
			// 
			// textBoxPlanName
			// 
			this.textBoxPlanName.Location = new System.Drawing.Point(16, 24);
			this.textBoxPlanName.Name = "textBoxPlanName";
			this.textBoxPlanName.Size = new System.Drawing.Size(120, 20);
			this.textBoxPlanName.TabIndex = 0;
			this.textBoxPlanName.Text = "";
			// 
			// buttonAdd
			// 
			this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonAdd.Location = new System.Drawing.Point(168, 24);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.TabIndex = 1;
			this.buttonAdd.Text = "Add";
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// listBoxPlans
			// 
			this.listBoxPlans.HorizontalScrollbar = true;
			this.listBoxPlans.Location = new System.Drawing.Point(16, 64);
			this.listBoxPlans.Name = "listBoxPlans";
			this.listBoxPlans.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.listBoxPlans.Size = new System.Drawing.Size(120, 95);
			this.listBoxPlans.TabIndex = 2;
			// 
			// buttonRemove
			// 
			this.buttonRemove.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonRemove.Location = new System.Drawing.Point(168, 64);
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Size = new System.Drawing.Size(75, 40);
			this.buttonRemove.TabIndex = 3;
			this.buttonRemove.Text = "Remove Selected";
			this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
			// 
			// FormPanelPlan
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(512, 536);
			this.Controls.Add(this.general_Control);
			this.Controls.Add(this.groupBoxPlans);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormPanelPlan";
			this.Text = "FormPanelPlan";
			this.groupBoxPlans.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonAdd_Click(object sender, System.EventArgs e)
		{

			string planName = textBoxPlanName.Text.Trim();

			if (planName.Length == 0) 
			{

				MessageBox.Show(SR.ErrorAddEmpty, SR.WispBuilder, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;

			}

			if (panelBeingEdited.Get(planName) != null) 
			{

				MessageBox.Show(SR.ErrorPlanExists, SR.WispBuilder, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;

			}

			Workspace.modified = true;
			panelBeingEdited.Add(planName);

			RefreshList();

		}

		private void buttonRemove_Click(object sender, System.EventArgs e)
		{

			if (listBoxPlans.SelectedItems.Count == 0) 
			{

				MessageBox.Show(SR.ErrorNoneSelected, SR.WispBuilder, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;

			}

			Workspace.modified = true;

			// The list box is not changed until RefreshList, so removing plans from the panel
			// inside this loop is fine.
			foreach (string selected in listBoxPlans.SelectedItems) 
			{

				panelBeingEdited.plans.Remove(panelBeingEdited.Get(selected));

			}

			RefreshList();

		}

		private void textBoxPlanName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) 
		{

			// Enter in the name box acts like the Add button.
			if (e.KeyCode == Keys.Return)
			{

				buttonAdd_Click(null, null);
				e.Handled = true;

			}

		}

		private void textBoxPlanName_GotFocus(object sender, System.EventArgs e)
		{

			workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipAddPlan;

		}

		private void listBoxPlans_GotFocus(object sender, System.EventArgs e)
		{

			workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipAllPlan;

		}

	}

}
