/*
 * Enemy that starts with a BlinkEffect and keeps 80% of base health, so 51 truncates to 40.
 */
using UnityEngine;

public class Imp : EnemyBase {
	
	public Imp(int _level) : base (_level) {
		name = textManager.GetText("EnemyName_Imp");
		spriteNumber = 8196;
		
		Effects.AddEffect (typeof(BlinkEffect));
	}

	protected override void SetupLife () {
		base.SetupLife ();
		
		HealthMax = (int)(HealthMax * 0.8);
		Health = HealthMax;
	}
}
