public class BlackSmith_Badge : BlackSmith_Item
{
	public BlackSmith_Badge()
	{
		base.item = new BadgeOfPerseveranceItem();
	}
}
