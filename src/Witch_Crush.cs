/// <summary>
/// Witch potion offer whose item is a crushing potion, set after base construction.
/// </summary>
public class Witch_Crush : Witch_Potion
{
		public Witch_Crush() : base()
		{
				item = new CrushingPotionItem();
		}
}
