/// <summary>
/// A blacksmith slot entry wrapping a freshly created ConversionSealItem.
/// </summary>
public class Alchemist_ConversionSeal_old : BlackSmith_Item
{
	public Alchemist_ConversionSeal_old()
	{
		this.item = new ConversionSealItem();
	}
}
