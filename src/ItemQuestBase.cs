/// <summary>
/// Quest base that only sets a fixed name and a fixed test description text.
/// </summary>
public class ItemQuestBase : QuestBase
{
	public ItemQuestBase()
	{
		name = "An Item Quest";
		description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
	}
}
