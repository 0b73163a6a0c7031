/*
 * Shows a read-only history box above a one-line command box and a clear button, and passes each
 * key released in the command box to the host through CommandKepUp. The host decides what a key
 * means, reading or replacing Command and adding to the history through AppendHistory.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// A command line and the history of commands and replies above it; each key released in the
    /// command line raises CommandKepUp.
    /// </summary>
    public class SCLTerminal : UserControl
    {
        private readonly TextBox textBoxHistory = new TextBox();
        private readonly TextBox textBoxCommand = new TextBox();
        private readonly Button buttonClear = new Button();

        public SCLTerminal()
        {
            textBoxHistory.Multiline = true;
            textBoxHistory.ReadOnly = true;
            textBoxHistory.ScrollBars = ScrollBars.Vertical;
            textBoxHistory.Bounds = new Rectangle(0, 0, Width, Height - 28);
            textBoxHistory.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Width - 64 leaves room for the 62-pixel clear button at the right edge, with a
            // 2-pixel gap.
            textBoxCommand.Bounds = new Rectangle(0, Height - 25, Width - 64, 22);
            textBoxCommand.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            textBoxCommand.KeyUp += delegate (object sender, KeyEventArgs e)
            {
                KeyEventHandler handler = CommandKepUp;
                if (handler != null)
                {
                    // Passes the original key args on, with this control as sender.
                    handler(this, e);
                }
            };
            buttonClear.Name = "buttonClear";
            buttonClear.Bounds = new Rectangle(Width - 62, Height - 26, 62, 24);
            buttonClear.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonClear.Click += delegate { ClearHistory(); };
            Controls.Add(textBoxHistory);
            Controls.Add(textBoxCommand);
            Controls.Add(buttonClear);
        }

        public event KeyEventHandler CommandKepUp;

        public string Command
        {
            get { return textBoxCommand.Text; }
            set { textBoxCommand.Text = value; }
        }

        public bool CommandEnabled
        {
            get { return textBoxCommand.Enabled; }
            set { textBoxCommand.Enabled = value; }
        }

        public bool ClearEnabled
        {
            get { return buttonClear.Enabled; }
            set { buttonClear.Enabled = value; }
        }

        public bool ShowHelpButton { get; set; }

        public void AppendHistory(string text)
        {
            // Adds the text exactly as given, with no line break, so the caller supplies its own.
            textBoxHistory.AppendText(text);
        }

        public void ClearHistory()
        {
            // Empties the history only; the command line keeps its text.
            textBoxHistory.Clear();
        }
    }
}
