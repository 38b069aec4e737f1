/*
 * Runs Form1 end to end under xUnit. Each test gets a fresh temp folder and a shown form, writes a
 * quoted CSV export and a semicolon-separated text file there, points the form's boxes at them and
 * presses its buttons. Clicks go through ZavriZpravy, whose UI timer closes every message box the
 * form opens and records its caption and text, so a modal box never holds the test. SpustProgram
 * starts the program through its entry point instead, and acts on the new Form1 once the message
 * loop goes idle. Parallel runs are turned off because tests share PATH, environment variables and
 * Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace merger.Tests
{
    /// <summary>
    /// Drives Form1 as a user would: shows it, fills its boxes, presses its buttons and closes each
    /// message box as it opens, keeping its caption and text.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Expected header of the export, 65 names. Index 0 is Name, 1 Nation, 2 Club and 42 Unique
        /// ID, which Hrac fills and the merge matches text lines on.
        /// </summary>
        static readonly string[] Sloupce = ("Name,Nation,Club,Position,Age,Acceleration,Aggression,Agility,Anticipation,Balance,Bravery,Composure,Concentration,Corners,Creativity,Crossing,Decisions,Determination,Dribbling,Finishing,First Touch,Flair,Heading,Influence,Jumping,Long Shots,Long Throws,Marking,Natural Fitness,Off The Ball,Pace,Passing,Penalties,Positioning,Free Kicks,Stamina,Strength,Tackling,Teamwork,Technique,Work Rate,GK Rating,Unique ID,Right Foot,Left Foot,GK,SW,DR,DC,DL,WBR,WBL,DM,MR,MC,ML,AMR,AMC,AML,ST,FR,TS Rating,FS Rating,DC Rating,Cur A").Split(',');

        /// <summary>
        /// Runs once before the first test. If the stubs folder lacks shutdown, type initialization
        /// fails and so does every test, before any click.
        /// </summary>
        static Form1Tests()
        {
            // Every merge that finishes can reach Process.Start("shutdown", "-s"): the stand-in
            // must come first on PATH before any click, and the real command never be reached.
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));
            if (!File.Exists(Path.Combine(stubs, "shutdown"))) throw new FileNotFoundException("stubs/shutdown not found", stubs);
            // Prepending makes the shutdown file in stubs win over any other shutdown found later
            // on PATH.
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder and Form1,
        /// and the GUID keeps folders apart.
        /// </summary>
        readonly string slozka = Path.Combine(Path.GetTempPath(), "merger-test-" + Guid.NewGuid().ToString("N"));
        readonly Form1 form = new Form1();
        string Export => Path.Combine(slozka, "export.csv");
        string VyskaAvaha => Path.Combine(slozka, "hw.txt");
        /// <summary>
        /// Output the merge is expected to write: the export's full path plus "_new_file.csv", e.g.
        /// export.csv_new_file.csv.
        /// </summary>
        string Vystup => Export + "_new_file.csv";

        public Form1Tests()
        {
            Directory.CreateDirectory(slozka);
            // The form is shown so that Visible checks on its controls reflect the form's own
            // settings.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            // The recursive delete also removes the merge output and the shutdown log written into
            // the folder.
            Directory.Delete(slozka, true);
        }

        /// <summary>
        /// Looks only at direct children of the form. A name that is not found gives null, and a
        /// control of another type throws InvalidCastException.
        /// </summary>
        T Prvek<T>(string jmeno) where T : Control => (T)form.Controls[jmeno];

        /// <summary>
        /// Wraps every value in double quotes and joins them, e.g. Radek(";", {"a","b"}) gives
        /// "a";"b". It is used both for the files written and for the lines expected back.
        /// </summary>
        static string Radek(string d, IEnumerable<string> hodnoty) => string.Join(d, hodnoty.Select(h => "\"" + h + "\""));

        /// <summary>
        /// Player row with every field "10", e.g. Hrac("7","Spain") gives "Player 7", "Spain", then
        /// 10s, with "7" at index 42.
        /// </summary>
        static string[] Hrac(string id, string narod)
        {
            string[] h = Enumerable.Repeat("10", Sloupce.Length).ToArray();
            h[0] = "Player " + id; h[1] = narod; h[42] = id;
            return h;
        }

        /// <summary>
        /// The selected separator must equal d, or the header check fails, as
        /// CheckedMistakes_ShowMessageAndWriteNothing shows. Text lines are written as given.
        /// </summary>
        void Soubory(string d, string[][] hraci, params string[] radkyTxt)
        {
            File.WriteAllLines(Export, new[] { Radek(d, Sloupce) }.Concat(hraci.Select(h => Radek(d, h))));
            File.WriteAllLines(VyskaAvaha, radkyTxt);
            Prvek<TextBox>("textBox_CSVexport").Text = Export;
            Prvek<TextBox>("textBox_souborSvyskouAvahou").Text = VyskaAvaha;
            form.comboBox_Setting_CSVoddelovac.SelectedItem = d;
        }

        /// <summary>
        /// Runs stisk while a timer closes each message box that opens; returns caption and text of each.
        /// </summary>
        static List<string[]> ZavriZpravy(Action stisk)
        {
            var zpravy = new List<string[]>();
            // A WinForms Timer ticks on the UI thread, so its ticks run inside the modal loop of
            // each message box that stisk opens. The using disposes it once stisk returns.
            using (var casovac = new Timer { Interval = 20 })
            {
                casovac.Tick += (s, e) =>
                {
                    // ToList copies the matches first because Close removes the form from
                    // OpenForms while it is being enumerated.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        // Entry 0 is the caption and entry 1 the text, read by reflection from the
                        // private field msgbox_text.
                        zpravy.Add(new[] { f.Text, (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f) });
                        f.Close();
                    }
                };
                casovac.Start();
                stisk();
            }
            return zpravy;
        }

        /// <summary>
        /// Returns one caption and text pair per message box, empty if none opened.
        /// </summary>
        List<string[]> Spoj() => ZavriZpravy(Prvek<Button>("button_spoj_soubory").PerformClick);

        /// <summary>
        /// Checks that the form is back in its idle state after a merge ends by success, error or
        /// cancel.
        /// </summary>
        void OvladaniPouzitelne()
        {
            Assert.True(Prvek<Button>("button_spoj_soubory").Enabled);
            Assert.True(Prvek<TextBox>("textBox_CSVexport").Enabled);
            Assert.False(Prvek<Button>("button_Cancel").Enabled);
            Assert.False(Prvek<ProgressBar>("progressBar1").Visible);
        }

        void SpustProgram(Action<Form1> priNecinnosti)
        {
            Form1 otevrene = null;
            EventHandler necinnost = null;
            // Idle fires once the program's message loop waits. The handler returns while no
            // second Form1 exists, then unsubscribes before the callback, so the callback runs
            // once although Idle keeps firing.
            necinnost = (s, e) =>
            {
                otevrene = Application.OpenForms.OfType<Form1>().SingleOrDefault(f => f != form);
                if (otevrene == null) return;
                Application.Idle -= necinnost;
                priNecinnosti(otevrene);
            };
            Application.Idle += necinnost;
            // Blocks until the program's message loop ends.
            typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
            // The window being disposed shows the program closed it rather than leaving it open.
            Assert.True(otevrene.IsDisposed);
        }

        [Fact]
        public void Start_OpensWindowWithDefaults()
        {
            // Values are copied out inside the callback because the window is gone once
            // SpustProgram returns.
            string titulek = null, export = null, vyskaAvaha = null, oddelovac = null;
            SpustProgram(f =>
            {
                titulek = f.Text;
                export = f.Controls["textBox_CSVexport"].Text;
                vyskaAvaha = f.Controls["textBox_souborSvyskouAvahou"].Text;
                oddelovac = f.comboBox_Setting_CSVoddelovac.Text;
                f.Close();
            });
            Assert.Equal("Addon for merging FM Scout export file with heights & weights ...", titulek);
            Assert.Equal("select file first ...", export);
            // The default text file is heights&weights.txt in the startup folder, joined with a
            // backslash.
            Assert.Equal(Application.StartupPath + "\\heights&weights.txt", vyskaAvaha);
            Assert.Equal(";", oddelovac);
            Assert.IsType<System.Drawing.Icon>(new ComponentResourceManager(typeof(Form1)).GetObject("$this.Icon"));
        }

        [Fact]
        public void Browse_EachButtonFillsItsOwnBox()
        {
            // Both files are written first, so each dialog's Open gets a path that exists.
            Soubory(";", new string[0][]);
            var dialogy = new List<string>();
            // This timer answers each file dialog from inside its modal loop, as ZavriZpravy does
            // for message boxes.
            using (var casovac = new Timer { Interval = 50 })
            {
                casovac.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm");
                    if (dialog == null) return;
                    // Under Mono the dialog holds the file type combo, then the file name combo.
                    ComboBox[] comba = dialog.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ToArray();
                    // Records the caption plus the filter names of the file type combo, e.g.
                    // "Select FM Scout 2009 export file ...|FM Scout 2009 export files|All files
                    // (*.*)".
                    dialogy.Add(dialog.Text + "|" + string.Join("|", comba[0].Items.Cast<object>()));
                    comba[1].Text = dialog.Text.Contains("FM Scout") ? VyskaAvaha : Export;
                    dialog.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                };
                casovac.Start();
                Prvek<Button>("button_projdi_adresar_fm").PerformClick();
                Prvek<Button>("button_projdi_adresar_vyskaAvaha").PerformClick();
            }
            Assert.Equal(new[] {
                "Select FM Scout 2009 export file ...|FM Scout 2009 export files|All files (*.*)",
                "Select txt file with weights & heights ...|Txt file with weights & heights|All files (*.*)" }, dialogy);
            // The files picked were swapped on purpose, so each box shows the pick of its own button.
            Assert.Equal(VyskaAvaha, Prvek<TextBox>("textBox_CSVexport").Text);
            Assert.Equal(Export, Prvek<TextBox>("textBox_souborSvyskouAvahou").Text);
        }

        [Fact]
        public void Merge_AddsHeightsWeightsAndRenamesNations()
        {
            // Each old nation in stare must become the name at the same index in nove.
            string[] stare = { "Holland", "N.Ireland", "FYR Macedonia", "U.A.E.", "Trinidad & Tobago", "Ivory Coast", "DR Congo", "Bosnia & Herz.", "U.S.A." };
            string[] nove = { "Netherlands", "Northern Ireland", "Macedonia", "Uae", "Trinidad and Tobago", "Cote d'Ivoire", "Dr Congo", "Bosnia and Herzegovina", "Usa" };
            // Players 1 to 9 carry the old nations, while players 123 and 12 become hraci[9] and
            // hraci[10].
            string[][] hraci = stare.Select((n, i) => Hrac((i + 1).ToString(), n)).Concat(new[] { Hrac("123", "Czech Republic"), Hrac("12", "Slovakia") }).ToArray();
            // An empty club and empty names in the text file must not shift the fields.
            hraci[9][2] = "";
            // Text lines are ID;name;height;weight. Player 123 gets 185 and 80 with a name, and
            // player i+1 gets 171+i and 71+i with an empty name, e.g. "1;;171;71".
            Soubory(",", hraci, new[] { "123;Jan Novak;185;80" }.Concat(stare.Select((n, i) => (i + 1) + ";;" + (171 + i) + ";" + (71 + i))).ToArray());

            List<string[]> zpravy = Spoj();

            // The output keeps the chosen "," separator and the quoting, and adds Height and
            // Weight columns.
            var ocekavano = new List<string> { Radek(",", Sloupce.Concat(new[] { "Height", "Weight" })) };
            for (int i = 0; i < stare.Length; i++)
            {
                hraci[i][1] = nove[i];
                ocekavano.Add(Radek(",", hraci[i].Concat(new[] { (171 + i).ToString(), (71 + i).ToString() })));
            }
            ocekavano.Add(Radek(",", hraci[9].Concat(new[] { "185", "80" })));
            // Player 12 has no text line (the lines hold 123 and 1 to 9), so it gets 0 and 0.
            // Since 12 is a prefix of 123 and 1 of 12, the match must be on the whole ID.
            ocekavano.Add(Radek(",", hraci[10].Concat(new[] { "0", "0" })));
            Assert.Equal(ocekavano, File.ReadAllLines(Vystup));
            Assert.Single(zpravy);
            Assert.Equal("Merge process done without errors.", zpravy[0][0]);
            // Only the start is checked because the text ends with the elapsed time, which varies.
            Assert.StartsWith("Merge process done without errors. New file saved into:\n\n" + Vystup + "\n\nTotal time: ", zpravy[0][1]);
            OvladaniPouzitelne();
        }

        [Fact]
        public void Progress_ShowsPhasesBarAndStartTimeInTitle()
        {
            Soubory(";", new[] { Hrac("1", "Spain"), Hrac("2", "Spain"), Hrac("3", "Spain"), Hrac("4", "Spain") }, "1;A;180;75");
            var faze = new List<string>();
            var titulky = new List<string>();
            var hodnoty = new List<int>();
            var progressBar = Prvek<ProgressBar>("progressBar1");
            Prvek<Label>("label_Info").TextChanged += (s, e) => faze.Add(((Label)s).Text);
            form.TextChanged += (s, e) => { titulky.Add(form.Text); hodnoty.Add(progressBar.Value); };
            // pred and po bracket the run for the start time check.
            DateTime pred = DateTime.Now;

            Spoj();

            DateTime po = DateTime.Now;
            Assert.Equal(new[] { "Reading FM Scout file ...", "Reading text file ...", "Searching players and adding heights and weights ...", "Writing new file ..." }, faze);
            Assert.Equal(5, titulky.Count);
            const string zacatek = "Merge process started at: ";
            // The start time is the eight characters after the prefix, parsed as HH:mm:ss onto
            // today's date.
            DateTime start = DateTime.ParseExact(titulky[0].Substring(zacatek.Length, 8), "HH:mm:ss", CultureInfo.InvariantCulture);
            // The lower bound is a second early because HH:mm:ss drops fractions: a pred of
            // 10:00:00.7 shows as 10:00:00, which is before pred.
            Assert.InRange(start, pred.AddSeconds(-1), po);
            // The first title shows underscores before any player is counted.
            Assert.Equal(zacatek + start.ToString("HH:mm:ss") + " - percent done: __% - remaining time: __:__:__", titulky[0]);
            Assert.All(titulky, t => Assert.StartsWith(zacatek + start.ToString("HH:mm:ss") + " - percent done: ", t));
            // Splitting on spaces puts the percent at token 8: Merge, process, started, at:, the
            // time, -, percent, done:, then e.g. 20%. With four players each step adds 20 points.
            Assert.Equal(new[] { "20%", "40%", "60%", "80%" }, titulky.Skip(1).Select(t => t.Split(' ')[8]));
            // The last token is the remaining time and must parse as a TimeSpan.
            Assert.All(titulky.Skip(1), t => TimeSpan.Parse(t.Substring(t.LastIndexOf(' ') + 1)));
            // The bar moves one step per player, 1 to 4 alongside 20% to 80%. The reading taken
            // with the first title is skipped.
            Assert.Equal(new[] { 1, 2, 3, 4 }, hodnoty.Skip(1));
        }

        [Fact]
        public void CheckedMistakes_ShowMessageAndWriteNothing()
        {
            // Three merges, each with one mistake, and each mistake is undone before the next.
            Soubory(";", new[] { Hrac("1", "Spain") }, "1;A;180;75");
            var chyby = new List<string[]>();
            Prvek<TextBox>("textBox_CSVexport").Text = Export + ".missing";
            chyby.AddRange(Spoj());
            Prvek<TextBox>("textBox_CSVexport").Text = Export;
            Prvek<TextBox>("textBox_souborSvyskouAvahou").Text = VyskaAvaha + ".missing";
            chyby.AddRange(Spoj());
            Prvek<TextBox>("textBox_souborSvyskouAvahou").Text = VyskaAvaha;
            // The file is written with ";" but "," is chosen, so the header does not match.
            form.comboBox_Setting_CSVoddelovac.SelectedItem = ",";
            chyby.AddRange(Spoj());

            // One message per attempt.
            Assert.Equal(3, chyby.Count);
            Assert.Equal("FM Scout's export file not found ...", chyby[0][1]);
            Assert.Equal("TXT file with heights & weights not found ...", chyby[1][1]);
            Assert.Equal("Bad source file", chyby[2][0]);
            // The expected header in the message uses the chosen separator ",".
            Assert.EndsWith("Column order has to be exactly like:\n\n" + Radek(",", Sloupce), chyby[2][1]);
            Assert.False(File.Exists(Vystup));
            OvladaniPouzitelne();
        }

        [Fact]
        public void Cancel_StopsMergeAtNextPass()
        {
            Soubory(";", new[] { Hrac("1", "Spain"), Hrac("2", "Spain") }, "1;A;180;75");
            // Cancel is pressed as soon as the search phase starts.
            Prvek<Label>("label_Info").TextChanged += (s, e) =>
            {
                // Esc presses the form's CancelButton.
                if (((Label)s).Text.StartsWith("Searching")) form.CancelButton.PerformClick();
            };

            // A cancelled merge opens no message box.
            Assert.Empty(Spoj());

            Assert.Equal("Action stopped ...", Prvek<Label>("label_Info").Text);
            Assert.False(File.Exists(Vystup));
            OvladaniPouzitelne();
        }

        [Fact]
        public void ShutdownAfterFinish_StartsShutdownStub()
        {
            string log = Path.Combine(slozka, "shutdown.log");
            // The variable is set in this process, so the process started by the form inherits it.
            Environment.SetEnvironmentVariable("SHUTDOWN_STUB_LOG", log);
            Soubory(";", new[] { Hrac("1", "Spain") }, "1;A;180;75");
            var prepinac = Prvek<CheckBox>("checkBox_ShutDown");
            bool videt = false;
            Prvek<Label>("label_Info").TextChanged += (s, e) =>
            {
                // The checkbox must be visible during reading, and checking it then asks for
                // shutdown when the merge finishes.
                if (((Label)s).Text.StartsWith("Reading FM")) { videt = prepinac.Visible; prepinac.Checked = true; }
            };

            List<string[]> zpravy = Spoj();

            Assert.True(videt);
            // The checkbox is hidden again once the merge ends.
            Assert.False(prepinac.Visible);
            Assert.Equal("Merge process done without errors.", zpravy.Single()[0]);
            Assert.True(File.Exists(Vystup));
            // The started process may write its log after the message box closes, so this waits up
            // to 100 × 50 ms = 5 s.
            for (int i = 0; i < 100 && !File.Exists(log); i++) System.Threading.Thread.Sleep(50);
            // The log is expected to hold the single argument "-s" on one line.
            Assert.Equal(new[] { "-s" }, File.ReadAllLines(log));
        }

        [Fact]
        public void Exit_ClosesWindowAndEndsProgram()
        {
            // SpustProgram returns only once Application.Run in Program.Main has ended.
            SpustProgram(f => ((Button)f.Controls["button_exit"]).PerformClick());
        }
    }
}
