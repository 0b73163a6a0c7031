/*
 * Wraps a multiline script editor, an endless-loop check box and a row of buttons along the
 * bottom, and leaves running the script to the host through RunScriptClick. The editor's lines and
 * the check box state are copied into plain fields whenever they change, so a running script reads
 * those fields and not the controls. Load and save go through file dialogs. The run and stop
 * buttons share one slot and one event, and IsRunning picks which one is visible, so a handler
 * tells run from stop by reading IsRunning.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// A script of SCL commands, one a line, with buttons to load, save and clear script files and to
    /// run it (the run button turns into a stop button while IsRunning), and an endless-loop choice.
    /// ScriptLines and EndlessLoop may be read from the thread that runs the script.
    /// </summary>
    public class SCLScript : UserControl
    {
        private const string FileFilter = "SCL script (*.txt)|*.txt|All files (*.*)|*.*";
        private readonly TextBox textBoxScript = new TextBox();
        private readonly CheckBox checkBoxEndlessLoop = new CheckBox();
        private readonly Button buttonLoad = new Button();
        private readonly Button buttonSave = new Button();
        private readonly Button buttonClear = new Button();
        private readonly Button buttonRun = new Button();
        private readonly Button buttonStop = new Button();
        /// <summary>
        /// Empty until the text first changes, then replaced by a new array on every edit; this
        /// control never alters it in place.
        /// </summary>
        private string[] scriptLines = new string[0];
        private bool endlessLoop;

        public SCLScript()
        {
            textBoxScript.Multiline = true;
            textBoxScript.ScrollBars = ScrollBars.Vertical;
            // The editor takes all but the bottom 56 pixels: 22 for the check box at Height - 52
            // and 24 for the buttons at Height - 26, with small gaps between.
            textBoxScript.Bounds = new Rectangle(0, 0, Width, Height - 56);
            textBoxScript.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Runs on every edit, and also when Script or ScriptLines is set, which keeps the
            // cache current.
            textBoxScript.TextChanged += delegate { scriptLines = textBoxScript.Lines; };
            checkBoxEndlessLoop.Name = "checkBoxEndlessLoop";
            checkBoxEndlessLoop.Bounds = new Rectangle(0, Height - 52, Width, 22);
            checkBoxEndlessLoop.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            checkBoxEndlessLoop.CheckedChanged += delegate { endlessLoop = checkBoxEndlessLoop.Checked; };
            Controls.Add(textBoxScript);
            Controls.Add(checkBoxEndlessLoop);

            Button[] buttons = { buttonLoad, buttonSave, buttonClear, buttonRun };
            string[] names = { "buttonLoad", "buttonSave", "buttonClear", "buttonRun" };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Name = names[i];
                buttons[i].Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                Controls.Add(buttons[i]);
            }
            // Set up apart from the loop above because it starts hidden.
            buttonStop.Name = "buttonStop";
            buttonStop.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonStop.Visible = false;
            Controls.Add(buttonStop);
            LayoutButtons();

            buttonLoad.Click += delegate { LoadScript(); };
            buttonSave.Click += delegate { SaveScript(); };
            buttonClear.Click += delegate { Script = string.Empty; };
            buttonRun.Click += delegate { OnRunScriptClick(); };
            // Run and stop raise the same event.
            buttonStop.Click += delegate { OnRunScriptClick(); };
        }

        public event EventHandler RunScriptClick;

        public string Script
        {
            get { return textBoxScript.Text; }
            set { textBoxScript.Text = value; }
        }

        public string[] ScriptLines
        {
            get { return scriptLines; }
            // Writes the editor, whose TextChanged then refreshes the cached array that the getter
            // returns.
            set { textBoxScript.Lines = value; }
        }

        public bool EndlessLoop
        {
            get { return endlessLoop; }
            // Setting Checked raises CheckedChanged, which updates the cached field.
            set { checkBoxEndlessLoop.Checked = value; }
        }

        /// <summary>While true the run button is shown as the stop button.</summary>
        public bool IsRunning
        {
            get { return buttonStop.Visible; }
            set
            {
                buttonStop.Visible = value;
                buttonRun.Visible = !value;
            }
        }

        public bool ScriptEnabled
        {
            get { return textBoxScript.Enabled; }
            set { textBoxScript.Enabled = value; }
        }

        public bool EndlessLoopEnabled
        {
            get { return checkBoxEndlessLoop.Enabled; }
            set { checkBoxEndlessLoop.Enabled = value; }
        }

        public bool LoadScriptEnabled
        {
            get { return buttonLoad.Enabled; }
            set { buttonLoad.Enabled = value; }
        }

        public bool SaveScriptEnabled
        {
            get { return buttonSave.Enabled; }
            set { buttonSave.Enabled = value; }
        }

        public bool ClearScriptEnabled
        {
            get { return buttonClear.Enabled; }
            set { buttonClear.Enabled = value; }
        }

        public bool RunScriptEnabled
        {
            get { return buttonRun.Enabled; }
            set
            {
                buttonRun.Enabled = value;
                // Enables both buttons so the setting holds when IsRunning switches between them.
                buttonStop.Enabled = value;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The buttons are anchored only to the bottom and left, so their widths and positions
            // are worked out again here.
            LayoutButtons();
        }

        private void LayoutButtons()
        {
            // Four slots with three 2-pixel gaps: a Width of 406 gives 100-pixel buttons at x 0,
            // 102, 204 and 306.
            int width = (Width - 6) / 4;
            Button[] buttons = { buttonLoad, buttonSave, buttonClear, buttonRun, buttonStop };
            for (int i = 0; i < buttons.Length; i++)
            {
                // Math.Min puts the fifth button, stop, in the fourth slot on top of run.
                buttons[i].Bounds = new Rectangle(Math.Min(i, 3) * (width + 2), Height - 26, width, 24);
            }
        }

        private void LoadScript()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = FileFilter;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Replaces the whole script; the new text reaches ScriptLines through
                    // TextChanged.
                    Script = File.ReadAllText(dialog.FileName);
                }
            }
        }

        private void SaveScript()
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = FileFilter;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Saves the editor's text as shown, line breaks included.
                    File.WriteAllText(dialog.FileName, Script);
                }
            }
        }

        private void OnRunScriptClick()
        {
            EventHandler handler = RunScriptClick;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
