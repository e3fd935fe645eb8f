/*
 * A small form that collects one rotation angle, either from three preset options or from an
 * integer typed into a text box. After InitializeComponent has created the controls, the
 * constructor sets their captions from the ResourceManager and culture it receives. OK, or Return
 * in the text box, stores the chosen angle in _rotation and closes the form. Cancel stores 0 and
 * closes. The caller reads the result with GetRotationAngle after the form has closed.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using Oblenor.Localization;

using ComponentFactory.Krypton.Toolkit;


/// <summary>
///     Implements a simple way to input rotation information
/// </summary>
public sealed class RotateDialog : KryptonForm
{
    /// <summary>
    ///     Rotation information
    /// </summary>
    private int _rotation;

    /// <summary>
    ///     Resource Manager
    /// </summary>
    private readonly System.Resources.ResourceManager _resources;

    /// <summary>
    ///     Localization culture info
    /// </summary>
    private readonly System.Globalization.CultureInfo _culture;

    #region Form UI controls

    private System.ComponentModel.IContainer components;
    private ComponentFactory.Krypton.Toolkit.KryptonButton btnOK;
    private ComponentFactory.Krypton.Toolkit.KryptonLabel lblRotation;
    private ComponentFactory.Krypton.Toolkit.KryptonTextBox txtRotation;
    /// <summary>
    /// Preset options. Each CheckedChanged handler unchecks the other two and clears the text box,
    /// so a checked preset and typed text are never both in play.
    /// </summary>
    private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kyRadio90;
    private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kyRadio180;
    private ComponentFactory.Krypton.Toolkit.KryptonRadioButton kyRadio270;
    private ComponentFactory.Krypton.Toolkit.KryptonButton btnCancel;

    #endregion         

    /// <summary>
    /// Class constructor
    /// </summary>
    /// <param name="res">Resource manager</param>
    /// <param name="info">Localization culture info</param>
    public RotateDialog(System.Resources.ResourceManager res, System.Globalization.CultureInfo info)
    {
        // This must run first, because the caption assignments below use controls it creates and
        // replace the default texts it sets.
        InitializeComponent();

        _resources = res;
        _culture = info;

        // Captions come from the manager and culture passed in, not from ResourceStrings.
        // GetString returns null for a key that manager lacks.
        lblRotation.Text = _resources.GetString(StaticResource.IDS_ANGULAR, _culture);

        kyRadio90.Text = _resources.GetString(StaticResource.IDS_CLOCKWISE, _culture);
        kyRadio180.Text = _resources.GetString(StaticResource.IDS_UPSIDEDOWN, _culture);
        kyRadio270.Text = _resources.GetString(StaticResource.IDS_ANTICLOCKWISE, _culture);

        btnOK.Text = _resources.GetString(StaticResource.IDS_OK, _culture);

        btnCancel.Text = _resources.GetString(StaticResource.IDS_CANCEL, _culture);

        txtRotation.Focus();
    }

    /// <summary>
    /// Gets user entered rotation (after closing only!)
    /// </summary>
    /// <returns>Integer value of rotation</returns>
    public int GetRotationAngle()
    {
        // Holds whatever the last OK, Cancel or SetRotationAngle stored. Closing the window any
        // other way leaves the earlier value in place.
        return _rotation;
    }

    /// <summary>
    /// Sets rotation
    /// </summary>
    /// <param name="rot">Integer value of rotation</param>
    public void SetRotationAngle(int rot)
    {
        // Only sets the value returned later. It neither checks a preset nor fills the text box,
        // and OK or Cancel overwrite it.
        _rotation = rot;
    }

    /// <summary>
    ///     Form button OK click event handler
    /// </summary>
    /// <param name="sender">Event sender</param>
    /// <param name="e">Event arguments</param>
    private void EventButtonOKClick(object sender, EventArgs e)
    {
        // Presets are tested in the order 90, 180, anticlockwise, and the first checked one wins.
        // The text box is read only when no preset is checked.
        if (kyRadio90.Checked)
        {
            _rotation = 90;
            Close();
            return;
        }

        if (kyRadio180.Checked)
        {
            _rotation = 180;
            Close();
            return;
        }

        if (kyRadio270.Checked)
        {
            // Anticlockwise is reported as -90, so callers receive a signed angle.
            _rotation = -90;
            Close();
            return;
        }

        // On failure TryParse writes 0 into _rotation, so an empty or non-numeric entry leaves 0
        // and the form stays open after the message. Any int is accepted, such as 450 or -30, with
        // no range check.
        if (!int.TryParse(txtRotation.Text, out _rotation))
        {
            KryptonMessageBox.Show(_resources.GetString(StaticResource.IDS_INVALIDENTRY, _culture));
            return;
        }

        Close();
    }

    /// <summary>
    /// Enter key event handler for rotation entry box
    /// </summary>
    /// <param name="sender">Event sender</param>
    /// <param name="e">Event agruments</param>
    private void EventTxtRotationKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
        if (e.KeyCode == System.Windows.Forms.Keys.Return)
        {
            // Reuses the OK logic. Passing null sender and arguments works because that handler
            // reads neither.
            EventButtonOKClick(null, null);
        }
    }

    /// <summary>
    /// Clockwise rotation radio button event handler
    /// </summary>
    /// <param name="sender">Event sender</param>
    /// <param name="e">Event arguments</param>
    private void EventRadio90Click(object sender, EventArgs e)
    {
        // CheckedChanged fires on both checking and unchecking. Acting only when this option is
        // now checked keeps the unchecks below from clearing the other options again.
        if (kyRadio90.Checked)
        {
            kyRadio180.Checked = false;
            kyRadio270.Checked = false;

            // Typed text is cleared because OK ignores it while a preset is checked.
            txtRotation.Text = string.Empty;
        }
    }

    /// <summary>
    /// 180 rotation radio buton event handler
    /// </summary>
    /// <param name="sender">Event sender</param>
    /// <param name="e">Event arguments</param>
    private void EventRadio180Click(object sender, EventArgs e)
    {
        if (kyRadio180.Checked)
        {
            kyRadio90.Checked = false;
            kyRadio270.Checked = false;

            txtRotation.Text = string.Empty;
        }
    }

    /// <summary>
    /// Counter-clockwise rotation radio button event handler
    /// </summary>
    /// <param name="sender">Event sender</param>
    /// <param name="e">Event argumnets</param>
    private void EventRadio270Click(object sender, EventArgs e)
    {
        if (kyRadio270.Checked)
        {
            kyRadio180.Checked = false;
            kyRadio90.Checked = false;

            txtRotation.Text = string.Empty;
        }
    }

    /// <summary>
    /// Form cancel button event handler
    /// </summary>
    /// <param name="sender">Event sender</param>
    /// <param name="e">Event arguments</param>
    private void EventButtonCancelClick(object sender, EventArgs e)
    {
        // A cancelled dialog reports 0, the same as a typed 0, so the value alone does not tell
        // the two apart.
        _rotation = 0;
        Close();
    }

    #region Windows Form Designer generated code. Take Care!

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // components stays null unless something assigns a container, and InitializeComponent here
        // does not.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Form instantiate
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RotateDialog));
        this.btnOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
        this.lblRotation = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
        this.txtRotation = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
        this.kyRadio90 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
        this.kyRadio180 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
        this.kyRadio270 = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
        this.btnCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
        this.SuspendLayout();
        // 
        // btnOK
        // 
        this.btnOK.Location = new System.Drawing.Point(124, 109);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(75, 26);
        this.btnOK.TabIndex = 0;
        this.btnOK.Values.Text = "OK";
        this.btnOK.Click += new System.EventHandler(this.EventButtonOKClick);
        // 
        // lblRotation
        // 
        this.lblRotation.Location = new System.Drawing.Point(13, 13);
        this.lblRotation.Name = "lblRotation";
        this.lblRotation.Size = new System.Drawing.Size(89, 20);
        this.lblRotation.TabIndex = 1;
        this.lblRotation.Values.Text = "Angular rotation: ";
        // 
        // txtRotation
        // 
        this.txtRotation.Location = new System.Drawing.Point(96, 12);
        this.txtRotation.Name = "txtRotation";
        this.txtRotation.Size = new System.Drawing.Size(82, 20);
        this.txtRotation.TabIndex = 2;
        this.txtRotation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventTxtRotationKeyDown);
        // 
        // kyRadio90
        // 
        this.kyRadio90.Location = new System.Drawing.Point(103, 52);
        this.kyRadio90.Name = "kyRadio90";
        this.kyRadio90.Size = new System.Drawing.Size(104, 20);
        this.kyRadio90.TabIndex = 3;
        this.kyRadio90.Values.Text = "Clockwise 90°";
        this.kyRadio90.CheckedChanged += new System.EventHandler(this.EventRadio90Click);
        // 
        // kyRadio180
        // 
        this.kyRadio180.Location = new System.Drawing.Point(12, 52);
        this.kyRadio180.Name = "kyRadio180";
        this.kyRadio180.Size = new System.Drawing.Size(87, 20);
        this.kyRadio180.TabIndex = 4;
        this.kyRadio180.Values.Text = "Upside Down";
        this.kyRadio180.CheckedChanged += new System.EventHandler(this.EventRadio180Click);
        // 
        // kyRadio270
        // 
        this.kyRadio270.Location = new System.Drawing.Point(12, 85);
        this.kyRadio270.Name = "kyRadio270";
        this.kyRadio270.Size = new System.Drawing.Size(112, 20);
        this.kyRadio270.TabIndex = 5;
        this.kyRadio270.Values.Text = "Anticlockwise 90°";
        this.kyRadio270.CheckedChanged += new System.EventHandler(this.EventRadio270Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Location = new System.Drawing.Point(12, 109);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 27);
        this.btnCancel.TabIndex = 6;
        this.btnCancel.Values.Text = "Cancel";
        this.btnCancel.Click += new System.EventHandler(this.EventButtonCancelClick);
        // 
        // RotateDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(211, 144);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.kyRadio270);
        this.Controls.Add(this.kyRadio180);
        this.Controls.Add(this.kyRadio90);
        this.Controls.Add(this.txtRotation);
        this.Controls.Add(this.lblRotation);
        this.Controls.Add(this.btnOK);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "MagicBox";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "MagicBox";
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion
}
