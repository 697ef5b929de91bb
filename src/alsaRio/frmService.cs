/*
 * Lists patient rows from RcptPacijent that are not yet synchronized and were not attempted in the
 * last 60 minutes, shows sync statistics, and runs a timer-driven job that checks one row at a
 * time through frmMain. tmrJob_Tick decides whether work is due, sets the shared Program fields
 * (argMain, isAutoSave, isAutoClose, odgovor, lastError*) and creates frmMain. tmrWaitFinish then
 * polls frmMain.isFinished, writes any error back to the row, and restarts tmrJob only while the
 * stop button is still enabled. Manual checks (btnPokreni, btnSlobodnaPretraga) clear the auto
 * flags first, and tmrCheckVersion starts UpdateApp at most every three hours.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace alsaRio
{
   public partial class frmService : Form
   {
      /// <summary>
      /// LBO of the row last handed to frmMain; tmrWaitFinish_Tick uses it to record a failed check
      /// against that row.
      /// </summary>
      public string lastLBO;
      /// <summary>
      /// Time of the last automatic start. It stays MinValue until OsveziGrid seeds it from the
      /// newest SinhroTime, and tmrJob_Tick measures its 3-minute and 3-second windows from it.
      /// </summary>
      public DateTime lastStartJob;

      public frmService()
      {
         InitializeComponent();
      }

      private void frmService_Load(object sender, EventArgs e)
      {
         Program.ProveriBazaKonekciju();
         OsveziGrid();
         OsveziLicencu();
      }

      /// <summary>
      /// Na formi prikazuje info o važenju licence.
      /// </summary>
      public void OsveziLicencu()
      {
         // The label is refreshed only when called on the UI thread; a call from another thread
         // does nothing.
         if (!lblLicenca.InvokeRequired)
            Licenca.OsveziLabelu(lblLicenca, false);
      }

      private void btnIzlaz_Click(object sender, EventArgs e)
      {
         Close();
      }

      #region Manual call immediately
      private void btnPokreni_Click(object sender, EventArgs e)
      {
         // A manual run clears the auto flags so frmMain neither saves nor closes by itself.
         Program.isAutoSave = false;
         Program.isAutoClose = false;

         // CurrentRow is null when the grid is empty, so nothing is started.
         DataGridViewRow dataRow = grdPacijent.CurrentRow;
         if (dataRow == null)
            return;
         // Column 0 holds the LBO, as filled by OsveziGrid.
         lastLBO = dataRow.Cells[0].Value.ToString();
         Program.argMain = lastLBO;
         Program.formaMain = new frmMain();
         Program.formaMain.Show();
         Program.formaMain.StartInitProvera();
      }
      #endregion

      private void btnRefresh_Click(object sender, EventArgs e)
      {
         Program.ProveriBazaKonekciju();
         OsveziGrid();
      }

      public void OsveziGrid()
      {
         grdPacijent.Rows.Clear();

         if (Program.ProveriBazaKonekciju())
         {
            // A row appears only while IsSinhro=0 and SinhroTime is null or more than 60 minutes
            // old, so a row stamped by an error is retried an hour later. Rows with the newest
            // Modified, or Created when Modified is null, come first.
            SqlCommand cmd = new SqlCommand("select top 10 * from RcptPacijent where IsSinhro=0 and (SinhroTime is Null Or DateAdd(mi,60,SinhroTime)<getdate()) order by coalesce(Modified,Created) desc",
                                          Program.cn);
            SqlDataReader drs = cmd.ExecuteReader();

            if (drs.HasRows)
            {
               while (drs.Read())
               {
                  String[] row = new String[5];
                  row[0] = drs["LBO"].ToString();
                  row[1] = drs["BrZdrKnji"].ToString();
                  row[2] = drs["PreIme"].ToString();
                  // A null date reads as an empty string. The dd.MM.yyyy HH:mm:ss format written
                  // here is the one DajDatum parses back.
                  if (drs["Modified"].ToString().Length == 0)
                     row[3] = "";
                  else
                  {
                     int ordinal = drs.GetOrdinal("Modified");
                     row[3] = drs.GetDateTime(ordinal).ToString("dd.MM.yyyy HH:mm:ss");
                  }
                  if (drs["Created"].ToString().Length == 0)
                     row[4] = "";
                  else
                  {
                     int ordinal = drs.GetOrdinal("Created");
                     row[4] = drs.GetDateTime(ordinal).ToString("dd.MM.yyyy HH:mm:ss");
                  }
                  grdPacijent.Rows.Add(row);
               }
            }
            drs.Close();
         }

         // The statistics run even when the connection check failed; any exception replaces the
         // whole label with an error text.
         try
         {
            SqlCommand cmd1 = new SqlCommand("select count(*) from RcptPacijent",
                                             Program.cn);
            String cSveZaPromeniti = cmd1.ExecuteScalar().ToString();
            SqlCommand cmd2 = new SqlCommand("select count(*) from RcptPacijent where IsSinhro=0",
                                             Program.cn);
            String cZaPromeniti = cmd2.ExecuteScalar().ToString();
            SqlCommand cmd3 = new SqlCommand("select top 1 SinhroTime from RcptPacijent order by SinhroTime desc",
                                             Program.cn);
            // Convert.ToString turns a null or DBNull result into an empty string, so the cast
            // below runs only when a sync time exists. The query is executed a second time to get
            // the typed value.
            String cLastSinhroTime = Convert.ToString(cmd3.ExecuteScalar());
            DateTime dLastSinhroTime = DateTime.MinValue;
            if (cLastSinhroTime.Length > 0)
               dLastSinhroTime = (DateTime)cmd3.ExecuteScalar();

            // Counts rows synced in the last 24 hours; cmd5 counts rows synced on the current
            // calendar day.
            SqlCommand cmd4 = new SqlCommand("select count(*) from RcptPacijent where DateAdd(dd,1,SinhroTime)>getdate()",
                                             Program.cn);
            String cZa24h = cmd4.ExecuteScalar().ToString();
            SqlCommand cmd5 = new SqlCommand("select count(*) from RcptPacijent where day(SinhroTime)=day(getdate()) and month(SinhroTime)=month(getdate()) and year(SinhroTime)=year(Getdate())",
                                             Program.cn);
            String cZaDan = cmd5.ExecuteScalar().ToString();

            lblStatistika.Text = "Za prenos još " + cZaPromeniti + " od " + cSveZaPromeniti + ".";
            lblStatistika.Text += " Zadnja sinhronizacija " + cLastSinhroTime + ".";
            lblStatistika.Text += " 24h: " + cZa24h + ", danas: " + cZaDan;

            // Seeded only once. If the last sync was 1 minute ago, the 3-minute rule in
            // tmrJob_Tick waits about 2 more minutes before the first start.
            if (this.lastStartJob == DateTime.MinValue)
            {
               this.lastStartJob = dLastSinhroTime;
            }
         }
         catch (Exception)
         {
            lblStatistika.Text = "Greška u komandi";
         }
      }

      /// <summary>
      /// Disables the manual buttons while the job runs. The 900 ms interval makes the first tick
      /// come almost at once, and each tick stops the timer itself.
      /// </summary>
      public void StartJob()
      {
         btnStartJob.Enabled = false;    // Samo ako nije pokrenut
         btnStopJob.Enabled = true;
         btnRefresh.Enabled = false;
         btnPokreni.Enabled = false;

         tmrJob.Interval = 900;           // Za početak odmah
         tmrJob.Start();
      }

      private void btnStartJob_Click(object sender, EventArgs e)
      {
         StartJob();
      }

      /// <summary>
      /// Only tmrJob is stopped; a check already running is still followed by tmrWaitFinish.
      /// </summary>
      public void StopJob()
      {
         tmrJob.Stop();
         btnStartJob.Enabled = true;
         btnStopJob.Enabled = false;
         btnRefresh.Enabled = true;
         btnPokreni.Enabled = true;
      }

      private void btnStopJob_Click(object sender, EventArgs e)
      {
         StopJob();
      }

      /// <summary>
      /// Parses the grid's date format. Null, an empty cell or any other text gives MinValue.
      /// </summary>
      public DateTime DajDatum(string cDatum)
      {
         if (cDatum == null)
            return DateTime.MinValue;

         DateTime dDatum;
         if (DateTime.TryParseExact(cDatum, "dd.MM.yyyy HH:mm:ss", null, System.Globalization.DateTimeStyles.None, out dDatum))
            return dDatum;
         return DateTime.MinValue;
      }

      private void tmrJob_Tick(object sender, EventArgs e)
      {
         #region Heder
         bool bImaBazaPosla = false;

         // The timer is stopped first so ticks never overlap. It is started again below only when
         // no work was started; otherwise tmrWaitFinish restarts it.
         tmrJob.Stop();
         // Keeps formaMain non-null so tmrWaitFinish_Tick can read its isFinished flag.
         if (Program.formaMain == null)
         {
            Program.argMain = "";
            Program.isAutoSave = false;
            Program.isAutoClose = false;
            Program.odgovor = null;
            Program.odgovor2 = null;
            Program.formaMain = new frmMain();
         }
         #endregion
         #region Osveži grid i osveži licencu, obradi licencu kod greške istekla
         OsveziGrid();
         OsveziLicencu();
         // An expired licence stops the job instead of starting a check.
         if (Licenca.JesteIsteklaDialog())
         {
            StopJob();
            // Ovo je zaštita jer inače prikazuje u toku dugo vremena NEMA KONEKCIJE A važi do ... dana
            // možda isteklo jer nema konekcije
            OsveziLicencu();
         }
         else
         #endregion
         {
            DateTime dNow = DateTime.Now;
            #region Da li ima podatke za posao
            DateTime dModified, dCreated;
            // The later of Modified and Created decides how fresh the current row is. An empty
            // Modified gives MinValue, so Created wins.
            if (grdPacijent.Rows.Count > 0)
            {
               dModified = DajDatum(grdPacijent.CurrentRow.Cells["Modified"].Value.ToString());
               dCreated = DajDatum(grdPacijent.CurrentRow.Cells["Created"].Value.ToString());
               if (dModified < dCreated)
                  dModified = dCreated;
            }
            else
            {
               dModified = DateTime.MinValue;
               dCreated = DateTime.MinValue;
            }
            #endregion

            // Work is due after 3 minutes since the last start, or after 3 seconds when the row
            // changed within a day. Example: last start 10:00:00, now 10:00:05, row modified at
            // 09:30 the same day gives a start. A row modified two days earlier waits until after
            // 10:03:00.
            if (grdPacijent.Rows.Count == 0)
            {
               bImaBazaPosla = false;
            }
            else
            {
               // dLastStart + 3 minuta u odnosu na sada <- znači 3 minuta je prošlo od poslednjeg posla, onda pokreni
               if (lastStartJob.AddMinutes(3) < dNow)
               {
                  bImaBazaPosla = true;
               }
               // dLastStart + 3 sekunde<sada< dModif +1 dan -> znači od zadnjeg posla su prošle 3 sekunde i izmena je mlađa od 1 dana
               else if (lastStartJob.AddSeconds(3) < dNow &&
                        grdPacijent.Rows.Count > 0 &&
                        dModified.AddDays(1) > dNow)
               {
                  // i nadjen je posao u tabeli
                  bImaBazaPosla = true;
               }
               else
               {
                  bImaBazaPosla = false;
               }
            }
            #region Posao se može izvršiti
            if (bImaBazaPosla)
            {
               // Set before the check so the next tick measures its windows from this start.
               lastStartJob = dNow;  // Da ne ponavlja više ponovo dole
               lblJobStatus.Text = "Posao pokrenut " + dNow.ToString("dd.MM.yyyy HH:mm:ss");
               btnSlobodnaPretraga.Enabled = false;
               // tmrWaitFinish polls frmMain until it reports it is finished.
               tmrWaitFinish.Start();  // Za svaki slučaj pokreni waitingfinish

               #region Identifikuj posao i startuj glavnu formu
               DataGridViewRow dataRow = grdPacijent.CurrentRow;  // Poslednje ažurirana prijava
               lastLBO = dataRow.Cells[0].Value.ToString();
               Program.argMain = lastLBO;
               // Both flags true make frmMain save and close by itself. The error fields are
               // cleared so a failure from an earlier row is not recorded against this one.
               Program.isAutoSave = true;
               Program.isAutoClose = true;
               Program.lastErrorTitle = "";
               Program.lastErrorText = "";
               Program.odgovor = null;
               Program.odgovor2 = null;
               Program.formaMain = new frmMain();
               lblJobStatus.Text = "Provera osiguranika '" + lastLBO + "' " + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss");
               Program.formaMain.StartInitProvera();      // Ovde može da završi bez da izvrši posao, pa ostavlja bImaPosla=true
               #endregion
            }
            else
               tmrJob.Start();
            #endregion
            // Shows the time left until the 3-minute rule: last start 10:00:00 and now 10:01:15
            // show 01:45. After a start lastStartJob equals dNow, so this replaces the status text
            // with 03:00.
            lblJobStatus.Text = "Čekam sledeći posao još " + (lastStartJob.AddMinutes(3) - dNow).ToString("mm\\:ss");
         }
      }

      /// <summary>
      /// Runs each interval until frmMain is gone or finished. Then it records the outcome and
      /// resumes or ends the job.
      /// </summary>
      private void tmrWaitFinish_Tick(object sender, EventArgs e)
      {
        if (Program.formaMain == null || Program.formaMain.isFinished)
        {
          tmrWaitFinish.Stop();
          if (Program.ProveriBazaKonekciju())
          {
            // A non-empty lastErrorText means the check failed.
            if (Program.lastErrorText.Length > 0)
            {
               if (lastLBO.Length > 0)
               {
                  #region Ok, zna se koji LBO nije ispravno završen, pa snimi grešku za ovaj problem
                  String cErrorText = Program.lastErrorText;
                  // Line breaks become EOL so the error is stored as a single line.
                  cErrorText = cErrorText.Replace("\r\n", "EOL");
                  cErrorText = cErrorText.Replace("\n", "EOL");
                  // Stamping SinhroTime keeps the row out of the grid query for 60 minutes.
                  SqlCommand cmdErrorUpdate = new SqlCommand("update RcptPacijent set SinhroTime=getdate(),SinhroError=@SinhroError where lbo=@lbo", Program.cn);
                  cmdErrorUpdate.Parameters.AddWithValue("@SinhroError", cErrorText);
                  cmdErrorUpdate.Parameters.AddWithValue("@lbo", lastLBO);
                  // Writes the command text, with parameter names rather than values, to a file
                  // named after the LBO in the working directory.
                  System.IO.File.WriteAllText(lastLBO + ".err.sql", cmdErrorUpdate.CommandText);
                  // When no row is updated a message is shown and tmrJob is not restarted, so the
                  // job ends.
                  if (cmdErrorUpdate.ExecuteNonQuery() > 0)
                  {
                     btnSlobodnaPretraga.Enabled = true;
                     // Not restarted when the user pressed "Zaustavi posao" while the check ran.
                     if (btnStopJob.Enabled)
                        tmrJob.Start();
                     lblJobStatus.Text = "Čekam sledeći posao " + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss");
                  }
                  else
                  {
                     MessageBox.Show("Nastupila je greška kod snimanja greške za LBO.");
                  }
                  #endregion
               }
               else
               {
                  MessageBox.Show("Nastupila je greška u izvršavanju posla a ne postoji LBO.\nTitle=" + Program.lastErrorTitle + "\nText=" + Program.lastErrorText);
               }
            }
            else
            {
               // On success the job resumes only if the user did not press stop meanwhile.
               btnSlobodnaPretraga.Enabled = true;
               if (btnStopJob.Enabled)
                  tmrJob.Start();
               lblJobStatus.Text = "Čekam sledeći posao " + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss");
             }
          }
          else
            lblJobStatus.Text = "Nema konekcije, posao završen " + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss");

          // A job that did not restart gets its idle buttons back. Otherwise the grid is refreshed
          // so the next tick sees current rows.
          if (!tmrJob.Enabled)
          {
            btnStartJob.Enabled = true;    // Samo ako nije pokrenut
            btnStopJob.Enabled = false;
            btnRefresh.Enabled = true;
            btnPokreni.Enabled = true;
          }
          else
             this.OsveziGrid();
        }
        else
        {
          // Still waiting; the status line is refreshed with the current time.
          lblJobStatus.Text = "Čekam na odgovor '" + lastLBO + "' " + DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss");
        }
       }

      private void btnSlobodnaPretraga_Click(object sender, EventArgs e)
      {
         bool bStartAtCloseAgain = false;

         Program.isAutoSave = false;
         Program.isAutoClose = false;
         #region zaštita ako je tajmer zauzet
         // While a check is being followed, another frmMain must not be opened.
         if (tmrWaitFinish.Enabled)
         {
            MessageBox.Show("Čekam na izvršenje. Ovo dugme ne sme biti dostupno.");
            return;
         }
         #endregion

         // A running job is paused and restarted after the dialog closes, so no automatic check
         // starts meanwhile.
         if (tmrJob.Enabled)
         {
            bStartAtCloseAgain = true;
            StopJob();
         }

         Program.odgovor = null;
         Program.odgovor2 = null;
         // An empty argMain opens frmMain without a preselected LBO.
         Program.argMain = "";
         Program.formaMain = new frmMain();
         Program.formaMain.StartInitProvera();
         Program.formaMain.ShowDialog();        // Ova forma koja poziva mora biti modal da paralelno ne bi pozvala ovo a automatski i pokrenuo posao

         if (bStartAtCloseAgain)
            this.StartJob();
      }

      private void lblLicenca_Click(object sender, EventArgs e)
      {
         // The job is paused while the licence dialog is open. If a check is still running, the
         // method returns with the job left stopped.
         bool bJeJob = tmrJob.Enabled;
         if (bJeJob)
            StopJob();

         if (tmrWaitFinish.Enabled)
            return;

         Licenca.ShowDialog();
         OsveziLicencu();

         if (bJeJob)
            StartJob();
      }

      /// <summary>
      /// The timer stops itself. It starts an update when no check was ever done or the last one is
      /// more than 3 hours old; otherwise it waits for the next tick. The button is enabled only
      /// while no update is running.
      /// </summary>
      private void tmrCheckVersion_Tick(object sender, EventArgs e)
      {
         tmrCheckVersion.Stop();
         if (btnVerzija.Enabled == UpdateApp.isUpdating)
            btnVerzija.Enabled = !UpdateApp.isUpdating;

         if (!UpdateApp.isUpdating &&
             (UpdateApp.lastCheckUpdated == DateTime.MinValue ||
              UpdateApp.lastCheckUpdated.AddHours(3) < DateTime.Now))
            UpdateApp.StartUpdateApp(false);
         else
            tmrCheckVersion.Start();
      }

      /// <summary>
      /// A manual check disables the button and restarts the timer, whose next tick enables it
      /// again once the update has ended.
      /// </summary>
      private void btnVerzija_Click(object sender, EventArgs e)
      {
         btnVerzija.Enabled = false;
         tmrCheckVersion.Stop();

         if (!UpdateApp.isUpdating)
            UpdateApp.StartUpdateApp(true);

         tmrCheckVersion.Start();
      }
   }
}
