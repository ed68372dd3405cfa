using System;
using System.Data;

namespace GridPage
{
    /// <summary>The rows the example pages show.</summary>
    public static class Sample
    {
        public static DataTable Table()
        {
            DataTable dt = new DataTable("sale");
            dt.Columns.Add("rownum", typeof(int));
            dt.Columns.Add("item_no", typeof(string));
            dt.Columns.Add("qty", typeof(decimal));
            dt.Columns.Add("amt", typeof(decimal));
            dt.Columns.Add("sale_date", typeof(DateTime));
            dt.Columns.Add("flag", typeof(string));
            dt.Columns.Add("unit", typeof(string));
            dt.Rows.Add(1, "A001", 2m, 12.5m, new DateTime(2026, 12, 1), "1", "PCS");
            dt.Rows.Add(2, "A002", 3m, 7.25m, new DateTime(2026, 12, 2), "0", "BOX");
            return dt;
        }

        public static DataTable Units()
        {
            DataTable dt = new DataTable("unit");
            dt.Columns.Add("unit", typeof(string));
            dt.Columns.Add("unit_name", typeof(string));
            dt.Rows.Add("PCS", "Piece");
            dt.Rows.Add("BOX", "Box");
            return dt;
        }
    }
}
