/*
 * A Windows Forms control that edits the file name, URL and one optional extra field (a version
 * number or a post-to address) of a SubFiles object that belongs to a Workspace. Init must run
 * before the user can edit: it stores the workspace and file, picks the extra field, loads the
 * file's values and then attaches the TextChanged handlers. From then on, each edit is written
 * straight back to the file. Name, URL and post-to edits also set the file's Modified flag, while
 * version edits set the static Workspace.modified flag instead. UpdateUrl builds the URL labels
 * from the workspace's master domain name and fits the text boxes beside them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WispBuilder
{
	/// <summary>
	/// Summary description for FileInformation_Control.
	/// </summary>
	public class FileInformation_Control : System.Windows.Forms.UserControl
	{
		private IContainer components;
		private SaveFileDialog saveFileDialog;
		private GroupBox groupBox1;
		private TextBox textBoxVersion;
		private Label labelVersion;
		private TextBox textBoxURL;
		private TextBox textBoxFileName;
		private Label labelURL;
		private ToolTip toolTip;
		private Label labelFileName;
		private Button buttonBrowse;
		private Label labelPostTo;
		private TextBox textBoxPostTo;
		/// <summary>
		/// Backs the Enabled property below, which switches each input control rather than the
		/// control as a whole.
		/// </summary>
		private bool enabled;
		/// <summary>
		/// Set by Init to choose which optional row appears on the shared line at y = 88.
		/// </summary>
		private eEXTRA_FIELD extraField;

		// Types of extra field.
		public enum eEXTRA_FIELD 
		{ 
			/// <summary>
			/// Init only takes both optional rows out of the tab order and leaves their visibility
			/// unchanged.
			/// </summary>
			eNONE, 
			eVERSION,
			/// <summary>
			/// Requires the edited file to be a FileWizardN, because Init and
			/// textBoxPostTo_TextChanged cast it.
			/// </summary>
			ePOST_TO
		};

		/// <summary>
		/// Both are null until Init runs, and every handler below dereferences them.
		/// </summary>
		Workspace workspaceBeingEdited;
		SubFiles subFileBeingEdited;

		/// <summary>
		/// Constructors
		/// </summary>
		public FileInformation_Control()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			enabled = true;
			
			saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = SR.XmlFileFilter;
			saveFileDialog.Title = SR.SaveAsFileDialogTitle;

			groupBox1.Text = SR.FileInformation;
			labelPostTo.Text = SR.PostTo;
			labelURL.Text = SR.Url;
			labelFileName.Text = SR.FileName;
			labelVersion.Text = SR.Version;

			toolTip.SetToolTip(buttonBrowse, SR.ToolTipBrowse);
			
			// These handlers read workspaceBeingEdited, so focusing a box before Init throws a
			// NullReferenceException.
			textBoxFileName.GotFocus += new EventHandler(this.textBoxFileName_GotFocus);
			textBoxURL.GotFocus += new EventHandler(this.textBoxURL_GotFocus);
			textBoxVersion.GotFocus += new EventHandler(this.textBoxVersion_GotFocus);			
			textBoxPostTo.GotFocus += new EventHandler(this.textBoxPostTo_GotFocus);			
		}
		/// <summary>
		/// Init
		/// </summary>
		public void Init(Workspace workspaceToEdit, SubFiles fileToEdit, FileInformation_Control.eEXTRA_FIELD extraField)
		{
			this.workspaceBeingEdited = workspaceToEdit;
			this.subFileBeingEdited = fileToEdit;
			this.extraField = extraField;

			// Handlers from an earlier Init are detached first, so filling the fields for this
			// file does not mark it modified.
			textBoxFileName.TextChanged -= new EventHandler(this.textBoxFileName_TextChanged);
			textBoxURL.TextChanged -= new EventHandler(this.textBoxURL_TextChanged);
			textBoxPostTo.TextChanged -= new EventHandler(this.textBoxPostTo_TextChanged);

			switch(extraField)
			{
				case eEXTRA_FIELD.eVERSION:
				{
					// textBoxVersion_TextChanged stays attached, so this assignment runs it. The
					// number equals the stored version, so Workspace.modified is left unchanged.
					textBoxVersion.Text = subFileBeingEdited.version.ToString();
					textBoxVersion.Visible = true;
					labelVersion.Visible = true;

					textBoxPostTo.Visible = false;
					textBoxPostTo.TabStop = false;
					labelPostTo.Visible = false;
					labelPostTo.TabStop = false;

					break;
				}
				
				case eEXTRA_FIELD.ePOST_TO:
				{
					// Throws InvalidCastException when the file is not a FileWizardN.
					FileWizardN subFile = (FileWizardN)subFileBeingEdited;

					textBoxPostTo.Text = subFile.postTo;

					textBoxVersion.Visible = false;
					textBoxVersion.TabStop = false;
					labelVersion.Visible = false;
					labelVersion.TabStop = false;

					textBoxPostTo.Visible = true;
					labelPostTo.Visible = true;

					break;
				}

				case eEXTRA_FIELD.eNONE:
				{
					textBoxPostTo.TabStop = false;
					labelPostTo.TabStop = false;

					textBoxVersion.TabStop = false;
					labelVersion.TabStop = false;					
					break;
				}
				
			}			
			
			textBoxFileName.Text = subFileBeingEdited.FileName;
			textBoxURL.Text = subFileBeingEdited.FileUrl;

			UpdateUrl();

			// The handlers are attached again only after loading, so only user edits mark the file
			// modified.
			textBoxFileName.TextChanged += new EventHandler(this.textBoxFileName_TextChanged);
			textBoxURL.TextChanged += new EventHandler(this.textBoxURL_TextChanged);
			textBoxPostTo.TextChanged += new EventHandler(this.textBoxPostTo_TextChanged);

			Show();
		}

		/// <summary>
		/// Declared without override, so it takes effect only when called through this class's
		/// type.
		/// </summary>
		public bool Enabled
		{
			get { return enabled; }
			
			set
			{
				enabled = value;
				textBoxFileName.Enabled = value;
				textBoxURL.Enabled = value;
				textBoxVersion.Enabled = value;
				textBoxPostTo.Enabled = value;
				buttonBrowse.Enabled = value;
			}
		}

		private void UpdateUrl()
		{
			labelURL.Text = SR.Url + SR.HttpsPrefix + workspaceBeingEdited.fileMaster.masterDomainName + "/";			
			labelPostTo.Text = SR.PostTo + SR.HttpsPrefix + workspaceBeingEdited.fileMaster.masterDomainName + "/";			

			// Gives about 7 pixels per character, less 14. For example, a 30-character label gives
			// 7 × 30 − 14 = 196.
			labelURL.Width = labelPostTo.Width = 7 * labelURL.Text.Length - 14; 	
            
			// Continuing that example with the designer layout gives Max(104, 201) = 201. The
			// width is then 288 − 201 = 87, so the boxes end at the Browse button's right edge.
			textBoxURL.Left = textBoxPostTo.Left = System.Math.Max(textBoxFileName.Left, labelURL.Width + 5);
			textBoxURL.Width = textBoxPostTo.Width = buttonBrowse.Right - textBoxURL.Left;
		}
	
		#region Component Designer generated code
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
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();

			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.textBoxPostTo = new System.Windows.Forms.TextBox();
			this.buttonBrowse = new System.Windows.Forms.Button();
			this.textBoxVersion = new System.Windows.Forms.TextBox();
			this.labelVersion = new System.Windows.Forms.Label();
			this.textBoxURL = new System.Windows.Forms.TextBox();
			this.textBoxFileName = new System.Windows.Forms.TextBox();
			this.labelURL = new System.Windows.Forms.Label();
			this.labelFileName = new System.Windows.Forms.Label();
			this.labelPostTo = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.groupBox1.Controls.Add(this.textBoxPostTo);
			this.groupBox1.Controls.Add(this.buttonBrowse);
			this.groupBox1.Controls.Add(this.textBoxVersion);
			this.groupBox1.Controls.Add(this.labelVersion);
			this.groupBox1.Controls.Add(this.textBoxURL);
			this.groupBox1.Controls.Add(this.textBoxFileName);
			this.groupBox1.Controls.Add(this.labelURL);
			this.groupBox1.Controls.Add(this.labelFileName);
			this.groupBox1.Controls.Add(this.labelPostTo);
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(304, 120);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "File Information";
			// 
			// textBoxPostTo
			// 
			this.textBoxPostTo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.textBoxPostTo.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
			this.textBoxPostTo.Location = new System.Drawing.Point(104, 88);
			this.textBoxPostTo.Name = "textBoxPostTo";
			this.textBoxPostTo.Size = new System.Drawing.Size(184, 20);
			this.textBoxPostTo.TabIndex = 4;
			this.textBoxPostTo.Text = "";
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.buttonBrowse.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonBrowse.Location = new System.Drawing.Point(264, 24);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Size = new System.Drawing.Size(24, 23);
			this.buttonBrowse.TabIndex = 2;
			this.buttonBrowse.Text = "...";
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// textBoxVersion
			// 
			this.textBoxVersion.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.textBoxVersion.Location = new System.Drawing.Point(104, 88);
			this.textBoxVersion.Name = "textBoxVersion";
			this.textBoxVersion.Size = new System.Drawing.Size(184, 20);
			this.textBoxVersion.TabIndex = 6;
			this.textBoxVersion.Text = "";
			this.textBoxVersion.TextChanged += new System.EventHandler(this.textBoxVersion_TextChanged);
			// 
			// labelVersion
			// 
			this.labelVersion.Location = new System.Drawing.Point(16, 88);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.TabIndex = 6;
			this.labelVersion.Text = "Version";
			// 
			// textBoxURL
			// 
			this.textBoxURL.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.textBoxURL.CharacterCasing = System.Windows.Forms.CharacterCasing.Lower;
			this.textBoxURL.Location = new System.Drawing.Point(104, 56);
			this.textBoxURL.Name = "textBoxURL";
			this.textBoxURL.Size = new System.Drawing.Size(184, 20);
			this.textBoxURL.TabIndex = 3;
			this.textBoxURL.Text = "http://";
			// 
			// textBoxFileName
			// 
			this.textBoxFileName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.textBoxFileName.Location = new System.Drawing.Point(104, 24);
			this.textBoxFileName.Name = "textBoxFileName";
			this.textBoxFileName.Size = new System.Drawing.Size(152, 20);
			this.textBoxFileName.TabIndex = 1;
			this.textBoxFileName.Text = "";
			// 
			// labelURL
			// 
			this.labelURL.Location = new System.Drawing.Point(16, 56);
			this.labelURL.Name = "labelURL";
			this.labelURL.TabIndex = 5;
			this.labelURL.Text = "URL";
			// 
			// labelFileName
			// 
			this.labelFileName.Location = new System.Drawing.Point(16, 24);
			this.labelFileName.Name = "labelFileName";
			this.labelFileName.TabIndex = 0;
			this.labelFileName.Text = "File name";
			// 
			// labelPostTo
			// 
			this.labelPostTo.Location = new System.Drawing.Point(16, 88);
			this.labelPostTo.Name = "labelPostTo";
			this.labelPostTo.TabIndex = 7;
			this.labelPostTo.Text = "labelPostTo";
			// 
			// FileInformation_Control
			// 
			this.Controls.Add(this.groupBox1);
			this.Name = "FileInformation_Control";
			this.Size = new System.Drawing.Size(304, 120);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Code for dialog box
		private void textBoxURL_TextChanged(object sender, System.EventArgs e)
		{
			subFileBeingEdited.Modified = true;

			subFileBeingEdited.FileUrl = textBoxURL.Text; 
			
		}
		private void textBoxFileName_TextChanged(object sender, System.EventArgs e)
		{
			subFileBeingEdited.Modified = true;

			subFileBeingEdited.FileName = textBoxFileName.Text; 
		}
		private void textBoxVersion_TextChanged(object sender, System.EventArgs e)
		{
			// An empty box is ignored, so the user can clear it while typing without changing the
			// version.
			if(textBoxVersion.Text.Length != 0)
			{
				try
				{
					// Text such as "abc" raises FormatException. A number outside the int range
					// raises OverflowException. Both are caught below.
					int value = int.Parse(textBoxVersion.Text);
					if(value > 0)
					{
						// A new number is offered for saving. The file's own flag stays as it is,
						// since it would raise the typed version again at the next publish.
						if(value != subFileBeingEdited.version)
							Workspace.modified = true;
						subFileBeingEdited.version = value;
					}
					else
					{
						MessageBox.Show(SR.ErrorGreaterThanZero, SR.WispBuilder, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						// Restoring the stored number runs this handler again with an equal value,
						// which changes nothing.
						textBoxVersion.Text = subFileBeingEdited.version.ToString();
					}
				}
				catch(System.Exception)
				{
					MessageBox.Show(SR.ErrorInvalidNumber, SR.WispBuilder, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					textBoxVersion.Text = subFileBeingEdited.version.ToString();
				}
			}
		}
		
		private void buttonBrowse_Click(object sender, System.EventArgs e)
		{
			if(saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				// Once Init has run, this also raises textBoxFileName_TextChanged, which stores
				// the name and sets Modified.
				textBoxFileName.Text = saveFileDialog.FileName;
				subFileBeingEdited.FileName = saveFileDialog.FileName;
			}				
		}

		private void textBoxPostTo_TextChanged(object sender, System.EventArgs e)
		{
			subFileBeingEdited.Modified = true;

			FileWizardN subFile = (FileWizardN)subFileBeingEdited;

			subFile.postTo = textBoxPostTo.Text; 
		}
		private void textBoxFileName_GotFocus(object sender, System.EventArgs e)
		{
			workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipXmlFileName;
		}
	
		private void textBoxURL_GotFocus(object sender, System.EventArgs e)
		{
			workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipFileUrl;
		}
	
		private void textBoxVersion_GotFocus(object sender, System.EventArgs e)
		{
			workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipFileVersion;
		}
	
		private void textBoxPostTo_GotFocus(object sender, System.EventArgs e)
		{
			workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipPostUrl;
		}
	
		#endregion
}
}
