/*
 * Builds a priest enemy, hidden from the codex, whose portrait folder follows the player's race
 * and whose health is one and a half times its base.
 */
using System;


public class GoldRogueBoss_02 : EnemyBase
{
		public GoldRogueBoss_02(int _level) : base(_level) {
				this.showCodex = false;
				this.name = textManager.GetText("EnemyBossName_GoldRogue_02");

				String _prefix = "Human";
				if(GameManager.player != null && GameManager.player.Race.PortraitName != "Monster"){
            		_prefix = GameManager.player.Race.PortraitName;
        		}

        		spriteName = "textures/Portraits/"+_prefix+"/Priest";
				spriteNumber = 4096 + 3;
				spriteFlip = true;
		}

		protected override void SetupLife() {
				base.SetupLife();
				// Truncated after scaling, so a base of 25 gives 37.5 and then 37.
				this.HealthMax = (int)(this.HealthMax*1.5f);
				this.Health = this.HealthMax;
		}
}
