using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

// what the test classes share: a screen's field by name, and the message boxes a job shows
static class Dialogs
{
    public static T Get<T>(object o, string name)
    {
        // Private fields of a base class are not found through the derived type, so each type up
        // the chain is asked in turn.
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (f != null) return (T)f.GetValue(o);
        }
        throw new MissingFieldException(name);
    }

    // runs act, answering each message box with `answer`; gives the texts shown
    public static List<string> Msgs(Action act, DialogResult answer = DialogResult.OK)
    {
        var seen = new List<string>();
        // A WinForms timer ticks on the UI thread, which the modal box's own message loop keeps
        // serving while act waits on it.
        var t = new Timer { Interval = 50 };
        t.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                // msgbox_text is a private field of the box's form, read by name.
                seen.Add(Get<string>(f, "msgbox_text"));
                f.DialogResult = answer;
            }
        };
        t.Start();
        try { act(); } finally { t.Stop(); }
        return seen;
    }
}
