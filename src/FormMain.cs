/*
 * Runs the main window of an editor whose left-hand tree lists a master node, one branch per
 * supported language with its file nodes and wizard sub-nodes, and a branch of wizard panel
 * categories; selecting a node embeds a reused, borderless editor form in the right-hand panel and
 * initialises it with the matching data. The Workspace object is the shared state: ResetFile
 * builds a fresh one at start-up and on New, Open replaces it by XML deserialisation, and Save
 * serialises it back, while the static Workspace.modified flag decides when to ask before
 * discarding. subFileBeingEdited, set on every selection, is what preview, validation, publishing
 * and the same-as-English toggle act on, and most of those actions re-run the selection handler
 * afterwards to refresh the editor and buttons. The first command-line argument can force the XML
 * encoding that Workspace uses.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.IO;
using System.Xml.Serialization;
using System.Collections;
using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Text;

namespace WispBuilder
{
	/// <summary>
	/// Owns every embedded editor form for the whole run: each is created once in DoFormMain and
	/// re-initialised through Init on each selection rather than recreated.
	/// </summary>
	public class FormMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set by Publish and PublishSubpanel just before publishing, to the directory of the
		/// current .wisp file; it becomes empty whenever Path.GetDirectoryName throws.
		/// </summary>
		public static string publishPath;
		/// <summary>
		/// The data object behind the selected node, or null for nodes without one (language,
		/// all-panels, panel-category and single-panel nodes). For a language file marked
		/// sameAsEnglish it still holds that language's own file, even though the editor shows the
		/// default language's.
		/// </summary>
		public SubFiles subFileBeingEdited;
		/// <summary>
		/// Path of the wizard executable used by Preview Wizard, kept for the session so later
		/// previews skip the dialog while the file still exists; it starts empty, which File.Exists
		/// reports as absent.
		/// </summary>
		private string wizardLocation="";
		/// <summary>
		/// Arguments of the last treeView_AfterSelect call, replayed by the same-as-English toggle
		/// to rebuild the editor for the same node.
		/// </summary>
		private TreeViewEventArgs treeViewEventArgs;
		internal System.Windows.Forms.TreeView treeView;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Stored in each TreeNode.Tag to say which editor a node opens. ePANEL_WELCOME through
		/// ePANEL_FINISH must stay contiguous and in the same order as the categories TreeViewLoad
		/// adds under the panels node, because GetChildPanels maps a category's child index onto
		/// this range by arithmetic.
		/// </summary>
		private enum eNODE_TYPES{
		    eMASTER,
		    eBRANDING,
		    eHELP,
		    eCONNECTION,
		    eLANGUAGE,
		    eLOCATION,
		    eSSID,
		    eWIZARD,
		    eWIZARD_N,
		    ePANELS,
		    ePANEL_WELCOME,
		    ePANEL_PLAN,
		    ePANEL_PROMO,
		    ePANEL_PERSONAL,
		    ePANEL_CONTACT,
		    ePANEL_PRIVACY,
		    ePANEL_CREDIT_CARD,
		    ePANEL_BILLING,
		    ePANEL_COUPON,
		    ePANEL_CREDENTIALS,
		    ePANEL_TERMS,
		    ePANEL_POST,
		    ePANEL_FINISH,
		    eWIZARD_PANELS
		};
	
		/// <summary>
		/// Stored in each toolbar button's Tag and switched on in toolBarMain_ButtonClick, so a
		/// button's action follows its tag, not its position.
		/// </summary>
		private enum eTOOLBAR_BUTTONS
		{
		    eNEW,
		    eOPEN,
		    eSAVE,
		    ePUBLISH,
		    eSAME_AS_ENGLISH,
		    ePREVIEW,
		    eVALIDATE
		};
	
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem menuItemFile;
		private System.Windows.Forms.MenuItem menuItemNew;
		private System.Windows.Forms.MenuItem menuItemOpen;
		private System.Windows.Forms.MenuItem menuItemSave;
		private System.Windows.Forms.MenuItem menuItemExit;
		private System.Windows.Forms.MenuItem menuItemHelp;
		/// <summary>
		/// False only when the first command-line argument named a recognised encoding; SetTitle
		/// then appends the encoding name to the title.
		/// </summary>
		private bool isDefaultEncoding = true;
	
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		/// <summary>
		/// Created in DoFormMain rather than by the designer; used only by the XML Import command.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog importFileDialog;
		/// <summary>
		/// Path of the open .wisp file, or empty for an untitled workspace; Save treats empty as a
		/// request to ask for a name.
		/// </summary>
		private string fileNameCurrentWispFile;
		/// <summary>
		/// The document being edited. Open swaps in a new instance, and editors receive the current
		/// one through Init on each selection.
		/// </summary>
		private Workspace workspace;
	
		private System.Windows.Forms.MenuItem menuItemPublish;
		private System.Windows.Forms.MenuItem menuItemProperties;
		/// <summary>
		/// Editor forms, one per kind of node; each is reused for every node of its kind.
		/// </summary>
		private FormMaster formMaster;
		private FormLanguage formLanguage;
		public  FormBranding formBranding;
		private FormSsid formSsid;
		private FormLocation formLocation;
		private FormHelp formHelp;
		private FormConnection formConnection;
		private FormWizard formWizard;
		private FormWizardN formWizardN;
		private FormAllPanels formAllPanels;
		private FormWizardPanels formWizardPanels;
		private FormPanelWelcome formPanelWelcome;
		private FormPanelPlan formPanelPlan;
		private FormPanelPromo formPanelPromo;
		private FormPanelPersonal formPanelPersonal;
		private FormPanelContact formPanelContact;
		private FormPanelPrivacy formPanelPrivacy;
		private FormPanelCreditCard formPanelCreditCard;
		private FormPanelBilling formPanelBilling;
		private FormPanelCoupon formPanelCoupon;
		private FormPanelCredentials formPanelCredentials;
		private FormPanelTerms formPanelTerms;
		private FormPanelPost formPanelPost;
		private FormPanelFinish formPanelFinish;
		private System.Windows.Forms.Splitter splitter;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.ToolBarButton toolBarButtonNew;
		private System.Windows.Forms.ToolBarButton toolBarButtonOpen;
		private System.Windows.Forms.ToolBarButton toolBarButtonSave;
		private System.Windows.Forms.ToolBarButton toolBarButtonPublish;
		private System.Windows.Forms.ToolBarButton toolBarButtonSep1;
		private System.Windows.Forms.Panel panelMain;
		private System.Windows.Forms.ToolBar toolBarMain;
		private System.Windows.Forms.MenuItem menuItemSaveAs;
		private System.Windows.Forms.ToolBarButton toolBarButtonSameAsEnglish;
		private System.Windows.Forms.ToolBarButton toolBarButtonSep2;
		private System.Windows.Forms.ToolBarButton toolBarButtonSep3;
		private System.Windows.Forms.ToolBarButton toolBarButtonPreview;
		private System.Windows.Forms.ToolBarButton toolBarButtonValidate;
		private System.Windows.Forms.MenuItem menuItemHelpAbout;
		public System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.MenuItem menuItemValidate;
		private System.Windows.Forms.MenuItem menuItemValidateAll;
		private System.Windows.Forms.MenuItem menuItemPublishAll;
		private System.Windows.Forms.MenuItem menuItemPreviewXml;
		private System.Windows.Forms.MenuItem menuItemPreviewWizard;
		private System.Windows.Forms.MenuItem menuItemSep1;
		private System.Windows.Forms.MenuItem menuItemXml;
		private System.Windows.Forms.MenuItem menuItemSep3;
		private System.Windows.Forms.MenuItem menuItemSep2;
		private System.Windows.Forms.MenuItem menuItemImport;
		private System.Windows.Forms.MenuItem menuItemSep4;
		public System.Windows.Forms.StatusBar statusBar;
	
		/// <summary>
		/// Only the first argument is read, lowercased, to set both Workspace.xmlEncoding and
		/// Workspace.fileWizardNXmlEncoding.
		/// </summary>
		public FormMain(string [] args)
		{
			DoFormMain();
			// The encoding is chosen after DoFormMain but before the Load event, so the title that
			// ResetFile sets at start-up already shows it.
			if(args.Length > 0)
			{
				this.isDefaultEncoding = false;
				#region Initialize Encoding
				// Matching ignores case. "all" and "utf8" both select UTF-8, and "none" and "null"
				// both set the two encodings to null.
				switch(args[0].ToLower())
				{
					case "all":
						Workspace.xmlEncoding = Workspace.fileWizardNXmlEncoding = Encoding.UTF8;
						break;
					case "none":
						Workspace.fileWizardNXmlEncoding = null;
						Workspace.xmlEncoding = null;
						break;
					case "utf8":
						Workspace.xmlEncoding = Workspace.fileWizardNXmlEncoding = Encoding.UTF8;
						break;
					case "utf7":
						Workspace.xmlEncoding = Workspace.fileWizardNXmlEncoding = Encoding.UTF7;
						break;
					case "unicode":
						Workspace.xmlEncoding = Workspace.fileWizardNXmlEncoding = Encoding.Unicode;
						break;
					case "ascii":
						Workspace.xmlEncoding = Workspace.fileWizardNXmlEncoding = Encoding.ASCII;
						break;
					case "bigendian":
						Workspace.xmlEncoding = Workspace.fileWizardNXmlEncoding = Encoding.BigEndianUnicode;
						break;
					case "null":
						Workspace.fileWizardNXmlEncoding = null;
						Workspace.xmlEncoding = null;
						break;
					// Any other word returns to default mode and lists the accepted words; the
					// static encodings are left as they were.
					default:
						this.isDefaultEncoding = true;
						MessageBox.Show("Encoding options:\nutf8 = Encoding.UTF8\nutf7 = Encoding.UTF7\nunicode = Encoding.Unicode\nascii = Encoding.ASCII\nbigendian = Encoding.BigEndianUnicode\nnull = omits encoding attribute\n\nStarting up in standard encoding mode (As if no args were passed).",
							"Invalid command line args");
						break;
				}
				#endregion
			}
		}
		/// <summary>
		/// Used without arguments: isDefaultEncoding keeps its initial true and the static
		/// encodings are not touched.
		/// </summary>
		public FormMain()
		{
			DoFormMain();
		}
	
		/// <summary>
		/// Creates the workspace and every editor form, gives each form the settings for embedding,
		/// then builds the designer controls and replaces their placeholder texts with localised
		/// strings. Both constructors call it before doing anything else.
		/// </summary>
		public void DoFormMain()
		{
			// Gives the workspace a back-reference to this form; ResetFile sets it again after
			// each reset.
			workspace = new Workspace();
			workspace.formMain = this;
			formMaster = new FormMaster();
			formBranding = new FormBranding();
			formLanguage = new FormLanguage();
			formSsid = new FormSsid();
			formHelp = new FormHelp();
			formConnection = new FormConnection();
			formLocation = new FormLocation();
			formWizard = new FormWizard();
			formWizardN = new FormWizardN();
			formAllPanels = new FormAllPanels();
			formWizardPanels = new FormWizardPanels();
			formPanelWelcome = new FormPanelWelcome();
			formPanelPlan = new FormPanelPlan();
			formPanelPromo = new FormPanelPromo();
			formPanelPersonal = new FormPanelPersonal();
			formPanelContact = new FormPanelContact();
			formPanelPrivacy = new FormPanelPrivacy();
			formPanelBilling = new FormPanelBilling();
			formPanelCreditCard = new FormPanelCreditCard();
			formPanelCoupon = new FormPanelCoupon();
			formPanelCredentials = new FormPanelCredentials();
			formPanelTerms = new FormPanelTerms();
			formPanelPost = new FormPanelPost();
			formPanelFinish = new FormPanelFinish();
	
			// Form MasterForm

			formMaster.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			// Dock Fill makes the form take the whole of panelMain once it is added there; the
			// same settings are repeated for each editor below.
			formMaster.Dock = System.Windows.Forms.DockStyle.Fill;
			formMaster.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			formMaster.Name = "formMaster";
			formMaster.Text = "FormMaster";
			formMaster.Visible = false;
	
			// Form FormBranding
	
			formBranding.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			formBranding.AutoScroll = true;
			formBranding.ControlBox = false;
			formBranding.Dock = System.Windows.Forms.DockStyle.Fill;
			formBranding.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			formBranding.MinimizeBox = false;
			formBranding.Name = "formBranding";
			formBranding.ShowInTaskbar = false;
			formBranding.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			formBranding.Visible = false;
	
			// Form FormLanguage

			formLanguage.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			formLanguage.Dock = System.Windows.Forms.DockStyle.Fill;
			formLanguage.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			formLanguage.Name = "formLanguage";
			formLanguage.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			formLanguage.Text = "FormLanguage";
			formLanguage.Visible = false;
	
			// Form FormSSID
	
			formSsid.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			formSsid.ControlBox = false;
			formSsid.Dock = System.Windows.Forms.DockStyle.Fill;
			formSsid.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			formSsid.MinimizeBox = false;
			formSsid.Name = "formSsid";
			formSsid.ShowInTaskbar = false;
			formSsid.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			formSsid.Visible = false;
	
			// Form FormHelp

			formHelp.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			formHelp.Dock = System.Windows.Forms.DockStyle.Fill;
			formHelp.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			formHelp.Name = "formHelp";
			formHelp.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			formHelp.Text = "FormHelp";
			formHelp.Visible = false;
	
			// Form FormConnection

			formConnection.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			formConnection.Dock = System.Windows.Forms.DockStyle.Fill;
			formConnection.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			formConnection.Name = "formConnection";
			formConnection.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			formConnection.Text = "FormConnection";
			formConnection.Visible = false;
	
			// Form FormLocation

			formLocation.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			formLocation.Dock = System.Windows.Forms.DockStyle.Fill;
			formLocation.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			formLocation.Name = "formLocation";
			formLocation.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			formLocation.Text = "formLocation";
			formLocation.Visible = false;
	
			// Form FormWizard

			formWizard.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			formWizard.Dock = System.Windows.Forms.DockStyle.Fill;
			formWizard.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			formWizard.Name = "formWizard";
			formWizard.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			formWizard.Text = "formWizard";
			formWizard.Visible = false;
	
			// Form FormWizardN

			formWizardN.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			formWizardN.Dock = System.Windows.Forms.DockStyle.Fill;
			formWizardN.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			formWizardN.Name = "formWizardN";
			formWizardN.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			formWizardN.Text = "FormWizardN";
			formWizardN.Visible = false;
	
			// Form FormAllPanels

			formAllPanels.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			formAllPanels.Dock = System.Windows.Forms.DockStyle.Fill;
			formAllPanels.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			formAllPanels.Name = "formLanguage";
			formAllPanels.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			formAllPanels.Text = "formAllPanels";
			formAllPanels.Visible = false;
	
			// Form WizardPanels

			formWizardPanels.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			formWizardPanels.Dock = System.Windows.Forms.DockStyle.Fill;
			formWizardPanels.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			formWizardPanels.Name = "formWizardPanels";
			formWizardPanels.Text = "FormWizardPanels";
			formWizardPanels.Visible = false;
	
			// Form PanelWelcome

			formPanelWelcome.AutoScroll = true;
			formPanelWelcome.Dock = System.Windows.Forms.DockStyle.Fill;
			formPanelWelcome.Name = "formPanelWelcome";
			formPanelWelcome.Text = "FormPanelWelcome";
			formPanelWelcome.Visible = false;
	
			// Form PanelPlan

			formPanelPlan.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			formPanelPlan.AutoScroll = true;
			formPanelPlan.Dock = System.Windows.Forms.DockStyle.Fill;
			formPanelPlan.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			formPanelPlan.Name = "formPanelPlan";
			formPanelPlan.Text = "FormPanelPlan";
			formPanelPlan.Visible = false;
	
			// Form PanelPromo

			formPanelPromo.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			formPanelPromo.AutoScroll = true;
			formPanelPromo.Dock = System.Windows.Forms.DockStyle.Fill;
			formPanelPromo.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			formPanelPromo.Name = "formPanelPromo";
			formPanelPromo.Text = "FormPanelPromo";
			formPanelPromo.Visible = false;
	
			// Form PanelPersonal

			formPanelPersonal.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			formPanelPersonal.AutoScroll = true;
			formPanelPersonal.Dock = System.Windows.Forms.DockStyle.Fill;
			formPanelPersonal.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			formPanelPersonal.Name = "formPanelPersonal";
			formPanelPersonal.Text = "FormPanelPersonal";
			formPanelPersonal.Visible = false;
	
			// Form PanelContact

			formPanelContact.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			formPanelContact.AutoScroll = true;
			formPanelContact.Dock = System.Windows.Forms.DockStyle.Fill;
			formPanelContact.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			formPanelContact.Name = "formPanelContact";
			formPanelContact.Text = "FormPanelContact";
			formPanelContact.Visible = false;
	
			// Form PanelPrivacy

			formPanelPrivacy.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			formPanelPrivacy.AutoScroll = true;
			formPanelPrivacy.Dock = System.Windows.Forms.DockStyle.Fill;
			formPanelPrivacy.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			formPanelPrivacy.Name = "formPanelPrivacy";
			formPanelPrivacy.Text = "FormPanelPrivacy";
			formPanelPrivacy.Visible = false;
	
			// Form PanelBilling

			formPanelBilling.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			formPanelBilling.AutoScroll = true;
			formPanelBilling.Dock = System.Windows.Forms.DockStyle.Fill;
			formPanelBilling.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			formPanelBilling.Name = "formPanelBilling";
			formPanelBilling.Text = "FormPanelBilling";
			formPanelBilling.Visible = false;
	
			// Form PanelCreditCard

			formPanelCreditCard.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			formPanelCreditCard.AutoScroll = true;
			formPanelCreditCard.Dock = System.Windows.Forms.DockStyle.Fill;
			formPanelCreditCard.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			formPanelCreditCard.Name = "formPanelCreditCard";
			formPanelCreditCard.Text = "FormPanelCreditCard";
			formPanelCreditCard.Visible = false;
	
			// Form PanelCoupon

			formPanelCoupon.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			formPanelCoupon.AutoScroll = true;
			formPanelCoupon.Dock = System.Windows.Forms.DockStyle.Fill;
			formPanelCoupon.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			formPanelCoupon.Name = "formPanelCoupon";
			formPanelCoupon.Text = "FormPanelCoupon";
			formPanelCoupon.Visible = false;
	
			// Form PanelCredentials

			formPanelCredentials.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			formPanelCredentials.AutoScroll = true;
			formPanelCredentials.Dock = System.Windows.Forms.DockStyle.Fill;
			formPanelCredentials.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			formPanelCredentials.Name = "formPanelCredentials";
			formPanelCredentials.Text = "FormPanelCredentials";
			formPanelCredentials.Visible = false;
	
			// Form PanelTerms

			formPanelTerms.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			formPanelTerms.AutoScroll = true;
			formPanelTerms.Dock = System.Windows.Forms.DockStyle.Fill;
			formPanelTerms.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			formPanelTerms.Name = "formPanelTerms";
			formPanelTerms.Text = "FormPanelTerms";
			formPanelTerms.Visible = false;
	
			// Form PanelPost

			formPanelPost.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			formPanelPost.AutoScroll = true;
			formPanelPost.Dock = System.Windows.Forms.DockStyle.Fill;
			formPanelPost.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			formPanelPost.Name = "formPanelPost";
			formPanelPost.Text = "FormPanelPost";
			formPanelPost.Visible = false;
	
			// Form PanelFinish

			formPanelFinish.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			formPanelFinish.AutoScroll = true;
			formPanelFinish.Dock = System.Windows.Forms.DockStyle.Fill;
			formPanelFinish.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			formPanelFinish.Name = "formPanelFinish";
			formPanelFinish.Text = "FormPanelFinish";
			formPanelFinish.Visible = false;
	
			// Runs after the editor forms exist; it creates the menus, tree, toolbar and panels
			// and sets a designer icon that the loop below may replace.
			InitializeComponent();
	
			System.IO.Stream iconStream = null;
			// Each embedded resource whose name ends in .ico becomes the window icon in turn, so
			// with several such resources the last one listed wins; with none the designer icon
			// stays.
			Assembly currentAssembly = Assembly.GetExecutingAssembly();
			string [] manifestResourceNames = currentAssembly.GetManifestResourceNames();
			foreach (string resourceName in manifestResourceNames)
			{
				if(resourceName.EndsWith(".ico"))
				{
					iconStream = currentAssembly.GetManifestResourceStream(resourceName);
					if(iconStream != null)
					{
						System.Drawing.Icon loadedIcon;
						loadedIcon = new System.Drawing.Icon(iconStream);
						Icon = loadedIcon;
						iconStream.Close();
						iconStream = null;
					}
				}
			}
	
			// Language specific substitution
		   	this.menuItemFile.Text = SR.MenuItemFile;
	
			this.menuItemNew.Text = SR.MenuItemNew;
			this.menuItemOpen.Text = SR.MenuItemOpen;
			this.menuItemImport.Text = SR.MenuItemImport;
			this.menuItemSave.Text = SR.MenuItemSave;
			this.menuItemSaveAs.Text = SR.MenuItemSaveAs;
			this.menuItemExit.Text = SR.MenuItemExit;
	
			this.menuItemXml.Text = SR.MenuItemXml;
			this.menuItemPreviewXml.Text = SR.MenuItemPreviewXml;
			this.menuItemPreviewWizard.Text = SR.MenuItemPreviewWizard;
			this.menuItemValidate.Text = SR.MenuItemValidate;
			this.menuItemValidateAll.Text = SR.MenuItemValidateAll;
			this.menuItemPublish.Text = SR.MenuItemPublish;
			this.menuItemPublishAll.Text = SR.MenuItemPublishAll;
	
			this.menuItemHelp.Text = SR.MenuItemHelp;
			this.menuItemHelpAbout.Text = SR.MenuItemAbout;
	
			// The open and save dialogs share the .wisp filter; the import dialog gets an XML
			// filter instead.
			this.openFileDialog.Filter = SR.WispFileFilter;
			this.openFileDialog.Title = SR.OpenFileDialogTitle;
			this.saveFileDialog.Filter = SR.WispFileFilter;
			this.saveFileDialog.Title = SR.SaveAsFileDialogTitle;
			this.importFileDialog = new OpenFileDialog();
			this.importFileDialog.Filter = SR.XmlFileFilter;
			this.importFileDialog.Title = SR.XmlImportFileDialog;
	
			this.toolBarButtonNew.Text = SR.MenuItemNew;
			this.toolBarButtonNew.ToolTipText = SR.MenuItemNew;
			this.toolBarButtonOpen.Text = SR.MenuItemOpen;
			this.toolBarButtonOpen.ToolTipText = SR.MenuItemOpen;
			this.toolBarButtonSave.Text = SR.MenuItemSave;
			this.toolBarButtonSave.ToolTipText = SR.MenuItemSave;
	
			// The Publish toolbar button is labelled as Publish All and its click calls
			// menuItemPublishAll_Click.
			this.toolBarButtonPublish.Text = SR.MenuItemPublishAll;
			this.toolBarButtonPublish.ToolTipText = SR.MenuItemPublishAll;
			this.toolBarButtonSameAsEnglish.Text = SR.MenuItemSameAsEnglish;
			this.toolBarButtonSameAsEnglish.ToolTipText = SR.MenuItemSameAsEnglish;
			this.toolBarButtonPreview.Text = SR.MenuItemPreviewXml;
			this.toolBarButtonPreview.ToolTipText = SR.MenuItemPreviewXml;
			this.toolBarButtonValidate.Text = SR.MenuItemValidate;
			// The Validate tooltip uses its own string, while the other buttons reuse their menu
			// text as tooltip.
			this.toolBarButtonValidate.ToolTipText = SR.ToolTipValidate;
	
			this.Text = SR.WispBuilder;
	
			// Subscribed in code rather than in the designer.
			this.treeView.GotFocus +=new System.EventHandler(treeView_GotFocus);
		}
	
		/// <summary>
		/// Besides disposing the designer container, it ends the application, so disposing this
		/// form always quits the program.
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
			Application.Exit();
		}
	
	
		#region Windows Form Designer generated code
	
		/// <summary>
		/// Designer layout. The texts set here are placeholders that DoFormMain overwrites; Preview
		/// XML, Preview Wizard, Validate and Publish start disabled until UpdateButtons enables
		/// them for a node with a data object.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormMain));
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.menuItemFile = new System.Windows.Forms.MenuItem();
			this.menuItemNew = new System.Windows.Forms.MenuItem();
			this.menuItemOpen = new System.Windows.Forms.MenuItem();
			this.menuItemSave = new System.Windows.Forms.MenuItem();
			this.menuItemSaveAs = new System.Windows.Forms.MenuItem();
			this.menuItemSep1 = new System.Windows.Forms.MenuItem();
			this.menuItemExit = new System.Windows.Forms.MenuItem();
			this.menuItemXml = new System.Windows.Forms.MenuItem();
			this.menuItemImport = new System.Windows.Forms.MenuItem();
			this.menuItemSep4 = new System.Windows.Forms.MenuItem();
			this.menuItemPreviewXml = new System.Windows.Forms.MenuItem();
			this.menuItemPreviewWizard = new System.Windows.Forms.MenuItem();
			this.menuItemSep2 = new System.Windows.Forms.MenuItem();
			this.menuItemValidate = new System.Windows.Forms.MenuItem();
			this.menuItemValidateAll = new System.Windows.Forms.MenuItem();
			this.menuItemSep3 = new System.Windows.Forms.MenuItem();
			this.menuItemPublish = new System.Windows.Forms.MenuItem();
			this.menuItemPublishAll = new System.Windows.Forms.MenuItem();
			this.menuItemHelp = new System.Windows.Forms.MenuItem();
			this.menuItemHelpAbout = new System.Windows.Forms.MenuItem();
			this.menuItemProperties = new System.Windows.Forms.MenuItem();
			this.treeView = new System.Windows.Forms.TreeView();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.splitter = new System.Windows.Forms.Splitter();
			this.panelMain = new System.Windows.Forms.Panel();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.toolBarMain = new System.Windows.Forms.ToolBar();
			this.toolBarButtonNew = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonOpen = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSave = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSep1 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonPublish = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSep2 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSameAsEnglish = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonSep3 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonPreview = new System.Windows.Forms.ToolBarButton();
			this.toolBarButtonValidate = new System.Windows.Forms.ToolBarButton();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.menuItemFile,
																					  this.menuItemXml,
																					  this.menuItemHelp});
			// 
			// menuItemFile
			// 
			this.menuItemFile.Index = 0;
			this.menuItemFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menuItemNew,
																						  this.menuItemOpen,
																						  this.menuItemSave,
																						  this.menuItemSaveAs,
																						  this.menuItemSep1,
																						  this.menuItemExit});
			this.menuItemFile.Text = "FILE";
			// 
			// menuItemNew
			// 
			this.menuItemNew.Index = 0;
			this.menuItemNew.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
			this.menuItemNew.Text = "NEW";
			this.menuItemNew.Click += new System.EventHandler(this.menuItemNew_Click);
			// 
			// menuItemOpen
			// 
			this.menuItemOpen.Index = 1;
			this.menuItemOpen.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
			this.menuItemOpen.Text = "OPEN";
			this.menuItemOpen.Click += new System.EventHandler(this.menuItemOpen_Click);
			// 
			// menuItemSave
			// 
			this.menuItemSave.Index = 2;
			this.menuItemSave.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.menuItemSave.Text = "SAVE";
			this.menuItemSave.Click += new System.EventHandler(this.menuItemSave_Click);
			// 
			// menuItemSaveAs
			// 
			this.menuItemSaveAs.Index = 3;
			this.menuItemSaveAs.Text = "SAVE AS";
			this.menuItemSaveAs.Click += new System.EventHandler(this.menuItemSaveAs_Click);
			// 
			// menuItemSep1
			// 
			this.menuItemSep1.Index = 4;
			this.menuItemSep1.Text = "-";
			// 
			// menuItemExit
			// 
			this.menuItemExit.Index = 5;
			this.menuItemExit.Shortcut = System.Windows.Forms.Shortcut.CtrlQ;
			this.menuItemExit.Text = "EXIT";
			this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
			// 
			// menuItemXml
			// 
			this.menuItemXml.Index = 1;
			this.menuItemXml.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItemImport,
																						 this.menuItemSep4,
																						 this.menuItemPreviewXml,
																						 this.menuItemPreviewWizard,
																						 this.menuItemSep2,
																						 this.menuItemValidate,
																						 this.menuItemValidateAll,
																						 this.menuItemSep3,
																						 this.menuItemPublish,
																						 this.menuItemPublishAll});
			this.menuItemXml.Text = "XML";
			// 
			// menuItemImport
			// 
			this.menuItemImport.Index = 0;
			this.menuItemImport.Text = "IMPORT";
			this.menuItemImport.Click += new System.EventHandler(this.menuItemImport_Click);
			// 
			// menuItemSep4
			// 
			this.menuItemSep4.Index = 1;
			this.menuItemSep4.Text = "-";
			// 
			// menuItemPreviewXml
			// 
			this.menuItemPreviewXml.Enabled = false;
			this.menuItemPreviewXml.Index = 2;
			this.menuItemPreviewXml.Text = "PREVIEW XML";
			this.menuItemPreviewXml.Click += new System.EventHandler(this.menuItemPreviewXml_Click);
			// 
			// menuItemPreviewWizard
			// 
			this.menuItemPreviewWizard.Enabled = false;
			this.menuItemPreviewWizard.Index = 3;
			this.menuItemPreviewWizard.Text = "PREVIEW WIZARD";
			this.menuItemPreviewWizard.Click += new System.EventHandler(this.menuItemPreviewWizard_Click);
			// 
			// menuItemSep2
			// 
			this.menuItemSep2.Index = 4;
			this.menuItemSep2.Text = "-";
			// 
			// menuItemValidate
			// 
			this.menuItemValidate.Enabled = false;
			this.menuItemValidate.Index = 5;
			this.menuItemValidate.Text = "VALIDATE";
			this.menuItemValidate.Click += new System.EventHandler(this.menuItemValidate_Click);
			// 
			// menuItemValidateAll
			// 
			this.menuItemValidateAll.Index = 6;
			this.menuItemValidateAll.Text = "VALIDATE ALL";
			this.menuItemValidateAll.Click += new System.EventHandler(this.menuItemValidateAll_Click);
			// 
			// menuItemSep3
			// 
			this.menuItemSep3.Index = 7;
			this.menuItemSep3.Text = "-";
			// 
			// menuItemPublish
			// 
			this.menuItemPublish.Enabled = false;
			this.menuItemPublish.Index = 8;
			this.menuItemPublish.Text = "PUBLISH";
			this.menuItemPublish.Click += new System.EventHandler(this.menuItemPublish_Click);
			// 
			// menuItemPublishAll
			// 
			this.menuItemPublishAll.Index = 9;
			this.menuItemPublishAll.Text = "PUBLISH ALL";
			this.menuItemPublishAll.Click += new System.EventHandler(this.menuItemPublishAll_Click);
			// 
			// menuItemHelp
			// 
			this.menuItemHelp.Index = 2;
			this.menuItemHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItemHelpAbout});
			this.menuItemHelp.Text = "HELP";
			// 
			// menuItemHelpAbout
			// 
			this.menuItemHelpAbout.Index = 0;
			this.menuItemHelpAbout.Text = "ABOUT";
			this.menuItemHelpAbout.Click += new System.EventHandler(this.menuItemHelpAbout_Click);
			// 
			// menuItemProperties
			// 
			this.menuItemProperties.Index = -1;
			this.menuItemProperties.Text = "";
			// 
			// treeView
			// 
			this.treeView.Cursor = System.Windows.Forms.Cursors.Hand;
			this.treeView.Dock = System.Windows.Forms.DockStyle.Left;
			this.treeView.HideSelection = false;
			this.treeView.HotTracking = true;
			this.treeView.ImageIndex = -1;
			this.treeView.Location = new System.Drawing.Point(0, 36);
			this.treeView.Name = "treeView";
			this.treeView.SelectedImageIndex = -1;
			this.treeView.ShowLines = false;
			this.treeView.Size = new System.Drawing.Size(232, 629);
			this.treeView.TabIndex = 0;
			this.treeView.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterExpand);
			this.treeView.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterCollapse);
			this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
			// 
			// openFileDialog
			// 
			this.openFileDialog.DefaultExt = "WISP";
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.FileName = "WispBuilder.wisp";
			// 
			// splitter
			// 
			this.splitter.Location = new System.Drawing.Point(232, 36);
			this.splitter.Name = "splitter";
			this.splitter.Size = new System.Drawing.Size(4, 629);
			this.splitter.TabIndex = 3;
			this.splitter.TabStop = false;
			// 
			// panelMain
			// 
			this.panelMain.AutoScroll = true;
			this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMain.Location = new System.Drawing.Point(236, 36);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new System.Drawing.Size(576, 613);
			this.panelMain.TabIndex = 0;
			// 
			// imageList
			// 
			this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList.ImageSize = new System.Drawing.Size(24, 24);
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Black;
			// 
			// toolBarMain
			// 
			this.toolBarMain.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBarMain.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																						   this.toolBarButtonNew,
																						   this.toolBarButtonOpen,
																						   this.toolBarButtonSave,
																						   this.toolBarButtonSep1,
																						   this.toolBarButtonPublish,
																						   this.toolBarButtonSep2,
																						   this.toolBarButtonSameAsEnglish,
																						   this.toolBarButtonSep3,
																						   this.toolBarButtonPreview,
																						   this.toolBarButtonValidate});
			this.toolBarMain.Cursor = System.Windows.Forms.Cursors.Hand;
			this.toolBarMain.DropDownArrows = true;
			this.toolBarMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.toolBarMain.ImageList = this.imageList;
			this.toolBarMain.Location = new System.Drawing.Point(0, 0);
			this.toolBarMain.Name = "toolBarMain";
			this.toolBarMain.ShowToolTips = true;
			this.toolBarMain.Size = new System.Drawing.Size(812, 36);
			this.toolBarMain.TabIndex = 5;
			this.toolBarMain.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarMain_ButtonClick);
			// 
			// toolBarButtonNew
			// 
			this.toolBarButtonNew.ImageIndex = 0;
			this.toolBarButtonNew.Tag = eTOOLBAR_BUTTONS.eNEW;
			// 
			// toolBarButtonOpen
			// 
			this.toolBarButtonOpen.ImageIndex = 1;
			this.toolBarButtonOpen.Tag = eTOOLBAR_BUTTONS.eOPEN;
			// 
			// toolBarButtonSave
			// 
			this.toolBarButtonSave.ImageIndex = 2;
			this.toolBarButtonSave.Tag = eTOOLBAR_BUTTONS.eSAVE;
			// 
			// toolBarButtonSep1
			// 
			this.toolBarButtonSep1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButtonPublish
			// 
			this.toolBarButtonPublish.ImageIndex = 3;
			this.toolBarButtonPublish.Tag = eTOOLBAR_BUTTONS.ePUBLISH;
			// 
			// toolBarButtonSep2
			// 
			this.toolBarButtonSep2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButtonSameAsEnglish
			// 
			this.toolBarButtonSameAsEnglish.ImageIndex = 4;
			this.toolBarButtonSameAsEnglish.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
			this.toolBarButtonSameAsEnglish.Tag = eTOOLBAR_BUTTONS.eSAME_AS_ENGLISH;
			// 
			// toolBarButtonSep3
			// 
			this.toolBarButtonSep3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButtonPreview
			// 
			this.toolBarButtonPreview.ImageIndex = 5;
			this.toolBarButtonPreview.Tag = eTOOLBAR_BUTTONS.ePREVIEW;
			// 
			// toolBarButtonValidate
			// 
			this.toolBarButtonValidate.ImageIndex = 6;
			this.toolBarButtonValidate.Tag = eTOOLBAR_BUTTONS.eVALIDATE;
			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(236, 649);
			this.statusBar.Name = "statusBar";
			this.statusBar.Size = new System.Drawing.Size(576, 16);
			this.statusBar.TabIndex = 6;
			this.statusBar.Text = "This Status Bar will give you information about each field.";
			// 
			// FormMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(812, 665);
			this.Controls.Add(this.panelMain);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.splitter);
			this.Controls.Add(this.treeView);
			this.Controls.Add(this.toolBarMain);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Menu = this.mainMenu;
			this.MinimumSize = new System.Drawing.Size(640, 480);
			this.Name = "FormMain";
			this.Text = "WPS Authoring Tool";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormMain_Closing);
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.ResumeLayout(false);
		}
		#endregion
	
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string [] args)
		{
			// Uses the argument-taking constructor, so the first command-line argument chooses the
			// encoding.
			Application.Run(new FormMain(args));
		}
	
		#region Customization for WispBuilder
	
		/// <summary>
		/// Start-up builds the first empty workspace through the same ResetFile path as New.
		/// </summary>
		private void FormMain_Load(object sender, System.EventArgs e)
		{
			ResetFile();
		}
	
		//
		//
		// There is always a workspace file open, so we do all the "new" stuff in this function.
		//
		//
		private bool ResetFile()
		{
			// There is always a workspace open, so New, Open and start-up all pass through here.
			// Cancel keeps the current workspace untouched and returns false.
			if(Workspace.modified)
			{
				DialogResult result = MessageBox.Show(SR.ExitDialogText, SR.WispBuilder,
					MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				switch(result)
				{
					// No throws away the unsaved changes and goes on with the reset.
					case DialogResult.No:
						break;
					case DialogResult.Yes:
						Save();
						// A cancelled or failed save leaves the flag set and the workspace kept.
						if(Workspace.modified)
							return false;
						break;
					case DialogResult.Cancel:
						return false;
				}
			}
			// The fresh workspace counts as unchanged.
			Workspace.modified = false;
			// Reset clears the document; the steps below then give it the default language and a
			// fresh panel set. The sameAsEnglish branches in treeView_AfterSelect read the default
			// language's files, so that language has to be present.
			workspace.Reset();
	
			// An empty file name marks the workspace as untitled, so the next Save asks for a
			// name.
			fileNameCurrentWispFile = "";
			SetTitle(null);
	
			workspace.languagesSupported.AddNew(SR.DefaultLanguage);
			workspace.panelCollection.CreateNew();
	
			workspace.formMain = this;
	
			this.menuItemProperties.Enabled = true;
			this.menuItemPublish.Enabled = true;
			// Rebuilds the tree for the new data and selects the master node, which opens its
			// editor.
			TreeViewLoad(true);
			return true;
		}
	
		/// <summary>
		/// Joins up to three parts: the program name, the file name when it is non-empty, and the
		/// forced encoding. Example: file a.wisp started with argument utf8 gives the name, then "
		/// - a.wisp", then " - " and UTF-8's display name.
		/// </summary>
		public void SetTitle(string currentFile)
		{
			string titleString = SR.WispBuilder;
			if(currentFile != null && currentFile.Length > 0)
			{
				titleString = titleString + " - " + currentFile;
			}
			if(!this.isDefaultEncoding && Workspace.xmlEncoding != null)
			{
				// The encoding name is shown only when it was forced from the command line. With
				// "none" or "null" there is no encoding to name.
				titleString = titleString + " - " + Workspace.xmlEncoding.EncodingName;
			}
			this.Text = titleString;
		}
	
		/// <summary>
		/// Rebuilds the whole tree from the workspace: a master root with one node per language,
		/// each holding its file nodes and a wizard node with three sub-wizard nodes, then a panels
		/// root with one category per panel type and one node per panel. Node texts double as
		/// lookup keys: language nodes carry the language code in parentheses and panel nodes the
		/// panel name, which treeView_AfterSelect uses to find the data.
		/// </summary>
		public void TreeViewLoad(bool SelectMaster)
		{
			// Selection events are off while nodes are rebuilt so no editor loads for half-built
			// nodes; they come back before the master selection at the end, so that selection does
			// load the master editor.
			treeView.AfterSelect -= new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
			Cursor.Current = Cursors.WaitCursor;
			treeView.BeginUpdate();
	
			// Mono collapses the nodes it clears, which must not count as the user's collapsing.
			treeView.AfterCollapse -= new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterCollapse);
			treeView.Nodes.Clear();
			treeView.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterCollapse);
	
			TreeNode masterNode = new TreeNode(SR.FriendlyMaster);
			int nodeIndex = treeView.Nodes.Add(masterNode);
			treeView.Nodes[nodeIndex].Tag = eNODE_TYPES.eMASTER;
			// Language nodes follow the order of workspace.languagesSupported, and each child is
			// tagged right after it is added, using the index Add returns.
			foreach (LanguageSupported languageSupported in workspace.languagesSupported)
			{
				string languageString = SR.FriendlyLanguage + "(" + languageSupported.language + ")";
				TreeNode languageNode = new TreeNode(languageString);
				nodeIndex = languageNode.Nodes.Add(new TreeNode(SR.FriendlySsids));
				languageNode.Nodes[nodeIndex].Tag = eNODE_TYPES.eSSID;
				nodeIndex = languageNode.Nodes.Add(new TreeNode(SR.FriendlyBranding));
				languageNode.Nodes[nodeIndex].Tag = eNODE_TYPES.eBRANDING;
				nodeIndex = languageNode.Nodes.Add(new TreeNode(SR.FriendlyLocation));
				languageNode.Nodes[nodeIndex].Tag = eNODE_TYPES.eLOCATION;
				nodeIndex = languageNode.Nodes.Add(new TreeNode(SR.FriendlyHelp));
				languageNode.Nodes[nodeIndex].Tag = eNODE_TYPES.eHELP;
				nodeIndex = languageNode.Nodes.Add(new TreeNode(SR.FriendlyConnection));
				languageNode.Nodes[nodeIndex].Tag = eNODE_TYPES.eCONNECTION;
				TreeNode wizardNode = new TreeNode(SR.FriendlyWizard);
				nodeIndex = languageNode.Nodes.Add(wizardNode);
				languageNode.Nodes[nodeIndex].Tag = eNODE_TYPES.eWIZARD;
				// All three sub-wizard nodes share the eWIZARD_N tag; treeView_AfterSelect tells
				// them apart by their text, passed to fileWizard.Get.
				nodeIndex = wizardNode.Nodes.Add(new TreeNode(SR.FriendlySignup));
				wizardNode.Nodes[nodeIndex].Tag = eNODE_TYPES.eWIZARD_N;
				nodeIndex = wizardNode.Nodes.Add(new TreeNode(SR.FriendlyRenewal));
				wizardNode.Nodes[nodeIndex].Tag = eNODE_TYPES.eWIZARD_N;
				nodeIndex = wizardNode.Nodes.Add(new TreeNode(SR.FriendlyPassword));
				wizardNode.Nodes[nodeIndex].Tag = eNODE_TYPES.eWIZARD_N;
	
				// The language node is attached only after its children are built, under
				// treeView.Nodes[0], which is the master node added above.
				nodeIndex = treeView.Nodes[0].Nodes.Add(languageNode);
				treeView.Nodes[0].Nodes[nodeIndex].Tag = eNODE_TYPES.eLANGUAGE;
			}
			TreeNode panelNode = new TreeNode(SR.FriendlyWizardPanels);
			nodeIndex = treeView.Nodes.Add(panelNode);
			treeView.Nodes[nodeIndex].Tag = eNODE_TYPES.ePANELS;
	
			// Categories are added in the same order as the panel types in eNODE_TYPES, which
			// GetChildPanels relies on. Each category is tagged eWIZARD_PANELS and its children
			// with the specific panel tag.
			nodeIndex = panelNode.Nodes.Add(new TreeNode(SR.FriendlyWelcome));
			panelNode.Nodes[nodeIndex].Tag = eNODE_TYPES.eWIZARD_PANELS;
			// One node per panel, labelled with its panelName; the category stays empty when its
			// list is empty.
			foreach (PanelWelcome pw in workspace.panelCollection.panelWelcome)
			{
				int newPanelNode = panelNode.Nodes[nodeIndex].Nodes.Add(new TreeNode(pw.panelName));
				panelNode.Nodes[nodeIndex].Nodes[newPanelNode].Tag = eNODE_TYPES.ePANEL_WELCOME;
			}
			nodeIndex = panelNode.Nodes.Add(new TreeNode(SR.FriendlyPlan));
			panelNode.Nodes[nodeIndex].Tag = eNODE_TYPES.eWIZARD_PANELS;
			foreach (PanelPlan pw in workspace.panelCollection.panelPlan)
			{
				int newPanelNode = panelNode.Nodes[nodeIndex].Nodes.Add(new TreeNode(pw.panelName));
				panelNode.Nodes[nodeIndex].Nodes[newPanelNode].Tag = eNODE_TYPES.ePANEL_PLAN;
			}
			nodeIndex = panelNode.Nodes.Add(new TreeNode(SR.FriendlyPromo));
			panelNode.Nodes[nodeIndex].Tag = eNODE_TYPES.eWIZARD_PANELS;
			foreach (PanelPromo pw in workspace.panelCollection.panelPromo)
			{
				int newPanelNode = panelNode.Nodes[nodeIndex].Nodes.Add(new TreeNode(pw.panelName));
				panelNode.Nodes[nodeIndex].Nodes[newPanelNode].Tag = eNODE_TYPES.ePANEL_PROMO;
			}
			nodeIndex = panelNode.Nodes.Add(new TreeNode(SR.FriendlyPersonal));
			panelNode.Nodes[nodeIndex].Tag = eNODE_TYPES.eWIZARD_PANELS;
			foreach (PanelPersonal pw in workspace.panelCollection.panelPersonal)
			{
				int newPanelNode = panelNode.Nodes[nodeIndex].Nodes.Add(new TreeNode(pw.panelName));
				panelNode.Nodes[nodeIndex].Nodes[newPanelNode].Tag = eNODE_TYPES.ePANEL_PERSONAL;
			}
			nodeIndex = panelNode.Nodes.Add(new TreeNode(SR.FriendlyContact));
			panelNode.Nodes[nodeIndex].Tag = eNODE_TYPES.eWIZARD_PANELS;
			foreach (PanelContact pw in workspace.panelCollection.panelContact)
			{
				int newPanelNode = panelNode.Nodes[nodeIndex].Nodes.Add(new TreeNode(pw.panelName));
				panelNode.Nodes[nodeIndex].Nodes[newPanelNode].Tag = eNODE_TYPES.ePANEL_CONTACT;
			}
			nodeIndex = panelNode.Nodes.Add(new TreeNode(SR.FriendlyPrivacy));
			panelNode.Nodes[nodeIndex].Tag = eNODE_TYPES.eWIZARD_PANELS;
			foreach (PanelPrivacy pw in workspace.panelCollection.panelPrivacy)
			{
				int newPanelNode = panelNode.Nodes[nodeIndex].Nodes.Add(new TreeNode(pw.panelName));
				panelNode.Nodes[nodeIndex].Nodes[newPanelNode].Tag = eNODE_TYPES.ePANEL_PRIVACY;
			}
			nodeIndex = panelNode.Nodes.Add(new TreeNode(SR.FriendlyCreditCard));
			panelNode.Nodes[nodeIndex].Tag = eNODE_TYPES.eWIZARD_PANELS;
			foreach (PanelCreditCard pw in workspace.panelCollection.panelCreditCard)
			{
				int newPanelNode = panelNode.Nodes[nodeIndex].Nodes.Add(new TreeNode(pw.panelName));
				panelNode.Nodes[nodeIndex].Nodes[newPanelNode].Tag = eNODE_TYPES.ePANEL_CREDIT_CARD;
			}
			nodeIndex = panelNode.Nodes.Add(new TreeNode(SR.FriendlyBilling));
			panelNode.Nodes[nodeIndex].Tag = eNODE_TYPES.eWIZARD_PANELS;
			foreach (PanelBilling pw in workspace.panelCollection.panelBilling)
			{
				int newPanelNode = panelNode.Nodes[nodeIndex].Nodes.Add(new TreeNode(pw.panelName));
				panelNode.Nodes[nodeIndex].Nodes[newPanelNode].Tag = eNODE_TYPES.ePANEL_BILLING;
			}
			nodeIndex = panelNode.Nodes.Add(new TreeNode(SR.FriendlyCoupon));
			panelNode.Nodes[nodeIndex].Tag = eNODE_TYPES.eWIZARD_PANELS;
			foreach (PanelCoupon pw in workspace.panelCollection.panelCoupon)
			{
				int newPanelNode = panelNode.Nodes[nodeIndex].Nodes.Add(new TreeNode(pw.panelName));
				panelNode.Nodes[nodeIndex].Nodes[newPanelNode].Tag = eNODE_TYPES.ePANEL_COUPON;
			}
			nodeIndex = panelNode.Nodes.Add(new TreeNode(SR.FriendlyCredentials));
			panelNode.Nodes[nodeIndex].Tag = eNODE_TYPES.eWIZARD_PANELS;
			foreach (PanelCredentials pw in workspace.panelCollection.panelCredentials)
			{
				int newPanelNode = panelNode.Nodes[nodeIndex].Nodes.Add(new TreeNode(pw.panelName));
				panelNode.Nodes[nodeIndex].Nodes[newPanelNode].Tag = eNODE_TYPES.ePANEL_CREDENTIALS;
			}
			nodeIndex = panelNode.Nodes.Add(new TreeNode(SR.FriendlyTerms));
			panelNode.Nodes[nodeIndex].Tag = eNODE_TYPES.eWIZARD_PANELS;
			foreach (PanelTerms pw in workspace.panelCollection.panelTerms)
			{
				int newPanelNode = panelNode.Nodes[nodeIndex].Nodes.Add(new TreeNode(pw.panelName));
				panelNode.Nodes[nodeIndex].Nodes[newPanelNode].Tag = eNODE_TYPES.ePANEL_TERMS;
			}
			nodeIndex = panelNode.Nodes.Add(new TreeNode(SR.FriendlyPost));
			panelNode.Nodes[nodeIndex].Tag = eNODE_TYPES.eWIZARD_PANELS;
			foreach (PanelPost pw in workspace.panelCollection.panelPost)
			{
				int newPanelNode = panelNode.Nodes[nodeIndex].Nodes.Add(new TreeNode(pw.panelName));
				panelNode.Nodes[nodeIndex].Nodes[newPanelNode].Tag = eNODE_TYPES.ePANEL_POST;
			}
			nodeIndex = panelNode.Nodes.Add(new TreeNode(SR.FriendlyFinish));
			panelNode.Nodes[nodeIndex].Tag = eNODE_TYPES.eWIZARD_PANELS;
			foreach (PanelFinish pw in workspace.panelCollection.panelFinish)
			{
				int newPanelNode = panelNode.Nodes[nodeIndex].Nodes.Add(new TreeNode(pw.panelName));
				panelNode.Nodes[nodeIndex].Nodes[newPanelNode].Tag = eNODE_TYPES.ePANEL_FINISH;
			}
	
			// Restores expanded and collapsed state from workspace.collapsedTreeNodes; these
			// Expand and Collapse calls also fire the AfterExpand and AfterCollapse handlers,
			// which update that collection.
			SetCollapsed(masterNode);
			SetCollapsed(panelNode);
	
			Cursor.Current = Cursors.Default;
			treeView.EndUpdate();
			treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
			// With false no node is selected here, and panelMain keeps whatever it already showed.
			if (SelectMaster)
			{
				treeView.SelectedNode = masterNode;
			}
		}
	
		/// <summary>
		/// Walks a subtree parent first, collapsing each node whose key from GetSpecificNodeName is
		/// in collapsedTreeNodes and expanding every other. A child's own state is applied even
		/// while its parent is collapsed.
		/// </summary>
		private void SetCollapsed(TreeNode treeNode)
		{
			if (workspace.collapsedTreeNodes.Contains(this.GetSpecificNodeName(treeNode)))
			{
				treeNode.Collapse();
			}
			else
			{
				treeNode.Expand();
			}
			foreach(TreeNode node in treeNode.Nodes)
			{
				SetCollapsed(node);
			}
		}
	
		/// <summary>
		/// Records the collapsed node's key in the workspace so TreeViewLoad can restore it.
		/// </summary>
		private void treeView_AfterCollapse(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			workspace.collapsedTreeNodes.Add(this.GetSpecificNodeName(e.Node));
		}
	
		/// <summary>
		/// Removes the node's key from the collapsed set when the user or SetCollapsed expands it.
		/// </summary>
		private void treeView_AfterExpand(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			workspace.collapsedTreeNodes.Remove(this.GetSpecificNodeName(e.Node));
		}
	
		/// <summary>
		/// Gives the key under which a node's collapsed state is stored. Only wizard nodes get
		/// their parent's text appended, because one exists under every language: under a language
		/// node labelled with "(de)", the key is the wizard label followed by that node's full
		/// text. Every other node is keyed by its text alone, so nodes with the same label share
		/// one entry.
		/// </summary>
		private string GetSpecificNodeName(TreeNode treeNode)
		{
			string friendlyName = treeNode.Text;
			if (friendlyName == SR.FriendlyWizard)
			{
				friendlyName += treeNode.Parent.Text;
			}
			return friendlyName;
		}
	
		#endregion
	
		#region Methods for Menus
	
		/// <summary>
		/// New goes through ResetFile, which may ask to save first and can be cancelled.
		/// </summary>
		private void menuItemNew_Click(object sender, System.EventArgs e)
		{
			ResetFile();
		}
		
		/// <summary>
		/// Asks for a .wisp file, resets with the save prompt, then reads the file into a new
		/// Workspace and shows the master editor.
		/// </summary>
		private void Open()
		{
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				// ResetFile runs first so that unsaved changes are offered for saving. A Cancel
				// there keeps the current workspace and opens nothing.
				if(!ResetFile())
					return;
				// The title is set before reading and goes back to untitled if reading fails.
				this.fileNameCurrentWispFile = openFileDialog.FileName;
				SetTitle(this.fileNameCurrentWispFile);
				try
				{
					// Deserialising replaces the workspace object entirely. If it fails, the
					// workspace created by ResetFile above stays in place, untitled, and
					// FinishDeserialize still runs on it.
					using(StreamReader streamReader = new StreamReader(this.fileNameCurrentWispFile))
					{
						XmlSerializer serializer = new XmlSerializer(typeof(Workspace));
						workspace = (Workspace) serializer.Deserialize(streamReader);
						streamReader.Close();
					}
				}
				catch (System.Exception ex)
				{
					ExceptionHandler(ex, true, SR.ErrorOpeningWispFile);
					this.fileNameCurrentWispFile = "";
					SetTitle(null);
				}
				// Passes this form so the workspace that is now current is linked back to it
				// before the tree is rebuilt from it.
				workspace.FinishDeserialize(this);
				this.TreeViewLoad(true);
				formMaster.TopLevel = false;
				formMaster.Init(workspace, workspace.fileMaster);
				this.panelMain.Controls.Clear();
				this.panelMain.Controls.Add(formMaster);
				menuItemProperties.Enabled = true;
				this.menuItemPublish.Enabled = true;
				// The file just opened counts as unchanged, though reading a file saved as modified
				// set the flag again.
				Workspace.modified = false;
			}
		}
		
		private void menuItemOpen_Click(object sender, System.EventArgs e)
		{
			Open();
		}
	
		/// <summary>
		/// Offers the current name, which is empty when untitled. On OK the chosen name becomes
		/// current, Save writes to it and the title updates; the new name is kept even if writing
		/// then fails. Cancel changes nothing, so Workspace.modified stays as it was.
		/// </summary>
		private void SaveAs()
		{
			saveFileDialog.FileName = this.fileNameCurrentWispFile;
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				this.fileNameCurrentWispFile = saveFileDialog.FileName;
				Save();
				SetTitle(this.fileNameCurrentWispFile);
			}
		}
	
		/// <summary>
		/// Writes the whole workspace as XML to the current file. With no name yet it hands over to
		/// SaveAs, which calls back here with a name or returns on cancel.
		/// </summary>
		internal void Save()
		{
			if(this.fileNameCurrentWispFile == "")
			{
				SaveAs();
				return;
			}
			try
			{
				// StreamWriter replaces any existing content of the file; the using block closes
				// it even when Serialize throws.
				using(TextWriter writer = new StreamWriter(this.fileNameCurrentWispFile))
				{
					XmlSerializer serializer = new XmlSerializer(typeof(Workspace));
					serializer.Serialize(writer, workspace);
					writer.Close();
				}
				// Cleared only after a complete write; ResetFile and FormMain_Closing read this
				// flag to learn whether the save worked.
				Workspace.modified = false;
			}
			catch (System.Exception ex)
			{
				// The error is shown here, and Workspace.modified stays set.
				ExceptionHandler(ex, true, SR.ErrorSavingWispFile);
			}
		}
	
		private void menuItemSaveAs_Click(object sender, System.EventArgs e)
		{
			SaveAs();
		}
		
		private void menuItemSave_Click(object sender, System.EventArgs e)
		{
			Save();
		}
	
		/// <summary>
		/// Publishes the whole workspace and reports the outcome in a message box.
		/// </summary>
		private void Publish()
		{
			try
			{
				// Derived from the current .wisp path before every publish.
				publishPath = Path.GetDirectoryName(fileNameCurrentWispFile);
			} 
			catch
			{
				publishPath = "";
			}
			string errMsg = workspace.Publish();
			// Publish returns an empty string on success. Otherwise it returns the error text to
			// show.
			if(errMsg=="")
			{
				MessageBox.Show(SR.PublishCompletedSuccess, SR.PublishCompletedTitle);
			}
			else
			{
				MessageBox.Show(SR.PublishCompletedError1 + "\n\n" + errMsg + SR.PublishCompletedError2, SR.PublishCompletedTitle,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	
		/// <summary>
		/// Publishes only the given data object, with the same path setup and reporting as Publish,
		/// except that the error box ends right after the error text.
		/// </summary>
		private void PublishSubpanel(SubFiles fileToPublish)
		{
			try
			{
				publishPath = Path.GetDirectoryName(fileNameCurrentWispFile);
			} 
			catch
			{
				publishPath = "";
			}
			string errMsg = fileToPublish.Publish();
			if(errMsg=="")
			{
				MessageBox.Show(SR.PublishCompletedSuccess, SR.PublishCompletedTitle);
			}
			else
			{
				MessageBox.Show(SR.PublishCompletedError1 + "\n\n" + errMsg, SR.PublishCompletedTitle,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	
		/// <summary>
		/// Runs whenever the window is about to close, Exit included; with unsaved changes it asks
		/// the same question as ResetFile.
		/// </summary>
		private void FormMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(Workspace.modified)
			{
				DialogResult result = MessageBox.Show(SR.ExitDialogText, SR.WispBuilder,
					MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				switch(result)
				{
					// No closes without saving.
					case DialogResult.No:
						break;
					case DialogResult.Yes:
						Save();
						// A cancelled or failed save keeps the program open.
						e.Cancel = Workspace.modified;
						break;
					// Cancel keeps the window open.
					case DialogResult.Cancel:
						e.Cancel = true;
						break;
				}
			}
		}
		#endregion
	
		#region Code that uses Handlers
		/// <summary>
		/// Recovers the language code from a language node's label, which TreeViewLoad built as the
		/// label prefix, "(", the code and ")". Removing the prefix with its "(" and then trailing
		/// ")" leaves, for a label ending in "(fr)", just "fr", which is then looked up in the
		/// workspace.
		/// </summary>
		private LanguageSupported GetLanguageSupported(TreeNode languageNode)
		{
			string langString = languageNode.Text.Replace(SR.FriendlyLanguage+"(", null).TrimEnd(')');
			LanguageSupported languageSupported = workspace.GetLanguageSupported(langString);
			return languageSupported;
		}
	
		/// <summary>
		/// Returns the panel list behind a category node under Wizard Panels.
		/// </summary>
		private ArrayList GetChildPanels(TreeViewEventArgs e)
		{
			// The category is decided from the node's place under Wizard Panels, which follows the
			// order of the panel types, so a category with no panels is found too.
			switch((eNODE_TYPES)((int)eNODE_TYPES.ePANEL_WELCOME + e.Node.Index))
			{
				// Example: Billing is the eighth category, Index 7, so 10 + 7 = 17, the position
				// of ePANEL_BILLING in the enum; Welcome at Index 0 gives 10, ePANEL_WELCOME.
				case eNODE_TYPES.ePANEL_WELCOME:
					return workspace.panelCollection.panelWelcome;
				case eNODE_TYPES.ePANEL_PLAN:
					return workspace.panelCollection.panelPlan;
				case eNODE_TYPES.ePANEL_PROMO:
					return workspace.panelCollection.panelPromo;
				case eNODE_TYPES.ePANEL_PERSONAL:
					return workspace.panelCollection.panelPersonal;
				case eNODE_TYPES.ePANEL_CONTACT:
					return workspace.panelCollection.panelContact;
				case eNODE_TYPES.ePANEL_PRIVACY:
					return workspace.panelCollection.panelPrivacy;
				case eNODE_TYPES.ePANEL_CREDIT_CARD:
					return workspace.panelCollection.panelCreditCard;
				case eNODE_TYPES.ePANEL_BILLING:
					return workspace.panelCollection.panelBilling;
				case eNODE_TYPES.ePANEL_COUPON:
					return workspace.panelCollection.panelCoupon;
				case eNODE_TYPES.ePANEL_CREDENTIALS:
					return workspace.panelCollection.panelCredentials;
				case eNODE_TYPES.ePANEL_TERMS:
					return workspace.panelCollection.panelTerms;
				case eNODE_TYPES.ePANEL_POST:
					return workspace.panelCollection.panelPost;
				case eNODE_TYPES.ePANEL_FINISH:
					return workspace.panelCollection.panelFinish;
				// An index past the thirteen categories lands here, with a bare message box and an
				// empty list.
				default:
					MessageBox.Show("FormMain.GetChildPanels");
					return new ArrayList();
			}
		}
	
		/// <summary>
		/// Dispatches on the node's tag: initialises the matching editor form with its data,
		/// records that data in subFileBeingEdited, swaps the form into panelMain and refreshes the
		/// buttons. Other methods also call it directly with new or stored arguments to reload the
		/// current node after an action.
		/// </summary>
		private void treeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Cleared first, so node kinds that don't set it leave it null, which UpdateButtons
			// reads as nothing to preview, validate or publish.
			subFileBeingEdited = null;
			treeViewEventArgs= e;
			System.Windows.Forms.Form newForm = null; 
			switch ((eNODE_TYPES) e.Node.Tag)
			{
				case eNODE_TYPES.eMASTER:
					// TopLevel must be false before a Form can be added to panelMain as a child
					// control; every case below does the same.
					formMaster.TopLevel = false;
					formMaster.Init(workspace, workspace.fileMaster);
					subFileBeingEdited = workspace.fileMaster;
					newForm = formMaster;
					break;
				// Per-language file nodes sit directly under a language node, so the parent's
				// label gives the language.
				case eNODE_TYPES.eSSID:
					{
						LanguageSupported langSupported = this.GetLanguageSupported(e.Node.Parent);
						formSsid.TopLevel = false;
						subFileBeingEdited = langSupported.fileSsids;
						// With sameAsEnglish set, the editor shows the default language's file
						// while subFileBeingEdited stays this language's own file, so the toggle
						// still acts on it.
						if (langSupported.fileSsids.sameAsEnglish)
						{
							formSsid.Init(workspace, workspace.GetLanguageSupported(SR.DefaultLanguage).fileSsids);
						} 
						else
						{
							formSsid.Init(workspace, langSupported.fileSsids);
						}
						newForm = formSsid;
						break;
					}
				// The branding, help, connection, location and wizard cases follow the same
				// pattern as the SSID case.
				case eNODE_TYPES.eBRANDING:
					{
						LanguageSupported langSupported = this.GetLanguageSupported(e.Node.Parent);
						formBranding.TopLevel = false;
						subFileBeingEdited = langSupported.fileBranding;
						if (langSupported.fileBranding.sameAsEnglish)
						{
							formBranding.Init(workspace, workspace.GetLanguageSupported(SR.DefaultLanguage).fileBranding);
						} 
						else
						{
							formBranding.Init(workspace, langSupported.fileBranding);
						}
						newForm = formBranding;
						break;
					}
				// Language and all-panels nodes get editors for the whole workspace and no data
				// object, so subFileBeingEdited stays null.
				case eNODE_TYPES.eLANGUAGE:
					formLanguage.TopLevel = false;
					formLanguage.Init(workspace);
					newForm = formLanguage;			
					break;
				case eNODE_TYPES.eHELP:
					{
						LanguageSupported langSupported = this.GetLanguageSupported(e.Node.Parent);
						formHelp.TopLevel = false;
						subFileBeingEdited = langSupported.fileHelp;
						if (langSupported.fileHelp.sameAsEnglish)
						{
							formHelp.Init(workspace, workspace.GetLanguageSupported(SR.DefaultLanguage).fileHelp);
						} 
						else
						{
							formHelp.Init(workspace, langSupported.fileHelp);
						}
						newForm = formHelp;
						break;
					}
				case eNODE_TYPES.eCONNECTION:
					{
						LanguageSupported langSupported = this.GetLanguageSupported(e.Node.Parent);
						formConnection.TopLevel = false;
						subFileBeingEdited = langSupported.fileConnection;
						if (langSupported.fileConnection.sameAsEnglish)
						{
							formConnection.Init(workspace, workspace.GetLanguageSupported(SR.DefaultLanguage).fileConnection);
						} 
						else
						{
							formConnection.Init(workspace, langSupported.fileConnection);
						}
						newForm = formConnection;
						break;
					}
				case eNODE_TYPES.eLOCATION:
					{
						LanguageSupported langSupported = this.GetLanguageSupported(e.Node.Parent);
						formLocation.TopLevel = false;
						subFileBeingEdited = langSupported.fileLocation;
						if (langSupported.fileLocation.sameAsEnglish)
						{
							formLocation.Init(workspace, workspace.GetLanguageSupported(SR.DefaultLanguage).fileLocation);
						} 
						else
						{
							formLocation.Init(workspace, langSupported.fileLocation);
						}
						newForm = formLocation;
						break;
					}
				case eNODE_TYPES.eWIZARD:
					{
						LanguageSupported langSupported = this.GetLanguageSupported(e.Node.Parent);
						formWizard.TopLevel = false;
						subFileBeingEdited = langSupported.fileWizard;
						if (langSupported.fileWizard.sameAsEnglish)
						{
							formWizard.Init(workspace, workspace.GetLanguageSupported(SR.DefaultLanguage).fileWizard);
						} 
						else
						{
							formWizard.Init(workspace, langSupported.fileWizard);
						}
						newForm = formWizard;
						break;
					}
				// Sub-wizard nodes sit under the wizard node, so the language node is the
				// grandparent; the node's text picks the sub-file through fileWizard.Get, for both
				// this language and the default one.
				case eNODE_TYPES.eWIZARD_N:
					{
						LanguageSupported langSupported = this.GetLanguageSupported(e.Node.Parent.Parent);
						formWizardN.TopLevel = false;
						subFileBeingEdited = langSupported.fileWizard.Get(e.Node.Text);
						if (langSupported.fileWizard.Get(e.Node.Text).sameAsEnglish)
						{
							formWizardN.Init(workspace, workspace.GetLanguageSupported(SR.DefaultLanguage).fileWizard.Get(e.Node.Text));
						} 
						else
						{
							formWizardN.Init(workspace, langSupported.fileWizard.Get(e.Node.Text));
						}
						newForm = formWizardN;
						break;
					}
				case eNODE_TYPES.ePANELS:
					formAllPanels.TopLevel = false;
					formAllPanels.Init(workspace);
					newForm = formAllPanels;
					break;
				// Single panels are found by the node's text, the panel name, within their
				// category's list; no data object is recorded for them.
				case eNODE_TYPES.ePANEL_WELCOME:
					formPanelWelcome.TopLevel = false;
					formPanelWelcome.Init(workspace, workspace.panelCollection.Get(workspace.panelCollection.panelWelcome, e.Node.Text));
					newForm = formPanelWelcome;
					break;
				case eNODE_TYPES.ePANEL_PLAN:
					formPanelPlan.TopLevel = false;
					formPanelPlan.Init(workspace, (PanelPlan) workspace.panelCollection.Get(workspace.panelCollection.panelPlan, e.Node.Text));
					newForm = formPanelPlan;
					break;
				case eNODE_TYPES.ePANEL_PROMO:
					formPanelPromo.TopLevel = false;
					formPanelPromo.Init(workspace, (PanelPromo) workspace.panelCollection.Get(workspace.panelCollection.panelPromo, e.Node.Text));
					newForm = formPanelPromo;
					break;
				case eNODE_TYPES.ePANEL_PERSONAL:
					formPanelPersonal.TopLevel = false;
					formPanelPersonal.Init(workspace, (PanelPersonal) workspace.panelCollection.Get(workspace.panelCollection.panelPersonal, e.Node.Text));
					newForm = formPanelPersonal;
					break;
				case eNODE_TYPES.ePANEL_CONTACT:
					formPanelContact.TopLevel = false;
					formPanelContact.Init(workspace, (PanelContact) workspace.panelCollection.Get(workspace.panelCollection.panelContact, e.Node.Text));
					newForm = formPanelContact;
					break;
				case eNODE_TYPES.ePANEL_PRIVACY:
					formPanelPrivacy.TopLevel = false;
					formPanelPrivacy.Init(workspace, (PanelPrivacy) workspace.panelCollection.Get(workspace.panelCollection.panelPrivacy, e.Node.Text));
					newForm = formPanelPrivacy;
					break;
				case eNODE_TYPES.ePANEL_CREDIT_CARD:
					formPanelCreditCard.TopLevel = false;
					formPanelCreditCard.Init(workspace, (PanelCreditCard) workspace.panelCollection.Get(workspace.panelCollection.panelCreditCard, e.Node.Text));
					newForm = formPanelCreditCard;
					break;
				case eNODE_TYPES.ePANEL_BILLING:
					formPanelBilling.TopLevel = false;
					formPanelBilling.Init(workspace, workspace.panelCollection.Get(workspace.panelCollection.panelBilling, e.Node.Text));
					newForm = formPanelBilling;
					break;
				case eNODE_TYPES.ePANEL_COUPON:
					formPanelCoupon.TopLevel = false;
					formPanelCoupon.Init(workspace, workspace.panelCollection.Get(workspace.panelCollection.panelCoupon, e.Node.Text));
					newForm = formPanelCoupon;
					break;
				case eNODE_TYPES.ePANEL_CREDENTIALS:
					formPanelCredentials.TopLevel = false;
					formPanelCredentials.Init(workspace, workspace.panelCollection.Get(workspace.panelCollection.panelCredentials, e.Node.Text));
					newForm = formPanelCredentials;
					break;
				case eNODE_TYPES.ePANEL_TERMS:
					formPanelTerms.TopLevel = false;
					formPanelTerms.Init(workspace, workspace.panelCollection.Get(workspace.panelCollection.panelTerms, e.Node.Text));
					newForm = formPanelTerms;
					break;
				case eNODE_TYPES.ePANEL_POST:
					formPanelPost.TopLevel = false;
					formPanelPost.Init(workspace, workspace.panelCollection.Get(workspace.panelCollection.panelPost, e.Node.Text));
					newForm = formPanelPost;
					break;
				case eNODE_TYPES.ePANEL_FINISH:
					formPanelFinish.TopLevel = false;
					formPanelFinish.Init(workspace, workspace.panelCollection.Get(workspace.panelCollection.panelFinish, e.Node.Text));
					newForm = formPanelFinish;
					break;
				// A category node passes the whole list that GetChildPanels finds for it.
				case eNODE_TYPES.eWIZARD_PANELS:
					formWizardPanels.TopLevel = false;
					formWizardPanels.Init(workspace, GetChildPanels(e));
					newForm = formWizardPanels;
					break;
			}
			// The previous editor is removed even when no case matched, which leaves the panel
			// empty.
			panelMain.Controls.Clear();
			if(null != newForm)
			{
				panelMain.Controls.Add(newForm);
			}
			// Passes the parent because the language is read from it; for the master node it is
			// null, but the master branch in UpdateButtons never reads it.
			UpdateButtons(e.Node.Parent);
		}
	
		/// <summary>
		/// Sets toolbar and menu states from subFileBeingEdited and, for language files, from the
		/// language found through ParentNode.
		/// </summary>
		private void UpdateButtons(TreeNode ParentNode)
		{
			if (subFileBeingEdited == null)
			{
				// PartialPush shows the toggle as not applicable, and toolBarMain_ButtonClick
				// ignores the toggle while it is set.
				toolBarButtonSameAsEnglish.PartialPush=true;
				toolBarButtonPreview.Enabled = false;
				menuItemPreviewXml.Enabled = false;
				menuItemPreviewWizard.Enabled = false;
				toolBarButtonValidate.Enabled = false;
				menuItemValidate.Enabled = false;
				this.menuItemPublish.Enabled = false;
				return;
			} 
			else
			{
				toolBarButtonPreview.Enabled = true;
				menuItemPreviewXml.Enabled = true;
				toolBarButtonValidate.Enabled = true;
				menuItemValidate.Enabled = true;
				this.menuItemPublish.Enabled = true;
			}
	
			if (subFileBeingEdited == workspace.fileMaster)
			{
				toolBarButtonSameAsEnglish.Pushed = false;
				toolBarButtonSameAsEnglish.PartialPush=true;
			} 
			else
			{
				// Sub-wizard files sit one level deeper, under the wizard node, so this moves up
				// to the language node first.
				if(((eNODE_TYPES)ParentNode.Tag).Equals(eNODE_TYPES.eWIZARD))
				{
					ParentNode = ParentNode.Parent;
				}
				LanguageSupported langSupported=GetLanguageSupported(ParentNode);
				// The default language cannot copy itself, so its toggle shows as not applicable;
				// any other language shows its file's current flag.
				if (langSupported.language == SR.DefaultLanguage)
				{
					toolBarButtonSameAsEnglish.Pushed = false;
					toolBarButtonSameAsEnglish.PartialPush=true;
				} 
				else
				{
					toolBarButtonSameAsEnglish.PartialPush=false;
					toolBarButtonSameAsEnglish.Pushed = subFileBeingEdited.sameAsEnglish;
				}
			}
			// Preview Wizard is enabled only for FileWizardN data, compared by simple type name.
			if (subFileBeingEdited.GetType().Name.Equals(typeof(FileWizardN).Name))
			{
				menuItemPreviewWizard.Enabled = true;
			} 
			else
			{
				menuItemPreviewWizard.Enabled = false;
			}
		}
		#endregion
	
		#region Toolbar
		/// <summary>
		/// Maps each toolbar button, by the eTOOLBAR_BUTTONS value in its Tag, to the matching menu
		/// action.
		/// </summary>
		private void toolBarMain_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			switch((eTOOLBAR_BUTTONS)e.Button.Tag)
			{
				case eTOOLBAR_BUTTONS.eNEW:
					ResetFile();
					break;
				case eTOOLBAR_BUTTONS.eOPEN:
					Open();
					break;
				case eTOOLBAR_BUTTONS.eSAVE:
					Save();
					break;
				case eTOOLBAR_BUTTONS.ePUBLISH:
					menuItemPublishAll_Click(null, null);
					break;
				case eTOOLBAR_BUTTONS.eSAME_AS_ENGLISH:
					// The toggle changes data only for a language file of a non-default language,
					// the case where UpdateButtons clears PartialPush; the flag is copied from
					// Pushed as the click left it. treeViewEventArgs is always set when
					// subFileBeingEdited is non-null, because treeView_AfterSelect sets both.
					if(null != subFileBeingEdited && subFileBeingEdited!=workspace.fileMaster
						&& !toolBarButtonSameAsEnglish.PartialPush)
					{
						if(toolBarButtonSameAsEnglish.Pushed)
						{
							subFileBeingEdited.sameAsEnglish = true;
						} 
						else
						{
							subFileBeingEdited.sameAsEnglish = false;
						}
						// Re-running the selection reloads the editor with this language's file or
						// the default language's, to match the new flag.
						treeView_AfterSelect(this, treeViewEventArgs);
					}
					break;
				case eTOOLBAR_BUTTONS.ePREVIEW:
					menuItemPreviewXml_Click(null, null);
					break;
				case eTOOLBAR_BUTTONS.eVALIDATE:
					menuItemValidate_Click(null, null);
					break;
			}
		}
		#endregion
	
		#region Help and Exception Handling
		/// <summary>
		/// Regex.Unescape turns escape sequences such as backslash-n in the localised text into
		/// real characters.
		/// </summary>
		private void menuItemHelpAbout_Click(object sender, System.EventArgs e)
		{
			string versionString = "1.0";
			MessageBox.Show(Regex.Unescape(SR.AboutBoxText(SR.WispBuilder, versionString)), SR.AboutBoxTitle(SR.WispBuilder),
				MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	
		/// <summary>
		/// Formats an error as the optional source, a blank line, the message and a blank line.
		/// With displayOwnDialog it shows that text and returns an empty string; otherwise it
		/// returns the text for the caller. Example: source "Saving" and message "Access denied"
		/// give "Saving", two line breaks, "Access denied", two line breaks.
		/// </summary>
		public static string ExceptionHandler(System.Exception ex, bool displayOwnDialog, string errorSource)
		{
			string errorMessage = "";
			if (errorSource != null && errorSource.Length > 0)
			{
				errorMessage += errorSource + "\n\n";
			}
			errorMessage += ex.Message + "\n\n";
			if(displayOwnDialog)
			{
				MessageBox.Show(errorMessage, SR.WispBuilder, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return "";
			} 
			else
			{
				return errorMessage;
			}
		}
	
		/// <summary>
		/// Validates only the current data object and shows the result, then re-selects the current
		/// node so the editor and buttons are rebuilt from the data.
		/// </summary>
		private void menuItemValidate_Click(object sender, System.EventArgs e)
		{
			if(null != subFileBeingEdited)
			{
				subFileBeingEdited.DisplayValidation(subFileBeingEdited.Validate());
			}
			if(null != this.treeView.SelectedNode)
			{
				TreeViewEventArgs arg = new TreeViewEventArgs(this.treeView.SelectedNode);
				treeView_AfterSelect(null, arg);
			}
		}

		/// <summary>
		/// Validates the whole workspace through Workspace.ValidateAll, then reloads the current
		/// node in the same way.
		/// </summary>
		private void menuItemValidateAll_Click(object sender, System.EventArgs e)
		{
			workspace.ValidateAll();
			if(null != this.treeView.SelectedNode)
			{
				TreeViewEventArgs arg = new TreeViewEventArgs(this.treeView.SelectedNode);
				treeView_AfterSelect(null, arg);
			}
		}
	
		/// <summary>
		/// Publishes only the current data object; UpdateButtons enables this item only when one
		/// exists.
		/// </summary>
		private void menuItemPublish_Click(object sender, System.EventArgs e)
		{
			if(null != subFileBeingEdited)
			{
				PublishSubpanel(subFileBeingEdited);
			}
			if(null != this.treeView.SelectedNode)
			{
				TreeViewEventArgs arg = new TreeViewEventArgs(this.treeView.SelectedNode);
				treeView_AfterSelect(null, arg);
			}
		}
	
		/// <summary>
		/// The toolbar Publish button also calls this with null arguments, which the handler never
		/// reads.
		/// </summary>
		private void menuItemPublishAll_Click(object sender, System.EventArgs e)
		{
			Publish();
			if(null != this.treeView.SelectedNode)
			{
				TreeViewEventArgs arg = new TreeViewEventArgs(this.treeView.SelectedNode);
				treeView_AfterSelect(null, arg);
			}
		}
	
		/// <summary>
		/// Close raises FormMain_Closing, which can cancel the exit.
		/// </summary>
		private void menuItemExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	
		/// <summary>
		/// Preview acts on the current data object; the re-selection afterwards refreshes the
		/// editor.
		/// </summary>
		private void menuItemPreviewXml_Click(object sender, System.EventArgs e)
		{
			if(null != subFileBeingEdited)
			{
				subFileBeingEdited.Preview();
			}
			if(null != this.treeView.SelectedNode)
			{
				TreeViewEventArgs arg = new TreeViewEventArgs(this.treeView.SelectedNode);
				treeView_AfterSelect(null, arg);
			}
		}
	
		/// <summary>
		/// Publishes the sub-wizard file to a temporary path and starts the wizard executable with
		/// that path as its argument. The guard matches UpdateButtons, which enables this item only
		/// for FileWizardN data.
		/// </summary>
		private void menuItemPreviewWizard_Click(object sender, System.EventArgs e)
		{
			if (subFileBeingEdited.GetType().Name.Equals(typeof(FileWizardN).Name))
			{
				OpenFileDialog wizardDialog = new OpenFileDialog();
				wizardDialog.DefaultExt = "exe";
				wizardDialog.Title = "Where is the signup wizard?";
				wizardDialog.Filter = "Signup Wizard (SignupWizard.exe)|SignupWizard.exe|All files (*.*)|*";
				wizardDialog.FileName = Workspace.PathToSchemas + "\\SignupWizard.exe";
				// The dialog is skipped when the cached location still exists, or when the default
				// path under Workspace.PathToSchemas exists, in which case that path is cached.
				// Cancelling the dialog ends the preview.
				if (!File.Exists(wizardLocation))
				{
					if (!File.Exists(wizardDialog.FileName) && wizardDialog.ShowDialog() != DialogResult.OK)
					{
						return;
					}
					wizardLocation = wizardDialog.FileName;
				}
				if (File.Exists(wizardLocation))
				{
					// When this library file is missing from the system folder it is copied there
					// from the program folder, never overwriting; any failure shows an error and
					// stops the preview.
					string systemDll = Environment.GetFolderPath(Environment.SpecialFolder.System) + "\\xpsp2res.dll";
					if (!File.Exists(systemDll))
					{
						try
						{
							File.Copy(AppDomain.CurrentDomain.BaseDirectory + "\\xpsp2res.dll", systemDll, false);
						}
						catch (System.Exception ex)
						{
							MessageBox.Show(SR.ErrorCopyFile + ex.Message, SR.WispBuilder, MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
					}
					string originalFileName = subFileBeingEdited.FileName;
					// The file is published under a temporary name and the name is restored
					// afterwards, so the preview does not overwrite the real output file. The
					// restore runs even if starting the wizard fails; that failure is shown.
					subFileBeingEdited.FileName = Path.GetTempPath() + SR.PreviewFileName;
					subFileBeingEdited.Publish();
					try
					{
						Process.Start(wizardLocation, subFileBeingEdited.FileName);
					}
					catch (System.Exception ex)
					{
						ExceptionHandler(ex, true, null);
					}
					subFileBeingEdited.FileName = originalFileName;
				}
			}
		}
	
		/// <summary>
		/// Imports an XML file into one existing language. The InputBox suggests the default
		/// language, an empty answer (which Cancel also gives) stops, and an unknown language is
		/// refused with a message; after the Importer runs, the tree is rebuilt and the master node
		/// selected.
		/// </summary>
		private void menuItemImport_Click(object sender, System.EventArgs e)
		{
			if (importFileDialog.ShowDialog() == DialogResult.OK)
			{
				// The answer is lowercased before the lookup, so capitals the user types make no
				// difference.
				string language = Microsoft.VisualBasic.Interaction.InputBox(SR.PromptLanguage, SR.WispBuilder, SR.DefaultLanguage,
					this.Location.X + 100, this.Location.Y + 200).ToLower();
				if (language != "")
				{
					if (workspace.GetLanguageSupported(language) != null)
					{
						Importer importer = new Importer();
						importer.workspace = workspace;
						importer.language = language;
						importer.Import(importFileDialog.FileName);
						TreeViewLoad(true);
					}
					else
					{
						MessageBox.Show(SR.ErrorLanguageDoesNotExist, SR.WispBuilder);
					}
				}
			}
		}
	
		/// <summary>
		/// Each time the tree gets focus, the status bar's text is replaced with the tree's hint.
		/// </summary>
		private void treeView_GotFocus(object sender, System.EventArgs e)
		{
			statusBar.Text = SR.ToolTipTreeview;
		}
		#endregion
	}
}
