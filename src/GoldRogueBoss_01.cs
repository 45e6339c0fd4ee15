/*
 * Builds a wizard enemy, hidden from the codex, whose portrait folder follows the player's race
 * and which has magic damage and death protection. GoldRogueHandler drops 25 gold when it dies.
 */
using System;


public class GoldRogueBoss_01 : EnemyBase
{
		public GoldRogueBoss_01(int _level) : base(_level) {
				this.showCodex = false;
				this.name = textManager.GetText("EnemyBossName_GoldRogue_01");

				String _prefix = "Human";
				// With no player, or a PortraitName of "Monster", the "Human" portraits are kept.
				if(GameManager.player != null && GameManager.player.Race.PortraitName != "Monster"){
            		_prefix = GameManager.player.Race.PortraitName;
        		}

        		spriteName = "textures/Portraits/"+_prefix+"/Wizard";
				spriteNumber = 4096 + 2;
				spriteFlip = true;

				this.Effects.AddEffect(typeof(MagicDamageEffect));

				this.effects.AddEffect(typeof(DeathProtectionEffect));
		}

}
