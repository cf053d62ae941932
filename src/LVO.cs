/// <summary>
/// One user level as the level lists show it: its code, its creator and its play count.
/// </summary>
public class LVO
{
	public string levelname;
	public string uname;
	public string played;
}
