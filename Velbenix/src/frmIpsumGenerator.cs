/*
 * Generates placeholder Latin text in a form and can copy it to the clipboard. doGenerate reads
 * the style, item type and count controls and passes them, with the form's shared Random, to the
 * static generateText. generateText builds the text from makeWords, makeSentence and
 * makeParagraph, and doGenerate shows the result in txtResult. Copying goes through
 * copyToClipboard, which records success in copyDone so that getOptions can report it. A host can
 * call setOptions before showing the form and getOptions afterwards to keep the user's choices.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;

namespace Velbenix
{
    public partial class frmIpsumGenerator : Form
    {
        /// <summary>
        /// Split on spaces this gives eight tokens, and the fifth is "amet," with its comma; the
        /// Words case counts items against these tokens.
        /// </summary>
        const string standardOpening = "Lorem ipsum dolor sit amet, consectetur adipiscing elit";

        /// <summary>
        /// makeWords picks from this pool at random, with repetition. Every entry is lowercase, so
        /// makeSentence is the only place that capitalises.
        /// </summary>
        static readonly string[] latinWords = {
            "lorem", "ipsum", "dolor", "sit", "amet", "consectetur", "adipiscing", "elit",
            "sed", "do", "eiusmod", "tempor", "incididunt", "ut", "labore", "et", "magna",
            "aliqua", "enim", "ad", "minim", "veniam", "quis", "nostrud", "exercitation",
            "ullamco", "laboris", "nisi", "aliquip", "ex", "ea", "commodo", "consequat",
            "duis", "aute", "irure", "in", "reprehenderit", "voluptate", "velit", "esse",
            "cillum", "fugiat", "nulla", "pariatur", "excepteur", "sint", "occaecat",
            "cupidatat", "non", "proident", "sunt", "culpa", "qui", "officia", "deserunt",
            "mollit", "anim", "id", "est", "laborum"
        };

        /// <summary>
        /// When set, doGenerate copies every result and keeps the form open, whatever
        /// chkCopyAndClose says.
        /// </summary>
        public bool quietMode;

        /// <summary>
        /// Set only through setOptions. Together with chkDisplayMessage it decides whether
        /// copyToClipboard shows its own dialog.
        /// </summary>
        bool windowMessage;
        /// <summary>
        /// Becomes true after the first successful clipboard write and is never reset, so
        /// getOptions reports whether any copy succeeded while this form was open.
        /// </summary>
        bool copyDone;
        /// <summary>
        /// One instance is shared by every generation, so repeated clicks give different text.
        /// </summary>
        Random random = new Random();

        public frmIpsumGenerator()
        {
            InitializeComponent();
        }

        /// <summary>
        /// If a value is not in a combo box, IndexOf returns -1 and that box is left with no
        /// selection. itemsNumber must lie within the range of nudItemsNumber, or NumericUpDown
        /// throws.
        /// </summary>
        public void setOptions(string textStyle, string itemsType, int itemsNumber, bool autoCopyAndClose, bool displayMessage, bool windowMessage)
        {
            cmbTextStyle.SelectedIndex = cmbTextStyle.Items.IndexOf(textStyle);
            cmbItemsType.SelectedIndex = cmbItemsType.Items.IndexOf(itemsType);
            nudItemsNumber.Value = itemsNumber;
            chkCopyAndClose.Checked = autoCopyAndClose;
            chkDisplayMessage.Checked = displayMessage;
            this.windowMessage = windowMessage;
        }

        /// <summary>
        /// Takes a snapshot of the current control values for the host to store. copyDone is
        /// included so the host knows whether a copy took place.
        /// </summary>
        public Hashtable getOptions()
        {
            Hashtable options = new Hashtable();
            options["textStyle"] = cmbTextStyle.Text;
            options["itemType"] = cmbItemsType.Text;
            options["itemsNumber"] = (int)nudItemsNumber.Value;
            options["autoCopyAndClose"] = chkCopyAndClose.Checked;
            options["displayMessageAfterDone"] = chkDisplayMessage.Checked;
            options["displayCopyDoneMsg"] = copyDone;
            return options;
        }

        public void doGenerate()
        {
            txtResult.Text = generateText(cmbTextStyle.Text, cmbItemsType.Text, (int)nudItemsNumber.Value, random);

            // Quiet mode copies without closing the form; chkCopyAndClose copies and then closes
            // it.
            if (chkCopyAndClose.Checked || quietMode)
            {
                copyToClipboard();
                if (!quietMode) this.Close();
            }
        }

        private void copyToClipboard()
        {
            // A clipboard failure is swallowed: copyDone keeps its previous value and no message
            // is shown.
            try
            {
                Clipboard.SetText(txtResult.Text);
                copyDone = true;
            }
            catch { return; }

            // In Balloon mode frmMain shows the message itself.
            if (windowMessage && chkDisplayMessage.Checked)
            {
                frmClippingDone frmFormClippingDone = new frmClippingDone();
                frmFormClippingDone.MessageType = ClippingDoneMsgType.IpsumGenerator;
                frmFormClippingDone.ShowDialog();
                frmFormClippingDone.Dispose();
            }
        }

        /// <summary>
        /// "Words": itemsNumber words separated by single spaces. "Sentences": itemsNumber
        /// sentences separated by a space. Anything else: itemsNumber paragraphs of 4 to 8
        /// sentences separated by an empty line. With "Standard" the text begins with the classic
        /// "Lorem ipsum" opening.
        /// </summary>
        internal static string generateText(string textStyle, string itemsType, int itemsNumber, Random random)
        {
            // Any style other than "Standard" produces purely random text.
            bool standard = (textStyle == "Standard");

            if (itemsType == "Words")
            {
                if (!standard) return makeWords(random, itemsNumber);

                // Example: itemsNumber 3 gives "Lorem ipsum dolor". itemsNumber 10 gives the whole
                // eight-token opening plus 2 random words.
                string[] opening = standardOpening.Split(' ');
                if (itemsNumber <= opening.Length)
                    return String.Join(" ", opening, 0, itemsNumber);
                return standardOpening + " " + makeWords(random, itemsNumber - opening.Length);
            }

            // Sentences and paragraphs share this builder, and only the first item gets the
            // standard opening.
            StringBuilder text = new StringBuilder();
            if (itemsType == "Sentences")
            {
                for (int i = 0; i < itemsNumber; i++)
                {
                    if (i > 0) text.Append(" ");
                    text.Append(makeSentence(random, (standard && i == 0) ? standardOpening : null));
                }
                return text.ToString();
            }

            for (int i = 0; i < itemsNumber; i++)
            {
                // Paragraphs are separated by a blank line, using Windows line endings.
                if (i > 0) text.Append("\r\n\r\n");
                text.Append(makeParagraph(random, (standard && i == 0) ? standardOpening : null));
            }
            return text.ToString();
        }

        /// <summary>
        /// A count of 0 returns an empty string.
        /// </summary>
        private static string makeWords(Random random, int count)
        {
            string[] words = new string[count];
            for (int i = 0; i < count; i++)
                words[i] = latinWords[random.Next(latinWords.Length)];
            return String.Join(" ", words);
        }

        /// <summary>
        /// A capitalised sentence ending in a full stop; when start is given it begins with it
        /// and continues with a few random words.
        /// </summary>
        private static string makeSentence(Random random, string start)
        {
            // The given opening already starts with a capital, so it is used as it is. It is
            // followed by 3 to 7 random words, because the upper bound of Next is exclusive.
            if (start != null)
                return start + " " + makeWords(random, random.Next(3, 8)) + ".";

            // Each sentence has 6 to 12 words. The count is always at least 1, so sentence[0]
            // exists for the capitalisation.
            string sentence = makeWords(random, random.Next(6, 13));
            return Char.ToUpper(sentence[0]) + sentence.Substring(1) + ".";
        }

        private static string makeParagraph(Random random, string start)
        {
            // Next(4, 9) yields 4 to 8 sentences, and only the first one receives start.
            int count = random.Next(4, 9);
            string[] sentences = new string[count];
            for (int i = 0; i < count; i++)
                sentences[i] = makeSentence(random, i == 0 ? start : null);
            return String.Join(" ", sentences);
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            doGenerate();
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            copyToClipboard();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
