/// <summary>
/// Tells the wizard class handler that its glyph has already been added.
/// </summary>
public class NullWizardEvent : GameEvent
{
	public NullWizardEvent()
	{
	}
}
