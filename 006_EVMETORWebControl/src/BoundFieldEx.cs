/*
 * A bound grid column that adds extra column settings and tags its rendered cells with a
 * lower-cased column name. Each setting is kept in the field's view state, so it survives
 * postbacks, and each setter calls OnFieldChanged so the owning data control learns the field
 * definition changed. Each getter returns a fixed default while its key is absent. InitializeCell
 * lets the base BoundField build the cell first, then adds a colName attribute to data cells or a
 * footColName attribute to the footer cell, which client script can use to find one column's
 * cells.
 */
using System;
using System.ComponentModel;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace EVMETOR.WebControl
{
    /// <summary>
    /// The permission attributes demand Minimal ASP.NET hosting permission from callers and from
    /// any subclass, and DefaultProperty makes DataField the designer's default property.
    /// </summary>
    [ToolboxItem(true),
     AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal),
     AspNetHostingPermission(SecurityAction.InheritanceDemand, Level = AspNetHostingPermissionLevel.Minimal)]
    [DefaultProperty("DataField")]
    public class BoundFieldEx : BoundField, IDataField
    {
        #region IDataField 成员
        /// <summary>
        /// Empty until set; the value is lower-cased only when it is written out as a cell
        /// attribute.
        /// </summary>
        public string ColName
        {
            get
            {
                var getResult = ViewState["ColName"];

                if (getResult != null)
                    return (string)getResult;

                return string.Empty;
            }

            set
            {
                ViewState["ColName"] = value;
                OnFieldChanged();
            }
        }

        public bool IsSum
        {
            get
            {
                var getResult = ViewState["IsSum"];
                // A missing key reads as false; the cast relies on only the setter writing this
                // key, since any other stored type would throw InvalidCastException.
                return (getResult != null && (bool)getResult);
            }

            set
            {
                ViewState["IsSum"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// Null means no value has been stored yet, which stays distinct from a stored zero.
        /// </summary>
        public decimal? SumDec 
        {
            get
            {
                var getResult = ViewState["SumDec"];

                if (getResult != null)
                    return (decimal?)getResult;

                return null;
            }

            set
            {
                ViewState["SumDec"] = value;
                OnFieldChanged();
            }
        }
        #endregion


        public override void InitializeCell(DataControlFieldCell cell, DataControlCellType cellType, DataControlRowState rowState, int rowIndex)
        {
            try
            {
                // The base call runs first so the bound content or footer text exists before the
                // attribute is added; header cells and other cell types get no attribute.
                base.InitializeCell(cell, cellType, rowState, rowIndex);

                // Example: ColName "UnitPrice" gives colName="unitprice" on each data cell and
                // footColName="unitprice" on the footer cell.
                if (cellType == DataControlCellType.DataCell)
                    cell.Attributes.Add("colName", ColName.ToLower());
                else if (cellType == DataControlCellType.Footer)
                    cell.Attributes.Add("footColName", ColName.ToLower());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region IDataField 成员


        /// <summary>
        /// ColVisible and PrtVisible both default to true, so a column counts as shown until one is
        /// explicitly set to false.
        /// </summary>
        public bool ColVisible
        {
            get
            {
                var getResult = ViewState["ColVisible"];

                if (getResult != null)
                    return (bool)getResult;

                return true;
            }

            set
            {
                ViewState["ColVisible"] = value;
                OnFieldChanged();
            }
        }

        public bool PrtVisible
        {
            get
            {
                var getResult = ViewState["PrtVisible"];

                if (getResult != null)
                    return (bool)getResult;

                return true;
            }

            set
            {
                ViewState["PrtVisible"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// Unset reads as 0.
        /// </summary>
        public int ColFlag
        {
            get
            {
                var getResult = ViewState["ColFlag"];

                if (getResult != null)
                    return (int)getResult;

                return 0;
            }

            set
            {
                ViewState["ColFlag"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// Unset reads as GlobalFormatType.Text; the cast expects the enum type the setter stores.
        /// </summary>
        public GlobalFormatType GlobalFormat
        {
            get
            {
                var getResult = ViewState["GlobalFormat"];

                if (getResult != null)
                    return (GlobalFormatType)getResult;

                return GlobalFormatType.Text;
            }

            set
            {
                ViewState["GlobalFormat"] = value;
                OnFieldChanged();
            }
        }

        public string GlobalFormatString
        {
            get
            {
                var getResult = ViewState["GlobalFormatString"];

                if (getResult != null)
                    return (string)getResult;

                return string.Empty;
            }

            set
            {
                ViewState["GlobalFormatString"] = value;
                OnFieldChanged();
            }
        }

        /// <summary>
        /// Unset reads as PriceGrantType.None.
        /// </summary>
        public PriceGrantType PriceGrant
        {
            get
            {
                var getResult = ViewState["PriceGrant"];

                if (getResult != null)
                    return (PriceGrantType)getResult;

                return PriceGrantType.None;
            }

            set
            {
                ViewState["PriceGrant"] = value;
                OnFieldChanged();
            }
        }


        #endregion
    }
}
