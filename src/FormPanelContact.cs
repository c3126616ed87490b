/*
 * Edits the contact-details part of a workspace panel in a borderless, scrollable form. The
 * constructor builds a general control and nine field controls. The field controls are stacked
 * down the form, each 160 pixels tall and 168 apart (184, 352, 520 and so on), with the state and
 * country combo boxes side by side at y 688. Init must be called afterwards. It stores the
 * workspace and panel, hands each child control the workspace together with its matching panel
 * field, and only then shows the form.
 */
namespace WispBuilder
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;


	public class FormPanelContact : System.Windows.Forms.Form
	{
		private Workspace workspaceBeingEdited;
		private PanelContact panelBeingEdited;
		private editField_Control editField_ControlAddress1;
		private editField_Control editField_ControlAddress2;
		private editField_Control editField_ControlCity;
		private comboBox_Control comboBox_ControlState;
		private comboBox_Control comboBox_ControlCountry;
		private editField_Control editField_ControlZipcode;
		private editField_Control editField_ControlTelephone1;
		private editField_Control editField_ControlTelephone2;
		private editField_Control editField_ControlEmail;
		private General_Control general_Control;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormPanelContact()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Every child receives the same workspace. A null panel throws NullReferenceException no
		/// later than the read of address1, and the form is then never shown.
		/// </summary>
		public void Init(Workspace workSpaceToEdit, PanelContact panelToEdit)
		{

			this.workspaceBeingEdited = workSpaceToEdit;
			this.panelBeingEdited = panelToEdit;
			general_Control.Init(this.workspaceBeingEdited, this.panelBeingEdited);
			editField_ControlAddress1.Init(this.workspaceBeingEdited, this.panelBeingEdited.address1);
			editField_ControlAddress2.Init(this.workspaceBeingEdited, this.panelBeingEdited.address2);
			editField_ControlCity.Init(this.workspaceBeingEdited, this.panelBeingEdited.city);
			editField_ControlZipcode.Init(this.workspaceBeingEdited, this.panelBeingEdited.zipcode);
			editField_ControlTelephone1.Init(this.workspaceBeingEdited, this.panelBeingEdited.telephone1);
			editField_ControlTelephone2.Init(this.workspaceBeingEdited, this.panelBeingEdited.telephone2);
			editField_ControlEmail.Init(this.workspaceBeingEdited, this.panelBeingEdited.email);
			comboBox_ControlState.Init(this.workspaceBeingEdited, this.panelBeingEdited.state);
			comboBox_ControlCountry.Init(this.workspaceBeingEdited, this.panelBeingEdited.country);
			// Showing last keeps the form hidden until every child control has been bound to its
			// panel field.
			this.Show();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a true disposing flag releases the designer container. The base call runs in
			// both cases so the form's own handle and controls are still released.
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
			this.editField_ControlAddress1 = new WispBuilder.editField_Control();
			this.editField_ControlAddress2 = new WispBuilder.editField_Control();
			this.editField_ControlCity = new WispBuilder.editField_Control();
			this.comboBox_ControlState = new WispBuilder.comboBox_Control();
			this.comboBox_ControlCountry = new WispBuilder.comboBox_Control();
			this.editField_ControlZipcode = new WispBuilder.editField_Control();
			this.editField_ControlTelephone1 = new WispBuilder.editField_Control();
			this.editField_ControlTelephone2 = new WispBuilder.editField_Control();
			this.editField_ControlEmail = new WispBuilder.editField_Control();
			this.general_Control = new WispBuilder.General_Control();
			this.SuspendLayout();
			// 
			// editField_ControlAddress1
			// 
			this.editField_ControlAddress1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.editField_ControlAddress1.Location = new System.Drawing.Point(8, 184);
			this.editField_ControlAddress1.Name = "editField_ControlAddress1";
			this.editField_ControlAddress1.Size = new System.Drawing.Size(495, 160);
			this.editField_ControlAddress1.TabIndex = 1;
			// 
			// editField_ControlAddress2
			// 
			this.editField_ControlAddress2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.editField_ControlAddress2.Location = new System.Drawing.Point(8, 352);
			this.editField_ControlAddress2.Name = "editField_ControlAddress2";
			this.editField_ControlAddress2.Size = new System.Drawing.Size(495, 160);
			this.editField_ControlAddress2.TabIndex = 2;
			// 
			// editField_ControlCity
			// 
			this.editField_ControlCity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.editField_ControlCity.Location = new System.Drawing.Point(8, 520);
			this.editField_ControlCity.Name = "editField_ControlCity";
			this.editField_ControlCity.Size = new System.Drawing.Size(495, 160);
			this.editField_ControlCity.TabIndex = 3;
			// 
			// comboBox_ControlState
			// 
			this.comboBox_ControlState.Location = new System.Drawing.Point(8, 688);
			this.comboBox_ControlState.Name = "comboBox_ControlState";
			this.comboBox_ControlState.Size = new System.Drawing.Size(232, 96);
			this.comboBox_ControlState.TabIndex = 4;
			// 
			// comboBox_ControlCountry
			// 
			this.comboBox_ControlCountry.Location = new System.Drawing.Point(248, 688);
			this.comboBox_ControlCountry.Name = "comboBox_ControlCountry";
			this.comboBox_ControlCountry.Size = new System.Drawing.Size(232, 96);
			this.comboBox_ControlCountry.TabIndex = 5;
			// 
			// editField_ControlZipcode
			// 
			this.editField_ControlZipcode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.editField_ControlZipcode.Location = new System.Drawing.Point(8, 792);
			this.editField_ControlZipcode.Name = "editField_ControlZipcode";
			this.editField_ControlZipcode.Size = new System.Drawing.Size(495, 160);
			this.editField_ControlZipcode.TabIndex = 6;
			// 
			// editField_ControlTelephone1
			// 
			this.editField_ControlTelephone1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.editField_ControlTelephone1.Location = new System.Drawing.Point(8, 960);
			this.editField_ControlTelephone1.Name = "editField_ControlTelephone1";
			this.editField_ControlTelephone1.Size = new System.Drawing.Size(488, 160);
			this.editField_ControlTelephone1.TabIndex = 7;
			// 
			// editField_ControlTelephone2
			// 
			this.editField_ControlTelephone2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.editField_ControlTelephone2.Location = new System.Drawing.Point(8, 1128);
			this.editField_ControlTelephone2.Name = "editField_ControlTelephone2";
			this.editField_ControlTelephone2.Size = new System.Drawing.Size(488, 160);
			this.editField_ControlTelephone2.TabIndex = 8;
			// 
			// editField_ControlEmail
			// 
			this.editField_ControlEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.editField_ControlEmail.Location = new System.Drawing.Point(8, 1296);
			this.editField_ControlEmail.Name = "editField_ControlEmail";
			this.editField_ControlEmail.Size = new System.Drawing.Size(488, 160);
			this.editField_ControlEmail.TabIndex = 9;
			// 
			// general_Control
			// 
			this.general_Control.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.general_Control.Location = new System.Drawing.Point(8, 8);
			this.general_Control.Name = "general_Control";
			this.general_Control.Size = new System.Drawing.Size(495, 168);
			this.general_Control.TabIndex = 10;
			// 
			// FormPanelContact
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(511, 1036);
			this.Controls.Add(this.general_Control);
			this.Controls.Add(this.editField_ControlEmail);
			this.Controls.Add(this.editField_ControlTelephone2);
			this.Controls.Add(this.editField_ControlTelephone1);
			this.Controls.Add(this.editField_ControlZipcode);
			this.Controls.Add(this.comboBox_ControlCountry);
			this.Controls.Add(this.comboBox_ControlState);
			this.Controls.Add(this.editField_ControlCity);
			this.Controls.Add(this.editField_ControlAddress2);
			this.Controls.Add(this.editField_ControlAddress1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormPanelContact";
			this.Text = "FormPanelContact";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
