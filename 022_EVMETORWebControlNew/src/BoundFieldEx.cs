/*
 * Extends the standard bound column with extra settings kept in ViewState, so they survive
 * postbacks, and writes some of them onto the rendered cells as HTML attributes. Each property
 * getter reads its ViewState entry and returns a fixed default when nothing is stored. Each setter
 * stores the value and calls OnFieldChanged, so the owning grid is told of the change.
 * InitializeCell lets BoundField build the cell first, then tags data, header and footer cells
 * with the lower-cased column name and the format name for client-side script to read.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.Security;
using EVMETOR.WebControl;

namespace EVMETOR.WebControlNew
{
    public class BoundFieldEx : BoundField,IDataField
    {
        /// <summary>
        /// Nothing is set here; every setting starts at its getter default until it is assigned.
        /// </summary>
        public BoundFieldEx()
        {

        }

        /// <summary>
        /// Column name written into the cell attributes; it defaults to empty, so an unnamed column
        /// renders colName="".
        /// </summary>
        public string ColName
        {
            get
            {
                object colNameObject = this.ViewState["ColName"];
                if (colNameObject != null)
                    return (string)colNameObject;

                return string.Empty;
            }
            set
            {
                this.ViewState["ColName"] = value;
                this.OnFieldChanged();
            }
        }

        /// <summary>
        /// Defaults to false; data cells get it as "True" or "False" through bool.ToString.
        /// </summary>
        public bool IsSum
        {
            get
            {
                object isSumObject =this.ViewState["IsSum"];
                if (isSumObject != null)
                    return (bool)isSumObject;

                return false;
            }

            set
            {
                this.ViewState["IsSum"] = value;
                this.OnFieldChanged();
            }
        }

        /// <summary>
        /// Nullable: the getter returns null when the value was never set.
        /// </summary>
        public decimal? SumDec
        {
            get
            {
                object sumDecObject = this.ViewState["SumDec"];
                if (sumDecObject != null)
                    return (decimal?)sumDecObject;

                return null;
            }

            set
            {
                this.ViewState["SumDec"] = value;
                this.OnFieldChanged();
            }
        }

        /// <summary>
        /// Defaults to true when nothing is stored.
        /// </summary>
        public bool ColVisible
        {
            get
            {
                object colVisibleObject = this.ViewState["ColVisible"];
                if (colVisibleObject != null)
                    return (bool)colVisibleObject;

                return true;
            }

            set
            {
                this.ViewState["ColVisible"] = value;
                this.OnFieldChanged();
            }
        }

        /// <summary>
        /// Also defaults to true when nothing is stored.
        /// </summary>
        public bool PrtVisible
        {
            get
            {
                object prtVisibleObject = this.ViewState["PrtVisible"];
                if (prtVisibleObject != null)
                    return (bool)prtVisibleObject;

                return true;
            }

            set
            {
                this.ViewState["PrtVisible"] = value;
                this.OnFieldChanged();
            }
        }

        /// <summary>
        /// Integer setting that defaults to 0.
        /// </summary>
        public int ColFlag
        {
            get
            {
                object colFlagObject =this.ViewState["ColFlag"];
                if (colFlagObject!=null)
                    return (int)colFlagObject;

                return 0;
            }

            set
            {
                this.ViewState["ColFlag"] = value;
                this.OnFieldChanged();
            }
        }

        /// <summary>
        /// Runs for each cell as the grid builds a row; base.InitializeCell must run first so the
        /// standard BoundField content exists before the attributes are added.
        /// </summary>
        public override void InitializeCell(DataControlFieldCell cell, DataControlCellType cellType, DataControlRowState rowState, int rowIndex)
        {
            base.InitializeCell(cell, cellType, rowState, rowIndex);

            if (cellType == DataControlCellType.DataCell)
            {
                // Lower-casing means a ColName of "UnitPrice" appears as colName="unitprice", so
                // client lookups must use lower case.
                cell.Attributes.Add("colName",this.ColName.ToLower());
                // The enum member's name is written, e.g. GlobalFormatType.Money gives
                // globalFormat="Money".
                cell.Attributes.Add("globalFormat",this.GlobalFormat.ToString());
                cell.Attributes.Add("isSum", this.IsSum.ToString());
            }
            else if (cellType == DataControlCellType.Header)
            {
                // Header cells carry only the column name.
                cell.Attributes.Add("colName", this.ColName.ToLower());
            }
            else if (cellType == DataControlCellType.Footer)
            {
                // Footer cells use a different attribute name, footColName, so a lookup on colName
                // matches only data and header cells.
                cell.Attributes.Add("footColName", this.ColName.ToLower());
                cell.Attributes.Add("globalFormat", this.GlobalFormat.ToString());
            }
        }

        /// <summary>
        /// Defaults to GlobalFormatType.Text when unset.
        /// </summary>
        public GlobalFormatType GlobalFormat
        {
            get
            {
                object gloalFormatObject = this.ViewState["GlobalFormat"];
                if (gloalFormatObject != null)
                    return (GlobalFormatType)gloalFormatObject;

                return GlobalFormatType.Text;
            }
            set
            {
                this.ViewState["GlobalFormat"] = value;
                this.OnFieldChanged();
            }
        }

        /// <summary>
        /// Format string kept alongside GlobalFormat; empty when unset.
        /// </summary>
        public string GlobalFormatString
        {
            get
            {
                object glboalFormatStrObject = this.ViewState["GlobalFormatString"];
                if (glboalFormatStrObject != null)
                    return (string)glboalFormatStrObject;

                return string.Empty;
            }

            set
            {
                this.ViewState["GlobalFormatString"] = value;
                this.OnFieldChanged();
            }
        }

        /// <summary>
        /// Defaults to PriceGrantType.None; the ViewState key is "PriceGrant" even though the local
        /// variable is named colFlagObject.
        /// </summary>
        public PriceGrantType PriceGrant
        {
            get
            {
                object colFlagObject = this.ViewState["PriceGrant"];
                if (colFlagObject != null)
                    return (PriceGrantType)colFlagObject;

                return PriceGrantType.None;
            }

            set
            {
                this.ViewState["PriceGrant"] = value;
                this.OnFieldChanged();
            }
        }
    }
}
