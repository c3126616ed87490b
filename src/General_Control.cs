/*
 * Edits the title, subtitle and body of a WizardSubPanel through three text boxes in one group
 * box. Init stores the workspace and panel, fills the boxes, and only then attaches the
 * TextChanged handlers. Each of those handlers copies its box's text into the panel and sets the
 * static Workspace.modified flag. The GotFocus handlers are attached once in the constructor and
 * show help for the focused box in the main form's status bar, reaching it through the workspace
 * stored by Init, so Init must run before any box can get focus.
 */
namespace WispBuilder
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms; 

    public class General_Control : UserControl
    {
        /// <summary>
        /// Set by Init and read only by the GotFocus handlers, to reach the main form's status bar.
        /// </summary>
        private Workspace workspaceBeingEdited;
        private WizardSubPanel panelBeingEdited;
        private GroupBox groupBoxGeneral;
        private TextBox textBoxBody;
        private Label labelBody;
        private TextBox textBoxSubtitle;
        private Label labelSubtitle;
        private Label labelTitle;
        private TextBox textBoxTitle;
        private ToolTip toolTip;

        private System.ComponentModel.IContainer components;

        public General_Control()
        {
            // The designer's literal texts are replaced right after this: the captions below come
            // from SR, and the box contents come from Init.
            InitializeComponent();

            labelBody.Text     = SR.Body;
            labelSubtitle.Text = SR.Subtitle;
            labelTitle.Text    = SR.Title;
            groupBoxGeneral.Text = SR.General;

            textBoxTitle.GotFocus += new EventHandler(textBoxTitle_GotFocus);
            textBoxSubtitle.GotFocus += new EventHandler(textBoxSubtitle_GotFocus);
            textBoxBody.GotFocus += new EventHandler(textBoxBody_GotFocus);
        }

        public void Init(Workspace workspaceToEdit, WizardSubPanel panelToEdit)
        {
            this.workspaceBeingEdited = workspaceToEdit;
            this.panelBeingEdited = panelToEdit;

            // Disable event calling while initializing the UI state.
            textBoxTitle.TextChanged -= new EventHandler(textBoxTitle_TextChanged);
            textBoxSubtitle.TextChanged -= new EventHandler(textBoxSubtitle_TextChanged); 
            textBoxBody.TextChanged -= new EventHandler(textBoxBody_TextChanged);

            textBoxTitle.Text = panelBeingEdited.title;
            textBoxSubtitle.Text = panelBeingEdited.subtitle;
            textBoxBody.Text = panelBeingEdited.body;
            
            // When the panel has no body, the body box and its label are hidden together; the body
            // text is still loaded above.
            textBoxBody.Visible = panelBeingEdited.bodyExists;
            labelBody.Visible = panelBeingEdited.bodyExists;
            
            // Removing a handler that was never attached does nothing, so the first Init works,
            // and removing before re-adding keeps each handler attached once across repeated Init
            // calls.
            textBoxTitle.TextChanged += new EventHandler(textBoxTitle_TextChanged);
            textBoxSubtitle.TextChanged += new EventHandler(textBoxSubtitle_TextChanged);
            textBoxBody.TextChanged += new EventHandler(textBoxBody_TextChanged);

            Show();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            groupBoxGeneral = new System.Windows.Forms.GroupBox();
            textBoxBody = new System.Windows.Forms.TextBox();
            textBoxSubtitle = new System.Windows.Forms.TextBox();
            textBoxTitle = new System.Windows.Forms.TextBox();
            labelBody = new System.Windows.Forms.Label();
            labelSubtitle = new System.Windows.Forms.Label();
            labelTitle = new System.Windows.Forms.Label();
            toolTip = new System.Windows.Forms.ToolTip(components);
            groupBoxGeneral.SuspendLayout();
            SuspendLayout();
             
            // 
            // groupBoxGeneral
            // 
            groupBoxGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)); 
            groupBoxGeneral.Controls.Add(textBoxBody);
            groupBoxGeneral.Controls.Add(textBoxSubtitle);
            groupBoxGeneral.Controls.Add(textBoxTitle);
            groupBoxGeneral.Controls.Add(labelBody);
            groupBoxGeneral.Controls.Add(labelSubtitle);
            groupBoxGeneral.Controls.Add(labelTitle);
            groupBoxGeneral.Location = new System.Drawing.Point(0, 0);
            groupBoxGeneral.Name = "groupBoxGeneral";
            groupBoxGeneral.Size = new System.Drawing.Size(352, 160);
            groupBoxGeneral.TabIndex = 1;
            groupBoxGeneral.TabStop = false;
            groupBoxGeneral.Text = "General"; 
            
            // 
            // textBoxBody
            // 
            textBoxBody.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            textBoxBody.Location = new System.Drawing.Point(72, 88);
            textBoxBody.Multiline = true;
            textBoxBody.Name = "textBoxBody";
            textBoxBody.Size = new System.Drawing.Size(264, 64);
            textBoxBody.TabIndex = 5;
            textBoxBody.Text = "Body";
            
            // 
            // textBoxSubtitle
            // 
            textBoxSubtitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            textBoxSubtitle.Location = new System.Drawing.Point(72, 56);
            textBoxSubtitle.Name = "textBoxSubtitle";
            textBoxSubtitle.Size = new System.Drawing.Size(264, 20);
            textBoxSubtitle.TabIndex = 3;
            textBoxSubtitle.Text = "Subtitle";
            
            // 
            // textBoxTitle
            // 
            textBoxTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            textBoxTitle.Location = new System.Drawing.Point(72, 24);
            textBoxTitle.Name = "textBoxTitle";
            textBoxTitle.Size = new System.Drawing.Size(264, 20);
            textBoxTitle.TabIndex = 0;
            textBoxTitle.Text = "Title";
            
            // 
            // labelBody
            // 
            labelBody.Location = new System.Drawing.Point(16, 88);
            labelBody.Name = "labelBody";
            labelBody.TabIndex = 4;
            labelBody.Text = "Body";
            
            // 
            // labelSubtitle
            // 
            labelSubtitle.Location = new System.Drawing.Point(16, 56);
            labelSubtitle.Name = "labelSubtitle";
            labelSubtitle.TabIndex = 2;
            labelSubtitle.Text = "Subtitle";
            
            // 
            // labelTitle
            // 
            labelTitle.Location = new System.Drawing.Point(16, 24);
            labelTitle.Name = "labelTitle";
            labelTitle.TabIndex = 1;
            labelTitle.Text = "Title";
            
            // 
            // General_Control
            // 
            Controls.Add(groupBoxGeneral);
            Name = "General_Control";
            Size = new System.Drawing.Size(352, 160);
            groupBoxGeneral.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion

        private void textBoxTitle_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke marks the workspace modified and writes the whole text into the
            // panel; there is no separate apply step.
            Workspace.modified = true; 
            panelBeingEdited.title = textBoxTitle.Text;
        }
        private void textBoxSubtitle_TextChanged(object sender, EventArgs e)
        {
            Workspace.modified = true; 
            panelBeingEdited.subtitle = textBoxSubtitle.Text;
        }
        private void textBoxBody_TextChanged(object sender, EventArgs e)
        {
            Workspace.modified = true; 
            panelBeingEdited.body = textBoxBody.Text;
        }
        private void textBoxTitle_GotFocus(object sender, EventArgs e)
        {
            workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipGeneralTitle;
        }

        private void textBoxSubtitle_GotFocus(object sender, EventArgs e)
        {
            workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipGeneralSubtitle;
        }

        private void textBoxBody_GotFocus(object sender, EventArgs e)
        {
            workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipGeneralBody;
        }
    }
}
