/// <summary>
/// Carries a CodexCategoryEnum, defaulting to contents, and leaves storeEvent at its default.
/// </summary>
public class UIShowMenuEvent:GameEvent 
{
	public CodexCategoryEnum category;

	public UIShowMenuEvent () : base()
	{
		category = CodexCategoryEnum.contents;
	}
	
	public UIShowMenuEvent (CodexCategoryEnum _category) : base()
	{
		category = _category;
	}
}
