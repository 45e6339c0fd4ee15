/*
 * Tracks a goal of killing targetNum enemies of one type, with progress held in currentNum.
 * AddHandler registers a KillMonsterTaskHandler that advances the count, CalcGoldReward scales
 * gold with the goal, and GetTaskString builds display text from the target enemy's name.
 */
using UnityEngine;

public class KillMonsterTask : TaskBase
{
    public KillMonsterTask(int _targetNum, int _currentNum, TypeWrapper _targetType)
        : base(_targetNum, _currentNum, _targetType)
    {
    }

    public override void AddHandler()
    {
        EventManager.AddHandler(new KillMonsterTaskHandler(this));
    }

    public override int CalcGoldReward()
    {
        // Two gold per required kill, so a goal of 10 kills pays 20.
        return targetNum * 2;
    }

    public override string GetTaskString(bool _verbose)
    {
        // A temporary enemy of the target type is built with the argument 1 only so its Name can
        // be read for the text.
        EnemyBase tempEnemy = (EnemyBase)InstanceBuilder.Build(targetType.Type, new object[] { 1 });

        string myString;
        if (_verbose)
        {
            // The verbose text shows the name, current count and target count; it reads the
            // currentNum field but the TargetNum property.
            myString = string.Format(TextManager.getTextManager().GetText("Task_MonsterKills_Verbose"), tempEnemy.Name, currentNum.ToString(), TargetNum.ToString());
        }
        else
        {
            myString = string.Format(TextManager.getTextManager().GetText("Task_MonsterKills_Short"), tempEnemy.Name);
        }

        // The temporary instance has Kill called on it once the text is built, on both the verbose
        // and the short path.
        tempEnemy.Kill();
        return myString;
    }
}
