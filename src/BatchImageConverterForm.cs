/*
 * Resizes every file FreeImage can load under a chosen folder and saves the results either over
 * the originals or into a target folder. The constructor fills the localized labels and the format
 * list. The OK handler locks most inputs and starts a background thread running ConvertImages,
 * which creates the target folder, counts the files and walks the folder tree through
 * ProcessDirectory. ProcessDirectory hands each file to ConvertImage, which loads, rescales by
 * percent or by width and height, and saves. Worker code updates the log, status and progress
 * through Invoke, and the loaded bitmap lives in a field shared across these calls.
 */
using ComponentFactory.Krypton.Toolkit;
using System.Drawing;
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using FreeImageAPI;
using System.Resources;
using System.Threading;

public sealed class BatchImageConverterForm : KryptonForm
{
    /// <summary>
    /// Counts only the files directly in the source folder. Files in subfolders are processed too,
    /// so progress can pass 100 and is clamped in ProcessDirectory.
    /// </summary>
    private int totalFiles;
    /// <summary>
    /// Incremented only when SaveEx reports success, and reported in the final log line.
    /// </summary>
    private int convertedCount;
    /// <summary>
    /// Holds the bitmap most recently loaded by ConvertImage. It is freed at the start of the next
    /// call and once more after the walk ends in ConvertImages.
    /// </summary>
    private FIBITMAP currentBitmap = new FIBITMAP();
    /// <summary>
    /// Percent of the bar for each file, 100 / totalFiles; for example, 8 files give 12.5.
    /// </summary>
    private double progressStep;
    /// <summary>
    /// Running total that starts at 0 and is never reset; each form runs one batch and then closes.
    /// </summary>
    private double progressValue;
    private string sourceDirectory = string.Empty;
    private Thread workerThread;
    private ResourceManager resources;
    private CultureInfo culture;
    private IContainer components;
    private KryptonLabel statusLabel;
    private KryptonLabel statusCaptionLabel;
    private KryptonTextBox logTextBox;
    private ProgressBar progressBar;
    private KryptonLabel targetDirectoryLabel;
    private KryptonTextBox targetDirectoryTextBox;
    private KryptonButton browseButton;
    private KryptonLabel percentLabel;
    private KryptonLabel widthLabel;
    private KryptonCheckBox overwriteSourceCheckBox;
    private KryptonLabel heightLabel;
    private KryptonTextBox percentTextBox;
    private KryptonTextBox widthTextBox;
    private KryptonTextBox heightTextBox;
    private KryptonButton okButton;
    private KryptonCheckBox keepRatioCheckBox;
    private KryptonComboBox qualityComboBox;
    private KryptonLabel saveOptionsLabel;
    private KryptonComboBox formatComboBox;
    private KryptonLabel formatLabel;

