/// <summary>
/// A separate Goat subtype that passes its level to Goat and adds no state or behaviour.
/// </summary>
public class SacrificeGoat : Goat 
{
	public SacrificeGoat(int _level) : base(_level) 
	{
	}
}
