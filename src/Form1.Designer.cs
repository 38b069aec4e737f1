namespace merger
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.button_spoj_soubory = new System.Windows.Forms.Button();
            this.textBox_CSVexport = new System.Windows.Forms.TextBox();
            this.button_projdi_adresar_fm = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button_projdi_adresar_vyskaAvaha = new System.Windows.Forms.Button();
            this.textBox_souborSvyskouAvahou = new System.Windows.Forms.TextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label_Info = new System.Windows.Forms.Label();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_exit = new System.Windows.Forms.Button();
            this.checkBox_ShutDown = new System.Windows.Forms.CheckBox();
            this.comboBox_Setting_CSVoddelovac = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_spoj_soubory
            // 
            this.button_spoj_soubory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_spoj_soubory.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.button_spoj_soubory.Location = new System.Drawing.Point(507, 124);
            this.button_spoj_soubory.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.button_spoj_soubory.Name = "button_spoj_soubory";
            this.button_spoj_soubory.Size = new System.Drawing.Size(163, 36);
            this.button_spoj_soubory.TabIndex = 0;
            this.button_spoj_soubory.Text = "Merge files";
            this.button_spoj_soubory.UseVisualStyleBackColor = true;
            this.button_spoj_soubory.Click += new System.EventHandler(this.button_spoj_soubory_Click);
            // 
            // textBox_CSVexport
            // 
            this.textBox_CSVexport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_CSVexport.Location = new System.Drawing.Point(21, 32);
            this.textBox_CSVexport.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.textBox_CSVexport.Name = "textBox_CSVexport";
            this.textBox_CSVexport.Size = new System.Drawing.Size(703, 20);
            this.textBox_CSVexport.TabIndex = 1;
            // 
            // button_projdi_adresar_fm
            // 
            this.button_projdi_adresar_fm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_projdi_adresar_fm.Location = new System.Drawing.Point(724, 30);
            this.button_projdi_adresar_fm.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.button_projdi_adresar_fm.Name = "button_projdi_adresar_fm";
            this.button_projdi_adresar_fm.Size = new System.Drawing.Size(28, 23);
            this.button_projdi_adresar_fm.TabIndex = 2;
            this.button_projdi_adresar_fm.Text = "...";
            this.button_projdi_adresar_fm.UseVisualStyleBackColor = true;
            this.button_projdi_adresar_fm.Click += new System.EventHandler(this.button_projdi_adresar_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(18, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "FM Scout export file";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.Location = new System.Drawing.Point(18, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(190, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Txt file with heights and weights";
            // 
            // button_projdi_adresar_vyskaAvaha
            // 
            this.button_projdi_adresar_vyskaAvaha.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_projdi_adresar_vyskaAvaha.Location = new System.Drawing.Point(724, 72);
            this.button_projdi_adresar_vyskaAvaha.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.button_projdi_adresar_vyskaAvaha.Name = "button_projdi_adresar_vyskaAvaha";
            this.button_projdi_adresar_vyskaAvaha.Size = new System.Drawing.Size(28, 23);
            this.button_projdi_adresar_vyskaAvaha.TabIndex = 5;
            this.button_projdi_adresar_vyskaAvaha.Text = "...";
            this.button_projdi_adresar_vyskaAvaha.UseVisualStyleBackColor = true;
            this.button_projdi_adresar_vyskaAvaha.Click += new System.EventHandler(this.button_projdi_adresar_Click);
            // 
            // textBox_souborSvyskouAvahou
            // 
            this.textBox_souborSvyskouAvahou.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_souborSvyskouAvahou.Location = new System.Drawing.Point(21, 74);
            this.textBox_souborSvyskouAvahou.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.textBox_souborSvyskouAvahou.Name = "textBox_souborSvyskouAvahou";
            this.textBox_souborSvyskouAvahou.Size = new System.Drawing.Size(703, 20);
            this.textBox_souborSvyskouAvahou.TabIndex = 4;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(21, 122);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(420, 29);
            this.progressBar1.TabIndex = 7;
            this.progressBar1.Visible = false;
            // 
            // label_Info
            // 
            this.label_Info.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_Info.AutoSize = true;
            this.label_Info.Location = new System.Drawing.Point(18, 106);
            this.label_Info.Name = "label_Info";
            this.label_Info.Size = new System.Drawing.Size(148, 13);
            this.label_Info.TabIndex = 8;
            this.label_Info.Text = "XXXXXXXXxxxxxxxxxxxxxxxxx";
            this.label_Info.Visible = false;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Enabled = false;
            this.button_Cancel.Location = new System.Drawing.Point(671, 124);
            this.button_Cancel.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(81, 36);
            this.button_Cancel.TabIndex = 9;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // button_exit
            // 
            this.button_exit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_exit.Location = new System.Drawing.Point(671, 100);
            this.button_exit.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.button_exit.Name = "button_exit";
            this.button_exit.Size = new System.Drawing.Size(81, 23);
            this.button_exit.TabIndex = 10;
            this.button_exit.Text = "Exit";
            this.button_exit.UseVisualStyleBackColor = true;
            this.button_exit.Click += new System.EventHandler(this.button_exit_Click);
            // 
            // checkBox_ShutDown
            // 
            this.checkBox_ShutDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox_ShutDown.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBox_ShutDown.AutoSize = true;
            this.checkBox_ShutDown.Location = new System.Drawing.Point(507, 100);
            this.checkBox_ShutDown.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.checkBox_ShutDown.Name = "checkBox_ShutDown";
            this.checkBox_ShutDown.Size = new System.Drawing.Size(163, 23);
            this.checkBox_ShutDown.TabIndex = 11;
            this.checkBox_ShutDown.Text = "Shutdown Windows after finish";
            this.checkBox_ShutDown.UseVisualStyleBackColor = true;
            this.checkBox_ShutDown.Visible = false;
            // 
            // comboBox_Setting_CSVoddelovac
            // 
            this.comboBox_Setting_CSVoddelovac.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_Setting_CSVoddelovac.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Setting_CSVoddelovac.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.75F, System.Drawing.FontStyle.Bold);
            this.comboBox_Setting_CSVoddelovac.FormattingEnabled = true;
            this.comboBox_Setting_CSVoddelovac.Items.AddRange(new object[] {
            ";",
            ","});
            this.comboBox_Setting_CSVoddelovac.Location = new System.Drawing.Point(458, 125);
            this.comboBox_Setting_CSVoddelovac.Margin = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.comboBox_Setting_CSVoddelovac.Name = "comboBox_Setting_CSVoddelovac";
            this.comboBox_Setting_CSVoddelovac.Size = new System.Drawing.Size(47, 34);
            this.comboBox_Setting_CSVoddelovac.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(455, 105);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Delimiter:";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(771, 167);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBox_Setting_CSVoddelovac);
            this.Controls.Add(this.checkBox_ShutDown);
            this.Controls.Add(this.button_exit);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.label_Info);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button_projdi_adresar_vyskaAvaha);
            this.Controls.Add(this.textBox_souborSvyskouAvahou);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_projdi_adresar_fm);
            this.Controls.Add(this.textBox_CSVexport);
            this.Controls.Add(this.button_spoj_soubory);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(2048, 205);
            this.MinimumSize = new System.Drawing.Size(779, 205);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Addon for merging FM Scout export file with heights & weights ...";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button_spoj_soubory;
        private System.Windows.Forms.TextBox textBox_CSVexport;
        private System.Windows.Forms.Button button_projdi_adresar_fm;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button_projdi_adresar_vyskaAvaha;
        private System.Windows.Forms.TextBox textBox_souborSvyskouAvahou;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label_Info;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_exit;
        private System.Windows.Forms.CheckBox checkBox_ShutDown;
        public System.Windows.Forms.ComboBox comboBox_Setting_CSVoddelovac;
        private System.Windows.Forms.Label label3;
    }
}
