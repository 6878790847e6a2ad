using System;
using System.Data;
using System.Data.OleDb;

namespace Bralatia.StockSellStorage.StockSellStorageData
{
	/// <summary>
	/// 系统操作日志数据。
	/// </summary>
	public class LogsData : Bralatia.StockSellStorage.StockSellStorageSuper .SuperData 
	{
		/// <summary>
		/// 构造方法。
		/// </summary>
		public LogsData()
			: base()
		{
		}

		/// <summary>
		/// 构造方法。
		/// </summary>
		/// <param name="iConnectionString">连接字符串</param>
		public LogsData( string iConnectionString ) : base( iConnectionString )
		{
		}

		/// <summary>
		/// 获取系统操作日志信息
		/// </summary>
		/// <returns>返回获取的系统操作日志信息 </returns>
		public DataSet GetLogs()
		{
			// This overload returns the logs of every company, oldest first.
			string xSql = "SELECT * FROM StockSellStorage_Logs WHERE '1'='1' ";
			xSql = xSql + " ORDER BY OperationTime ";
			String xTableName = "StockSellStorage_Logs";
			return GetDataSet( xSql, xTableName );
		}

		/// <summary>
		/// 获取系统操作日志信息
		/// </summary>
		/// <param name="iCompanyId">公司编号 </param>
		/// <returns>返回获取的系统操作日志信息 </returns>
		public DataSet GetLogs( string iCompanyId )
		{
			string xSql = "SELECT * FROM StockSellStorage_Logs WHERE CompanyId ='" + SqlText.Quote( iCompanyId ) + "'";
			xSql = xSql + " ORDER BY OperationTime ";
			String xTableName = "StockSellStorage_Logs";
			return GetDataSet( xSql, xTableName );
		}


		/// <summary>
		/// 获取系统操作日志信息
		/// </summary>
		/// <param name="iStartDate1">起始日期1</param>
		/// <param name="iStartDate2">起始日期2</param>
		/// <param name="iIgnoreDate">忽略日期，true忽略日期，false不忽略</param>
		/// <param name="iCompanyId">公司编号 </param>
		/// <returns>返回获取的系统操作日志信息 </returns>
		public DataSet GetLogs( DateTime iStartDate1,  DateTime iStartDate2, Boolean iIgnoreDate, string iCompanyId )
		{
			// Logs are always limited to one company, and the date range is optional.
			string xSql = "SELECT * FROM StockSellStorage_Logs WHERE CompanyId ='" + SqlText.Quote( iCompanyId ) + "'";
			
			// When iIgnoreDate is true, both dates are ignored.
			if( !iIgnoreDate )
			{
				// Dates are written month-first with the invariant culture, the order Access reads
				// inside its # delimiters.
				xSql = xSql + " AND (OperationTime Between #" + JetDate(iStartDate1);
				// Both bounds carry no time, so Between ends at midnight of the second date. An
				// entry later that day falls outside.
				xSql = xSql + "# And #" + JetDate(iStartDate2) + "#)";
			}	

			xSql = xSql + " ORDER BY OperationTime ";
			String xTableName = "StockSellStorage_Logs";
			return GetDataSet( xSql, xTableName );
		}

		/// <summary>
		///  清空系统运行日志。
		/// </summary>
		/// <param name="iCompanyId">公司编号 </param>
		public string DeleteLogs( string iCompanyId )
		{
			// Passes only the company id, so one call removes that company's logs through the
			// procedure.
			OleDbParameter[] xParams = 
				{
					new OleDbParameter( "CompanyId", OleDbType.VarChar, 4 )
				};
			xParams[ 0 ].Value = iCompanyId;
			return RunProcedure( "sp_Logs_DeleteLogs", xParams );
		}
		
		/// <summary>
		/// 插入一条系统运行日志。 
		/// </summary>
		/// <param name="iLogId">日志编号</param>
		/// <param name="iCompanyId">公司编号 </param>
		/// <param name="iRemark">备注</param>
		/// <param name="iOperator">操作员</param>
		/// <param name="iOperationTime">操作时间</param>
		public string InsertLog( string iLogId, string iCompanyId, string iRemark, string iOperator, DateTime iOperationTime )
		{
			// Parameter order must match sp_Logs_InsertAnLog. The id is up to 20 characters and
			// the remark up to 250.
			OleDbParameter[] xParams =
				{   
					new OleDbParameter( "LogId", OleDbType.VarChar, 20 ),
					new OleDbParameter( "CompanyId", OleDbType.VarChar, 4 ),
					new OleDbParameter( "Remark", OleDbType.VarChar, 250 ), 
					new OleDbParameter( "Operator", OleDbType.VarChar, 16 ), 
					new OleDbParameter( "OperationTime", OleDbType.Date )
				};
			xParams[ 0 ].Value = iLogId;
			xParams[ 1 ].Value = iCompanyId;
			xParams[ 2 ].Value = iRemark;
			xParams[ 3 ].Value = iOperator;
			xParams[ 4 ].Value = iOperationTime;
			return RunProcedure( "sp_Logs_InsertAnLog", xParams );
		}
		
	}
}
