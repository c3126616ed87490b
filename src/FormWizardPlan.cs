/*
 * Edits one wizard plan in a borderless, scrolling form. Init copies the plan's title, category
 * and descriptions into text boxes. It also fills eleven drop-down lists with the names of the
 * workspace's panels of each kind and selects the plan's stored choice in each. While it fills
 * them, the change handlers are detached, so loading neither writes back into the plan nor marks
 * the workspace modified. Once they are reattached, every user edit goes straight into the plan
 * and sets Workspace.modified. Focusing a list puts a hint on the main form's status bar, and
 * SetEnabled locks or unlocks the editing controls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WispBuilder
{
 /// <summary>
 /// Init must run before the user touches the form, because every change and focus handler reads
 /// the plan or workspace fields that only Init sets.
 /// </summary>
 public class FormWizardPlan : System.Windows.Forms.Form
  {
   /// <summary>
   /// Supplies the panel names listed in each drop-down, and through its main form the status bar
   /// that the focus handlers write to; set only by Init.
   /// </summary>
   Workspace workspaceBeingEdited;

   /// <summary>
   /// The plan that every change handler writes into directly; edits are not buffered, so nothing
   /// in this form restores the previous values.
   /// </summary>
   WizardPlan planBeingEdited;
   
   /// <summary>
   /// Picks a file whose path becomes the full description; it is created in the constructor rather
   /// than in InitializeComponent.
   /// </summary>
   private System.Windows.Forms.OpenFileDialog openFileDialog;
   private System.Windows.Forms.ComboBox comboBoxPromo;
   private System.Windows.Forms.Label labelPromo;
   private System.Windows.Forms.Label labelPersonal;
   private System.Windows.Forms.ComboBox comboBoxPersonal;
   private System.Windows.Forms.Label labelContact;
   private System.Windows.Forms.ComboBox comboBoxContact;
   private System.Windows.Forms.ComboBox comboBoxPrivacy;
   private System.Windows.Forms.ComboBox comboBoxBilling;
   private System.Windows.Forms.ComboBox comboBoxCreditCard;
   private System.Windows.Forms.ComboBox comboBoxCoupon;
   private System.Windows.Forms.ComboBox comboBoxCredentials;
   private System.Windows.Forms.ComboBox comboBoxTerms;
   private System.Windows.Forms.ComboBox comboBoxPost;
   private System.Windows.Forms.ComboBox comboBoxFinish;
   private System.Windows.Forms.Label labelPrivacy;
   private System.Windows.Forms.Label labelBilling;
   private System.Windows.Forms.Label labelCreditCard;
   private System.Windows.Forms.Label labelCoupon;
   private System.Windows.Forms.Label labelCredentials;
   private System.Windows.Forms.Label labelTerms;
   private System.Windows.Forms.Label labelPost;
   private System.Windows.Forms.Label labelFinish;
   private System.Windows.Forms.TextBox textBoxTitle;
   private System.Windows.Forms.Label labelTitle;
   private System.Windows.Forms.Label labelDescription;
   private System.Windows.Forms.Label labelFullDescription;
   private System.Windows.Forms.Label LabelCategory;
   private System.Windows.Forms.TextBox textBoxDescription;
   private System.Windows.Forms.TextBox textBoxFullDescription;
   private System.Windows.Forms.TextBox textBoxCategory;
   private System.Windows.Forms.ToolTip toolTip;
   private System.Windows.Forms.Button buttonBrowseForMHTML;
   /// <summary>
   /// Required designer variable.
   /// </summary>
   private System.ComponentModel.IContainer components = null;







   /// <summary>
   /// Builds the controls only; the form holds no data and is not shown until Init is called.
   /// </summary>
   public FormWizardPlan()
    {
     //
     // Required for Windows Form Designer support
     //
     InitializeComponent();

     // Created here rather than by the designer, and added to components so that disposing
     // the form disposes it too.
     openFileDialog = new OpenFileDialog();
     components.Add(openFileDialog);
    }

   /// <summary>
   /// Can be called again for another plan. The lists are cleared and refilled, and each handler is
   /// detached before it is attached, so it ends up subscribed once.
   /// </summary>
   public void Init(Workspace workSpaceToEdit, WizardPlan planToEdit)
    {
     workspaceBeingEdited = workSpaceToEdit;
     planBeingEdited = planToEdit;

     // prepare SelectedIndexChanged and TextChanged event handlers to ignore the upcoming programmatic changes
     textBoxTitle.TextChanged -= new System.EventHandler(this.textBoxTitle_TextChanged); 
     textBoxCategory.TextChanged -= new System.EventHandler(this.textBoxCategory_TextChanged); 
     textBoxDescription.TextChanged -= new System.EventHandler(this.textBoxDescription_TextChanged); 
     textBoxFullDescription.TextChanged -= new System.EventHandler(this.textBoxFullDescription_TextChanged); 
     // Removing a delegate that was never added does nothing, so lists whose SelectedIndexChanged
     // handler InitializeComponent did not attach get it only at the reattach step below.
     comboBoxPromo.SelectedIndexChanged -= new System.EventHandler(this.comboBoxPromo_SelectedIndexChanged);
     comboBoxPersonal.SelectedIndexChanged -= new System.EventHandler(this.comboBoxPersonal_SelectedIndexChanged);
     comboBoxContact.SelectedIndexChanged -= new System.EventHandler(this.comboBoxContact_SelectedIndexChanged);
     comboBoxPrivacy.SelectedIndexChanged -= new System.EventHandler(this.comboBoxPrivacy_SelectedIndexChanged);
     comboBoxBilling.SelectedIndexChanged -= new System.EventHandler(this.comboBoxBilling_SelectedIndexChanged);
     comboBoxCreditCard.SelectedIndexChanged -= new System.EventHandler(this.comboBoxCreditCard_SelectedIndexChanged);
     comboBoxCoupon.SelectedIndexChanged -= new System.EventHandler(this.comboBoxCoupon_SelectedIndexChanged);
     comboBoxCredentials.SelectedIndexChanged -= new System.EventHandler(this.comboBoxCredentials_SelectedIndexChanged);
     comboBoxTerms.SelectedIndexChanged -= new System.EventHandler(this.comboBoxTerms_SelectedIndexChanged);
     comboBoxPost.SelectedIndexChanged -= new System.EventHandler(this.comboBoxPost_SelectedIndexChanged);
     comboBoxFinish.SelectedIndexChanged -= new System.EventHandler(this.comboBoxFinish_SelectedIndexChanged);



     // These assignments raise TextChanged, but with the handlers detached they neither set the
     // modified flag nor copy the same values back into the plan.
     textBoxTitle.Text = planBeingEdited.title;
     textBoxCategory.Text = planBeingEdited.category;
     textBoxDescription.Text = planBeingEdited.description;
     textBoxFullDescription.Text = planBeingEdited.fullDescription;

     // Configure localization
     labelTitle.Text = SR.Title;
     LabelCategory.Text = SR.Category;
     labelDescription.Text = SR.Description;
     labelFullDescription.Text = SR.FullDescription;

     // The eleven list labels use the same localized names that the GotFocus handlers pass to
     // SR.ToolTipPanel, so label and status hint always agree.
     labelPromo.Text = SR.FriendlyPromo;                   
     labelPersonal.Text = SR.FriendlyPersonal;             
     labelContact.Text = SR.FriendlyContact;               
     labelPrivacy.Text = SR.FriendlyPrivacy;               
     labelBilling.Text = SR.FriendlyBilling;               
     labelCreditCard.Text = SR.FriendlyCreditCard;         
     labelCoupon.Text = SR.FriendlyCoupon;                 
     labelCredentials.Text = SR.FriendlyCredentials;
     labelTerms.Text = SR.FriendlyTerms;                   
     labelPost.Text = SR.FriendlyPost;                     
     labelFinish.Text = SR.FriendlyFinish;                 

     // Set here with the labels rather than in the constructor, so the dialog text comes from SR
     // each time Init runs.
     openFileDialog.Filter = SR.MhtmlFileFilter;
     openFileDialog.Title = SR.MhtmlFileDialogTitle;

     toolTip.SetToolTip(buttonBrowseForMHTML,SR.ToolTipBrowse);

     // Detached first, so each stays attached once however often Init runs.
     comboBoxPromo.GotFocus -= new System.EventHandler(this.comboBoxPromo_GotFocus);
     comboBoxPersonal.GotFocus -= new System.EventHandler(this.comboBoxPersonal_GotFocus);
     comboBoxContact.GotFocus -= new System.EventHandler(this.comboBoxContact_GotFocus);
     comboBoxPrivacy.GotFocus -= new System.EventHandler(this.comboBoxPrivacy_GotFocus);
     comboBoxBilling.GotFocus -= new System.EventHandler(this.comboBoxBilling_GotFocus);
     comboBoxCreditCard.GotFocus -= new System.EventHandler(this.comboBoxCreditCard_GotFocus);
     comboBoxCoupon.GotFocus -= new System.EventHandler(this.comboBoxCoupon_GotFocus);
     comboBoxCredentials.GotFocus -= new System.EventHandler(this.comboBoxCredentials_GotFocus);
     comboBoxTerms.GotFocus -= new System.EventHandler(this.comboBoxTerms_GotFocus);
     comboBoxPost.GotFocus -= new System.EventHandler(this.comboBoxPost_GotFocus);
     comboBoxFinish.GotFocus -= new System.EventHandler(this.comboBoxFinish_GotFocus);
     // add event handlers to catch when the user is getting focused on the panel
     comboBoxPromo.GotFocus += new System.EventHandler(this.comboBoxPromo_GotFocus);                   
     comboBoxPersonal.GotFocus += new System.EventHandler(this.comboBoxPersonal_GotFocus);             
     comboBoxContact.GotFocus += new System.EventHandler(this.comboBoxContact_GotFocus);               
     comboBoxPrivacy.GotFocus += new System.EventHandler(this.comboBoxPrivacy_GotFocus);               
     comboBoxBilling.GotFocus += new System.EventHandler(this.comboBoxBilling_GotFocus);               
     comboBoxCreditCard.GotFocus += new System.EventHandler(this.comboBoxCreditCard_GotFocus);         
     comboBoxCoupon.GotFocus += new System.EventHandler(this.comboBoxCoupon_GotFocus);                 
     comboBoxCredentials.GotFocus += new System.EventHandler(this.comboBoxCredentials_GotFocus);
     comboBoxTerms.GotFocus += new System.EventHandler(this.comboBoxTerms_GotFocus);                   
     comboBoxPost.GotFocus += new System.EventHandler(this.comboBoxPost_GotFocus);                     
     comboBoxFinish.GotFocus += new System.EventHandler(this.comboBoxFinish_GotFocus);                 


     // Initialize the combo boxes 
     comboBoxPromo.Items.Clear(); if (this.planBeingEdited!=null) { 
     // Index 0 is a blank entry meaning no panel chosen, and panel names follow in collection
     // order. FindStringExact returns -1 when the stored name matches no entry, and SelectedIndex
     // = -1 leaves the list with nothing selected. Because the handler is detached, the plan keeps
     // its stored name even though the list shows none. The next seven lists follow the same
     // pattern.
     comboBoxPromo.Items.Add("");  foreach (WizardSubPanel wsp in workspaceBeingEdited.panelCollection.panelPromo) { comboBoxPromo.Items.Add(wsp.panelName); } 
     comboBoxPromo.SelectedIndex = comboBoxPromo.FindStringExact(planBeingEdited.selectedPromo); } 

     comboBoxPersonal.Items.Clear(); if (this.planBeingEdited!=null) { 
     comboBoxPersonal.Items.Add("");  foreach (WizardSubPanel wsp in workspaceBeingEdited.panelCollection.panelPersonal) { comboBoxPersonal.Items.Add(wsp.panelName); } 
     comboBoxPersonal.SelectedIndex = comboBoxPersonal.FindStringExact(planBeingEdited.selectedPersonal); } 

     comboBoxContact.Items.Clear(); if (this.planBeingEdited!=null) { 
     comboBoxContact.Items.Add("");  foreach (WizardSubPanel wsp in workspaceBeingEdited.panelCollection.panelContact) { comboBoxContact.Items.Add(wsp.panelName); } 
     comboBoxContact.SelectedIndex = comboBoxContact.FindStringExact(planBeingEdited.selectedContact); } 

     comboBoxPrivacy.Items.Clear(); if (this.planBeingEdited!=null) { 
     comboBoxPrivacy.Items.Add("");  foreach (WizardSubPanel wsp in workspaceBeingEdited.panelCollection.panelPrivacy) { comboBoxPrivacy.Items.Add(wsp.panelName); } 
     comboBoxPrivacy.SelectedIndex = comboBoxPrivacy.FindStringExact(planBeingEdited.selectedPrivacy); } 

     comboBoxCreditCard.Items.Clear(); if (this.planBeingEdited!=null) { 
     comboBoxCreditCard.Items.Add("");  foreach (WizardSubPanel wsp in workspaceBeingEdited.panelCollection.panelCreditCard) { comboBoxCreditCard.Items.Add(wsp.panelName); } 
     comboBoxCreditCard.SelectedIndex = comboBoxCreditCard.FindStringExact(planBeingEdited.selectedCreditCard); } 

     comboBoxBilling.Items.Clear(); if (this.planBeingEdited!=null) { 
     comboBoxBilling.Items.Add("");  foreach (WizardSubPanel wsp in workspaceBeingEdited.panelCollection.panelBilling) { comboBoxBilling.Items.Add(wsp.panelName); } 
     comboBoxBilling.SelectedIndex = comboBoxBilling.FindStringExact(planBeingEdited.selectedBilling); } 

     comboBoxCoupon.Items.Clear(); if (this.planBeingEdited!=null) { 
     comboBoxCoupon.Items.Add("");  foreach (WizardSubPanel wsp in workspaceBeingEdited.panelCollection.panelCoupon) { comboBoxCoupon.Items.Add(wsp.panelName); } 
     comboBoxCoupon.SelectedIndex = comboBoxCoupon.FindStringExact(planBeingEdited.selectedCoupon); } 

     comboBoxCredentials.Items.Clear(); if (this.planBeingEdited!=null) { 
     comboBoxCredentials.Items.Add("");  foreach (WizardSubPanel wsp in workspaceBeingEdited.panelCollection.panelCredentials) { comboBoxCredentials.Items.Add(wsp.panelName); } 
     comboBoxCredentials.SelectedIndex = comboBoxCredentials.FindStringExact(planBeingEdited.selectedCredentials); } 

     comboBoxTerms.Items.Clear(); if (this.planBeingEdited!=null) { 
     // Here the first entry is the localized placeholder instead of a blank. If the stored name
     // matches nothing, for example "X" when no panel is called "X", FindStringExact gives -1 and
     // the index falls back to 0. These three lists therefore always show a selection once filled.
     comboBoxTerms.Items.Add(SR.WizardNRequiredBySchema);    foreach (WizardSubPanel wsp in workspaceBeingEdited.panelCollection.panelTerms) { comboBoxTerms.Items.Add(wsp.panelName); } 
     comboBoxTerms.SelectedIndex = comboBoxTerms.FindStringExact(planBeingEdited.selectedTerms); 
	 if (comboBoxTerms.SelectedIndex<0) comboBoxTerms.SelectedIndex = 0; /*N required by schema*/ } 

     comboBoxPost.Items.Clear(); if (this.planBeingEdited!=null) {         
     comboBoxPost.Items.Add(SR.WizardNRequiredBySchema);  foreach (WizardSubPanel wsp in workspaceBeingEdited.panelCollection.panelPost) { comboBoxPost.Items.Add(wsp.panelName); } 
     comboBoxPost.SelectedIndex = comboBoxPost.FindStringExact(planBeingEdited.selectedPost);     
	 if (comboBoxPost.SelectedIndex<0) comboBoxPost.SelectedIndex = 0; /*N required by schema*/} 

     comboBoxFinish.Items.Clear(); if (this.planBeingEdited!=null) {
     comboBoxFinish.Items.Add(SR.WizardNRequiredBySchema);  foreach (WizardSubPanel wsp in workspaceBeingEdited.panelCollection.panelFinish) { comboBoxFinish.Items.Add(wsp.panelName); } 
     comboBoxFinish.SelectedIndex = comboBoxFinish.FindStringExact(planBeingEdited.selectedFinish); 
	 if (comboBoxFinish.SelectedIndex<0) comboBoxFinish.SelectedIndex = 0; /*N required by schema*/} 


     // add back the handlers for TextChanged and SelectedIndexChanged
     textBoxTitle.TextChanged += new System.EventHandler(this.textBoxTitle_TextChanged);  
     textBoxCategory.TextChanged += new System.EventHandler(this.textBoxCategory_TextChanged);  
     textBoxDescription.TextChanged += new System.EventHandler(this.textBoxDescription_TextChanged);  
     textBoxFullDescription.TextChanged += new System.EventHandler(this.textBoxFullDescription_TextChanged);  
     // Reattached only after every list is filled and selected, so from here on only user actions
     // reach the plan; none of the selections made above ran a handler.
     comboBoxPromo.SelectedIndexChanged += new System.EventHandler(this.comboBoxPromo_SelectedIndexChanged);
     comboBoxPersonal.SelectedIndexChanged += new System.EventHandler(this.comboBoxPersonal_SelectedIndexChanged);
     comboBoxContact.SelectedIndexChanged += new System.EventHandler(this.comboBoxContact_SelectedIndexChanged);
     comboBoxPrivacy.SelectedIndexChanged += new System.EventHandler(this.comboBoxPrivacy_SelectedIndexChanged);
     comboBoxBilling.SelectedIndexChanged += new System.EventHandler(this.comboBoxBilling_SelectedIndexChanged);
     comboBoxCreditCard.SelectedIndexChanged += new System.EventHandler(this.comboBoxCreditCard_SelectedIndexChanged);
     comboBoxCoupon.SelectedIndexChanged += new System.EventHandler(this.comboBoxCoupon_SelectedIndexChanged);
     comboBoxCredentials.SelectedIndexChanged += new System.EventHandler(this.comboBoxCredentials_SelectedIndexChanged);
     comboBoxTerms.SelectedIndexChanged += new System.EventHandler(this.comboBoxTerms_SelectedIndexChanged);
     comboBoxPost.SelectedIndexChanged += new System.EventHandler(this.comboBoxPost_SelectedIndexChanged);
     comboBoxFinish.SelectedIndexChanged += new System.EventHandler(this.comboBoxFinish_SelectedIndexChanged);

     // Shown only after all controls hold the plan's data, so the user never sees a partly loaded
     // form.
     this.Show();
    }

   /// <summary>
   /// Switches the four text boxes and eleven lists together; the browse button and the labels are
   /// not touched by this method.
   /// </summary>
   public void SetEnabled(bool enabled)
    {
	 comboBoxPromo.Enabled = enabled;                  
	 comboBoxPersonal.Enabled = enabled;            
	 comboBoxContact.Enabled = enabled;             
	 comboBoxPrivacy.Enabled = enabled;             
	 comboBoxBilling.Enabled = enabled;             
	 comboBoxCreditCard.Enabled = enabled;        
	 comboBoxCoupon.Enabled = enabled;                
	 comboBoxCredentials.Enabled = enabled;
	 comboBoxTerms.Enabled = enabled;                  
	 comboBoxPost.Enabled = enabled;                   
	 comboBoxFinish.Enabled = enabled;                
	 textBoxTitle.Enabled = enabled;
	 textBoxCategory.Enabled = enabled;  
	 textBoxDescription.Enabled = enabled;  
	 textBoxFullDescription.Enabled = enabled; 
	}

   /// <summary>
   /// Clean up any resources being used.
   /// </summary>
   protected override void Dispose( bool disposing )
   {
    // Only on explicit disposal: the container also holds the tooltip and the open-file dialog
    // added in the constructor, so both are released with the form.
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
    this.labelPromo = new System.Windows.Forms.Label();
    this.comboBoxPromo = new System.Windows.Forms.ComboBox();
    this.labelPersonal = new System.Windows.Forms.Label();
    this.comboBoxPersonal = new System.Windows.Forms.ComboBox();
    this.labelContact = new System.Windows.Forms.Label();
    this.comboBoxContact = new System.Windows.Forms.ComboBox();
    this.labelPrivacy = new System.Windows.Forms.Label();
    this.comboBoxPrivacy = new System.Windows.Forms.ComboBox();
    this.labelBilling = new System.Windows.Forms.Label();
    this.comboBoxBilling = new System.Windows.Forms.ComboBox();
    this.labelCreditCard = new System.Windows.Forms.Label();
    this.comboBoxCreditCard = new System.Windows.Forms.ComboBox();
    this.comboBoxCoupon = new System.Windows.Forms.ComboBox();
    this.labelCoupon = new System.Windows.Forms.Label();
    this.labelCredentials = new System.Windows.Forms.Label();
    this.comboBoxCredentials = new System.Windows.Forms.ComboBox();
    this.labelTerms = new System.Windows.Forms.Label();
    this.comboBoxTerms = new System.Windows.Forms.ComboBox();
    this.comboBoxPost = new System.Windows.Forms.ComboBox();
    this.labelPost = new System.Windows.Forms.Label();
    this.labelFinish = new System.Windows.Forms.Label();
    this.comboBoxFinish = new System.Windows.Forms.ComboBox();
    this.textBoxTitle = new System.Windows.Forms.TextBox();
    this.labelTitle = new System.Windows.Forms.Label();
    this.labelDescription = new System.Windows.Forms.Label();
    this.labelFullDescription = new System.Windows.Forms.Label();
    this.LabelCategory = new System.Windows.Forms.Label();
    this.textBoxDescription = new System.Windows.Forms.TextBox();
    this.textBoxFullDescription = new System.Windows.Forms.TextBox();
    this.textBoxCategory = new System.Windows.Forms.TextBox();
    this.toolTip = new System.Windows.Forms.ToolTip(this.components);
    this.buttonBrowseForMHTML = new System.Windows.Forms.Button();
    this.SuspendLayout();
    // 
    // labelPromo
    // 
    this.labelPromo.Location = new System.Drawing.Point(8, 104);
    this.labelPromo.Name = "labelPromo";
    this.labelPromo.Size = new System.Drawing.Size(100, 16);
    this.labelPromo.TabIndex = 8;
    this.labelPromo.Text = "Promo Code";
    // 
    // comboBoxPromo
    // 
    this.comboBoxPromo.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
    this.comboBoxPromo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.comboBoxPromo.Location = new System.Drawing.Point(100, 104);
    this.comboBoxPromo.Name = "comboBoxPromo";
    this.comboBoxPromo.Size = new System.Drawing.Size(184, 21);
    this.comboBoxPromo.TabIndex = 9;
    this.comboBoxPromo.SelectedIndexChanged += new System.EventHandler(this.comboBoxPromo_SelectedIndexChanged);
    // 
    // labelPersonal
    // 
    this.labelPersonal.Location = new System.Drawing.Point(8, 128);
    this.labelPersonal.Name = "labelPersonal";
    this.labelPersonal.Size = new System.Drawing.Size(100, 16);
    this.labelPersonal.TabIndex = 10;
    this.labelPersonal.Text = "Personal";
    // 
    // comboBoxPersonal
    // 
    this.comboBoxPersonal.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
    this.comboBoxPersonal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.comboBoxPersonal.Location = new System.Drawing.Point(100, 128);
    this.comboBoxPersonal.Name = "comboBoxPersonal";
    this.comboBoxPersonal.Size = new System.Drawing.Size(184, 21);
    this.comboBoxPersonal.TabIndex = 11;
    // 
    // labelContact
    // 
    this.labelContact.Location = new System.Drawing.Point(8, 152);
    this.labelContact.Name = "labelContact";
    this.labelContact.Size = new System.Drawing.Size(100, 16);
    this.labelContact.TabIndex = 12;
    this.labelContact.Text = "Contact";
    // 
    // comboBoxContact
    // 
    this.comboBoxContact.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
    this.comboBoxContact.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.comboBoxContact.Location = new System.Drawing.Point(100, 152);
    this.comboBoxContact.Name = "comboBoxContact";
    this.comboBoxContact.Size = new System.Drawing.Size(184, 21);
    this.comboBoxContact.TabIndex = 13;
    // 
    // labelPrivacy
    // 
    this.labelPrivacy.Location = new System.Drawing.Point(8, 176);
    this.labelPrivacy.Name = "labelPrivacy";
    this.labelPrivacy.Size = new System.Drawing.Size(100, 16);
    this.labelPrivacy.TabIndex = 14;
    this.labelPrivacy.Text = "Privacy Options";
    // 
    // comboBoxPrivacy
    // 
    this.comboBoxPrivacy.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
    this.comboBoxPrivacy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.comboBoxPrivacy.Location = new System.Drawing.Point(100, 176);
    this.comboBoxPrivacy.Name = "comboBoxPrivacy";
    this.comboBoxPrivacy.Size = new System.Drawing.Size(184, 21);
    this.comboBoxPrivacy.TabIndex = 15;
    // 
    // labelBilling
    // 
    this.labelBilling.Location = new System.Drawing.Point(8, 224);
    this.labelBilling.Name = "labelBilling";
    this.labelBilling.Size = new System.Drawing.Size(100, 16);
    this.labelBilling.TabIndex = 16;
    this.labelBilling.Text = "Billing";
    // 
    // comboBoxBilling
    // 
    this.comboBoxBilling.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
    this.comboBoxBilling.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.comboBoxBilling.Location = new System.Drawing.Point(100, 224);
    this.comboBoxBilling.Name = "comboBoxBilling";
    this.comboBoxBilling.Size = new System.Drawing.Size(184, 21);
    this.comboBoxBilling.TabIndex = 17;
    // 
    // labelCreditCard
    // 
    this.labelCreditCard.Location = new System.Drawing.Point(8, 200);
    this.labelCreditCard.Name = "labelCreditCard";
    this.labelCreditCard.Size = new System.Drawing.Size(100, 16);
    this.labelCreditCard.TabIndex = 18;
    this.labelCreditCard.Text = "Credit Card";
    // 
    // comboBoxCreditCard
    // 
    this.comboBoxCreditCard.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
    this.comboBoxCreditCard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.comboBoxCreditCard.Location = new System.Drawing.Point(100, 200);
    this.comboBoxCreditCard.Name = "comboBoxCreditCard";
    this.comboBoxCreditCard.Size = new System.Drawing.Size(184, 21);
    this.comboBoxCreditCard.TabIndex = 19;
    // 
    // comboBoxCoupon
    // 
    this.comboBoxCoupon.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
    this.comboBoxCoupon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.comboBoxCoupon.Location = new System.Drawing.Point(100, 248);
    this.comboBoxCoupon.Name = "comboBoxCoupon";
    this.comboBoxCoupon.Size = new System.Drawing.Size(184, 21);
    this.comboBoxCoupon.TabIndex = 21;
    // 
    // labelCoupon
    // 
    this.labelCoupon.Location = new System.Drawing.Point(8, 248);
    this.labelCoupon.Name = "labelCoupon";
    this.labelCoupon.Size = new System.Drawing.Size(100, 16);
    this.labelCoupon.TabIndex = 20;
    this.labelCoupon.Text = "Coupon";
    // 
    // labelCredentials
    // 
    this.labelCredentials.Location = new System.Drawing.Point(8, 272);
    this.labelCredentials.Name = "labelCredentials";
    this.labelCredentials.Size = new System.Drawing.Size(104, 16);
    this.labelCredentials.TabIndex = 22;
    this.labelCredentials.Text = "Credentials";
    // 
    // comboBoxCredentials
    // 
    this.comboBoxCredentials.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
    this.comboBoxCredentials.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.comboBoxCredentials.Location = new System.Drawing.Point(100, 272);
    this.comboBoxCredentials.Name = "comboBoxCredentials";
    this.comboBoxCredentials.Size = new System.Drawing.Size(184, 21);
    this.comboBoxCredentials.TabIndex = 23;
    // 
    // labelTerms
    // 
    this.labelTerms.Location = new System.Drawing.Point(8, 296);
    this.labelTerms.Name = "labelTerms";
    this.labelTerms.Size = new System.Drawing.Size(104, 16);
    this.labelTerms.TabIndex = 24;
    this.labelTerms.Text = "Terms + Conditions";
    // 
    // comboBoxTerms
    // 
    this.comboBoxTerms.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
    this.comboBoxTerms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.comboBoxTerms.Location = new System.Drawing.Point(100, 296);
    this.comboBoxTerms.Name = "comboBoxTerms";
    this.comboBoxTerms.Size = new System.Drawing.Size(184, 21);
    this.comboBoxTerms.TabIndex = 25;
    // 
    // comboBoxPost
    // 
    this.comboBoxPost.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
    this.comboBoxPost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.comboBoxPost.Location = new System.Drawing.Point(100, 320);
    this.comboBoxPost.Name = "comboBoxPost";
    this.comboBoxPost.Size = new System.Drawing.Size(184, 21);
    this.comboBoxPost.TabIndex = 27;
    // 
    // labelPost
    // 
    this.labelPost.Location = new System.Drawing.Point(8, 320);
    this.labelPost.Name = "labelPost";
    this.labelPost.Size = new System.Drawing.Size(100, 16);
    this.labelPost.TabIndex = 26;
    this.labelPost.Text = "Post";
    // 
    // labelFinish
    // 
    this.labelFinish.Location = new System.Drawing.Point(8, 344);
    this.labelFinish.Name = "labelFinish";
    this.labelFinish.Size = new System.Drawing.Size(100, 16);
    this.labelFinish.TabIndex = 28;
    this.labelFinish.Text = "Finish";
    // 
    // comboBoxFinish
    // 
    this.comboBoxFinish.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
    this.comboBoxFinish.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
    this.comboBoxFinish.Location = new System.Drawing.Point(100, 344);
    this.comboBoxFinish.Name = "comboBoxFinish";
    this.comboBoxFinish.Size = new System.Drawing.Size(184, 21);
    this.comboBoxFinish.TabIndex = 29;
    // 
    // textBoxTitle
    // 
    this.textBoxTitle.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
    this.textBoxTitle.Location = new System.Drawing.Point(100, 8);
    this.textBoxTitle.Name = "textBoxTitle";
    this.textBoxTitle.Size = new System.Drawing.Size(180, 20);
    this.textBoxTitle.TabIndex = 1;
    this.textBoxTitle.Text = "";
    this.textBoxTitle.TextChanged += new System.EventHandler(this.textBoxTitle_TextChanged);
    // 
    // labelTitle
    // 
    this.labelTitle.Location = new System.Drawing.Point(8, 8);
    this.labelTitle.Name = "labelTitle";
    this.labelTitle.TabIndex = 0;
    this.labelTitle.Text = "Title";
    // 
    // labelDescription
    // 
    this.labelDescription.Location = new System.Drawing.Point(8, 56);
    this.labelDescription.Name = "labelDescription";
    this.labelDescription.TabIndex = 4;
    this.labelDescription.Text = "Description";
    // 
    // labelFullDescription
    // 
    this.labelFullDescription.Location = new System.Drawing.Point(8, 80);
    this.labelFullDescription.Name = "labelFullDescription";
    this.labelFullDescription.TabIndex = 6;
    this.labelFullDescription.Text = "Full Description";
    // 
    // LabelCategory
    // 
    this.LabelCategory.Location = new System.Drawing.Point(8, 32);
    this.LabelCategory.Name = "LabelCategory";
    this.LabelCategory.TabIndex = 2;
    this.LabelCategory.Text = "Category";
    // 
    // textBoxDescription
    // 
    this.textBoxDescription.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
    this.textBoxDescription.Location = new System.Drawing.Point(100, 56);
    this.textBoxDescription.Name = "textBoxDescription";
    this.textBoxDescription.Size = new System.Drawing.Size(180, 20);
    this.textBoxDescription.TabIndex = 5;
    this.textBoxDescription.Text = "";
    this.textBoxDescription.TextChanged += new System.EventHandler(this.textBoxDescription_TextChanged);
    // 
    // textBoxFullDescription
    // 
    this.textBoxFullDescription.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
    this.textBoxFullDescription.Location = new System.Drawing.Point(100, 80);
    this.textBoxFullDescription.Name = "textBoxFullDescription";
    this.textBoxFullDescription.Size = new System.Drawing.Size(156, 20);
    this.textBoxFullDescription.TabIndex = 7;
    this.textBoxFullDescription.Text = "";
    this.textBoxFullDescription.TextChanged += new System.EventHandler(this.textBoxFullDescription_TextChanged);
    // 
    // textBoxCategory
    // 
    this.textBoxCategory.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
    this.textBoxCategory.Location = new System.Drawing.Point(100, 32);
    this.textBoxCategory.Name = "textBoxCategory";
    this.textBoxCategory.Size = new System.Drawing.Size(180, 20);
    this.textBoxCategory.TabIndex = 3;
    this.textBoxCategory.Text = "";
    this.textBoxCategory.TextChanged += new System.EventHandler(this.textBoxCategory_TextChanged);
    // 
    // buttonBrowseForMHTML
    // 
    this.buttonBrowseForMHTML.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
    this.buttonBrowseForMHTML.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.buttonBrowseForMHTML.Location = new System.Drawing.Point(260, 80);
    this.buttonBrowseForMHTML.Name = "buttonBrowseForMHTML";
    this.buttonBrowseForMHTML.Size = new System.Drawing.Size(24, 24);
    this.buttonBrowseForMHTML.TabIndex = 30;
    this.buttonBrowseForMHTML.Text = "...";
    this.buttonBrowseForMHTML.Click += new System.EventHandler(this.buttonBrowseForMHTML_Click);
    // 
    // FormWizardPlan
    // 
    this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
    this.AutoScroll = true;
    this.ClientSize = new System.Drawing.Size(296, 592);
    this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                 this.buttonBrowseForMHTML,
                                                                 this.textBoxCategory,
                                                                 this.textBoxFullDescription,
                                                                 this.textBoxDescription,
                                                                 this.textBoxTitle,
                                                                 this.LabelCategory,
                                                                 this.labelFullDescription,
                                                                 this.labelDescription,
                                                                 this.labelTitle,
                                                                 this.comboBoxPromo,
                                                                 this.comboBoxPersonal,
                                                                 this.comboBoxContact,
                                                                 this.comboBoxPrivacy,
                                                                 this.comboBoxBilling,
                                                                 this.comboBoxCreditCard,
                                                                 this.comboBoxCoupon,
                                                                 this.comboBoxCredentials,
                                                                 this.comboBoxTerms,
                                                                 this.comboBoxPost,
                                                                 this.comboBoxFinish,
                                                                 this.labelPromo,
                                                                 this.labelPersonal,
                                                                 this.labelContact,
                                                                 this.labelPrivacy,
                                                                 this.labelBilling,
                                                                 this.labelCreditCard,
                                                                 this.labelCoupon,
                                                                 this.labelCredentials,
                                                                 this.labelTerms,
                                                                 this.labelPost,
                                                                 this.labelFinish});
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
    this.Name = "FormWizardPlan";
    this.Text = "FormWizardPlan";
    this.ResumeLayout(false);

   }
  #endregion





  #region Initialize helpers

   /// <summary>
   /// Turns the placeholder entry of the terms, post and finish lists into an empty string and
   /// returns any other text unchanged, so the plan never stores the localized placeholder. Picking
   /// the placeholder stores ""; picking a panel name stores that name.
   /// </summary>
   private string CheckWizardNRequiredBySchema(string selected)
    {
	 if (selected == SR.WizardNRequiredBySchema)
	  {
	   return "";
	  }
	 return selected;
	}

  #endregion






  #region ComboBox SelectionChanged fields

   /// <summary>
   /// Each selection handler first sets the workspace-wide modified flag, read through the type
   /// itself, then copies the list's displayed text into the matching plan field. The blank entry
   /// at index 0 is stored as an empty string.
   /// </summary>
   private void comboBoxPromo_SelectedIndexChanged(object sender, System.EventArgs e)
    {
     Workspace.modified = true;
     this.planBeingEdited.selectedPromo = comboBoxPromo.Text;
    }

   private void comboBoxPersonal_SelectedIndexChanged(object sender, System.EventArgs e)
    {
     Workspace.modified = true;
     this.planBeingEdited.selectedPersonal = comboBoxPersonal.Text;
    }

   private void comboBoxContact_SelectedIndexChanged(object sender, System.EventArgs e)
    {
     Workspace.modified = true;
     this.planBeingEdited.selectedContact = comboBoxContact.Text;
    }

   private void comboBoxPrivacy_SelectedIndexChanged(object sender, System.EventArgs e)
    {
     Workspace.modified = true;
     this.planBeingEdited.selectedPrivacy = comboBoxPrivacy.Text;
    }

   private void comboBoxBilling_SelectedIndexChanged(object sender, System.EventArgs e)
    {
     Workspace.modified = true;
     this.planBeingEdited.selectedBilling = comboBoxBilling.Text;
    }

   private void comboBoxCreditCard_SelectedIndexChanged(object sender, System.EventArgs e)
    {
     Workspace.modified = true;
     this.planBeingEdited.selectedCreditCard = comboBoxCreditCard.Text;
    }

   private void comboBoxCoupon_SelectedIndexChanged(object sender, System.EventArgs e)
    {
     Workspace.modified = true;
     this.planBeingEdited.selectedCoupon = comboBoxCoupon.Text;
    }

   private void comboBoxCredentials_SelectedIndexChanged(object sender, System.EventArgs e)
    {
     Workspace.modified = true;
     this.planBeingEdited.selectedCredentials = comboBoxCredentials.Text;
    }

   /// <summary>
   /// Unlike the eight handlers above, the terms, post and finish handlers pass the text through
   /// CheckWizardNRequiredBySchema. Init's fallback to index 0 and this mapping together let an
   /// empty stored value load and save as the placeholder.
   /// </summary>
   private void comboBoxTerms_SelectedIndexChanged(object sender, System.EventArgs e)
    {
     Workspace.modified = true;
     this.planBeingEdited.selectedTerms = CheckWizardNRequiredBySchema(comboBoxTerms.Text);
    }

   private void comboBoxPost_SelectedIndexChanged(object sender, System.EventArgs e)
    {
     Workspace.modified = true;
     this.planBeingEdited.selectedPost = CheckWizardNRequiredBySchema(comboBoxPost.Text);
    }

   private void comboBoxFinish_SelectedIndexChanged(object sender, System.EventArgs e)
    {
     Workspace.modified = true;
     this.planBeingEdited.selectedFinish = CheckWizardNRequiredBySchema(comboBoxFinish.Text);
    }

  #endregion





  #region TextBox TextChanged fields

   /// <summary>
   /// Fires on every keystroke, so the plan field always mirrors the box, and the flag is set even
   /// if the text is typed back to its original value.
   /// </summary>
   private void textBoxTitle_TextChanged(object sender, System.EventArgs e)
    {
     Workspace.modified = true;
     this.planBeingEdited.title = textBoxTitle.Text;
    }

   private void textBoxCategory_TextChanged(object sender, System.EventArgs e)
    {
     Workspace.modified = true;
     this.planBeingEdited.category = textBoxCategory.Text;
    }

   private void textBoxDescription_TextChanged(object sender, System.EventArgs e)
    {
     Workspace.modified = true;
     this.planBeingEdited.description = textBoxDescription.Text;
    }

   /// <summary>
   /// Also raised when buttonBrowseForMHTML_Click puts a chosen file path in the box, so a browsed
   /// path is stored the same way as typed text.
   /// </summary>
   private void textBoxFullDescription_TextChanged(object sender, System.EventArgs e)
    {
     Workspace.modified = true;
     this.planBeingEdited.fullDescription = textBoxFullDescription.Text;
    }

   /// <summary>
   /// Setting the text box raises textBoxFullDescription_TextChanged, which stores the chosen path
   /// in fullDescription and marks the workspace modified. If the dialog is cancelled, nothing changes.
   /// </summary>
   private void buttonBrowseForMHTML_Click(object sender, System.EventArgs e)
    {
     if (openFileDialog.ShowDialog() == DialogResult.OK)
      this.textBoxFullDescription.Text = openFileDialog.FileName;
    }

  #endregion





  #region Focus management fields

   // provide a status text for given element
   private void comboBoxPromo_GotFocus(object sender, System.EventArgs e)
    {
     // Attached only by Init, which also sets the workspace it reads. It replaces the status bar
     // text with a hint built from the list's localized name. No handler in this form clears the
     // status text when focus leaves.
     workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipPanel(SR.FriendlyPromo);
    }

   private void comboBoxPersonal_GotFocus(object sender, System.EventArgs e)
    {
     workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipPanel(SR.FriendlyPersonal);
    }

   private void comboBoxContact_GotFocus(object sender, System.EventArgs e)
    {
     workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipPanel(SR.FriendlyContact);
    }

   private void comboBoxPrivacy_GotFocus(object sender, System.EventArgs e)
    {
     workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipPanel(SR.FriendlyPrivacy);
    }

   private void comboBoxBilling_GotFocus(object sender, System.EventArgs e)
    {
     workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipPanel(SR.FriendlyBilling);
    }

   private void comboBoxCreditCard_GotFocus(object sender, System.EventArgs e)
    {
     workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipPanel(SR.FriendlyCreditCard);
    }

   private void comboBoxCoupon_GotFocus(object sender, System.EventArgs e)
    {
     workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipPanel(SR.FriendlyCoupon);
    }

   private void comboBoxCredentials_GotFocus(object sender, System.EventArgs e)
    {
     workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipPanel(SR.FriendlyCredentials);
    }

   private void comboBoxTerms_GotFocus(object sender, System.EventArgs e)
    {
     // The terms hint names the list and not its placeholder entry, whatever is selected.
     workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipPanel(SR.FriendlyTerms);
    }

   private void comboBoxPost_GotFocus(object sender, System.EventArgs e)
    {
     workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipPanel(SR.FriendlyPost);
    }

   private void comboBoxFinish_GotFocus(object sender, System.EventArgs e)
    {
     // Last of the eleven focus handlers, all built the same way; adding a new list means adding a
     // matching handler here, plus its detach and attach in Init.
     workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipPanel(SR.FriendlyFinish);
    }

  #endregion

  }
}
