/// <summary>
/// Witch potion offer whose item is a mana fortitude potion, set after base construction.
/// </summary>
public class Witch_Fortitude : Witch_Potion
{

		public Witch_Fortitude() : base()
		{
				item = new ManaFortitudePotionItem();
		}
}
