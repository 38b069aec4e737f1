/*
 * Merges an FM Scout CSV export with a semicolon-separated text file of heights and weights, and
 * writes a new CSV next to the export with two extra quoted columns. The merge button handler does
 * all the work on the UI thread in four phases: check the export's header and read it, read the
 * text file, match rows, then write the result. Each step calls Application.DoEvents so the Cancel
 * and Exit buttons can set the shared stopnoutAkci flag, which every phase polls. The fm and txt
 * lists carry the lines between phases, and startTime feeds the remaining-time estimate shown in
 * the window title.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace merger
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Cancellation flag set by the Cancel and Exit handlers and polled by the merge loops;
        /// only the start of a new merge resets it to false.
        /// </summary>
        public bool stopnoutAkci = false;
        /// <summary>
        /// Set when a merge starts; vypoctiDokonceniUlohy measures elapsed time from it to estimate
        /// the time left.
        /// </summary>
        System.DateTime startTime;

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The default height/weight file is expected beside the executable; the export path
            // starts as placeholder text, which fails the File.Exists check until a real file is
            // picked.
            textBox_souborSvyskouAvahou.Text = Application.StartupPath + "\\heights&weights.txt";
            textBox_CSVexport.Text = "select file first ...";
            // Index 0 selects ";" as the delimiter used for the header check, for splitting export
            // rows and for the written output.
            comboBox_Setting_CSVoddelovac.SelectedIndex = 0;
        }

        /// <summary>
        /// Lines of the export (header included, as element 0) and of the height/weight file; the
        /// match phase rewrites fm entries in place by appending the two new columns.
        /// </summary>
        ArrayList fm = new ArrayList();
        ArrayList txt = new ArrayList();

        private void button_spoj_soubory_Click(object sender, EventArgs e)
        {

            // The delimiter is read once here, so the whole run uses one value even if the combo
            // box changes while DoEvents runs.
            string oddelovac_jmen = comboBox_Setting_CSVoddelovac.Text;

            this.startTime = System.DateTime.Now;

            this.Text = "Merge process started at: " + this.startTime.ToString("HH:mm:ss") + " - percent done: __% - remaining time: __:__:__";
            // Clears a cancel left over from an earlier run; without this, a stopped run would
            // stop the next one at its first check.
            stopnoutAkci = false;

            if (!System.IO.File.Exists(textBox_CSVexport.Text)) { MessageBox.Show("FM Scout's export file not found ..."); return; }
            if (!System.IO.File.Exists(textBox_souborSvyskouAvahou.Text)) { MessageBox.Show("TXT file with heights & weights not found ..."); return; }

            label_Info.Visible = true;
            progressBar1.Visible = true;
            progressBar1.Minimum = 0;
            progressBar1.Value = 0;
            // The export is read once just to count its lines, so the bar's maximum equals the
            // iterations of the read loop below, header line included.
            progressBar1.Maximum = System.IO.File.ReadAllLines(textBox_CSVexport.Text).Length;
            bool format_ok = false;
            int vyskaAvaha_pocet = System.IO.File.ReadAllLines(textBox_souborSvyskouAvahou.Text).Length;
            // Inputs stay locked while the merge runs; every early exit below re-enables them,
            // either inline or through stopniSpojovani_Dokonceni.
            textBox_CSVexport.Enabled = textBox_souborSvyskouAvahou.Enabled = button_projdi_adresar_fm.Enabled = button_projdi_adresar_vyskaAvaha.Enabled = button_spoj_soubory.Enabled = false;
            button_Cancel.Enabled = true;
            checkBox_ShutDown.Visible = true;
            fm.Clear();
            txt.Clear();
            label_Info.Text = "Reading FM Scout file ...";
            label_Info.Refresh();

            // kontroluje, jestli ma FM file spravny format
            using (StreamReader hledaM = new StreamReader(textBox_CSVexport.Text, System.Text.Encoding.Default))
            {
                // Only an exact match of the first line passes: same column order, same quoting
                // and the delimiter chosen in the combo box. A file already merged here carries
                // Height and Weight columns as well and so fails, which keeps a merge from being
                // applied twice.
                if (hledaM.ReadLine() == string.Format("\"Name\"{0}\"Nation\"{0}\"Club\"{0}\"Position\"{0}\"Age\"{0}\"Acceleration\"{0}\"Aggression\"{0}\"Agility\"{0}\"Anticipation\"{0}\"Balance\"{0}\"Bravery\"{0}\"Composure\"{0}\"Concentration\"{0}\"Corners\"{0}\"Creativity\"{0}\"Crossing\"{0}\"Decisions\"{0}\"Determination\"{0}\"Dribbling\"{0}\"Finishing\"{0}\"First Touch\"{0}\"Flair\"{0}\"Heading\"{0}\"Influence\"{0}\"Jumping\"{0}\"Long Shots\"{0}\"Long Throws\"{0}\"Marking\"{0}\"Natural Fitness\"{0}\"Off The Ball\"{0}\"Pace\"{0}\"Passing\"{0}\"Penalties\"{0}\"Positioning\"{0}\"Free Kicks\"{0}\"Stamina\"{0}\"Strength\"{0}\"Tackling\"{0}\"Teamwork\"{0}\"Technique\"{0}\"Work Rate\"{0}\"GK Rating\"{0}\"Unique ID\"{0}\"Right Foot\"{0}\"Left Foot\"{0}\"GK\"{0}\"SW\"{0}\"DR\"{0}\"DC\"{0}\"DL\"{0}\"WBR\"{0}\"WBL\"{0}\"DM\"{0}\"MR\"{0}\"MC\"{0}\"ML\"{0}\"AMR\"{0}\"AMC\"{0}\"AML\"{0}\"ST\"{0}\"FR\"{0}\"TS Rating\"{0}\"FS Rating\"{0}\"DC Rating\"{0}\"Cur A\"", oddelovac_jmen))
                {
                    format_ok = true;
                }
                else format_ok = false;

            }

            if (!format_ok)
            {
                MessageBox.Show("Bad format of source file. Check if file has correct order of columns and was not merged yet." + "\n" + 
                    "Column order has to be exactly like:" + "\n\n" + string.Format("\"Name\"{0}\"Nation\"{0}\"Club\"{0}\"Position\"{0}\"Age\"{0}\"Acceleration\"{0}\"Aggression\"{0}\"Agility\"{0}\"Anticipation\"{0}\"Balance\"{0}\"Bravery\"{0}\"Composure\"{0}\"Concentration\"{0}\"Corners\"{0}\"Creativity\"{0}\"Crossing\"{0}\"Decisions\"{0}\"Determination\"{0}\"Dribbling\"{0}\"Finishing\"{0}\"First Touch\"{0}\"Flair\"{0}\"Heading\"{0}\"Influence\"{0}\"Jumping\"{0}\"Long Shots\"{0}\"Long Throws\"{0}\"Marking\"{0}\"Natural Fitness\"{0}\"Off The Ball\"{0}\"Pace\"{0}\"Passing\"{0}\"Penalties\"{0}\"Positioning\"{0}\"Free Kicks\"{0}\"Stamina\"{0}\"Strength\"{0}\"Tackling\"{0}\"Teamwork\"{0}\"Technique\"{0}\"Work Rate\"{0}\"GK Rating\"{0}\"Unique ID\"{0}\"Right Foot\"{0}\"Left Foot\"{0}\"GK\"{0}\"SW\"{0}\"DR\"{0}\"DC\"{0}\"DL\"{0}\"WBR\"{0}\"WBL\"{0}\"DM\"{0}\"MR\"{0}\"MC\"{0}\"ML\"{0}\"AMR\"{0}\"AMC\"{0}\"AML\"{0}\"ST\"{0}\"FR\"{0}\"TS Rating\"{0}\"FS Rating\"{0}\"DC Rating\"{0}\"Cur A\"", oddelovac_jmen), "Bad source file", MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox_CSVexport.Enabled = textBox_souborSvyskouAvahou.Enabled = button_projdi_adresar_fm.Enabled = button_projdi_adresar_vyskaAvaha.Enabled = button_spoj_soubory.Enabled = true;
                progressBar1.Visible = false;
                button_Cancel.Enabled = false;
                checkBox_ShutDown.Visible = false;
                return;
            }
            // kontrola formatu dokoncena

            using (System.IO.StreamReader precti = new System.IO.StreamReader(textBox_CSVexport.Text, System.Text.Encoding.Default))
            {
                string radekFM = "";

                while (!precti.EndOfStream)
                {
                    // The flag is checked before DoEvents, so a Cancel click handled during one
                    // iteration is acted on at the start of the next.
                    if (stopnoutAkci) { stopniSpojovani_Dokonceni(); return; }
                    Application.DoEvents();
                    radekFM = precti.ReadLine();

                    // Opravy jmen zemi na stejne jako ma soubor vyska a vaha
                    if (radekFM.Contains("Holland")) { radekFM = radekFM.Replace("Holland", "Netherlands"); }
                    else if (radekFM.Contains("N.Ireland")) { radekFM = radekFM.Replace("N.Ireland", "Northern Ireland"); }
                    else if (radekFM.Contains("FYR Macedonia")) { radekFM = radekFM.Replace("FYR Macedonia", "Macedonia"); }
                    else if (radekFM.Contains("U.A.E.")) { radekFM = radekFM.Replace("U.A.E.", "Uae"); }
                    else if (radekFM.Contains("Trinidad & Tobago")) { radekFM = radekFM.Replace("Trinidad & Tobago", "Trinidad and Tobago"); }
                    else if (radekFM.Contains("Ivory Coast")) { radekFM = radekFM.Replace("Ivory Coast", "Cote d'Ivoire"); }
                    else if (radekFM.Contains("DR Congo")) { radekFM = radekFM.Replace("DR Congo", "Dr Congo"); }
                    else if (radekFM.Contains("Bosnia & Herz.")) { radekFM = radekFM.Replace("Bosnia & Herz.", "Bosnia and Herzegovina"); }
                    else if (radekFM.Contains("U.S.A.")) { radekFM = radekFM.Replace("U.S.A.", "Usa"); }

                    // Each line reaches here after at most one country rename, because the else-if
                    // chain above stops at the first name found; the header line is stored too, as
                    // fm[0].
                    fm.Add(radekFM);
                    progressBar1.Value = progressBar1.Value + 1;
                }
            }
            progressBar1.Minimum = 0;
            progressBar1.Value = 0;
            progressBar1.Maximum = vyskaAvaha_pocet;

            label_Info.Text = "Reading text file ...";
            label_Info.Refresh();
            using (System.IO.StreamReader precti = new System.IO.StreamReader(textBox_souborSvyskouAvahou.Text, System.Text.Encoding.Default))
            {
                while (!precti.EndOfStream)
                {
                    if (stopnoutAkci) { stopniSpojovani_Dokonceni(); return; }
                    Application.DoEvents();

                    // Text lines are stored unchanged; they are split on ";" only when matched,
                    // whatever delimiter the export uses.
                    txt.Add(precti.ReadLine());
                    progressBar1.Value = progressBar1.Value + 1;
                }
            }
            progressBar1.Minimum = 0;
            progressBar1.Value = 0;
            progressBar1.Maximum = fm.Count;

            label_Info.Text = "Searching players and adding heights and weights ...";
            label_Info.Refresh();

            // Index 0 is the export's header line; it goes through matching like any row, but the
            // writer skips it.
            for (int fm_radky = 0; fm_radky < fm.Count; fm_radky++ )
            {
                if (stopnoutAkci) { stopniSpojovani_Dokonceni(); return; }

                // For row 0, vypoctiDokonceniUlohy returns without touching the title.
                vypoctiDokonceniUlohy(fm_radky, fm.Count);

                Application.DoEvents();
                string[] hledani;
                // Splitting on the quoted delimiter, e.g. "";"" for ";", leaves inner fields
                // unquoted; only the first keeps its opening quote and the last its closing quote.
                // By the header order checked above, element 42 is the "Unique ID" column.
                hledani = fm[fm_radky].ToString().Split(new string[] { "\"" + oddelovac_jmen + "\"" }, StringSplitOptions.None); // Name ([0]) & Nationality ([1])

                for (int tt = 0; tt < txt.Count; tt++)
                {
                    // A text line matches when it begins with that ID followed by ";", so ID 123
                    // matches "123;..." but not "1234;..."; the first match wins.
                    if (txt[tt].ToString().StartsWith(hledani[42] + ";"))
                    {
                        string[] hledaniTxt;
                        hledaniTxt = txt[tt].ToString().Split(new string[] { ";" }, StringSplitOptions.None);
                        // Fields 2 and 3 of the matching text line are appended, quoted and joined
                        // with the export's delimiter, as the Height and Weight columns.
                        fm[fm_radky] = fm[fm_radky] + oddelovac_jmen + "\"" + hledaniTxt[2] + "\"" + oddelovac_jmen + "\"" + hledaniTxt[3] + "\"";
                        // The bar advances once per export row, either on the match or on the last
                        // text line.
                        progressBar1.Value = progressBar1.Value + 1;
                        break;
                    }
                    else if (tt == txt.Count - 1)
                    {
                        // Reached only at the last text line with no match, so an unmatched player
                        // gets "0" in both columns. With an empty text file the inner loop never
                        // runs and the row keeps its original columns only.
                        fm[fm_radky] = fm[fm_radky] + oddelovac_jmen + "\"0\"" + oddelovac_jmen + "\"0\"";
                        progressBar1.Value = progressBar1.Value + 1;
                    }
                }
            }// konec procesu slucovani FMScout exportu a vysky & vahy

            progressBar1.Minimum = 0;
            progressBar1.Value = 0;
            progressBar1.Maximum = fm.Count;
            label_Info.Text = "Writing new file ...";
            label_Info.Refresh();
            
            // This is the last cancel check; once writing starts it runs to the end.
            if (stopnoutAkci) { stopniSpojovani_Dokonceni(); return; }
            
            Application.DoEvents();

            // The output name is the full export path plus a suffix, so export.csv becomes
            // export.csv_new_file.csv; an existing file of that name is overwritten because append
            // is false.
            using (StreamWriter zapisNovyFM = new StreamWriter(textBox_CSVexport.Text + "_new_file.csv", false, System.Text.Encoding.Default))
            {
                // A fresh header with Height and Weight added replaces the original one, which is
                // why the loop below starts at index 1.
                zapisNovyFM.WriteLine(string.Format("\"Name\"{0}\"Nation\"{0}\"Club\"{0}\"Position\"{0}\"Age\"{0}\"Acceleration\"{0}\"Aggression\"{0}\"Agility\"{0}\"Anticipation\"{0}\"Balance\"{0}\"Bravery\"{0}\"Composure\"{0}\"Concentration\"{0}\"Corners\"{0}\"Creativity\"{0}\"Crossing\"{0}\"Decisions\"{0}\"Determination\"{0}\"Dribbling\"{0}\"Finishing\"{0}\"First Touch\"{0}\"Flair\"{0}\"Heading\"{0}\"Influence\"{0}\"Jumping\"{0}\"Long Shots\"{0}\"Long Throws\"{0}\"Marking\"{0}\"Natural Fitness\"{0}\"Off The Ball\"{0}\"Pace\"{0}\"Passing\"{0}\"Penalties\"{0}\"Positioning\"{0}\"Free Kicks\"{0}\"Stamina\"{0}\"Strength\"{0}\"Tackling\"{0}\"Teamwork\"{0}\"Technique\"{0}\"Work Rate\"{0}\"GK Rating\"{0}\"Unique ID\"{0}\"Right Foot\"{0}\"Left Foot\"{0}\"GK\"{0}\"SW\"{0}\"DR\"{0}\"DC\"{0}\"DL\"{0}\"WBR\"{0}\"WBL\"{0}\"DM\"{0}\"MR\"{0}\"MC\"{0}\"ML\"{0}\"AMR\"{0}\"AMC\"{0}\"AML\"{0}\"ST\"{0}\"FR\"{0}\"TS Rating\"{0}\"FS Rating\"{0}\"DC Rating\"{0}\"Cur A\"{0}\"Height\"{0}\"Weight\"", oddelovac_jmen));

                for (int zz = 1; zz < fm.Count; zz++)
                {
                    Application.DoEvents();
                    zapisNovyFM.WriteLine(fm[zz]);

                    progressBar1.Value = progressBar1.Value + 1;
                }
            }

            progressBar1.Visible = false;
            button_Cancel.Enabled = false;
            textBox_CSVexport.Enabled = textBox_souborSvyskouAvahou.Enabled = button_projdi_adresar_fm.Enabled = button_projdi_adresar_vyskaAvaha.Enabled = button_spoj_soubory.Enabled = true;
            checkBox_ShutDown.Visible = false;
            // The shutdown command is launched before the completion message box is shown.
            if (checkBox_ShutDown.Checked)
            {
                Process.Start("shutdown", "-s");
            }
            label_Info.Visible = false;
            System.TimeSpan doba = System.DateTime.Now - startTime;
            MessageBox.Show("Merge process done without errors. New file saved into:\n\n" + textBox_CSVexport.Text + "_new_file.csv\n\nTotal time: " + doba, "Merge process done without errors.", MessageBoxButtons.OK, MessageBoxIcon.Information);


        } // konec slucovani sobory
        /// <summary>
        /// Shared by both browse buttons: sender decides which title and filter the dialog shows
        /// and which text box receives the chosen path. Cancelling the dialog leaves both text
        /// boxes unchanged.
        /// </summary>
        private void button_projdi_adresar_Click(object sender, EventArgs e)
        {
            openFileDialog1.FileName = "";
            if(sender == button_projdi_adresar_fm) { openFileDialog1.Title = "Select FM Scout 2009 export file ..."; openFileDialog1.Filter = "FM Scout 2009 export files|*.csv|All files (*.*)|*.*"; }
            else { openFileDialog1.Title = "Select txt file with weights & heights ..."; openFileDialog1.Filter = "Txt file with weights & heights|*.txt|All files (*.*)|*.*"; }

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if(sender == button_projdi_adresar_fm) { openFileDialog1.Title = "Select FM Scout 2009 export file ..."; openFileDialog1.Filter = "FM Scout 2009 export files|*.csv|All files (*.*)|*.*"; textBox_CSVexport.Text = openFileDialog1.FileName; }
                else { openFileDialog1.Title = "Select txt file with weights & heights ..."; openFileDialog1.Filter = "Txt file with weights & heights|*.txt|All files (*.*)|*.*"; textBox_souborSvyskouAvahou.Text = openFileDialog1.FileName; } 
            }

        }

        /// <summary>
        /// The flag is set as with Cancel, so a merge loop polling it returns at its next check,
        /// and the controls are reset before the form closes.
        /// </summary>
        private void button_exit_Click(object sender, EventArgs e)
        {
            stopnoutAkci = true;
            stopniSpojovani_Dokonceni();
            this.Close();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // Only raises the flag; the merge handler notices it at its next check and calls
            // stopniSpojovani_Dokonceni itself. The form's CancelButton is this button, so Esc
            // triggers it while it is enabled.
            stopnoutAkci = true;
        }

        /// <summary>
        /// Puts the controls back to their idle state and leaves the info label showing "Action
        /// stopped ..."; it does not clear stopnoutAkci.
        /// </summary>
        public void stopniSpojovani_Dokonceni() // zmenuje UI na stav vychozi a zastavuje akci
        {
            progressBar1.Visible = false;
            button_Cancel.Enabled = false;
            textBox_CSVexport.Enabled = textBox_souborSvyskouAvahou.Enabled = button_projdi_adresar_fm.Enabled = button_projdi_adresar_vyskaAvaha.Enabled = button_spoj_soubory.Enabled = true;
            label_Info.Visible = true;
            label_Info.Text = "Action stopped ...";
        }

        /// <summary>
        /// Shows percent done and a linear estimate of time left: at row 250 of 1000 that is 25%;
        /// if 10 s have passed, 10 / 25 gives 0.4 s per percent, and 0.4 times the remaining 75
        /// gives 30 s.
        /// </summary>
        public void vypoctiDokonceniUlohy(double aktualniHodnota, double konecnaHodnota) // vypocte procentualni dokonceni ulohy
        {
            // Returning on 0 avoids dividing the elapsed time by a zero percentage.
            if (aktualniHodnota == 0) { return; }
            double vysledek = aktualniHodnota * 100;
            vysledek = vysledek / konecnaHodnota;

            System.TimeSpan doba = System.DateTime.Now - this.startTime;
            double sekundy_uplynulo = doba.TotalSeconds;
            double zbyvaOd_100PC = 100 - vysledek;
            double sekundy_na_1 = sekundy_uplynulo / vysledek;
            double predpokladany_cas = sekundy_na_1 * zbyvaOd_100PC;
            doba = TimeSpan.FromSeconds(predpokladany_cas);
            
            this.Text = "Merge process started at: " + this.startTime.ToString("HH:mm:ss") + " - percent done: " + vysledek.ToString("0") + "%" + " - remaining time: " + doba;
        }

        /// <summary>
        /// Starts the given file as a process and reports any exception in an error box instead of
        /// letting it propagate.
        /// </summary>
        private void spustExterniAplikaci(String jmenoAplikace) // spousti externi EXE
        {
            try
            {
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                process.StartInfo.FileName = jmenoAplikace;
                process.Start();
            }
            catch (Exception e)
            {
                MessageBox.Show("Unknown Error!\n\nError message: " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    } // konec tridy Form1
} // konec namespace merger
