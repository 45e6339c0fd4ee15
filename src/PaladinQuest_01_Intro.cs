/*
 * A hidden, active quest that depends on one other quest and queues EasyPaladinQuest when it
 * completes.
 */
using System.Runtime.CompilerServices;

public class PaladinQuest_01_Intro : MultiQuestBase
{
	public PaladinQuest_01_Intro()
	{
		requiredQuests.Add(typeof(FindGlowingGuardianQuest));
		active = true;
		hidden = true;
		AddCompletionEvent(typeof(QuestQueueEvent), new object[]
		{
			typeof(EasyPaladinQuest)
		});
	}
}
