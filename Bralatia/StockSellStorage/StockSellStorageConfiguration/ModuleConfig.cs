/*
 * Reads and writes the module's settings as XML in a config file, searching the working-directory
 * folder first, then two levels up. GetSettings falls back to defaults when neither file exists,
 * and returns null on any error. SaveSettings shares the same search and writes only where a file
 * already exists, so a save reaches the file the next load reads.
 */
using System.IO;
using System.Xml.Serialization;

namespace Bralatia.StockSellStorage.StockSellStorageConfiguration
{
	/// <summary>
	/// 模块配置类
	/// </summary>
	public class ModuleConfig
	{
		/// <summary>
		/// 获取设置
		/// </summary>
		/// <returns>模块设置</returns>
		public static ModuleSettings GetSettings()
		{
			try
			{
				ModuleSettings ms;
				string path = "";
				// The relative paths resolve against the process's current directory, not the
				// assembly location.
				if (File.Exists("Config/StockSellStorage.Config"))
				{
					path = "Config/StockSellStorage.Config";
				}
				else if (File.Exists("../../Config/StockSellStorage.Config"))
				{
					path = "../../Config/StockSellStorage.Config";
				}
				else
				{
					path = "";
				}

				if (path != "")
				{
					XmlSerializer xs = new XmlSerializer(typeof(ModuleSettings));
					FileStream fs = new FileStream(path, FileMode.Open);
					ms = (ModuleSettings)xs.Deserialize(fs);
					fs.Close();
				}
				else
				{
					ms = new ModuleSettings();
				}
				return ms;
			}
			catch
			{
				// Any I/O or XML error yields null rather than defaults, so callers must check for
				// null.
				return null;
			}
		}

		/// <summary>
		/// 保存设置
		/// </summary>
		/// <param name="settings">模块设置</param>
		public static void SaveSettings(ModuleSettings settings)
		{
			try
			{
				string path = "";
				if (File.Exists("Config/StockSellStorage.Config"))
				{
					path = "Config/StockSellStorage.Config";
				}
				else if (File.Exists("../../Config/StockSellStorage.Config"))
				{
					path = "../../Config/StockSellStorage.Config";
				}
				else
				{
					path = "";
				}

				// If no file is found, nothing is written and no file is created.
				if (path != "")
				{
					XmlSerializer xs = new XmlSerializer(typeof(ModuleSettings));
					// Create truncates the existing file, so no leftover text from a longer
					// earlier document remains.
					FileStream fs = new FileStream(path, FileMode.Create);
					xs.Serialize(fs, settings);
					fs.Close();
				}
			}
			catch
			{
			}
		}
	}
}
