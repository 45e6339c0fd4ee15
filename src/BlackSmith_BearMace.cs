public class BlackSmith_BearMace : BlackSmith_Item
{
	public BlackSmith_BearMace()
	{
		base.item = new BearMaceItem();
	}
}
