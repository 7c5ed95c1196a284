/*
 * Reports fixed version strings for the plugin and its iOS and Android SDKs.
 */
namespace Torberel.Unity 
{
	public class TorberelSdkVersion
	{
		public static string PluginVersion
		{
			get { return "1.0.1"; }
		}
	
		public static string IosSdkVersion
		{
			get { return "2.0.1"; }
		}
	
		public static string AndroidSdkVersion
		{
			get { return "2.3.0.0"; }
		}
	}
}
