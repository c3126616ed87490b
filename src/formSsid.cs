/*
 * Edits a list of SSID entries in a grid. LoadGrid copies each entry of the FileSsids object into
 * a DataTable row, and SaveGrid rebuilds that object's ssids list from the table's rows after most
 * edits, after cell moves and repaints, and when the form loses focus. Text columns are written
 * through the grid's editing text boxes, whose TextChanged handlers are detached whenever code
 * changes cells itself. Connection, Authentication and Encryption are edited through combo boxes
 * laid over the current cell. An empty placeholder row, tracked by lastRowAdded and
 * lastRowAddedModified, is added when the cursor reaches the grid's new-row line and is left out
 * of saves until something is written to it.
 */
namespace WispBuilder
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using System.IO;
	using System.Globalization;

	/// <summary>
	/// WISPr SSID List File  editing.
	/// </summary>
	public class FormSsid : System.Windows.Forms.Form
	{
		private Workspace workspaceBeingEdited;
		private FileSsids fileSsidBeingEdited;
		/// <summary>
		/// The placeholder row added by CreateRowIfInLastRow. SaveGrid compares against this same
		/// reference, and the cell-change handler removes it while it is still untouched.
		/// </summary>
		private DataRow	lastRowAdded;
		/// <summary>
		/// False only while lastRowAdded is an untouched placeholder. True means there is no
		/// placeholder to drop, and CreateRowIfInLastRow may add a new one.
		/// </summary>
		private bool lastRowAddedModified = false;
		private System.Windows.Forms.DataGrid dataGrid;
		private System.Data.DataSet dataSet;
		private System.Data.DataColumn dataColumnSsid;
		private System.Data.DataColumn dataColumnConnection;
		private System.Data.DataColumn dataColumnAuthentication;
		private System.Data.DataColumn dataColumnEncryption;
		private System.Data.DataTable dataTable;
		private System.Data.DataColumn dataColumnPriority;
		private System.Data.DataColumn dataColumnIeee8021x;
		private System.Data.DataColumn dataColumnNon8021xUrl;
		private System.Data.DataColumn dataColumnKeyIndex;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.ComboBox comboBoxConnection;
		private System.Windows.Forms.ComboBox comboBoxAuthentication;
		private System.Windows.Forms.ComboBox comboBoxEncryption;
		private FileInformation_Control fileInformation_Control1;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnSSID;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnPriority;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnIeee8021x;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnNon8021xUrl;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnKeyIndex;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnConnection;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnAuthentication;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumnEncryption;
		private System.ComponentModel.IContainer components;

		public FormSsid()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Each combo box stays hidden with zero width until the cell-change handler places it
			// over a cell.
			HideDataGridComboBoxes();

			//
			// Add any constructor code after InitializeComponent call
			//
			comboBoxConnection.Items.Clear();
			comboBoxAuthentication.Items.Clear();
			comboBoxEncryption.Items.Clear();
			// The combo boxes keep the default drop-down style, so these values are offered as
			// choices but other text can still be typed.
			comboBoxConnection.Items.AddRange(new object[] {
				"IBSS",
				"ESS"});
			comboBoxAuthentication.Items.AddRange(new object[] {
				"Open",
				"Shared",
				"WPA",
				"WPAPSK"});
			comboBoxEncryption.Items.AddRange(new object[] {
				"None",
				"WEP",
				"TKIP",
				"CCMP"});

			//labels which depend on the detected locale
			dataGridTextBoxColumnSSID.HeaderText = SR.Ssid;
			dataGridTextBoxColumnConnection.HeaderText = SR.SsidConnection;
			dataGridTextBoxColumnAuthentication.HeaderText = SR.SsidAuthentication;
			dataGridTextBoxColumnEncryption.HeaderText = SR.SsidEncryption;
			dataGridTextBoxColumnPriority.HeaderText = SR.SsidPriority;
			dataGridTextBoxColumnIeee8021x.HeaderText = SR.SsidIeee8021x;
			dataGridTextBoxColumnNon8021xUrl.HeaderText = SR.SsidNon8021x;
			dataGridTextBoxColumnKeyIndex.HeaderText = SR.SsidKeyIndex;

			// From here on, typing into a text column's cell writes into the table through
			// GridTextBox_TextChanged.
			EnableTextChanged();
		}


		public void Init(Workspace workspace, FileSsids fileSsidsToEdit)
		{
			// Detached so that the rows added by LoadGrid and the first cell assignment do not run
			// the cell-change handler, which saves the table into the file. It is attached again
			// once the grid has its first cell.
			dataGrid.CurrentCellChanged -= new System.EventHandler(this.dataGrid_CurrentCellChanged);
			
			workspaceBeingEdited = workspace;
			fileSsidBeingEdited = fileSsidsToEdit;
			fileInformation_Control1.Init(workspaceBeingEdited, fileSsidBeingEdited, FileInformation_Control.eEXTRA_FIELD.eVERSION);

			// Filling the table moves the grid's editing text box, whose handlers would save the
			// half-filled table into the file being loaded.
			DisableTextChanged();
			LoadGrid();
			EnableTextChanged();
			// Editing is turned off when the sub-file being edited is flagged sameAsEnglish.
			SetEnabled(!workspaceBeingEdited.formMain.subFileBeingEdited.sameAsEnglish);
			this.comboBoxConnection.Visible = false;
			this.comboBoxEncryption.Visible = false;
			this.comboBoxAuthentication.Visible = false;
			// Records that no untouched placeholder exists, so the cell-change handler does not
			// try to remove one and CreateRowIfInLastRow may add the first.
			lastRowAddedModified = true;
			// The Connection cell's own text box takes no typing; its value comes from
			// comboBoxConnection.
			dataGridTextBoxColumnConnection.ReadOnly = true;
			this.Show();

			// Mono's DataGrid takes a current cell only once its window exists, and then starts
			// editing it, which must not write into the table.
			CreateControl();
			DisableTextChanged();
			dataGrid.CurrentCell = new DataGridCell(0,0);
			EnableTextChanged();
			dataGrid.CurrentCellChanged += new System.EventHandler(this.dataGrid_CurrentCellChanged);
			// Removing before adding keeps a single subscription when Init runs again.
			// dataGrid_Enter removes itself after its first run.
			dataGrid.Enter -= new System.EventHandler(this.dataGrid_Enter);
			dataGrid.Enter += new System.EventHandler(this.dataGrid_Enter);
		}

		public void SetEnabled(bool enabled)
		{
			fileInformation_Control1.Enabled = enabled;
			dataGrid.Enabled = enabled;
		}

		/// <summary>
		/// Disposes the designer's component container, which holds the tool tip, before the base
		/// form does its own cleanup.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			this.dataGrid = new System.Windows.Forms.DataGrid();
			this.dataTable = new System.Data.DataTable();
			this.dataColumnSsid = new System.Data.DataColumn();
			this.dataColumnPriority = new System.Data.DataColumn();
			this.dataColumnConnection = new System.Data.DataColumn();
			this.dataColumnAuthentication = new System.Data.DataColumn();
			this.dataColumnEncryption = new System.Data.DataColumn();
			this.dataColumnKeyIndex = new System.Data.DataColumn();
			this.dataColumnIeee8021x = new System.Data.DataColumn();
			this.dataColumnNon8021xUrl = new System.Data.DataColumn();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumnSSID = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnPriority = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnConnection = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnAuthentication = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnEncryption = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnKeyIndex = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnIeee8021x = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumnNon8021xUrl = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataSet = new System.Data.DataSet();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.comboBoxConnection = new System.Windows.Forms.ComboBox();
			this.comboBoxAuthentication = new System.Windows.Forms.ComboBox();
			this.comboBoxEncryption = new System.Windows.Forms.ComboBox();
			this.fileInformation_Control1 = new WispBuilder.FileInformation_Control();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGrid
			// 
			this.dataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right) 
				| System.Windows.Forms.AnchorStyles.Bottom));
			this.dataGrid.CaptionVisible = false;
			this.dataGrid.DataMember = "";
			this.dataGrid.DataSource = this.dataTable;
			this.dataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid.Location = new System.Drawing.Point(8, 136);
			this.dataGrid.Name = "dataGrid";
			this.dataGrid.Size = new System.Drawing.Size(632, 520);
			this.dataGrid.TabIndex = 4;
			this.dataGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																								 this.dataGridTableStyle1});
			this.dataGrid.Click += new System.EventHandler(this.dataGrid_Click);
			this.dataGrid.CurrentCellChanged += new System.EventHandler(this.dataGrid_CurrentCellChanged);
			this.dataGrid.Paint += new System.Windows.Forms.PaintEventHandler(this.dataGrid_Paint);
			this.dataGrid.Scroll += new System.EventHandler(this.dataGrid_Scroll);
			// 
			// dataTable
			// 
			this.dataTable.Columns.AddRange(new System.Data.DataColumn[] {
																			 this.dataColumnSsid,
																			 this.dataColumnPriority,
																			 this.dataColumnConnection,
																			 this.dataColumnAuthentication,
																			 this.dataColumnEncryption,
																			 this.dataColumnKeyIndex,
																			 this.dataColumnIeee8021x,
																			 this.dataColumnNon8021xUrl});
			this.dataTable.TableName = "TableSsid";
			// 
			// dataColumnSsid
			// 
			this.dataColumnSsid.ColumnName = "SSID";
			this.dataColumnSsid.DefaultValue = "";
			// 
			// dataColumnPriority
			// 
			this.dataColumnPriority.ColumnName = "Priority";
			this.dataColumnPriority.DefaultValue = "";
			// 
			// dataColumnConnection
			// 
			this.dataColumnConnection.ColumnName = "Connection";
			this.dataColumnConnection.DefaultValue = "";
			// 
			// dataColumnAuthentication
			// 
			this.dataColumnAuthentication.ColumnName = "Authentication";
			this.dataColumnAuthentication.DefaultValue = "";
			// 
			// dataColumnEncryption
			// 
			this.dataColumnEncryption.ColumnName = "Encryption";
			this.dataColumnEncryption.DefaultValue = "";
			// 
			// dataColumnKeyIndex
			// 
			this.dataColumnKeyIndex.ColumnName = "Key Index";
			this.dataColumnKeyIndex.DefaultValue = "";
			// 
			// dataColumnIeee8021x
			// 
			this.dataColumnIeee8021x.ColumnName = "IEEE 802.1X";
			this.dataColumnIeee8021x.DefaultValue = "";
			// 
			// dataColumnNon8021xUrl
			// 
			this.dataColumnNon8021xUrl.ColumnName = "Non-802.1X URL";
			this.dataColumnNon8021xUrl.DefaultValue = "";
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.DataGrid = this.dataGrid;
			this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																												  this.dataGridTextBoxColumnSSID,
																												  this.dataGridTextBoxColumnPriority,
																												  this.dataGridTextBoxColumnConnection,
																												  this.dataGridTextBoxColumnAuthentication,
																												  this.dataGridTextBoxColumnEncryption,
																												  this.dataGridTextBoxColumnKeyIndex,
																												  this.dataGridTextBoxColumnIeee8021x,
																												  this.dataGridTextBoxColumnNon8021xUrl});
			this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGridTableStyle1.MappingName = "TableSsid";
			this.dataGridTableStyle1.RowHeadersVisible = false;
			// 
			// dataGridTextBoxColumnSSID
			// 
			this.dataGridTextBoxColumnSSID.Format = "";
			this.dataGridTextBoxColumnSSID.FormatInfo = null;
			this.dataGridTextBoxColumnSSID.HeaderText = "SSID";
			this.dataGridTextBoxColumnSSID.MappingName = "SSID";
			this.dataGridTextBoxColumnSSID.Width = 75;
			// 
			// dataGridTextBoxColumnPriority
			// 
			this.dataGridTextBoxColumnPriority.Format = "";
			this.dataGridTextBoxColumnPriority.FormatInfo = null;
			this.dataGridTextBoxColumnPriority.HeaderText = "Priority";
			this.dataGridTextBoxColumnPriority.MappingName = "Priority";
			this.dataGridTextBoxColumnPriority.Width = 75;
			// 
			// dataGridTextBoxColumnConnection
			// 
			this.dataGridTextBoxColumnConnection.Format = "";
			this.dataGridTextBoxColumnConnection.FormatInfo = null;
			this.dataGridTextBoxColumnConnection.HeaderText = "Connection";
			this.dataGridTextBoxColumnConnection.MappingName = "Connection";
			this.dataGridTextBoxColumnConnection.Width = 75;
			// 
			// dataGridTextBoxColumnAuthentication
			// 
			this.dataGridTextBoxColumnAuthentication.Format = "";
			this.dataGridTextBoxColumnAuthentication.FormatInfo = null;
			this.dataGridTextBoxColumnAuthentication.HeaderText = "Authentication";
			this.dataGridTextBoxColumnAuthentication.MappingName = "Authentication";
			this.dataGridTextBoxColumnAuthentication.Width = 75;
			// 
			// dataGridTextBoxColumnEncryption
			// 
			this.dataGridTextBoxColumnEncryption.Format = "";
			this.dataGridTextBoxColumnEncryption.FormatInfo = null;
			this.dataGridTextBoxColumnEncryption.HeaderText = "Encryption";
			this.dataGridTextBoxColumnEncryption.MappingName = "Encryption";
			this.dataGridTextBoxColumnEncryption.Width = 75;
			// 
			// dataGridTextBoxColumnKeyIndex
			// 
			this.dataGridTextBoxColumnKeyIndex.Format = "";
			this.dataGridTextBoxColumnKeyIndex.FormatInfo = null;
			this.dataGridTextBoxColumnKeyIndex.HeaderText = "Key Index";
			this.dataGridTextBoxColumnKeyIndex.MappingName = "Key Index";
			this.dataGridTextBoxColumnKeyIndex.Width = 75;
			// 
			// dataGridTextBoxColumnIeee8021x
			// 
			this.dataGridTextBoxColumnIeee8021x.Format = "";
			this.dataGridTextBoxColumnIeee8021x.FormatInfo = null;
			this.dataGridTextBoxColumnIeee8021x.HeaderText = "IEEE 802.1X";
			this.dataGridTextBoxColumnIeee8021x.MappingName = "IEEE 802.1X";
			this.dataGridTextBoxColumnIeee8021x.Width = 75;
			// 
			// dataGridTextBoxColumnNon8021xUrl
			// 
			this.dataGridTextBoxColumnNon8021xUrl.Format = "";
			this.dataGridTextBoxColumnNon8021xUrl.FormatInfo = null;
			this.dataGridTextBoxColumnNon8021xUrl.HeaderText = "Non-802.1X URL";
			this.dataGridTextBoxColumnNon8021xUrl.MappingName = "Non-802.1X URL";
			this.dataGridTextBoxColumnNon8021xUrl.Width = 75;
			// 
			// dataSet
			// 
			this.dataSet.DataSetName = "NewDataSet";
			this.dataSet.Locale = new System.Globalization.CultureInfo("en-US");
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
																		 this.dataTable});
			// 
			// comboBoxConnection
			// 
			this.comboBoxConnection.Location = new System.Drawing.Point(80, 184);
			this.comboBoxConnection.Name = "comboBoxConnection";
			this.comboBoxConnection.Size = new System.Drawing.Size(121, 21);
			this.comboBoxConnection.TabIndex = 1;
			this.comboBoxConnection.Text = "comboBoxConnection";
			this.comboBoxConnection.Visible = false;
			this.comboBoxConnection.TextChanged += new System.EventHandler(this.comboBoxConnection_TextChanged);
			// 
			// comboBoxAuthentication
			// 
			this.comboBoxAuthentication.Location = new System.Drawing.Point(160, 216);
			this.comboBoxAuthentication.Name = "comboBoxAuthentication";
			this.comboBoxAuthentication.Size = new System.Drawing.Size(121, 21);
			this.comboBoxAuthentication.TabIndex = 2;
			this.comboBoxAuthentication.Text = "comboBoxAuthentication";
			this.comboBoxAuthentication.TextChanged += new System.EventHandler(this.comboBoxAuthentication_TextChanged);
			// 
			// comboBoxEncryption
			// 
			this.comboBoxEncryption.Location = new System.Drawing.Point(248, 248);
			this.comboBoxEncryption.Name = "comboBoxEncryption";
			this.comboBoxEncryption.Size = new System.Drawing.Size(121, 21);
			this.comboBoxEncryption.TabIndex = 3;
			this.comboBoxEncryption.Text = "comboBoxEncryption";
			this.comboBoxEncryption.TextChanged += new System.EventHandler(this.comboBoxEncryption_TextChanged);
			// 
			// fileInformation_Control1
			// 
			this.fileInformation_Control1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fileInformation_Control1.Location = new System.Drawing.Point(8, 8);
			this.fileInformation_Control1.Name = "fileInformation_Control1";
			this.fileInformation_Control1.Size = new System.Drawing.Size(632, 120);
			this.fileInformation_Control1.TabIndex = 0;
			// 
			// FormSsid
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(656, 672);
			this.ControlBox = false;
			this.Controls.Add(this.fileInformation_Control1);
			this.Controls.Add(this.comboBoxEncryption);
			this.Controls.Add(this.comboBoxAuthentication);
			this.Controls.Add(this.comboBoxConnection);
			this.Controls.Add(this.dataGrid);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormSsid";
			this.Leave += new System.EventHandler(this.FormSsid_Leave);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void EnableTextChanged()
		{
			// A placeholder row added inside the cell-change handler raises that handler again,
			// so enabling twice must still leave one subscription.
			DisableTextChanged();
			this.dataGridTextBoxColumnIeee8021x.TextBox.TextChanged += new System.EventHandler(this.ieee8021xTextBox_TextChanged);
			this.dataGridTextBoxColumnKeyIndex.TextBox.TextChanged += new System.EventHandler(this.keyIndexTextBox_TextChanged);
			this.dataGridTextBoxColumnNon8021xUrl.TextBox.TextChanged += new System.EventHandler(this.non8021xUrlTextBox_TextChanged);
			this.dataGridTextBoxColumnPriority.TextBox.TextChanged += new System.EventHandler(this.priorityTextBox_TextChanged);
			this.dataGridTextBoxColumnSSID.TextBox.TextChanged += new System.EventHandler(this.ssidTextBox_TextChanged);
		}
		
		/// <summary>
		/// Each removal matches on the same target method, so it undoes one earlier subscription
		/// and does nothing if there is none.
		/// </summary>
		private void DisableTextChanged()
		{
			this.dataGridTextBoxColumnIeee8021x.TextBox.TextChanged -= new System.EventHandler(this.ieee8021xTextBox_TextChanged);
			this.dataGridTextBoxColumnKeyIndex.TextBox.TextChanged -= new System.EventHandler(this.keyIndexTextBox_TextChanged);
			this.dataGridTextBoxColumnNon8021xUrl.TextBox.TextChanged -= new System.EventHandler(this.non8021xUrlTextBox_TextChanged);
			this.dataGridTextBoxColumnPriority.TextBox.TextChanged -= new System.EventHandler(this.priorityTextBox_TextChanged);
			this.dataGridTextBoxColumnSSID.TextBox.TextChanged -= new System.EventHandler(this.ssidTextBox_TextChanged);
		}

		/// <summary>
		/// Replaces the file's ssids list with one Ssid per saved row, in table order, so an empty
		/// table leaves an empty list. Each value is found by its column's position, which keeps
		/// the constructor's argument order.
		/// </summary>
		private void SaveGrid()
		{
			fileSsidBeingEdited.ssids.Clear();
			FileSsids.Ssid ssid;
			// Every column's DefaultValue is "", so new and placeholder rows hold strings; a
			// DBNull cell would make the string casts throw. The untouched placeholder row is not
			// an SSID the user entered, so it is not saved.
			foreach(DataRow row in dataTable.Rows)
			{
				if(row == lastRowAdded && !lastRowAddedModified)
					continue;
				ssid = new FileSsids.Ssid((string)row.ItemArray[dataTable.Columns.IndexOf(dataColumnSsid)],
					(string)row.ItemArray[dataTable.Columns.IndexOf(dataColumnPriority)],
					(string)row.ItemArray[dataTable.Columns.IndexOf(dataColumnConnection)],
					(string)row.ItemArray[dataTable.Columns.IndexOf(dataColumnAuthentication)],
					(string)row.ItemArray[dataTable.Columns.IndexOf(dataColumnEncryption)],
					(string)row.ItemArray[dataTable.Columns.IndexOf(dataColumnKeyIndex)],
					(string)row.ItemArray[dataTable.Columns.IndexOf(dataColumnIeee8021x)],
					(string)row.ItemArray[dataTable.Columns.IndexOf(dataColumnNon8021xUrl)]);
				fileSsidBeingEdited.ssids.Add(ssid);
			}
		}

		/// <summary>
		/// Clears all rows, then adds one row per Ssid in list order. Values are assigned by
		/// position, so the ItemArray order must match the column order set in InitializeComponent:
		/// SSID, Priority, Connection, Authentication, Encryption, Key Index, IEEE 802.1X,
		/// Non-802.1X URL.
		/// </summary>
		private void LoadGrid()
		{
			dataTable.Clear();
			DataRow row;
			foreach(FileSsids.Ssid ssid in fileSsidBeingEdited.ssids)
			{
				row = dataTable.NewRow();
				row.ItemArray = new object[]{
					ssid.name,
					ssid.priority,
					ssid.connection,
					ssid.authentication,
					ssid.encryption,
					ssid.keyIndex,
					ssid.ieee8021x,
					ssid.non8021xUrl};
				dataTable.Rows.Add(row);
			}
		}

		/// <summary>
		/// A current row number equal to Rows.Count is the grid's empty new-row line, which has no
		/// DataRow yet. Example: with 3 rows (0 to 2) and the cursor on row 3, 3 &lt;= 3 holds, so
		/// an empty row is added as the untouched placeholder. If an untouched placeholder already
		/// exists, nothing is added.
		/// </summary>
		private void CreateRowIfInLastRow()
		{
			if((dataTable.Rows.Count <= dataGrid.CurrentCell.RowNumber) && lastRowAddedModified)
			{
				lastRowAddedModified = false;
				lastRowAdded = dataTable.NewRow();
				dataTable.Rows.Add(lastRowAdded);
			}
		}
		
		/// <summary>
		/// Sets width 0 as well as hiding each box. The cell-change handler and Paint give a combo
		/// box its cell's width again.
		/// </summary>
		private void HideDataGridComboBoxes()
		{
			this.comboBoxConnection.Visible = false;
			this.comboBoxConnection.Width = 0;
			this.comboBoxAuthentication.Visible = false;
			this.comboBoxAuthentication.Width = 0;
			this.comboBoxEncryption.Visible = false;
			this.comboBoxEncryption.Width = 0;
		}

		/// <summary>
		/// Runs on every cell move. It marks the file modified even without an edit, saves with the
		/// text-box handlers detached, hides all combo boxes and then acts on the new column. For
		/// text columns, an untouched placeholder is removed first and re-created only if the
		/// cursor is still on the new-row line, so leaving that line drops the empty row. For combo
		/// columns, the matching combo box is laid over the cell instead.
		/// </summary>
		private void dataGrid_CurrentCellChanged(object sender, System.EventArgs e)
		{
			fileSsidBeingEdited.Modified = true;
			DisableTextChanged();
			SaveGrid();
			HideDataGridComboBoxes();
			if(dataGrid.CurrentCell.ColumnNumber == dataTable.Columns.IndexOf(dataColumnSsid))
			{
				workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipSSID;
				if(lastRowAddedModified == false)
				{
					dataTable.Rows.Remove(lastRowAdded);
					lastRowAddedModified = true;
				}
				CreateRowIfInLastRow();
			}
			else if(dataGrid.CurrentCell.ColumnNumber == dataTable.Columns.IndexOf(dataColumnConnection))
			{
				workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipConnection;
				// Cell bounds are relative to the grid, while the combo box belongs to the form,
				// so the grid's location is added. Example: a grid at (8, 136) and a cell at Left
				// 150, Top 20 put the combo box at (158, 156).
				comboBoxConnection.Left = dataGrid.GetCurrentCellBounds().Left + dataGrid.Location.X;
				comboBoxConnection.Top = dataGrid.GetCurrentCellBounds().Top + dataGrid.Location.Y;
				comboBoxConnection.Width = dataGrid.GetCurrentCellBounds().Width;
				comboBoxConnection.BringToFront();
				// Appending an empty string turns a DBNull or null cell into "". When this differs
				// from the current text, setting Text raises comboBoxConnection_TextChanged, which
				// writes the value back into the cell.
				comboBoxConnection.Text = dataGrid[dataGrid.CurrentCell] + "";
				comboBoxConnection.Visible = true;
				// Focus moves to the combo box, so keyboard input goes to it rather than to the
				// grid.
				comboBoxConnection.Focus();
			}
			else if(dataGrid.CurrentCell.ColumnNumber == dataTable.Columns.IndexOf(dataColumnAuthentication))
			{
				workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipAuthentication;
				// Placed, filled and focused the same way as the Connection combo box.
				comboBoxAuthentication.Left = dataGrid.GetCurrentCellBounds().Left + dataGrid.Location.X;
				comboBoxAuthentication.Top = dataGrid.GetCurrentCellBounds().Top + dataGrid.Location.Y;
				comboBoxAuthentication.Width = dataGrid.GetCurrentCellBounds().Width;
				comboBoxAuthentication.BringToFront();
				comboBoxAuthentication.Text = dataGrid[dataGrid.CurrentCell] + "";
				comboBoxAuthentication.Visible = true;
				comboBoxAuthentication.Focus();
			}
			else if(dataGrid.CurrentCell.ColumnNumber == dataTable.Columns.IndexOf(dataColumnEncryption))
			{
				workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipEncryption;
				comboBoxEncryption.Left = dataGrid.GetCurrentCellBounds().Left + dataGrid.Location.X;
				comboBoxEncryption.Top = dataGrid.GetCurrentCellBounds().Top + dataGrid.Location.Y;
				comboBoxEncryption.Width = dataGrid.GetCurrentCellBounds().Width;
				comboBoxEncryption.BringToFront();
				comboBoxEncryption.Text = dataGrid[dataGrid.CurrentCell] + "";
				comboBoxEncryption.Visible = true;
				comboBoxEncryption.Focus();
			}
			else if(dataGrid.CurrentCell.ColumnNumber == dataTable.Columns.IndexOf(dataColumnPriority))
			{
				workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipPriority;
				// Same placeholder handling as the SSID column.
				if(lastRowAddedModified == false)
				{
					dataTable.Rows.Remove(lastRowAdded);
					lastRowAddedModified = true;
				}
				CreateRowIfInLastRow();
			}
			else if(dataGrid.CurrentCell.ColumnNumber == dataTable.Columns.IndexOf(dataColumnIeee8021x))
			{
				workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipIEEE8021X;
				if(lastRowAddedModified == false)
				{
					dataTable.Rows.Remove(lastRowAdded);
					lastRowAddedModified = true;
				}
				CreateRowIfInLastRow();
			}
			else if(dataGrid.CurrentCell.ColumnNumber == dataTable.Columns.IndexOf(dataColumnNon8021xUrl))
			{
				workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipNon8021X;
				if(lastRowAddedModified == false)
				{
					dataTable.Rows.Remove(lastRowAdded);
					lastRowAddedModified = true;
				}
				CreateRowIfInLastRow();
			}
			else if(dataGrid.CurrentCell.ColumnNumber == dataTable.Columns.IndexOf(dataColumnKeyIndex))
			{
				workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipKeyIndex;
				if(lastRowAddedModified == false)
				{
					dataTable.Rows.Remove(lastRowAdded);
					lastRowAddedModified = true;
				}
				CreateRowIfInLastRow();
			}
			EnableTextChanged();
		}

		/// <summary>
		/// Saves when focus leaves the form, so the file holds the table's last state.
		/// </summary>
		private void FormSsid_Leave(object sender, System.EventArgs e)
		{
			SaveGrid();
		}

		/// <summary>
		/// Saves on every repaint. It also keeps the current combo column's box as wide as its
		/// cell, for example after the column is resized.
		/// </summary>
		private void dataGrid_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			SaveGrid();
			if(dataGrid.CurrentCell.ColumnNumber == dataTable.Columns.IndexOf(dataColumnConnection))
			{
				comboBoxConnection.Width = dataGrid.GetCurrentCellBounds().Width;
			}
			else if(dataGrid.CurrentCell.ColumnNumber == dataTable.Columns.IndexOf(dataColumnAuthentication))
			{
				comboBoxAuthentication.Width = dataGrid.GetCurrentCellBounds().Width;
			}
			else if(dataGrid.CurrentCell.ColumnNumber == dataTable.Columns.IndexOf(dataColumnEncryption))
			{
				comboBoxEncryption.Width = dataGrid.GetCurrentCellBounds().Width;
			}
		}

		/// <summary>
		/// The combo boxes stay where the cell was when it became current, so scrolling would leave
		/// them over the wrong cell. They stay hidden until the next cell change.
		/// </summary>
		private void dataGrid_Scroll(object sender, System.EventArgs e)
		{
			HideDataGridComboBoxes();
		}
		
		/// <summary>
		/// Hides any shown combo box when the grid is clicked; only the cell-change handler shows
		/// one again.
		/// </summary>
		private void dataGrid_Click(object sender, System.EventArgs e)
		{
			HideDataGridComboBoxes();
		}

		/// <summary>
		/// Acts only while the Connection column is current, so the value goes into that column.
		/// The new-row line first gets a placeholder so that the assignment has a DataRow. The flag
		/// is set after SaveGrid, so a placeholder created here is first included by the next save,
		/// such as the next paint or cell change.
		/// </summary>
		private void comboBoxConnection_TextChanged(object sender, System.EventArgs e)
		{
			if( dataGrid.CurrentCell.ColumnNumber == dataTable.Columns.IndexOf(dataColumnConnection) )
			{
				fileSsidBeingEdited.Modified = true;
				CreateRowIfInLastRow();
				dataGrid[dataGrid.CurrentCell] = comboBoxConnection.Text;
				SaveGrid();
				lastRowAddedModified = true;
			}
		}

		/// <summary>
		/// Same steps as comboBoxConnection_TextChanged, for the Authentication column.
		/// </summary>
		private void comboBoxAuthentication_TextChanged(object sender, System.EventArgs e)
		{
			if( dataGrid.CurrentCell.ColumnNumber == dataTable.Columns.IndexOf(dataColumnAuthentication) )
			{
				fileSsidBeingEdited.Modified = true;
				CreateRowIfInLastRow();
				dataGrid[dataGrid.CurrentCell] = comboBoxAuthentication.Text;
				SaveGrid();
				lastRowAddedModified = true;
			}
		}

		/// <summary>
		/// Same steps as comboBoxConnection_TextChanged, for the Encryption column.
		/// </summary>
		private void comboBoxEncryption_TextChanged(object sender, System.EventArgs e)
		{
			if( dataGrid.CurrentCell.ColumnNumber == dataTable.Columns.IndexOf(dataColumnEncryption) )
			{
				fileSsidBeingEdited.Modified = true;
				CreateRowIfInLastRow();
				dataGrid[dataGrid.CurrentCell] = comboBoxEncryption.Text;
				SaveGrid();
				lastRowAddedModified = true;
			}
		}

		/// <summary>
		/// Shared by the five text-column handlers. col only supplies the text box to read; the
		/// value goes into whatever cell is current.
		/// </summary>
		private void GridTextBox_TextChanged(DataGridTextBoxColumn col)
		{
			fileSsidBeingEdited.Modified = true;
			// Writing the cell updates the grid's text box, so the handlers are detached to stop
			// this method from re-entering itself.
			DisableTextChanged();
			// As in the combo box handlers, the new-row position first gets a real DataRow.
			CreateRowIfInLastRow();
			// Set before SaveGrid, unlike in the combo box handlers, so the row just typed into is
			// saved at once.
			lastRowAddedModified = true;
			dataGrid[dataGrid.CurrentCell] = col.TextBox.Text;
			SaveGrid();
			EnableTextChanged();
		}
		
		/// <summary>
		/// Each of these five wrappers passes its own column to GridTextBox_TextChanged.
		/// </summary>
		private void ieee8021xTextBox_TextChanged(object sender, System.EventArgs e)
		{
			GridTextBox_TextChanged(dataGridTextBoxColumnIeee8021x);
		}

		private void keyIndexTextBox_TextChanged(object sender, System.EventArgs e)
		{
			GridTextBox_TextChanged(dataGridTextBoxColumnKeyIndex);
		}

		private void non8021xUrlTextBox_TextChanged(object sender, System.EventArgs e)
		{
			GridTextBox_TextChanged(dataGridTextBoxColumnNon8021xUrl);
		}

		private void priorityTextBox_TextChanged(object sender, System.EventArgs e)
		{
			GridTextBox_TextChanged(dataGridTextBoxColumnPriority);
		}


		private void ssidTextBox_TextChanged(object sender, System.EventArgs e)
		{
			GridTextBox_TextChanged(dataGridTextBoxColumnSSID);
		}



		/// <summary>
		/// Runs the cell-change logic once when the grid first gets focus. This makes the status
		/// text, and for a combo column the combo box, match the cell set in Init. It then detaches
		/// itself.
		/// </summary>
		private void dataGrid_Enter(object sender, System.EventArgs e)
		{
			dataGrid_CurrentCellChanged(sender, e);
			dataGrid.Enter -= new System.EventHandler(this.dataGrid_Enter);
		}
	}
}
