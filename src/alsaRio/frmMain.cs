/*
 * Form that looks up insurance at the RFZO web service by LBO or card number, shows the result and
 * can store it in the local RcptPacijent row. Button presses and a start-up LBO both go through
 * Proveri. Proveri clears the last error and runs ProveriRFZO. It calls Snimi when
 * Program.isAutoSave is set, then raises isFinished and closes if Program.isAutoClose is set.
 * ProveriRFZO leaves the reply in Program.odgovor and the matching database row in pacijent, and
 * Snimi needs both. Failures go through Greska, which records them in Program.lastErrorTitle and
 * lastErrorText.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;

namespace alsaRio
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// tmrWaitFinish u frmService čeka na ovu oznaku, pa čita Program.lastErrorText.
        /// </summary>
        public bool isFinished = false;
        /// <summary>
        /// Reset to an empty Pacijent at every check and replaced only when the database has a row
        /// for the LBO.
        /// </summary>
        private Pacijent pacijent;

        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Upisuje Program.argMain u polje LBO i, ako nije prazan, odmah pokreće proveru.
        /// </summary>
        public void StartInitProvera()
        {
            // Clears the earlier run's state so a reader waiting on isFinished cannot see an old
            // result.
            isFinished = false;
            Program.lastErrorTitle = "";
            Program.lastErrorText = "";
            txtLBO.Value = Program.argMain;
            if (Program.argMain.Length > 0)
                Proveri();
        }

        private void btnProveri_Click(object sender, EventArgs e)
        {
            Proveri();
        }

        private void btnSnimi_Click(object sender, EventArgs e)
        {
            Snimi();
        }

        private void btnIzlaz_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Proveri()
        {
            Program.lastErrorTitle = "";
            Program.lastErrorText = "";
            // A save is tried only after a successful check, and only when auto save is on.
            if (ProveriRFZO() && Program.isAutoSave)
                Snimi();

            // Set after any save, whether the check succeeded or not, so the error fields are
            // final once it turns true.
            isFinished = true;
            if (Program.isAutoClose)
                Close();
        }

        private bool ProveriRFZO()
        {
            // Everything from the previous check is cleared first, so a failure leaves no old
            // reply, patient or enabled save button behind.
            Program.odgovor = null;
            pacijent = new Pacijent();
            btnSnimi.Enabled = false;
            txtOpis.Value = "";
            txtLBO.ValueStatus = ValueStatusEnum.Normal;

            Request request = new Request();
            // LBO wins when both fields are filled; the card number is used only when LBO is
            // empty.
            if (txtLBO.Value.Length > 0)
                request.lbo = txtLBO.Value;
            else if (txtBrZK.Value.Length > 0)
                request.zk = txtBrZK.Value;
            else
            {
                txtLBO.ValueStatus = ValueStatusEnum.Error;
                return Greska("Nema podataka za proveru", "Unesite LBO ili broj zdravstvene knjižice.");
            }

            // Endpoint settings come from the client configuration named RzzoService.
            RzzoServiceClient client = new RzzoServiceClient("RzzoService");
            // Mono nastavlja HTTP poziv preko SynchronizationContext-a niti forme, koja čeka odgovor:
            // bez konteksta poziv se ne zaglavi.
            SynchronizationContext kontekst = SynchronizationContext.Current;
            try
            {
                SynchronizationContext.SetSynchronizationContext(null);
                if (!client.CheckConnection())
                    return Greska("Nema konekcije", "Nema konekcije sa RFZO servisom, " + request.ToString());
                Program.odgovor = client.GetInsuranceDataF(request);
                client.Close();
            }
            catch (EndpointNotFoundException)
            {
                // Abort instead of Close, because Close on a faulted WCF channel throws.
                client.Abort();
                return Greska("Nema konekcije", "Nema konekcije sa RFZO servisom, " + request.ToString());
            }
            catch (Exception ex)
            {
                client.Abort();
                return Greska("Greška RFZO servisa", "Greška RFZO servisa za " + request.ToString() + ": " + ex.Message);
            }
            finally
            {
                // Runs in finally, so the context also comes back after the early return on a
                // failed CheckConnection and after every exception.
                SynchronizationContext.SetSynchronizationContext(kontekst);
            }

            Response odgovor = Program.odgovor;
            // A null reply and one that isOK rejects are handled the same way.
            if (odgovor == null || !odgovor.isOK())
                return Greska("Osiguranik nije pronađen", "RFZO nije pronašao osiguranika, " + request.ToString());

            // Odgovor čita program koji je pokrenuo proveru za ovaj LBO.
            File.WriteAllText(odgovor.lbo + ".xml", odgovor.toXML());
            // Both files go to the current working directory under the reply's LBO; LBO X gives
            // X.xml and X.txt.
            File.WriteAllText(odgovor.lbo + ".txt", odgovor.toTXT());

            // Refilled from the reply, so a search by card number also shows the LBO.
            txtLBO.Value = odgovor.lbo;
            txtBrZK.Value = odgovor.broj_zk;
            lblOdgovor.ForeColor = odgovor.isVazeca() ? Color.Green : Color.Red;
            lblOdgovor.Text = odgovor.prezime + " " + odgovor.ime + "\n" +
                "LBO: " + odgovor.lbo + "    Broj knjižice: " + odgovor.broj_zk + "\n" +
                "JMBG: " + odgovor.jmbg + "    Datum rođenja: " + odgovor.JMBGToDatRodj().ToString("dd.MM.yyyy") + "\n" +
                (odgovor.isTrajna() ? "Overa: trajna" : "Overena do: " + odgovor.OverenaDo().ToString("dd.MM.yyyy")) + "\n" +
                (odgovor.isVazeca() ? "Zdravstvena knjižica je važeća." : "Zdravstvena knjižica NIJE važeća.");

            try
            {
                // A database failure does not fail the check: the error is appended to the text
                // and true is still returned, with an empty patient.
                if (Program.ProveriBazaKonekciju())
                {
                    // Only the first matching row is read.
                    SqlCommand cmd = new SqlCommand("select * from RcptPacijent where LBO=@LBO", Program.cn);
                    cmd.Parameters.AddWithValue("@LBO", odgovor.lbo);
                    SqlDataReader drs = cmd.ExecuteReader();
                    if (drs.Read())
                        pacijent = new Pacijent(drs);
                    drs.Close();
                }
            }
            catch (Exception ex)
            {
                lblOdgovor.Text += "\nGreška u čitanju pacijenta: " + ex.Message;
            }
            // Opis and the save button are offered only for a patient found in RcptPacijent.
            txtOpis.Value = pacijent.hasData() ? pacijent.Opis : "";
            btnSnimi.Enabled = pacijent.hasData();
            return true;
        }

        private bool Snimi()
        {
            Response odgovor = Program.odgovor;
            if (odgovor == null || !pacijent.hasData())
                return Greska("Nema pacijenta", "U tabeli RcptPacijent nema pacijenta za snimanje odgovora RFZO.");

            try
            {
                // Besides the RFZO data, the update marks the row as synchronized: IsSinhro = 1,
                // SinhroTime is the server time and SinhroError is cleared.
                SqlCommand cmd = new SqlCommand("update RcptPacijent set BrZdrKnji=@BrZdrKnji,PreIme=@PreIme,JMBG=@JMBG,DatRodj=@DatRodj,IsTrajna=@IsTrajna,OverenaDo=@OverenaDo,DatPrest=@DatPrest,Opis=@Opis,IsSinhro=1,SinhroTime=getdate(),SinhroError=NULL where LBO=@LBO", Program.cn);
                cmd.Parameters.AddWithValue("@BrZdrKnji", odgovor.broj_zk);
                cmd.Parameters.AddWithValue("@PreIme", odgovor.prezime + " " + odgovor.ime);
                // A missing JMBG is stored as NULL.
                cmd.Parameters.AddWithValue("@JMBG", (object)odgovor.jmbg ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@DatRodj", Datum(odgovor.JMBGToDatRodj()));
                cmd.Parameters.AddWithValue("@IsTrajna", odgovor.isTrajna());
                cmd.Parameters.AddWithValue("@OverenaDo", Datum(odgovor.OverenaDo()));
                cmd.Parameters.AddWithValue("@DatPrest", Datum(odgovor.DatPrest()));
                cmd.Parameters.AddWithValue("@Opis", txtOpis.Value);
                cmd.Parameters.AddWithValue("@LBO", odgovor.lbo);
                // The connection is checked only here, just before executing; zero affected rows
                // counts as a failure.
                if (Program.ProveriBazaKonekciju() && cmd.ExecuteNonQuery() > 0)
                {
                    // Disabling the button blocks a second save of the same reply.
                    btnSnimi.Enabled = false;
                    lblOdgovor.Text += "\nOdgovor je snimljen.";
                    return true;
                }
                return Greska("Nije snimljeno", "Nije ažuriran nijedan red u tabeli RcptPacijent, LBO=" + odgovor.lbo);
            }
            catch (Exception ex)
            {
                return Greska("Nije snimljeno", "Greška kod snimanja, LBO=" + odgovor.lbo + ": " + ex.Message);
            }
        }

        private static object Datum(DateTime datum)
        {
            // DateTime.MinValue means no date and becomes NULL; any other value passes through
            // unchanged.
            return datum == DateTime.MinValue ? (object)DBNull.Value : datum;
        }

        /// <summary>
        /// Pamti grešku za frmService i prikazuje je na formi; poruke nema jer automatski posao nema ko da je potvrdi.
        /// </summary>
        private bool Greska(string naslov, string tekst)
        {
            Program.lastErrorTitle = naslov;
            Program.lastErrorText = tekst;
            lblOdgovor.ForeColor = Color.Red;
            lblOdgovor.Text = naslov + "\n" + tekst;
            // Always false, so callers can return Greska(...) as their failure result.
            return false;
        }
    }
}
