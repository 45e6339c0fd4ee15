/// <summary>
/// Counts only boon-cost piety events with a negative change and adds their size: changes of -3 and
/// -5 give 8, which is copied to CurrentNum when it is above it.
/// </summary>
public class OneDungeonPietyTaskHandler : TaskHandlerBase
{
	private int piety;

	public OneDungeonPietyTaskHandler(TaskBase _parentTask)
		: base(_parentTask)
	{
		typeList.Add(typeof(PlayerPietyEvent));
		piety = 0;
	}

	public virtual void ProcessGameEvent(PlayerPietyEvent _event)
	{
		if (_event.isBoonCost && _event.pietyChange < 0)
		{
			piety -= _event.pietyChange;
			if (piety > parentTask.CurrentNum)
			{
				parentTask.CurrentNum = piety;
			}
		}
	}
}
