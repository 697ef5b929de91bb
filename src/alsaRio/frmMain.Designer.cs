namespace alsaRio
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtLBO = new alsaRio._edittext();
            this.txtBrZK = new alsaRio._edittext();
            this.btnProveri = new alsaRio.Klase._button();
            this.lblOdgovor = new System.Windows.Forms.Label();
            this.txtOpis = new alsaRio._edittext();
            this.btnSnimi = new alsaRio.Klase._button();
            this.btnIzlaz = new alsaRio.Klase._button();
            this.SuspendLayout();
            // 
            // txtLBO
            // 
            this.txtLBO.BackColor = System.Drawing.Color.Transparent;
            this.txtLBO.Caption = "LBO:";
            this.txtLBO.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtLBO.Location = new System.Drawing.Point(12, 12);
            this.txtLBO.Name = "txtLBO";
            this.txtLBO.PasswordChar = '\0';
            this.txtLBO.Size = new System.Drawing.Size(300, 21);
            this.txtLBO.TabIndex = 0;
            this.txtLBO.Value = "";
            // 
            // txtBrZK
            // 
            this.txtBrZK.BackColor = System.Drawing.Color.Transparent;
            this.txtBrZK.Caption = "Broj knjižice:";
            this.txtBrZK.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtBrZK.Location = new System.Drawing.Point(12, 34);
            this.txtBrZK.Name = "txtBrZK";
            this.txtBrZK.PasswordChar = '\0';
            this.txtBrZK.Size = new System.Drawing.Size(300, 21);
            this.txtBrZK.TabIndex = 1;
            this.txtBrZK.Value = "";
            // 
            // btnProveri
            // 
            this.btnProveri.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProveri.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProveri.Location = new System.Drawing.Point(325, 18);
            this.btnProveri.Name = "btnProveri";
            this.btnProveri.Size = new System.Drawing.Size(110, 30);
            this.btnProveri.TabIndex = 2;
            this.btnProveri.Text = "Proveri";
            this.btnProveri.UseVisualStyleBackColor = true;
            this.btnProveri.Click += new System.EventHandler(this.btnProveri_Click);
            // 
            // lblOdgovor
            // 
            this.lblOdgovor.Location = new System.Drawing.Point(9, 66);
            this.lblOdgovor.Name = "lblOdgovor";
            this.lblOdgovor.Size = new System.Drawing.Size(560, 100);
            this.lblOdgovor.TabIndex = 3;
            this.lblOdgovor.Text = "Unesite LBO ili broj zdravstvene knjižice i pritisnite Proveri.";
            // 
            // txtOpis
            // 
            this.txtOpis.BackColor = System.Drawing.Color.Transparent;
            this.txtOpis.Caption = "Opis:";
            this.txtOpis.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtOpis.Location = new System.Drawing.Point(12, 172);
            this.txtOpis.Name = "txtOpis";
            this.txtOpis.PasswordChar = '\0';
            this.txtOpis.Size = new System.Drawing.Size(560, 21);
            this.txtOpis.TabIndex = 4;
            this.txtOpis.Value = "";
            // 
            // btnSnimi
            // 
            this.btnSnimi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSnimi.Enabled = false;
            this.btnSnimi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSnimi.Location = new System.Drawing.Point(342, 210);
            this.btnSnimi.Name = "btnSnimi";
            this.btnSnimi.Size = new System.Drawing.Size(110, 30);
            this.btnSnimi.TabIndex = 5;
            this.btnSnimi.Text = "Snimi";
            this.btnSnimi.UseVisualStyleBackColor = true;
            this.btnSnimi.Click += new System.EventHandler(this.btnSnimi_Click);
            // 
            // btnIzlaz
            // 
            this.btnIzlaz.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnIzlaz.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnIzlaz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIzlaz.Location = new System.Drawing.Point(459, 210);
            this.btnIzlaz.Name = "btnIzlaz";
            this.btnIzlaz.Size = new System.Drawing.Size(110, 30);
            this.btnIzlaz.TabIndex = 6;
            this.btnIzlaz.Text = "Izlaz";
            this.btnIzlaz.UseVisualStyleBackColor = true;
            this.btnIzlaz.Click += new System.EventHandler(this.btnIzlaz_Click);
            // 
            // frmMain
            // 
            this.AcceptButton = this.btnProveri;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(239, 239, 224);
            this.CancelButton = this.btnIzlaz;
            this.ClientSize = new System.Drawing.Size(585, 252);
            this.Controls.Add(this.btnIzlaz);
            this.Controls.Add(this.btnSnimi);
            this.Controls.Add(this.txtOpis);
            this.Controls.Add(this.lblOdgovor);
            this.Controls.Add(this.btnProveri);
            this.Controls.Add(this.txtBrZK);
            this.Controls.Add(this.txtLBO);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Provera osiguranja RFZO";
            this.ResumeLayout(false);
        }

        private alsaRio._edittext txtLBO;
        private alsaRio._edittext txtBrZK;
        private alsaRio.Klase._button btnProveri;
        private System.Windows.Forms.Label lblOdgovor;
        private alsaRio._edittext txtOpis;
        private alsaRio.Klase._button btnSnimi;
        private alsaRio.Klase._button btnIzlaz;
    }
}
