/*
 * Provides a player effect and an event handler that temporarily replace the registered god
 * handler. When GodProtectionHandler is added, it swaps out the current GodHandler and marks the
 * player with GodProtectionEffect. On a GodAngerEvent it shows a forgiveness message; if it
 * replaced a handler, it also removes itself and the effect and puts that handler back.
 * GodProtectionEffect refreshes its texts from effectCount after each base Apply or Remove.
 */
#define asdf


public class GodProtectionEffect : AppliedEffect
{
	public GodProtectionEffect(EffectManager _effectManager) :
		base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_GodProtectionEffect");
		// Before any Apply runs, the short text is formatted with a count of 1.
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_GodProtectionEffect"),1);
		spriteNum = 47122;
		borderStyle = 1;
	}
	
	public override void Apply ()
	{
		base.Apply ();
		Description = TextManager.getTextManager().GetText("EffectDescription_GodProtectionEffect");
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_GodProtectionEffect"),effectCount);
		// The count appears in the corner only from 2 stacks up, so one stack or none leaves the
		// corner text empty.
		if (effectCount > 1) {
			CornerText = effectCount.ToString();
		} else {
			CornerText = string.Empty;
		}
	}
	
	public override void Remove ()
	{
		base.Remove ();
		Description = TextManager.getTextManager().GetText("EffectDescription_GodProtectionEffect");
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_GodProtectionEffect"),effectCount);
		if (effectCount > 1) {
			CornerText = effectCount.ToString();
		} else {
			CornerText = string.Empty;
		}
	}
}

public class GodProtectionHandler : GodHandler
{
	#region Constructor and Overrides
	
	/// <summary>
	/// The handler this one replaced. While it is null, a GodAngerEvent only shows the message, and
	/// both this handler and the effect stay in place.
	/// </summary>
	protected GameEventHandler oldGodHandler;
	
	public GodProtectionHandler() : base()
	{
		
	}
	
	public override void PreAdditionHook ()
	{
		if (oldGodHandler == null) {
			GameEventHandler check = EventManager.GetHandlerByType(typeof(GodProtectionHandler));
			if (check != null) {
				// An already registered protection handler takes precedence: this one removes
				// itself and returns without calling base.PreAdditionHook.
				EventManager.RemoveHandler(this);
				return;
			} else {
				oldGodHandler = EventManager.GetHandlerByType(typeof(GodHandler));
				if (oldGodHandler != null) {
					EventManager.RemoveHandler(oldGodHandler);
				}
				PlayerObject.GetPlayer().Effects.AddEffect(typeof(GodProtectionEffect));
			}
		}
		base.PreAdditionHook ();
	}
	
	public override void ProcessGameEvent (GodAngerEvent _event)
	{
		EventManager.AddEvent(new UIShowMessageEvent(TextManager.getTextManager().GetText("God_Forgiveness")));
		// Restores the saved handler only after this handler and the player effect are gone.
		if (oldGodHandler != null) {
			EventManager.RemoveHandler(this);
			GameManager.player.Effects.RemoveEffect(typeof(GodProtectionEffect));
			EventManager.AddHandler(oldGodHandler);
		}
	}
	#endregion
}
