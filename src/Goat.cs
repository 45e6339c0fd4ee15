/*
 * Goat enemy with sprite 5120, a magic resist effect, and maximum health cut to 90 percent with
 * truncation.
 */
using UnityEngine;

public class Goat : EnemyBase
{
  public Goat(int _level) : base(_level)
  {      
    name = textManager.GetText("EnemyName_Goat");
    spriteNumber = 5120;

    Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25, 100 ) );

  }  

  protected override void SetupLife()
  {
    base.SetupLife();
    HealthMax    = (int)(HealthMax * 0.9f);
    Health = HealthMax;
  }
}
