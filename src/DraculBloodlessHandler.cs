/*
 * Listens for enemy spawns and counts down bloodCount on each spawned enemy that is not a
 * PlantBase subclass and does not already have BloodlessEffect. The enemy whose spawn brings the
 * count to zero gains BloodlessEffect.
 */
using UnityEngine;

public class DraculBloodlessHandler : GameEventHandler
{
    int bloodCount;

    public DraculBloodlessHandler(int _bloodCount)
        : base(10)
    {
        typeList.Add(typeof(EnemySpawnEvent));

        bloodCount = _bloodCount;
    }

    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        EnemyBase enemyBase = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);

        if (!enemyBase.GetType().IsSubclassOf(typeof(PlantBase)) && !enemyBase.Effects.CheckEffect(typeof(BloodlessEffect)))
        {
            bloodCount--;

            // With a starting count of 2, the second counted spawn gets the effect, and after the
            // reset to 4 so does every fourth one.
            if (bloodCount == 0)
            {
                enemyBase.Effects.AddEffect(typeof(BloodlessEffect));

                bloodCount = 4;
            }
        }
    }
}
