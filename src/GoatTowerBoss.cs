/*
 * Goat tower boss with boss texts, sprite 5120 drawn flipped, and a SpoonItem drop.
 */
using UnityEngine;

//##########################################
//  GoatTowerBoss
//##########################################

public class GoatTowerBoss : EnemyBoss
{
   public GoatTowerBoss(int _level) : base(_level)
	{
      description = textManager.GetText("EnemyBossDescription_GoatTower");
		location    = textManager.GetText("EnemyBossLocation_GoatTower");
		name        = textManager.GetText("EnemyBossName_GoatTower");
      speech      = textManager.GetText("EnemyBossSpeech_GoatTower");
      spriteNumber = 5120;      
      spriteFlip   = true;
      dropItem    = new SpoonItem();
   }

   protected override void SetupLife()
   {
      base.SetupLife();
      // Fixed at 999 whatever the level, replacing the base calculation. Health then starts full.
      HealthMax    = 999;
      Health = HealthMax;
   }
   
}
