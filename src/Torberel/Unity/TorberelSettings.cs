/*
 * Keeps one shared settings asset with a selected index and a two-entry key list, where slot 0
 * holds the Android key and slot 1 the iOS key. Each static property goes through the lazy
 * Instance, which loads the asset from Resources or creates an empty in-memory one. Setters write
 * only when the value differs, then call the dirty hook.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Torberel.Unity 
{
	public class TorberelSettings : ScriptableObject {
	
		private const string TorberelSettingsAssetName = "TorberelSettings";
		private const string TorberelSettingsPath = "Torberel/Resources";
		private const string TorberelSettingsAssetExtension = ".asset";
	
		private const int androidAppIndex = 0;
		private const int iosAppIndex = 1;
	
		private static TorberelSettings instance;
		
		/// <summary>
		/// Later calls reuse the cached object, so the Resources lookup runs only until an instance
		/// exists.
		/// </summary>
		private static TorberelSettings Instance
		{
			get
			{
				if (instance == null)
				{
					// Load settings object from resources
					instance = Resources.Load(TorberelSettingsAssetName) as TorberelSettings;
				
					if(instance == null)
					{
						// If not found, create it
						instance = ScriptableObject.CreateInstance<TorberelSettings>();
					}
				}
				return instance;
			}
		}
	
		[SerializeField] private int selectedAppIndex;
		[SerializeField] private List<string> apiKeysPerPlatform = new List<string> { "0", "0" };

		public static int SelectedAppIndex {
			get
			{
				return Instance.selectedAppIndex;
			}
			set
			{
				if(Instance.selectedAppIndex != value)
				{
					Instance.selectedAppIndex = value;
					DirtyEditor();
				}
			}
		}
	
		public static List<string> ApiKeys
		{
			get
			{
				return Instance.apiKeysPerPlatform;
			}
			set
			{
				// This compares list references, not contents, so assigning an equal but separate
				// list still counts as a change.
				if(Instance.apiKeysPerPlatform != value)
				{
					Instance.apiKeysPerPlatform = value;
					DirtyEditor();
				}
			}
		}
	
		public static string ApiKey
		{
			get
			{
				// SelectedAppIndex picks the slot directly: 0 gives the Android key, 1 gives the
				// iOS key, and any other value throws.
				return ApiKeys[SelectedAppIndex];
			}
		}
	
		public static string AndroidApiKey
		{
			get
			{
				return ApiKeys[androidAppIndex];
			}
			
			set
			{
				if(Instance.apiKeysPerPlatform[androidAppIndex] != value)
				{
					Instance.apiKeysPerPlatform[androidAppIndex] = value;
					DirtyEditor();
				}
			}
		}
	
		public static string IosApiKey
		{
			get
			{
				return ApiKeys[iosAppIndex];
			}
	
			set
			{
				if(Instance.apiKeysPerPlatform[iosAppIndex] != value)
				{
					Instance.apiKeysPerPlatform[iosAppIndex] = value;
					DirtyEditor();
				}
			}
		}
	
		public static bool IsValidAppId
		{
			get
			{
				// The default slot value "0" counts as unset, so a freshly created asset reports
				// false.
				return ApiKey != null && ApiKey.Length > 0 && !ApiKey.Equals("0");
			}
		}
	
		public static bool IsValidAndroidApikey
		{
			get
			{
				// For example, a key of nine characters starting with lowercase "a" passes, but
				// the same key with ten characters fails.
				return AndroidApiKey != null && AndroidApiKey.Length == 9 && AndroidApiKey.StartsWith("a");
			}
		}
	
		public static bool IsValidAllMobileApikey
		{
			get
			{
				// This also requires the two platform keys to differ.
				return IsValidAndroidApikey && IsValidIosApikey && AndroidApiKey != IosApiKey;
			}
		}
	
		public static bool IsValidIosApikey
		{
			get
			{
				return IosApiKey != null && IosApiKey.Length == 9 && IosApiKey.StartsWith("a");
			}
		}
	
		public static void SettingsChanged()
		{
			DirtyEditor();
		}
	
		private static void DirtyEditor()
		{
	
		}
	
		public static string ChannelUrl
		{
			get
			{
				return "/channel.html";
			}
		}
	}
}
