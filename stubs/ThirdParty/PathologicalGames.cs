// Replacement for PathologicalGames' PoolManager: the game only imports the namespace, so it exists and holds nothing it uses.
namespace PathologicalGames
{
	public static class PoolManagerPlaceholder { }
}
