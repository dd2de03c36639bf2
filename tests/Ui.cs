/*
 * A Windows Forms timer scans the open forms every 200 ms, but it ticks only while a message loop
 * is pumping. Find and Call let tests reach controls and non-public event handlers by name without
 * clicking.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace SSDUUtil.Tests
{
    /// <summary>
    /// Plays the user while a modal loop runs: every tick hands each new open form to act,
    /// and closes message boxes, keeping their texts.
    /// </summary>
    public sealed class Ui : IDisposable
    {
        /// <summary>
        /// Texts of the closed message boxes, in the order they were seen.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        private readonly Timer timer = new Timer { Interval = 200 };

        public Ui(Action<Form> act)
        {
            timer.Tick += (s, e) =>
            {
                // The list is copied first, because closing a form changes Application.OpenForms
                // during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // The callback marks a form as handled by setting its Tag. An untagged form is
                    // passed to the callback again on every tick.
                    if (f.Tag != null) continue;
                    // The message box is recognised by its type name, and its text is read from a
                    // private field.
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        f.Close();
                    }
                    else if (act != null)
                    {
                        act(f);
                    }
                }
            };
            timer.Start();
        }

        public static Control Find(Control form, string name)
        {
            // Searches all nested controls and takes the first match; throws when none exists.
            return form.Controls.Find(name, true)[0];
        }

        public static void Call(object target, string method)
        {
            // Handlers are called as (sender, EventArgs) with a null sender, so only handlers with
            // that signature fit.
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .Invoke(target, new object[] { null, EventArgs.Empty });
        }

        public void Dispose()
        {
            // After stopping, forms opened later are neither handled nor closed.
            timer.Stop();
        }
    }
}
