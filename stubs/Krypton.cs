// Stand-in for the ComponentFactory.Krypton.Toolkit controls, which no package registry here
// serves. Each control is the plain Windows Forms control, with only the members that the forms
// use; the Krypton styling is not rebuilt.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum LabelStyle
    {
        NormalControl
    }

    /// <summary>
    /// The Values members that the forms set, read and written on the control itself.
    /// </summary>
    public class KryptonValues
    {
        private readonly Control owner;

        public KryptonValues(Control owner)
        {
            this.owner = owner;
        }

        public string Text
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }

        public Image Image
        {
            get { return ((ButtonBase)owner).Image; }
            set { ((ButtonBase)owner).Image = value; }
        }

        public Color ImageTransparentColor
        {
            set { (Image as Bitmap)?.MakeTransparent(value); }
        }
    }

    public class KryptonForm : Form
    {
    }

    public class KryptonLabel : Label
    {
        public KryptonLabel()
        {
            AutoSize = true;
            Values = new KryptonValues(this);
        }

        public KryptonValues Values { get; private set; }
    }

    public class KryptonTextBox : TextBox
    {
    }

    public class KryptonButton : Button
    {
        public KryptonButton()
        {
            Values = new KryptonValues(this);
        }

        public KryptonValues Values { get; private set; }
    }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox()
        {
            AutoSize = true;
            Values = new KryptonValues(this);
        }

        public KryptonValues Values { get; private set; }

        public LabelStyle LabelStyle { get; set; }
    }

    public class KryptonRadioButton : RadioButton
    {
        public KryptonRadioButton()
        {
            AutoSize = true;
            Values = new KryptonValues(this);
        }

        public KryptonValues Values { get; private set; }
    }

    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        public void BeginInit()
        {
            BeginUpdate();
        }

        public void EndInit()
        {
            EndUpdate();
        }
    }

    public static class KryptonMessageBox
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }
    }
}
