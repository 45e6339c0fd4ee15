/// <summary>
/// Base for advisor tasks, holding a target count, a current count and a target type, with virtual
/// hooks for handlers, gold reward, display text and completion that do nothing here. RefreshOldNum
/// raises oldNum to currentNum and never lowers it, so OldNum keeps the highest count seen at
/// refresh.
/// </summary>
public class TaskBase
{
	protected TypeWrapper targetType;
	protected int targetNum;
	protected int currentNum;
	protected int oldNum;
	
	public TaskBase(int _targetNum, int _currentNum, TypeWrapper _targetType)
	{
		targetNum = _targetNum;
		targetType = _targetType;
		
		currentNum = _currentNum;
	}
	
	
	public TypeWrapper TargetType
	{
		set { targetType = value; }
		
		get { return targetType; }
	}
	
	
	public int TargetNum
	{
		set { targetNum = value; }
		
		get { return targetNum; }
	}
	
	
	public int OldNum
	{
		get { return oldNum; }
	}
	
	public int CurrentNum
	{
		set { currentNum = value; }
		
		get { return currentNum; }
	}
	
	
	
	public virtual void AddHandler()
	{
	}
	
	
	public virtual int CalcGoldReward()
	{
		return 0;
	}
	
	
	public void RefreshOldNum()
	{
		if (oldNum < currentNum)
		{
			oldNum = currentNum;
		}
	}
	
	
	public virtual string GetTaskString(bool _verbose)
	{
		return string.Empty;
	}
	
	
	public virtual void DoCompletion()
	{
	}
}
