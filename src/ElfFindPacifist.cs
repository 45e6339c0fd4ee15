/*
 * Enemy with a localized name and flipped elf fighter portrait, carrying a PacifistEffect whose
 * click event is a FindElvesEvent bound to this enemy.
 */
using UnityEngine;

public class ElfFindPacifist : EnemyBase {

	public ElfFindPacifist(int _level) : base(_level) {
		name = textManager.GetText("EnemyName_ElfFind");
		spriteNumber = 58368;
		spriteName = "textures/Portraits/ElfFem/Fighter";
		spriteFlip = true;
		Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(Effects, _clickEvent: new FindElvesEvent(this)));
	}

}
