/*
 * Provides the reflection helpers that every test class uses to read private fields and call
 * private handlers, and one test that starts the application through its entry point. That test
 * answers the quick guide and trial notice, inspects the main form once they are gone, closes it
 * and confirms the close warning, so that Main returns and the assertions can run.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Velbenix.Properties;
using Xunit;

namespace Velbenix.Tests
{
    public class HostTests
    {
        internal static T Field<T>(object owner, string name)
        {
            // The field is looked up on the runtime type of owner only, whatever its visibility. A
            // name that is not found makes GetField return null, and the call then throws.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// Calls a method of owner by name, also a private or protected one of a base class.
        /// </summary>
        internal static object Call(object owner, string name, params object[] args)
        {
            MethodInfo method = null;
            // Walks from the runtime type up through its base types, asking each only for methods
            // declared there, until one is found. This reaches protected members such as Control's
            // OnMouseDown.
            for (Type t = owner.GetType(); method == null; t = t.BaseType)
                method = t.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            return method.Invoke(owner, args);
        }

        [Fact]
        public void Start_RunsAsTrialAfterGuideAndNotice()
        {
            HostJobsTests.ResetSettings();
            bool trial = false, buyNow = false, hostVisible = true;
            using (UiDriver ui = new UiDriver())
            {
                // The answers are queued in the order the forms come up: guide, trial notice, a
                // step that inspects and closes the host, and then the confirmation that closing
                // raises.
                ui.When<frmQuickGuide>(f => f.Close())
                  .When<UICtrl.TrialNotice>(f => f.Close())
                  .Then(() =>
                  {
                      // Main created the form itself, so it is found among the open forms. Its
                      // values are captured here while it is still open and checked only after
                      // Main returns.
                      frmMain host = Application.OpenForms.OfType<frmMain>().Single();
                      trial = host.trialVersion;
                      buyNow = Field<ToolStripMenuItem>(host, "miBuyNow").Available;
                      hostVisible = host.Visible;
                      host.Close();
                  })
                  .When<frmCloseWindowNotification>(f => f.DialogResult = DialogResult.Yes);
                // Program and Main are not public, so the entry point is found by name in the
                // host's assembly and invoked with no arguments.
                typeof(frmMain).Assembly.GetType("Velbenix.Program")
                    .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                Assert.Equal(0, ui.Pending);
            }
            Assert.True(trial);
            Assert.True(buyNow);
            // The app must start as a trial, with the buy item available and the host itself not
            // visible.
            Assert.False(hostVisible);
        }
    }
}
