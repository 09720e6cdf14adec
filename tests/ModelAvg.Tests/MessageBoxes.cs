/*
 * Answers message boxes shown by the code under test so that no test blocks on one. A Windows
 * Forms timer ticks every 100 ms inside the box's message loop. On each tick it records each box's
 * caption and sets the box's DialogResult to the given answer, which closes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ModelAvg.Tests
{
    /// <summary>
    /// While alive, answers each message box the code under test shows, and keeps its caption.
    /// </summary>
    public class MessageBoxes : IDisposable
    {
        public readonly List<string> Captions = new List<string>();
        private readonly Timer timer = new Timer();

        public MessageBoxes(DialogResult answer = DialogResult.OK)
        {
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.GetType().Name != "MessageBoxForm") continue;
                    Captions.Add(form.Text);
                    form.DialogResult = answer;
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            // Disposing stops the polling, so a box shown afterwards stays open.
            timer.Dispose();
        }
    }
}
