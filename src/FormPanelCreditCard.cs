/*
 * Edits the payment-card part of a workspace panel in a borderless, scrollable form. The general
 * control sits at the top and the card-name combo box follows at y 176. Below them come three
 * editable field controls for number, expiry and security code at y 280, 440 and 600, each 152
 * tall with an 8-pixel gap. Init binds each control to the workspace and its panel field, then
 * shows the form.
 */
namespace WispBuilder
{
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;


	public class FormPanelCreditCard : System.Windows.Forms.Form
	{
		private Workspace workspaceBeingEdited;
		private PanelCreditCard panelBeingEdited;
		private nonReadOnlyEditField_Control nonReadOnlyEditField_ControlCardNumber;
		private comboBox_Control comboBox_ControlCardName;
		private nonReadOnlyEditField_Control nonReadOnlyEditField_ControlExpDate;
		private nonReadOnlyEditField_Control nonReadOnlyEditField_ControlSecurityCode;
		private General_Control general_Control;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormPanelCreditCard()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Must run after the constructor, since the child controls it calls exist only once the
		/// designer code has created them. The card name is bound before the number, matching their
		/// tab order of 1 then 2.
		/// </summary>
		public void Init(Workspace workSpaceToEdit, PanelCreditCard panelToEdit)
		{

			this.workspaceBeingEdited = workSpaceToEdit;
			this.panelBeingEdited = panelToEdit;
			general_Control.Init(this.workspaceBeingEdited, this.panelBeingEdited);
			comboBox_ControlCardName.Init(this.workspaceBeingEdited,this.panelBeingEdited.cardName);
			nonReadOnlyEditField_ControlCardNumber.Init(this.workspaceBeingEdited, this.panelBeingEdited.cardNumber);
			nonReadOnlyEditField_ControlExpDate.Init(this.workspaceBeingEdited, this.panelBeingEdited.cardExpDate);
			nonReadOnlyEditField_ControlSecurityCode.Init(this.workspaceBeingEdited, this.panelBeingEdited.cardSecurityCode);
			// The form stays hidden if any child Init throws, because Show comes last.
			this.Show();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container starts as null, so the check keeps Dispose from calling through a null
			// reference.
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
			this.nonReadOnlyEditField_ControlCardNumber = new WispBuilder.nonReadOnlyEditField_Control();
			this.comboBox_ControlCardName = new WispBuilder.comboBox_Control();
			this.nonReadOnlyEditField_ControlExpDate = new WispBuilder.nonReadOnlyEditField_Control();
			this.nonReadOnlyEditField_ControlSecurityCode = new WispBuilder.nonReadOnlyEditField_Control();
			this.general_Control = new WispBuilder.General_Control();
			this.SuspendLayout();
			// 
			// nonReadOnlyEditField_ControlCardNumber
			// 
			this.nonReadOnlyEditField_ControlCardNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.nonReadOnlyEditField_ControlCardNumber.Location = new System.Drawing.Point(8, 280);
			this.nonReadOnlyEditField_ControlCardNumber.Name = "nonReadOnlyEditField_ControlCardNumber";
			this.nonReadOnlyEditField_ControlCardNumber.Size = new System.Drawing.Size(496, 152);
			this.nonReadOnlyEditField_ControlCardNumber.TabIndex = 2;
			// 
			// comboBox_ControlCardName
			// 
			this.comboBox_ControlCardName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.comboBox_ControlCardName.Location = new System.Drawing.Point(8, 176);
			this.comboBox_ControlCardName.Name = "comboBox_ControlCardName";
			this.comboBox_ControlCardName.Size = new System.Drawing.Size(496, 96);
			this.comboBox_ControlCardName.TabIndex = 1;
			// 
			// nonReadOnlyEditField_ControlExpDate
			// 
			this.nonReadOnlyEditField_ControlExpDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.nonReadOnlyEditField_ControlExpDate.Location = new System.Drawing.Point(8, 440);
			this.nonReadOnlyEditField_ControlExpDate.Name = "nonReadOnlyEditField_ControlExpDate";
			this.nonReadOnlyEditField_ControlExpDate.Size = new System.Drawing.Size(496, 152);
			this.nonReadOnlyEditField_ControlExpDate.TabIndex = 3;
			// 
			// nonReadOnlyEditField_ControlSecurityCode
			// 
			this.nonReadOnlyEditField_ControlSecurityCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.nonReadOnlyEditField_ControlSecurityCode.Location = new System.Drawing.Point(8, 600);
			this.nonReadOnlyEditField_ControlSecurityCode.Name = "nonReadOnlyEditField_ControlSecurityCode";
			this.nonReadOnlyEditField_ControlSecurityCode.Size = new System.Drawing.Size(496, 152);
			this.nonReadOnlyEditField_ControlSecurityCode.TabIndex = 4;
			// 
			// general_Control
			// 
			this.general_Control.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.general_Control.Location = new System.Drawing.Point(8, 8);
			this.general_Control.Name = "general_Control";
			this.general_Control.Size = new System.Drawing.Size(496, 160);
			this.general_Control.TabIndex = 5;
			// 
			// FormPanelCreditCard
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(512, 840);
			this.Controls.Add(this.general_Control);
			this.Controls.Add(this.comboBox_ControlCardName);
			this.Controls.Add(this.nonReadOnlyEditField_ControlCardNumber);
			this.Controls.Add(this.nonReadOnlyEditField_ControlExpDate);
			this.Controls.Add(this.nonReadOnlyEditField_ControlSecurityCode);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormPanelCreditCard";
			this.Text = "FormPanelCreditCard";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
