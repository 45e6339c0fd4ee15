/// <summary>
/// Witch potion offer whose item is a dodge potion, set after base construction.
/// </summary>
public class Witch_Dodge : Witch_Potion
{
		public Witch_Dodge() : base()
		{
				item = new DodgePotionItem();
		}
}
