/// <summary>
/// Witch hut potion slot that offers a ReflexPotionItem.
/// </summary>
public class Witch_Reflex : Witch_Potion
{
	public Witch_Reflex()
	{
		item = new ReflexPotionItem();
	}
}
