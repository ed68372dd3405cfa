/*
 * Commit and Rollback only return true; neither touches a connection, command or data.
 */
namespace EVMETOR.ISHOP4.BLL
{
    public class Transaction
    {
        public Transaction()
        {
        }

        public bool Rollback()
        {
            return true;
        }

        public bool Commit()
        {
            return true;
        }
    }
}
