/*
 * Edits the personal-details part of a workspace panel in a borderless, scrollable form.
 * Salutation and language-preference combo boxes share the row at y 176, at x 8 and 256. Six name
 * and job field controls follow below from y 280 in steps of 168. Init stores the workspace and
 * panel, binds the general control to the whole panel and every other control to one of its
 * fields, and shows the form last.
 */
namespace WispBuilder
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;


	public class FormPanelPersonal : System.Windows.Forms.Form
	{
		private Workspace workspaceBeingEdited;
		private PanelPersonal panelBeingEdited;
		private comboBox_Control comboBox_ControlSalutation;
		private editField_Control editField_ControlFirstName;
		private editField_Control editField_ControlMiddleInitial;
		private editField_Control editField_ControlLastName;
		private editField_Control editField_ControlSuffix;
		private editField_Control editField_ControlCompany;
		private editField_Control editField_ControlJobTitle;
		private comboBox_Control comboBox_ControlLanguagePreference;
		private General_Control general_Control;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormPanelPersonal()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Call once after construction. A null panel fails with NullReferenceException no later
		/// than the read of salutation, before the form is shown.
		/// </summary>
		public void Init(Workspace workSpaceToEdit, PanelPersonal panelToEdit)
		{

			this.workspaceBeingEdited = workSpaceToEdit;
			this.panelBeingEdited = panelToEdit;
			general_Control.Init(this.workspaceBeingEdited, this.panelBeingEdited);
			comboBox_ControlSalutation.Init(this.workspaceBeingEdited, this.panelBeingEdited.salutation);
			editField_ControlFirstName.Init(this.workspaceBeingEdited, this.panelBeingEdited.firstName);
			editField_ControlMiddleInitial.Init(this.workspaceBeingEdited, this.panelBeingEdited.middleInitial);
			editField_ControlLastName.Init(this.workspaceBeingEdited, this.panelBeingEdited.lastName);
			editField_ControlSuffix.Init(this.workspaceBeingEdited, this.panelBeingEdited.suffix);
			editField_ControlCompany.Init(this.workspaceBeingEdited, this.panelBeingEdited.company);
			editField_ControlJobTitle.Init(this.workspaceBeingEdited, this.panelBeingEdited.jobTitle);
			// The language preference is bound last although it sits second in tab order; binding
			// order here does not affect layout or tabbing.
			comboBox_ControlLanguagePreference.Init(this.workspaceBeingEdited, this.panelBeingEdited.languagePreference);
			// Show is the final step, so the form first appears with all nine controls already
			// bound.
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
			this.comboBox_ControlSalutation = new WispBuilder.comboBox_Control();
			this.editField_ControlFirstName = new WispBuilder.editField_Control();
			this.editField_ControlMiddleInitial = new WispBuilder.editField_Control();
			this.editField_ControlLastName = new WispBuilder.editField_Control();
			this.editField_ControlSuffix = new WispBuilder.editField_Control();
			this.editField_ControlCompany = new WispBuilder.editField_Control();
			this.editField_ControlJobTitle = new WispBuilder.editField_Control();
			this.comboBox_ControlLanguagePreference = new WispBuilder.comboBox_Control();
			this.general_Control = new WispBuilder.General_Control();
			this.SuspendLayout();
			// 
			// comboBox_ControlSalutation
			// 
			this.comboBox_ControlSalutation.Location = new System.Drawing.Point(8, 176);
			this.comboBox_ControlSalutation.Name = "comboBox_ControlSalutation";
			this.comboBox_ControlSalutation.Size = new System.Drawing.Size(232, 96);
			this.comboBox_ControlSalutation.TabIndex = 1;
			// 
			// editField_ControlFirstName
			// 
			this.editField_ControlFirstName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.editField_ControlFirstName.Location = new System.Drawing.Point(8, 280);
			this.editField_ControlFirstName.Name = "editField_ControlFirstName";
			this.editField_ControlFirstName.Size = new System.Drawing.Size(479, 160);
			this.editField_ControlFirstName.TabIndex = 3;
			// 
			// editField_ControlMiddleInitial
			// 
			this.editField_ControlMiddleInitial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.editField_ControlMiddleInitial.Location = new System.Drawing.Point(8, 448);
			this.editField_ControlMiddleInitial.Name = "editField_ControlMiddleInitial";
			this.editField_ControlMiddleInitial.Size = new System.Drawing.Size(479, 160);
			this.editField_ControlMiddleInitial.TabIndex = 4;
			// 
			// editField_ControlLastName
			// 
			this.editField_ControlLastName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.editField_ControlLastName.Location = new System.Drawing.Point(8, 616);
			this.editField_ControlLastName.Name = "editField_ControlLastName";
			this.editField_ControlLastName.Size = new System.Drawing.Size(479, 160);
			this.editField_ControlLastName.TabIndex = 5;
			// 
			// editField_ControlSuffix
			// 
			this.editField_ControlSuffix.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.editField_ControlSuffix.Location = new System.Drawing.Point(8, 784);
			this.editField_ControlSuffix.Name = "editField_ControlSuffix";
			this.editField_ControlSuffix.Size = new System.Drawing.Size(479, 160);
			this.editField_ControlSuffix.TabIndex = 6;
			// 
			// editField_ControlCompany
			// 
			this.editField_ControlCompany.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.editField_ControlCompany.Location = new System.Drawing.Point(8, 952);
			this.editField_ControlCompany.Name = "editField_ControlCompany";
			this.editField_ControlCompany.Size = new System.Drawing.Size(479, 160);
			this.editField_ControlCompany.TabIndex = 7;
			// 
			// editField_ControlJobTitle
			// 
			this.editField_ControlJobTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.editField_ControlJobTitle.Location = new System.Drawing.Point(8, 1120);
			this.editField_ControlJobTitle.Name = "editField_ControlJobTitle";
			this.editField_ControlJobTitle.Size = new System.Drawing.Size(479, 160);
			this.editField_ControlJobTitle.TabIndex = 8;
			// 
			// comboBox_ControlLanguagePreference
			// 
			this.comboBox_ControlLanguagePreference.Location = new System.Drawing.Point(256, 176);
			this.comboBox_ControlLanguagePreference.Name = "comboBox_ControlLanguagePreference";
			this.comboBox_ControlLanguagePreference.Size = new System.Drawing.Size(232, 96);
			this.comboBox_ControlLanguagePreference.TabIndex = 2;
			// 
			// general_Control
			// 
			this.general_Control.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.general_Control.Location = new System.Drawing.Point(8, 8);
			this.general_Control.Name = "general_Control";
			this.general_Control.Size = new System.Drawing.Size(480, 160);
			this.general_Control.TabIndex = 9;
			// 
			// FormPanelPersonal
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(495, 1036);
			this.Controls.Add(this.general_Control);
			this.Controls.Add(this.comboBox_ControlLanguagePreference);
			this.Controls.Add(this.editField_ControlJobTitle);
			this.Controls.Add(this.editField_ControlCompany);
			this.Controls.Add(this.editField_ControlSuffix);
			this.Controls.Add(this.editField_ControlLastName);
			this.Controls.Add(this.editField_ControlMiddleInitial);
			this.Controls.Add(this.editField_ControlFirstName);
			this.Controls.Add(this.comboBox_ControlSalutation);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormPanelPersonal";
			this.Text = "FormPanelPersonal";
			this.ResumeLayout(false);

		}
		#endregion

		
	}
}
