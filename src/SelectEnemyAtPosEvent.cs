/// <summary>
/// Game event to attempt to select an enemy in the targeter using grid coords
/// </summary>
public class SelectEnemyAtPosEvent : GameEvent
{
	/// <summary>
	/// Event constructor. Set the position relative to this instance so we can select it from the targeter
	/// </summary>
	/// <param name="_pos">Position.</param>
	public SelectEnemyAtPosEvent( GridPos _pos )
	{
		// The grid coordinates are kept so the targeter can find the enemy standing there.
		pos = _pos;

		// nothing important to store here
		storeEvent = false;
	}

	public GridPos pos;

}
