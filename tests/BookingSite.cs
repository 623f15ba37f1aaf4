using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using QiangPiaoTool;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests {
    /// <summary>
    /// Starts stubs/booking_site.py on the port that the tests' App.config names, with its own copy
    /// of the data file, and collects the captcha codes it prints. Puts station_name.js beside this
    /// process's executable, where Form1 looks for it, and removes it and the saved files afterwards.
    /// </summary>
    public class BookingSite : IDisposable {
        readonly Process process;
        readonly List<string> codes = new List<string>();
        readonly string stationFile = Path.Combine(Application.StartupPath, "station_name.js");
        readonly bool copiedStations;
        public readonly string DataPath = Path.GetTempFileName();

        public BookingSite () {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs", "booking_site.py"))) {
                root = Path.GetDirectoryName(root);
            }
            File.Copy(Path.Combine(root, "stubs", "booking_site.json"), DataPath, true);
            if (!File.Exists(stationFile)) {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "station_name.js"), stationFile);
                copiedStations = true;
            }
            var start = new ProcessStartInfo("python3", "\"" + Path.Combine(root, "stubs", "booking_site.py") + "\" --port " + new Uri(ConfigurationManager.AppSettings["Host"]).Port + " --data \"" + DataPath + "\"") {
                UseShellExecute = false, RedirectStandardOutput = true
            };
            process = Process.Start(start);
            process.OutputDataReceived += ( s, e ) => { lock (codes) if (e.Data != null && e.Data.StartsWith("passcode")) codes.Add(e.Data); };
            process.BeginOutputReadLine();
            Thread.Sleep(1000);
        }

        /// <summary>How many codes have been issued so far.</summary>
        public int Issued { get { lock (codes) return codes.Count; } }

        /// <summary>The latest code of this kind issued after the mark, waited for.</summary>
        public string Code ( string kind, int mark ) {
            string line = null;
            Wait(() => { lock (codes) line = codes.Skip(mark).LastOrDefault(c => c.StartsWith("passcode " + kind)); return line != null; });
            return line.Substring(line.IndexOf("code=") + 5);
        }

        /// <summary>Replaces text in the stand-in's data file, which it reads on every query.</summary>
        public void EditData ( string from, string to ) {
            string text = File.ReadAllText(DataPath);
            Assert.Contains(from, text);
            File.WriteAllText(DataPath, text.Replace(from, to));
        }

        public static void Wait ( Func<bool> done, int seconds = 30 ) {
            var until = DateTime.Now.AddSeconds(seconds);
            while (!done()) {
                Assert.True(DateTime.Now < until, "timed out");
                Thread.Sleep(100);
            }
        }

        public void Dispose () {
            process.Kill();
            File.Delete(DataPath);
            foreach (var name in new[] { "us.li", "pla.li", "per.li" }) {
                File.Delete(Path.Combine(Application.StartupPath, name));
            }
            if (copiedStations) {
                File.Delete(stationFile);
            }
        }
    }

    /// <summary>
    /// Shows one Form1 on a single long-lived STA thread that runs Application.Run for the whole
    /// test run, and reaches its controls through Invoke on a control created on that thread.
    /// </summary>
    public class FormRunner : IDisposable {
        static readonly Control ui = StartUiThread();
        public readonly Form1 Form;

        static Control StartUiThread () {
            Control control = null;
            var ready = new ManualResetEvent(false);
            var thread = new Thread(() => {
                control = new Control();
                control.CreateControl();
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            return control;
        }

        public FormRunner () {
            Form = Ui(() => { var form = new Form1(); form.Show(); return form; });
        }

        public T Ui<T> ( Func<T> f ) => (T)ui.Invoke(f);
        public void Ui ( Action a ) => ui.Invoke(a);
        public T Control<T> ( string name ) where T : Control => Ui(() => (T)Form.Controls.Find(name, true).Single());
        public void Type ( string name, string text ) => Ui(() => Control<TextBox>(name).Text = text);
        public void Click ( string name ) => Ui(() => Control<Button>(name).PerformClick());
        public string Log => Ui(() => Control<RichTextBox>("rtbMsg").Text);
        public DataGridView Trains => Control<DataGridView>("dgvTrainList");

        /// <summary>Waits until the log holds the text count times.</summary>
        public void WaitLog ( string text, int count = 1, int seconds = 30 ) {
            BookingSite.Wait(() => Log.Split(new[] { text }, StringSplitOptions.None).Length > count, seconds);
        }

        public string Cell ( int row, string column ) => Ui(() => Trains.Rows[row].Cells[column].Value.ToString());

        /// <summary>Clicks a train cell as a user does, and answers the confirm dialog with OK when one opens.</summary>
        public void ClickTrainCell ( int row, int column, bool expectDialog ) {
            var grid = Trains;
            var onCellClick = typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance);
            ui.BeginInvoke(new Action(() => onCellClick.Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) })));
            if (!expectDialog) {
                Thread.Sleep(1000);
                Assert.Null(Dialog());
                return;
            }
            Form dialog = null;
            BookingSite.Wait(() => (dialog = Dialog()) != null);
            Ui(() => dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick());
        }

        Form Dialog () => Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "确认订单信息"));

        public void Dispose () {
            Ui(() => Form.Close());
        }
    }
}
