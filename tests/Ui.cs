// Test helpers: answer the program's own message boxes and dialogs and pump the UI thread.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Ui
{
    /// <summary>Texts of the message boxes answered so far.</summary>
    public static readonly List<string> Seen = new List<string>();

    /// <summary>Clicks, in turn, the button with each given text on the message boxes that open;
    /// once the list is used up, "OK" (else "Yes"). Dispose the timer to stop.</summary>
    public static Timer Answer(params string[] buttons)
    {
        var queue = new Queue<string>(buttons);
        // A Windows Forms timer ticks on the UI thread, so it fires only while a message loop,
        // modal ones included, is running.
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            // Copied to a list because clicking a button closes the box and changes OpenForms
            // mid-walk.
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
            {
                var field = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                var found = box.Controls.OfType<Button>().ToList();
                string want = queue.Count > 0 ? queue.Peek() : (found.Any(b => b.Text == "OK") ? "OK" : "Yes");
                Button button = found.FirstOrDefault(b => b.Text == want);
                // A box lacking the wanted button stays open and the queue keeps its entry.
                if (button == null) continue;
                if (queue.Count > 0) queue.Dequeue();
                Seen.Add(field == null ? "" : (string)field.GetValue(box));
                button.PerformClick();
            }
        };
        timer.Start();
        return timer;
    }

    /// <summary>Runs the action once on the first open form of type T (a dialog shown with ShowDialog, say).</summary>
    public static Timer When<T>(Action<T> action) where T : Form
    {
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            if (form == null) return;
            // Stopped before the action, so a dialog it opens modally cannot let a later tick run
            // it again.
            timer.Stop();
            action(form);
        };
        timer.Start();
        return timer;
    }

    /// <summary>Pumps the UI thread until the condition holds; false on timeout.</summary>
    public static bool Pump(Func<bool> until, int timeoutMs = 15000)
    {
        DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
        while (!until())
        {
            if (DateTime.Now > end) return false;
            // Keeps timers and queued messages running while this waits on the UI thread.
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }
        return true;
    }

    /// <summary>A private field of the program's object.</summary>
    public static T Field<T>(object target, string name)
    {
        // Finds only fields declared on the runtime type; a wrong name ends in
        // NullReferenceException.
        return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
    }

    /// <summary>Calls a private method of the program's object.</summary>
    public static object Call(object target, string name, params object[] args)
    {
        return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
    }
}
