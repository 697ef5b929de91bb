/*
 * Entry point and shared state of the program. Main first completes or hands over to a self-update
 * that uses a side-by-side .New.exe. It then opens the exe configuration, starts a background
 * license query and runs either the service form or the check form. The static fields hold
 * settings, the database connection, the last RFZO response and the last error, and the forms read
 * and write them directly. License data comes from an HTTP license server keyed by the configured
 * PIB.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace alsaRio
{
    static class Program
    {
        public static string[] originalArgs = new string[0];
        public static string argMain = "";

        public static bool isAutoSave = false;
        public static bool isAutoClose = false;
        public static bool isAutoUpdate = false;

        public static frmMain formaMain;
        public static Response odgovor;
        public static Response odgovor2;

        public static string lastErrorTitle = "";
        public static string lastErrorText = "";

        public static SqlConnection cn;
        public static Configuration config;

        /// <summary>
        /// Datum do kada važi licenca; MinValue kada nije poznat (licenca je istekla).
        /// </summary>
        public static DateTime licencaVaziDo = DateTime.MinValue;
        /// <summary>
        /// MinValue sve dok server licenci ne odgovori.
        /// </summary>
        public static DateTime lastProveraLicence = DateTime.MinValue;
        /// <summary>
        /// DoWork runs ProcitajVaziDo off the UI thread; Main attaches the handlers before the
        /// single RunWorkerAsync call.
        /// </summary>
        public static BackgroundWorker bwProveriLicencu = new BackgroundWorker();

        [STAThread]
        static void Main(string[] args)
        {
            originalArgs = args;
            // Arguments ["a b", "c"] become "a b" "c", with each one quoted, so the restarted
            // process gets them unchanged; no arguments give "".
            string argumenti = args.Length == 0 ? "" : "\"" + string.Join("\" \"", args) + "\"";

            #region Završetak instalacije nove verzije
            string exeFileName = Application.ExecutablePath;
            if (exeFileName.EndsWith(".New.exe"))
            {
                // Nova verzija se kopira preko stare tek kada se stari program završi.
                string oldExeFileName = exeFileName.Replace(".New.exe", ".exe");
                // Waits while a process with the old exe's name runs, at most 100 × 100 ms, about
                // 10 seconds; this process is named with .New and is not counted.
                for (int i = 0; i < 100 && Process.GetProcessesByName(Path.GetFileNameWithoutExtension(oldExeFileName)).Length > 0; i++)
                    Thread.Sleep(100);
                // Brisanje pre kopiranja: program koji se još završava zadržava svoju staru datoteku.
                File.Delete(oldExeFileName);
                File.Copy(exeFileName, oldExeFileName);
                Process.Start(oldExeFileName, argumenti);
                return;
            }
            // For alsaRio.exe this gives alsaRio.New.exe.
            string newExeFileName = exeFileName.Replace(".exe", "") + ".New.exe";
            if (File.Exists(newExeFileName))
            {
                // Only a strictly greater FileVersion hands over; an equal or older copy is
                // deleted, and a failed delete is ignored so start-up continues.
                if (new Version(FileVersionInfo.GetVersionInfo(newExeFileName).FileVersion) > new Version(FileVersionInfo.GetVersionInfo(exeFileName).FileVersion))
                {
                    Process.Start(newExeFileName, argumenti);
                    return;
                }
                try { File.Delete(newExeFileName); } catch (Exception) { }
            }
            #endregion

            // Must precede every Podesavanje call, which returns "" while config is null.
            config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Only the exact lowercase string "true" enables it.
            isAutoUpdate = Podesavanje("AutoUpdate").Equals("true");
            if (Podesavanje("UpdatePath").Length > 0)
                UpdateApp.downloadRemotePath = Podesavanje("UpdatePath");
            bwProveriLicencu.DoWork += (s, e) => ProcitajVaziDo();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // "service" as first argument opens frmService, and "start" as second starts its job
            // before the form runs.
            if (args.Length > 0 && args[0].Equals("service"))
            {
                frmService formaService = new frmService();
                // Attached before RunWorkerAsync so the completion refresh cannot be missed.
                bwProveriLicencu.RunWorkerCompleted += (s, e) => formaService.OsveziLicencu();
                bwProveriLicencu.RunWorkerAsync();
                if (args.Length > 1 && args[1].Equals("start"))
                    formaService.StartJob();
                Application.Run(formaService);
            }
            else
            {
                bwProveriLicencu.RunWorkerAsync();
                if (args.Length > 0)
                    argMain = args[0];
                formaMain = new frmMain();
                // The check runs synchronously before Application.Run, so it finishes before the
                // form is shown.
                formaMain.StartInitProvera();
                Application.Run(formaMain);
            }
        }

        /// <summary>
        /// Otvara konekciju ka bazi ako nije otvorena; false kada ne može.
        /// </summary>
        public static bool ProveriBazaKonekciju()
        {
            try
            {
                if (cn == null)
                    cn = new SqlConnection(ConfigurationManager.ConnectionStrings["alsaRio"].ConnectionString);
                if (cn.State != ConnectionState.Open)
                {
                    // Prekinuta konekcija mora se zatvoriti pre ponovnog otvaranja.
                    cn.Close();
                    cn.Open();
                }
                return true;
            }
            catch (Exception)
            {
                // Any failure, including a missing "alsaRio" connection string, yields false
                // instead of an exception.
                return false;
            }
        }

        public static string Podesavanje(string kljuc)
        {
            if (config == null || config.AppSettings.Settings[kljuc] == null)
                return "";
            return config.AppSettings.Settings[kljuc].Value;
        }

        public static DateTime ProcitajDatum(string cDatum)
        {
            DateTime dDatum;
            // Only the exact form yyyy-MM-dd HH:mm:ss parses; anything else, including "" from a
            // failed server query, gives DateTime.MinValue.
            if (DateTime.TryParseExact(cDatum, "yyyy-MM-dd HH:mm:ss", null, System.Globalization.DateTimeStyles.None, out dDatum))
                return dDatum;
            return DateTime.MinValue;
        }

        #region Server licenci
        /// <summary>
        /// Pita server licenci za ovu firmu; "" kada server odbije ili se ne javi.
        /// </summary>
        static string PitajServerLicenci(string upit)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    // The address joins the LicencaServer setting, the query name and the escaped
                    // LicencaPIB, so query "vazido" asks for vazido?pib=... under that setting.
                    string tekst = client.DownloadString(Podesavanje("LicencaServer") + upit + "?pib=" + Uri.EscapeDataString(Podesavanje("LicencaPIB")));
                    // Set on a successful reply, or below on an HTTP error reply; a failure with
                    // no response leaves it unchanged.
                    lastProveraLicence = DateTime.Now;
                    return tekst.Trim();
                }
            }
            catch (WebException ex)
            {
                // Odbijen zahtev je ipak odgovor servera.
                if (ex.Response != null)
                    lastProveraLicence = DateTime.Now;
                return "";
            }
        }

        public static bool PosaljiZahtev(string izvor)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    NameValueCollection podaci = new NameValueCollection();
                    podaci.Add("izvor", izvor);
                    foreach (string kljuc in new string[] { "LicencaNazFir", "LicencaPIB", "LicencaMail", "LicencaAdresa" })
                        podaci.Add(kljuc, Podesavanje(kljuc));
                    // True only when the upload completes without a WebException.
                    client.UploadValues(Podesavanje("LicencaServer") + "zahtev", podaci);
                    return true;
                }
            }
            catch (WebException)
            {
                return false;
            }
        }

        public static string ProcitajSerNo()
        {
            return PitajServerLicenci("serno");
        }

        public static DateTime ProcitajVaziDo()
        {
            // A failed or unparsable reply keeps the previous licencaVaziDo, but MinValue is still
            // returned so callers can tell.
            DateTime vaziDo = ProcitajDatum(PitajServerLicenci("vazido"));
            if (vaziDo != DateTime.MinValue)
                licencaVaziDo = vaziDo;
            return vaziDo;
        }
        #endregion

        /// <summary>
        /// PIB: 9 cifara, poslednja je kontrolna cifra prvih osam po ISO 7064 (MOD 11,10).
        /// </summary>
        public static bool ProveriPIB(string pib)
        {
            // Null, a length other than 9, or any non-digit is rejected before the checksum.
            if (pib == null || pib.Length != 9)
                return false;
            foreach (char c in pib)
                if (c < '0' || c > '9')
                    return false;
            int k = 10;
            // For 123456788, k runs 10, 2, 8, 2, 1, 1, 3, 9, 3 over the first eight digits, and
            // (11 - 3) % 10 = 8 matches the last digit.
            for (int i = 0; i < 8; i++)
            {
                int s = (pib[i] - '0' + k) % 10;
                // A zero sum becomes 10, so k = 2·10 % 11 = 9 and never drops to 0.
                if (s == 0)
                    s = 10;
                k = (2 * s) % 11;
            }
            // When k ends at 1, the expected check digit is (11 - 1) % 10 = 0.
            return (11 - k) % 10 == pib[8] - '0';
        }
    }
}
