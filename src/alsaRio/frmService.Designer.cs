namespace alsaRio
{
   partial class frmService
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
            // components owns the three timers, so disposing it stops tmrJob, tmrWaitFinish and
            // tmrCheckVersion before the form goes away.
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmService));
            this.lblStatistika = new System.Windows.Forms.Label();
            this.tmrJob = new System.Windows.Forms.Timer(this.components);
            this.tmrWaitFinish = new System.Windows.Forms.Timer(this.components);
            this.lblJobStatus = new System.Windows.Forms.Label();
            this.lblLicenca = new System.Windows.Forms.Label();
            this.tmrCheckVersion = new System.Windows.Forms.Timer(this.components);
            this.btnSlobodnaPretraga = new alsaRio.Klase._button();
            this.btnStopJob = new alsaRio.Klase._button();
            this.btnStartJob = new alsaRio.Klase._button();
            this.btnRefresh = new alsaRio.Klase._button();
            this.grdPacijent = new alsaRio.Klase.dyDataGridView();
            this.LBO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BrZdrKnji = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PreIme = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Modified = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Created = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnIzlaz = new alsaRio.Klase._button();
            this.btnPokreni = new alsaRio.Klase._button();
            this.btnVerzija = new alsaRio.Klase._button();
            ((System.ComponentModel.ISupportInitialize)(this.grdPacijent)).BeginInit();
            this.SuspendLayout();
            // 
            // lblStatistika
            // 
            this.lblStatistika.AutoSize = true;
            this.lblStatistika.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lblStatistika.Location = new System.Drawing.Point(12, 12);
            this.lblStatistika.Name = "lblStatistika";
            this.lblStatistika.Size = new System.Drawing.Size(98, 13);
            this.lblStatistika.TabIndex = 4;
            this.lblStatistika.Text = "Nije još pokrenuto.";
            // 
            // tmrJob
            // 
            this.tmrJob.Tick += new System.EventHandler(this.tmrJob_Tick);
            // 
            // tmrWaitFinish
            // 
            this.tmrWaitFinish.Interval = 300;
            this.tmrWaitFinish.Tick += new System.EventHandler(this.tmrWaitFinish_Tick);
            // 
            // lblJobStatus
            // 
            this.lblJobStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblJobStatus.AutoSize = true;
            this.lblJobStatus.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lblJobStatus.Location = new System.Drawing.Point(12, 301);
            this.lblJobStatus.Name = "lblJobStatus";
            this.lblJobStatus.Size = new System.Drawing.Size(98, 13);
            this.lblJobStatus.TabIndex = 7;
            this.lblJobStatus.Text = "Nije još pokrenuto.";
            // 
            // lblLicenca
            // 
            this.lblLicenca.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLicenca.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lblLicenca.Location = new System.Drawing.Point(513, 2);
            this.lblLicenca.Name = "lblLicenca";
            this.lblLicenca.Size = new System.Drawing.Size(204, 13);
            this.lblLicenca.TabIndex = 82;
            this.lblLicenca.Text = "Važi do";
            this.lblLicenca.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblLicenca.Click += new System.EventHandler(this.lblLicenca_Click);
            // 
            // tmrCheckVersion
            // 
            this.tmrCheckVersion.Enabled = true;
            this.tmrCheckVersion.Interval = 5000;
            this.tmrCheckVersion.Tick += new System.EventHandler(this.tmrCheckVersion_Tick);
            // 
            // btnSlobodnaPretraga
            // 
            this.btnSlobodnaPretraga.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSlobodnaPretraga.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSlobodnaPretraga.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSlobodnaPretraga.Location = new System.Drawing.Point(354, 320);
            this.btnSlobodnaPretraga.Name = "btnSlobodnaPretraga";
            this.btnSlobodnaPretraga.Size = new System.Drawing.Size(132, 30);
            this.btnSlobodnaPretraga.TabIndex = 8;
            this.btnSlobodnaPretraga.Text = "Slobodna pretraga";
            this.btnSlobodnaPretraga.UseVisualStyleBackColor = true;
            this.btnSlobodnaPretraga.Click += new System.EventHandler(this.btnSlobodnaPretraga_Click);
            // 
            // btnStopJob
            // 
            this.btnStopJob.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStopJob.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStopJob.Enabled = false;
            this.btnStopJob.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStopJob.Location = new System.Drawing.Point(111, 320);
            this.btnStopJob.Name = "btnStopJob";
            this.btnStopJob.Size = new System.Drawing.Size(97, 30);
            this.btnStopJob.TabIndex = 6;
            this.btnStopJob.Text = "Zaustavi posao";
            this.btnStopJob.UseVisualStyleBackColor = true;
            this.btnStopJob.Click += new System.EventHandler(this.btnStopJob_Click);
            // 
            // btnStartJob
            // 
            this.btnStartJob.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStartJob.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStartJob.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStartJob.Location = new System.Drawing.Point(12, 320);
            this.btnStartJob.Name = "btnStartJob";
            this.btnStartJob.Size = new System.Drawing.Size(93, 30);
            this.btnStartJob.TabIndex = 5;
            this.btnStartJob.Text = "Pokreni posao";
            this.btnStartJob.UseVisualStyleBackColor = true;
            this.btnStartJob.Click += new System.EventHandler(this.btnStartJob_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Location = new System.Drawing.Point(492, 320);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(65, 30);
            this.btnRefresh.TabIndex = 3;
            this.btnRefresh.Text = "Osveži";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // grdPacijent
            // 
            this.grdPacijent.AllowUserToAddRows = false;
            this.grdPacijent.AllowUserToDeleteRows = false;
            this.grdPacijent.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(233, 242, 245);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(122, 150, 223);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 32);
            this.grdPacijent.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grdPacijent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdPacijent.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdPacijent.BackgroundColor = System.Drawing.Color.FromArgb(239, 239, 224);
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(173, 205, 218);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(173, 205, 218);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 32);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdPacijent.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grdPacijent.ColumnHeadersHeight = 30;
            this.grdPacijent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LBO,
            this.BrZdrKnji,
            this.PreIme,
            this.Modified,
            this.Created});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(239, 239, 224);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(0, 0, 32);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(122, 150, 223);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 32);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grdPacijent.DefaultCellStyle = dataGridViewCellStyle3;
            this.grdPacijent.GridColor = System.Drawing.Color.FromArgb(173, 205, 218);
            this.grdPacijent.Location = new System.Drawing.Point(13, 28);
            this.grdPacijent.Name = "grdPacijent";
            this.grdPacijent.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.grdPacijent.RowHeadersWidth = 30;
            this.grdPacijent.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdPacijent.Size = new System.Drawing.Size(704, 268);
            this.grdPacijent.TabIndex = 0;
            // 
            // LBO
            // 
            this.LBO.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.LBO.HeaderText = "LBO";
            this.LBO.Name = "LBO";
            this.LBO.Width = 90;
            // 
            // BrZdrKnji
            // 
            this.BrZdrKnji.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.BrZdrKnji.HeaderText = "Broj knjižice";
            this.BrZdrKnji.Name = "BrZdrKnji";
            this.BrZdrKnji.Width = 90;
            // 
            // PreIme
            // 
            this.PreIme.HeaderText = "Prezime i ime";
            this.PreIme.Name = "PreIme";
            // 
            // Modified
            // 
            this.Modified.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Modified.HeaderText = "Menjano";
            this.Modified.Name = "Modified";
            this.Modified.Width = 135;
            // 
            // Created
            // 
            this.Created.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Created.HeaderText = "Kreirano";
            this.Created.Name = "Created";
            this.Created.Width = 135;
            // 
            // btnIzlaz
            // 
            this.btnIzlaz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnIzlaz.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIzlaz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIzlaz.Location = new System.Drawing.Point(651, 320);
            this.btnIzlaz.Name = "btnIzlaz";
            this.btnIzlaz.Size = new System.Drawing.Size(66, 30);
            this.btnIzlaz.TabIndex = 2;
            this.btnIzlaz.Text = "Izlaz";
            this.btnIzlaz.UseVisualStyleBackColor = true;
            this.btnIzlaz.Click += new System.EventHandler(this.btnIzlaz_Click);
            // 
            // btnPokreni
            // 
            this.btnPokreni.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPokreni.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPokreni.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPokreni.Location = new System.Drawing.Point(563, 320);
            this.btnPokreni.Name = "btnPokreni";
            this.btnPokreni.Size = new System.Drawing.Size(82, 30);
            this.btnPokreni.TabIndex = 1;
            this.btnPokreni.Text = "Izvrši sada";
            this.btnPokreni.UseVisualStyleBackColor = true;
            this.btnPokreni.Click += new System.EventHandler(this.btnPokreni_Click);
            // 
            // btnVerzija
            // 
            this.btnVerzija.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVerzija.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVerzija.Location = new System.Drawing.Point(252, 320);
            this.btnVerzija.Name = "btnVerzija";
            this.btnVerzija.Size = new System.Drawing.Size(96, 30);
            this.btnVerzija.TabIndex = 83;
            this.btnVerzija.Text = "Nova verzija?";
            this.btnVerzija.UseVisualStyleBackColor = true;
            this.btnVerzija.Click += new System.EventHandler(this.btnVerzija_Click);
            // 
            // frmService
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(239, 239, 224);
            this.ClientSize = new System.Drawing.Size(729, 357);
            this.Controls.Add(this.btnVerzija);
            this.Controls.Add(this.lblLicenca);
            this.Controls.Add(this.btnSlobodnaPretraga);
            this.Controls.Add(this.lblJobStatus);
            this.Controls.Add(this.btnStopJob);
            this.Controls.Add(this.btnStartJob);
            this.Controls.Add(this.lblStatistika);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.grdPacijent);
            this.Controls.Add(this.btnIzlaz);
            this.Controls.Add(this.btnPokreni);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmService";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pregled nesinhronizovanih osiguranika";
            this.Load += new System.EventHandler(this.frmService_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdPacijent)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Klase._button btnPokreni;
        private Klase._button btnIzlaz;
        private Klase.dyDataGridView grdPacijent;
        private Klase._button btnRefresh;
        private System.Windows.Forms.Label lblStatistika;
        private Klase._button btnStartJob;
        private Klase._button btnStopJob;
        /// <summary>
        /// No Interval is set here; StartJob sets 900 ms before each start.
        /// </summary>
        private System.Windows.Forms.Timer tmrJob;
        /// <summary>
        /// Polls every 300 ms whether frmMain has finished.
        /// </summary>
        private System.Windows.Forms.Timer tmrWaitFinish;
        private System.Windows.Forms.Label lblJobStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn LBO;
        private System.Windows.Forms.DataGridViewTextBoxColumn BrZdrKnji;
        private System.Windows.Forms.DataGridViewTextBoxColumn PreIme;
        private System.Windows.Forms.DataGridViewTextBoxColumn Modified;
        private System.Windows.Forms.DataGridViewTextBoxColumn Created;
        private Klase._button btnSlobodnaPretraga;
        private System.Windows.Forms.Label lblLicenca;
        /// <summary>
        /// Enabled from construction and ticks every 5 s, so update checks run even when the job is
        /// not started.
        /// </summary>
        private System.Windows.Forms.Timer tmrCheckVersion;
        private Klase._button btnVerzija;
   }
}
