/*
 * Holds one account record in process-wide static fields, so every form that reads or writes
 * ClientAccount sees the same values, and Clear puts them back to their starting values before
 * another record is loaded.
 */
using System;
namespace Bralatia.StockSellStorage.StockSellStorageClient
{
	/// <summary>
	/// ClientAccount 的摘要。
	/// </summary>
	public class ClientAccount
	{
		public ClientAccount()
		{
		}
		/// <summary>
		/// Resets each field to the same value as its initializer, except OperationTime, which
		/// takes the clock time at the moment of the call rather than the time the class was first
		/// used.
		/// </summary>
		public static void Clear()
		{
			AccountId="";
			CompanyId="";
			AccountTypeName="";
			AccountName="";
			AccountDebit=0;
			AccountCredit=0;
			AccountBeginDebit=0;
			AccountBeginCredit=0;
			AccountBeginYearDebit=0;
			AccountBeginYearCredit=0;
			AccountDeCr=false;
			AccountGrade="";
			AccountIsSystem=false;
			AccountId1="";
			AccountId2="";
			AccountId3="";
			AccountId4="";
			Remark="";
			Operator="";
			OperationTime=System.DateTime.Now;  
		}		 
		public static string AccountId="";
		public static string CompanyId="";
		public static string AccountTypeName="";
		public static string AccountName="";
		public static double AccountDebit=0;
		public static double AccountCredit=0;
		public static double AccountBeginDebit=0;
		public static double AccountBeginCredit=0;
		public static double AccountBeginYearDebit=0;
		public static double AccountBeginYearCredit=0;
		public static bool AccountDeCr=false;
		public static string AccountGrade="";
		public static bool AccountIsSystem=false;
		public static string AccountId1="";
		public static string AccountId2="";
		public static string AccountId3="";
		public static string AccountId4="";
		public static string Remark="";
		public static string Operator="";
		public static System.DateTime OperationTime=System.DateTime.Now;
	}
}
