/*
 * Handles kingdom state changes in order to rotate the active advisor tasks. On each SetStateEvent
 * it tracks whether save data exists and reloads tasks from the save when the active ones look
 * unset. In the TaskCompletion state it replaces the first task that reached its target with a
 * random new one. After a replacement it queues TaskCompletion again, so any further finished
 * tasks are handled on later passes; otherwise it moves on to QuestCompletion. forbiddenTasks
 * holds the types of the active tasks, so a replacement is not a type already active.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TaskKingdomHandler : GameEventHandler
{
	/// <summary>
	/// This is -1 while save data exists; each SetStateEvent without save data raises it by one, so
	/// 0 marks the first such event.
	/// </summary>
	int saveStatus = -1;
	
	List<Type> forbiddenTasks;
	
	bool barAnimComplete = false;
	
	
	public TaskKingdomHandler() : base(20)
	{
		typeList.Add(typeof(SetStateEvent));
		
		forbiddenTasks = new List<Type>();
		
		// ActiveAdvisorTasks must hold non-null tasks at indexes 0 to 2 when the handler is built.
		forbiddenTasks.Add(InfoCarrier.GetInfoCarrier().ActiveAdvisorTasks[0].GetType());
		forbiddenTasks.Add(InfoCarrier.GetInfoCarrier().ActiveAdvisorTasks[1].GetType());
		forbiddenTasks.Add(InfoCarrier.GetInfoCarrier().ActiveAdvisorTasks[2].GetType());
	}
	
	
	private void SelectNextTask(int _taskIndex)
	{
		InfoCarrier info = InfoCarrier.GetInfoCarrier();
		
		List<TaskBase> possibleTasks = new List<TaskBase>();
		// Targets grow with the number of tasks completed: with 4 done, BonusExperienceTask needs
		// 4 * 5 + 20 = 40.
		possibleTasks.Add(new BonusExperienceTask(info.AdvisorTasksComplete * 5 + 20, 0, new TypeWrapper()));
		possibleTasks.Add(new TotalDamageTask(info.AdvisorTasksComplete * 350 + 1000, 0, new TypeWrapper()));
		possibleTasks.Add(new ManaSpendTask(info.AdvisorTasksComplete * 50 + 150, 0, new TypeWrapper()));
		possibleTasks.Add(new DeathProtectTask(info.AdvisorTasksComplete * 5 + 10, 0, new TypeWrapper()));
		possibleTasks.Add(new PetrifyTask(info.AdvisorTasksComplete * 2 + 5, 0, new TypeWrapper()));
		possibleTasks.Add(new GetPoisonTask(info.AdvisorTasksComplete * 3 + 5, 0, new TypeWrapper()));
		
		// Completed quests unlock extra task types; ThiefDenQuest3 adds three of them across two
		// checks.
		foreach(Type t in KingdomManager.questManager.CompleteQuests)
		{
			if (t == typeof(ThiefDenQuest3))
			{
				possibleTasks.Add(new RegenBlockTask(info.AdvisorTasksComplete * 35 + 100, 0, new TypeWrapper()));
			}
			
			if (t == typeof(ThiefDenQuest2))
			{
				possibleTasks.Add(new DodgeTask(info.AdvisorTasksComplete * 2 + 10, 0, new TypeWrapper()));
			}
			
			if (t == typeof(AdvisorTutExplainPreparationQuest_2))
			{
				possibleTasks.Add(new PrepSpendTask(info.AdvisorTasksComplete * 50 + 150, 0, new TypeWrapper()));
			}
			
			if (t == typeof(OneDungeonPietyQuest))
			{
				possibleTasks.Add(new TotalPietyTask(info.AdvisorTasksComplete * 25 + 100, 0, new TypeWrapper()));
			}
			
			if (t == typeof(OneDungeonSpendQuest))
			{
				possibleTasks.Add(new BuyItemTask(info.AdvisorTasksComplete * 2 + 5, 0, new TypeWrapper()));
			}
			
			if (t == typeof(FindPactmakerMultiQuest02))
			{
				possibleTasks.Add(new AltarDesecrateTask(info.AdvisorTasksComplete * 2 + 3, 0, new TypeWrapper()));
			}
			
			if (t == typeof(FindDraculQuest))
			{
				possibleTasks.Add(new LifeStealTask(info.AdvisorTasksComplete * 25 + 100, 0, new TypeWrapper()));
			}
			
			if (t == typeof(ThiefDenQuest3))
			{
				possibleTasks.Add(new GetCurseTask(info.AdvisorTasksComplete * 3 + 10, 0, new TypeWrapper()));
				possibleTasks.Add(new GetCorrosionTask(info.AdvisorTasksComplete * 3 + 10, 0, new TypeWrapper()));
			}
			
			if (t == typeof(StimulateEconomyMultiQuest))
			{
				possibleTasks.Add(new GetManaBurnTask(info.AdvisorTasksComplete * 2 + 5, 0, new TypeWrapper()));
				possibleTasks.Add(new GetWeakenTask(info.AdvisorTasksComplete * 2 + 5, 0, new TypeWrapper()));
			}
		}
		
		List<Type> possibleMonsters = new List<Type>();
		possibleMonsters.AddRange(info.EnemyTypes);
		// Random.Range with ints excludes the upper bound, so any enemy type can be picked;
		// info.EnemyTypes must not be empty, or the indexing throws.
		possibleTasks.Add(new KillMonsterTask(info.AdvisorTasksComplete * 3 + 5, 0, new TypeWrapper(possibleMonsters[UnityEngine.Random.Range(0, possibleMonsters.Count)])));

		List<TaskBase> tasksToRemove = new List<TaskBase>();
		
		// Candidates whose type is already active are dropped; they are gathered first because a
		// list cannot be changed while foreach walks it.
		foreach(Type type in forbiddenTasks)
		{
			foreach(TaskBase task in possibleTasks)
			{
				if (task.GetType() == type)
				{
					tasksToRemove.Add(task);
				}
			}
		}
		
		foreach(TaskBase task in tasksToRemove)
		{
			possibleTasks.Remove(task);
		}
		
		// An active one-dungeon quest replaces all candidates with its own fixed task unless that
		// task is already active, and the piety one also needs at least one god type; if several
		// match, the last one checked wins.
		foreach(QuestBase q in KingdomManager.questManager.CurrentQuests)
		{
			if (q.GetType() == typeof(OneDungeonExperienceQuest) && !forbiddenTasks.Contains(typeof(OneDungeonExperienceTask)))
			{
				possibleTasks.Clear();
				
				possibleTasks.Add(new OneDungeonExperienceTask(225, 0, new TypeWrapper()));
			}
			
			if (q.GetType() == typeof(OneDungeonSpendQuest) && !forbiddenTasks.Contains(typeof(OneDungeonSpendTask)))
			{
				possibleTasks.Clear();
				
				possibleTasks.Add(new OneDungeonSpendTask(30, 0, new TypeWrapper()));
			}
			
			if (q.GetType() == typeof(OneDungeonPietyQuest) && !forbiddenTasks.Contains(typeof(OneDungeonPietyTask)) && info.GodTypes.Count > 0)
			{
				possibleTasks.Clear();
				
				possibleTasks.Add(new OneDungeonPietyTask(100, 0, new TypeWrapper()));
			}
		}
		
		// The outgoing task earns its gold and toast only if it had a positive target, so a task
		// with a zero or negative target is swapped without reward.
		if (info.ActiveAdvisorTasks[_taskIndex].TargetNum > 0)
		{
			KingdomManager.kingdom.RewardPot.goldEarned += info.ActiveAdvisorTasks[_taskIndex].CalcGoldReward();
			EventManager.AddEvent(new UIToastAddEvent(ToastTaskPanel.CreateNew(info.ActiveAdvisorTasks[_taskIndex], null)));
			info.ActiveAdvisorTasks[_taskIndex].DoCompletion();
		}

		// The pick comes from the candidates left after filtering, and the old type is released
		// from forbiddenTasks before the new task is stored.
		TaskBase newTask = possibleTasks[UnityEngine.Random.Range(0, possibleTasks.Count)];
		forbiddenTasks.Remove(info.ActiveAdvisorTasks[_taskIndex].GetType());
		info.ActiveAdvisorTasks[_taskIndex] = newTask;

		// The replaced type is released and the chosen type stays forbidden while it is active,
		// so no type is active twice.
		forbiddenTasks.Add (info.ActiveAdvisorTasks [_taskIndex].GetType());

		// Saving is skipped while loading; otherwise it is queued behind the pending events.
		if (!InfoCarrier.GetInfoCarrier().IsLoading)
		{
			EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().SaveData.ProfileName, typeof(SetStateEvent)));
		}
	}
	
	
	public virtual void ProcessGameEvent(SetStateEvent _event)
	{
		InfoCarrier info = InfoCarrier.GetInfoCarrier();
		
		bool notCorrectTasksSelected = false;

		// Save data presence is checked on every state change, before the state filter below.
		if (info.SaveData == null)
		{
			++saveStatus;
		}
		
		else
		{
			saveStatus = -1;
		}
		
		if (info.ActiveAdvisorTasks[0] == null)
		{
			notCorrectTasksSelected = true;
		}
		
		else if (info.ActiveAdvisorTasks[0].TargetNum < 0)
		{			
			notCorrectTasksSelected = true;
		}
	
		// Tasks count as unset when the first is null or has a negative target; they are then
		// loaded from the save, which only happens while saveStatus is -1, that is, while save
		// data exists.
		if (notCorrectTasksSelected && saveStatus == -1)
		{
			info.AdvisorTasksComplete = info.SaveData.AdvisorTasksCompleted;
			info.ActiveAdvisorTasks = info.SaveData.AdvisorTaskArray;

			// Each loaded task's oldNum is lifted to its current count.
			foreach(TaskBase task in info.ActiveAdvisorTasks)
			{
				task.RefreshOldNum();
			}
		}
		
		// Everything below runs only for the TaskCompletion state.
		if (_event.newState != KingdomState.TaskCompletion)
		{
			return;
		}
		
		bool done = false;
		
		int count = -1;

		bool canLevel = false;
		
		foreach(Type t in KingdomManager.questManager.CompleteQuests)
		{
			if (t == typeof(TaskUnlockQuest))
			{
				canLevel = true;
			}
		}
		
		// Tasks can only complete after TaskUnlockQuest is done and while save data is present.
		if (saveStatus >= 0)
		{
			canLevel = false;
		}
		
		if (canLevel)
		{
			foreach(TaskBase task in InfoCarrier.GetInfoCarrier().ActiveAdvisorTasks)
			{
				
				// count holds the index of the task being checked, so after the break it names the
				// finished task; only the first finished task is handled per pass.
				++count;

				if (task.CurrentNum >= task.TargetNum)
				{
					++InfoCarrier.GetInfoCarrier().AdvisorTasksComplete;
					done = true;
					break;
				}
			}
		}
		
		if (done)
		{
			SelectNextTask(count);
			
			// Queuing TaskCompletion again lets the next pass check for another finished task; the
			// cycle stops once none remains.
			EventManager.AddEventAtEndOfQueue(new SetStateEvent(KingdomState.TaskCompletion));
		}
		
		else if (saveStatus == 0)
		{
			// saveStatus 0 means the first event without save data; it gets one more
			// TaskCompletion pass, and later events go on to QuestCompletion.
			EventManager.AddEventAtEndOfQueue(new SetStateEvent(KingdomState.TaskCompletion));
		}
		
		else
		{
            EventManager.AddEventAtEndOfQueue(new SetStateEvent(KingdomState.QuestCompletion));
		}
	}
}
