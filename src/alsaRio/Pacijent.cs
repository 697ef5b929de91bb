/*
 * Loads one patient row from an open SqlDataReader into public fields, one per column. Each
 * nullable date column becomes DateTime.MinValue when it holds no value. The description is copied
 * into a second field so the value as loaded is kept beside the editable one. hasData reports
 * whether an identifier was loaded. A default-constructed struct has a null PacijentID and reports
 * false.
 */
using System;
using System.Data.SqlClient;

namespace alsaRio
{
    public struct Pacijent
    {
        public string PacijentID;

        public string BrZdrKnji;
        public string LBO;
        public string PreIme;

        public string JMBG;
        public DateTime DatRodj;

        public bool IsTrajna;
        public DateTime OverenaDo;

        public DateTime DatPrest;
        
        public bool IsSinhro;
        public DateTime SinhroTime;
        public DateTime Created;
        public DateTime Modified;

        public string Opis;
        public string OpisOriginalValue;

        /// <summary>
        /// The reader must already be positioned on a row. IsTrajna and IsSinhro are read with
        /// GetBoolean, which throws on a database NULL, so those columns must hold values.
        /// </summary>
        public Pacijent(SqlDataReader tblPacijent)
        {
            this.PacijentID = System.Convert.ToString(tblPacijent["PacijentID"]);

            this.BrZdrKnji = System.Convert.ToString(tblPacijent["BrZdrKnji"]);
            this.LBO = System.Convert.ToString(tblPacijent["LBO"]);
            this.PreIme = System.Convert.ToString(tblPacijent["PreIme"]);

            this.JMBG = System.Convert.ToString(tblPacijent["JMBG"]);
            // Convert.ToString turns DBNull into an empty string, so length 0 marks a NULL date.
            // For example, a NULL DatRodj yields DateTime.MinValue rather than an exception from
            // GetDateTime.
            if (System.Convert.ToString(tblPacijent["DatRodj"]).Length > 0)
                this.DatRodj = tblPacijent.GetDateTime(tblPacijent.GetOrdinal("DatRodj"));
            else
                this.DatRodj = DateTime.MinValue;

            this.IsTrajna = tblPacijent.GetBoolean(tblPacijent.GetOrdinal("IsTrajna"));
            if (System.Convert.ToString(tblPacijent["OverenaDo"]).Length > 0)
                this.OverenaDo = tblPacijent.GetDateTime(tblPacijent.GetOrdinal("OverenaDo"));
            else
                this.OverenaDo = DateTime.MinValue;

            if (System.Convert.ToString(tblPacijent["DatPrest"]).Length > 0)
                this.DatPrest = tblPacijent.GetDateTime(tblPacijent.GetOrdinal("DatPrest"));
            else
                this.DatPrest = DateTime.MinValue;
            
            this.IsSinhro = tblPacijent.GetBoolean(tblPacijent.GetOrdinal("IsSinhro"));
            if (System.Convert.ToString(tblPacijent["SinhroTime"]).Length > 0)
                this.SinhroTime = tblPacijent.GetDateTime(tblPacijent.GetOrdinal("SinhroTime"));
            else
                this.SinhroTime = DateTime.MinValue;
            if (System.Convert.ToString(tblPacijent["Created"]).Length > 0)
                this.Created = tblPacijent.GetDateTime(tblPacijent.GetOrdinal("Created"));
            else
                this.Created = DateTime.MinValue;
            // DBNull.ToString also returns an empty string, so this test behaves like the
            // Convert.ToString checks above.
            if (tblPacijent["Modified"].ToString().Length > 0)
                this.Modified = tblPacijent.GetDateTime(tblPacijent.GetOrdinal("Modified"));
            else
                this.Modified = DateTime.MinValue;

            this.Opis = System.Convert.ToString(tblPacijent["Opis"]);
            // Both fields start equal, so any later difference means Opis was changed after
            // loading.
            this.OpisOriginalValue = this.Opis;
        }
        public bool hasData()
        {
            return (this.PacijentID != null && this.PacijentID.Length > 0);
        }
    }
}
