/// <summary>
/// Status effect shown while Might is active. When it is applied to an entity whose flags include
/// the player bit, it also queues a test event.
/// </summary>
public class MightEffect : AppliedEffect
{
	public MightEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_MightEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_MightEffect");

		spriteNum = 47146;
		borderStyle = 1;
	}

	public override void Apply()
	{
		base.Apply();

		// This is a bitwise test on the affected-entity flags, so any overlap with the player flag
		// counts.
		if (((int)effectManager.AffectedEntity & (int)Affects.Player) > 0)
		{
			EventManager.AddEvent(new TestRoboCopEvent());
		}
	}
}
