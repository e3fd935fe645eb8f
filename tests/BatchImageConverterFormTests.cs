/*
 * Exercises the batch image converter form end to end. Each test gets its own temporary folder
 * holding a 1000×750 JPEG and a form pointed at that folder. The test sets controls the way a user
 * would and presses OK through Run, then checks the files on disk and the log text. Run copies the
 * log box text into the log field once the run is over, so assertions read it afterwards. SizeOf
 * reads image dimensions relative to the folder, and Dispose deletes the whole tree, including any
 * output subfolder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Xunit;

public class BatchImageConverterFormTests : IDisposable
{
    /// <summary>
    /// A random name under the temp path gives each test instance, which xUnit creates per test, a
    /// folder no other test touches.
    /// </summary>
    private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    private readonly BatchImageConverterForm form;
    private string log;

    public BatchImageConverterFormTests()
    {
        Directory.CreateDirectory(folder);
        // The 4:3 shape is what the ratio tests rely on: a width of 400 gives a height of 300, and
        // a height of 150 gives a width of 200.
        using (Bitmap image = new Bitmap(1000, 750))
        {
            image.Save(Path.Combine(folder, "a.jpg"), ImageFormat.Jpeg);
        }
        form = new BatchImageConverterForm(ResourceStrings.GetResourceManager(), ResourceStrings.GetCulture(), folder, false);
    }

    public void Dispose()
    {
        Directory.Delete(folder, true);
    }

    private T Find<T>(string name) where T : Control
    {
        return FormRunner.Find<T>(form, name);
    }

    /// <summary>
    /// Sets the form up as a user would, presses OK and waits until the run is over.
    /// </summary>
    private List<string> Run(Action setup, Func<bool> finished = null)
    {
        // The box is fetched before the run so its text can still be read after OK has been
        // handled.
        TextBox logBox = Find<KryptonTextBox>("logTextBox");
        List<string> messages = FormRunner.Run(form, () =>
        {
            setup();
            Find<KryptonButton>("okButton").PerformClick();
        }, finished);
        log = logBox.Text;
        return messages;
    }

    private Size SizeOf(params string[] path)
    {
        // Image.FromFile keeps the file locked until the image is disposed; the using block
        // releases it so Dispose can delete the folder.
        using (Image image = Image.FromFile(Path.Combine(folder, Path.Combine(path))))
        {
            return image.Size;
        }
    }

    [Fact]
    public void PercentResizesTheFolderAndItsSubfoldersOnce()
    {
        Directory.CreateDirectory(Path.Combine(folder, "sub"));
        using (Bitmap image = new Bitmap(400, 200))
        {
            image.Save(Path.Combine(folder, "b.png"), ImageFormat.Png);
            image.Save(Path.Combine(folder, "sub", "d.png"), ImageFormat.Png);
        }
        File.WriteAllText(Path.Combine(folder, "c.txt"), "not an image");
        // By default the target is an output folder inside the source folder.
        Assert.Equal(Path.Combine(folder, "output"), Find<KryptonTextBox>("targetDirectoryTextBox").Text);
        bool statusOffThread = false;
        // InvokeRequired is true when the handler runs off the thread that created the form, so
        // this flag records any status update made from a worker thread.
        Find<KryptonLabel>("statusLabel").TextChanged += (sender, e) => statusOffThread |= form.InvokeRequired;

        // At 50 percent, 1000×750 becomes 500×375 and 400×200 becomes 200×100.
        List<string> messages = Run(() => Find<KryptonTextBox>("percentTextBox").Text = "50");

        Assert.Equal(new Size(500, 375), SizeOf("output", "a.jpg"));
        Assert.Equal(new Size(200, 100), SizeOf("output", "b.png"));
        // The image from the subfolder is written at the root of output, not under a sub folder.
        Assert.Equal(new Size(200, 100), SizeOf("output", "d.png"));
        Assert.False(File.Exists(Path.Combine(folder, "output", "c.txt")));
        // The source image keeps its size, so only copies were resized.
        Assert.Equal(new Size(1000, 750), SizeOf("a.jpg"));
        // The count of 3 covers a.jpg, b.png and d.png only: c.txt is skipped, and files written
        // into output are not converted a second time.
        Assert.EndsWith("Converted files: 3\r\n", log);
        Assert.Equal(new[] { "All images are done." }, messages);
        Assert.False(statusOffThread);
    }

    [Fact]
    public void WidthWithRatioKept()
    {
        Run(() =>
        {
            Find<KryptonCheckBox>("keepRatioCheckBox").Checked = true;
            Find<KryptonTextBox>("widthTextBox").Text = "400";
        });
        // 400 / 1000 × 750 = 300.
        Assert.Equal(new Size(400, 300), SizeOf("output", "a.jpg"));
    }

    [Fact]
    public void HeightWithRatioKeptAndNoWidth()
    {
        Run(() =>
        {
            Find<KryptonCheckBox>("keepRatioCheckBox").Checked = true;
            Find<KryptonTextBox>("heightTextBox").Text = "150";
        });
        // With no width given, the width follows the height: 150 / 750 × 1000 = 200.
        Assert.Equal(new Size(200, 150), SizeOf("output", "a.jpg"));
    }

    [Fact]
    public void ExactWidthAndHeight()
    {
        Run(() =>
        {
            Find<KryptonTextBox>("widthTextBox").Text = "320";
            Find<KryptonTextBox>("heightTextBox").Text = "240";
        });
        Assert.Equal(new Size(320, 240), SizeOf("output", "a.jpg"));
    }

    [Fact]
    public void ResizeInSourceFolderRewritesTheFiles()
    {
        Run(() =>
        {
            Find<KryptonCheckBox>("overwriteSourceCheckBox").Checked = true;
            Find<KryptonTextBox>("percentTextBox").Text = "50";
        });
        Assert.Equal(new Size(500, 375), SizeOf("a.jpg"));
        // With overwrite on, no output folder is written to.
        Assert.False(File.Exists(Path.Combine(folder, "output", "a.jpg")));
    }

    [Fact]
    public void ChosenFormatIsTheSaveFormat()
    {
        using (Bitmap image = new Bitmap(400, 200))
        {
            image.Save(Path.Combine(folder, "b.png"), ImageFormat.Png);
        }
        Run(() =>
        {
            ComboBox formats = Find<KryptonComboBox>("formatComboBox");
            formats.SelectedIndex = formats.Items.IndexOf("JPEG");
            Find<KryptonTextBox>("percentTextBox").Text = "50";
        });
        byte[] written = File.ReadAllBytes(Path.Combine(folder, "output", "b.png"));
        // 0xFF 0xD8 is the JPEG start-of-image marker, so the bytes follow the chosen format even
        // though the file keeps its .png name.
        Assert.Equal(new byte[] { 0xFF, 0xD8 }, new ArraySegment<byte>(written, 0, 2));
        Assert.Equal(new Size(200, 100), SizeOf("output", "b.png"));
    }

    [Fact]
    public void EmptyTargetIsLoggedAndNothingIsWritten()
    {
        TextBox logBox = Find<KryptonTextBox>("logTextBox");
        // No message box ends this run, so it is treated as finished once the log box has any
        // text.
        List<string> messages = Run(() => Find<KryptonTextBox>("targetDirectoryTextBox").Text = string.Empty, () => logBox.Text.Length > 0);
        Assert.Equal("Invalid target directory\r\n", log);
        Assert.Empty(messages);
        // Only the original file is left, so no output folder was created.
        Assert.Equal(new[] { Path.Combine(folder, "a.jpg") }, Directory.GetFileSystemEntries(folder));
    }
}
