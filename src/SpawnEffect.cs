/*
 * Defines an applied effect that records which creature type to spawn, along with shared
 * description text, a sprite and a border. The one-argument constructor defaults the type to
 * CaveSerpentSmall; the two-argument constructor takes the type from the caller.
 */
using System;
using Ionic.Zlib;

public class SpawnEffect : AppliedEffect
{
	public Type spawnType;

	public SpawnEffect(EffectManager _effectManager) :
		base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_SpawnEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_SpawnEffect");

		spawnType = typeof(CaveSerpentSmall);

		spriteNum = 47167;
		
		borderStyle = 1;
	}

	public SpawnEffect(EffectManager _effectManager, Type _spawnType) :
		base(_effectManager)
	{
        Description = TextManager.getTextManager().GetText("EffectDescription_SpawnEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_SpawnEffect");

		spawnType = _spawnType;

		spriteNum = 47167;

		borderStyle = 1;
	}
}
