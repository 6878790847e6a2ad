/*
 * Gives derived classes one OleDb connection per SuperData instance, plus helpers that fill
 * DataSets from SQL text or stored procedures, send DataSet changes back through generated or
 * supplied commands, and run stored procedures for a row count or return value. The connection
 * made from the constructor's string is the only state, and every helper shares it. The fill and
 * update helpers leave opening and closing to the data adapter, while the non-query RunProcedure
 * overloads open and close it themselves. Most failures become a message box with a null result,
 * or a Chinese result string for the caller to show. SuperBusiness holds nothing beyond its empty
 * constructor.
 */
#region 命名空间
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
#endregion

namespace Bralatia.StockSellStorage
{
    namespace StockSellStorageSuper
    {
        #region Super业务类定义
        /// <summary>
        /// Super业务类。
        /// </summary>
        public class SuperBusiness
        {
            #region 构造函数
            /// <summary>
            /// 业务类的构造函数。
            /// </summary>
            public SuperBusiness()
            { }
            #endregion
        }
        #endregion

        #region Super数据类定义
        /// <summary>
        /// Super数据类。
        /// </summary>
        public class SuperData
        {
            #region 成员变量
            /// <summary>
            /// The one connection that every helper below uses. It stays null after the
            /// parameterless constructor, so a derived class must assign it before calling any
            /// helper.
            /// </summary>
            protected OleDbConnection connection = null;
            #endregion

            #region 构造函数
            /// <summary>
            /// 数据类的构造函数。
            /// </summary>
            public SuperData()
            { }

            /// <summary>
            /// 使用连接字符串构造的数据类。
            /// </summary>
            /// <param name="iConnectionString">连接字符串。</param>
            public SuperData(string iConnectionString)
            {
                // Creating the connection does not open it. Each helper opens it when it runs,
                // either directly or through a data adapter.
                connection = new OleDbConnection(iConnectionString);
            }
            #endregion

            /// <summary>
            /// 把日期写成Jet的#日期#文字：月在前，不随客户端的区域设置而变。
            /// </summary>
            /// <param name="iDate">日期。</param>
            /// <returns>MM/dd/yyyy格式的日期文字。</returns>
            protected static string JetDate(DateTime iDate)
            {
                // The month comes first as two digits, then the two-digit day and the four-digit
                // year, with no time part and no # signs, which the caller adds. In a custom
                // format '/' stands for the culture's date separator, so the invariant culture
                // keeps it '/' whatever the client's settings are.
                return iDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            }

