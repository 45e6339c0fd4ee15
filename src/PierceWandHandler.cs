/*
 * While registered, handles each fireball glyph cast by removing magic resist and physical resist
 * effects from the cast's target.
 */
using UnityEngine;

public class PierceWandHandler : GameEventHandler
{
	private PierceWandItem item;

	public PierceWandHandler(PierceWandItem _item)
		: base(5)
	{
		typeList.Add(typeof(FireballGlyphCastEvent));
		item = _item;
	}

	public void ProcessGameEvent(FireballGlyphCastEvent _event)
	{
		// The type is passed with a new instance built with 3f and 100, both tied to the target's
		// effect manager.
		_event.target.Effects.RemoveEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(_event.target.Effects, 3f, 100));
		_event.target.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_event.target.Effects, 3f, 100));
	}
}
