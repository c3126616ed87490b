/*
 * Edits one editField_t of a Workspace in a WinForms user control. Init copies the field's name,
 * value, hint, error text, maximum length and three flags into the controls, then attaches the
 * change handlers. Each change handler writes its control's value into the held editField and sets
 * the static Workspace.modified flag. The focus handlers put a help string from SR on the main
 * form's status bar. DisplayedUpdate greys out every other input while the field is not displayed.
 */
using System;
using System.Windows.Forms;

namespace WispBuilder {
    public class editField_Control : UserControl {
        /// <summary>
        /// Set by Init; the focus handlers read it only to reach the main form's status bar.
        /// </summary>
        Workspace workspaceBeingEdited;
        /// <summary>
        /// The field under edit, set by Init; every change handler writes into it.
        /// </summary>
        editField_t editField;
        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.Label labelValue;
        private System.Windows.Forms.TextBox textBoxValue;
        private System.Windows.Forms.CheckBox checkBoxRequired;
        private System.Windows.Forms.Label labelMaxLen;
        private System.Windows.Forms.Label labelHint;
        private System.Windows.Forms.Label labelError;
        private System.Windows.Forms.TextBox textBoxError;
        private System.Windows.Forms.TextBox textBoxHint;
        private System.Windows.Forms.CheckBox checkBoxReadOnly;
        private System.Windows.Forms.CheckBox checkBoxDisplayed;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.NumericUpDown numBoxMaxLen;
        private System.ComponentModel.IContainer components;

        public editField_Control() {
            InitializeComponent();

            // Localized SR texts replace the designer's captions, so they must be set after
            // InitializeComponent.
            labelValue.Text = SR.Value;
            labelError.Text = SR.Error;
            labelHint.Text = SR.Hint;
            labelMaxLen.Text = SR.MaximumLength;
            checkBoxReadOnly.Text = SR.ReadOnly;
            checkBoxRequired.Text = SR.Required;
            checkBoxDisplayed.Text = SR.Displayed;

            // Focus handlers are attached once here, unlike the change handlers, which Init
            // detaches and attaches again on every call.
            textBoxValue.GotFocus += new System.EventHandler(this.textBoxValue_GotFocus);
            textBoxHint.GotFocus += new System.EventHandler(this.textBoxHint_GotFocus);
            textBoxError.GotFocus += new System.EventHandler(this.textBoxError_GotFocus);
            checkBoxDisplayed.GotFocus += new System.EventHandler(this.checkBoxDisplayed_GotFocus);
            checkBoxRequired.GotFocus += new System.EventHandler(this.checkBoxRequired_GotFocus);
            checkBoxReadOnly.GotFocus += new System.EventHandler(this.checkBoxReadOnly_GotFocus);
            numBoxMaxLen.GotFocus += new System.EventHandler(this.numBoxMaxLen_GotFocus);
        }

