/*
 * Temporary handler behind dodge potions. It grants a DodgeEffect when added and removes it on the
 * player's next dodge.
 */
using UnityEngine;

public class DodgePotionHandler : GameEventHandler
{
	private int bonus;
	/// <summary>
	/// Total bonus this registered handler tracks. Potions of 50 then 100 leave 150, because the
	/// second handler folds its bonus into the first.
	/// </summary>
	private int stack;
	private bool predictDodge;

	public DodgePotionHandler(int _bonus, bool _predictDodge = false)
	{
		priority = 2;
		typeList.Add(typeof(EnemyAttemptMeleeDamageEvent));
		typeList.Add(typeof(PlayerDodgeEvent));
		bonus = _bonus;
		predictDodge = _predictDodge;
	}

	public override void PreAdditionHook()
	{
		// If another handler is already registered, this one unregisters itself after granting its
		// effect, and only adds its bonus to the existing handler's stack.
		DodgePotionHandler dodgePotionHandler = (DodgePotionHandler)EventManager.GetHandlerByType(typeof(DodgePotionHandler));
		if (dodgePotionHandler != null) {
			EventManager.RemoveHandler(this);
			PlayerObject.GetPlayer().Effects.AddEffectInstance(typeof(DodgeEffect), new DodgeEffect(GameManager.player.Effects, bonus));
			dodgePotionHandler.stack += bonus;
			if (predictDodge) {
				dodgePotionHandler.predictDodge = true;
			}
		} else {
			PlayerObject.GetPlayer().Effects.AddEffectInstance(typeof(DodgeEffect), new DodgeEffect(GameManager.player.Effects, bonus));
			stack = bonus;
		}
		// Runs even after this handler has removed itself, so each potion added with predictDodge
		// raises a PlayerDodgeRollEvent.
		if (predictDodge) {
			EventManager.AddEvent(new PlayerDodgeRollEvent(GameManager.player));
		}
		base.PreAdditionHook();
	}

	#region Game Events

	public virtual void ProcessGameEvent (EnemyAttemptMeleeDamageEvent _event)
	{
	}


	public virtual void ProcessGameEvent (PlayerDodgeEvent _event)
	{
		// Removes a DodgeEffect instance sized to the combined stack, then unregisters.
		_event.player.Effects.RemoveEffectInstance(typeof(DodgeEffect), new DodgeEffect(_event.player.Effects, stack));
		EventManager.RemoveHandler(this);
	}

	#endregion
}
