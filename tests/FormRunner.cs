using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Each test runs a form on the test's own thread; two message loops at once are not wanted.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs a form as the program does, under a message loop, and answers its message boxes.
/// </summary>
internal static class FormRunner
{
    /// <summary>
    /// Runs the form until it closes. start acts on it once it is shown; each message box that opens
    /// meanwhile has its text recorded and is closed. When finished is given, the form is closed once it
    /// returns true while no message box is open; a form still open after 30 seconds fails the test, as
    /// does a message box opened, or a close asked for, off the form's thread.
    /// </summary>
    public static List<string> Run(Form form, Action start, Func<bool> finished = null)
    {
        List<string> messages = new List<string>();
        List<Form> answered = new List<Form>();
        DateTime deadline = DateTime.Now.AddSeconds(30);
        bool timedOut = false;
        bool offThread = false;
        form.FormClosing += (sender, e) => offThread |= form.InvokeRequired;
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            Form[] open = Application.OpenForms.Cast<Form>().Where(other => other != form).ToArray();
            foreach (Form box in open.Except(answered))
            {
                answered.Add(box);
                offThread |= box.InvokeRequired;
                messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.BeginInvoke(new Action(box.Close));
            }
            timedOut = DateTime.Now > deadline;
            if (timedOut || (open.Length == 0 && finished != null && finished()))
            {
                form.Close();
            }
        };
        form.Shown += (sender, e) =>
        {
            timer.Start();
            start();
        };
        Application.Run(form);
        timer.Dispose();
        Assert.False(timedOut, "the form did not close");
        Assert.False(offThread, "a message box or the close came from another thread");
        return messages;
    }

    public static T Find<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true).Single();
    }
}