        public void Init(Workspace workspaceToEdit, editField_t editField) {
            workspaceBeingEdited = workspaceToEdit;
            this.editField = editField;
            // Removing a handler that was never added does nothing, so the first call to Init
            // detaches safely.
            textBoxValue.TextChanged -= new EventHandler(textBoxValue_TextChanged);
            textBoxHint.TextChanged -= new EventHandler(textBoxHint_TextChanged);
            textBoxError.TextChanged -= new EventHandler(textBoxError_TextChanged);
            checkBoxDisplayed.CheckedChanged -= new EventHandler(checkBoxDisplayed_CheckedChanged);
            checkBoxRequired.CheckedChanged -= new EventHandler(checkBoxRequired_CheckedChanged);
            checkBoxReadOnly.CheckedChanged -= new EventHandler(checkBoxReadOnly_CheckedChanged);
            numBoxMaxLen.ValueChanged -= new EventHandler(numBoxMaxLen_ValueChanged);
            // The numeric box's TextChanged also goes to numBoxMaxLen_ValueChanged, so a typed
            // length is stored before the box commits it.
            numBoxMaxLen.TextChanged -= new EventHandler(numBoxMaxLen_ValueChanged);
            groupBox.Text = this.editField.name;
            textBoxValue.Text = this.editField.content;
            textBoxHint.Text = this.editField.hint;
            textBoxError.Text = this.editField.error;
            // Setting Value throws unless maxlen lies in the box's range of 0 to 9999.
            numBoxMaxLen.Value = this.editField.maxlen;
            checkBoxRequired.Checked = this.editField.required;
            checkBoxReadOnly.Checked = this.editField.readOnly;
            checkBoxDisplayed.Checked = this.editField.displayed;
            // Called directly because the Displayed handler is detached at this point and would
            // not refresh the enabled state.
            DisplayedUpdate();

            // Change handlers are detached above and attached only after the controls are filled,
            // so loading a field does not write it back or mark the project as changed, however
            // often Init runs.
            textBoxValue.TextChanged += new EventHandler(textBoxValue_TextChanged);
            textBoxHint.TextChanged += new EventHandler(textBoxHint_TextChanged);
            textBoxError.TextChanged += new EventHandler(textBoxError_TextChanged);
            checkBoxDisplayed.CheckedChanged += new EventHandler(checkBoxDisplayed_CheckedChanged);
            checkBoxRequired.CheckedChanged += new EventHandler(checkBoxRequired_CheckedChanged);
            checkBoxReadOnly.CheckedChanged += new EventHandler(checkBoxReadOnly_CheckedChanged);
            numBoxMaxLen.ValueChanged += new EventHandler(numBoxMaxLen_ValueChanged);
            numBoxMaxLen.TextChanged += new EventHandler(numBoxMaxLen_ValueChanged);
        }

        /// <summary>
        /// Enables or disables the inputs and their labels to match editField.displayed.
        /// checkBoxDisplayed itself is left enabled, so the user can always turn display back on.
        /// </summary>
        void DisplayedUpdate() {
            textBoxValue.Enabled = editField.displayed;
            textBoxHint.Enabled = editField.displayed;
            textBoxError.Enabled = editField.displayed;
            numBoxMaxLen.Enabled = editField.displayed;
            checkBoxRequired.Enabled = editField.displayed;
            checkBoxReadOnly.Enabled = editField.displayed;
            labelMaxLen.Enabled = editField.displayed;
            labelValue.Enabled = editField.displayed;
            labelHint.Enabled = editField.displayed;
            labelError.Enabled = editField.displayed;
        }

