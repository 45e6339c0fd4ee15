/// <summary>
/// Witch potion offer of a health potion, with both the item value and the cost set to zero.
/// </summary>
public class Witch_Health : Witch_Potion
{
    public Witch_Health() : base()
		{
            item = new HealthPotionItem();
			item.Value = 0;
			Cost = 0;
		}
}
