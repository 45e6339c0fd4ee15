/// <summary>
/// A blacksmith slot entry whose item is a new CompressionSealItem; all three Alchemist tiers list
/// it.
/// </summary>
public class Alchemist_CompressionSeal : BlackSmith_Item
{
	public Alchemist_CompressionSeal()
	{
		this.item = new CompressionSealItem();
	}
}
