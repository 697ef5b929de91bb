/*
 * Drives the license dialog: on load it starts a background license check if none has run, shows
 * the version and build date, and sets the explanatory text and which request or activation
 * controls appear, based on the license state and the values saved in Program.config's app
 * settings. Sending a request validates the enabled inputs through their Validating handlers,
 * which report back through three shared fields, then saves the company data, calls
 * Program.PosaljiZahtev and records the outcome under ZahtevPoslan. Activation compares the typed
 * serial with Program.ProcitajSerNo and stores it. Deleting the request resets ZahtevPoslan so the
 * form can be filled again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using alsaRio.Klase;
using System.Diagnostics;
using System.Configuration;

namespace alsaRio
{
    public partial class frmLicenca : Form
    {
        /// <summary>
        /// Set by any failing Validating handler during btnPosalji_Click, and reset to false before
        /// each ValidateChildren call so a previous attempt does not carry over.
        /// </summary>
        bool hasErrors;
        /// <summary>
        /// These hold only the last failing handler's message: when several fields fail, a later
        /// handler overwrites an earlier one's title and text, so the message box names just one
        /// problem.
        /// </summary>
        string errorText;
        string errorTitle;

        public frmLicenca()
        {
            InitializeComponent();
        }

        private void frmLicenca_Load(object sender, EventArgs e)
        {
            // DateTime.MinValue here means no license check has run yet, so the background worker
            // is started. OsveziLicencu then draws the label from the current state without
            // waiting for the worker.
            if (Program.lastProveraLicence == DateTime.MinValue)
                Program.bwProveriLicencu.RunWorkerAsync();
            OsveziLicencu();

            string ver = FileVersionInfo.GetVersionInfo(Application.ExecutablePath).FileVersion;
            // The constructor throws if the file version is not a dotted number string with two to
            // four parts.
            Version version = new Version(ver);
            DateTime finalRelease;
            DateTime firstOfMillenium = new DateTime(2000, 1, 1);

            // Build is read as days since 1 January 2000 and Revision as half the seconds since
            // midnight. For example, Build 5844 and Revision 21600 give 2016-01-01 plus 43200
            // seconds, which is 12:00:00.
            firstOfMillenium = firstOfMillenium.AddDays(version.Build);
            finalRelease = firstOfMillenium.AddSeconds(version.Revision * 2);
            this.lblVerzija.Text = "Verzija " + ver + " od " + finalRelease.ToString("dd.MM.yyyy HH:mm:ss");

            // Only the expired and permanent states replace the designer's resource text; any
            // other state keeps it.
            if (Licenca.JesteIstekla())
                lblOsnovno.Text = "Poštovani korisniče,\ndrago nam je što Vam se program sviđa ali probni period za testiranje je istekao. U slučaju da želite i dalje da koristite program moraćete ga registrovati. Popunite podatke o Vašoj firmi u donjem delu dijaloga i pošaljite zahtev. Mi ćemo Vas kontaktirati (na priloženi mail) i kada dobijete serijski broj ukucajte ga na to predviđeno mesto.";
            else if (Licenca.JesteTrajna())
                lblOsnovno.Text = "Poštovani korisniče,\nzahvaljujemo se na registrovanju programa.";

            // Each saved field is copied only when its key exists, so on a first run the inputs
            // stay empty.
            if (Program.config.AppSettings.Settings["LicencaNazFir"] != null)
                txtNazFir.Value = Program.config.AppSettings.Settings["LicencaNazFir"].Value;
            if (Program.config.AppSettings.Settings["LicencaPIB"] != null)
                txtPIB.Value = Program.config.AppSettings.Settings["LicencaPIB"].Value;
            if (Program.config.AppSettings.Settings["LicencaMail"] != null)
                txtMail.Value = Program.config.AppSettings.Settings["LicencaMail"].Value;
            if (Program.config.AppSettings.Settings["LicencaAdresa"] != null)
                txtAdresa.Value = Program.config.AppSettings.Settings["LicencaAdresa"].Value;
            if (Program.config.AppSettings.Settings["LicencaSerNo"] != null)
                txtSerNo.Value = Program.config.AppSettings.Settings["LicencaSerNo"].Value;

            // The flag counts only when its value is exactly the lowercase string true. After a
            // sent request, the company inputs and the send button are locked.
            if (Program.config.AppSettings.Settings["ZahtevPoslan"] != null && Program.config.AppSettings.Settings["ZahtevPoslan"].Value.Equals("true"))
            {
                txtNazFir.Enabled = false;
                txtPIB.Enabled = false;
                txtMail.Enabled = false;
                txtAdresa.Enabled = false;

                btnPosalji.Enabled = false;

                // There are three outcomes. With no stored serial yet, the entry line shows with
                // the activate and delete buttons. With a stored serial and
                // Licenca.IsticeZaDana(30) true, reactivation is offered. Otherwise the serial is
                // shown read-only with the date from Program.licencaVaziDo.
                if (Program.config.AppSettings.Settings["LicencaSerNo"] == null || Program.config.AppSettings.Settings["LicencaSerNo"].Value.Length == 0)
                {
                    lblSerNo.Visible = true;
                    txtSerNo.Visible = true;
                    btnSerNo.Visible = true;
                    btnObrisiZahtev.Visible = true;
                }
                else if (Licenca.IsticeZaDana(30))
                {
                    lblSerNo.Text = "Stara je skoro istekla. Potrebno je da produžite Vašu licencu.";
                    lblSerNo.Visible = true;
                    txtSerNo.Visible = true;
                    btnSerNo.Text = "Ponovo aktiviraj";
                    btnSerNo.Visible = true;
                    btnObrisiZahtev.Visible = true;
                }
                else
                {
                    lblSerNo.Text = "Serijski broj je ispravan. Licenca važi do " + Program.licencaVaziDo.ToString("dd.MM.yyyy") + ".";
                    txtSerNo.Enabled = false;
                    lblSerNo.Visible = true;
                    txtSerNo.Visible = true;
                }
            }
        }

        public void OsveziLicencu()
        {
            // The label is touched only on the thread that owns it; a call from another thread
            // returns without doing anything.
            if (!this.lblLicenca.InvokeRequired)
                Licenca.OsveziLabelu(lblLicenca, true);
        }

        private void btnOdustani_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        
        private void btnObrisiZahtev_Click(object sender, EventArgs e)
        {
            // Declining leaves every setting and control untouched.
            DialogResult res = MessageBox.Show("Da li ste sigurni da želite obrisati zahtev i popuniti ga ponovo?\nBrisanje zahteva ne produžava licencu.", "Potvrda brisanja zahteva", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.Yes)
            {
                // Only the flag is reset. The saved company data and any stored serial stay in the
                // config, and the next Load treats the request as unsent.
                if (Program.config.AppSettings.Settings["ZahtevPoslan"] != null)
                    Program.config.AppSettings.Settings["ZahtevPoslan"].Value = "false";
                else
                    Program.config.AppSettings.Settings.Add("ZahtevPoslan", "false");
                // ConfigurationSaveMode.Modified writes just the changed settings to the
                // configuration file.
                Program.config.Save(ConfigurationSaveMode.Modified);

                txtNazFir.Enabled = true;
                txtPIB.Enabled = true;
                txtMail.Enabled = true;
                txtAdresa.Enabled = true;

                lblSerNo.Visible = false;
                txtSerNo.Visible = false;
                btnSerNo.Visible = false;
                btnObrisiZahtev.Visible = false;

                btnPosalji.Enabled = true;
            }
        }

        private void btnPosalji_Click(object sender, EventArgs e)
        {
            errorText = "";
            errorTitle = "";
            hasErrors = false;

            // ValidationConstraints.Enabled skips disabled inputs, so fields locked by a sent
            // request are not checked. The handlers never set e.Cancel, so focus is not held on a
            // bad field; failures come back only through hasErrors.
            ValidateChildren(ValidationConstraints.Enabled);
            if (hasErrors)
            {
                MessageBox.Show("Neispravni podaci!\nTekst greške:" + errorText, errorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // The company data is saved before sending, so it stays stored even when the send
                // fails.
                if (Program.config.AppSettings.Settings["LicencaNazFir"] != null)
                    Program.config.AppSettings.Settings["LicencaNazFir"].Value = txtNazFir.Value;
                else
                    Program.config.AppSettings.Settings.Add("LicencaNazFir", txtNazFir.Value);
                if (Program.config.AppSettings.Settings["LicencaPIB"] != null)
                    Program.config.AppSettings.Settings["LicencaPIB"].Value = txtPIB.Value;
                else
                    Program.config.AppSettings.Settings.Add("LicencaPIB", txtPIB.Value);
                if (Program.config.AppSettings.Settings["LicencaMail"] != null)
                    Program.config.AppSettings.Settings["LicencaMail"].Value = txtMail.Value;
                else
                    Program.config.AppSettings.Settings.Add("LicencaMail", txtMail.Value);
                if (Program.config.AppSettings.Settings["LicencaAdresa"] != null)
                    Program.config.AppSettings.Settings["LicencaAdresa"].Value = txtAdresa.Value;
                else
                    Program.config.AppSettings.Settings.Add("LicencaAdresa", txtAdresa.Value);

                Program.config.Save(ConfigurationSaveMode.Modified);

                string val;
                // The result of Program.PosaljiZahtev decides the ZahtevPoslan value: true locks
                // the form on the next Load, while false leaves it editable.
                if (Program.PosaljiZahtev("frmLicenca"))
                    val = "true";
                else
                {
                    MessageBox.Show("Zahtev nije poslan.");
                    val = "false";
                }
                if (Program.config.AppSettings.Settings["ZahtevPoslan"] != null)
                    Program.config.AppSettings.Settings["ZahtevPoslan"].Value = val;
                else
                    Program.config.AppSettings.Settings.Add("ZahtevPoslan", val);

                // This second save stores the flag, and the form closes in both outcomes.
                Program.config.Save(ConfigurationSaveMode.Modified);

                this.Close();
            }
        }

        private void txtNazFir_Validating(object sender, CancelEventArgs e)
        {
            // Any non-empty text passes, including text made only of spaces.
            if (txtNazFir.Value.Length > 0)
                txtNazFir.ValueStatus = ValueStatusEnum.Normal;
            else
            {
                txtNazFir.ValueStatus = ValueStatusEnum.Error;
                hasErrors = true;
                errorTitle = "Neispravan naziv firme";
                errorText = "Naziv firme ne sme biti prazan";
            }
        }

        private void txtPIB_Validating(object sender, CancelEventArgs e)
        {
            if (txtPIB.Value.Length > 0)
            {
                // A non-empty PIB must also pass Program.ProveriPIB. Empty and rejected values get
                // different messages under the same title.
                if (Program.ProveriPIB(txtPIB.Value))
                    txtPIB.ValueStatus = ValueStatusEnum.Normal;
                else
                {
                    txtPIB.ValueStatus = ValueStatusEnum.Error;
                    hasErrors = true;
                    errorTitle = "Neispravan PIB";
                    errorText = "Poreski identifikacioni broj (PIB) nije ispravan";
                }
            }
            else
            {
                txtPIB.ValueStatus = ValueStatusEnum.Error;
                hasErrors = true;
                errorTitle = "Neispravan PIB";
                errorText = "Poreski identifikacioni broj (PIB) ne sme biti prazan";
            }
        }

        private void txtMail_Validating(object sender, CancelEventArgs e)
        {
            if (txtMail.Value.Length > 0)
            {
                // Only two checks are made: at least one @ and no space. So a@b passes, while ab
                // and a @b fail.
                if (txtMail.Value.IndexOf('@') >= 0 && txtMail.Value.IndexOf(' ') == -1)
                    txtMail.ValueStatus = ValueStatusEnum.Normal;
                else
                {
                    txtMail.ValueStatus = ValueStatusEnum.Error;
                    hasErrors = true;
                    errorTitle = "Neispravna mail adresa";
                    errorText = "Mail adresa koju ste uneli nije u ispravnom formatu";
                }
            }
            else
            {
                txtMail.ValueStatus = ValueStatusEnum.Error;
                hasErrors = true;
                errorTitle = "Mail adresa nije uneta";
                errorText = "Mail adresa je obavezan podatak i morate ju uneti";
            }
        }

        private void lblSajt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the site address through the shell, which hands it to the default browser.
            Process.Start("http://www.dradenor.example/provera-osiguranja");
        }

        private void btnSerNo_Click(object sender, EventArgs e)
        {
            // An empty value from Program.ProcitajSerNo fails the check, so a blank entry cannot
            // match. The comparison is exact and case-sensitive.
            string procitan = Program.ProcitajSerNo();
            if (procitan.Length > 0 && txtSerNo.Value.Equals(procitan))
            {
                // The date from Program.ProcitajVaziDo is stored under LicencaVaziDo in yyyy-MM-dd
                // HH:mm:ss form.
                DateTime vaziDo = Program.ProcitajVaziDo();

                if (Program.config.AppSettings.Settings["LicencaSerNo"] != null)
                    Program.config.AppSettings.Settings["LicencaSerNo"].Value = procitan;
                else
                    Program.config.AppSettings.Settings.Add("LicencaSerNo", procitan);

                Program.config.AppSettings.Settings["LicencaVaziDo"].Value = vaziDo.ToString("yyyy-MM-dd HH:mm:ss");
                Program.config.Save(ConfigurationSaveMode.Modified);

                lblSerNo.Enabled = false;
                txtSerNo.Enabled = false;
                lblSerNo.Visible = true;
                txtSerNo.Visible = true;

                MessageBox.Show("Registrovali ste Vaš program.\nLicenca važi do " + Program.licencaVaziDo.ToString("dd.MM.yyyy") + ".", "Licenca je aktivirana", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Setting DialogResult to OK ends a modal ShowDialog call with that result, and
                // Hide takes the form off screen.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Hide();
            }
            else
                MessageBox.Show("Serijski broj koji ste uneli nije ispravan!\nProverite da li ste ispravno uneli serijski broj.", "Neispravan serijski broj", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