        /// <summary>
        /// components owns the tooltip, which is disposed with it.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The maximum-length box keeps the default minimum of 0 and a maximum of
        /// 9999, and both change handlers for that box depend on this range.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.numBoxMaxLen = new System.Windows.Forms.NumericUpDown();
            this.checkBoxDisplayed = new System.Windows.Forms.CheckBox();
            this.checkBoxReadOnly = new System.Windows.Forms.CheckBox();
            this.textBoxError = new System.Windows.Forms.TextBox();
            this.textBoxHint = new System.Windows.Forms.TextBox();
            this.labelError = new System.Windows.Forms.Label();
            this.labelHint = new System.Windows.Forms.Label();
            this.labelMaxLen = new System.Windows.Forms.Label();
            this.checkBoxRequired = new System.Windows.Forms.CheckBox();
            this.textBoxValue = new System.Windows.Forms.TextBox();
            this.labelValue = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBoxMaxLen)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox.Controls.Add(this.numBoxMaxLen);
            this.groupBox.Controls.Add(this.checkBoxDisplayed);
            this.groupBox.Controls.Add(this.checkBoxReadOnly);
            this.groupBox.Controls.Add(this.textBoxError);
            this.groupBox.Controls.Add(this.textBoxHint);
            this.groupBox.Controls.Add(this.labelError);
            this.groupBox.Controls.Add(this.labelHint);
            this.groupBox.Controls.Add(this.labelMaxLen);
            this.groupBox.Controls.Add(this.checkBoxRequired);
            this.groupBox.Controls.Add(this.textBoxValue);
            this.groupBox.Controls.Add(this.labelValue);
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(536, 160);
            this.groupBox.TabIndex = 0;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "Edit Field";
            // 
            // numBoxMaxLen
            // 
            this.numBoxMaxLen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numBoxMaxLen.Location = new System.Drawing.Point(472, 124);
            this.numBoxMaxLen.Maximum = new decimal(new int[] {
                                                                  9999,
                                                                  0,
                                                                  0,
                                                                  0});
            this.numBoxMaxLen.Name = "numBoxMaxLen";
            this.numBoxMaxLen.Size = new System.Drawing.Size(48, 20);
            this.numBoxMaxLen.TabIndex = 10;
            // 
            // checkBoxDisplayed
            // 
            this.checkBoxDisplayed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxDisplayed.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxDisplayed.Location = new System.Drawing.Point(16, 124);
            this.checkBoxDisplayed.Name = "checkBoxDisplayed";
            this.checkBoxDisplayed.Size = new System.Drawing.Size(80, 24);
            this.checkBoxDisplayed.TabIndex = 6;
            this.checkBoxDisplayed.Text = "Displayed";
            // 
            // checkBoxReadOnly
            // 
            this.checkBoxReadOnly.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxReadOnly.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxReadOnly.Location = new System.Drawing.Point(264, 124);
            this.checkBoxReadOnly.Name = "checkBoxReadOnly";
            this.checkBoxReadOnly.Size = new System.Drawing.Size(80, 24);
            this.checkBoxReadOnly.TabIndex = 8;
            this.checkBoxReadOnly.Text = "Read Only";
            // 
            // textBoxError
            // 
            this.textBoxError.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxError.Location = new System.Drawing.Point(72, 88);
            this.textBoxError.Name = "textBoxError";
            this.textBoxError.Size = new System.Drawing.Size(448, 20);
            this.textBoxError.TabIndex = 5;
            this.textBoxError.Text = "";
            // 
            // textBoxHint
            // 
            this.textBoxHint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxHint.Location = new System.Drawing.Point(72, 56);
            this.textBoxHint.Name = "textBoxHint";
            this.textBoxHint.Size = new System.Drawing.Size(448, 20);
            this.textBoxHint.TabIndex = 3;
            this.textBoxHint.Text = "";
            // 
            // labelError
            // 
            this.labelError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelError.Location = new System.Drawing.Point(16, 92);
            this.labelError.Name = "labelError";
            this.labelError.TabIndex = 4;
            this.labelError.Text = "Error";
            // 
            // labelHint
            // 
            this.labelHint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelHint.Location = new System.Drawing.Point(16, 60);
            this.labelHint.Name = "labelHint";
            this.labelHint.TabIndex = 2;
            this.labelHint.Text = "Hint";
            // 
            // labelMaxLen
            // 
            this.labelMaxLen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelMaxLen.Location = new System.Drawing.Point(380, 128);
            this.labelMaxLen.Name = "labelMaxLen";
            this.labelMaxLen.TabIndex = 9;
            this.labelMaxLen.Text = "Mamimum Length";
            // 
            // checkBoxRequired
            // 
            this.checkBoxRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxRequired.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkBoxRequired.Location = new System.Drawing.Point(144, 124);
            this.checkBoxRequired.Name = "checkBoxRequired";
            this.checkBoxRequired.Size = new System.Drawing.Size(72, 24);
            this.checkBoxRequired.TabIndex = 7;
            this.checkBoxRequired.Text = "Required";
            // 
            // textBoxValue
            // 
            this.textBoxValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxValue.Location = new System.Drawing.Point(72, 24);
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.Size = new System.Drawing.Size(448, 20);
            this.textBoxValue.TabIndex = 1;
            this.textBoxValue.Text = "";
            // 
            // labelValue
            // 
            this.labelValue.Location = new System.Drawing.Point(16, 28);
            this.labelValue.Name = "labelValue";
            this.labelValue.TabIndex = 0;
            this.labelValue.Text = "Value";
            // 
            // editField_Control
            // 
            this.Controls.Add(this.groupBox);
            this.Name = "editField_Control";
            this.Size = new System.Drawing.Size(536, 160);
            this.groupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numBoxMaxLen)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Stores the typed value and raises the length limit when the value outgrows it. A maxlen
        /// of 0 skips the check. For example, with maxlen 5, typing "abcdefg" gives a length of 7,
        /// so maxlen becomes 7 and the box shows 7. Text of 12000 characters sets maxlen to 9999.
        /// </summary>
        void textBoxValue_TextChanged(object sender, EventArgs e) {
            Workspace.modified = true;
            editField.content = textBoxValue.Text;
            if(editField.maxlen != 0 && textBoxValue.Text.Length > editField.maxlen) {
                // The limit grows no further than the box's maximum of 9999.
                editField.maxlen = Math.Min(textBoxValue.Text.Length, (int) numBoxMaxLen.Maximum);
                // Setting the box fires numBoxMaxLen_ValueChanged, which stores the same length
                // again.
                numBoxMaxLen.Value = editField.maxlen;
            }
        }

        /// <summary>
        /// Copies the hint text into the field as it is typed; an empty box stores an empty string.
        /// </summary>
        void textBoxHint_TextChanged(object sender, EventArgs e) {
            Workspace.modified = true;
            editField.hint = textBoxHint.Text;
        }

        /// <summary>
        /// Copies the error text into the field as it is typed, in the same way as the hint.
        /// </summary>
        void textBoxError_TextChanged(object sender, EventArgs e) {
            Workspace.modified = true;
            editField.error = textBoxError.Text;
        }

        /// <summary>
        /// Marks the workspace modified even when the typed text is not stored.
        /// </summary>
        void numBoxMaxLen_ValueChanged(object sender, EventArgs e) {
            Workspace.modified = true;
            // The text is read rather than Value, which would commit a half-typed number and put
            // the old one back in a cleared box. A number outside the box's range of 0 to 9999
            // waits until the box commits it within that range.
            int typed;
            // For example, typing "12" stores 12. Clearing the box gives "", which fails to parse,
            // so maxlen keeps its last value. "-3" parses but falls below the minimum and is not
            // stored.
            if(int.TryParse(numBoxMaxLen.Text, out typed) && typed >= numBoxMaxLen.Minimum && typed <= numBoxMaxLen.Maximum)
                editField.maxlen = typed;
        }

        /// <summary>
        /// Stores the Required flag as soon as the box is ticked or cleared.
        /// </summary>
        void checkBoxRequired_CheckedChanged(object sender, EventArgs e) {
            Workspace.modified = true;
            editField.required = checkBoxRequired.Checked;
        }

        /// <summary>
        /// Stores the Read Only flag as soon as the box is ticked or cleared.
        /// </summary>
        void checkBoxReadOnly_CheckedChanged(object sender, EventArgs e) {
            Workspace.modified = true;
            editField.readOnly = checkBoxReadOnly.Checked;
        }

        /// <summary>
        /// Besides storing the flag, refreshes which inputs are enabled.
        /// </summary>
        void checkBoxDisplayed_CheckedChanged(object sender, EventArgs e) {
            Workspace.modified = true;
            editField.displayed = checkBoxDisplayed.Checked;
            DisplayedUpdate();
        }

        /// <summary>
        /// Each focus handler shows its control's help text on the main form's status bar; Init
        /// must have run first so that workspaceBeingEdited is set.
        /// </summary>
        void textBoxValue_GotFocus(object sender, EventArgs e) {
            workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipEditFieldValue;
        }

        void textBoxHint_GotFocus(object sender, EventArgs e) {
            workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipEditFieldHint;
        }

        void textBoxError_GotFocus(object sender, EventArgs e) {
            workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipEditFieldError;
        }

        void checkBoxDisplayed_GotFocus(object sender, EventArgs e) {
            workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipEditFieldDisplayed;
        }

        void checkBoxRequired_GotFocus(object sender, EventArgs e) {
            workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipEditFieldRequired;
        }

        void checkBoxReadOnly_GotFocus(object sender, EventArgs e) {
            workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipEditFieldReadOnly;
        }

        void numBoxMaxLen_GotFocus(object sender, EventArgs e) {
            workspaceBeingEdited.formMain.statusBar.Text = SR.ToolTipEditFieldMaximumLength;
        }
    }
}
