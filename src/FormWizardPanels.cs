using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WispBuilder {
	/// <summary>
	/// Panel for one category of wizard panels (one of the thirteen lists of the panel
	/// collection): panels are added, removed and renamed here. A rename is carried over to every
	/// wizard file and plan that selected the panel by its old name.
	/// </summary>
	public class FormWizardPanels : System.Windows.Forms.Form
	{

		private Workspace workspaceBeingEdited;
		private ArrayList panelList;

		private System.Windows.Forms.GroupBox groupBox;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.TextBox textBoxName;
		private System.Windows.Forms.ListBox listBoxNames;
		private System.Windows.Forms.Button buttonRename;
		private System.ComponentModel.IContainer components;

		public FormWizardPanels()
		{

			InitializeComponent();

			groupBox.Text		= SR.FriendlyWizardPanels;
			buttonAdd.Text		= SR.Add;
			buttonDelete.Text	= SR.RemoveSelected;
			buttonRename.Text	= SR.RenameSelected;

			toolTip.SetToolTip(buttonAdd,	SR.ToolTipButtonAdd);
			toolTip.SetToolTip(buttonDelete,	SR.ToolTipButtonRemove);
			toolTip.SetToolTip(buttonRename,	SR.ToolTipButtonRename);

			textBoxName.KeyDown		+= new System.Windows.Forms.KeyEventHandler(this.textBoxName_KeyDown);
			textBoxName.GotFocus	+= new System.EventHandler(this.textBoxName_GotFocus);
			listBoxNames.GotFocus	+= new System.EventHandler(this.listBoxNames_GotFocus);

		}

		/// <summary>
		/// panelList must be one of the lists of workspace.panelCollection, since the lists are
		/// told apart by reference.
		/// </summary>
		public void Init(Workspace workspace, ArrayList panelList) 
		{

			workspaceBeingEdited = workspace;
			this.panelList = panelList;

			textBoxName.Text = "";
			RefreshList();

			Show();

		}

		/// <summary>
		/// Rebuilds the list from the panel list, so any selection in the list is cleared.
		/// </summary>
		private void RefreshList()
		{

			listBoxNames.Items.Clear();
			foreach (WizardSubPanel panel in panelList)
				listBoxNames.Items.Add(panel.panelName);

		}


		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBox = new System.Windows.Forms.GroupBox();
			this.buttonRename = new System.Windows.Forms.Button();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.listBoxNames = new System.Windows.Forms.ListBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox
			// 
			this.groupBox.Controls.Add(this.buttonRename);
			this.groupBox.Controls.Add(this.buttonDelete);
			this.groupBox.Controls.Add(this.buttonAdd);
			this.groupBox.Controls.Add(this.textBoxName);
			this.groupBox.Controls.Add(this.listBoxNames);
			this.groupBox.Location = new System.Drawing.Point(8, 8);
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new System.Drawing.Size(264, 176);
			this.groupBox.TabIndex = 0;
			this.groupBox.TabStop = false;
			this.groupBox.Text = "Wizard Panels";
			// 
			// buttonRename
			// 
			this.buttonRename.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonRename.Location = new System.Drawing.Point(168, 120);
			this.buttonRename.Name = "buttonRename";
			this.buttonRename.Size = new System.Drawing.Size(75, 40);
			this.buttonRename.TabIndex = 4;
			this.buttonRename.Text = "Rename Selected";
			this.buttonRename.Click += new System.EventHandler(this.buttonRename_Click);
			// 
			// buttonDelete
			// 
			this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonDelete.Location = new System.Drawing.Point(168, 64);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(75, 40);
			this.buttonDelete.TabIndex = 3;
			this.buttonDelete.Text = "Remove Selected";
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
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
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(16, 24);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(120, 20);
			this.textBoxName.TabIndex = 0;
			this.textBoxName.Text = "";
			// 
			// listBoxNames
			// 
			this.listBoxNames.HorizontalScrollbar = true;
			this.listBoxNames.Location = new System.Drawing.Point(16, 64);
			this.listBoxNames.Name = "listBoxNames";
			this.listBoxNames.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.listBoxNames.Size = new System.Drawing.Size(120, 95);
			this.listBoxNames.TabIndex = 2;
			// 
			// FormWizardPanels
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(488, 582);
			this.Controls.Add(this.groupBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormWizardPanels";
			this.Text = "FormWizardPanels";
			this.groupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void buttonDelete_Click(object sender, System.EventArgs e) 
		{

			if (listBoxNames.SelectedItems.Count == 0) 
			{

				MessageBox.Show(SR.ErrorNoneSelected, SR.WispBuilder, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;

			}

			// Set even if only the default panel was selected and nothing ends up removed.
			Workspace.modified = true;

			// The list box is not changed until RefreshList, so removing panels from the list
			// inside this loop is fine. The default panel is skipped with a message, and the
			// other selected panels are still removed.
			foreach (string selected in listBoxNames.SelectedItems) 
			{

				if (selected == SR.DefaultPanelName) 
				{

					MessageBox.Show(SR.ErrorDefaultPanelRemove, SR.WispBuilder, MessageBoxButtons.OK, MessageBoxIcon.Error);

				} 
				else 
				{

					panelList.Remove(workspaceBeingEdited.panelCollection.Get(panelList, selected));
					// An empty selection leaves the step out of the plan or wizard file.
					ChangeSelections(selected, "");

				}

			}

			RefreshList();
			// Reloads the tree so it matches the new panel list.
			workspaceBeingEdited.formMain.TreeViewLoad(false);

		}

		private void buttonAdd_Click(object sender, System.EventArgs e)
		{

			string panelName = textBoxName.Text.Trim();

			if (panelName.Length == 0) 
			{

				MessageBox.Show(SR.ErrorAddEmpty, SR.WispBuilder, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;

			}

			if (workspaceBeingEdited.panelCollection.IsPanelInList(panelList, panelName)) 
			{

				MessageBox.Show(SR.ErrorItemExists, SR.WispBuilder, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;

			}

			Workspace.modified = true;
			workspaceBeingEdited.panelCollection.Add(panelList, panelName);

			RefreshList();
			workspaceBeingEdited.formMain.TreeViewLoad(false);

		}

		private void buttonRename_Click(object sender, System.EventArgs e) 
		{

			if (listBoxNames.SelectedItems.Count == 0) 
			{

				MessageBox.Show(SR.ErrorNoneSelected, SR.WispBuilder, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;

			}

			if (listBoxNames.SelectedItems.Count != 1) 
			{

				MessageBox.Show(SR.ErrorRenameOne, SR.WispBuilder, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;

			}

			string oldName = listBoxNames.SelectedItem.ToString();

			if (oldName == SR.DefaultPanelName) 
			{

				MessageBox.Show(SR.ErrorDefaultPanelRename, SR.WispBuilder, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;

			}

			string newName = Microsoft.VisualBasic.Interaction.InputBox(	SR.PromptRename, 
				SR.WispBuilder, 
				oldName,
				workspaceBeingEdited.formMain.Location.X + 100, 
				workspaceBeingEdited.formMain.Location.Y + 200);

			// InputBox returns an empty string on Cancel, so Cancel and a blank entry both leave
			// the name unchanged.
			if (newName.Trim().Length == 0) 
			{

				// do nothing
				return;

			} 

			newName = newName.Trim();

			// Entering the current name again finds this same panel, so it is reported as an
			// existing panel.
			if (workspaceBeingEdited.panelCollection.IsPanelInList(panelList, newName)) 
			{

				MessageBox.Show(SR.ErrorItemExists, SR.WispBuilder, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;

			}

			Workspace.modified = true;
			RenamePanel(oldName, newName);

			RefreshList();
			workspaceBeingEdited.formMain.TreeViewLoad(false);

			MessageBox.Show(SR.RenameUpdatePanelSelections, SR.WispBuilder, MessageBoxButtons.OK, MessageBoxIcon.Information);

		}

		/// <summary>
		/// Renames the panel, keeps the list sorted, and changes every selection that named the
		/// old name.
		/// </summary>
		private void RenamePanel(string oldName, string newName)
		{

			workspaceBeingEdited.panelCollection.Get(panelList, oldName).panelName = newName;
			panelList.Sort();
			ChangeSelections(oldName, newName);

		}

		/// <summary>
		/// Changes every selection that named the old name: welcome and plan panels are selected
		/// by the three wizard files of each language, the other panels by the plans of every
		/// plan panel.
		/// </summary>
		private void ChangeSelections(string oldName, string newName)
		{

			PanelColl panels = workspaceBeingEdited.panelCollection;

			if (panelList == panels.panelWelcome || panelList == panels.panelPlan) 
			{

				foreach (LanguageSupported language in workspaceBeingEdited.languagesSupported) 
				{

					RenameInWizardN(language.fileWizard.fileSignup, oldName, newName);
					RenameInWizardN(language.fileWizard.fileRenewal, oldName, newName);
					RenameInWizardN(language.fileWizard.filePasswordChange, oldName, newName);

				}

			} 
			else 
			{

				foreach (PanelPlan panelPlan in panels.panelPlan) 
				{

					foreach (WizardPlan plan in panelPlan.plans)
						RenameInPlan(plan, oldName, newName);

				}

			}

		}

		/// <summary>
		/// Changes the wizard file's welcome or plan selection, whichever this list holds.
		/// </summary>
		private void RenameInWizardN(FileWizardN fileWizardN, string oldName, string newName)
		{

			PanelColl panels = workspaceBeingEdited.panelCollection;

			if (panelList == panels.panelWelcome && fileWizardN.selectedWelcome == oldName)
				fileWizardN.selectedWelcome = newName;
			else if (panelList == panels.panelPlan && fileWizardN.selectedPlan == oldName)
				fileWizardN.selectedPlan = newName;

		}

		/// <summary>
		/// Changes the plan's selection for the kind of panel this list holds.
		/// </summary>
		private void RenameInPlan(WizardPlan plan, string oldName, string newName)
		{

			PanelColl panels = workspaceBeingEdited.panelCollection;

			if (panelList == panels.panelPromo && plan.selectedPromo == oldName)
				plan.selectedPromo = newName;
			else if (panelList == panels.panelPersonal && plan.selectedPersonal == oldName)
				plan.selectedPersonal = newName;
			else if (panelList == panels.panelContact && plan.selectedContact == oldName)
				plan.selectedContact = newName;
			else if (panelList == panels.panelPrivacy && plan.selectedPrivacy == oldName)
				plan.selectedPrivacy = newName;
			else if (panelList == panels.panelCreditCard && plan.selectedCreditCard == oldName)
				plan.selectedCreditCard = newName;
			else if (panelList == panels.panelBilling && plan.selectedBilling == oldName)
				plan.selectedBilling = newName;
			else if (panelList == panels.panelCoupon && plan.selectedCoupon == oldName)
				plan.selectedCoupon = newName;
			else if (panelList == panels.panelCredentials && plan.selectedCredentials == oldName)
				plan.selectedCredentials = newName;
			else if (panelList == panels.panelTerms && plan.selectedTerms == oldName)
				plan.selectedTerms = newName;
			else if (panelList == panels.panelPost && plan.selectedPost == oldName)
				plan.selectedPost = newName;
			else if (panelList == panels.panelFinish && plan.selectedFinish == oldName)
				plan.selectedFinish = newName;

		}

		private void textBoxName_GotFocus(object sender, System.EventArgs e)
		{

			workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipAddPanel;

		}

		private void listBoxNames_GotFocus(object sender, System.EventArgs e)
		{

			workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipAllPanel;

		}

		private void textBoxName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) 
		{

			// Enter in the name box acts like the Add button.
			if (e.KeyCode == Keys.Return)
			{

				buttonAdd_Click(null, null);
				e.Handled = true;

			}

		}

	}

}
