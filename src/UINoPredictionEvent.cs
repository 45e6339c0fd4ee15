/// <summary>
/// Data-free GameEvent that keeps its default storeEvent and adds a fixed ToString suffix.
/// </summary>
public class UINoPredictionEvent:GameEvent 
{
	public UINoPredictionEvent () 
	{
		
	}

	public override string ToString ()
	{
		return base.ToString() + " clear all prediction";
	}	
}
