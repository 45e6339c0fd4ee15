/// <summary>
/// Zombie variant with its own localized name that drops Elven Boots.
/// </summary>
public class Pravesh : Zombie
{
	public Pravesh(int _level) : base(_level)
	{
		this.name = this.textManager.GetText("EnemyName_Pravesh");
		this.dropItem = new ElvenBootsItem();
	}
}
