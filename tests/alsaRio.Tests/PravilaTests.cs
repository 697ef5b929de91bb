/*
 * Unit tests for rules that need no database or network: the PIB check digit, licence expiry and
 * its label text and colour, how an RFZO Response is judged valid, a gzip round trip in UpdateApp,
 * and how the _edittext control passes state to its inner text box. Several tests change static
 * fields on Program, so test parallelization is turned off for the whole assembly to keep these
 * tests from overwriting each other's values.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using alsaRio;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace alsaRio.Tests
{
    public class PravilaTests
    {
        [Fact]
        public void ProveriPIB_PrihvataSamoIspravnuKontrolnuCifru()
        {
            // Only the last digit differs between the first two cases, so this pins the
            // check-digit rule; an eight-digit value and a value containing a letter must also
            // fail.
            Assert.True(Program.ProveriPIB("100002532"));
            Assert.False(Program.ProveriPIB("100002533"));
            Assert.False(Program.ProveriPIB("10000253"));
            Assert.False(Program.ProveriPIB("10000253a"));
        }

        [Fact]
        public void Licenca_PravilaITekstLabele()
        {
            // Licence dates are static on Program and shared by every test, so they are saved here
            // and restored in finally.
            DateTime staro = Program.licencaVaziDo;
            DateTime staraProvera = Program.lastProveraLicence;
            try
            {
                Label lbl = new Label();
                // With both dates at MinValue the licence counts as expired, and the label adds
                // the no-connection prefix in red.
                Program.lastProveraLicence = DateTime.MinValue;
                Program.licencaVaziDo = DateTime.MinValue;
                Assert.True(Licenca.JesteIstekla());
                Licenca.OsveziLabelu(lbl, false);
                Assert.Equal("NEMA KONEKCIJE Licenca je istekla", lbl.Text);
                Assert.Equal(Color.Red, lbl.ForeColor);

                Program.lastProveraLicence = DateTime.Now;
                // 10.5 days ahead shows as "10 dana", so the day count is truncated, not rounded.
                // It lies inside a 30-day window but outside a 5-day one, and the label is red.
                Program.licencaVaziDo = DateTime.Now.AddDays(10.5);
                Assert.False(Licenca.JesteIstekla());
                Assert.True(Licenca.IsticeZaDana(30));
                Assert.False(Licenca.IsticeZaDana(5));
                Licenca.OsveziLabelu(lbl, false);
                Assert.Equal("Važi još 10 dana", lbl.Text);
                // Passing true adds the expiry date in dd.MM.yyyy form ahead of the day count.
                Licenca.OsveziLabelu(lbl, true);
                Assert.Equal("Važi do " + Program.licencaVaziDo.ToString("dd.MM.yyyy") + ", još 10 dana", lbl.Text);
                Assert.Equal(Color.Red, lbl.ForeColor);

                // At 100 days the label falls back to the normal text colour.
                Program.licencaVaziDo = DateTime.Now.AddDays(100);
                Licenca.OsveziLabelu(lbl, false);
                Assert.Equal(SystemColors.ControlText, lbl.ForeColor);

                // The date 9999-12-31 marks a permanent licence, which never counts as expiring
                // soon.
                Program.licencaVaziDo = new DateTime(9999, 12, 31);
                Assert.True(Licenca.JesteTrajna());
                Assert.False(Licenca.IsticeZaDana(30));
                Licenca.OsveziLabelu(lbl, true);
                Assert.Equal("Trajna licenca", lbl.Text);
            }
            finally
            {
                Program.licencaVaziDo = staro;
                Program.lastProveraLicence = staraProvera;
            }
        }

        [Fact]
        public void Response_OveraPonistenjeVazenjeIDatumRodjenja()
        {
            string danas = DateTime.Today.ToString("yyyy-MM-dd");
            string juce = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd");
            // The expected birth dates follow the first seven JMBG digits as day, month and the
            // last three digits of the year: 0101980 gives 1980-01-01 and 2003001 gives
            // 2001-03-20.
            Response overena = new Response { broj_zk = "1", trajno = "0", overena_do = danas, jmbg = "0101980710012" };
            Assert.True(overena.isOverena());
            Assert.True(overena.isVazeca());
            Assert.Equal(new DateTime(1980, 1, 1), overena.JMBGToDatRodj());

            // An overena_do date of yesterday means the certification has lapsed, even though it
            // is not permanent.
            Response istekla = new Response { broj_zk = "1", trajno = "0", overena_do = juce, jmbg = "2003001710025" };
            Assert.False(istekla.isOverena());
            Assert.False(istekla.isVazeca());
            Assert.Equal(new DateTime(2001, 3, 20), istekla.JMBGToDatRodj());

            // A permanent certification counts as certified but is no longer valid once it has
            // been cancelled.
            Response ponistena = new Response { broj_zk = "1", trajno = "1", datum_ponistavanja = juce };
            Assert.True(ponistena.isOverena());
            Assert.True(ponistena.isPonistena());
            Assert.False(ponistena.isVazeca());
            // A cancellation dated today does not count yet; only a past date marks it as
            // cancelled.
            Assert.False(new Response { broj_zk = "1", trajno = "1", datum_ponistavanja = danas }.isPonistena());

            // An answer without trajno is judged by overena_do alone.
            Response bezTrajno = new Response { broj_zk = "1", overena_do = danas };
            Assert.True(bezTrajno.isVazeca());
            Assert.False(bezTrajno.isTrajna());

            // An empty Response is not valid, and a JMBG whose digits give no real date (31.02)
            // yields DateTime.MinValue rather than an exception.
            Assert.False(new Response().isVazeca());
            Assert.Equal(DateTime.MinValue, new Response { jmbg = "3102980" }.JMBGToDatRodj());
        }

        [Fact]
        public void UpdateApp_RaspakujeIstoStoJeSpakovao()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            // The 5000 bytes follow i*7 and wrap past 255, so the data is not uniform and a real
            // compress-then-extract round trip is needed to reproduce it.
            byte[] bytes = Enumerable.Range(0, 5000).Select(i => (byte)(i * 7)).ToArray();
            File.WriteAllBytes(Path.Combine(dir, "a.exe"), bytes);
            UpdateApp.AddFileToZip(Path.Combine(dir, "a.gzip"), Path.Combine(dir, "a.exe"));
            UpdateApp.ExtractFileFromZip(Path.Combine(dir, "a.gzip"), Path.Combine(dir, "b.exe"));
            Assert.Equal(bytes, File.ReadAllBytes(Path.Combine(dir, "b.exe")));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void EditText_StatusBojiUnutrasnjePoljeIOkvir()
        {
            _edittext edit = new _edittext();
            // The inner text box is found by its name, txtText, among the direct children only.
            alsaRio.Klase._textbox txt = (alsaRio.Klase._textbox)edit.Controls.Find("txtText", false)[0];
            edit.Value = "123";
            Assert.Equal("123", txt.Value);

            // A status set on the outer control reaches the inner box and changes its border
            // colour: 191,64,64 for Error and 128,128,128 for Normal.
            edit.ValueStatus = ValueStatusEnum.Error;
            Assert.Equal(ValueStatusEnum.Error, txt.ValueStatus);
            Assert.Equal(Color.FromArgb(191, 64, 64), txt.BorderColor);

            edit.ValueStatus = ValueStatusEnum.Normal;
            Assert.Equal(Color.FromArgb(128, 128, 128), txt.BorderColor);

            // Disabling the outer control disables the inner box as well.
            edit.Enabled = false;
            Assert.False(txt.Enabled);
        }
    }
}
