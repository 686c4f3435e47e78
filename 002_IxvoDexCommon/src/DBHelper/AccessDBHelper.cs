/*
 * Stores and reads user account rows in the Access database file info.mdb in the application's
 * base directory, through the Jet OLE DB provider. Each public method opens its own connection
 * from strConn, runs one command and closes the connection in its finally block, so calls share no
 * state besides that string and can be made in any order. Failures are handled differently per
 * method: AccountCount reports -1, UpdateUser reports false, and the rest let the exception reach
 * the caller. Passwords are turned into a salted PBKDF2 string by HashPassword before they are
 * inserted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Data;
using System.Security.Cryptography;
using IxvoDex.Model;
using IxvoDex.Common.DBHelper;
namespace IxvoDex.Common.DBHelper
{
    /// <summary>
    /// strConn is a public field built once per instance from the base directory, so a caller can
    /// point an instance at another file by changing it before any call.
    /// </summary>
    public class AccessDBHelper
    {
        /// <summary>
        /// 数据库连接 
        /// </summary>
        public string strConn = " Provider = Microsoft.Jet.OLEDB.4.0 ; Data Source =" + AppDomain.CurrentDomain.BaseDirectory + "info.mdb";
        /// <summary>
        /// 判断账户是否已经存在
        /// </summary>
        /// <param name="account"></param>
        /// <returns></returns>
        public int AccountCount(string id,string account)
        {
            int count = -1;
            string sqlstr = "";
            // With no id, every row with that account is counted, for a new account; with an id,
            // that row is left out, for an edit. Example: if only row 5 holds account "a",
            // AccountCount("", "a") gives 1 and AccountCount("5", "a") gives 0.
            if (string.IsNullOrEmpty(id))
            {
                sqlstr = "select count(1) from sys_user where Account=?";
            }
            else
            {
                sqlstr = "select count(1) from sys_user where Account=? and ID <>?";
            }
            OleDbConnection conn = new OleDbConnection(strConn);
            try
            {
                conn.Open();
                OleDbCommand cmd = new OleDbCommand(sqlstr, conn);
                // OLE DB binds parameters by position, not by name, so they must be added in the
                // same order as the ? marks in the SQL text.
                cmd.Parameters.AddWithValue("@Account", account ?? "");
                if (!string.IsNullOrEmpty(id))
                {
                    // A non-numeric id makes int.Parse throw inside the try, so the method returns
                    // -1 rather than failing.
                    cmd.Parameters.AddWithValue("@ID", int.Parse(id));
                }
                object result = cmd.ExecuteScalar();
                if (result != null && result != DBNull.Value)
                {
                    // The scalar count is turned into text and parsed back, so any numeric type
                    // the provider returns is accepted.
                    count = int.Parse(result.ToString());
                }
            }
            catch
            {
                count = -1;
            }
            finally
            {
                // If Open itself failed, the state is not Open, and Close is skipped.
                if (conn.State == System.Data.ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return count;
        }
        /// <summary>
        /// 添加账户
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool AddUser(Model.sys_user model)
        {
            // A failure is thrown on to the caller, so it can tell why the insert failed.
            OleDbConnection conn = new OleDbConnection(strConn);
            try
            {
                conn.Open();
                string sqlstr = @"insert into sys_user
([UserName],[Account],[Password],[QQ],[Phone],[Address],[NO],[Remark]) values(?,?,?,?,?,?,?,?)";
                OleDbCommand cmd = new OleDbCommand(sqlstr, conn);
                // The eight values follow the column order of the insert, because the provider
                // matches them to the ? marks by position.
                cmd.Parameters.AddWithValue("@UserName", model.UserName ?? "");
                cmd.Parameters.AddWithValue("@Account", model.Account ?? "");
                // Only a salted hash of the password is stored, never the password itself.
                cmd.Parameters.AddWithValue("@Password", HashPassword(model.Password ?? ""));
                cmd.Parameters.AddWithValue("@QQ", model.QQ ?? "");
                cmd.Parameters.AddWithValue("@Phone", model.Phone ?? "");
                cmd.Parameters.AddWithValue("@Address", model.Address ?? "");
                cmd.Parameters.AddWithValue("@NO", model.NO ?? "");
                cmd.Parameters.AddWithValue("@Remark", model.Remark ?? "");
                cmd.ExecuteNonQuery();
                // The method returns true or throws; it never returns false.
                return true;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (conn.State == System.Data.ConnectionState.Open)
                {
                    conn.Close();
                }
            }
        }
        /// <summary>
        /// 删除累记录
        /// </summary>
        /// <param name="id"></param>
        /// <param name="talbe">表名</param>
        public int DeleteRecord(string talbe, string id)
        {
            // There is no catch, so a bad id or database error propagates to the caller.
            int result = 0;
            OleDbConnection conn = new OleDbConnection(strConn);
            try
            {
                conn.Open();
                // The table name is joined into the SQL text as given, because OLE DB parameters
                // can stand only for values, so the named table must have an Id column.
                OleDbCommand cmd = new OleDbCommand("delete from " + talbe + " where Id=?", conn);
                cmd.Parameters.AddWithValue("@Id", int.Parse(id));
                // The result is the number of deleted rows, so 0 means no row had that Id.
                result = cmd.ExecuteNonQuery();
            }
            finally
            {
                if (conn.State == System.Data.ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return result;
        }
        /// <summary>
        /// ExecuteSQLstr:执行方法SQLstr
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public int ExecuteSQLstr(string str)
        {
            int result = 0;
            OleDbConnection conn = new OleDbConnection(strConn);
            try
            {
                conn.Open();
                string sqlstr = str;
                // The text is run as it is, with no parameters, and the number of affected rows is
                // returned; any error propagates, because there is no catch.
                result = new OleDbCommand(sqlstr, conn).ExecuteNonQuery();
            }
            finally
            {
                if (conn.State == System.Data.ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return result;
        }
        /// <summary>
        /// 通过Id查询Model对象
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public sys_user GetOneById(string id)
        {
            // When no row matches, an empty sys_user is returned rather than null; an error,
            // including a missing or non-numeric id, is thrown on to the caller.
            sys_user info = new sys_user();
            OleDbConnection conn = new OleDbConnection(strConn);
            try
            {
                conn.Open();
                string sqlstr = "select * from sys_user  where [Id]=?";
                OleDbCommand cmd = new OleDbCommand(sqlstr, conn);
                cmd.Parameters.AddWithValue("@Id", int.Parse(id));
                OleDbDataReader reader = cmd.ExecuteReader();
                if (reader.HasRows)
                {
                    // At most one row is read, so if several rows shared the Id, only the first
                    // would be used.
                    if (reader.Read()!=false)
                    {
                        // Each column is copied as text; a database null turns into an empty
                        // string through DBNull's ToString. Password holds the stored salt:hash
                        // text, not the password.
                        info.Id = reader["Id"].ToString();
                        info.UserName = reader["UserName"].ToString();
                        info.Account = reader["Account"].ToString();
                        info.Password = reader["Password"].ToString();
                        info.QQ = reader["QQ"].ToString();
                        info.Phone = reader["Phone"].ToString();
                        info.Address = reader["Address"].ToString();
                        info.NO = reader["NO"].ToString();
                        info.Remark = reader["Remark"].ToString();
                    }

                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (conn.State == System.Data.ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return info;
        }
        /// <summary>
        /// 获取数据列表
        /// </summary>
        /// <returns></returns>
        public List<sys_user> GetUserList()
        {
            // An error is thrown on to the caller, never a partial list; an empty table gives an
            // empty list.
            List<sys_user> list = new List<sys_user>();
            OleDbConnection conn = new OleDbConnection(strConn);
            try
            {
                conn.Open();
                // Rows come back ordered by Account in descending order, and each row becomes a
                // new sys_user.
                string sqlstr = "select * from sys_user order by Account desc";
                OleDbDataReader reader = new OleDbCommand(sqlstr, conn).ExecuteReader();
                while (reader.Read())
                {
                    sys_user info = new sys_user();
                    info.Id = reader["Id"].ToString();
                    info.UserName = reader["UserName"].ToString();
                    info.Account = reader["Account"].ToString();
                    info.Password = reader["Password"].ToString();
                    info.QQ = reader["QQ"].ToString();
                    info.Phone = reader["Phone"].ToString();
                    info.Address = reader["Address"].ToString();
                    info.NO = reader["NO"].ToString();
                    info.Remark = reader["Remark"].ToString();
                    list.Add(info);
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                if (conn.State == System.Data.ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            return list;
        }
        /// <summary>
        /// 修改账户信息
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public bool UpdateUser(Model.sys_user info)
        {
            OleDbConnection conn = new OleDbConnection(strConn);
            try
            {
                conn.Open();
                // Password is not in the SET list, so an update keeps the stored hash and leaves
                // info.Password unused.
                string sqlstr = @"update sys_user set [UserName]=?,[Account]=?,[QQ]=?,[Phone]=?,[Address]=?,[NO]=?,[Remark]=? where Id=?";
                OleDbCommand cmd = new OleDbCommand(sqlstr, conn);
                cmd.Parameters.AddWithValue("@UserName", info.UserName ?? "");
                cmd.Parameters.AddWithValue("@Account", info.Account ?? "");
                cmd.Parameters.AddWithValue("@QQ", info.QQ ?? "");
                cmd.Parameters.AddWithValue("@Phone", info.Phone ?? "");
                cmd.Parameters.AddWithValue("@Address", info.Address ?? "");
                cmd.Parameters.AddWithValue("@NO", info.NO ?? "");
                cmd.Parameters.AddWithValue("@Remark", info.Remark ?? "");
                // A null or non-numeric Id makes int.Parse throw, which the catch turns into
                // false; Id is bound last to match the final ? mark.
                cmd.Parameters.AddWithValue("@Id", int.Parse(info.Id));
                cmd.ExecuteNonQuery();
            }
            catch
            {
                return false;
            }
            finally
            {
                if (conn.State == System.Data.ConnectionState.Open)
                {
                    conn.Close();
                }
            }
            // The affected row count is not checked, so true is also returned when no row had that
            // Id.
            return true;
        }
        /// <summary>
        /// 密码加盐哈希(PBKDF2),存为 Base64 的 盐:哈希
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        private static string HashPassword(string password)
        {
            // The constructor makes a fresh random 16-byte salt and uses 10000 iterations, so the
            // same password gives a different string on each call. To check a password, split the
            // stored text at the colon and derive 32 bytes again from the decoded salt with 10000
            // iterations.
            using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password, 16, 10000))
            {
                // The 16-byte salt becomes 24 Base64 characters and the 32-byte hash becomes 44,
                // so the stored text is always 69 characters: salt, colon, hash.
                return Convert.ToBase64String(pbkdf2.Salt) + ":" + Convert.ToBase64String(pbkdf2.GetBytes(32));
            }
        }
    }
}
