using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace Velbenix.Tests
{
    /// <summary>
    /// Drives forms the way a user would while a modal loop runs: ShowDialog and Application.Run
    /// pump this thread's messages, so a WinForms timer ticks inside them. Each step waits until
    /// an open, visible form of its type is there, then acts on it; steps run in order. Past the
    /// time limit every open form is closed, so a test fails instead of hanging.
    /// </summary>
    internal sealed class UiDriver : IDisposable
    {
        private readonly Queue<KeyValuePair<Func<Form, bool>, Action<Form>>> steps =
            new Queue<KeyValuePair<Func<Form, bool>, Action<Form>>>();
        private readonly DateTime deadline;
        private readonly SynchronizationContext previousContext;
        private System.Windows.Forms.Timer timer;

        public bool TimedOut { get; private set; }

        public UiDriver(int seconds = 30)
        {
            deadline = DateTime.Now.AddSeconds(seconds);
            // As under Application.Run, background work reports back on this UI thread.
            previousContext = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            startTimer();
        }

        public int Pending
        {
            get { return steps.Count; }
        }

        public UiDriver When<T>(Action<T> action) where T : Form
        {
            steps.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T, f => action((T)f)));
            return this;
        }

        /// <summary>
        /// A step that needs no form: it runs on the first tick after the steps before it.
        /// </summary>
        public UiDriver Then(Action action)
        {
            steps.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(null, f => action()));
            return this;
        }

        private void startTimer()
        {
            timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += timer_Tick;
            timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            if (DateTime.Now > deadline)
            {
                TimedOut = true;
                timer.Stop();
                for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                    Application.OpenForms[i].Close();
                return;
            }
            if (steps.Count == 0)
                return;
            KeyValuePair<Func<Form, bool>, Action<Form>> step = steps.Peek();
            if (step.Key == null)
            {
                run(step, null);
                return;
            }
            // Newest first, so a window an earlier test left open is not taken for this one.
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
            {
                Form form = Application.OpenForms[i];
                if (form.Visible && step.Key(form))
                {
                    run(step, form);
                    return;
                }
            }
        }

        private void run(KeyValuePair<Func<Form, bool>, Action<Form>> step, Form form)
        {
            // A timer does not tick again inside its own Tick, so a fresh one drives whatever
            // modal dialog the step opens.
            steps.Dequeue();
            System.Windows.Forms.Timer current = timer;
            current.Stop();
            startTimer();
            step.Value(form);
            current.Dispose();
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
            SynchronizationContext.SetSynchronizationContext(previousContext);
        }
    }
}
