/// <summary>
/// Witch potion offer whose item is a damage-to-mana potion, set after base construction.
/// </summary>
public class Witch_DamageToMana : Witch_Potion
{

		public Witch_DamageToMana() : base()
		{
				item = new DamageToManaPotionItem();
		}
}
