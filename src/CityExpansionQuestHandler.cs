/// <summary>
/// Completes its parent victory quest once the quest manager's CompleteQuests holds at least three
/// entries that are StartDungeonQuest01, 02 or 03. The check runs on SetStateEvent, after the base
/// handling, and on UISplashScreenClosedEvent, which the constructor adds to typeList. Both paths
/// count the same way and queue a QuestCompleteEvent for the parent's type.
/// </summary>
public class CityExpansionQuestHandler : VictoryQuestHandler
{
    public CityExpansionQuestHandler(VictoryQuestBase _parentQuest) : base(_parentQuest)
    {
        typeList.Add(typeof(UISplashScreenClosedEvent));
    }

    public override void ProcessGameEvent(SetStateEvent _event)
    {
        base.ProcessGameEvent(_event);
        if (parentQuest.Complete == false)
        {
            int splashScreenCount = 0;
            foreach (System.Type type in KingdomManager.questManager.CompleteQuests)
            {
                // Each matching entry is counted, so one of each brings the count to 3, and a type
                // listed twice would also count twice.
                if (type == typeof(StartDungeonQuest01)
                    || type == typeof(StartDungeonQuest02)
                    || type == typeof(StartDungeonQuest03))
                {
                    splashScreenCount++;
                }
            }
            if (splashScreenCount >= 3)
            {
                // Complete is set before the event is queued, so a later event finds it true and
                // does not queue a second QuestCompleteEvent.
                parentQuest.Complete = true;
                EventManager.AddEvent(new QuestCompleteEvent(parentQuest.GetType()));
            }
        }
    }
    /// <summary>
    /// This uses the same count and completion as the SetStateEvent path, but without a base call
    /// first.
    /// </summary>
    public virtual void ProcessGameEvent(UISplashScreenClosedEvent _event)
    {
        if (parentQuest.Complete == false)
        {
            int splashScreenCount = 0;
            foreach (System.Type type in KingdomManager.questManager.CompleteQuests)
            {
                if (type == typeof(StartDungeonQuest01)
                    || type == typeof(StartDungeonQuest02)
                    || type == typeof(StartDungeonQuest03))
                {
                    splashScreenCount++;
                }
            }
            if (splashScreenCount >= 3)
            {
                parentQuest.Complete = true;
                EventManager.AddEvent(new QuestCompleteEvent(parentQuest.GetType()));
            }
        }
    }
}
