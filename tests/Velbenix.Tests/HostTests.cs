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
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(owner);
        }

        [Fact]
        public void Start_RunsAsTrialAfterGuideAndNotice()
        {
            HostJobsTests.ResetSettings();
            bool trial = false, buyNow = false, hostVisible = true;
            using (UiDriver ui = new UiDriver())
            {
                ui.When<frmQuickGuide>(f => f.Close())
                  .When<UICtrl.TrialNotice>(f => f.Close())
                  .Then(() =>
                  {
                      frmMain host = Application.OpenForms.OfType<frmMain>().Single();
                      trial = host.trialVersion;
                      buyNow = Field<ToolStripMenuItem>(host, "miBuyNow").Available;
                      hostVisible = host.Visible;
                      host.Close();
                  })
                  .When<frmCloseWindowNotification>(f => f.DialogResult = DialogResult.Yes);
                typeof(frmMain).Assembly.GetType("Velbenix.Program")
                    .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                Assert.Equal(0, ui.Pending);
            }
            Assert.True(trial);
            Assert.True(buyNow);
            Assert.False(hostVisible);
        }
    }
}
