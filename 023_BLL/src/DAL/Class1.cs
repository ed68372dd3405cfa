/*
 * An empty class holding nothing but a parameterless constructor.
 */
using System.Data.SqlClient;

namespace EVMETOR.AutoMess_SOLDABEX.DAL
{
    public class Class1
    {
        public Class1()
        {
        }
    }
}
