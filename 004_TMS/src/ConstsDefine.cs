namespace NordaTor.TMS.Common
{
	/// <summary>
	/// Holds only const members. Consts are copied into calling assemblies at compile time, so
	/// changing a value needs those assemblies rebuilt.
	/// </summary>
	public class ConstsDefine
	{
		/// <summary>
		/// DelayLineControl 控件的线条宽度缺省值
		/// </summary>
		public const float DELAYLINEWIDTH = 1; 

		/// <summary>
		/// 以默认尺寸创建控件的宽度和高度缺省值
		/// </summary>
		public const int INITDEFAULTSIZE = 2;
		
		/// <summary>
		/// 模板文件的版本号，只有模板文件版本（或者前3到4位）不一致，才需要对模板文件重新进行类定义
		/// 。
		/// 
		/// 系统出错处理可以取得该版本信息。
		/// </summary>
		public const string TEMPLATEFILEVERSION = "2009-03-09";

		/// <summary>
		/// Instances carry no state; every member is const and read through the type name.
		/// </summary>
		public ConstsDefine()
		{
		}

		/// <summary>
		/// 默认的TMSLib.dll 许可文件名
		/// </summary>
		public const string TMSLibLicenseFileName = "TMSLibLicense.lic";
		/// <summary>
		/// 默认的ET.dll 许可文件名
		/// </summary>
		public const string ETLicenseFileName = "ETLicense.lic";

		/// <summary>
		/// TMSLib.dll 许可密钥
		/// </summary>
		public const string TMSLibPublicKey = "TMSLIB_LICENSE_KEY_PLACEHOLDER";

		/// <summary>
		/// ET.dll 许可密钥
		/// </summary>
		public const string ETPublicKey = "ET_LICENSE_KEY_PLACEHOLDER";
	}
}
