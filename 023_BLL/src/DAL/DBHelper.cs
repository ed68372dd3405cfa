/*
 * Static helpers that run SQL against one connection string built from Model.GlobalVar. Each data
 * call creates its own connection and closes it before returning, except GetReader, which hands
 * the open connection over to the returned reader. The shorter overloads pass CommandType.Text to
 * the fuller ones, which build commands through GetCommand and clear the parameter list after use.
 * UpdateData, GetData and spUpdateData build their commands directly on the connection instead.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

namespace EVMETOR.AutoMess_SOLDABEX.DAL
{
    public class DBHelper
    {
        /// <summary>
        /// The string is evaluated once during type initialization, so later changes to the
        /// GlobalVar values are not seen. A null value there makes Trim throw, leaving DBHelper
        /// unusable for the rest of the process.
        /// </summary>
        private static string CONN_STRING = "Data Source=" + Model.GlobalVar.ServerName.Trim() + 
            ";Initial Catalog=" + Model.GlobalVar.DataBase.Trim() +
            ";User ID=" + Model.GlobalVar.DbLogin.Trim() + ";Password=" + 
            Model.GlobalVar.DbPassword.Trim() + ";Connect Timeout=5;Workstation ID= " +
            System.Net.Dns.GetHostName().Trim() + ";Application Name=MMSSENDER";

        #region 执行数据库命令
        public static int ExecuteCommand(
            string sql, 
            CommandType commandType,
            params SqlParameter[] param)
        {
            using (SqlConnection conn = new SqlConnection(CONN_STRING))
            {
                SqlCommand cmd = GetCommand(sql, commandType, param);
                cmd.Connection = conn;
                conn.Open();
                int result = cmd.ExecuteNonQuery();//执行数据库命令

                // Clearing detaches the caller's SqlParameter objects so they can be added to
                // another command afterwards.
                cmd.Parameters.Clear();
                conn.Close();
                cmd.Dispose();
                cmd = null;
                return result;
            }
        }

        public static int ExecuteCommand(
            string sql, 
            params SqlParameter[] param)
        {
            return ExecuteCommand(sql, CommandType.Text, param);
        }
        #endregion

        #region 获取首行首列
        public static object GetScalar(
            string sql, 
            CommandType commandType, 
            params SqlParameter[] param)
        {
            using (SqlConnection conn = new SqlConnection(CONN_STRING))
            {
                SqlCommand cmd = GetCommand(sql, commandType, param);
                cmd.Connection = conn;
                conn.Open();
                object obj = cmd.ExecuteScalar();

                cmd.Parameters.Clear();
                conn.Close();
                cmd.Dispose();
                cmd = null;
                return obj;
            }
        }

        public static object GetScalar(string sql, params SqlParameter[] param)
        {
            return GetScalar(sql, CommandType.Text, param);
        }

        #endregion

        #region 获取离线数据集合
        public static DataTable GetDataSet(
            string sql, 
            CommandType commandType, 
            params SqlParameter[] param)
        {
            using (SqlConnection conn = new SqlConnection(CONN_STRING))
            {
                SqlCommand cmd = GetCommand(sql, commandType, param);
                cmd.Connection = conn;
                // The connection is never opened explicitly, because Fill opens a closed
                // connection itself and closes it again when done.
                SqlDataAdapter adap = new SqlDataAdapter();
                adap.SelectCommand = cmd;
                DataSet dataset = new DataSet();
                adap.Fill(dataset, "Table");


                cmd.Parameters.Clear();
                cmd.Dispose();
                cmd = null;
                // The result set is stored under the name Table and fetched back by that same
                // name.
                return dataset.Tables["Table"];
            }
        }

        public static DataTable GetDataSet(string sql, params SqlParameter[] param)
        {
            return GetDataSet(sql, CommandType.Text, param);
        }
        #endregion

        #region 获取数据读取游标
        public static SqlDataReader GetReader(
            string sql, 
            CommandType commandType, 
            params SqlParameter[] param)
        {
            SqlConnection conn = new SqlConnection(CONN_STRING);
            SqlCommand cmd = GetCommand(sql, commandType, param);
            cmd.Connection = conn;
            SqlDataReader reader = null;

            try
            {
                conn.Open();
                // CloseConnection ties the connection's lifetime to the reader, so the caller owns
                // the reader and must close or dispose it to free the connection.
                reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (SqlException ex)
            {
                // The connection is closed before rethrowing, because no reader exists yet that
                // could close it.
                conn.Close();
                throw ex;
            }

            return reader;
        }

        public static SqlDataReader GetReader(string sql, params SqlParameter[] param)
        {
            return GetReader(sql, CommandType.Text, param);
        }
        #endregion

        #region 获取Command对象
        private static SqlCommand GetCommand(
            string sql, 
            CommandType commandType, 
            params SqlParameter[] param)
        {
            SqlCommand command = new SqlCommand();
            command.CommandText = sql;
            command.CommandType = commandType;
            if (param != null && param.Length > 0)
                command.Parameters.AddRange(param);

            return command;
        }
        #endregion

        #region GetData
        /// <summary>
        /// The connection opened here is closed whether Fill succeeds or throws.
        /// </summary>
        public static   DataSet GetData(string sqlStr, 
            string tableName)
        {
            DataSet ds;
            SqlConnection conn;
            conn = new SqlConnection(CONN_STRING);
            // Open happens before the try, so if it throws there is nothing to close. Once the
            // connection is open, the finally always closes it.
            conn.Open();
            try
            {
                SqlDataAdapter myCommand = new SqlDataAdapter(sqlStr,conn);
                ds = new DataSet();
                // The result goes into a fresh DataSet under a table named by tableName.
                myCommand.Fill(ds,tableName);
                myCommand.Dispose();
            }
            finally
            {
                conn.Close();
            }
            return ds;

        }
        #endregion


        #region DB Excute
        public static int UpdateData(string  sqlStr)
        {
            int i=0; //返回应用行数
            SqlConnection conn;
            conn = new SqlConnection(CONN_STRING);
            conn.Open(); 
            SqlCommand Cmd;
            Cmd = conn.CreateCommand();
            Cmd.CommandText = sqlStr;
            try
            {
               // Returns the affected-row count. The command and connection are released in
               // finally whether or not it throws.
               i =  Cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Cmd.Dispose();
                conn.Close();
            }
            return i;
        }
        #endregion

        public static int spUpdateData(string  sqlStr,string Para1, string Para2, string Para3) 
        {
            int i=0; //返回应用行数
            SqlConnection conn;
            conn = new SqlConnection(CONN_STRING);
            conn.Open(); 
            SqlCommand Cmd;
            Cmd = conn.CreateCommand();
            Cmd.CommandText = sqlStr;
            // The stored procedure named by sqlStr must declare an int output @uprows plus the
            // inputs @inType, @inOldItemNo and @inNewItemNo.
            SqlParameter param = Cmd.Parameters.Add("@uprows", SqlDbType.Int);
            param.Direction = ParameterDirection.Output;

            // AddWithValue infers the SQL type from the string. A null argument leaves a null
            // Value, which SqlClient treats as a parameter that was not supplied.
            Cmd.Parameters.AddWithValue("@inType", Para1);
            Cmd.Parameters.AddWithValue("@inOldItemNo", Para2);
            Cmd.Parameters.AddWithValue("@inNewItemNo", Para3);
            Cmd.CommandType = System.Data.CommandType.StoredProcedure;
            try
            {
                Cmd.ExecuteNonQuery();
                // If the procedure leaves @uprows unset, its Value is DBNull and Convert.ToInt32
                // throws InvalidCastException.
                i = Convert.ToInt32(Cmd.Parameters["@uprows"].Value);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Cmd.Dispose();
                conn.Close();
            }
            return i;
        }
    }
}
