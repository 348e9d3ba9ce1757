using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using App;
using VarCom10;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs the tests' window work on one UI thread that holds the program's main window, and
    /// answers the modal dialogs the program shows: each with the next queued answer, else it is
    /// cancelled. Every dialog's text is kept in Shown.
    /// </summary>
    public static class Ui
    {
        private static MainWindow sMain;
        private static readonly Queue<Action<Form>> sAnswers = new Queue<Action<Form>>();
        private static readonly HashSet<Form> sSeen = new HashSet<Form>();
        public static readonly List<string> Shown = new List<string>();
        private static Exception sAnswerFailure;

        public static MainWindow Main
        {
            get
            {
                if (sMain == null)
                {
                    ManualResetEvent ready = new ManualResetEvent(false);
                    Thread thread = new Thread(() =>
                    {
                        Application.ThreadException += (sender, e) => sAnswerFailure = sAnswerFailure ?? e.Exception;
                        sMain = new MainWindow();
                        sMain.Show();
                        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                        timer.Tick += (sender, e) => AnswerDialogs();
                        timer.Start();
                        ready.Set();
                        Application.Run(sMain);
                    });
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.IsBackground = true;
                    thread.Start();
                    ready.WaitOne();
                }
                return sMain;
            }
        }

        public static void Run(Action action)
        {
            Exception failure = null;
            Main.Invoke((MethodInvoker)(() =>
            {
                try
                {
                    Shown.Clear();
                    sAnswers.Clear();
                    sAnswerFailure = null;
                    Stubs.AppServer.Reset();
                    action();
                }
                catch (Exception e)
                {
                    failure = sAnswerFailure ?? e;
                }
                finally
                {
                    foreach (Form child in sMain.MdiChildren)
                    {
                        child.FormClosing += (sender, e) => e.Cancel = false;
                        child.Close();
                    }
                    Application.DoEvents();
                }
            }));
            failure = failure ?? sAnswerFailure;
            if (failure != null)
            {
                throw new Exception(failure.Message, failure);
            }
        }

        /// <summary>
        /// The next modal dialog gets this answer.
        /// </summary>
        public static void Answer(Action<Form> answer)
        {
            sAnswers.Enqueue(answer);
        }

        public static void Answer(DialogResult result)
        {
            Answer(form => form.DialogResult = result);
        }

        private static void AnswerDialogs()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !sSeen.Contains(f)).ToList())
            {
                sSeen.Add(form);
                string text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as string;
                Shown.Add(text ?? form.Text);
                Action<Form> answer = sAnswers.Count > 0 ? sAnswers.Dequeue() : null;
                // The answer runs after this tick, so a dialog it opens in turn is answered too.
                form.BeginInvoke((MethodInvoker)(() =>
                {
                    try
                    {
                        answer?.Invoke(form);
                    }
                    catch (Exception e)
                    {
                        sAnswerFailure = sAnswerFailure ?? e;
                    }
                    if (form.Visible && form.DialogResult == DialogResult.None)
                    {
                        form.DialogResult = DialogResult.Cancel;
                    }
                }));
            }
        }

        /// <summary>
        /// Opens a document through its entry in the main window's menu.
        /// </summary>
        public static T Open<T>(string menuText) where T : TVDocument
        {
            Main.ModulesMenu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == menuText).PerformClick();
            Application.DoEvents();
            return Main.MdiChildren.OfType<T>().Last();
        }

        /// <summary>
        /// Runs one of the main window's shared actions as the document's tool bar button does.
        /// </summary>
        public static void Click(ToolStripItem button)
        {
            if (button is ToolStripSplitButton split)
            {
                split.PerformButtonClick();
            }
            else
            {
                button.PerformClick();
            }
        }

        /// <summary>
        /// Types into a field as the user does (not through the program's Text setter).
        /// </summary>
        public static void Type(TextBox field, string text)
        {
            field.SelectAll();
            field.SelectedText = text;
        }

        /// <summary>
        /// The next dialog is a folder or file dialog, answered with the path (as if the user had
        /// chosen it there).
        /// </summary>
        public static void AnswerPath(string path)
        {
            Answer(form =>
            {
                object dialog = form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                if (dialog is FileDialog file)
                {
                    file.FileName = path;
                    typeof(FileDialog).GetField("disable_form_closed_event", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(file, true);
                }
                else
                {
                    ((FolderBrowserDialog)dialog).SelectedPath = path;
                }
                form.DialogResult = DialogResult.OK;
            });
        }

        /// <summary>
        /// The user clicks the check box into the state (a click toggles it).
        /// </summary>
        public static void Check(CheckBox box, bool state)
        {
            if (box.Checked != state)
            {
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { EventArgs.Empty });
            }
        }

        /// <summary>
        /// The user ends editing a grid cell with the text.
        /// </summary>
        public static void EditCell(DataGridView grid, int col, int row, string text)
        {
            grid[col, row].Value = text;
            typeof(DataGridView).GetMethod("OnCellEndEdit", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(col, row) });
        }

        /// <summary>
        /// The field loses the focus.
        /// </summary>
        public static void Leave(Control field)
        {
            typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(field, new object[] { EventArgs.Empty });
        }
    }
}
