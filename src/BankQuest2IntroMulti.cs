/* This quest prevents quest fall back where the player upgrades bazaar to lvl 5 and beats two dungeons in quick succession
 * causing the game to skip quest BankQuest2Intro and start on BankQuest2*/
public class BankQuest2IntroMulti : MultiQuestBase
{
    public BankQuest2IntroMulti()
    {
        active = true;
        hidden = true;
        
        // Both quests listed below are needed before BankQuest2Intro is queued.
        numberNeeded = 2;
        requiredQuests.Add(typeof(BazaarQuest4)); //oasis
        requiredQuests.Add(typeof(RockGardenQuest01)); //rock garden

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(BankQuest2Intro) });

        name = "BANKQUEST2INTROMULTI";
        description = "Oasis must be cleared before the shifting pasages quest opens"; //dummy description
    }
}
