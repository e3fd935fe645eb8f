/*
 * Checks that RotateDialog takes its texts from the resource strings and reports the right angle
 * after OK, Enter or Cancel. It also checks that invalid input shows a message and leaves the
 * dialog open. Each test drives a fresh dialog through FormRunner.Run and then reads
 * GetRotationAngle.
 */
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Oblenor.Localization;
using Xunit;

public class RotateDialogTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts with an untouched dialog.
    /// </summary>
    private readonly RotateDialog dialog = new RotateDialog(ResourceStrings.GetResourceManager(), ResourceStrings.GetCulture());

    private T Find<T>(string name) where T : Control
    {
        return FormRunner.Find<T>(dialog, name);
    }

    [Fact]
    public void TextsComeFromTheResources()
    {
        Assert.Equal(ResourceStrings.GetAngularText(), Find<KryptonLabel>("lblRotation").Text);
        Assert.Equal(ResourceStrings.GetClockwiseText(), Find<KryptonRadioButton>("kyRadio90").Text);
        Assert.Equal(ResourceStrings.GetUpsideDownText(), Find<KryptonRadioButton>("kyRadio180").Text);
        Assert.Equal(ResourceStrings.GetAnticlockwiseText(), Find<KryptonRadioButton>("kyRadio270").Text);
        Assert.Equal(ResourceStrings.GetOkText(), Find<KryptonButton>("btnOK").Text);
        Assert.Equal(ResourceStrings.GetCancelText(), Find<KryptonButton>("btnCancel").Text);
    }

    [Fact]
    public void RadioChoiceConfirmedWithOk()
    {
        FormRunner.Run(dialog, () =>
        {
            Find<KryptonRadioButton>("kyRadio270").Checked = true;
            Find<KryptonButton>("btnOK").PerformClick();
        });
        // The 270 radio button is reported as -90.
        Assert.Equal(-90, dialog.GetRotationAngle());
    }

    [Fact]
    public void TypedAngleConfirmedWithEnter()
    {
        FormRunner.Run(dialog, () =>
        {
            TextBox box = Find<KryptonTextBox>("txtRotation");
            box.Text = "-30";
            // OnKeyDown is protected, so it is called through reflection to raise KeyDown with
            // Return, as if the user pressed Enter in the box.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(box, new object[] { new KeyEventArgs(Keys.Return) });
        });
        Assert.Equal(-30, dialog.GetRotationAngle());
    }

    [Fact]
    public void CancelGivesZero()
    {
        // The angle is set to 45 first, so the test proves Cancel resets it to 0 rather than
        // keeping the earlier value.
        dialog.SetRotationAngle(45);
        FormRunner.Run(dialog, () => Find<KryptonButton>("btnCancel").PerformClick());
        Assert.Equal(0, dialog.GetRotationAngle());
    }

    [Fact]
    public void InvalidEntryShowsMessageAndKeepsTheDialogOpen()
    {
        bool openAfterMessage = false;
        var messages = FormRunner.Run(dialog, () =>
        {
            Find<KryptonTextBox>("txtRotation").Text = "abc";
            Find<KryptonButton>("btnOK").PerformClick();
            // Visible is read inside the run, right after the click, while the message has been
            // shown.
            openAfterMessage = dialog.Visible;
        }, () => true);
        // Exactly one message is expected: the invalid-entry resource string.
        Assert.Equal(new[] { ResourceStrings.GetResourceManager().GetString(StaticResource.IDS_INVALIDENTRY) }, messages);
        Assert.True(openAfterMessage);
    }
}
