/// <summary>
/// No fields; asks the music handler to start the kingdom theme unless it is already playing.
/// </summary>
public class MusicKingdomCheckEvent:GameEvent
{

	public MusicKingdomCheckEvent () 
	{
		storeEvent = false;
	}
	
}
