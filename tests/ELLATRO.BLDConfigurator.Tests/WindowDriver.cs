using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ELLATRO.BLDConfigurator.AppMain;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ELLATRO.BLDConfigurator.Tests
{
    /// <summary>
    /// Runs the program's main window on the test's thread as Program.Main builds it, reads its
    /// controls by name and answers the message boxes it shows.
    /// </summary>
    public sealed class WindowDriver : IDisposable
    {
        private readonly System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer();
        private readonly Queue<DialogResult> answers = new Queue<DialogResult>();
        private readonly List<KeyValuePair<Type, Action<Form>>> dialogActions = new List<KeyValuePair<Type, Action<Form>>>();
        private readonly Queue<Action<CommonDialog>> commonDialogActions = new Queue<Action<CommonDialog>>();
        private int commonDialogTicks;

        public WindowDriver()
        {
            AppSettings.IsACLMode = true;
            AppSettings.SupperMode = false;
            AppSettings.FileDriveVersion = string.Empty;
            AppSettings.FirmwareIsLaterThanG = false;
            AppSettings.FirmwareIsLaterThanH = false;
            AppSettings.FirmwareIsSupportModbus = false;
            Messages = new List<string>();
            answerer.Interval = 50;
            answerer.Tick += delegate { AnswerMessageBoxes(); };
            answerer.Start();
            Form = new MainForm();
            Form.Show();
            Pump(300);
        }

        public MainForm Form { get; private set; }

        /// <summary>The texts of the message boxes shown so far.</summary>
        public List<string> Messages { get; private set; }

        /// <summary>The next message box is answered so (the others with OK).</summary>
        public void Answer(DialogResult result)
        {
            answers.Enqueue(result);
        }

        /// <summary>The next window of type T that opens gets this done to it.</summary>
        public void OnDialog<T>(Action<T> action) where T : Form
        {
            dialogActions.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), form => action((T)form)));
        }

        /// <summary>The next file dialog gets this file name and is confirmed; then the action runs.</summary>
        public void OnFileDialog(string fileName, Action afterwards = null)
        {
            // Mono's dialog opens in the folder it remembers; when that is gone, Open shows a box inside
            // the answering Tick that nobody answers. It opens in the chosen file's folder instead.
            Type config = typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig");
            if (config != null)
            {
                config.GetMethod("SetValue").Invoke(null, new object[] { "FileDialog", "LastFolder", System.IO.Path.GetDirectoryName(fileName) });
            }
            commonDialogActions.Enqueue(dialog =>
            {
                ((ComboBox)Field(dialog, "fileNameComboBox")).Text = fileName;
                ((Button)Field(dialog, "openSaveButton")).PerformClick();
                if (afterwards != null)
                {
                    afterwards();
                }
            });
        }

        /// <summary>The next print or file dialog is cancelled.</summary>
        public void CancelDialog()
        {
            commonDialogActions.Enqueue(dialog => ((Form)Field(dialog, "form")).DialogResult = DialogResult.Cancel);
        }

        public T Get<T>(string name)
        {
            return (T)Field(Form, name);
        }

        /// <summary>Sets a field of the window, such as a flag that another exchange holds.</summary>
        public void Set(string name, object value)
        {
            typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Form, value);
        }

        public static object Field(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public object Call(string method, params object[] arguments)
        {
            return typeof(MainForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(Form, arguments);
        }

        public void Pump(int milliseconds)
        {
            PumpUntil(() => false, milliseconds);
        }

        /// <summary>Lets the window work until the condition holds; false when it never did.</summary>
        public bool PumpUntil(Func<bool> condition, int timeout = 5000)
        {
            int start = Environment.TickCount;
            while (Environment.TickCount - start < timeout)
            {
                Application.DoEvents();
                if (condition())
                {
                    return true;
                }
                Thread.Sleep(10);
            }
            return false;
        }

        /// <summary>Chooses a port in the window, as the user does in its port list.</summary>
        public void ChoosePort(string portName)
        {
            Control settings = Get<Control>("communicationSettings");
            ComboBox ports = (ComboBox)settings.Controls[1];
            if (!ports.Items.Contains(portName))
            {
                ports.Items.Add(portName);
            }
            ports.SelectedItem = portName;
        }

        /// <summary>Chooses the drive's port and waits until the window found the drive.</summary>
        public void Connect(DriveStandIn drive)
        {
            ChoosePort(drive.PortName);
            Assert.True(PumpUntil(() => Get<TextBox>("textBoxVersion").Text.Length > 0), "the drive was not found");
        }

        /// <summary>The color of a lamp of a status list.</summary>
        public Color Lamp(string statusList, int index)
        {
            return Get<Control>(statusList).Controls[2 * index].BackColor;
        }

        private void AnswerMessageBoxes()
        {
            foreach (Form form in Application.OpenForms)
            {
                FieldInfo owner = form.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
                CommonDialog dialog = owner == null ? null : owner.GetValue(form) as CommonDialog;
                // A file or print dialog is answered once it has settled, a few ticks after it shows.
                if (dialog != null && form.Visible && commonDialogActions.Count > 0 && ++commonDialogTicks > 6)
                {
                    commonDialogTicks = 0;
                    commonDialogActions.Dequeue()(dialog);
                    return;
                }
                int action = dialogActions.FindIndex(a => a.Key.IsInstanceOfType(form));
                if (action >= 0 && form.Visible)
                {
                    Action<Form> act = dialogActions[action].Value;
                    dialogActions.RemoveAt(action);
                    act(form);
                    return;
                }
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null && form.Visible)
                {
                    Messages.Add((string)text.GetValue(form));
                    form.DialogResult = answers.Count > 0 ? answers.Dequeue() : DialogResult.OK;
                    return;
                }
            }
        }

        public void Dispose()
        {
            ((ELLATRO.Communication.ICommunication)Field(Form, "_communication")).Close();
            Get<System.Windows.Forms.Timer>("timerStatus").Stop();
            Form.Dispose();
            answerer.Dispose();
        }
    }
}
