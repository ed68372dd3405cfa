using System;
using System.Data;
using System.Web.UI.WebControls;
using EVMETOR.WebControl;

namespace GridPage
{
    /// <summary>Binds a GridViewEx of EVMETOR.WebControl to a DataTable, as a host page does.</summary>
    public class DefaultPage : System.Web.UI.Page
    {
        protected GridViewEx grid;
        protected Label lblEvent;

        protected void Page_Init(object sender, EventArgs e)
        {
            // Bind and CellEdit are subscribed in Page_Init so rows rebuilt on postback get TextChanged.
            grid.IsEidt = true;
            grid.Bind += delegate
            {
                grid.DtSource = Sample.Table();
                grid.DataSumRefresh();
            };
            grid.CellEdit += delegate(object s, EVMETOR.WebControl.GridViewCellEventArgs args)
            {
                lblEvent.Text = "CellEdit " + args.ColumnName + ": " + args.OldValue + " -> " + args.CurrentRow[args.ColumnName];
            };
            ((DropDownField)grid.GetColumn("unit")).DataSource = Sample.Units();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack) grid.DataTableBing();
        }
    }
}
