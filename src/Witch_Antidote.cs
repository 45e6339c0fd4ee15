/// <summary>
/// Witch potion offer whose item is an antidote potion, set after base construction.
/// </summary>
public class Witch_Antidote : Witch_Potion
{
    public Witch_Antidote() : base()
    {
		item = new AntidotePotionItem();
    }
}
