/// <summary>
/// Quest definition that picks AccoladeQuestHandler as its handler type and sets a fixed name and
/// test description.
/// </summary>
public class AccoladeQuestBase : QuestBase
{
    public AccoladeQuestBase()
        : base()
    {
        this.questHandlerType = typeof(AccoladeQuestHandler);
        this.name = "An Accoldade Quest";
        this.description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
    }
}
