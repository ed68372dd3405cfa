/*
 * Reads and writes rows of the mess_t_sys_system table, whose rows hold a name and a value under a
 * sys_var_id key, and also updates the send flag on mess_t_vip_message. Each operation takes its
 * SQL text from one of the Get...Sql methods and its parameters from GetKeyParamete or
 * GetModelParamete, then hands both to SqlHelper. The five-argument GetModel instead runs the same
 * query through a DALService built from caller-supplied server and login values. Result rows are
 * turned into models by DataRowToModel. No state is kept between calls.
 */
using EVMETOR.AutoMess_SOLDABEX.Model;
using System;
using System.Data.SqlClient;
using System.Data;
using System.Text;
namespace EVMETOR.AutoMess_SOLDABEX.DAL
{
    public class MessSystemDal
    {
        /// <summary>
        /// Looks up one variable by key through SqlHelper and maps the first result row with
        /// DataRowToModel; when no row matches it returns null, so callers must check for null
        /// before use.
        /// </summary>
        public mess_t_sys_system GetModel(string sys_var_id)
        {
            var sb = GetModelSql();
            var parameters = GetKeyParamete(sys_var_id);
            var mess_t_sys_system = new mess_t_sys_system();
            var dt = SqlHelper.GetData(sb.ToString(), parameters);
            if (dt.Rows.Count > 0)
            {
                return DataRowToModel(dt.DefaultView[0]);
            }
            return null;
        }

        /// <summary>
        /// Same lookup as the one-argument overload, but against a database named by the caller,
        /// through a new DALService built from the four connection values.
        /// </summary>
        public mess_t_sys_system GetModel(string ServerName, string DataBase, string DbLogin, string DbPassword, string sys_var_id)
        {
            var sb = GetModelSql();
            var parameters = GetKeyParamete(sys_var_id);
            var mess_t_sys_system = new mess_t_sys_system();
            var dbclass = new DALService(ServerName, DataBase, DbLogin, DbPassword);
            var dt = dbclass.GetData(sb.ToString(), parameters);
            if (dt.Rows.Count > 0)
            {
                return DataRowToModel(dt.DefaultView[0]);
            }
            return null;
        }
        

		public string GetModelSql()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("select sys_var_id,sys_var_name,sys_var_value ");
			sb.Append("  from mess_t_sys_system ");
			sb.Append(" where sys_var_id=@sys_var_id ");
            return sb.ToString();
		}

        /// <summary>
        /// Copies the three columns by calling ToString on each value, so a NULL column (DBNull)
        /// comes back as an empty string, not null.
        /// </summary>
        public mess_t_sys_system DataRowToModel(System.Data.DataRowView dr)
		{
			var model=new mess_t_sys_system();
			model.sys_var_id= dr["sys_var_id"].ToString();
			model.sys_var_name= dr["sys_var_name"].ToString();
			model.sys_var_value= dr["sys_var_value"].ToString();
			return model;
		}

		public bool Exists(string sys_var_id)
		{
			// Runs the count query with the key parameter; the true/false decision on the count is
			// left to SqlHelper.Exists.
			return SqlHelper.Exists(GetExistsSql(),GetKeyParamete(sys_var_id));
		}

		public bool Exists(mess_t_sys_system modelInterface)
        {
            mess_t_sys_system model = modelInterface as mess_t_sys_system;
			return Exists(model.sys_var_id);
		}

		public string GetExistsSql()
		{
            return "select count(1) from mess_t_sys_system where sys_var_id=@sys_var_id ";
		}

		/// <summary>
		/// Writes all three columns from the model; the int returned is whatever
		/// SqlHelper.ExecuteSql yields for the statement.
		/// </summary>
		public int Insert(mess_t_sys_system modelInterface)
        {
            mess_t_sys_system model = modelInterface as mess_t_sys_system;
			SqlParameter[] parameters=GetModelParamete(model);
			return SqlHelper.ExecuteSql(GetInsertSql(), parameters);
		}

		public string GetInsertSql()
		{
			var sb=new StringBuilder();
			sb.Append("insert into mess_t_sys_system(sys_var_id,sys_var_name,sys_var_value");
			sb.Append(") values (");
			sb.Append("@sys_var_id,@sys_var_name,@sys_var_value");
			sb.Append(") ");
            return sb.ToString();
		}

