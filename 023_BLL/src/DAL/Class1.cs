using System.Data.SqlClient;

namespace DAL
{
    /// <summary>
    /// Empty placeholder class.
    /// </summary>
    public class Class1
    {
        public Class1()
        {
        }
    }
}
