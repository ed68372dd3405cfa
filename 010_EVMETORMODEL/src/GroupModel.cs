/*
 * Pairs a group number with a decimal quantity and amount; GroupNo starts as an empty string
 * rather than null, while Qty and Amt read zero until set.
 */
namespace EVMETOR.MODEL
{
    public class GroupModel
    {       
        private string _groupNo = string.Empty;      
        public string GroupNo {
            get { return _groupNo; }
            set { _groupNo = value; }
        }

        private decimal _qty;
        public decimal Qty
        {
            get { return _qty; }
            set { _qty = value; }
        }

        private decimal _amt;
        public decimal Amt
        {
            get { return _amt; }
            set { _amt = value; }
        }
        
    }
}
