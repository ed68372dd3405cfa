/*
 * Holds database connection parts and a site value as six string properties with no logic. Every
 * field starts null, and DbPort is text, so any code turning it into a number has to handle null
 * and non-numeric values.
 */
namespace EVMETOR.UpgradeTool
{
    public class eShopToolSetting
    {

        private string _dbserver;
        private string _dbport;
        private string _dbname;
        private string _dbuser;
        private string _dbpass;
        private string _site;

        /// <summary>
        /// 数据库服务器
        /// </summary>
        public string DbServer
        {
            get { return _dbserver; }
            set { _dbserver = value; }
        }

        public string DbPort
        {
            get { return _dbport; }
            set { _dbport = value; }
        }

        public string DbName
        {
            get { return _dbname; }
            set { _dbname = value; }
        }

        public string DbUser
        {
            get { return _dbuser; }
            set { _dbuser = value; }
        }

        public string DbPass
        {
            get { return _dbpass; }
            set { _dbpass = value; }
        }

        public string Site
        {
            get { return _site; }
            set { _site = value; }
        }

    }
}