		/// <summary>
		/// Matches the row on the model's sys_var_id and rewrites its name and value; the key also
		/// appears in the SET list, but it is set from the same parameter it is matched on, so it
		/// stays unchanged.
		/// </summary>
		public int Update(mess_t_sys_system modelInterface)
        {
            mess_t_sys_system model = modelInterface as mess_t_sys_system;
			SqlParameter[] parameters=GetModelParamete(model);
			return SqlHelper.ExecuteSql(GetUpdateSql(),parameters);
		}

		public string GetUpdateSql()
		{
			var sb=new StringBuilder();
			sb.Append("update mess_t_sys_system set ");
			sb.Append(" sys_var_id = @sys_var_id , ");
			sb.Append(" sys_var_name = @sys_var_name , ");
			sb.Append(" sys_var_value = @sys_var_value  ");
			sb.Append(" where sys_var_id=@sys_var_id  ");
            return sb.ToString();
		}

		public int Delete(mess_t_sys_system modelInterface)
        {
            mess_t_sys_system model = modelInterface as mess_t_sys_system;
			return Delete(model.sys_var_id);
		}

		public int Delete(string sys_var_id)
		{
			SqlParameter[] parameters=GetKeyParamete(sys_var_id);
			return SqlHelper.ExecuteSql(GetDeleteSql(),parameters);
		}
		
		public string GetDeleteSql()
		{
			var sb=new StringBuilder();
			sb.Append("delete from mess_t_sys_system ");
			sb.Append(" where sys_var_id=@sys_var_id ");
            return sb.ToString();
		}
         
		/// <summary>
		/// Returns every row and column of the table; an empty parameter array is passed because
		/// the query has no placeholders.
		/// </summary>
		public DataTable Select()
		{
			var sb=new StringBuilder();
			sb.Append("select * ");
			sb.Append(" FROM mess_t_sys_system ");
			return SqlHelper.GetData(sb.ToString(),new SqlParameter[]{});
		}
		
		/// <summary>
		/// Builds a fresh one-element array on each call, VarChar sized 20 for the key; a new array
		/// matters because ADO.NET lets a SqlParameter belong to only one command's collection at a
		/// time.
		/// </summary>
		public SqlParameter[] GetKeyParamete(string sys_var_id)
		{
			SqlParameter[] parameters = 
			{
				new SqlParameter("@sys_var_id", SqlDbType.VarChar,20)
			};
			parameters[0].Value = sys_var_id;
			return parameters;
		}
        /// <summary>
        /// Fills id, name and value in that order, matching the placeholders of both the insert and
        /// update SQL; name and value map null to DBNull.Value, since a parameter whose Value is
        /// plain null counts as not supplied, while the id is assigned as it is.
        /// </summary>
        public SqlParameter[] GetModelParamete(mess_t_sys_system model)
		{
			SqlParameter[] parameters = 
			{
				new SqlParameter("@sys_var_id", SqlDbType.VarChar,20),
				new SqlParameter("@sys_var_name", SqlDbType.VarChar,40),
				new SqlParameter("@sys_var_value", SqlDbType.VarChar,500)
			};

			parameters[0].Value = model.sys_var_id;
			if (model.sys_var_name == null)
			{ 
			parameters[1].Value = DBNull.Value;
			}
			else
			{
			parameters[1].Value = model.sys_var_name;
			}
			if (model.sys_var_value == null)
			{ 
			parameters[2].Value = DBNull.Value;
			}
			else
			{
			parameters[2].Value = model.sys_var_value;
			}
			return parameters;
		}

        /// <summary>
        /// In one statement, sets send_flag to '1' on every mess_t_vip_message row that still has
        /// '0', through DBHelper rather than SqlHelper; rows with any other flag are left
        /// untouched.
        /// </summary>
        public void UpdateHistoryData()
        {
            string strSql = @"update mess_t_vip_message set send_flag='1' where send_flag='0'";
            DBHelper.UpdateData(strSql);
        }
	}

}
