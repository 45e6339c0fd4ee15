/*
 * Goat boss with boss texts, sprite 5120, a GoatHead drop, a magic resist effect with arguments
 * different from Goat's, unchanged health and tripled damage.
 */
using UnityEngine;

//##########################################
public class GoatBoss : EnemyBoss
{
   public GoatBoss(int _level) : base(_level)
	{            
      description = textManager.GetText("EnemyBossDescription_Goat");
		location    = textManager.GetText("EnemyBossLocation_Goat");
		name        = textManager.GetText("EnemyBossName_Goat");
      speech      = textManager.GetText("EnemyBossSpeech_Goat");
      spriteNumber = 5120;      
      dropItem = new GoatHead();
      Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50, 75 ) );
   }

   protected override void SetupLife()
   {
      base.SetupLife();
      HealthMax    = (int)(HealthMax * 1.0f);
      Health = HealthMax;
   }

   protected override void SetupDamage()
   {
      base.SetupDamage();
      // Tripled after the base damage has been computed.
      Damage = Damage*3;
   }
   
}
