/// <summary>
/// Event to set the ingredients list on the shrine, to be passed into combat
/// </summary>
public class SetPotionPrepEvent : GameEvent
{
	/// <summary>
	/// When toggleOn is true, the slot's ingredient is added to the shrine list. When false, it is
	/// taken off.
	/// </summary>
	public SetPotionPrepEvent( BuildingSlot _slot, bool _toggleOn )
	{
		slot = _slot;
		toggleOn = _toggleOn;

		// Dont need to store
		storeEvent = false;
	}

	public BuildingSlot slot;
	public bool toggleOn;
	
}
