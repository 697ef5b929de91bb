using System;
using System.Drawing;
using System.Windows.Forms;

namespace alsaRio
{
    static class Licenca
    {
        public static bool JesteIstekla()
        {
            return Program.licencaVaziDo < DateTime.Now;
        }

        public static bool JesteTrajna()
        {
            return Program.licencaVaziDo.Year == 9999;
        }

        /// <summary>
        /// Licenca nije trajna i ističe (ili je istekla) u narednih dana dana.
        /// </summary>
        public static bool IsticeZaDana(int dana)
        {
            return !JesteTrajna() && Program.licencaVaziDo < DateTime.Now.AddDays(dana);
        }

        /// <summary>
        /// Upisuje stanje licence u labelu; duziOblik daje i datum važenja.
        /// </summary>
        public static void OsveziLabelu(Label lblLicenca, bool duziOblik)
        {
            string tekst;
            if (JesteTrajna())
                tekst = "Trajna licenca";
            else if (JesteIstekla())
                tekst = "Licenca je istekla";
            else
            {
                int dana = (int)(Program.licencaVaziDo - DateTime.Now).TotalDays;
                if (duziOblik)
                    tekst = "Važi do " + Program.licencaVaziDo.ToString("dd.MM.yyyy") + ", još " + dana + " dana";
                else
                    tekst = "Važi još " + dana + " dana";
            }

            if (Program.lastProveraLicence == DateTime.MinValue)
                tekst = "NEMA KONEKCIJE " + tekst;

            lblLicenca.Text = tekst;
            lblLicenca.ForeColor = IsticeZaDana(30) ? Color.Red : SystemColors.ControlText;
        }

        public static void ShowDialog()
        {
            using (frmLicenca forma = new frmLicenca())
                forma.ShowDialog();
        }

        /// <summary>
        /// Kada je licenca istekla prikazuje dijalog, pa javlja da li je i dalje istekla.
        /// </summary>
        public static bool JesteIsteklaDialog()
        {
            if (!JesteIstekla())
                return false;
            ShowDialog();
            return JesteIstekla();
        }
    }
}