            #region 数据访问类
            /// <summary>
            /// 用查询字符串获取记录集。
            /// </summary>
            /// <param name="iQueryString">查询字符串。</param>
            /// <param name="iTableName">新表名称。</param>
            /// <returns>记录集对象。</returns>
            protected DataSet GetDataSet(string iQueryString, string iTableName)
            {
                // Each call gets a fresh DataSet. On failure it is replaced by null, so callers
                // must test the result before using it.
                DataSet tempDataSet = new DataSet();

                try
                {
                    // The adapter gets the shared connection. Fill opens it if it is closed and
                    // closes it again afterwards, so no explicit Open is needed here.
                    OleDbDataAdapter tempDataAdapter = new OleDbDataAdapter(iQueryString, connection);
                    tempDataAdapter.Fill(tempDataSet, iTableName);
                }
                catch (Exception exc)
                {
                    // Every failure here, from a bad query to an unreachable database, is shown to
                    // the user and not rethrown.
                    MessageBox.Show(exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tempDataSet = null;
                }

                return tempDataSet;
            }

            /// <summary>
            /// 用查询字符串更新记录集。
            /// </summary>
            /// <param name="iQueryString">查询字符串。</param>
            /// <param name="iTableName">新表名称。</param>
            /// <param name="iDataSet">记录集对象。</param>
            /// <returns>记录集对象。</returns>
            protected DataSet GetDataSet(string iQueryString, string iTableName, DataSet iDataSet)
            {
                // Fills the caller's DataSet, so tables already in it are kept, and rows go into
                // the table named iTableName or a new one. The result is that same object, or null
                // on failure.
                DataSet tempDataSet = iDataSet;

                try
                {
                    OleDbDataAdapter tempDataAdapter = new OleDbDataAdapter(iQueryString, connection);
                    tempDataAdapter.Fill(tempDataSet, iTableName);
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Only the returned reference becomes null. The caller's DataSet keeps
                    // whatever Fill had loaded before the exception.
                    tempDataSet = null;
                }

                return tempDataSet;
            }

            /// <summary>
            /// 更新数据集函数。
            /// </summary>
            /// <param name="iDataSet">DataSet对象。</param>
            /// <param name="iQueryString">查询字符串。</param>
            /// <param name="iTableName">连接并更新的表格名称。</param>
            /// <returns>Update方法执行之后返回的结果字符串。</returns>
            protected string UpdateDataSet(DataSet iDataSet, string iQueryString, string iTableName)
            {
                // Stays empty when the DataSet has no added, deleted or modified rows, so an empty
                // result means nothing was sent.
                string strMessage = "";

                try
                {
                    OleDbDataAdapter tempAdapter = new OleDbDataAdapter(iQueryString, connection);
                    // The builder is not used by name again, but creating it attaches it to the
                    // adapter, which lets Update generate INSERT, DELETE and UPDATE commands from
                    // iQueryString. The query must therefore select from a single table and return
                    // its key columns.
                    OleDbCommandBuilder tempCommandBuilder = new OleDbCommandBuilder(tempAdapter);
                    DataSet tempDataSet;
                    int tempInserts;
                    int tempDeletes;
                    int tempUpdates;

                    // GetChanges returns null when no row is in the given state, which skips that
                    // stage. Otherwise it returns a copy holding just those rows, so the Update
                    // below does not change the row states in iDataSet itself.
                    tempDataSet = iDataSet.GetChanges(DataRowState.Added);
                    if (tempDataSet != null)
                    {
                        tempInserts = 0;
                        try
                        {
                            // Inserts run first, then deletes, then modifications. A failure in
                            // any stage appends its reason and returns at once, so later stages
                            // are not tried. For example, if inserts succeed and deletes fail, the
                            // result holds the insert success text followed by the delete failure
                            // text, with no update text.
                            tempInserts = tempAdapter.Update(tempDataSet, iTableName);
                            strMessage += "插入成功，已插入" + tempInserts.ToString() + "行。";
                        }
                        catch (Exception iExc)
                        {
                            strMessage += "插入失败，已插入" + tempInserts.ToString() + "行，失败原因：" + iExc.Message + "。";
                            return strMessage;
                        }
                    }

                    tempDataSet = iDataSet.GetChanges(DataRowState.Deleted);
                    if (tempDataSet != null)
                    {
                        tempDeletes = 0;
                        try
                        {
                            tempDeletes = tempAdapter.Update(tempDataSet, iTableName);
                            strMessage += "删除成功，已删除" + tempDeletes.ToString() + "行。";
                        }
                        catch (Exception iExc)
                        {
                            strMessage += "删除失败，已删除" + tempDeletes.ToString() + "行，失败原因：" + iExc.Message + "。";
                            return strMessage;
                        }
                    }

                    tempDataSet = iDataSet.GetChanges(DataRowState.Modified);
                    if (tempDataSet != null)
                    {
                        tempUpdates = 0;
                        try
                        {
                            tempUpdates = tempAdapter.Update(tempDataSet, iTableName);
                            strMessage += "更新成功，已更新" + tempUpdates.ToString() + "行。";
                        }
                        catch (Exception iExc)
                        {
                            strMessage += "更新失败，已更新" + tempUpdates.ToString() + "行，失败原因：" + iExc.Message + "。";
                            return strMessage;
                        }
                    }
                }
                catch (Exception exc)
                {
                    // Reached when an exception escapes the stage blocks, such as a null iDataSet
                    // at the first GetChanges. The reason then follows whatever earlier stages
                    // wrote, which here is nothing.
                    return strMessage += "失败原因：" + exc.Message + "。";
                }

                return strMessage;
            }
             
            /// <summary>
            /// 更新数据集函数。
            /// </summary>
            /// <param name="iDataSet">DataSet对象。</param>
            /// <param name="iQueryString">查询字符串。</param>
            /// <param name="iTableName0">连接并更新的第一个表格名称。</param>
            /// <param name="iTableName1">连接并更新的第二个表格名称。</param>
            /// <returns>Update方法执行之后返回的结果字符串。</returns>
            protected string UpdateDataSet(DataSet iDataSet, string iQueryString, string iTableName0, string iTableName1)
            {
                string strMessage = "";

                try
                {
                    // This adapter's commands come from iQueryString and serve only iTableName0.
                    // Within every stage it runs before the second table's adapter.
                    OleDbDataAdapter tempAdapter = new OleDbDataAdapter(iQueryString, connection);
                    OleDbCommandBuilder tempCommandBuilder = new OleDbCommandBuilder(tempAdapter);
                    // The second table gets its commands from a query of its own name.
                    OleDbDataAdapter tempAdapter1 = new OleDbDataAdapter("SELECT * FROM " + iTableName1, connection);
                    OleDbCommandBuilder tempCommandBuilder1 = new OleDbCommandBuilder(tempAdapter1);
                    DataSet tempDataSet;
                    int tempInserts;
                    int tempDeletes;
                    int tempUpdates;

                    // Same three-stage order and early return as the single-table overload, with
                    // each stage sent to both tables.
                    tempDataSet = iDataSet.GetChanges(DataRowState.Added);
                    if (tempDataSet != null)
                    {
                        tempInserts = 0;
                        try
                        {
                            // Each table's changed rows go through that table's own adapter,
                            // and the two row counts are added together. For example, 3 rows for
                            // the first name and 2 for the second give 5.
                            tempInserts = tempAdapter.Update(tempDataSet, iTableName0);
                            tempInserts += tempAdapter1.Update(tempDataSet, iTableName1);
                            strMessage += "插入成功，已插入" + tempInserts.ToString() + "行。";
                        }
                        catch (Exception iExc)
                        {
                            // A failure reports the total counted before the failing call. If the
                            // first table inserts 3 rows and the second table's Update throws,
                            // tempInserts is still 3, so the text reports 3 rows inserted together
                            // with the failure reason.
                            strMessage += "插入失败，已插入" + tempInserts.ToString() + "行，失败原因：" + iExc.Message + "。";
                            return strMessage;
                        }
                    }

                    tempDataSet = iDataSet.GetChanges(DataRowState.Deleted);
                    if (tempDataSet != null)
                    {
                        tempDeletes = 0;
                        try
                        {
                            tempDeletes = tempAdapter.Update(tempDataSet, iTableName0);
                            tempDeletes += tempAdapter1.Update(tempDataSet, iTableName1);
                            strMessage += "删除成功，已删除" + tempDeletes.ToString() + "行。";
                        }
                        catch (Exception iExc)
                        {
                            strMessage += "删除失败，已删除" + tempDeletes.ToString() + "行，失败原因：" + iExc.Message + "。";
                            return strMessage;
                        }
                    }

                    tempDataSet = iDataSet.GetChanges(DataRowState.Modified);
                    if (tempDataSet != null)
                    {
                        tempUpdates = 0;
                        try
                        {
                            tempUpdates = tempAdapter.Update(tempDataSet, iTableName0);
                            tempUpdates += tempAdapter1.Update(tempDataSet, iTableName1);
                            strMessage += "更新成功，已更新" + tempUpdates.ToString() + "行。";
                        }
                        catch (Exception iExc)
                        {
                            strMessage += "更新失败，已更新" + tempUpdates.ToString() + "行，失败原因：" + iExc.Message + "。";
                            return strMessage;
                        }
                    }
                }
                catch (Exception exc)
                {
                    return strMessage += "失败原因：" + exc.Message + "。";
                }

                return strMessage;
            }
            #endregion

            #region 访问数据库用的方法
            /// <summary>
            /// 从一个存储过程名称和参数数组创建一个OleDbCommand。
            /// </summary>
            /// <param name="iStoredProcName">存储过程名称。</param>
            /// <param name="iParameters">参数数组。</param>
            /// <returns>生成的OleDbCommand对象。</returns>
            protected OleDbCommand GetOleDbCommand(string iStoredProcName, IDataParameter[] iParameters)
            {
                OleDbCommand command = null;
                OleDbParameter oleDbParameter;

                try
                {
                    // With CommandType.StoredProcedure, OleDb calls iStoredProcName by name and
                    // binds the parameters below by position, so the array order must match the
                    // procedure's parameter order.
                    command = new OleDbCommand(iStoredProcName, connection);
                    command.CommandType = CommandType.StoredProcedure;

                    foreach (object iParameter in iParameters)
                    {
                        // Each element must be an OleDbParameter. Any other IDataParameter makes
                        // this cast throw, and a null array fails in the foreach; both land in the
                        // catch below.
                        oleDbParameter = (OleDbParameter)iParameter;
                        // A parameter object can belong to only one command's collection at a
                        // time, so passing the same array to a second command while the first
                        // still holds it throws here.
                        command.Parameters.Add(oleDbParameter);
                    }
                }
                catch (Exception exc)
                {
                    // Errors are shown and null is returned in their place, so callers get null
                    // rather than an exception.
                    MessageBox.Show(exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    command = null;
                }
                return command;
            }
            /// <summary>
            /// 从一个存储过程名称和参数数组创建一个OleDbCommand并为返回值创建一个名字为ReturnValue的参数。
            /// </summary>
            /// <param name="iStoredProcName">存储过程名称。</param>
            /// <param name="iParameters">参数数组。</param>
            /// <returns>生成的OleDbCommand对象。</returns>
            protected OleDbCommand GetReturnOleDbCommand(string iStoredProcName, IDataParameter[] iParameters)
            {
                OleDbCommand command = null;
                try
                {
                    // If GetOleDbCommand returned null, the next line throws, and the catch below
                    // shows a second message box after the one GetOleDbCommand already showed.
                    command = GetOleDbCommand(iStoredProcName, iParameters);
                    // The return-value parameter is a 4-byte integer added after the caller's
                    // parameters. RunProcedure reads the procedure's return code back by the name
                    // ReturnValue.
                    command.Parameters.Add(new OleDbParameter("ReturnValue", OleDbType.Integer, 4,
                        ParameterDirection.ReturnValue, false, 0, 0, String.Empty, DataRowVersion.Default, null));
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    command = null;
                }
                return command;
            }
            /// <summary>
            /// 执行存储过程。
            /// </summary>
            /// <param name="iStoredProcName">存储过程名称。</param>
            /// <param name="iParameters">参数数组。</param>
            /// <param name="iRowsAffected">返回执行结果</param>
            /// <returns>存储过程的返回值。</returns>
            protected int RunProcedure(string iStoredProcName, IDataParameter[] iParameters, out int iRowsAffected)
            {
                // Open is called outside the try, so a failure to open, including calling it on a
                // connection that is already open, propagates without reaching the finally. Once
                // the connection is open, the finally closes it whether or not the call succeeds.
                connection.Open();
                int result;
                try
                {
                    OleDbCommand command = GetReturnOleDbCommand(iStoredProcName, iParameters);
                    // ExecuteNonQuery yields the affected row count. The ReturnValue parameter is
                    // filled by the execution, so it can only be read afterwards.
                    iRowsAffected = command.ExecuteNonQuery();
                    // The cast throws if the parameter does not hold an integer. That exception,
                    // like any other in this block, reaches the caller after the connection is
                    // closed.
                    result = (int)command.Parameters["ReturnValue"].Value;
                }
                finally
                {
                    connection.Close();
                }

                return result;
            }
            /// <summary>
            /// 用给出的存储过程名以及SQL参数得到一个字符串以告知操作是否成功。
            /// </summary>
            /// <param name="iStoredProcName">存储过程名称。</param>
            /// <param name="iParameters">参数数组。</param>
            /// <returns>操作结果字符串。</returns>
            protected string RunProcedure(string iStoredProcName, IDataParameter[] iParameters)
            {
                // Stays 0 until ExecuteNonQuery returns, so the failure text reports 0 rows.
                int tempRowsAffected = 0;
                string strMessage = "";

                try
                {
                    connection.Open();

                    // No return-value parameter is added, so only the row count reaches the
                    // caller. If GetOleDbCommand returned null, the next call throws and the catch
                    // reports it.
                    OleDbCommand command = GetOleDbCommand(iStoredProcName, iParameters);
                    tempRowsAffected = command.ExecuteNonQuery();
                    strMessage += "操作成功，影响的行数为" + tempRowsAffected + "行。";
                }
                catch (Exception exc)
                {
                    // Plain assignment, not +=, so the failure text replaces the message entirely.
                    strMessage = "操作失败，影响的行数为" + tempRowsAffected + "行，失败原因：" + exc.Message + "。";
                }
                finally
                {
                    // Runs after success and failure alike, so the connection is left closed for
                    // the next helper.
                    connection.Close();
                }
                return strMessage;
            }
            /// <summary>
            /// 用给出的存储过程名以及SQL参数得到一个记录集。
            /// </summary>
            /// <param name="iStoredProcName">存储过程名称。</param>
            /// <param name="iParameters">参数数组。</param>
            /// <param name="iTableName">新表名称。</param>
            /// <returns>记录集对象。</returns>
            protected DataSet RunProcedure(string iStoredProcName, IDataParameter[] iParameters,
                string iTableName)
            {
                DataSet tempDataSet = new DataSet();
                try
                {
                    OleDbDataAdapter oleDbDataAdapter = new OleDbDataAdapter();
                    // The command serves only as the adapter's SelectCommand, and Fill opens and
                    // closes the shared connection itself. If GetOleDbCommand returned null, Fill
                    // throws for the missing SelectCommand and the catch returns null.
                    oleDbDataAdapter.SelectCommand = GetOleDbCommand(iStoredProcName, iParameters);
                    oleDbDataAdapter.Fill(tempDataSet, iTableName);
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tempDataSet = null;
                }
                return tempDataSet;
            }
            /// <summary>
            /// 用给出的存储过程名以及SQL参数得到一个记录集。
            /// </summary>
            /// <param name="iStoredProcName">存储过程名称。</param>
            /// <param name="iParameters">参数数组。</param>
            /// <param name="iDataSet">原记录集对象。</param>
            /// <param name="iTableName">新表名称。</param>
            protected void RunProcedure(string iStoredProcName, IDataParameter[] iParameters, DataSet iDataSet,
                string iTableName)
            {
                try
                {
                    OleDbDataAdapter oleDbDataAdapter = new OleDbDataAdapter();
                    // Rows are added to the caller's DataSet under iTableName. Nothing is
                    // returned, so callers see a failure only through the message box.
                    oleDbDataAdapter.SelectCommand = GetOleDbCommand(iStoredProcName, iParameters);
                    oleDbDataAdapter.Fill(iDataSet, iTableName);
                }
                catch (Exception exc)
                {
                    MessageBox.Show(exc.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    iDataSet = null;
                }
            }
            /// <summary>
            /// 用给出的SQL数据更新给出的数据集。
            /// </summary>
            /// <param name="iDataSet">原数据集。</param>
            /// <param name="iInsertCommand">插入操作的SQL语句。</param>
            /// <param name="iDeleteCommand">删除操作的SQL语句。</param>
            /// <param name="iUpdateCommand">更新操作的SQL语句。</param>
            /// <param name="iTableName">要连接更新的表格名称。</param>
            /// <returns>Update方法执行之后返回的结果字符串。</returns>
            protected string UpdateDataSet(DataSet iDataSet, OleDbCommand iInsertCommand, OleDbCommand iDeleteCommand,
                OleDbCommand iUpdateCommand, string iTableName)
            {
                // Unlike the query-based overloads, this one uses no command builder and attaches
                // only the caller's three commands.
                string strMessage = "";

                try
                {
                    // The adapter has no connection of its own, so each supplied command must
                    // carry one. Update opens a closed connection and closes it again.
                    OleDbDataAdapter oleDbDataAdapter = new OleDbDataAdapter();
                    oleDbDataAdapter.InsertCommand = iInsertCommand;
                    oleDbDataAdapter.DeleteCommand = iDeleteCommand;
                    oleDbDataAdapter.UpdateCommand = iUpdateCommand;
                    DataSet tempDataSet;
                    int tempInserts;
                    int tempDeletes;
                    int tempUpdates;

                    // A stage runs only when its command is not null, so rows in a state whose
                    // command is null are left unsent. For example, with only an update command,
                    // added and deleted rows are ignored and the result holds at most the update
                    // text.
                    if (iInsertCommand != null)
                    {
                        // Each copy holds rows of a single state, so each Update call uses only
                        // the one command that matches.
                        tempDataSet = iDataSet.GetChanges(DataRowState.Added);
                        if (tempDataSet != null)
                        {
                            tempInserts = 0;
                            try
                            {
                                tempInserts = oleDbDataAdapter.Update(tempDataSet, iTableName);
                                strMessage += "插入成功，已插入" + tempInserts.ToString() + "行。";
                            }
                            catch (Exception iExc)
                            {
                                strMessage += "插入失败，已插入" + tempInserts.ToString() + "行，失败原因：" + iExc.Message + "。";
                                return strMessage;
                            }
                        }
                    }

                    if (iDeleteCommand != null)
                    {
                        tempDataSet = iDataSet.GetChanges(DataRowState.Deleted);
                        if (tempDataSet != null)
                        {
                            tempDeletes = 0;
                            try
                            {
                                tempDeletes = oleDbDataAdapter.Update(tempDataSet, iTableName);
                                strMessage += "删除成功，已删除" + tempDeletes.ToString() + "行。";
                            }
                            catch (Exception iExc)
                            {
                                strMessage += "删除失败，已删除" + tempDeletes.ToString() + "行，失败原因：" + iExc.Message + "。";
                                return strMessage;
                            }
                        }
                    }

                    if (iUpdateCommand != null)
                    {
                        tempDataSet = iDataSet.GetChanges(DataRowState.Modified);
                        if (tempDataSet != null)
                        {
                            tempUpdates = 0;
                            try
                            {
                                tempUpdates = oleDbDataAdapter.Update(tempDataSet, iTableName);
                                strMessage += "更新成功，已更新" + tempUpdates.ToString() + "行。";
                            }
                            catch (Exception iExc)
                            {
                                strMessage += "更新失败，已更新" + tempUpdates.ToString() + "行，失败原因：" + iExc.Message + "。";
                                return strMessage;
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    // As in the other overloads, this catches exceptions raised outside the stage
                    // blocks, such as a null iDataSet once a command is supplied.
                    return strMessage += "失败原因：" + exc.Message + "。";
                }

                return strMessage;
            }
            #endregion
        }
        #endregion
    }
}
