using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ELLATRO.Communication;
using ELLATRO.Globalization;
using ELLATRO.WinControl;

namespace ELLATRO.BLDConfigurator.AppMain
{
    /// <summary>
    /// A window that runs a script of SCL commands over the main window's link: each line is sent
    /// and its reply shown, "%N" waits N ms, and the script repeats while its endless loop is chosen.
    /// </summary>
    public class ScriptForm : Form
    {
        private readonly ICommunication _communication;
        private readonly SCLScript sclScript = new SCLScript();
        private readonly SCLTerminal sclTerminal = new SCLTerminal();
        private volatile bool isStopping;

        public ScriptForm(ICommunication communication)
        {
            _communication = communication;
            Name = "ScriptForm";
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            ClientSize = new Size(420, 300);
            sclScript.Name = "sclScript";
            sclScript.Bounds = new Rectangle(6, 6, 200, 288);
            sclTerminal.Name = "sclTerminal";
            sclTerminal.Bounds = new Rectangle(214, 6, 200, 288);
            sclTerminal.CommandEnabled = false;
            sclScript.RunScriptClick += new EventHandler(sclScript_RunScriptClick);
            FormClosing += delegate { isStopping = true; };
            Controls.Add(sclScript);
            Controls.Add(sclTerminal);
            Language.SetLanguage(this);
        }

        private void sclScript_RunScriptClick(object sender, EventArgs e)
        {
            if (sclScript.IsRunning)
            {
                isStopping = true;
                return;
            }
            if (!_communication.IsOpen || sclScript.Script.Length == 0)
            {
                return;
            }

            isStopping = false;
            sclScript.IsRunning = true;
            Language.SetLanguage(sclScript);
            Thread thread = new Thread(RunScript);
            thread.IsBackground = true;
            thread.Start();
        }

        private void RunScript()
        {
            do
            {
                foreach (string line in sclScript.ScriptLines)
                {
                    if (isStopping)
                    {
                        break;
                    }
                    if (line.StartsWith("%"))
                    {
                        int delay;
                        int.TryParse(line.Substring(1), out delay);
                        Thread.Sleep(delay);
                    }
                    else if (line.Length > 0)
                    {
                        string reply = CommunicationHelper.ExecuteSCLCommandWithResponse(_communication, line);
                        Invoke(new UpdateHistoryEventHandler(sclTerminal.AppendHistory), ">>" + line + "]" + reply + Environment.NewLine);
                    }
                }
            }
            while (sclScript.EndlessLoop && !isStopping);

            if (!IsDisposed)
            {
                BeginInvoke(new StopScript(ScriptEnded));
            }
        }

        private void ScriptEnded()
        {
            sclScript.IsRunning = false;
            Language.SetLanguage(sclScript);
        }
    }
}
