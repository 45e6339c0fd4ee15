public class VictoryQuestBase : QuestBase
{
    /// <summary>
    /// Set anyOneDungeon when one met dungeon requirement should be enough.
    /// </summary>
    public bool anyOneDungeon = false; // if true, runs through fewer dungeons to become eligible

    /// <summary>
    /// Minimum distinct classes with qualifying wins; defaults to 1.
    /// </summary>
    public int minClassCount;


    public VictoryQuestBase()
        : base()
    {
        questHandlerType = typeof(VictoryQuestHandler);

        minClassCount = 1;
    }
}
