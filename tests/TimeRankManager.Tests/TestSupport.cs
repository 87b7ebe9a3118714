using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelmeniaReference;
using TimeRankManager;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TimeRankManager.Tests
{
    /// <summary>
    /// Stand-in store and program folders, reset before each test.
    /// </summary>
    public static class Store
    {
        public static string DataFolder = Path.Combine(CommonDefine.MyDocumentPath, "TimeRankManagerServer");

        public static void Reset()
        {
            foreach (string folder in new[] { DataFolder, Define.BelmeNiaFolderPath })
            {
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
            Log.Start(Define.LogSavePath);
        }

        public static void AddTheme(long id, string prefId, string name, string url, string checkError, int serverId, DateTime scheduleDate, DateTime lastDate)
        {
            PhpAccess.InsertThemeMaster(new ThemeMasterEntity { ThemeID = id, PrefID = prefId, ThemeName = name, ThemeUrl = url, CheckError = checkError });
            PhpAccess.InsertTimeRankSchedule(new TimeRankScheduleEntity { ThemeID = id, ServerID = serverId, ScheduleDate = scheduleDate, LastScheduleDate = lastDate, BetweenDay = 4 });
        }

        public static List<string> LogTitles(int log = 0)
        {
            return Log.GetLogList()[log].Select(l => l.Title).ToList();
        }
    }

    /// <summary>
    /// Drives forms: private members by reflection, modal dialogs answered from a timer.
    /// </summary>
    public static class Ui
    {
        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        public static FrmMain ShowMain()
        {
            var main = new FrmMain();
            main.Show();
            Application.DoEvents();
            return main;
        }

        public static void Close(Form form)
        {
            form.Close();
            form.Dispose();
            Application.DoEvents();
        }

        /// <summary>The text of a message box form (Mono keeps it in a private field).</summary>
        public static string MessageText(Form box)
        {
            return (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
        }

        /// <summary>A step that answers the next message box with the button of that text and records its text.</summary>
        public static Func<Form, Action> Answer(string button, List<string> messages = null)
        {
            return form =>
            {
                if (!form.GetType().FullName.Contains("MessageBoxForm")) return null;
                return () =>
                {
                    messages?.Add(MessageText(form));
                    Click(form, button);
                };
            };
        }

        /// <summary>A step that acts on the next open form of type T once ready says so.</summary>
        public static Func<Form, Action> On<T>(Action<T> act, Func<T, bool> ready = null) where T : Form
        {
            return form =>
            {
                if (!(form is T t) || (ready != null && !ready(t))) return null;
                return () => act(t);
            };
        }

        /// <summary>Right-clicks a grid row as a user does: the grid's CellMouseDown with the right button.</summary>
        public static void RightClick(DataGridView grid, int row)
        {
            var mouse = new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0);
            Call(grid, "OnCellMouseDown", new DataGridViewCellMouseEventArgs(1, row, 5, 5, mouse));
            Application.DoEvents();
        }

        public static void Click(Control parent, string text)
        {
            Descendants(parent).OfType<Button>().First(b => b.Text == text).PerformClick();
        }

        public static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in Descendants(c)) yield return d;
            }
        }

        /// <summary>
        /// Runs start (which may open modal dialogs) while a timer takes the steps in order on the
        /// newest open modal form. A step's action is posted to that form, so that a dialog it opens
        /// runs outside the timer's tick. Fails if a step is not reached.
        /// </summary>
        public static void Drive(Action start, params Func<Form, Action>[] steps)
        {
            int next = 0;
            Exception error = null;
            var watch = Stopwatch.StartNew();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().ToList().LastOrDefault(f => f.Visible);
                if (top == null || !top.Modal) return;
                Action act = next < steps.Length && error == null ? steps[next](top) : null;
                if (act != null)
                {
                    next++;
                    watch.Restart();
                    top.BeginInvoke((Action)(() =>
                    {
                        try { act(); } catch (Exception ex) { error = error ?? ex; }
                    }));
                }
                else if (error != null || watch.Elapsed.TotalSeconds > 20)
                {
                    top.Close();
                }
            };
            timer.Start();
            try
            {
                start();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            if (error != null) throw error;
            Assert.Equal(steps.Length, next);
        }
    }
}
