/*
 * Tests the lorem ipsum generator in three ways. It is opened as a dialog from the host, run in
 * quiet mode, where it copies text and reports through the done window, and called as a static
 * text builder with fixed seeds. Sentences are counted by splitting after a period followed by a
 * space, and paragraphs by splitting on a blank CRLF line. Those are the separators the generated
 * text must use.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Velbenix.Properties;
using Xunit;

namespace Velbenix.Tests
{
    public class IpsumGeneratorTests
    {
        /// <summary>
        /// The start of the standard text. Standard output must begin with its first words, and the
        /// quiet run's text starts with all of it.
        /// </summary>
        private const string Opening = "Lorem ipsum dolor sit amet, consectetur adipiscing elit";

        private static T Field<T>(object owner, string name)
        {
            return HostTests.Field<T>(owner, name);
        }

        [Fact]
        public void Dialog_OpensWithSavedOptions_CopiesTheText_SavesOptionsOnClose()
        {
            Settings s = Settings.Default;
            HostJobsTests.ResetSettings();
            // The saved options are set before the host starts, so the dialog shows them when it
            // opens.
            s.IG_TextStyle = "Random";
            s.IG_ItemsType = "Words";
            s.IG_ItemsNumber = 7;
            frmMain host = HostJobsTests.StartHost();
            string loaded = null, generated = null;
            try
            {
                using (UiDriver ui = new UiDriver())
                {
                    ui.When<frmIpsumGenerator>(f =>
                    {
                        loaded = Field<ComboBox>(f, "cmbTextStyle").Text + " " + Field<ComboBox>(f, "cmbItemsType").Text +
                            " " + Field<NumericUpDown>(f, "nudItemsNumber").Value;
                        // The dialog's items are changed, text is generated and copied, and then
                        // Close is pressed. The options it saves on closing are checked after
                        // Reload.
                        Field<ComboBox>(f, "cmbItemsType").SelectedItem = "Sentences";
                        Field<NumericUpDown>(f, "nudItemsNumber").Value = 2;
                        Field<Button>(f, "btnGenerate").PerformClick();
                        generated = Field<TextBox>(f, "txtResult").Text;
                        Field<Button>(f, "btnCopy").PerformClick();
                        Field<Button>(f, "btnClose").PerformClick();
                    });
                    // false opens the dialog; the quiet test below passes true.
                    host.ipsumGenerator(false);
                    Assert.Equal(0, ui.Pending);
                }
                Assert.Equal("Random Words 7", loaded);
                // The lookbehind splits after each period that is followed by a space and keeps
                // the periods, so two sentences give two pieces.
                Assert.Equal(2, Regex.Split(generated, @"(?<=\.) ").Length);
                Assert.Equal(generated, Clipboard.GetText());
            }
            finally
            {
                HostJobsTests.StopHost(host);
            }
            s.Reload();
            Assert.Equal("Random", s.IG_TextStyle);
            Assert.Equal("Sentences", s.IG_ItemsType);
            Assert.Equal(2, s.IG_ItemsNumber);
        }

        [Fact]
        public void Quiet_CopiesTheTextWithoutTheDialog_ThenTheDoneWindow()
        {
            HostJobsTests.ResetSettings();
            // Window mode makes the done message a form that the driver can answer.
            Settings.Default.ClippingDoneMessageMode = "Window";
            frmMain host = HostJobsTests.StartHost();
            try
            {
                Clipboard.SetText("before");
                ClippingDoneMsgType? message = null;
                // TimedOut is not checked here; Pending 0 shows that the done window came up and
                // was closed.
                using (UiDriver ui = new UiDriver(10))
                {
                    ui.When<frmClippingDone>(f => { message = f.MessageType; f.Close(); });
                    host.ipsumGenerator(true);
                    Assert.Equal(0, ui.Pending);
                }
                Assert.Equal(ClippingDoneMsgType.IpsumGenerator, message);
                string text = Clipboard.GetText();
                Assert.StartsWith(Opening, text);
                // The quiet result holds three paragraphs separated by blank lines.
                Assert.Equal(3, Regex.Split(text, "\r\n\r\n").Length);
            }
            finally
            {
                HostJobsTests.StopHost(host);
            }
        }

        [Theory]
        [InlineData("Standard", "Words", 3)]
        [InlineData("Standard", "Words", 20)]
        [InlineData("Random", "Words", 7)]
        [InlineData("Standard", "Sentences", 4)]
        [InlineData("Random", "Sentences", 5)]
        [InlineData("Standard", "Paragraphs", 3)]
        [InlineData("Random", "Paragraphs", 2)]
        public void GenerateText_GivesExactlyTheItemsAsked(string style, string type, int number)
        {
            // Twenty seeds per case, because the Random style changes with the seed and every
            // count must hold for each of them.
            for (int seed = 0; seed < 20; seed++)
            {
                string text = frmIpsumGenerator.generateText(style, type, number, new Random(seed));
                if (style == "Standard")
                    Assert.StartsWith(string.Join(" ", Opening.Split(' ').Take(number)), text);
                if (type == "Words")
                {
                    // Words output is a single run of exactly number words separated by single
                    // spaces, with no paragraph breaks.
                    Assert.Equal(number, text.Split(' ').Length);
                    continue;
                }
                string[] paragraphs = Regex.Split(text, "\r\n\r\n");
                // The Sentences type gives one paragraph; the Paragraphs type gives number
                // paragraphs.
                Assert.Equal(type == "Paragraphs" ? number : 1, paragraphs.Length);
                foreach (string paragraph in paragraphs)
                {
                    string[] sentences = Regex.Split(paragraph, @"(?<=\.) ");
                    if (type == "Sentences")
                        Assert.Equal(number, sentences.Length);
                    else
                        Assert.InRange(sentences.Length, 4, 8);
                    foreach (string sentence in sentences)
                        Assert.Matches(@"^[A-Z][a-z ,]*\.$", sentence);
                }
            }
        }
    }
}
