// Replacement for the Facebook SDK: the game only imports Facebook.Unity, so the namespace exists and holds nothing it uses.
namespace Facebook.Unity
{
	public static class FacebookPlaceholder { }
}