    /// <summary>
    /// Takes the resource manager and culture used for every label and log text, and the folder
    /// whose files will be resized.
    /// </summary>
    public BatchImageConverterForm(ResourceManager resourceManager, CultureInfo cultureInfo, string directory, bool overwriteSource)
    {
        InitializeComponent();
        this.resources = resourceManager;
        this.culture = cultureInfo;
        this.statusCaptionLabel.Text = resources.GetString("s.t.r.i.n.g.1816", culture);
        this.overwriteSourceCheckBox.Text = resources.GetString("s.t.r.i.n.g.1812", culture);
        this.targetDirectoryLabel.Text = resources.GetString("s.t.r.i.n.g.1814", culture);
        this.percentLabel.Text = resources.GetString("s.t.r.i.n.g.1815", culture);
        this.widthLabel.Text = resources.GetString("s.t.r.i.n.g.1402", culture);
        this.heightLabel.Text = resources.GetString("s.t.r.i.n.g.1403", culture);
        this.okButton.Text = resources.GetString("s.t.r.i.n.g.38", culture);
        this.keepRatioCheckBox.Text = resources.GetString("s.t.r.i.n.g.1817", culture);
        this.saveOptionsLabel.Text = resourceManager.GetString("s.t.r.i.n.g.1844", cultureInfo);
        formatLabel.Text = resourceManager.GetString("s.t.r.i.n.g.1803", cultureInfo);
        this.statusLabel.Text = resources.GetString("s.t.r.i.n.g.1401", culture);
        sourceDirectory = directory;
        progressBar.Value = 0;
        // Picks the initial target: the source folder itself, or its "output" subfolder, which
        // ProcessDirectory skips while walking.
        if (overwriteSource)
        {
            targetDirectoryTextBox.Text = directory;
        }
        else
        {
            targetDirectoryTextBox.Text = Path.Combine(directory, "output");
        }
        // A percent of 100 means no percent scaling, so ConvertImage falls through to the width
        // and height rules.
        percentTextBox.Text = "100";
        // When the chosen combo text maps to no FreeImage format, ConvertImage keeps each file's
        // detected format.
        formatComboBox.Items.Add(resourceManager.GetString("s.t.r.i.n.g.1802", cultureInfo));
        // Lists each FreeImage format enum value by name. Values for which GetFormatFromFIF throws
        // are skipped rather than ending the loop.
        foreach (FREE_IMAGE_FORMAT format in Enum.GetValues(typeof(FREE_IMAGE_FORMAT)))
        {
            try
            {
                formatComboBox.Items.Add(FreeImage.GetFormatFromFIF(format));
            }
            catch (Exception)
            {
                continue;
            }
        }
    }

    protected override void Dispose(bool disposing) { if (disposing && (components != null)) { components.Dispose(); } base.Dispose(disposing); }

    private void Log(string message)
    {
        // Called from the worker thread; the log box is only touched on the form's thread.
        Invoke(new Action(() => logTextBox.AppendText(message + "\r\n")));
    }

