using System;
using System.Text;

namespace Bralatia.StockSellStorage.StockSellStorageData
{
	/// <summary>
	/// SQL 文本辅助方法。
	/// </summary>
	internal sealed class SqlText
	{
		/// <summary>
		/// The private constructor leaves the class usable only through its static helpers.
		/// </summary>
		private SqlText()
		{
		}

		/// <summary>
		/// 转义字符串中的单引号，用于 SQL 字符串常量。
		/// </summary>
		/// <param name="iValue">原始值</param>
		/// <returns>转义后的值</returns>
		public static string Quote( string iValue )
		{
			// Null is returned as null, and concatenating null in C# adds nothing to the SQL text.
			if( iValue == null )
				return null;
			// Each single quote is doubled so it stays inside the quoted constant: O'Neil becomes
			// O''Neil.
			return iValue.Replace( "'", "''" );
		}

		/// <summary>
		/// 只保留字母、数字和负号，用于不加引号的 SQL 常量。
		/// </summary>
		/// <param name="iValue">原始值</param>
		/// <returns>过滤后的值</returns>
		public static string Literal( string iValue )
		{
			if( iValue == null )
				return null;
			StringBuilder xBuilder = new StringBuilder();
			foreach( char xChar in iValue )
			{
				// Every other character, including spaces, dots and quotes, is dropped. For
				// example "1 ; x" becomes "1x" and "" stays "".
				if( Char.IsLetterOrDigit( xChar ) || xChar == '-' )
					xBuilder.Append( xChar );
			}
			return xBuilder.ToString();
		}
	}
}
