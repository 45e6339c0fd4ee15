/// <summary>
/// Witch hut potion slot that offers a StrengthPotionItem.
/// </summary>
public class Witch_Strength : Witch_Potion
{
	public Witch_Strength()
	{
		item = new StrengthPotionItem();
	}
}
