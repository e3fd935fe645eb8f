using System;
using System.Windows.Forms;

internal static class Program
{
    /// <summary>
    /// With a folder argument, runs the batch resize form for it; without one, runs the rotate
    /// dialog and writes the chosen angle to standard output.
    /// </summary>
    [STAThread]
    private static void Main(string[] args)
    {
        if (args.Length > 0)
        {
            Application.Run(new BatchImageConverterForm(ResourceStrings.GetResourceManager(), ResourceStrings.GetCulture(), args[0], false));
            return;
        }
        RotateDialog dialog = new RotateDialog(ResourceStrings.GetResourceManager(), ResourceStrings.GetCulture());
        Application.Run(dialog);
        Console.WriteLine(dialog.GetRotationAngle());
    }
}
