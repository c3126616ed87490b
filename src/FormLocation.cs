/*
 * Edits the hotspot locations of one FileLocation. Init gives the workspace and file to the file
 * information control, fills the list with RefreshList, then sets the enabled state and shows the
 * form. The list box and the file's locations collection are kept in the same order, so a list
 * index is also an index into locations. RefreshList rebuilds the list, LoadFields fills the seven
 * text boxes from the selected entry, and textBoxField_TextChanged writes them all back. Each of
 * these detaches the handler it would otherwise set off, so loading never counts as an edit.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WispBuilder
{
	/// <summary>
	/// Borderless form that edits one FileLocation inside a Workspace: the file information and
	/// the list of hotspot locations. The selected entry's seven fields are written straight into
	/// it, and every edit sets the file's Modified flag.
	/// </summary>
	public class FormLocation : System.Windows.Forms.Form
	{
		private Workspace workspaceBeingEdited;
		private FileLocation fileLocationBeingEdited;
		private FileInformation_Control fileInformation_Control1;
		private System.Windows.Forms.GroupBox groupBoxLocations;
		private System.Windows.Forms.ListBox listBoxLocations;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.Label labelLocation;
		private System.Windows.Forms.TextBox textBoxLocation;
		private System.Windows.Forms.Label labelOperator;
		private System.Windows.Forms.TextBox textBoxOperator;
		private System.Windows.Forms.Label labelAddress;
		private System.Windows.Forms.TextBox textBoxAddress;
		private System.Windows.Forms.Label labelCity;
		private System.Windows.Forms.TextBox textBoxCity;
		private System.Windows.Forms.Label labelState;
		private System.Windows.Forms.TextBox textBoxState;
		private System.Windows.Forms.Label labelZipcode;
		private System.Windows.Forms.TextBox textBoxZipcode;
		private System.Windows.Forms.Label labelCountry;
		private System.Windows.Forms.TextBox textBoxCountry;
		private System.Windows.Forms.ToolTip toolTip;
		private System.ComponentModel.IContainer components;

		public FormLocation()
		{
			InitializeComponent();

			groupBoxLocations.Text	= SR.FriendlyLocation;
			labelLocation.Text		= SR.Location;
			labelOperator.Text		= SR.LocationOperator;
			labelAddress.Text		= SR.LocationAddress;
			labelCity.Text			= SR.LocationCity;
			labelState.Text			= SR.LocationState;
			labelZipcode.Text		= SR.LocationZipcode;
			labelCountry.Text		= SR.LocationCountry;
			buttonAdd.Text			= SR.Add;
			buttonDelete.Text		= SR.RemoveSelected;

			toolTip.SetToolTip(buttonAdd,		SR.ToolTipButtonAdd);
			toolTip.SetToolTip(buttonDelete,	SR.ToolTipButtonRemove);
		}

		public void Init(Workspace workspace, FileLocation fileLocationToEdit)
		{
			workspaceBeingEdited = workspace;
			fileLocationBeingEdited = fileLocationToEdit;
			fileInformation_Control1.Init(workspaceBeingEdited, fileLocationBeingEdited, FileInformation_Control.eEXTRA_FIELD.eVERSION);

			RefreshList(0);
			// SetEnabled comes after RefreshList because its own LoadFields call is what applies
			// the final enabled state to the text boxes.
			SetEnabled(!workspaceBeingEdited.formMain.subFileBeingEdited.sameAsEnglish);

			Show();
		}

		public void SetEnabled(bool enabled)
		{
			fileInformation_Control1.Enabled = enabled;
			buttonAdd.Enabled = enabled;
			buttonDelete.Enabled = enabled;
			// LoadFields reads buttonAdd.Enabled to decide whether the text boxes may be edited,
			// so it has to run after the button's state is set.
			LoadFields();
		}

		/// <summary>
		/// Rebuilds the list from the file and selects the entry at index, or the last one when
		/// index is past the end.
		/// </summary>
		private void RefreshList(int index)
		{
			// Without the detach, clearing the items and setting the selection would each call
			// LoadFields; instead it runs once at the end.
			listBoxLocations.SelectedIndexChanged -= new System.EventHandler(this.listBoxLocations_SelectedIndexChanged);
			listBoxLocations.Items.Clear();
			foreach (FileLocation.Location location in fileLocationBeingEdited.locations)
				listBoxLocations.Items.Add(location.locationLocation);
			// For example, with three entries an index of 5 gives Min(5, 2) = 2, and with no
			// entries Min(0, -1) = -1 leaves nothing selected.
			listBoxLocations.SelectedIndex = Math.Min(index, listBoxLocations.Items.Count - 1);
			listBoxLocations.SelectedIndexChanged += new System.EventHandler(this.listBoxLocations_SelectedIndexChanged);
			LoadFields();
		}

		/// <summary>
		/// Shows the selected entry's fields. The change handlers are detached meanwhile, so
		/// showing an entry does not write it back or mark the file modified.
		/// </summary>
		private void LoadFields()
		{
			// With no selection the boxes show the fields of a new Location that is not in the
			// collection.
			FileLocation.Location location = new FileLocation.Location();
			if (listBoxLocations.SelectedIndex >= 0)
				location = (FileLocation.Location)fileLocationBeingEdited.locations[listBoxLocations.SelectedIndex];
			foreach (Control control in groupBoxLocations.Controls)
			{
				if (control is TextBox)
				{
					control.TextChanged -= new System.EventHandler(this.textBoxField_TextChanged);
					// Fields are editable only for a selected entry of a file that is not the
					// English one shown in its place.
					control.Enabled = listBoxLocations.SelectedIndex >= 0 && buttonAdd.Enabled;
				}
			}
			textBoxLocation.Text	= location.locationLocation;
			textBoxOperator.Text	= location.locationOperator;
			textBoxAddress.Text		= location.locationAddress;
			textBoxCity.Text		= location.locationCity;
			textBoxState.Text		= location.locationState;
			textBoxZipcode.Text		= location.locationZipcode;
			textBoxCountry.Text		= location.locationCountry;
			// Removing a handler that is not attached does nothing, so this detach-then-attach
			// pair leaves exactly one handler on each text box.
			foreach (Control control in groupBoxLocations.Controls)
			{
				if (control is TextBox)
					control.TextChanged += new System.EventHandler(this.textBoxField_TextChanged);
			}
		}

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
			this.components = new System.ComponentModel.Container();
			this.fileInformation_Control1 = new WispBuilder.FileInformation_Control();
			this.groupBoxLocations = new System.Windows.Forms.GroupBox();
			this.listBoxLocations = new System.Windows.Forms.ListBox();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.labelLocation = new System.Windows.Forms.Label();
			this.textBoxLocation = new System.Windows.Forms.TextBox();
			this.labelOperator = new System.Windows.Forms.Label();
			this.textBoxOperator = new System.Windows.Forms.TextBox();
			this.labelAddress = new System.Windows.Forms.Label();
			this.textBoxAddress = new System.Windows.Forms.TextBox();
			this.labelCity = new System.Windows.Forms.Label();
			this.textBoxCity = new System.Windows.Forms.TextBox();
			this.labelState = new System.Windows.Forms.Label();
			this.textBoxState = new System.Windows.Forms.TextBox();
			this.labelZipcode = new System.Windows.Forms.Label();
			this.textBoxZipcode = new System.Windows.Forms.TextBox();
			this.labelCountry = new System.Windows.Forms.Label();
			this.textBoxCountry = new System.Windows.Forms.TextBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.groupBoxLocations.SuspendLayout();
			this.SuspendLayout();
			// 
			// fileInformation_Control1
			// 
			this.fileInformation_Control1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fileInformation_Control1.Location = new System.Drawing.Point(8, 8);
			this.fileInformation_Control1.Name = "fileInformation_Control1";
			this.fileInformation_Control1.Size = new System.Drawing.Size(472, 120);
			this.fileInformation_Control1.TabIndex = 0;
			// 
			// groupBoxLocations
			// 
			this.groupBoxLocations.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxLocations.Controls.Add(this.listBoxLocations);
			this.groupBoxLocations.Controls.Add(this.buttonAdd);
			this.groupBoxLocations.Controls.Add(this.buttonDelete);
			this.groupBoxLocations.Controls.Add(this.labelLocation);
			this.groupBoxLocations.Controls.Add(this.textBoxLocation);
			this.groupBoxLocations.Controls.Add(this.labelOperator);
			this.groupBoxLocations.Controls.Add(this.textBoxOperator);
			this.groupBoxLocations.Controls.Add(this.labelAddress);
			this.groupBoxLocations.Controls.Add(this.textBoxAddress);
			this.groupBoxLocations.Controls.Add(this.labelCity);
			this.groupBoxLocations.Controls.Add(this.textBoxCity);
			this.groupBoxLocations.Controls.Add(this.labelState);
			this.groupBoxLocations.Controls.Add(this.textBoxState);
			this.groupBoxLocations.Controls.Add(this.labelZipcode);
			this.groupBoxLocations.Controls.Add(this.textBoxZipcode);
			this.groupBoxLocations.Controls.Add(this.labelCountry);
			this.groupBoxLocations.Controls.Add(this.textBoxCountry);
			this.groupBoxLocations.Location = new System.Drawing.Point(8, 136);
			this.groupBoxLocations.Name = "groupBoxLocations";
			this.groupBoxLocations.Size = new System.Drawing.Size(472, 248);
			this.groupBoxLocations.TabIndex = 1;
			this.groupBoxLocations.TabStop = false;
			this.groupBoxLocations.Text = "Locations";
			// 
			// listBoxLocations
			// 
			this.listBoxLocations.HorizontalScrollbar = true;
			this.listBoxLocations.Location = new System.Drawing.Point(16, 24);
			this.listBoxLocations.Name = "listBoxLocations";
			this.listBoxLocations.Size = new System.Drawing.Size(136, 173);
			this.listBoxLocations.TabIndex = 0;
			// 
			// buttonAdd
			// 
			this.buttonAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonAdd.Location = new System.Drawing.Point(16, 208);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(64, 24);
			this.buttonAdd.TabIndex = 1;
			this.buttonAdd.Text = "Add";
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// buttonDelete
			// 
			this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonDelete.Location = new System.Drawing.Point(88, 208);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(64, 24);
			this.buttonDelete.TabIndex = 2;
			this.buttonDelete.Text = "Remove Selected";
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// labelLocation
			// 
			this.labelLocation.Location = new System.Drawing.Point(168, 28);
			this.labelLocation.Name = "labelLocation";
			this.labelLocation.Size = new System.Drawing.Size(80, 23);
			this.labelLocation.TabIndex = 3;
			this.labelLocation.Text = "Location";
			// 
			// textBoxLocation
			// 
			this.textBoxLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxLocation.Location = new System.Drawing.Point(248, 24);
			this.textBoxLocation.Name = "textBoxLocation";
			this.textBoxLocation.Size = new System.Drawing.Size(208, 20);
			this.textBoxLocation.TabIndex = 4;
			this.textBoxLocation.Text = "";
			// 
			// labelOperator
			// 
			this.labelOperator.Location = new System.Drawing.Point(168, 56);
			this.labelOperator.Name = "labelOperator";
			this.labelOperator.Size = new System.Drawing.Size(80, 23);
			this.labelOperator.TabIndex = 5;
			this.labelOperator.Text = "Operator";
			// 
			// textBoxOperator
			// 
			this.textBoxOperator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxOperator.Location = new System.Drawing.Point(248, 52);
			this.textBoxOperator.Name = "textBoxOperator";
			this.textBoxOperator.Size = new System.Drawing.Size(208, 20);
			this.textBoxOperator.TabIndex = 6;
			this.textBoxOperator.Text = "";
			// 
			// labelAddress
			// 
			this.labelAddress.Location = new System.Drawing.Point(168, 84);
			this.labelAddress.Name = "labelAddress";
			this.labelAddress.Size = new System.Drawing.Size(80, 23);
			this.labelAddress.TabIndex = 7;
			this.labelAddress.Text = "Address";
			// 
			// textBoxAddress
			// 
			this.textBoxAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxAddress.Location = new System.Drawing.Point(248, 80);
			this.textBoxAddress.Name = "textBoxAddress";
			this.textBoxAddress.Size = new System.Drawing.Size(208, 20);
			this.textBoxAddress.TabIndex = 8;
			this.textBoxAddress.Text = "";
			// 
			// labelCity
			// 
			this.labelCity.Location = new System.Drawing.Point(168, 112);
			this.labelCity.Name = "labelCity";
			this.labelCity.Size = new System.Drawing.Size(80, 23);
			this.labelCity.TabIndex = 9;
			this.labelCity.Text = "City";
			// 
			// textBoxCity
			// 
			this.textBoxCity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxCity.Location = new System.Drawing.Point(248, 108);
			this.textBoxCity.Name = "textBoxCity";
			this.textBoxCity.Size = new System.Drawing.Size(208, 20);
			this.textBoxCity.TabIndex = 10;
			this.textBoxCity.Text = "";
			// 
			// labelState
			// 
			this.labelState.Location = new System.Drawing.Point(168, 140);
			this.labelState.Name = "labelState";
			this.labelState.Size = new System.Drawing.Size(80, 23);
			this.labelState.TabIndex = 11;
			this.labelState.Text = "State";
			// 
			// textBoxState
			// 
			this.textBoxState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxState.Location = new System.Drawing.Point(248, 136);
			this.textBoxState.Name = "textBoxState";
			this.textBoxState.Size = new System.Drawing.Size(208, 20);
			this.textBoxState.TabIndex = 12;
			this.textBoxState.Text = "";
			// 
			// labelZipcode
			// 
			this.labelZipcode.Location = new System.Drawing.Point(168, 168);
			this.labelZipcode.Name = "labelZipcode";
			this.labelZipcode.Size = new System.Drawing.Size(80, 23);
			this.labelZipcode.TabIndex = 13;
			this.labelZipcode.Text = "Zipcode";
			// 
			// textBoxZipcode
			// 
			this.textBoxZipcode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxZipcode.Location = new System.Drawing.Point(248, 164);
			this.textBoxZipcode.Name = "textBoxZipcode";
			this.textBoxZipcode.Size = new System.Drawing.Size(208, 20);
			this.textBoxZipcode.TabIndex = 14;
			this.textBoxZipcode.Text = "";
			// 
			// labelCountry
			// 
			this.labelCountry.Location = new System.Drawing.Point(168, 196);
			this.labelCountry.Name = "labelCountry";
			this.labelCountry.Size = new System.Drawing.Size(80, 23);
			this.labelCountry.TabIndex = 15;
			this.labelCountry.Text = "Country";
			// 
			// textBoxCountry
			// 
			this.textBoxCountry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxCountry.Location = new System.Drawing.Point(248, 192);
			this.textBoxCountry.Name = "textBoxCountry";
			this.textBoxCountry.Size = new System.Drawing.Size(208, 20);
			this.textBoxCountry.TabIndex = 16;
			this.textBoxCountry.Text = "";
			// 
			// FormLocation
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(488, 582);
			this.Controls.Add(this.groupBoxLocations);
			this.Controls.Add(this.fileInformation_Control1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormLocation";
			this.Text = "FormLocation";
			this.groupBoxLocations.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void listBoxLocations_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			LoadFields();
		}

		private void textBoxField_TextChanged(object sender, System.EventArgs e)
		{
			// A change in any one box copies all seven boxes into the selected entry, so the entry
			// always matches what is shown.
			FileLocation.Location location = (FileLocation.Location)fileLocationBeingEdited.locations[listBoxLocations.SelectedIndex];
			location.locationLocation	= textBoxLocation.Text;
			location.locationOperator	= textBoxOperator.Text;
			location.locationAddress	= textBoxAddress.Text;
			location.locationCity		= textBoxCity.Text;
			location.locationState		= textBoxState.Text;
			location.locationZipcode	= textBoxZipcode.Text;
			location.locationCountry	= textBoxCountry.Text;
			fileLocationBeingEdited.Modified = true;
			// The list shows each entry by its location name; the selection handler is detached
			// so that renaming the item does not reload the fields being typed in.
			if (sender == textBoxLocation)
			{
				int index = listBoxLocations.SelectedIndex;
				listBoxLocations.SelectedIndexChanged -= new System.EventHandler(this.listBoxLocations_SelectedIndexChanged);
				listBoxLocations.Items[index] = location.locationLocation;
				// The index is saved and set again so that the same entry stays selected after its
				// list item is replaced.
				listBoxLocations.SelectedIndex = index;
				listBoxLocations.SelectedIndexChanged += new System.EventHandler(this.listBoxLocations_SelectedIndexChanged);
			}
		}

		private void buttonAdd_Click(object sender, System.EventArgs e)
		{
			fileLocationBeingEdited.Modified = true;
			fileLocationBeingEdited.locations.Add(new FileLocation.Location());
			// The new entry is last, so passing Count - 1 selects it and loads its fields; focus
			// then goes to the location box so its name can be typed first.
			RefreshList(fileLocationBeingEdited.locations.Count - 1);
			textBoxLocation.Focus();
		}

		private void buttonDelete_Click(object sender, System.EventArgs e)
		{
			if (listBoxLocations.SelectedIndex < 0)
			{
				MessageBox.Show(SR.ErrorNoneSelected, SR.WispBuilder, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			fileLocationBeingEdited.Modified = true;
			int index = listBoxLocations.SelectedIndex;
			fileLocationBeingEdited.locations.RemoveAt(index);
			// Passing the old index selects the entry that moved into its place. Removing index 2
			// of three entries leaves two, and Min(2, 1) = 1 selects the new last one; removing
			// the only entry leaves nothing selected.
			RefreshList(index);
		}
	}
}
