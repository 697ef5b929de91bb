/*
 * Integration tests that drive the real forms against the database that Program.cn connects to,
 * filled with sample patient rows, and that start copies of alsaRio.exe under mono. Provera builds
 * frmMain with the LBO and auto flags stored in Program statics and starts a check. Kolona then
 * reads back the columns of RcptPacijent that the check or the service job wrote. PokreniKopiju
 * runs the program in its own temp folder with config text replaced, so the tests can check
 * behaviour that depends on settings. Many tests share Program.formaMain, Program.odgovor and
 * Program.lastErrorText, so they rely on running one at a time.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using alsaRio;
using Xunit;

namespace alsaRio.Tests
{
    /// <summary>
    /// Runs against the stand-ins that stubs/run.sh starts (sample rows of stubs/RcptPacijent_primer.sql).
    /// </summary>
    public class ProveraTests
    {
        /// <summary>
        /// Returns one column of the row with the given LBO, after asserting that the connection is
        /// open. The column name is joined into the SQL text, while the LBO is passed as a
        /// parameter.
        /// </summary>
        static object Kolona(string kolona, string lbo)
        {
            Assert.True(Program.ProveriBazaKonekciju());
            SqlCommand cmd = new SqlCommand("select " + kolona + " from RcptPacijent where LBO=@LBO", Program.cn);
            cmd.Parameters.AddWithValue("@LBO", lbo);
            return cmd.ExecuteScalar();
        }

        /// <summary>
        /// Sets the LBO argument and the auto-save and auto-close flags, then builds the form and
        /// starts its check. The form is also stored in Program.formaMain, which other tests read
        /// back.
        /// </summary>
        static frmMain Provera(string lbo, bool automatski)
        {
            Program.argMain = lbo;
            Program.isAutoSave = automatski;
            Program.isAutoClose = automatski;
            Program.formaMain = new frmMain();
            Program.formaMain.StartInitProvera();
            return Program.formaMain;
        }

        /// <summary>
        /// Searches all nested children and takes the first match; a missing name throws instead of
        /// returning null.
        /// </summary>
        static T Kontrola<T>(Control forma, string ime) where T : Control
        {
            return (T)forma.Controls.Find(ime, true)[0];
        }

        [Fact]
        public void Servis_GridPrikazujeNesinhronizovaneNajnovijePrvo()
        {
            frmService forma = new frmService();
            forma.OsveziGrid();
            DataGridView grid = Kontrola<DataGridView>(forma, "grdPacijent");
            // Per the sample rows, 12345678901 comes first, 12345678902 is listed and 12345678904
            // is absent.
            Assert.Equal("12345678901", grid.Rows[0].Cells[0].Value);
            object[] lbo = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value).ToArray();
            Assert.Contains("12345678902", lbo);
            Assert.DoesNotContain("12345678904", lbo);
            Assert.StartsWith("Za prenos još ", Kontrola<Label>(forma, "lblStatistika").Text);
        }

        [Fact]
        public void Provera_AutomatskiSnimaOdgovorRFZO()
        {
            // Automatic mode saves the answer. It sets IsSinhro and the name and dates, leaves
            // DatPrest null, and writes LBO-named .txt and .xml files into the working directory.
            frmMain forma = Provera("12345678903", true);
            Assert.True(forma.isFinished);
            Assert.Equal("", Program.lastErrorText);
            Assert.Equal(true, Kolona("IsSinhro", "12345678903"));
            Assert.Equal("Nikolić Stefan", Kolona("PreIme", "12345678903"));
            Assert.Equal(new DateTime(2024, 6, 30), Kolona("OverenaDo", "12345678903"));
            Assert.Equal(new DateTime(2001, 3, 20), Kolona("DatRodj", "12345678903"));
            Assert.Equal(DBNull.Value, Kolona("DatPrest", "12345678903"));
            Assert.StartsWith("12345678903", File.ReadAllText("12345678903.txt"));
            Assert.Contains("<prezime>Nikolić</prezime>", File.ReadAllText("12345678903.xml"));
        }

        [Fact]
        public void AutomatskiPosao_NepoznatLBODobijaGreskuUBazi()
        {
            frmService servis = new frmService();
            // lastLBO tells the service which row the check that follows belongs to.
            servis.lastLBO = "12345678909";
            // A failed check by itself only reports the error; the row stays unsynced and
            // SinhroError stays null until the service records it.
            Provera("12345678909", true);
            Assert.True(Program.formaMain.isFinished);
            Assert.Contains("LBO=12345678909", Program.lastErrorText);
            Assert.Equal(false, Kolona("IsSinhro", "12345678909"));
            Assert.Equal(DBNull.Value, Kolona("SinhroError", "12345678909"));

            // "Pokreni posao", then "Zaustavi posao" while the check runs: the job stays stopped.
            servis.StartJob();
            servis.StopJob();
            // Ono što tmrWaitFinish radi kada se provera završi.
            typeof(frmService).GetMethod("tmrWaitFinish_Tick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(servis, new object[] { null, EventArgs.Empty });
            // After the tick the service has written the error and a time into the row. The job
            // timer stays off and the start button is usable again, so the stop was not undone.
            Assert.Contains("12345678909", (string)Kolona("SinhroError", "12345678909"));
            Assert.NotEqual(DBNull.Value, Kolona("SinhroTime", "12345678909"));
            Assert.False(((System.Windows.Forms.Timer)typeof(frmService).GetField("tmrJob", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(servis)).Enabled);
            Assert.True(Kontrola<Button>(servis, "btnStartJob").Enabled);
        }

        [Fact]
        public void SlobodnaPretraga_OdbijaPraznaPoljaINalaziPoBrojuKnjizice()
        {
            // An empty LBO gives a manual form with nothing checked yet.
            frmMain forma = Provera("", false);
            forma.Show();
            Button proveri = Kontrola<Button>(forma, "btnProveri");
            proveri.PerformClick();
            // With both fields empty, the check is refused and the LBO field is marked with the
            // error status.
            Assert.Null(Program.odgovor);
            Assert.NotEqual("", Program.lastErrorText);
            Assert.Equal(ValueStatusEnum.Error, Kontrola<_edittext>(forma, "txtLBO").ValueStatus);

            // Searching by the health card number alone finds patient 12345678902. The save button
            // is enabled, but nothing is written because auto-save is off.
            Kontrola<_edittext>(forma, "txtBrZK").Value = "10000000002";
            proveri.PerformClick();
            Assert.Equal("", Program.lastErrorText);
            Assert.Equal("12345678902", Program.odgovor.lbo);
            Assert.True(Kontrola<Button>(forma, "btnSnimi").Enabled);
            Assert.Equal(false, Kolona("IsSinhro", "12345678902"));
            forma.Close();
        }

        [Fact]
        public void Provera_SestUzastopnihNaNitiFormeSeNeZaglavljuje()
        {
            // Under Mono the RFZO call goes on through the waiting thread's SynchronizationContext.
            Exception greska = null;
            // The form runs on its own STA thread, so WinForms installs a
            // WindowsFormsSynchronizationContext there. The test then checks that each check
            // returns on that same context.
            Thread nit = new Thread(() =>
            {
                try
                {
                    frmMain forma = Provera("", false);
                    forma.Show();
                    SynchronizationContext kontekst = SynchronizationContext.Current;
                    Assert.IsType<WindowsFormsSynchronizationContext>(kontekst);
                    // Each entry holds an LBO, a card number and the expected LBO of a successful
                    // answer, or null where the lookup must fail. Successes and failures alternate
                    // so a failure cannot leave the next check stuck.
                    foreach (string[] provera in new[] { new[] { "12345678901", "", "12345678901" }, new[] { "12345678909", "", null },
                        new[] { "", "10000000003", "12345678903" }, new[] { "12345678902", "", "12345678902" },
                        new[] { "", "10000000009", null }, new[] { "12345678901", "", "12345678901" } })
                    {
                        Kontrola<_edittext>(forma, "txtLBO").Value = provera[0];
                        Kontrola<_edittext>(forma, "txtBrZK").Value = provera[1];
                        Kontrola<Button>(forma, "btnProveri").PerformClick();
                        Assert.Equal(provera[2], Program.odgovor != null && Program.odgovor.isOK() ? Program.odgovor.lbo : null);
                        Assert.Same(kontekst, SynchronizationContext.Current);
                    }
                    forma.Close();
                }
                catch (Exception ex)
                {
                    // Assertion failures on this thread would not fail the test, so the exception
                    // is kept and asserted null after the join.
                    greska = ex;
                }
            });
            nit.SetApartmentState(ApartmentState.STA);
            nit.IsBackground = true;
            nit.Start();
            // A 30-second join turns a hang into a test failure instead of blocking the run.
            Assert.True(nit.Join(30000), "Provera se zaglavila.");
            Assert.Null(greska);
        }

        [Fact]
        public void ServerLicenci_OdbijanjeNeProduzavaLicencu()
        {
            // The config is opened from the test assembly's location before the request is sent.
            Program.config = System.Configuration.ConfigurationManager.OpenExeConfiguration(typeof(ProveraTests).Assembly.Location);
            Program.licencaVaziDo = DateTime.MinValue;
            Program.lastProveraLicence = DateTime.MinValue;
            // The server refuses the request, so no serial number or expiry date is stored and the
            // licence stays expired. lastProveraLicence still moves off MinValue, which records
            // that the attempt was made.
            Assert.False(Program.PosaljiZahtev("test"));
            Assert.Equal("", Program.ProcitajSerNo());
            Assert.Equal(DateTime.MinValue, Program.ProcitajVaziDo());
            Assert.True(Licenca.JesteIstekla());
            Assert.NotEqual(DateTime.MinValue, Program.lastProveraLicence);
        }

        /// <summary>
        /// The program started from a copy of itself in a new folder; zamene are pairs of config text and its replacement.
        /// </summary>
        static Process PokreniKopiju(string argumenti, out string tmp, params string[] zamene)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            tmp = Path.Combine(Path.GetTempPath(), "alsaRio-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(tmp);
            // Only alsaRio.exe and the System.*.dll files next to it are copied. The config is
            // written separately after the text replacements.
            foreach (string datoteka in Directory.GetFiles(dir, "System.*.dll").Concat(new[] { Path.Combine(dir, "alsaRio.exe") }))
                File.Copy(datoteka, Path.Combine(tmp, Path.GetFileName(datoteka)));
            string config = File.ReadAllText(Path.Combine(dir, "alsaRio.exe.config"));
            // zamene is read in pairs at i and i+1. Replace leaves the config unchanged when the
            // search text is not found, so a typo in a pair goes unnoticed.
            for (int i = 0; i < zamene.Length; i += 2)
                config = config.Replace(zamene[i], zamene[i + 1]);
            File.WriteAllText(Path.Combine(tmp, "alsaRio.exe.config"), config);
            return Process.Start(new ProcessStartInfo("mono", "alsaRio.exe " + argumenti) { WorkingDirectory = tmp, UseShellExecute = false });
        }

        [Fact]
        public void ServisStart_PodesavanjeLicencaVaziDoNeZaobilaziLicencu()
        {
            string tmp;
            // The copy's config gets a far-future LicencaVaziDo before the service starts.
            Process proces = PokreniKopiju("service start", out tmp,
                "<add key=\"LicencaVaziDo\" value=\"\" />", "<add key=\"LicencaVaziDo\" value=\"2030-06-30 00:00:00\" />");
            // After 6 s the service must still be running. No .xml file and an unsynced first row
            // show that the setting alone did not let the job check anyone.
            Thread.Sleep(6000);
            Assert.False(proces.HasExited);
            proces.Kill();
            // With a valid licence the job would have checked the first patient and written its answer.
            Assert.Empty(Directory.GetFiles(tmp, "*.xml"));
            Assert.Equal(false, Kolona("IsSinhro", "12345678901"));
            Directory.Delete(tmp, true);
        }

        [Fact]
        public void NovaVerzija_PrekoHttpSeNePreuzima()
        {
            // Port 0 lets the OS pick a free port, which is then placed into the http download
            // address.
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            string adresa = "http://localhost:" + ((IPEndPoint)server.LocalEndpoint).Port + "/download/";
            string tmp;
            // The copy gets AutoUpdate switched on and its download address pointed at the local
            // http listener.
            Process proces = PokreniKopiju("service", out tmp, "<add key=\"AutoUpdate\" value=\"false\" />", "<add key=\"AutoUpdate\" value=\"true\" />",
                "https://localhost:8083/download/", adresa);
            // tmrCheckVersion looks for a new version 5 s after the service window opens.
            Thread.Sleep(10000);
            Assert.False(proces.HasExited);
            proces.Kill();
            // Pending stays false only if the copy never opened a connection to the listener.
            Assert.False(server.Pending(), "Nova verzija je tražena preko http.");
            server.Stop();
            Directory.Delete(tmp, true);
        }

        [Fact]
        public void Pokretanje_SaLBOOdmahProveravaIPiseOdgovor()
        {
            string dir = Path.GetDirectoryName(typeof(frmMain).Assembly.Location);
            string xml = Path.Combine(dir, "12345678901.xml");
            // Any old answer file is removed first, so its presence afterwards proves that this
            // run wrote it.
            File.Delete(xml);
            Process proces = Process.Start(new ProcessStartInfo("mono", "alsaRio.exe 12345678901") { WorkingDirectory = dir, UseShellExecute = false });
            // The loop polls every 100 ms, up to 300 times (about 30 s), for the answer file.
            for (int i = 0; i < 300 && !File.Exists(xml); i++)
                Thread.Sleep(100);
            proces.Kill();
            Assert.Contains("<lbo>12345678901</lbo>", File.ReadAllText(xml));
        }
    }
}
