/// <summary>
/// A slot entry for a TransmutationSealItem, listed by all three Alchemist tiers.
/// </summary>
public class Alchemist_TransmutationSeal : BlackSmith_Item
{
	public Alchemist_TransmutationSeal()
	{
		this.item = new TransmutationSealItem();
	}
}
