/*
 * A hidden building quest met by any one Bazaar_lvl2. BazaarQuest3 queues it, and its completion
 * queues BankQuest2IntroMulti and AlchemistQuest. It defines no toast of its own.
 */
using UnityEngine;

public class BazaarQuest4 : BuildingQuestBase
{
    public BazaarQuest4() : base()
    {
        buildings.Add(typeof(Bazaar_lvl2));
        anyOneBuilding = true;
        hidden = true;
        active = true;

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(BankQuest2IntroMulti) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(AlchemistQuest) });

        name = "BAZAR4";
        description = "UPGRADE THE BAZAR TO LVL 2";
    }

}