    /// <summary>
    /// Builds and places the controls and wires the browse, OK and checkbox handlers. ConvertImage
    /// compares the quality combo's item strings and its initial "High (default)" text literally,
    /// so editing one means editing the other.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager manager = new ComponentResourceManager(typeof(BatchImageConverterForm));
        this.statusLabel = new KryptonLabel();
        this.statusCaptionLabel = new KryptonLabel();
        this.logTextBox = new KryptonTextBox();
        this.progressBar = new ProgressBar();
        this.targetDirectoryLabel = new KryptonLabel();
        this.targetDirectoryTextBox = new KryptonTextBox();
        this.browseButton = new KryptonButton();
        this.percentLabel = new KryptonLabel();
        this.widthLabel = new KryptonLabel();
        this.overwriteSourceCheckBox = new KryptonCheckBox();
        this.heightLabel = new KryptonLabel();
        this.percentTextBox = new KryptonTextBox();
        this.widthTextBox = new KryptonTextBox();
        this.heightTextBox = new KryptonTextBox();
        this.okButton = new KryptonButton();
        this.keepRatioCheckBox = new KryptonCheckBox();
        this.qualityComboBox = new KryptonComboBox();
        this.saveOptionsLabel = new KryptonLabel();
        this.formatComboBox = new KryptonComboBox();
        this.formatLabel = new KryptonLabel();
        qualityComboBox.BeginInit();
        formatComboBox.BeginInit();
        base.SuspendLayout();
        this.statusLabel.Location = new Point(0x6a, 170);
        this.statusLabel.Name = "statusLabel";
        this.statusLabel.Size = new Size(0x3f, 20);
        this.statusLabel.TabIndex = 7;
        this.statusLabel.Values.Text = "__";
        this.statusCaptionLabel.Location = new Point(15, 170);
        this.statusCaptionLabel.Name = "statusCaptionLabel";
        this.statusCaptionLabel.Size = new Size(0x5d, 20);
        this.statusCaptionLabel.TabIndex = 6;
        this.statusCaptionLabel.Values.Text = "label1";
        this.logTextBox.Location = new Point(0x11, 0xe4);
        this.logTextBox.Multiline = true;
        this.logTextBox.Name = "logTextBox";
        this.logTextBox.ReadOnly = true;
        this.logTextBox.ScrollBars = ScrollBars.Vertical;
        this.logTextBox.Size = new Size(0x1bb, 0x3b);
        this.logTextBox.TabIndex = 5;
        this.progressBar.Location = new Point(0x11, 0xc1);
        this.progressBar.Name = "progressBar";
        this.progressBar.Size = new Size(0x1bb, 0x1d);
        this.progressBar.TabIndex = 4;
        this.targetDirectoryLabel.Location = new Point(3, 12);
        this.targetDirectoryLabel.Name = "targetDirectoryLabel";
        this.targetDirectoryLabel.Size = new Size(0x68, 20);
        this.targetDirectoryLabel.TabIndex = 8;
        this.targetDirectoryLabel.Values.Text = "label3";
        this.targetDirectoryTextBox.Location = new Point(0x69, 12);
        this.targetDirectoryTextBox.Name = "targetDirectoryTextBox";
        this.targetDirectoryTextBox.Size = new Size(0x132, 20);
        this.targetDirectoryTextBox.TabIndex = 9;
        this.browseButton.Location = new Point(0x19f, 5);
        this.browseButton.Name = "browseButton";
        this.browseButton.Size = new Size(0x20, 0x1f);
        this.browseButton.TabIndex = 10;
        this.browseButton.Values.Image = ResourceStrings.GetLocalizedImage();
        this.browseButton.Values.ImageTransparentColor = Color.White;
        this.browseButton.Values.Text = "";
        this.browseButton.Click += new EventHandler(this.browseButton_Click);
        this.percentLabel.Location = new Point(0x18, 0x31);
        this.percentLabel.Name = "percentLabel";
        this.percentLabel.Size = new Size(0x4d, 20);
        this.percentLabel.TabIndex = 11;
        this.percentLabel.Values.Text = "kryptonLabel1";
        this.widthLabel.Location = new Point(15, 110);
        this.widthLabel.Name = "widthLabel";
        this.widthLabel.Size = new Size(0x67, 20);
        this.widthLabel.TabIndex = 12;
        this.widthLabel.Values.Text = "kryptonLabel2";
        this.overwriteSourceCheckBox.LabelStyle = LabelStyle.NormalControl;
        this.overwriteSourceCheckBox.Location = new Point(0x126, 0x26);
        this.overwriteSourceCheckBox.Name = "overwriteSourceCheckBox";
        this.overwriteSourceCheckBox.Size = new Size(0xa7, 20);
        this.overwriteSourceCheckBox.TabIndex = 13;
        this.overwriteSourceCheckBox.Text = "I want to resize images in source directory";
        this.overwriteSourceCheckBox.Values.Text = "I want to resize images in source directory";
        this.overwriteSourceCheckBox.CheckedChanged += new EventHandler(this.overwriteSourceCheckBox_CheckedChanged);
        this.heightLabel.Location = new Point(15, 0x88);
        this.heightLabel.Name = "heightLabel";
        this.heightLabel.Size = new Size(0x6c, 20);
        this.heightLabel.TabIndex = 14;
        this.heightLabel.Values.Text = "kryptonLabel5";
        this.percentTextBox.Location = new Point(0x84, 0x31);
        this.percentTextBox.Name = "percentTextBox";
        this.percentTextBox.Size = new Size(0x2d, 20);
        this.percentTextBox.TabIndex = 15;
        this.widthTextBox.Location = new Point(0x84, 110);
        this.widthTextBox.Name = "widthTextBox";
        this.widthTextBox.Size = new Size(0x35, 20);
        this.widthTextBox.TabIndex = 0x10;
        this.heightTextBox.Location = new Point(0x85, 0x88);
        this.heightTextBox.Name = "heightTextBox";
        this.heightTextBox.Size = new Size(0x34, 20);
        this.heightTextBox.TabIndex = 0x11;
        this.okButton.Location = new Point(0x181, 0xa4);
        this.okButton.Name = "okButton";
        this.okButton.Size = new Size(0x4b, 0x1a);
        this.okButton.TabIndex = 0x12;
        this.okButton.Values.Text = "OK";
        this.okButton.Click += new EventHandler(this.okButton_Click);
        this.keepRatioCheckBox.LabelStyle = LabelStyle.NormalControl;
        this.keepRatioCheckBox.Location = new Point(0x18, 0x54);
        this.keepRatioCheckBox.Name = "keepRatioCheckBox";
        this.keepRatioCheckBox.Size = new Size(0x8f, 20);
        this.keepRatioCheckBox.TabIndex = 0x13;
        this.keepRatioCheckBox.Text = "keep original image ratio";
        this.keepRatioCheckBox.Values.Text = "keep original image ratio";
        this.qualityComboBox.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
        this.qualityComboBox.DropDownWidth = 0x79;
        this.qualityComboBox.FormattingEnabled = true;
        this.qualityComboBox.Items.AddRange(new object[] { "PNG 8 bit (needs transparency)", "Cross pack 16 bit", "Cross pack 24 bit", "Gif merger (slow)", "Cross pack 32 bit", "Low", "Best", "No mask", "TIFF LZW", "EXR (slow)", "histogram standard deviation difference" });
        this.qualityComboBox.Location = new Point(0x126, 0x85);
        this.qualityComboBox.Name = "qualityComboBox";
        this.qualityComboBox.Size = new Size(0x79, 0x15);
        this.qualityComboBox.TabIndex = 20;
        this.qualityComboBox.Text = "High (default)";
        this.saveOptionsLabel.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
        this.saveOptionsLabel.Location = new Point(0x114, 0x70);
        this.saveOptionsLabel.Name = "saveOptionsLabel";
        this.saveOptionsLabel.Size = new Size(0xb1, 20);
        this.saveOptionsLabel.TabIndex = 0x15;
        this.saveOptionsLabel.Values.Text = "Save format";
        this.formatComboBox.DropDownWidth = 0x79;
        this.formatComboBox.FormattingEnabled = true;
        this.formatComboBox.Location = new Point(0x126, 90);
        this.formatComboBox.Name = "formatComboBox";
        this.formatComboBox.Size = new Size(0x79, 0x15);
        this.formatComboBox.TabIndex = 0x16;
        this.formatLabel.Location = new Point(0x125, 0x44);
        this.formatLabel.Name = "formatLabel";
        this.formatLabel.Size = new Size(0x76, 20);
        this.formatLabel.TabIndex = 0x17;
        this.formatLabel.Values.Text = "Load as format ";
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.ClientSize = new Size(0x1d3, 0x129);
        base.Controls.Add(this.formatLabel);
        base.Controls.Add(this.formatComboBox);
        base.Controls.Add(this.qualityComboBox);
        base.Controls.Add(this.saveOptionsLabel);
        base.Controls.Add(this.keepRatioCheckBox);
        base.Controls.Add(this.okButton);
        base.Controls.Add(this.heightTextBox);
        base.Controls.Add(this.widthTextBox);
        base.Controls.Add(this.percentTextBox);
        base.Controls.Add(this.heightLabel);
        base.Controls.Add(this.overwriteSourceCheckBox);
        base.Controls.Add(this.widthLabel);
        base.Controls.Add(this.percentLabel);
        base.Controls.Add(this.browseButton);
        base.Controls.Add(this.targetDirectoryTextBox);
        base.Controls.Add(this.targetDirectoryLabel);
        base.Controls.Add(this.statusLabel);
        base.Controls.Add(this.statusCaptionLabel);
        base.Controls.Add(this.logTextBox);
        base.Controls.Add(this.progressBar);
        base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        base.Icon = (Icon)manager.GetObject("$this.Icon");
        base.Name = "ResizeForm";
        base.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Brightfield Resize Rotate NetGui 1.4.0.526";
        qualityComboBox.EndInit();
        formatComboBox.EndInit();
        base.ResumeLayout(false);
        base.PerformLayout();
    }

    /// <summary>
    /// Returns true only when the target text is non-empty and Directory.CreateDirectory succeeds.
    /// An existing folder also counts as success, because CreateDirectory does not fail on it. Both
    /// failure paths log the same message and stop the batch in ConvertImages.
    /// </summary>
    private bool CreateTargetDirectory()
    {
        if (targetDirectoryTextBox.Text != string.Empty)
        {
            try
            {
                Directory.CreateDirectory(targetDirectoryTextBox.Text);
            }
            catch (Exception)
            {
                this.Log("Invalid target directory");
                return false;
            }
            return true;
        }
        else
        {
            this.Log("Invalid target directory");
            return false;
        }
    }

    /// <summary>
    /// Runs on the worker thread started by okButton_Click, and stops before touching any file if
    /// the target folder can't be made.
    /// </summary>
    private void ConvertImages()
    {
        if (!this.CreateTargetDirectory())
        {
            return;
        }
        Invoke(new Action(() => statusLabel.Text = resources.GetString("s.t.r.i.n.g.1800", culture)));
        this.Log(resources.GetString("s.t.r.i.n.g.1818", culture));
        totalFiles = Directory.GetFiles(sourceDirectory, "*.*", SearchOption.TopDirectoryOnly).Length;
        Invoke(new Action(() => progressBar.Value = 0));
        // With zero files this double division gives infinity instead of throwing, and the clamp
        // in ProcessDirectory then holds the bar at 100.
        progressStep = 100.0 / totalFiles;
        this.Log(resources.GetString("s.t.r.i.n.g.1819", culture) + totalFiles.ToString() + resources.GetString("s.t.r.i.n.g.1820", culture));
        Invoke(new Action(() => statusLabel.Text = resources.GetString("s.t.r.i.n.g.1821", culture)));
        this.ProcessDirectory(sourceDirectory);
        // Frees the bitmap left by the last file, which ConvertImage keeps loaded when it does no
        // rescale.
        FreeImage.UnloadEx(ref currentBitmap);
        Invoke(new Action(() => progressBar.Value = 100));
        this.Log(resources.GetString("s.t.r.i.n.g.1822", culture) + convertedCount.ToString());
        Invoke(new Action(() => KryptonMessageBox.Show(resources.GetString("s.t.r.i.n.g.1823", culture))));
        // Invoke blocks until the modal message box is dismissed, so the form closes only after
        // the user acknowledges it.
        Invoke(new Action(base.Close));
    }

    /// <summary>
    /// Converts the files of one folder, then recurses into each subfolder. A folder whose file
    /// listing is denied is logged and skipped together with its subfolders.
    /// </summary>
    private void ProcessDirectory(string directory)
    {
        string[] files = null;
        string[] directories = null;
        try
        {
            files = Directory.GetFiles(directory, "*.*");
        }
        catch (UnauthorizedAccessException)
        {
            this.Log(resources.GetString("s.t.r.i.n.g.1824", culture));
            return;
        }
        if (files != null)
        {
            foreach (string file in files)
            {
                FileInfo fileInfo = new FileInfo(file);
                this.Log(resources.GetString("s.t.r.i.n.g.1825", culture) + fileInfo.Name);
                this.ConvertImage(fileInfo.FullName, fileInfo.Name);
                // The bar advances once per file, whether or not ConvertImage saved anything.
                progressValue += progressStep;
                // Clamp needed because subfolder files push the total past 100; for example, 4
                // top-level files give 25 each, so a fifth file in a subfolder would reach 125.
                if (progressValue > 100.0)
                {
                    Invoke(new Action(() => progressBar.Value = 100));
                }
                else
                {
                    Invoke(new Action(() => progressBar.Value = (int)progressValue));
                }
            }
            directories = Directory.GetDirectories(directory);
            // The target folder is passed over, so the files just written there are not resized again.
            foreach (string subdirectory in directories)
            {
                DirectoryInfo subdirectoryInfo = new DirectoryInfo(subdirectory);
                // GetFullPath makes a relative target text comparable, and trimming the trailing
                // separator lets a target typed as "C:\out\" match the "C:\out" that DirectoryInfo
                // reports.
                if (subdirectoryInfo.FullName == Path.GetFullPath(targetDirectoryTextBox.Text).TrimEnd(Path.DirectorySeparatorChar))
                {
                    continue;
                }
                this.ProcessDirectory(subdirectoryInfo.FullName);
            }
        }
    }

    /// <summary>
    /// Loads one file, picks a save format and flags, rescales and saves to the source path or to
    /// the target folder under the same name. A valid percent other than 100 wins. Otherwise
    /// keep-ratio scales from the width, or from the height when the width doesn't parse. Otherwise
    /// both width and height are required.
    /// </summary>
    private void ConvertImage(string path, string fileName)
    {
        // Frees the previous file's bitmap before loading the next, so at most one source bitmap
        // is held.
        FreeImage.UnloadEx(ref currentBitmap);
        GC.Collect();
        Application.DoEvents();
        FREE_IMAGE_FORMAT format = FREE_IMAGE_FORMAT.FIF_UNKNOWN;
        int result = 0;
        int heightResult = 0;
        bool saved = false;
        // LoadEx detects the file type and writes it into format. A file it can't read yields a
        // null bitmap and is skipped here without a message.
        currentBitmap = FreeImage.LoadEx(path, ref format);
        if (!currentBitmap.IsNull)
        {
            int width = (int)FreeImage.GetWidth(currentBitmap);
            int height = (int)FreeImage.GetHeight(currentBitmap);
            FREE_IMAGE_SAVE_FLAGS saveFlags = FREE_IMAGE_SAVE_FLAGS.DEFAULT;
            if (FreeImage.GetFIFFromFormat(formatComboBox.Text) != FREE_IMAGE_FORMAT.FIF_UNKNOWN)
            {
                format = FreeImage.GetFIFFromFormat(formatComboBox.Text);
            }
            // Save flags are picked only for JPEG and JPEG 2000 outputs; every other format saves
            // with DEFAULT. Quality text that matches no case also stays DEFAULT.
            if (format == FREE_IMAGE_FORMAT.FIF_JPEG || format == FREE_IMAGE_FORMAT.FIF_J2K || format == FREE_IMAGE_FORMAT.FIF_JP2)
            {
                if (qualityComboBox.Text == "High (default)")
                {
                    saveFlags = FREE_IMAGE_SAVE_FLAGS.DEFAULT;
                }
                else if (qualityComboBox.Text == "PNG 8 bit (needs transparency)")
                {
                    saveFlags = FREE_IMAGE_SAVE_FLAGS.JPEG_BASELINE;
                }
                else if (qualityComboBox.Text == "Best")
                {
                    saveFlags = FREE_IMAGE_SAVE_FLAGS.JPEG_PROGRESSIVE;
                }
                else if (qualityComboBox.Text == "Cross pack 16 bit")
                {
                    saveFlags = FREE_IMAGE_SAVE_FLAGS.JPEG_QUALITYBAD;
                }
                else if (qualityComboBox.Text == "Cross pack 24 bit")
                {
                    saveFlags = FREE_IMAGE_SAVE_FLAGS.JPEG_QUALITYAVERAGE;
                }
                else if (qualityComboBox.Text == "Cross pack 32 bit")
                {
                    saveFlags = FREE_IMAGE_SAVE_FLAGS.JPEG_QUALITYGOOD;
                }
                else if (qualityComboBox.Text == "Gif merger (slow)")
                {
                    saveFlags = FREE_IMAGE_SAVE_FLAGS.JPEG_QUALITYNORMAL;
                }
                else if (qualityComboBox.Text == "Low")
                {
                    saveFlags = FREE_IMAGE_SAVE_FLAGS.JPEG_QUALITYSUPERB;
                }
                else if (qualityComboBox.Text == "No mask")
                {
                    saveFlags = FREE_IMAGE_SAVE_FLAGS.JPEG_SUBSAMPLING_411;
                }
                else if (qualityComboBox.Text == "TIFF LZW")
                {
                    saveFlags = FREE_IMAGE_SAVE_FLAGS.JPEG_SUBSAMPLING_420;
                }
                else if (qualityComboBox.Text == "EXR (slow)")
                {
                    saveFlags = FREE_IMAGE_SAVE_FLAGS.JPEG_SUBSAMPLING_422;
                }
                else if (qualityComboBox.Text == "histogram standard deviation difference")
                {
                    saveFlags = FREE_IMAGE_SAVE_FLAGS.JPEG_SUBSAMPLING_444;
                }
            }
            // Percent text that fails to parse shows a message and skips the file. Zero, negative
            // values and 100 fall through to the width and height rules.
            if (Int32.TryParse(percentTextBox.Text, out result))
            {
                if (result != 100 && result > 0)
                {
                    // Integer math truncates: 801 x 601 at 50 percent gives 400 x 300.
                    width = width * result / 100;
                    height = height * result / 100;
                    FIBITMAP rescaledBitmap = FreeImage.Rescale(currentBitmap, width, height, FREE_IMAGE_FILTER.FILTER_BILINEAR);
                    // The original is freed once the rescaled copy exists, so only one full bitmap
                    // stays loaded while saving.
                    FreeImage.UnloadEx(ref currentBitmap);
                    currentBitmap.SetNull();
                    if (overwriteSourceCheckBox.Checked)
                    {
                        saved = FreeImage.SaveEx(rescaledBitmap, path, format, saveFlags);
                    }
                    else
                    {
                        saved = FreeImage.SaveEx(rescaledBitmap, Path.Combine(targetDirectoryTextBox.Text, fileName), format, saveFlags);
                    }
                    if (saved)
                    {
                        convertedCount++;
                    }
                    FreeImage.UnloadEx(ref rescaledBitmap);
                    rescaledBitmap.SetNull();
                    return;
                }
                if (keepRatioCheckBox.Checked)
                {
                    if (Int32.TryParse(widthTextBox.Text, out result))
                    {
                        if (result <= 0)
                        {
                            // A width of zero or less skips the file without a message.
                            return;
                        }
                        // Height follows the width's scale: 800 x 600 with width 400 gives a ratio
                        // of 0.5 and a height of 300, and the cast truncates.
                        float newSize = result;
                        float oldSize = width;
                        float ratio = newSize / oldSize;
                        width = result;
                        height = (int)(height * ratio);
                        FIBITMAP rescaledBitmap = FreeImage.Rescale(currentBitmap, width, height, FREE_IMAGE_FILTER.FILTER_BILINEAR);
                        FreeImage.UnloadEx(ref currentBitmap);
                        currentBitmap.SetNull();
                        if (overwriteSourceCheckBox.Checked)
                        {
                            saved = FreeImage.SaveEx(rescaledBitmap, path, format, saveFlags);
                        }
                        else
                        {
                            saved = FreeImage.SaveEx(rescaledBitmap, Path.Combine(targetDirectoryTextBox.Text, fileName), format, saveFlags);
                        }
                        if (saved)
                        {
                            convertedCount++;
                        }
                        FreeImage.UnloadEx(ref rescaledBitmap);
                        rescaledBitmap.SetNull();
                    }
                    else
                    {
                        // Reached only when the width text doesn't parse. Height then drives the
                        // scale: 800 x 600 with height 150 gives a ratio of 0.25 and a width of
                        // 200.
                        if (Int32.TryParse(heightTextBox.Text, out heightResult))
                        {
                            if (heightResult <= 0)
                            {
                                return;
                            }
                            float newSize = heightResult;
                            float oldSize = height;
                            float ratio = newSize / oldSize;
                            height = heightResult;
                            width = (int)(width * ratio);
                            FIBITMAP rescaledBitmap = FreeImage.Rescale(currentBitmap, width, height, FREE_IMAGE_FILTER.FILTER_BILINEAR);
                            FreeImage.UnloadEx(ref currentBitmap);
                            currentBitmap.SetNull();
                            if (overwriteSourceCheckBox.Checked)
                            {
                                saved = FreeImage.SaveEx(rescaledBitmap, path, format, saveFlags);
                            }
                            else
                            {
                                saved = FreeImage.SaveEx(rescaledBitmap, Path.Combine(targetDirectoryTextBox.Text, fileName), format, saveFlags);
                            }
                            if (saved)
                            {
                                convertedCount++;
                            }
                            FreeImage.UnloadEx(ref rescaledBitmap);
                            rescaledBitmap.SetNull();
                            return;
                        }
                        // Neither width nor height parses, so a message is shown and the file is
                        // skipped.
                        Invoke(new Action(() => KryptonMessageBox.Show(resources.GetString("s.t.r.i.n.g.1826", culture))));
                        return;
                    }
                    return;
                }
                // Without keep-ratio, both boxes must parse, or the file is skipped with a
                // message.
                if (!Int32.TryParse(widthTextBox.Text, out result) || !Int32.TryParse(heightTextBox.Text, out heightResult))
                {
                    Invoke(new Action(() => KryptonMessageBox.Show(resources.GetString("s.t.r.i.n.g.1826", culture))));
                    return;
                }
                // Rescales only when the size differs and both values are positive. A file already
                // at the requested size is neither saved nor counted, so it does not appear in the
                // target folder.
                if ((result != width || heightResult != height) && result > 0 && heightResult > 0)
                {
                    width = result;
                    height = heightResult;
                    FIBITMAP rescaledBitmap = FreeImage.Rescale(currentBitmap, width, height, FREE_IMAGE_FILTER.FILTER_BILINEAR);
                    FreeImage.UnloadEx(ref currentBitmap);
                    currentBitmap.SetNull();
                    GC.Collect();
                    if (overwriteSourceCheckBox.Checked)
                    {
                        saved = FreeImage.SaveEx(rescaledBitmap, path, format, saveFlags);
                    }
                    else
                    {
                        saved = FreeImage.SaveEx(rescaledBitmap, Path.Combine(targetDirectoryTextBox.Text, fileName), format, saveFlags);
                    }
                    if (saved)
                    {
                        convertedCount++;
                    }
                    FreeImage.UnloadEx(ref rescaledBitmap);
                    rescaledBitmap.SetNull();
                }
            }
            else
            {
                Invoke(new Action(() => KryptonMessageBox.Show(resources.GetString("s.t.r.i.n.g.1826", culture))));
                return;
            }
        }
    }

    /// <summary>
    /// Makes the target, size and percent boxes read-only and disables the buttons and the
    /// overwrite box, because the worker reads them for each file. It then starts ConvertImages on
    /// a background thread, which does not keep the process alive on exit.
    /// </summary>
    private void okButton_Click(object sender, EventArgs e)
    {
        targetDirectoryTextBox.ReadOnly = true;
        heightTextBox.ReadOnly = true;
        widthTextBox.ReadOnly = true;
        percentTextBox.ReadOnly = true;
        browseButton.Enabled = false;
        overwriteSourceCheckBox.Enabled = false;
        okButton.Enabled = false;
        workerThread = new Thread(new ThreadStart(ConvertImages));
        workerThread.IsBackground = true;
        workerThread.Start();
    }

    /// <summary>
    /// Browsing does nothing while overwrite is checked, which matches the read-only target box set
    /// by the checkbox handler.
    /// </summary>
    private void browseButton_Click(object sender, EventArgs e)
    {
        if (!overwriteSourceCheckBox.Checked)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                targetDirectoryTextBox.Text = dialog.SelectedPath;
            }
            dialog.Dispose();
        }
    }

    /// <summary>
    /// Changes only whether the target box can be edited. ConvertImage reads this box's Checked
    /// state for each file to choose the save path.
    /// </summary>
    private void overwriteSourceCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        if (overwriteSourceCheckBox.Checked)
        {
            targetDirectoryTextBox.ReadOnly = true;
        }
        else
        {
            targetDirectoryTextBox.ReadOnly = false;
        }
    }
}
