/// <summary>
/// A hidden quest that completes after one Steel Hall clear and then queues SteelHallQuest02.
/// </summary>
public class SteelHallQuestBasic01 : VictoryQuestBase
{
    public SteelHallQuestBasic01()
    {
        dungeonGoal.Add(typeof(SteelHallDungeon), 1);

        active = true;
        hidden = true;
        anyOneDungeon = false;

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(SteelHallQuest02) });
    }
}
