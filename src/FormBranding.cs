/*
 * Edits a branding file's friendly name, service description, post-connected action and two image
 * file names (logo and wizard banner), previewing each image next to its name. The constructor
 * builds the controls, replaces their texts with localized SR strings and wires focus handlers
 * that post hints to the main form's status bar. Init must be called next. It binds the workspace
 * and branding file, fills the boxes from the file and attaches the TextChanged handlers. From
 * then on, those handlers copy each edit back into the file and set its Modified flag, and the
 * sub-file's sameAsEnglish flag decides whether editing is allowed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WispBuilder
{
	public class FormBranding : System.Windows.Forms.Form
	{
		/// <summary>
		/// Both are set by Init and read by every TextChanged and GotFocus handler, so those
		/// handlers rely on Init having run first.
		/// </summary>
		private Workspace workspaceBeingEdited;
		private FileBranding brandingFileBeingEdited;
		private System.Windows.Forms.GroupBox groupBoxImage;
		private System.Windows.Forms.Label labelFileNameForLogo;
		private System.Windows.Forms.TextBox textBoxFileNameBitmapLogo;
		private System.Windows.Forms.Button buttonBrowseForLogo;
		public System.Windows.Forms.PictureBox pictureBoxLogo;
		private System.Windows.Forms.Label labelFileNameWizardHeader;
		private System.Windows.Forms.TextBox textBoxFileNameBitmapHeader;
		private System.Windows.Forms.Button buttonBrowseForHeader;
		public System.Windows.Forms.PictureBox pictureBoxHeader;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.GroupBox groupBoxBranding;
		private System.Windows.Forms.Label labelFriendlyName;
		private System.Windows.Forms.TextBox textBoxFriendlyName;
		private System.Windows.Forms.Label labelServiceDescription;
		private System.Windows.Forms.TextBox textBoxServiceDescription;
		private System.Windows.Forms.ToolTip toolTip;
		private FileInformation_Control	fileInformation_Control1;
		private System.Windows.Forms.TextBox textBoxPostConnected;
		private System.Windows.Forms.Label labelPostConnectedAction;
		private System.ComponentModel.IContainer components;

		public FormBranding()
		{
			// The designer's placeholder texts are overwritten below with SR strings, so the
			// localized text is what the user sees.
			InitializeComponent();

			//Local Strings
			this.groupBoxBranding.Text							= SR.BrandingInfo;
			this.labelFriendlyName.Text							= SR.BrandingFriendlyName;
			this.labelServiceDescription.Text					= SR.BrandingServiceDescription;
			this.labelPostConnectedAction.Text					= SR.BrandingPostConnectedAction;
			this.groupBoxImage.Text								= SR.BrandingGroupBoxImageText;
			this.labelFileNameForLogo.Text						= SR.BrandingImageFileName(SR.LogoImage);
			this.labelFileNameWizardHeader.Text					= SR.BrandingImageFileName(SR.WizardImage);

			//Tool Tips
			this.toolTip.SetToolTip(this.pictureBoxLogo,		SR.ToolTipPreview(SR.LogoImage.ToLower()));
			this.toolTip.SetToolTip(this.buttonBrowseForLogo,	SR.ToolTipBrowse);
			this.toolTip.SetToolTip(this.pictureBoxHeader,		SR.ToolTipPreview(SR.WizardImage.ToLower()));
			this.toolTip.SetToolTip(this.buttonBrowseForHeader,	SR.ToolTipBrowse);

			//Event Handlers
			this.textBoxFriendlyName.GotFocus					+= new System.EventHandler(this.textBoxFriendlyName_GotFocus);
			this.textBoxServiceDescription.GotFocus				+= new System.EventHandler(this.textBoxServiceDescription_GotFocus);
			this.textBoxPostConnected.GotFocus					+= new System.EventHandler(this.textBoxPostConnected_GotFocus);
			this.textBoxFileNameBitmapLogo.GotFocus				+= new System.EventHandler(this.textBoxFileNameBitmapLogo_GotFocus);
			this.textBoxFileNameBitmapHeader.GotFocus			+= new System.EventHandler(this.textBoxFileNameBitmapHeader_GotFocus);
		}


		// Public Methods
		public void Init(Workspace workSpaceToEdit, FileBranding brandingFileToEdit)
		{
			this.workspaceBeingEdited		= workSpaceToEdit;
			this.brandingFileBeingEdited	= brandingFileToEdit;

			this.fileInformation_Control1.Init(this.workspaceBeingEdited, this.brandingFileBeingEdited,
				            FileInformation_Control.eEXTRA_FIELD.eVERSION);

			// The three text handlers are detached while the stored values are copied in, so
			// loading does not set Modified; detaching first also keeps a repeated Init from
			// subscribing them twice.
			this.textBoxFriendlyName.TextChanged			-= new System.EventHandler(this.textBoxFriendlyName_TextChanged);
			this.textBoxServiceDescription.TextChanged		-= new System.EventHandler(this.textBoxServiceDescription_TextChanged);
			this.textBoxPostConnected.TextChanged			-= new System.EventHandler(this.textBoxPostConnected_TextChanged);
			this.textBoxFriendlyName.Text			= this.brandingFileBeingEdited.friendlyName;
			this.textBoxServiceDescription.Text		= this.brandingFileBeingEdited.serviceDescription;
			this.textBoxPostConnected.Text			= this.brandingFileBeingEdited.postConnectedAction;
			// The image handlers are attached before the stored names are assigned, so setting the
			// text loads the previews; a name equal to the stored one marks nothing modified.
			// Assigning an empty name to the empty box fires no TextChanged, so no handler runs
			// for it.
			this.textBoxFileNameBitmapLogo.TextChanged -= new EventHandler(textBoxFileNameBitmapLogo_TextChanged);
			this.textBoxFileNameBitmapHeader.TextChanged -= new EventHandler(textBoxFileNameBitmapHeader_TextChanged);
			// Each removal above pairs with an addition here, so calling Init again for another
			// file leaves one handler per box rather than two.
			this.textBoxFileNameBitmapLogo.TextChanged += new EventHandler(textBoxFileNameBitmapLogo_TextChanged);
			this.textBoxFileNameBitmapHeader.TextChanged += new EventHandler(textBoxFileNameBitmapHeader_TextChanged);
			this.textBoxFileNameBitmapLogo.Text		= this.brandingFileBeingEdited.fileNameForImageLogo;
			this.textBoxFileNameBitmapHeader.Text	= this.brandingFileBeingEdited.fileNameForImageHeader;

			// The handlers are reattached only after all values are in place, so from here each
			// keystroke sets Modified and writes the box's text straight to the branding file.
			this.textBoxFriendlyName.TextChanged			+= new System.EventHandler(this.textBoxFriendlyName_TextChanged);
			this.textBoxServiceDescription.TextChanged		+= new System.EventHandler(this.textBoxServiceDescription_TextChanged);
			this.textBoxPostConnected.TextChanged			+= new System.EventHandler(this.textBoxPostConnected_TextChanged);

			// When the sub-file being edited is marked sameAsEnglish, every input control is
			// disabled and the form only displays the values.
			SetEnabled(!this.workspaceBeingEdited.formMain.subFileBeingEdited.sameAsEnglish);

			Show();
		}

		/// <summary>
		/// Toggles all input controls together, while labels, previews and group boxes stay
		/// enabled.
		/// </summary>
		public void SetEnabled(bool enabled)
		{
			fileInformation_Control1.Enabled				= enabled;
			textBoxFriendlyName.Enabled					= enabled;
			textBoxServiceDescription.Enabled			= enabled;
			textBoxPostConnected.Enabled				= enabled;
			textBoxFileNameBitmapLogo.Enabled			= enabled;
			textBoxFileNameBitmapHeader.Enabled			= enabled;
			buttonBrowseForHeader.Enabled				= enabled;
			buttonBrowseForLogo.Enabled					= enabled;
		}

		/// <summary>
		/// components owns the ToolTip, so disposing it releases the tooltip as well. The preview
		/// images are disposed too, which releases their files.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
				if (pictureBoxLogo.Image != null)
					pictureBoxLogo.Image.Dispose();
				if (pictureBoxHeader.Image != null)
					pictureBoxHeader.Image.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.groupBoxImage = new System.Windows.Forms.GroupBox();
			this.pictureBoxHeader = new System.Windows.Forms.PictureBox();
			this.labelFileNameWizardHeader = new System.Windows.Forms.Label();
			this.textBoxFileNameBitmapHeader = new System.Windows.Forms.TextBox();
			this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
			this.labelFileNameForLogo = new System.Windows.Forms.Label();
			this.textBoxFileNameBitmapLogo = new System.Windows.Forms.TextBox();
			this.buttonBrowseForLogo = new System.Windows.Forms.Button();
			this.buttonBrowseForHeader = new System.Windows.Forms.Button();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.groupBoxBranding = new System.Windows.Forms.GroupBox();
			this.textBoxPostConnected = new System.Windows.Forms.TextBox();
			this.labelPostConnectedAction = new System.Windows.Forms.Label();
			this.textBoxServiceDescription = new System.Windows.Forms.TextBox();
			this.labelServiceDescription = new System.Windows.Forms.Label();
			this.textBoxFriendlyName = new System.Windows.Forms.TextBox();
			this.labelFriendlyName = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.fileInformation_Control1 = new WispBuilder.FileInformation_Control();
			this.groupBoxImage.SuspendLayout();
			this.groupBoxBranding.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxImage
			// 
			this.groupBoxImage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxImage.Controls.Add(this.pictureBoxHeader);
			this.groupBoxImage.Controls.Add(this.labelFileNameWizardHeader);
			this.groupBoxImage.Controls.Add(this.textBoxFileNameBitmapHeader);
			this.groupBoxImage.Controls.Add(this.pictureBoxLogo);
			this.groupBoxImage.Controls.Add(this.labelFileNameForLogo);
			this.groupBoxImage.Controls.Add(this.textBoxFileNameBitmapLogo);
			this.groupBoxImage.Controls.Add(this.buttonBrowseForLogo);
			this.groupBoxImage.Controls.Add(this.buttonBrowseForHeader);
			this.groupBoxImage.Location = new System.Drawing.Point(8, 288);
			this.groupBoxImage.Name = "groupBoxImage";
			this.groupBoxImage.Size = new System.Drawing.Size(560, 200);
			this.groupBoxImage.TabIndex = 2;
			this.groupBoxImage.TabStop = false;
			this.groupBoxImage.Text = "Images";
			// 
			// pictureBoxHeader
			// 
			this.pictureBoxHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxHeader.Location = new System.Drawing.Point(104, 128);
			this.pictureBoxHeader.Name = "pictureBoxHeader";
			this.pictureBoxHeader.Size = new System.Drawing.Size(272, 48);
			this.pictureBoxHeader.TabIndex = 9;
			this.pictureBoxHeader.TabStop = false;
			// 
			// labelFileNameWizardHeader
			// 
			this.labelFileNameWizardHeader.Location = new System.Drawing.Point(16, 104);
			this.labelFileNameWizardHeader.Name = "labelFileNameWizardHeader";
			this.labelFileNameWizardHeader.Size = new System.Drawing.Size(80, 72);
			this.labelFileNameWizardHeader.TabIndex = 3;
			this.labelFileNameWizardHeader.Text = "FileName for Wizard Banner";
			// 
			// textBoxFileNameBitmapHeader
			// 
			this.textBoxFileNameBitmapHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxFileNameBitmapHeader.Location = new System.Drawing.Point(104, 104);
			this.textBoxFileNameBitmapHeader.Name = "textBoxFileNameBitmapHeader";
			this.textBoxFileNameBitmapHeader.Size = new System.Drawing.Size(408, 20);
			this.textBoxFileNameBitmapHeader.TabIndex = 4;
			this.textBoxFileNameBitmapHeader.Text = "";
			// 
			// pictureBoxLogo
			// 
			this.pictureBoxLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxLogo.Location = new System.Drawing.Point(104, 48);
			this.pictureBoxLogo.Name = "pictureBoxLogo";
			this.pictureBoxLogo.Size = new System.Drawing.Size(49, 49);
			this.pictureBoxLogo.TabIndex = 6;
			this.pictureBoxLogo.TabStop = false;
			// 
			// labelFileNameForLogo
			// 
			this.labelFileNameForLogo.Location = new System.Drawing.Point(16, 24);
			this.labelFileNameForLogo.Name = "labelFileNameForLogo";
			this.labelFileNameForLogo.Size = new System.Drawing.Size(72, 48);
			this.labelFileNameForLogo.TabIndex = 0;
			this.labelFileNameForLogo.Text = "FileName for Logo";
			// 
			// textBoxFileNameBitmapLogo
			// 
			this.textBoxFileNameBitmapLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxFileNameBitmapLogo.Location = new System.Drawing.Point(104, 24);
			this.textBoxFileNameBitmapLogo.Name = "textBoxFileNameBitmapLogo";
			this.textBoxFileNameBitmapLogo.Size = new System.Drawing.Size(408, 20);
			this.textBoxFileNameBitmapLogo.TabIndex = 1;
			this.textBoxFileNameBitmapLogo.Text = "";
			// 
			// buttonBrowseForLogo
			// 
			this.buttonBrowseForLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.buttonBrowseForLogo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonBrowseForLogo.Location = new System.Drawing.Point(520, 24);
			this.buttonBrowseForLogo.Name = "buttonBrowseForLogo";
			this.buttonBrowseForLogo.Size = new System.Drawing.Size(24, 23);
			this.buttonBrowseForLogo.TabIndex = 2;
			this.buttonBrowseForLogo.Text = "...";
			this.buttonBrowseForLogo.Click += new System.EventHandler(this.buttonBrowseForLogo_Click);
			// 
			// buttonBrowseForHeader
			// 
			this.buttonBrowseForHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.buttonBrowseForHeader.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonBrowseForHeader.Location = new System.Drawing.Point(520, 104);
			this.buttonBrowseForHeader.Name = "buttonBrowseForHeader";
			this.buttonBrowseForHeader.Size = new System.Drawing.Size(24, 23);
			this.buttonBrowseForHeader.TabIndex = 5;
			this.buttonBrowseForHeader.Text = "...";
			this.buttonBrowseForHeader.Click += new System.EventHandler(this.buttonBrowseForHeader_Click);
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = "Image (png, jpg, gif, bmp, ico)|*.png;*.jpg;*.gif;*.bmp;*.ico|All Files(*.*)|*.*";
			this.openFileDialog.Title = "Select a Image";
			// 
			// groupBoxBranding
			// 
			this.groupBoxBranding.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxBranding.Controls.Add(this.textBoxPostConnected);
			this.groupBoxBranding.Controls.Add(this.labelPostConnectedAction);
			this.groupBoxBranding.Controls.Add(this.textBoxServiceDescription);
			this.groupBoxBranding.Controls.Add(this.labelServiceDescription);
			this.groupBoxBranding.Controls.Add(this.textBoxFriendlyName);
			this.groupBoxBranding.Controls.Add(this.labelFriendlyName);
			this.groupBoxBranding.Location = new System.Drawing.Point(8, 136);
			this.groupBoxBranding.Name = "groupBoxBranding";
			this.groupBoxBranding.Size = new System.Drawing.Size(560, 144);
			this.groupBoxBranding.TabIndex = 1;
			this.groupBoxBranding.TabStop = false;
			this.groupBoxBranding.Text = "Branding Information";
			// 
			// textBoxPostConnected
			// 
			this.textBoxPostConnected.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxPostConnected.Location = new System.Drawing.Point(104, 112);
			this.textBoxPostConnected.Name = "textBoxPostConnected";
			this.textBoxPostConnected.Size = new System.Drawing.Size(440, 20);
			this.textBoxPostConnected.TabIndex = 7;
			this.textBoxPostConnected.Text = "";
			// 
			// labelPostConnectedAction
			// 
			this.labelPostConnectedAction.Location = new System.Drawing.Point(16, 112);
			this.labelPostConnectedAction.Name = "labelPostConnectedAction";
			this.labelPostConnectedAction.Size = new System.Drawing.Size(100, 24);
			this.labelPostConnectedAction.TabIndex = 6;
			this.labelPostConnectedAction.Text = "Post Connected Action";
			// 
			// textBoxServiceDescription
			// 
			this.textBoxServiceDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxServiceDescription.Location = new System.Drawing.Point(104, 56);
			this.textBoxServiceDescription.Multiline = true;
			this.textBoxServiceDescription.Name = "textBoxServiceDescription";
			this.textBoxServiceDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxServiceDescription.Size = new System.Drawing.Size(440, 48);
			this.textBoxServiceDescription.TabIndex = 3;
			this.textBoxServiceDescription.Text = "";
			// 
			// labelServiceDescription
			// 
			this.labelServiceDescription.Location = new System.Drawing.Point(16, 56);
			this.labelServiceDescription.Name = "labelServiceDescription";
			this.labelServiceDescription.Size = new System.Drawing.Size(88, 32);
			this.labelServiceDescription.TabIndex = 2;
			this.labelServiceDescription.Text = "Service Description";
			// 
			// textBoxFriendlyName
			// 
			this.textBoxFriendlyName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxFriendlyName.Location = new System.Drawing.Point(104, 24);
			this.textBoxFriendlyName.Name = "textBoxFriendlyName";
			this.textBoxFriendlyName.Size = new System.Drawing.Size(440, 20);
			this.textBoxFriendlyName.TabIndex = 1;
			this.textBoxFriendlyName.Text = "";
			// 
			// labelFriendlyName
			// 
			this.labelFriendlyName.Location = new System.Drawing.Point(16, 24);
			this.labelFriendlyName.Name = "labelFriendlyName";
			this.labelFriendlyName.TabIndex = 0;
			this.labelFriendlyName.Text = "Friendly Name";
			// 
			// fileInformation_Control1
			// 
			this.fileInformation_Control1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.fileInformation_Control1.Location = new System.Drawing.Point(8, 8);
			this.fileInformation_Control1.Name = "fileInformation_Control1";
			this.fileInformation_Control1.Size = new System.Drawing.Size(560, 120);
			this.fileInformation_Control1.TabIndex = 0;
			// 
			// FormBranding
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(576, 544);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.fileInformation_Control1,
																		  this.groupBoxBranding,
																		  this.groupBoxImage});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MinimizeBox = false;
			this.Name = "FormBranding";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.groupBoxImage.ResumeLayout(false);
			this.groupBoxBranding.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		// Event Handlers
		private void textBoxFileNameBitmapLogo_TextChanged(object sender, System.EventArgs e)
		{
			// The text is compared before the stored name is overwritten at the end, so reloading
			// the same name, as Init does, leaves Modified unchanged while any other name sets it.
			if (this.textBoxFileNameBitmapLogo.Text != this.brandingFileBeingEdited.fileNameForImageLogo)
				brandingFileBeingEdited.Modified = true;

			// The old image is detached before disposal so the picture box never paints a disposed
			// image; disposing also releases the file that Image.FromFile keeps open.
			Image img = pictureBoxLogo.Image;
			pictureBoxLogo.Image = null;
			if (null != img)
				img.Dispose();

			// An empty name just leaves the preview blank. A file that is missing or is not a
			// readable image is swallowed by the empty catch, so the preview stays blank but the
			// name is still stored below.
			if (this.textBoxFileNameBitmapLogo.Text.Length > 0)
			{
				try
				{
					pictureBoxLogo.Image = Image.FromFile(textBoxFileNameBitmapLogo.Text);
				}
				catch
				{
				}
			}
			// The name is written even when loading failed, so the branding file keeps whatever
			// path the user typed.
			this.brandingFileBeingEdited.fileNameForImageLogo = this.textBoxFileNameBitmapLogo.Text;
		}

		private void buttonBrowseForLogo_Click(object sender, System.EventArgs e)
		{
			// Only an OK result changes the box, and assigning Text fires the TextChanged handler,
			// which loads the preview and records the name. Picking the name already shown fires
			// no TextChanged, so nothing is reloaded.
			if (openFileDialog.ShowDialog().Equals(System.Windows.Forms.DialogResult.OK))
			    this.textBoxFileNameBitmapLogo.Text = openFileDialog.FileName;
		}

		/// <summary>
		/// Mirrors the logo handler for the wizard banner, with the same compare-then-store order,
		/// the same disposal of the old preview and the same silent load failure.
		/// </summary>
		private void textBoxFileNameBitmapHeader_TextChanged(object sender, System.EventArgs e)
		{
			if (this.textBoxFileNameBitmapHeader.Text != this.brandingFileBeingEdited.fileNameForImageHeader)
				brandingFileBeingEdited.Modified = true;
			Image img = pictureBoxHeader.Image;
			pictureBoxHeader.Image = null;
			if (null != img)
				img.Dispose();

			if (this.textBoxFileNameBitmapHeader.Text.Length > 0)
			{
				try 
				{
					pictureBoxHeader.Image = Image.FromFile(textBoxFileNameBitmapHeader.Text);
				}
				catch 
					{
					}
			}
			this.brandingFileBeingEdited.fileNameForImageHeader = this.textBoxFileNameBitmapHeader.Text;
		}

		private void buttonBrowseForHeader_Click(object sender, System.EventArgs e)
		{
			if (openFileDialog.ShowDialog().Equals(System.Windows.Forms.DialogResult.OK))
				this.textBoxFileNameBitmapHeader.Text = openFileDialog.FileName;
		}

		private void textBoxPostConnected_TextChanged(object sender, System.EventArgs e)
		{
			// Modified is set on every change without comparing to the stored value; Init keeps
			// this from firing during loading by detaching the handler first.
			brandingFileBeingEdited.Modified = true;
			this.brandingFileBeingEdited.postConnectedAction = this.textBoxPostConnected.Text;
		}

		private void textBoxServiceDescription_TextChanged(object sender, System.EventArgs e)
		{
			// As with the other text fields, any change after Init marks the file modified and is
			// stored at once.
			brandingFileBeingEdited.Modified = true;
			this.brandingFileBeingEdited.serviceDescription = this.textBoxServiceDescription.Text;
		}

		private void textBoxFriendlyName_TextChanged(object sender, System.EventArgs e)
		{
			brandingFileBeingEdited.Modified = true;
			this.brandingFileBeingEdited.friendlyName = this.textBoxFriendlyName.Text;
		}

		/// <summary>
		/// Draws the top-left 50 by 50 pixel region of the banner file at the header picture box's
		/// position, loading the file again on each call.
		/// </summary>
		private void FormBranding_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			int widthOfImage	= 50;
			int heightOfImage	= 50;

			Image img				= Image.FromFile(this.textBoxFileNameBitmapHeader.Text);
			Rectangle destination	= new Rectangle(this.pictureBoxHeader.Location.X, 200 + this.pictureBoxHeader.Location.Y,
				this.pictureBoxHeader.Location.X + widthOfImage, 200 + this.pictureBoxHeader.Location.Y + heightOfImage);
			Rectangle source		= new Rectangle(0, 0, widthOfImage, heightOfImage);
			GraphicsUnit unitType	= GraphicsUnit.Pixel;

			e.Graphics.DrawImage(img, this.pictureBoxHeader.Location.X, this.pictureBoxHeader.Location.Y, source, unitType);
		}

		// Handle some tooltips.
		private void textBoxFriendlyName_GotFocus(object sender, System.EventArgs e)
		{
			// Focus hints go to the main form's status bar rather than to a tooltip, so
			// workspaceBeingEdited must have been set by Init before any box receives focus.
			workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipFriendlyName;
		}

		private void textBoxServiceDescription_GotFocus(object sender, System.EventArgs e)
		{
			workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipServiceDescription;
		}

		private void textBoxPostConnected_GotFocus(object sender, System.EventArgs e)
		{
			workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipPostConnectedAction;
		}

		private void textBoxFileNameBitmapLogo_GotFocus(object sender, System.EventArgs e)
		{
			workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipLogo;
		}

		private void textBoxFileNameBitmapHeader_GotFocus(object sender, System.EventArgs e)
		{
			workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipWizardBanner;
		}
	}
}
