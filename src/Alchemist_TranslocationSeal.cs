/// <summary>
/// A slot entry for a TranslocationSealItem, offered by Alchemist_lvl1 upgrades and by
/// Alchemist_lvl2.
/// </summary>
public class Alchemist_TranslocationSeal : BlackSmith_Item
{
	public Alchemist_TranslocationSeal()
	{
		this.item = new TranslocationSealItem();
	}
}
