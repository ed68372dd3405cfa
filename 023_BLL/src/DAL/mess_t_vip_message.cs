/*
 * Inserts rows into mess_t_vip_message and counts rows there, with each operation offered in two
 * forms. One form runs through SqlHelper. The other builds a DALService from a caller-supplied
 * server, database and login. Add builds a 21-column INSERT followed by select @@IDENTITY and
 * fills a parameter array whose positions match the column list. It then converts the value the
 * batch returns to decimal, giving 0 when that value is null. CountBy appends a caller-supplied
 * condition to a COUNT query and converts the single result to int. No state is kept between
 * calls.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using EVMETOR.AutoMess_SOLDABEX.Model;
namespace EVMETOR.AutoMess_SOLDABEX.DAL
{
	/// <summary>
	/// 数据访问类:mess_t_vip_message
	/// </summary>
	public class mess_t_vip_message
	{
		public mess_t_vip_message()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public decimal Add(Model.mess_t_vip_message model)
		{
			// Appending select @@IDENTITY makes the batch end with a query for the session's last
			// generated identity value, which is the value Add converts and returns.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into mess_t_vip_message(");
			strSql.Append("mess_type,send_flag,oper_date,branch_no,card_id,card_type,to_card_type,father_card,giv_acc_num,oper_type,change_amt,savelist_amt,flow_no,item_no,acc_num,flow_amt,send_year,send_date,card_little,send_flag_wx,mess)");
			strSql.Append(" values (");
			strSql.Append("@mess_type,@send_flag,@oper_date,@branch_no,@card_id,@card_type,@to_card_type,@father_card,@giv_acc_num,@oper_type,@change_amt,@savelist_amt,@flow_no,@item_no,@acc_num,@flow_amt,@send_year,@send_date,@card_little,@send_flag_wx,@mess)");
            strSql.Append(";select @@IDENTITY");
            // Parameter order must stay in step with the column list above, because values are
            // assigned below by index 0 to 20; adding a column means inserting a parameter here
            // and shifting every later index.
            SqlParameter[] parameters = {
					new SqlParameter("@mess_type", SqlDbType.VarChar,10),
					new SqlParameter("@send_flag", SqlDbType.Char,1),
					new SqlParameter("@oper_date", SqlDbType.DateTime),
					new SqlParameter("@branch_no", SqlDbType.VarChar,10),
					new SqlParameter("@card_id", SqlDbType.VarChar,20),
					new SqlParameter("@card_type", SqlDbType.Char,2),
					new SqlParameter("@to_card_type", SqlDbType.Char,2),
					new SqlParameter("@father_card", SqlDbType.VarChar,20),
					new SqlParameter("@giv_acc_num", SqlDbType.Decimal,9),
					new SqlParameter("@oper_type", SqlDbType.Char,1),
					new SqlParameter("@change_amt", SqlDbType.Decimal,9),
					new SqlParameter("@savelist_amt", SqlDbType.Decimal,9),
					new SqlParameter("@flow_no", SqlDbType.VarChar,20),
					new SqlParameter("@item_no", SqlDbType.VarChar,40),
					new SqlParameter("@acc_num", SqlDbType.Decimal,9),
					new SqlParameter("@flow_amt", SqlDbType.Decimal,9),
					new SqlParameter("@send_year", SqlDbType.VarChar,4),
					new SqlParameter("@send_date", SqlDbType.VarChar,10),
					new SqlParameter("@card_little", SqlDbType.VarChar,10),
					new SqlParameter("@send_flag_wx", SqlDbType.VarChar,2),
					new SqlParameter("@mess", SqlDbType.VarChar,5000)};
			// mess_type, send_flag and oper_date are assigned without any null or empty check, as
			// is card_id at index 4.
			parameters[0].Value = model.mess_type;
			parameters[1].Value = model.send_flag;
			parameters[2].Value = model.oper_date;
			// Optional text fields go through string.IsNullOrEmpty, so both null and "" are stored
			// as NULL; for example branch_no = "" writes NULL, not an empty string.
			if (string.IsNullOrEmpty(model.branch_no))
			{
				parameters[3].Value = DBNull.Value;
			}
			else
			{
				parameters[3].Value = model.branch_no;
			}
			parameters[4].Value = model.card_id;
			if (string.IsNullOrEmpty(model.card_type))
			{
				parameters[5].Value = DBNull.Value;
			}
			else
			{
				parameters[5].Value = model.card_type;
			}
			if (string.IsNullOrEmpty(model.to_card_type))
			{
				parameters[6].Value = DBNull.Value;
			}
			else
			{
				parameters[6].Value = model.to_card_type;
			}
			if (string.IsNullOrEmpty(model.father_card))
			{
				parameters[7].Value = DBNull.Value;
			}
			else
			{
				parameters[7].Value = model.father_card;
			}
			// Numeric fields are compared only with null, so a value of 0 is still written as 0;
			// only a missing value becomes DBNull.Value.
			if (model.giv_acc_num != null)
			{
				parameters[8].Value = model.giv_acc_num;
			}
			else
			{
				parameters[8].Value = DBNull.Value;
			}
			if (string.IsNullOrEmpty(model.oper_type))
			{
				parameters[9].Value = DBNull.Value;
			}
			else
			{
				parameters[9].Value = model.oper_type;
			}
			if (model.change_amt != null)
			{
				parameters[10].Value = model.change_amt;
			}
			else
			{
				parameters[10].Value = DBNull.Value;
			}
			if (model.savelist_amt != null)
			{
				parameters[11].Value = model.savelist_amt;
			}
			else
			{
				parameters[11].Value = DBNull.Value;
			}
			if (string.IsNullOrEmpty(model.flow_no))
			{
				parameters[12].Value = DBNull.Value;
			}
			else
			{
				parameters[12].Value = model.flow_no;
			}
			if (string.IsNullOrEmpty(model.item_no))
			{
				parameters[13].Value = DBNull.Value;
			}
			else
			{
				parameters[13].Value = model.item_no;
			}
			if (model.acc_num != null)
			{
				parameters[14].Value = model.acc_num;
			}
			else
			{
				parameters[14].Value = DBNull.Value;
			}
			if (model.flow_amt != null)
			{
				parameters[15].Value = model.flow_amt;
			}
			else
			{
				parameters[15].Value = DBNull.Value;
			}
			if (string.IsNullOrEmpty(model.send_year))
			{
				parameters[16].Value = DBNull.Value;
			}
			else
			{
				parameters[16].Value = model.send_year;
			}
			if (string.IsNullOrEmpty(model.send_date))
			{
				parameters[17].Value = DBNull.Value;
			}
			else
			{
				parameters[17].Value = model.send_date;
			}
			if (string.IsNullOrEmpty(model.card_little))
			{
				parameters[18].Value = DBNull.Value;
			}
			else
			{
				parameters[18].Value = model.card_little;
			}
			if (string.IsNullOrEmpty(model.send_flag_wx))
			{
				parameters[19].Value = DBNull.Value;
			}
			else
			{
				parameters[19].Value = model.send_flag_wx;
			}
			// The message body follows the same null-or-empty rule; its parameter is declared
			// VarChar with size 5000.
			if (string.IsNullOrEmpty(model.mess))
			{
				parameters[20].Value = DBNull.Value;
			}
			else
			{
				parameters[20].Value = model.mess;
			}

			// A null result becomes 0 rather than an exception; otherwise the value is converted,
			// for example an identity of 1542 is returned as 1542m.
			var iret = SqlHelper.ExecuteSql(strSql.ToString(), parameters);
            if (iret == null)
                return 0;
            return Convert.ToDecimal(iret);
		}

        /// <summary>
        /// Same insert and same parameter mapping as the other Add, but run through a DALService
        /// built from the four connection values; any change to the columns or parameters has to be
        /// made in both methods.
        /// </summary>
        public decimal Add(Model.mess_t_vip_message model, string ServerName, string DataBase, string DbLogin, string DbPassword)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into mess_t_vip_message(");
            strSql.Append("mess_type,send_flag,oper_date,branch_no,card_id,card_type,to_card_type,father_card,giv_acc_num,oper_type,change_amt,savelist_amt,flow_no,item_no,acc_num,flow_amt,send_year,send_date,card_little,send_flag_wx,mess)");
            strSql.Append(" values (");
            strSql.Append("@mess_type,@send_flag,@oper_date,@branch_no,@card_id,@card_type,@to_card_type,@father_card,@giv_acc_num,@oper_type,@change_amt,@savelist_amt,@flow_no,@item_no,@acc_num,@flow_amt,@send_year,@send_date,@card_little,@send_flag_wx,@mess)");
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@mess_type", SqlDbType.VarChar,10),
					new SqlParameter("@send_flag", SqlDbType.Char,1),
					new SqlParameter("@oper_date", SqlDbType.DateTime),
					new SqlParameter("@branch_no", SqlDbType.VarChar,10),
					new SqlParameter("@card_id", SqlDbType.VarChar,20),
					new SqlParameter("@card_type", SqlDbType.Char,2),
					new SqlParameter("@to_card_type", SqlDbType.Char,2),
					new SqlParameter("@father_card", SqlDbType.VarChar,20),
					new SqlParameter("@giv_acc_num", SqlDbType.Decimal,9),
					new SqlParameter("@oper_type", SqlDbType.Char,1),
					new SqlParameter("@change_amt", SqlDbType.Decimal,9),
					new SqlParameter("@savelist_amt", SqlDbType.Decimal,9),
					new SqlParameter("@flow_no", SqlDbType.VarChar,20),
					new SqlParameter("@item_no", SqlDbType.VarChar,40),
					new SqlParameter("@acc_num", SqlDbType.Decimal,9),
					new SqlParameter("@flow_amt", SqlDbType.Decimal,9),
					new SqlParameter("@send_year", SqlDbType.VarChar,4),
					new SqlParameter("@send_date", SqlDbType.VarChar,10),
					new SqlParameter("@card_little", SqlDbType.VarChar,10),
					new SqlParameter("@send_flag_wx", SqlDbType.VarChar,2),
					new SqlParameter("@mess", SqlDbType.VarChar,5000)};
            parameters[0].Value = model.mess_type;
            parameters[1].Value = model.send_flag;
            parameters[2].Value = model.oper_date;
            if (string.IsNullOrEmpty(model.branch_no))
            {
                parameters[3].Value = DBNull.Value;
            }
            else
            {
                parameters[3].Value = model.branch_no;
            }
            parameters[4].Value = model.card_id;
            if (string.IsNullOrEmpty(model.card_type))
            {
                parameters[5].Value = DBNull.Value;
            }
            else
            {
                parameters[5].Value = model.card_type;
            }
            if (string.IsNullOrEmpty(model.to_card_type))
            {
                parameters[6].Value = DBNull.Value;
            }
            else
            {
                parameters[6].Value = model.to_card_type;
            }
            if (string.IsNullOrEmpty(model.father_card))
            {
                parameters[7].Value = DBNull.Value;
            }
            else
            {
                parameters[7].Value = model.father_card;
            }
            if (model.giv_acc_num != null)
            {
                parameters[8].Value = model.giv_acc_num;
            }
            else
            {
                parameters[8].Value = DBNull.Value;
            }
            if (string.IsNullOrEmpty(model.oper_type))
            {
                parameters[9].Value = DBNull.Value;
            }
            else
            {
                parameters[9].Value = model.oper_type;
            }
            if (model.change_amt != null)
            {
                parameters[10].Value = model.change_amt;
            }
            else
            {
                parameters[10].Value = DBNull.Value;
            }
            if (model.savelist_amt != null)
            {
                parameters[11].Value = model.savelist_amt;
            }
            else
            {
                parameters[11].Value = DBNull.Value;
            }
            if (string.IsNullOrEmpty(model.flow_no))
            {
                parameters[12].Value = DBNull.Value;
            }
            else
            {
                parameters[12].Value = model.flow_no;
            }
            if (string.IsNullOrEmpty(model.item_no))
            {
                parameters[13].Value = DBNull.Value;
            }
            else
            {
                parameters[13].Value = model.item_no;
            }
            if (model.acc_num != null)
            {
                parameters[14].Value = model.acc_num;
            }
            else
            {
                parameters[14].Value = DBNull.Value;
            }
            if (model.flow_amt != null)
            {
                parameters[15].Value = model.flow_amt;
            }
            else
            {
                parameters[15].Value = DBNull.Value;
            }
            if (string.IsNullOrEmpty(model.send_year))
            {
                parameters[16].Value = DBNull.Value;
            }
            else
            {
                parameters[16].Value = model.send_year;
            }
            if (string.IsNullOrEmpty(model.send_date))
            {
                parameters[17].Value = DBNull.Value;
            }
            else
            {
                parameters[17].Value = model.send_date;
            }
            if (string.IsNullOrEmpty(model.card_little))
            {
                parameters[18].Value = DBNull.Value;
            }
            else
            {
                parameters[18].Value = model.card_little;
            }
            if (string.IsNullOrEmpty(model.send_flag_wx))
            {
                parameters[19].Value = DBNull.Value;
            }
            else
            {
                parameters[19].Value = model.send_flag_wx;
            }
            if (string.IsNullOrEmpty(model.mess))
            {
                parameters[20].Value = DBNull.Value;
            }
            else
            {
                parameters[20].Value = model.mess;
            }
            

            // A new DALService is created on each call, so nothing is reused between inserts.
            var dbclass = new DALService(ServerName, DataBase, DbLogin, DbPassword);
            var iret = dbclass.ExecuteSql(strSql.ToString(), parameters);
            // Same null-to-0 rule as the SqlHelper overload.
            if (iret == null)
                return 0;
            return Convert.ToDecimal(iret);
        }

        /// <summary>
        /// The query is built as "where 1=1 " followed by the text of where, inserted verbatim, so
        /// a non-empty argument must start with a connector. For example, "and send_flag='0'"
        /// counts rows whose flag is '0', while an empty string counts every row.
        /// </summary>
        public int CountBy(string where)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select COUNT(1) from mess_t_vip_message where 1=1 ");
            strSql.Append(where);
            // A null from GetSingle gives 0; otherwise the result is converted with
            // Convert.ToInt32.
            var iret = SqlHelper.GetSingle(strSql.ToString());
            if (iret == null)
                return 0;
            return Convert.ToInt32(iret);
        }

        /// <summary>
        /// Same count against a database named by the caller, through a new DALService; an empty
        /// parameter array is passed because any values sit inside the condition text itself.
        /// </summary>
        public int CountBy(string where, string ServerName, string DataBase, string DbLogin, string DbPassword)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select COUNT(1) from mess_t_vip_message where 1=1 ");
            strSql.Append(where);
            var dbclass = new DALService(ServerName, DataBase, DbLogin, DbPassword);
            var iret = dbclass.GetSingle(strSql.ToString(), new SqlParameter[] { });
            if (iret == null)
                return 0;
            return Convert.ToInt32(iret);
        }

		#endregion  BasicMethod
	}
}
