/*
 * Checks the ad-key rules on a static settings class: which strings pass the Android and iOS
 * checks, when the pair passes, and the fixed SDK and plugin version strings.
 */
using Torberel.Unity;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class AdSettingsKeysTests
{
	// Android and iOS key checks, the pair check, an unset key, and the SDK version strings.
	[Fact]
	public void KeysAreCheckedPerPlatformAndAsAPair ()
	{
		TorberelSettings.AndroidApiKey = "0";
		TorberelSettings.IosApiKey = "0";
		Assert.False (TorberelSettings.IsValidAndroidApikey);
		Assert.False (TorberelSettings.IsValidIosApikey);
		Assert.False (TorberelSettings.IsValidAppId);

		TorberelSettings.AndroidApiKey = "abcdefghi";
		Assert.True (TorberelSettings.IsValidAndroidApikey);
		Assert.True (TorberelSettings.IsValidAppId);
		Assert.False (TorberelSettings.IsValidAllMobileApikey);
		TorberelSettings.IosApiKey = "abcdefghi";
		Assert.True (TorberelSettings.IsValidIosApikey);
		// Two identical keys fail the pair check; a different iOS key passes it.
		Assert.False (TorberelSettings.IsValidAllMobileApikey);
		TorberelSettings.IosApiKey = "a12345678";
		Assert.True (TorberelSettings.IsValidAllMobileApikey);

		TorberelSettings.AndroidApiKey = "bcdefghij";
		// Eight characters, one fewer than the keys above, fail each platform check.
		TorberelSettings.IosApiKey = "a1234567";
		Assert.False (TorberelSettings.IsValidAndroidApikey);
		Assert.False (TorberelSettings.IsValidIosApikey);
		Assert.Equal ("2.3.0.0", TorberelSdkVersion.AndroidSdkVersion);
		Assert.Equal ("2.0.1", TorberelSdkVersion.IosSdkVersion);
		Assert.Equal ("1.0.1", TorberelSdkVersion.PluginVersion);
	}
}
