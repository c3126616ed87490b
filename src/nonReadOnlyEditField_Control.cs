/*
 * Edits one nonReadOnlyEditField_t: its content, hint, error text, maximum length, and its
 * required and displayed flags, with the field's name as the group box caption. Init loads every
 * input from the field and then attaches the change handlers, each of which writes its input back
 * into the field and sets the static Workspace.modified flag. Typing content longer than a nonzero
 * maximum length raises that length. Unchecking Displayed disables every other input through
 * DisplayedUpdate. The GotFocus handlers show help for each input in the main form's status bar,
 * using the workspace stored by Init.
 */
namespace WispBuilder
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms; 

    public class nonReadOnlyEditField_Control : UserControl
    {
        private Workspace workspaceBeingEdited;
        /// <summary>
        /// The field every change handler writes into; each Init call replaces it, so later edits
        /// go to the newly loaded field.
        /// </summary>
        private nonReadOnlyEditField_t editField;

        private GroupBox groupBox;
        private Label labelValue;
        private TextBox textBoxValue;
        private CheckBox checkBoxRequired;
        private Label labelMaxLen;
        private Label labelHint;
        private Label labelError;
        private TextBox textBoxError;
        private TextBox textBoxHint;
        private CheckBox checkBoxDisplayed;
        private ToolTip toolTip;
        private NumericUpDown numBoxMaxLen;

        private System.ComponentModel.IContainer components;

        public nonReadOnlyEditField_Control()
        {
            InitializeComponent();

            labelValue.Text    = SR.Value;
            labelError.Text    = SR.Error;
            labelHint.Text     = SR.Hint;
            labelMaxLen.Text   = SR.MaximumLength;
            checkBoxRequired.Text = SR.Required;

            // These handlers read workspaceBeingEdited only when they run, so they are attached
            // once here rather than in Init, but no input may get focus before Init has run.
            textBoxValue.GotFocus += new EventHandler(textBoxValue_GotFocus);
            textBoxHint.GotFocus += new EventHandler(textBoxHint_GotFocus);
            textBoxError.GotFocus += new EventHandler(textBoxError_GotFocus);
            checkBoxDisplayed.GotFocus += new EventHandler(checkBoxDisplayed_GotFocus);
            checkBoxRequired.GotFocus += new EventHandler(checkBoxRequired_GotFocus);
            numBoxMaxLen.GotFocus += new EventHandler(numBoxMaxLen_GotFocus);

        }

        /// <summary>
        /// Fills the inputs first and subscribes the change handlers afterwards, so loading values
        /// does not set Workspace.modified or write back into the field. The handlers of an
        /// earlier call are removed first, so each stays attached once.
        /// </summary>
        public void Init(Workspace workspaceToEdit, nonReadOnlyEditField_t editField)
        {
            this.workspaceBeingEdited = workspaceToEdit;
            this.editField = editField;

            textBoxValue.TextChanged -= new EventHandler(textBoxValue_TextChanged);
            textBoxHint.TextChanged -= new EventHandler(textBoxHint_TextChanged);
            textBoxError.TextChanged -= new EventHandler(textBoxError_TextChanged);
            checkBoxDisplayed.CheckedChanged -= new EventHandler(checkBoxDisplayed_CheckedChanged);
            checkBoxRequired.CheckedChanged -= new EventHandler(checkBoxRequired_CheckedChanged);
            numBoxMaxLen.ValueChanged -= new EventHandler(numBoxMaxLen_ValueChanged);
            numBoxMaxLen.TextChanged -= new EventHandler(numBoxMaxLen_ValueChanged);
            groupBox.Text = this.editField.name;
            textBoxValue.Text = this.editField.content;
            textBoxHint.Text = this.editField.hint;
            textBoxError.Text = this.editField.error;
            // NumericUpDown throws ArgumentOutOfRangeException for a value outside Minimum to
            // Maximum, so editField.maxlen must lie between 0 and 9999 here.
            numBoxMaxLen.Value = this.editField.maxlen;
            checkBoxRequired.Checked = this.editField.required;
            checkBoxDisplayed.Checked = this.editField.displayed;
            // The CheckedChanged handler is detached at this point, so the enabled state is synced
            // from the field by a direct call.
            DisplayedUpdate();

            textBoxValue.TextChanged += new EventHandler(textBoxValue_TextChanged);
            textBoxHint.TextChanged += new EventHandler(textBoxHint_TextChanged);
            textBoxError.TextChanged += new EventHandler(textBoxError_TextChanged);

            checkBoxDisplayed.CheckedChanged += new EventHandler(checkBoxDisplayed_CheckedChanged);
            checkBoxRequired.CheckedChanged += new EventHandler(checkBoxRequired_CheckedChanged);

            numBoxMaxLen.ValueChanged += new EventHandler(numBoxMaxLen_ValueChanged);
            // TextChanged is routed to the same handler as ValueChanged, so a number typed into
            // the box updates maxlen before the box commits it.
            numBoxMaxLen.TextChanged += new EventHandler(numBoxMaxLen_ValueChanged);
            
        }

        /// <summary>
        /// Enables or disables every input except the Displayed check box, together with their
        /// labels. The state is read from editField.displayed rather than from the check box, so
        /// the field must be updated first. Displayed itself stays enabled so the field can be
        /// turned back on.
        /// </summary>
        private void DisplayedUpdate()
        {
            textBoxValue.Enabled = editField.displayed;
            textBoxHint.Enabled = editField.displayed;
            textBoxError.Enabled = editField.displayed;
            numBoxMaxLen.Enabled = editField.displayed;
            checkBoxRequired.Enabled = editField.displayed;


            
            labelMaxLen.Enabled = editField.displayed;
            labelValue.Enabled = editField.displayed;
            labelHint.Enabled = editField.displayed;
            labelError.Enabled = editField.displayed;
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
        /// <summary>
        /// In this designer layout, the constructor replaces the label captions and the Required
        /// caption, while the Displayed caption keeps its literal text.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            groupBox = new System.Windows.Forms.GroupBox();
            numBoxMaxLen = new System.Windows.Forms.NumericUpDown();
            checkBoxDisplayed = new System.Windows.Forms.CheckBox();
            textBoxError = new System.Windows.Forms.TextBox();
            textBoxHint = new System.Windows.Forms.TextBox();
            labelError = new System.Windows.Forms.Label();
            labelHint = new System.Windows.Forms.Label();
            labelMaxLen = new System.Windows.Forms.Label();
            checkBoxRequired = new System.Windows.Forms.CheckBox();
            textBoxValue = new System.Windows.Forms.TextBox();
            labelValue = new System.Windows.Forms.Label();
            toolTip = new System.Windows.Forms.ToolTip(components);
            groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (numBoxMaxLen)).BeginInit(); 
            SuspendLayout();
             
            // 
            // groupBox
            //                         
            groupBox.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)); 
            groupBox.Controls.Add(numBoxMaxLen); 
            groupBox.Controls.Add(checkBoxDisplayed);
            groupBox.Controls.Add(textBoxError);
            groupBox.Controls.Add(textBoxHint);
            groupBox.Controls.Add(labelError);
            groupBox.Controls.Add(labelHint);
            groupBox.Controls.Add(labelMaxLen);
            groupBox.Controls.Add(checkBoxRequired);
            groupBox.Controls.Add(textBoxValue);
            groupBox.Controls.Add(labelValue);
            groupBox.Location = new System.Drawing.Point(0, 0);
            groupBox.Name = "groupBox";
            groupBox.Size = new System.Drawing.Size(536, 160);
            groupBox.TabIndex = 0;
            groupBox.TabStop = false;
            groupBox.Text = "Edit Field";
            
            //
            // numBoxMaxLen
            // 
            numBoxMaxLen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right))); 
            numBoxMaxLen.Location = new System.Drawing.Point(472, 124);
            numBoxMaxLen.Maximum = new decimal(new int[] {
                                                              9999,
                                                              0,
                                                              0,
                                                              0});
            numBoxMaxLen.Name = "numBoxMaxLen";
            numBoxMaxLen.Size = new System.Drawing.Size(48, 20);
            numBoxMaxLen.TabIndex = 9;

            // 
            // checkBoxDisplayed
            // 
            checkBoxDisplayed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            checkBoxDisplayed.FlatStyle = System.Windows.Forms.FlatStyle.System;
            checkBoxDisplayed.Location = new System.Drawing.Point(16, 124);
            checkBoxDisplayed.Name = "checkBoxDisplayed";
            checkBoxDisplayed.Size = new System.Drawing.Size(80, 24);
            checkBoxDisplayed.TabIndex = 6;
            checkBoxDisplayed.Text = "Displayed"; 
            
            // 
            // textBoxError
            // 
            textBoxError.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right))); 
            textBoxError.Location = new System.Drawing.Point(72, 88);
            textBoxError.Name = "textBoxError";
            textBoxError.Size = new System.Drawing.Size(448, 20);
            textBoxError.TabIndex = 5;
            textBoxError.Text = "";
            
            // 
            // textBoxHint
            // 
            textBoxHint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            textBoxHint.Location = new System.Drawing.Point(72, 60);
            textBoxHint.Name = "textBoxHint";
            textBoxHint.Size = new System.Drawing.Size(448, 20);
            textBoxHint.TabIndex = 3;
            textBoxHint.Text = "";
            
            // 
            // labelError
            // 
            labelError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))); 
            labelError.Location = new System.Drawing.Point(16, 92);
            labelError.Name = "labelError";
            labelError.TabIndex = 4;
            labelError.Text = "Error";
            
            // 
            // labelHint
            // 
            labelHint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            labelHint.Location = new System.Drawing.Point(16, 64);
            labelHint.Name = "labelHint";
            labelHint.TabIndex = 2;
            labelHint.Text = "Hint";
            
            // 
            // labelMaxLen
            // 
            labelMaxLen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            labelMaxLen.Location = new System.Drawing.Point(384, 128);
            labelMaxLen.Name = "labelMaxLen";
            labelMaxLen.TabIndex = 8;
            labelMaxLen.Text = "Mamimum Length";
            
            // 
            // checkBoxRequired
            // 
            checkBoxRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            checkBoxRequired.FlatStyle = System.Windows.Forms.FlatStyle.System;
            checkBoxRequired.Location = new System.Drawing.Point(216, 124);
            checkBoxRequired.Name = "checkBoxRequired";
            checkBoxRequired.Size = new System.Drawing.Size(72, 24);
            checkBoxRequired.TabIndex = 7;
            checkBoxRequired.Text = "Required";
            
            // 
            // textBoxValue
            // 
            textBoxValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right))));
            textBoxValue.Location = new System.Drawing.Point(72, 24);
            textBoxValue.Name = "textBoxValue";
            textBoxValue.Size = new System.Drawing.Size(448, 20);
            textBoxValue.TabIndex = 1;
            textBoxValue.Text = "";
            
            // 
            // labelValue
            // 
            labelValue.Location = new System.Drawing.Point(16, 28);
            labelValue.Name = "labelValue";
            labelValue.TabIndex = 0;
            labelValue.Text = "Value";
            
            // 
            // nonReadOnlyEditField_Control
            // 
            Controls.Add(groupBox);
            Name = "nonReadOnlyEditField_Control";
            Size = new System.Drawing.Size(536, 160);
            groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(numBoxMaxLen)).EndInit();
            ResumeLayout(false);
        }
        #endregion

        // Event Handlers - Modify the content (Value) of editField
        private void textBoxValue_TextChanged(object sender, EventArgs e)
        {
            Workspace.modified = true; 
            editField.content = textBoxValue.Text;

            // A maxlen of 0 skips this check, so content of any length is accepted. With maxlen 5,
            // typing a sixth character gives length 6, so both maxlen and the box become 6.
            if ((editField.maxlen != 0) && (textBoxValue.Text.Length > editField.maxlen))
            {
                // Setting numBoxMaxLen.Value also fires numBoxMaxLen_ValueChanged, which writes
                // the same length back. The limit grows no further than the box's maximum of 9999.
                editField.maxlen = Math.Min(textBoxValue.Text.Length, (int)numBoxMaxLen.Maximum);
                numBoxMaxLen.Value = editField.maxlen;
            }
        }

        // Event Handlers - Modify Hint for editField
        private void textBoxHint_TextChanged(object sender, EventArgs e)
        {
            Workspace.modified = true;
            editField.hint = textBoxHint.Text;
        }

        // Event Handlers - Modify Error for editField
        private void textBoxError_TextChanged(object sender, EventArgs e)
        {
            Workspace.modified = true;
            editField.error = textBoxError.Text;
        }

        // Event Handlers - Modify maxlen for editField
        private void numBoxMaxLen_ValueChanged(object sender, EventArgs e)
        {
            // The flag is set even when the text below does not parse and maxlen keeps its old
            // value.
            Workspace.modified = true;
            // The text is read rather than Value, which would commit a half-typed number and put
            // the old one back in a cleared box. A number outside the box's range waits until the
            // box commits it within that range.
            int typed;
            // For example, the text 120 stores 120, while an empty box or 12a fails TryParse and
            // leaves maxlen unchanged.
            if (int.TryParse(numBoxMaxLen.Text, out typed) && (typed >= numBoxMaxLen.Minimum) && (typed <= numBoxMaxLen.Maximum))
                editField.maxlen = typed;
        }

        // Event Handlers - Modify required for editField
        private void checkBoxRequired_CheckedChanged(object sender, EventArgs e)
        {
            Workspace.modified = true;
            editField.required = checkBoxRequired.Checked;
        }

        // Event Handlers - Modify displayed for editField
        private void checkBoxDisplayed_CheckedChanged(object sender, EventArgs e)
        {
            Workspace.modified = true;
            // DisplayedUpdate reads the field, so assigning after the call would leave the inputs
            // one step behind the check box.
            editField.displayed = checkBoxDisplayed.Checked;
            DisplayedUpdate();
        }

        //
        // Status Bar Tool Tips
        // 
        private void textBoxValue_GotFocus(object sender, EventArgs e)
        {
            // Each focus handler overwrites the status bar text with help for its own input, so
            // the bar shows help for whichever input was focused last.
            workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipEditFieldValue;
        }
        private void textBoxHint_GotFocus(object sender, EventArgs e)
        {
            workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipEditFieldHint;
        }
        private void textBoxError_GotFocus(object sender, EventArgs e)
        {
            workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipEditFieldError;
        }
        private void checkBoxDisplayed_GotFocus(object sender, EventArgs e)
        {
            // This one can still fire while Displayed is unchecked, since DisplayedUpdate leaves
            // checkBoxDisplayed enabled.
            workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipEditFieldDisplayed;
        }
        private void checkBoxRequired_GotFocus(object sender, EventArgs e)
        {
            workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipEditFieldRequired;
        }
        private void checkBoxReadOnly_GotFocus(object sender, EventArgs e)
        {
            workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipEditFieldReadOnly;
        }

        private void numBoxMaxLen_GotFocus(object sender, EventArgs e)
        {
            workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipEditFieldMaximumLength;
        }
    }

}
