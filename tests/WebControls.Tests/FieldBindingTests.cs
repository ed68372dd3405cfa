using System;
using System.Web.UI.WebControls;
using EVMETOR.WebControl;
using Xunit;

namespace WebControls.Tests
{
    /// <summary>The column types bound in a plain GridView to a list of objects, as a page binds one.</summary>
    public class FieldBindingTests
    {
        public class Sale
        {
            public string Note { get; set; }
            public DateTime? Time { get; set; }
        }

        private static GridView Bind(DataControlField field, Sale item)
        {
            GridView grid = new GridView { AutoGenerateColumns = false };
            grid.Columns.Add(field);
            grid.DataSource = new[] { item };
            grid.DataBind();
            return grid;
        }

        [Fact]
        public void A_row_with_a_null_value_binds()
        {
            DataControlField[] fields =
            {
                new EditCellField { DataField = "Note" },
                new CheckCellField { DataField = "Note" },
                new EVMETOR.WebControlNew.EditCellField { DataField = "Note" },
                new EVMETOR.WebControlNew.EditClickCellField { DataField = "Note", ColName = "note" },
            };
            foreach (DataControlField field in fields)
            {
                GridView grid = Bind(field, new Sale { Note = null });
                Assert.Equal(1, grid.Rows.Count);
            }
        }

        [Fact]
        public void A_date_time_column_shows_its_value()
        {
            DataControlField[] fields =
            {
                new CalculateFiled { DataField = "Time", GlobalFormat = GlobalFormatType.DateTime, GlobalFormatString = "yyyy-MM-dd HH:mm" },
                new EVMETOR.WebControlNew.CalculateFiled { DataField = "Time", GlobalFormat = GlobalFormatType.DateTime, GlobalFormatString = "yyyy-MM-dd HH:mm" },
            };
            foreach (DataControlField field in fields)
            {
                GridView grid = Bind(field, new Sale { Time = new DateTime(2026, 12, 1, 9, 30, 0) });
                Assert.Equal("2026-12-01 09:30", ((TextBox)grid.Rows[0].Cells[0].Controls[0]).Text);
            }
        }
    }
}
