/// <summary>
/// Potion slot for a mana potion whose value, and so cost, is 0.
/// </summary>
public class Witch_Mana : Witch_Potion
{
	public Witch_Mana()
	{
		item = new ManaPotionItem();
		item.Value = 0;
		Cost = 0;
	}
}
