namespace alsaRio
{
    partial class frmLicenca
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLicenca));
            this.lblOsnovno = new System.Windows.Forms.Label();
            this.lblSerNo = new System.Windows.Forms.Label();
            this.lblSajt = new System.Windows.Forms.LinkLabel();
            this.lblCopyRight = new System.Windows.Forms.Label();
            this.txtAdresa = new alsaRio._edittext();
            this.txtMail = new alsaRio._edittext();
            this.txtNazFir = new alsaRio._edittext();
            this.txtPIB = new alsaRio._edittext();
            this.btnObrisiZahtev = new alsaRio.Klase._button();
            this.btnSerNo = new alsaRio.Klase._button();
            this.txtSerNo = new alsaRio._edittext();
            this.btnOdustani = new alsaRio.Klase._button();
            this.btnPosalji = new alsaRio.Klase._button();
            this.lblLicenca = new System.Windows.Forms.Label();
            this.lblVerzija = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblOsnovno
            // 
            this.lblOsnovno.Location = new System.Drawing.Point(9, 9);
            this.lblOsnovno.Name = "lblOsnovno";
            this.lblOsnovno.Size = new System.Drawing.Size(560, 103);
            this.lblOsnovno.TabIndex = 0;
            this.lblOsnovno.Text = resources.GetString("lblOsnovno.Text");
            // 
            // lblSerNo
            // 
            this.lblSerNo.AutoSize = true;
            this.lblSerNo.Location = new System.Drawing.Point(9, 212);
            this.lblSerNo.Name = "lblSerNo";
            this.lblSerNo.Size = new System.Drawing.Size(384, 14);
            this.lblSerNo.TabIndex = 6;
            this.lblSerNo.Text = "Zahtev za licencu je prosleđen, serijski broj koji dobijete upišite ovde:";
            this.lblSerNo.Visible = false;
            // 
            // lblSajt
            // 
            this.lblSajt.AutoSize = true;
            this.lblSajt.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lblSajt.Location = new System.Drawing.Point(9, 299);
            this.lblSajt.Name = "lblSajt";
            this.lblSajt.Size = new System.Drawing.Size(187, 13);
            this.lblSajt.TabIndex = 12;
            this.lblSajt.TabStop = true;
            this.lblSajt.Text = "www.dradenor.example/provera-osiguranja";
            this.lblSajt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSajt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblSajt_LinkClicked);
            // 
            // lblCopyRight
            // 
            this.lblCopyRight.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lblCopyRight.Location = new System.Drawing.Point(9, 286);
            this.lblCopyRight.Name = "lblCopyRight";
            this.lblCopyRight.Size = new System.Drawing.Size(154, 13);
            this.lblCopyRight.TabIndex = 13;
            this.lblCopyRight.Text = "Copyright by DradeNor, 2015";
            this.lblCopyRight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAdresa
            // 
            this.txtAdresa.BackColor = System.Drawing.Color.Transparent;
            this.txtAdresa.Caption = "Adresa:";
            this.txtAdresa.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtAdresa.Location = new System.Drawing.Point(12, 169);
            this.txtAdresa.Name = "txtAdresa";
            this.txtAdresa.PasswordChar = '\0';
            this.txtAdresa.Size = new System.Drawing.Size(560, 21);
            this.txtAdresa.TabIndex = 5;
            this.txtAdresa.Value = "";
            // 
            // txtMail
            // 
            this.txtMail.BackColor = System.Drawing.Color.Transparent;
            this.txtMail.Caption = "Mail adresa:";
            this.txtMail.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtMail.Location = new System.Drawing.Point(219, 147);
            this.txtMail.Name = "txtMail";
            this.txtMail.PasswordChar = '\0';
            this.txtMail.Size = new System.Drawing.Size(353, 21);
            this.txtMail.TabIndex = 4;
            this.txtMail.Value = "";
            this.txtMail.Validating += new System.ComponentModel.CancelEventHandler(this.txtMail_Validating);
            // 
            // txtNazFir
            // 
            this.txtNazFir.BackColor = System.Drawing.Color.Transparent;
            this.txtNazFir.Caption = "Naziv firme:";
            this.txtNazFir.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtNazFir.Location = new System.Drawing.Point(12, 125);
            this.txtNazFir.Name = "txtNazFir";
            this.txtNazFir.PasswordChar = '\0';
            this.txtNazFir.Size = new System.Drawing.Size(560, 21);
            this.txtNazFir.TabIndex = 1;
            this.txtNazFir.Value = "";
            this.txtNazFir.Validating += new System.ComponentModel.CancelEventHandler(this.txtNazFir_Validating);
            // 
            // txtPIB
            // 
            this.txtPIB.BackColor = System.Drawing.Color.Transparent;
            this.txtPIB.Caption = "PIB:";
            this.txtPIB.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtPIB.Location = new System.Drawing.Point(12, 147);
            this.txtPIB.Name = "txtPIB";
            this.txtPIB.PasswordChar = '\0';
            this.txtPIB.Size = new System.Drawing.Size(201, 21);
            this.txtPIB.TabIndex = 3;
            this.txtPIB.Value = "";
            this.txtPIB.Validating += new System.ComponentModel.CancelEventHandler(this.txtPIB_Validating);
            // 
            // btnObrisiZahtev
            // 
            this.btnObrisiZahtev.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnObrisiZahtev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnObrisiZahtev.Location = new System.Drawing.Point(225, 285);
            this.btnObrisiZahtev.Name = "btnObrisiZahtev";
            this.btnObrisiZahtev.Size = new System.Drawing.Size(110, 30);
            this.btnObrisiZahtev.TabIndex = 9;
            this.btnObrisiZahtev.Text = "Obriši zahtev";
            this.btnObrisiZahtev.UseVisualStyleBackColor = true;
            this.btnObrisiZahtev.Visible = false;
            this.btnObrisiZahtev.Click += new System.EventHandler(this.btnObrisiZahtev_Click);
            // 
            // btnSerNo
            // 
            this.btnSerNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSerNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSerNo.Location = new System.Drawing.Point(459, 227);
            this.btnSerNo.Name = "btnSerNo";
            this.btnSerNo.Size = new System.Drawing.Size(110, 30);
            this.btnSerNo.TabIndex = 8;
            this.btnSerNo.Text = "Aktiviraj licencu";
            this.btnSerNo.UseVisualStyleBackColor = true;
            this.btnSerNo.Visible = false;
            this.btnSerNo.Click += new System.EventHandler(this.btnSerNo_Click);
            // 
            // txtSerNo
            // 
            this.txtSerNo.BackColor = System.Drawing.Color.Transparent;
            this.txtSerNo.Caption = "Serijski broj:";
            this.txtSerNo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtSerNo.Location = new System.Drawing.Point(9, 232);
            this.txtSerNo.Name = "txtSerNo";
            this.txtSerNo.PasswordChar = '\0';
            this.txtSerNo.Size = new System.Drawing.Size(443, 21);
            this.txtSerNo.TabIndex = 7;
            this.txtSerNo.Value = "";
            this.txtSerNo.Visible = false;
            // 
            // btnOdustani
            // 
            this.btnOdustani.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOdustani.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOdustani.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOdustani.Location = new System.Drawing.Point(459, 285);
            this.btnOdustani.Name = "btnOdustani";
            this.btnOdustani.Size = new System.Drawing.Size(110, 30);
            this.btnOdustani.TabIndex = 11;
            this.btnOdustani.Text = "Izlaz iz forme";
            this.btnOdustani.UseVisualStyleBackColor = true;
            this.btnOdustani.Click += new System.EventHandler(this.btnOdustani_Click);
            // 
            // btnPosalji
            // 
            this.btnPosalji.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPosalji.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnPosalji.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPosalji.Location = new System.Drawing.Point(342, 285);
            this.btnPosalji.Name = "btnPosalji";
            this.btnPosalji.Size = new System.Drawing.Size(110, 30);
            this.btnPosalji.TabIndex = 10;
            this.btnPosalji.Text = "Pošalji zahtev";
            this.btnPosalji.UseVisualStyleBackColor = true;
            this.btnPosalji.Click += new System.EventHandler(this.btnPosalji_Click);
            // 
            // lblLicenca
            // 
            this.lblLicenca.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lblLicenca.Location = new System.Drawing.Point(427, 3);
            this.lblLicenca.Name = "lblLicenca";
            this.lblLicenca.Size = new System.Drawing.Size(155, 13);
            this.lblLicenca.TabIndex = 82;
            this.lblLicenca.Text = "Važi do";
            this.lblLicenca.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVerzija
            // 
            this.lblVerzija.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lblVerzija.Location = new System.Drawing.Point(9, 271);
            this.lblVerzija.Name = "lblVerzija";
            this.lblVerzija.Size = new System.Drawing.Size(320, 13);
            this.lblVerzija.TabIndex = 83;
            this.lblVerzija.Text = "Verzija";
            this.lblVerzija.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmLicenca
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(239, 239, 224);
            this.CancelButton = this.btnOdustani;
            this.ClientSize = new System.Drawing.Size(585, 327);
            this.Controls.Add(this.lblVerzija);
            this.Controls.Add(this.lblLicenca);
            this.Controls.Add(this.lblCopyRight);
            this.Controls.Add(this.lblSajt);
            this.Controls.Add(this.txtAdresa);
            this.Controls.Add(this.txtMail);
            this.Controls.Add(this.txtNazFir);
            this.Controls.Add(this.txtPIB);
            this.Controls.Add(this.btnObrisiZahtev);
            this.Controls.Add(this.btnSerNo);
            this.Controls.Add(this.txtSerNo);
            this.Controls.Add(this.lblSerNo);
            this.Controls.Add(this.btnOdustani);
            this.Controls.Add(this.btnPosalji);
            this.Controls.Add(this.lblOsnovno);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLicenca";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Informacije o licenci";
            this.Load += new System.EventHandler(this.frmLicenca_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblOsnovno;
        private alsaRio.Klase._button btnPosalji;
        private alsaRio.Klase._button btnOdustani;
        private System.Windows.Forms.Label lblSerNo;
        private alsaRio._edittext txtSerNo;
        private alsaRio.Klase._button btnSerNo;
        private alsaRio.Klase._button btnObrisiZahtev;
        private alsaRio._edittext txtAdresa;
        private alsaRio._edittext txtMail;
        private alsaRio._edittext txtNazFir;
        private alsaRio._edittext txtPIB;
        private System.Windows.Forms.LinkLabel lblSajt;
        private System.Windows.Forms.Label lblCopyRight;
        private System.Windows.Forms.Label lblLicenca;
        private System.Windows.Forms.Label lblVerzija;
    }
}
