/*
 * Builds a fighter enemy, hidden from the codex, that always uses the Human portraits and carries
 * physical and magic resist effects built with 25 and 100.
 */
using System;


public class GoldRogueBoss_03 : EnemyBase
{
		public GoldRogueBoss_03(int _level) : base(_level) {
				this.showCodex = false;
				this.name = textManager.GetText("EnemyBossName_GoldRogue_03");

				String _prefix = "Human";
        		spriteName = "textures/Portraits/"+_prefix+"/Fighter";
				spriteNumber = 4096 * 9;
				spriteFlip = true;

				//Strong
				this.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 25, 100));
				this.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25, 100));
		}

}
