/*
 * Editor for a FileWizardN: it picks the file's welcome panel and plan-selection panel from the
 * workspace's panel collection, and edits the plans inside the chosen plan panel. Init must run
 * before any handler fires, because it supplies the workspace and file that every handler reads;
 * it fills both combo boxes, selects the file's saved choices and builds the tabs through
 * RefreshTabs. Committed combo changes are written back to the file and mark it Modified, and a
 * plan-panel change rebuilds the tabs. Each plan gets its own tab, and one shared FormWizardPlan
 * moves into whichever tab is selected. When the subfile is the same as English, editing is
 * disabled and the add-plan tab is left out.
 */
namespace WispBuilder
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// The panels the user sees for the n by n wizard
	/// </summary>
	public class FormWizardN : System.Windows.Forms.Form
	{
		private Workspace workspaceBeingEdited;
		/// <summary>
		/// Receives every committed selection and the Modified flag; it is null until Init runs.
		/// </summary>
		private FileWizardN fileWizardN;

		/// <summary>
		/// A single plan editor created once and moved between tab pages, rather than one editor
		/// per tab.
		/// </summary>
		private FormWizardPlan formWizardPlan;
		/// <summary>
		/// Only the tab pages made for plans, so RefreshTabs can dispose them without disposing the
		/// two designer tab pages.
		/// </summary>
		private System.Collections.ArrayList planTabs;

		/// <summary>
		/// Copied from the subfile in Init; when true, SetEnabled disables the inputs and
		/// RefreshTabs omits the add-plan tab.
		/// </summary>
		private bool sameAsEnglish;

		/// <summary>
		/// true while the tabs are cleared and added again, when their selection changes are the tab
		/// control's own and not the user's choice of plan
		/// </summary>
		private bool rebuildingTabs;

		private System.Windows.Forms.ComboBox comboBoxWelcome;
		private System.Windows.Forms.ComboBox comboBoxPlan;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label labelNoPlanPanel;
		private System.Windows.Forms.TabPage tabPageNoPlanPanel;
		private System.Windows.Forms.TabPage tabPageAddPlan;
		private System.Windows.Forms.TextBox textBoxPlanName;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.ToolTip toolTip; 
		private FileInformation_Control fileInformation_Control1;

		private System.Windows.Forms.Label labelWelcome;
		private System.Windows.Forms.Label labelPlanSelection;
		private System.Windows.Forms.Label labelAddPlanName;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public FormWizardN()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			labelWelcome.Text = SR.FriendlyWelcome;
			labelPlanSelection.Text = SR.FriendlyPlan;
			labelNoPlanPanel.Text = SR.WizardNNoPlanPanel;
			labelAddPlanName.Text = SR.PlanNameToAdd;
			tabPageNoPlanPanel.Text = SR.WizardNNoPlanPanelTab;
			tabPageAddPlan.Text = SR.WizardNAddTab;
			buttonAdd.Text = SR.Add;

			planTabs = new ArrayList();
			// Docked to fill, so it takes up whichever tab page it is added to.
			formWizardPlan = new FormWizardPlan();
			formWizardPlan.Dock = DockStyle.Fill;
		}

		/// <summary>
		/// Initialize the form, and set the options up.
		/// </summary>
		/// 
		/// <param name="workSpaceToEdit">The workspace to edit</param>
		/// <param name="fileWizardNToEdit">The file to edit</param>
		public void Init(Workspace workSpaceToEdit, FileWizardN fileWizardNToEdit)
		{
			workspaceBeingEdited = workSpaceToEdit;
			fileWizardN = fileWizardNToEdit;

			toolTip.SetToolTip(this.buttonAdd, SR.ToolTipButtonAdd);

			// Detached first, so each handler stays attached once however often Init runs.
			textBoxPlanName.KeyDown -= new KeyEventHandler(textBoxPlanName_KeyDown);
			comboBoxWelcome.GotFocus -= new EventHandler(comboBoxWelcome_GotFocus);
			comboBoxPlan.GotFocus -= new EventHandler(comboBoxPlan_GotFocus);
			textBoxPlanName.KeyDown += new KeyEventHandler(textBoxPlanName_KeyDown);
			comboBoxWelcome.GotFocus += new EventHandler(comboBoxWelcome_GotFocus);
			comboBoxPlan.GotFocus += new EventHandler(comboBoxPlan_GotFocus);

			fileInformation_Control1.Init(workspaceBeingEdited, fileWizardN, FileInformation_Control.eEXTRA_FIELD.ePOST_TO);

			// Read once per Init, so it is refreshed each time Init runs.
			sameAsEnglish = workspaceBeingEdited.formMain.subFileBeingEdited.sameAsEnglish;

			// init and update controls
			{
				// Detached while the item lists are rebuilt and reattached at the end, which also
				// keeps each handler attached once after the designer's own attach.
				comboBoxWelcome.SelectionChangeCommitted -= new EventHandler(comboBoxWelcome_SelectionChangeCommitted);
				comboBoxPlan.SelectionChangeCommitted -= new EventHandler(comboBoxPlan_SelectionChangeCommitted);

				comboBoxWelcome.Items.Clear();
				// Index 0 is always the required-by-schema entry, and the fallbacks below rely on
				// it.
				comboBoxWelcome.Items.Add(SR.WizardNRequiredBySchema);
				foreach (WizardSubPanel panelWelcome in workspaceBeingEdited.panelCollection.panelWelcome)
				{
					comboBoxWelcome.Items.Add(panelWelcome.panelName);
				}
				// A saved name missing from the list gives -1, so the selection falls back to
				// index 0.
				comboBoxWelcome.SelectedIndex = comboBoxWelcome.FindStringExact(fileWizardN.selectedWelcome);
				if (comboBoxWelcome.SelectedIndex < 0)
				{
					comboBoxWelcome.SelectedIndex = 0; // the 'requiredbyschema'
				}

				// Raised before the tabs are cleared, so the tab control's own selection changes
				// do not load a plan.
				rebuildingTabs = true;
				tabControl1.Controls.Clear();

				comboBoxPlan.Items.Clear();
				comboBoxPlan.Items.Add(SR.WizardNRequiredBySchema);
				foreach (WizardSubPanel panelPlan in workspaceBeingEdited.panelCollection.panelPlan)
				{
					comboBoxPlan.Items.Add(panelPlan.panelName);
				}
				comboBoxPlan.SelectedIndex = comboBoxPlan.FindStringExact(fileWizardN.selectedPlan);
				if (comboBoxPlan.SelectedIndex < 0)
				{
					comboBoxPlan.SelectedIndex = 0; // the 'requiredbyschema'
				}

				RefreshTabs();

				comboBoxWelcome.SelectionChangeCommitted += new EventHandler(comboBoxWelcome_SelectionChangeCommitted);
				comboBoxPlan.SelectionChangeCommitted += new EventHandler(comboBoxPlan_SelectionChangeCommitted);
			}

			// Only the file fields and both combo boxes change here; plan editing is limited by
			// RefreshTabs and FormWizardPlan.SetEnabled.
			SetEnabled(!sameAsEnglish);
			Show();
		}

		/// <summary> 
		/// Set the enabled property of the controls for this window
		/// </summary>
		public void SetEnabled(bool enabled)
		{
			this.fileInformation_Control1.Enabled = enabled;
			comboBoxWelcome.Enabled = enabled;
			comboBoxPlan.Enabled = enabled;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.labelWelcome = new System.Windows.Forms.Label();
			this.comboBoxWelcome = new System.Windows.Forms.ComboBox();
			this.labelPlanSelection = new System.Windows.Forms.Label();
			this.comboBoxPlan = new System.Windows.Forms.ComboBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPageNoPlanPanel = new System.Windows.Forms.TabPage();
			this.labelNoPlanPanel = new System.Windows.Forms.Label();
			this.tabPageAddPlan = new System.Windows.Forms.TabPage();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.textBoxPlanName = new System.Windows.Forms.TextBox();
			this.labelAddPlanName = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.fileInformation_Control1 = new WispBuilder.FileInformation_Control();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.tabControl1.SuspendLayout();
			this.tabPageNoPlanPanel.SuspendLayout();
			this.tabPageAddPlan.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			//
			// labelWelcome
			//
			this.labelWelcome.Location = new System.Drawing.Point(16, 136);
			this.labelWelcome.Name = "labelWelcome";
			this.labelWelcome.TabIndex = 1;
			this.labelWelcome.Text = "Welcome";
			//
			// comboBoxWelcome
			//
			this.comboBoxWelcome.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxWelcome.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxWelcome.Location = new System.Drawing.Point(112, 136);
			this.comboBoxWelcome.Name = "comboBoxWelcome";
			this.comboBoxWelcome.Size = new System.Drawing.Size(216, 21);
			this.comboBoxWelcome.TabIndex = 2;
			this.comboBoxWelcome.SelectionChangeCommitted += new System.EventHandler(this.comboBoxWelcome_SelectionChangeCommitted);
			//
			// labelPlanSelection
			//
			this.labelPlanSelection.Location = new System.Drawing.Point(16, 160);
			this.labelPlanSelection.Name = "labelPlanSelection";
			this.labelPlanSelection.Size = new System.Drawing.Size(100, 24);
			this.labelPlanSelection.TabIndex = 3;
			this.labelPlanSelection.Text = "Plan Selection Panel";
			//
			// comboBoxPlan
			//
			this.comboBoxPlan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxPlan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxPlan.Location = new System.Drawing.Point(112, 160);
			this.comboBoxPlan.Name = "comboBoxPlan";
			this.comboBoxPlan.Size = new System.Drawing.Size(216, 21);
			this.comboBoxPlan.TabIndex = 4;
			this.comboBoxPlan.SelectionChangeCommitted += new System.EventHandler(this.comboBoxPlan_SelectionChangeCommitted);
			//
			// tabControl1
			//
			this.tabControl1.Controls.Add(this.tabPageNoPlanPanel);
			this.tabControl1.Controls.Add(this.tabPageAddPlan);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(8, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(336, 336);
			this.tabControl1.TabIndex = 0;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			//
			// tabPageNoPlanPanel
			//
			this.tabPageNoPlanPanel.Controls.Add(this.labelNoPlanPanel);
			this.tabPageNoPlanPanel.Location = new System.Drawing.Point(4, 22);
			this.tabPageNoPlanPanel.Name = "tabPageNoPlanPanel";
			this.tabPageNoPlanPanel.Size = new System.Drawing.Size(328, 310);
			this.tabPageNoPlanPanel.TabIndex = 0;
			this.tabPageNoPlanPanel.Text = "No Plan Panel Selected";
			//
			// labelNoPlanPanel
			//
			this.labelNoPlanPanel.Location = new System.Drawing.Point(8, 16);
			this.labelNoPlanPanel.Name = "labelNoPlanPanel";
			this.labelNoPlanPanel.Size = new System.Drawing.Size(192, 72);
			this.labelNoPlanPanel.TabIndex = 0;
			//
			// tabPageAddPlan
			//
			this.tabPageAddPlan.BackColor = System.Drawing.Color.Transparent;
			this.tabPageAddPlan.Controls.Add(this.buttonAdd);
			this.tabPageAddPlan.Controls.Add(this.textBoxPlanName);
			this.tabPageAddPlan.Controls.Add(this.labelAddPlanName);
			this.tabPageAddPlan.Location = new System.Drawing.Point(4, 22);
			this.tabPageAddPlan.Name = "tabPageAddPlan";
			this.tabPageAddPlan.Size = new System.Drawing.Size(328, 310);
			this.tabPageAddPlan.TabIndex = 1;
			this.tabPageAddPlan.Text = "Add a New Plan";
			//
			// buttonAdd
			//
			this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonAdd.Location = new System.Drawing.Point(104, 40);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.TabIndex = 2;
			this.buttonAdd.Text = "Add";
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			//
			// textBoxPlanName
			//
			this.textBoxPlanName.Location = new System.Drawing.Point(104, 8);
			this.textBoxPlanName.Name = "textBoxPlanName";
			this.textBoxPlanName.Size = new System.Drawing.Size(208, 20);
			this.textBoxPlanName.TabIndex = 1;
			this.textBoxPlanName.Text = "";
			//
			// labelAddPlanName
			//
			this.labelAddPlanName.Location = new System.Drawing.Point(8, 8);
			this.labelAddPlanName.Name = "labelAddPlanName";
			this.labelAddPlanName.TabIndex = 0;
			this.labelAddPlanName.Text = "Plan Name";
			//
			// panel1
			//
			this.panel1.Controls.Add(this.tabControl1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.DockPadding.Left = 8;
			this.panel1.DockPadding.Right = 8;
			this.panel1.Location = new System.Drawing.Point(0, 192);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(352, 336);
			this.panel1.TabIndex = 1;
			//
			// panel2
			//
			this.panel2.Controls.Add(this.fileInformation_Control1);
			this.panel2.Controls.Add(this.comboBoxPlan);
			this.panel2.Controls.Add(this.comboBoxWelcome);
			this.panel2.Controls.Add(this.labelPlanSelection);
			this.panel2.Controls.Add(this.labelWelcome);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(352, 192);
			this.panel2.TabIndex = 0;
			//
			// fileInformation_Control1
			//
			this.fileInformation_Control1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fileInformation_Control1.Location = new System.Drawing.Point(8, 8);
			this.fileInformation_Control1.Name = "fileInformation_Control1";
			this.fileInformation_Control1.Size = new System.Drawing.Size(336, 120);
			this.fileInformation_Control1.TabIndex = 0;
			//
			// FormWizardN
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(352, 528);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormWizardN";
			this.Text = "FormWizardN";
			this.tabControl1.ResumeLayout(false);
			this.tabPageNoPlanPanel.ResumeLayout(false);
			this.tabPageAddPlan.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Converts the placeholder item back to an empty string before it is stored in the file,
		/// and passes every other panel name through unchanged.
		/// </summary>
		private string CheckWizardNRequiredBySchema(string selected)
		{
			// if we selected a 'required by schema', we pass empty string which validates properly
			if (selected == SR.WizardNRequiredBySchema)
			{
				return "";
			}
			return selected;
		}

		private void comboBoxWelcome_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			fileWizardN.Modified = true;
			fileWizardN.selectedWelcome = CheckWizardNRequiredBySchema(comboBoxWelcome.SelectedItem.ToString());
		}

		private void comboBoxPlan_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			fileWizardN.Modified = true;
			fileWizardN.selectedPlan = CheckWizardNRequiredBySchema(comboBoxPlan.SelectedItem.ToString());

			// The tabs depend on the chosen plan panel, so they must be rebuilt after each
			// plan-panel change.
			RefreshTabs();
		}

		/// <summary>
		/// This refreshes all the tabs to the latest set of data.
		/// </summary>
		private void RefreshTabs()
		{
			rebuildingTabs = true;
			// The old plan tabs are disposed once the one FormWizardPlan is taken off them.
			formWizardPlan.Parent = null;
			foreach (TabPage tabPlan in planTabs)
				tabPlan.Dispose();
			planTabs.Clear();
			tabControl1.Controls.Clear();
			// Looked up by the name the file stores; if no panel matches, only the no-plan tab is
			// shown.
			PanelPlan panelPlan = (PanelPlan)workspaceBeingEdited.panelCollection.Get(
				workspaceBeingEdited.panelCollection.panelPlan,
				fileWizardN.selectedPlan);
			if (panelPlan != null)
			{
				foreach (WizardPlan planPlan in panelPlan.plans)
				{
					TabPage tabPlan = new TabPage(planPlan.planName);
					tabControl1.Controls.Add(tabPlan);
					planTabs.Add(tabPlan);
				}

				// The loop does not stop at the first match, so if plans share a name the last
				// matching tab is selected; if none matches, the tab control's default selection
				// is kept.
				foreach (TabPage tabPlan in tabControl1.TabPages)
				{
					if (tabPlan.Text == panelPlan.selectedPlan)
					{
						tabControl1.SelectedTab = tabPlan;
					}
				}

				if (!sameAsEnglish)
				{
					tabControl1.Controls.Add(this.tabPageAddPlan);
				}
				// Called directly, because rebuildingTabs blocks the selection event that would
				// otherwise load the editor.
				UpdateSelectedTab();
			}
			else
			{
				tabControl1.Controls.Add(this.tabPageNoPlanPanel);
			}
			rebuildingTabs = false;
		}

		/// <summary>
		/// Reacts only to selection changes made by the user; the flag filters out the changes
		/// caused by Clear and Add during a rebuild.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (!rebuildingTabs)
				UpdateSelectedTab();
		}

		/// <summary>
		/// Looks up the plan by the selected tab's title, loads it into the shared editor and
		/// places the editor on that tab.
		/// </summary>
		private void UpdateSelectedTab()
		{
			// The add-plan and no-plan tabs keep their own controls and must not be cleared.
			if ((tabControl1.SelectedTab != null) &&
				(tabControl1.SelectedTab != tabPageAddPlan) &&
				(tabControl1.SelectedTab != tabPageNoPlanPanel))
			{
				tabControl1.SelectedTab.Controls.Clear();
				PanelPlan panelPlan = (PanelPlan)workspaceBeingEdited.panelCollection.Get(
					workspaceBeingEdited.panelCollection.panelPlan,
					fileWizardN.selectedPlan);
				if (panelPlan != null && panelPlan.Get(tabControl1.SelectedTab.Text) != null)
				{
					// A Form can only be added to another control's Controls after TopLevel is
					// turned off.
					formWizardPlan.TopLevel = false;
					formWizardPlan.Init(workspaceBeingEdited, panelPlan.Get(tabControl1.SelectedTab.Text));

					tabControl1.SelectedTab.Controls.Clear();
					tabControl1.SelectedTab.Controls.Add(formWizardPlan);
					formWizardPlan.SetEnabled(!sameAsEnglish);
					// Saves the chosen tab name on the panel, so the next RefreshTabs selects this
					// tab again.
					panelPlan.selectedPlan = tabControl1.SelectedTab.Text;
				}
			}
		}

		private void buttonAdd_Click(object sender, System.EventArgs e)
		{
			// An empty name is ignored; any other text is passed to the panel as the new plan's
			// name.
			if (textBoxPlanName.Text != "")
			{
				fileWizardN.Modified = true;
				PanelPlan panelPlan = (PanelPlan)workspaceBeingEdited.panelCollection.Get(
					workspaceBeingEdited.panelCollection.panelPlan,
					fileWizardN.selectedPlan);
				if (panelPlan != null)
				{
					panelPlan.Add(textBoxPlanName.Text);
					textBoxPlanName.Text = "";
					// A rebuild is needed because the new plan has no tab yet.
					RefreshTabs();
				}
			}
		}

		private void comboBoxWelcome_GotFocus(object sender, System.EventArgs e)
		{
			workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipPanel(SR.FriendlyWelcome);
		}

		private void comboBoxPlan_GotFocus(object sender, System.EventArgs e)
		{           
			workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipPanel(SR.FriendlyPlan);
		}

		private void textBoxPlanName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				// Enter takes the same path as clicking Add; the click handler does not read its
				// arguments, so null is passed.
				this.buttonAdd_Click(null, null);
				// Marked handled, so the key press goes no further after the add.
				e.Handled = true;
			}
		}
	}
}
