/*
 * Builds licence codes for this machine. GetMachineCode0 joins hardware ids read through WMI
 * (first baseboard, processor and disk drive) and reduces them to 16 hex characters by four
 * alternating SHA1 and MD5 rounds. GetOrderCode0 derives the registration code from a machine code
 * by one SHA1 and one MD5 round. GetMachineCode0 also runs SetIsNT, which sets IsNT from whether
 * the NT version registry key can be read. When the WMI ids are missing it warns, launches a
 * bundled WMI installer and returns an empty string.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

using Bralatia.StockSellStorage.StockSellStorageSuper;
using Bralatia.StockSellStorage.StockSellStorageData;
using Bralatia.StockSellStorage.StockSellStorageConfiguration;
using Microsoft.Win32; 
using System.Management;
using System.Web.Security;

namespace Bralatia.StockSellStorage.StockSellStorageBusiness
{
	/// <summary>
	/// Registers µÄÕªÒªËµÃ÷¡£
	/// </summary>
	public class Registers:SuperBusiness
	{
		/// <summary>
		/// ²Ù×÷ÏµÍ³ÊÇ·ñÊôÓÚNTÀà
		/// </summary>
		private bool isNT=true;
                
		public Registers()
		{
		}

		/// <summary>
		/// ²Ù×÷ÏµÍ³ÊÇ·ñÊôÓÚNTÀà
		/// </summary>
		public bool IsNT
		{
			get
			{
				// Stays true until GetMachineCode0 has run SetIsNT, the only code that changes it.
				return isNT;
			}
		}

		private  void SetIsNT()
		{
			// Copy failures are swallowed and a missing file only brings up a message, so the NT
			// check below still runs.
			try 
			{ 
				string sDllName=System.Environment.SystemDirectory + "\\dbghelp.dll";
				if (!File.Exists(sDllName))
				{
					string sFile="";
					// The paths are relative to the current working directory: Files/ is tried
					// first, then ../../Files/.
					if (File.Exists("Files/dbghelp.dll"))
					{     
						sFile="Files/dbghelp.dll";
						File.Copy(sFile,sDllName,true);
					}   
					else if (File.Exists("../../Files/dbghelp.dll"))
					{    
						sFile="../../Files/dbghelp.dll";
						File.Copy(sFile,sDllName,true);
					}
					else  MessageBox.Show("数据文件找不到！","提示",MessageBoxButtons.OK,MessageBoxIcon.Warning );
				}
			}
			catch 
			{ 
			}

			try 
			{ 
				// GetVersion throws when the NT CurrentVersion key or its ProductName value is
				// absent, because OpenSubKey then returns null. That exception is what marks the
				// system as not NT.
				GetVersion();
				isNT=true;
			}
			catch 
			{ 
				isNT=false;
			}
		}

		private string GetVersion()
		{	
        
			string sVersion="";

			RegistryKey sKey=Registry.LocalMachine; 
			sKey=sKey.OpenSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion"); 
			sVersion=sKey.GetValue("ProductName").ToString();
        
			return sVersion;
		}

		/// <summary>
		/// »ñµÃ¼ÆËã»úµÄÉú³ÉÂë
		/// </summary>
		public string GetMachineCode0()
		{
			// The raw code is read before SetIsNT runs, and any error from SetIsNT is ignored.
			string sMachineCode=GetWMIMachineCode0();
			try 
			{
				SetIsNT();
			} 
			catch
			{ }

			// Each WMI getter returns an empty string when its query throws, so all three failing
			// leaves this code empty.
			if (sMachineCode=="") 
			{
				MessageBox.Show("系统需要安装 WMI（Windows管理架构：Windows Management Instructmentation）；请点击“确定”后，关闭蓝湾进销存登录界面再继续安装！","蓝湾友情提醒",MessageBoxButtons.OK,MessageBoxIcon.Warning );
				try 
				{ 
					// If GetVersion succeeds, the NT installer is started. If GetVersion throws,
					// or the first launch throws, the 9x installer is started instead.
					GetVersion();
					RunWMI("wmisnmp.exe");
				}
				catch
				{ 
					RunWMI("wmi9x.exe");
				}
				return "";
			}

			// Runs the disk query a second time; an empty disk id alone blocks the code even when
			// the other ids were found.
			if (GetWMIHardDiskID()=="") 
			{
				MessageBox.Show("您的电脑由于某种原因，无法生成注册码；请与蓝湾软件有限公司联系！","蓝湾友情提醒",MessageBoxButtons.OK,MessageBoxIcon.Warning );
				return "";
			}

			// Each round hashes the previous text and keeps the first 16 characters of the
			// uppercase hex digest, so the result is 16 hex characters whatever the input length.
			sMachineCode=FormsAuthentication.HashPasswordForStoringInConfigFile(sMachineCode,"SHA1").Substring(0,16);
			sMachineCode=FormsAuthentication.HashPasswordForStoringInConfigFile(sMachineCode,"MD5").Substring(0,16);   
			sMachineCode=FormsAuthentication.HashPasswordForStoringInConfigFile(sMachineCode,"SHA1").Substring(0,16);   
			sMachineCode=FormsAuthentication.HashPasswordForStoringInConfigFile(sMachineCode,"MD5").Substring(0,16);   
                			
			return sMachineCode;
         
		}

		private string GetWMIMachineCode0()
		{
			return GetWMIBaseBordID()+GetWMICpuID()+GetWMIHardDiskID();
        
		}

		public void RunWMI(string iFileName)
		{
			string sFile="";
			if (File.Exists("Files/"+iFileName)) sFile="Files/"+iFileName;
			else if (File.Exists("../../Files/"+iFileName)) sFile="../../Files/"+iFileName;
			// Process.Start hands the file to the shell, and nothing waits for the installer to
			// finish.
			if (sFile!="") Process.Start(sFile);
			else MessageBox.Show("系统找不到 WMI（Windows管理架构：Windows Management Instructmentation）安装程序！","蓝湾友情提醒",MessageBoxButtons.OK,MessageBoxIcon.Warning );

		}
        
		/// <summary>
		/// The break means only the first instance is read; with no instances the result is null,
		/// and any WMI or null-property error returns an empty string. The CPU and disk getters
		/// follow the same pattern.
		/// </summary>
		private string GetWMIBaseBordID()
		{
			try
			{
               
				ManagementClass cimobject = new ManagementClass("Win32_BaseBoard");
				ManagementObjectCollection moc = cimobject.GetInstances();
				string sBaseBoardID=null;
				foreach(ManagementObject mo in moc)
				{
					sBaseBoardID = mo.Properties["Product"].Value.ToString();
					break;
				}
				return sBaseBoardID;
			}
			catch
			{ 
				return "";
			}
                       
		}

		private string GetWMICpuID()
		{
			try
			{
				ManagementClass cimobject = new ManagementClass("Win32_Processor");
				ManagementObjectCollection moc = cimobject.GetInstances();

				string sCpuID=null;

				foreach (ManagementObject mo in moc)
				{
					sCpuID = mo.Properties["ProcessorID"].Value.ToString();
					break;
				}
				return sCpuID;
			}
			catch
			{ 
				return "";
			}
                        
		}

		private string GetWMIHardDiskID()
		{
			try
			{
				ManagementClass cimobject = new ManagementClass("Win32_DiskDrive");
				ManagementObjectCollection moc = cimobject.GetInstances();

				string sHardDiskID=null;
				foreach(ManagementObject mo in moc)
				{
					sHardDiskID = mo.Properties["PNPDeviceID"].Value.ToString();
					break;
				}
				return sHardDiskID;
			}
			catch
			{ 
				return "";
			}
		}
        
		private  string GetNTMachineCode0()
		{
			// Concatenates five registry values for CPU 0 and the system BIOS; a missing key or
			// value throws out of this method, since none of the readers catch.
			string sMachineCode=GetNTCPUProcessorNameString()+GetNTCPUIdentifier()+GetNTCPUVendorIdentifier()+
				GetNTBIOSSystemBiosDate()+GetNTBIOSIdentifier();

			// Uses two rounds (SHA1, then MD5) rather than the four in GetMachineCode0, so the two
			// paths give different codes for the same text.
			sMachineCode=FormsAuthentication.HashPasswordForStoringInConfigFile(sMachineCode,"SHA1").Substring(0,16);
			sMachineCode=FormsAuthentication.HashPasswordForStoringInConfigFile(sMachineCode,"MD5").Substring(0,16);   
                
			return sMachineCode;
		}

		private string GetNTCPUProcessorNameString()
		{	
        
			string sInfo="";

			RegistryKey sKey=Registry.LocalMachine; 
			sKey=sKey.OpenSubKey("HARDWARE\\DESCRIPTION\\System\\CentralProcessor\\0"); 
			sInfo=sKey.GetValue("ProcessorNameString").ToString();
        
			return sInfo;

		}

		private string GetNTCPUIdentifier()
		{	
        
			string sInfo="";

			RegistryKey sKey=Registry.LocalMachine; 
			sKey=sKey.OpenSubKey("HARDWARE\\DESCRIPTION\\System\\CentralProcessor\\0"); 
			sInfo=sKey.GetValue("Identifier").ToString();
        
			return sInfo;
		}

		private string GetNTCPUVendorIdentifier()
		{	
        
			string sInfo="";

			RegistryKey sKey=Registry.LocalMachine; 
			sKey=sKey.OpenSubKey("HARDWARE\\DESCRIPTION\\System\\CentralProcessor\\0"); 
			sInfo=sKey.GetValue("VendorIdentifier").ToString();
        
			return sInfo;
		}

		private string GetNTBIOSIdentifier()
		{	
        
			string sInfo="";

			RegistryKey sKey=Registry.LocalMachine; 
			sKey=sKey.OpenSubKey("HARDWARE\\DESCRIPTION\\System"); 
			sInfo=sKey.GetValue("Identifier").ToString();
        
			return sInfo;
		}


		private string GetNTBIOSSystemBiosDate()
		{	
        
			string sInfo="";

			RegistryKey sKey=Registry.LocalMachine; 
			sKey=sKey.OpenSubKey("HARDWARE\\DESCRIPTION\\System"); 
			sInfo=sKey.GetValue("SystemBiosDate").ToString();
        
			return sInfo;
		}

		private string Get9xMachineCode0()
		{
			// Follows the same two-round scheme as the NT path, fed from four values of a single
			// key under Enum\Root.
			string sMachineCode=Get9xBIOSBIOSVersion()+Get9xBIOSClassGUID()+Get9xBIOSHardwareID()+
				Get9xBIOSBIOSDate();

			sMachineCode=FormsAuthentication.HashPasswordForStoringInConfigFile(sMachineCode,"SHA1").Substring(0,16);
			sMachineCode=FormsAuthentication.HashPasswordForStoringInConfigFile(sMachineCode,"MD5").Substring(0,16);   
                
			return sMachineCode;
		}

		private string Get9xBIOSBIOSVersion()
		{	
        
			string sInfo="";

			RegistryKey sKey=Registry.LocalMachine; 
			sKey=sKey.OpenSubKey("Enum\\Root\\*PNP0C01\\0000"); 
			sInfo=sKey.GetValue("BIOSVersion").ToString();
        
			return sInfo;
		}

		private string Get9xBIOSClassGUID()
		{	
        
			string sInfo="";

			RegistryKey sKey=Registry.LocalMachine; 
			sKey=sKey.OpenSubKey("Enum\\Root\\*PNP0C01\\0000"); 
			sInfo=sKey.GetValue("ClassGUID").ToString();
        
			return sInfo;
		}

		private string Get9xBIOSHardwareID()
		{	
        
			string sInfo="";

			RegistryKey sKey=Registry.LocalMachine; 
			sKey=sKey.OpenSubKey("Enum\\Root\\*PNP0C01\\0000"); 
			sInfo=sKey.GetValue("HardwareID").ToString();
        
			return sInfo;
		}

		private string Get9xBIOSBIOSDate()
		{	
        
			string sInfo="";

			RegistryKey sKey=Registry.LocalMachine; 
			sKey=sKey.OpenSubKey("Enum\\Root\\*PNP0C01\\0000"); 
			sInfo=sKey.GetValue("BIOSDate").ToString();
        
			return sInfo;
		}

		/// <summary>
		/// ÓÉ»úÆ÷Âë»ñµÃ×¢²áÂë
		/// </summary>
		public  string GetOrderCode0(string iMachineCode)
		{
			string sOrderCode="";

			// The order code depends only on the machine code: SHA1 of it, first 16 hex characters
			// kept, then MD5 of those, 16 kept again.
			sOrderCode=FormsAuthentication.HashPasswordForStoringInConfigFile(iMachineCode,"SHA1").Substring(0,16);
			sOrderCode=FormsAuthentication.HashPasswordForStoringInConfigFile(sOrderCode,"MD5").Substring(0,16);                
         
			return sOrderCode;
		}
	}
}
