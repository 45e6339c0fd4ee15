/*
 * Registers for level-up and level-number-change events. Holds ApplyProtection, which walks every
 * grid level in GridStack cell by cell and gives DeathProtectionEffect to each enemy whose level
 * is below the player's.
 */
using UnityEngine;

public class TikkiProtectionHandler : GameEventHandler
{
    public TikkiProtectionHandler()
        : base(10)
    {
        typeList.Add(typeof(LevelUpEvent));
        typeList.Add(typeof(ChangeLevelNumberEvent));
    }

    private void ApplyProtection()
    {
        foreach (GridLevel gridLevel in GameManager.gridManager.GridStack)
        {
            for (int x = 0; x < gridLevel.xBlocks; x++)
            {
                for (int y = 0; y < gridLevel.yBlocks; y++)
                {
                    EnemyBase enemy = gridLevel.GetEnemy(x, y);
                    if (enemy != null)
                    {
                        // Enemies derived from PlantBase are skipped, and the CheckEffect test
                        // keeps an enemy from receiving the effect twice. An enemy at or above the
                        // player's level gets nothing.
                        if (enemy.Level < GameManager.player.Level && !enemy.GetType().IsSubclassOf(typeof(PlantBase))
                            && !enemy.Effects.CheckEffect(typeof(DeathProtectionEffect)))
                        {

                            enemy.Effects.AddEffect(typeof(DeathProtectionEffect));
                        }
                    }
                }
            }
        }
    }

    public virtual void ProcessGameEvent(LevelUpEvent _event)
    {
        
    }

    public virtual void ProcessGameEvent(ChangeLevelNumberEvent _event)
    {
        
    }
}
