/*
 * Builds a fighter-portrait boss that uses the GoldRogue_03 name and speech. Below level 10 it
 * carries a ReviveEffect holding a spawn event for a GoldTinkerBoss one level higher. Starting
 * from level 1, as GoldTinkerDungeon does, the chain reaches level 10, and that instance carries
 * no revive.
 */
using System;

public class GoldTinkerBoss : EnemyBoss
{

				public GoldTinkerBoss(int _level) : base(_level)
				{
								this.description = textManager.GetText("EnemyBossDescription_GoldTinker");
								this.location = textManager.GetText("EnemyBossLocation_GoldTinker");
								this.name = textManager.GetText("EnemyBossName_GoldRogue_03");
								this.speech = textManager.GetText("EnemyBossSpeech_GoldRogue_03");


								String _prefix = "Human";
								this.spriteName = "textures/Portraits/"+_prefix+"/Fighter";
										spriteNumber = 4096 * 9;
								this.spriteFlip = true;

								if(this.level < 10){
										EnemySpawnEvent _event = new EnemySpawnEvent(typeof(GoldTinkerBoss), _level+1, null, new GridPos(), null);
										this.Effects.AddEffectInstance(typeof(ReviveEffect), new ReviveEffect(this.Effects, _event));
								}
				}
}
