// Replacement for Unity Ads: the game only imports UnityEngine.Advertisements(.Android), so the namespaces exist and hold nothing it uses.
namespace UnityEngine.Advertisements
{
	public static class AdvertisementsPlaceholder { }
}

namespace UnityEngine.Advertisements.Android
{
	public static class AndroidAdvertisementsPlaceholder { }
}
