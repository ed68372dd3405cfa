/*
 * Holds one gift certificate record as a mutable data object, with each value kept in a private
 * backing field behind a plain get/set property. No setter validates or converts its input, so
 * null, empty or badly formatted strings are stored as given. The only computed member is
 * status_text, which derives a display label from status each time it is read.
 */
using AutoMapper;
using EVMETOR.Common;


using System.Data.SqlClient;


using System.Runtime.InteropServices.ComTypes;
using System.Security.Cryptography;
using System.Web;

namespace EVMETOR.ALBELIX.Application.Prc
{
    public class SaleGiftCerticateModel
    {
        /// <summary>
        /// Defaults to false until set; nothing in this class reads it.
        /// </summary>
        private bool _check;

        public bool check
        {
            get { return _check; }
            set { _check = value; }
        }

        /// <summary>
        /// Defaults to 0; the class gives it no range and does not keep it unique.
        /// </summary>
        private int _index;

        public int index
        {
            get { return _index; }
            set { _index = value; }
        }

        private string _giftcert_no;

        public string giftcert_no
        {
            get { return _giftcert_no; }
            set { _giftcert_no = value; }
        }

        private string _gift_type;

        public string gift_type
        {
            get { return _gift_type; }
            set { _gift_type = value; }
        }

        /// <summary>
        /// Nullable, so an unset amount stays null rather than 0.
        /// </summary>
        private decimal? _gift_money;

        public decimal? gift_money
        {
            get { return _gift_money; }
            set { _gift_money = value; }
        }

        private string _oper_id;

        public string oper_id
        {
            get { return _oper_id; }
            set { _oper_id = value; }
        }

        /// <summary>
        /// Stored as raw text with no date parsing or format check.
        /// </summary>
        private string _oper_date;

        public string oper_date
        {
            get { return _oper_date; }
            set { _oper_date = value; }
        }

        private string _status;

        public string status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Read-only and never stored, so it always tracks the current status. Comparisons are
        /// exact string matches: "1" gives 待核销 (pending redemption), "2" gives 停用 (disabled), "3"
        /// gives 作废 (voided), and "4" gives 待销售 (awaiting sale). Null, "5", or " 1" with a space
        /// all fall through to 其他 (other).
        /// </summary>
        public string status_text
        {
            get
            {
                if (this.status == "1")
                {
                    return "待核销";
                }
                else if (this.status == "2")
                {
                    return "停用";
                }
                else if (this.status== "3")
                {
                    return "作废";
                }
                else if (this.status== "4")
                {
                    return "待销售";
                }
                else
                {
                    return "其他";
                }
            }
        }

        /// <summary>
        /// Like end_date, this is free text, and nothing here checks that it falls before end_date.
        /// </summary>
        private string _begin_date;

        public string begin_date
        {
            get { return _begin_date; }
            set { _begin_date = value; }
        }

        private string _end_date;

        public string end_date
        {
            get { return _end_date; }
            set { _end_date = value; }
        }

        private string _send_branch;

        public string send_branch
        {
            get { return _send_branch; }
            set { _send_branch = value; }
        }

        /// <summary>
        /// Kept as one string; this class neither splits nor checks the branch entries.
        /// </summary>
        private string _branchlist;

        public string branchlist
        {
            get { return _branchlist; }
            set { _branchlist = value; }
        }

        private string _cert_code;

        public string cert_code
        {
            get { return _cert_code; }
            set { _cert_code = value; }
        }

        private string _cert_memo;

        public string cert_memo
        {
            get { return _cert_memo; }
            set { _cert_memo = value; }
        }

        private string _send_flowno;

        public string send_flowno
        {
            get { return _send_flowno; }
            set { _send_flowno = value; }
        }

        private string _memo;

        public string memo
        {
            get { return _memo; }
            set { _memo = value; }
        }

        private string _currentcustmer;
        
        public string currentcustmer
        {
            get { return _currentcustmer; }
            set { _currentcustmer = value; }
        }
    }
}
