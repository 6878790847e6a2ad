/*
 * Carries the module's connection strings as an XML-serializable object for ModuleConfig.
 * XmlSerializer needs the public parameterless constructor and writes both public read/write
 * properties. Elements missing from the file leave the field initializers' defaults in place.
 */
using System.Xml.Serialization;

namespace Bralatia.StockSellStorage.StockSellStorageConfiguration
{
	/// <summary>
	/// 模块设置类
	/// </summary>
	public class ModuleSettings
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public ModuleSettings()
		{
		}

		// 手标数据库链接, 包含密码
		private string connectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=Data/StockSellStorage.mdb;JET OLEDB:Database Password=YOUR_DATABASE_PASSWORD";

		/// <summary>
		/// 手标数据库链接
		/// </summary>
		[XmlElement]
		public string ConnectionString1
		{
			get
			{
				return this.connectionString1;
			}
			set
			{
				this.connectionString1 = value;
			}
		}

		/// <summary>
		/// An empty default means a file without this element leaves the property blank, not null.
		/// </summary>
		private string connectionString1 = @"";

		/// <summary>
		/// 手标数据库链接
		/// </summary>
		public string ConnectionString
		{
			get
			{
				return this.connectionString;
			}
			set
			{
				this.connectionString = value;
			}
		}
	}
}
