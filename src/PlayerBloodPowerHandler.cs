/*
 * Stands in for the usual health and mana regeneration handlers while blood power is active: each
 * reveal spends health to regain double mana. PreAdditionHook unregisters the current regeneration
 * handlers and keeps them. EndBloodPower unregisters this handler, drops BloodPowerEffect and
 * registers the saved handlers again. Poison and mana burn also end the mode, then register their
 * own replacement handlers built from the saved ones.
 */
using UnityEngine;

public class PlayerBloodPowerHandler : PlayerManaRegenHandler
{
	public PlayerBloodPowerHandler() 
	{
		this.priority = 6;
		this.typeList.Add(typeof(PlayerPoisonedEvent));
		this.typeList.Add(typeof(ToggleBloodPowerGlyphEvent));
	}
	
	private float healthCounter;
	private PlayerHealthRegenHandler oldHealthHandler;
	private PlayerManaRegenHandler oldManaHandler;
	
	public override void PreAdditionHook()
	{
		// Saved for EndBloodPower and for the poison and mana-burn replacements. The field stays
		// null if no such handler was registered.
		this.oldHealthHandler = (PlayerHealthRegenHandler)EventManager.GetHandlerByType(typeof(PlayerHealthRegenHandler));	
		if(this.oldHealthHandler != null)
		{
			EventManager.RemoveHandler(this.oldHealthHandler);
		}
		
		this.oldManaHandler = (PlayerManaRegenHandler)EventManager.GetHandlerByType(typeof(PlayerManaRegenHandler));	
		if(this.oldManaHandler != null)
		{
			EventManager.RemoveHandler(this.oldManaHandler);
		}
		
		base.PreAdditionHook();
	}

	public override void ProcessGameEvent(RevealEvent _event)
	{
		PlayerObject player = (PlayerObject)PlayerObject.GetPlayer ().GetComponent (typeof(PlayerObject));
		
		// While the player is exhausted, a reveal does nothing unless health is full. At full
		// health the exhaustion ends and the reveal is handled as usual.
		if(player.Effects.CheckEffect(typeof(ExhaustEffect)))
		{	
			if(player.Health >= player.HealthMax)
			{
				player.Effects.RemoveEffect (typeof(ExhaustEffect));
			}
			else
			{
				return;
			}
		}
		
		int healthTransferAmount = 0;
		healthTransferAmount = 1;
		
		// When cursed, the cost drops to 0, so mana comes free as long as health is above 0.
		if (GameManager.player.Effects.CheckEffect (typeof(CursedEffect))) {
			healthTransferAmount = 0;
		}
		
		// Trades only if paying leaves at least 1 health and mana is not full. For example, with
		// Health 5 and ManaRegen 2, the player loses 1 health and gains 4 mana. Otherwise health
		// and mana regenerate normally and blood power ends.
		if(healthTransferAmount < GameManager.player.Health && player.Mana < player.ManaMax)
		{
			EventManager.AddEvent(new PlayerHealthEvent(player, -healthTransferAmount));
			EventManager.AddEvent(new PlayerManaEvent(player, player.ManaRegen * 2));
			// The animated amount is clamped to the room left: ManaRegen 2 with Mana 9 of 10 shows
			// 1.
			int amountRegained3 = Mathf.Max(0, Mathf.Min(player.ManaRegen * 2, player.ManaMax - player.Mana));
			EventManager.AddEvent(new AnimManaRegenEvent(new GridPos(player.GridPosX, player.GridPosY), new GridPos(_event.xGridPos, _event.yGridPos), amountRegained3, 0.01f));
		}
		else
		{
			if(player.Health < player.HealthMax && _event.regenPlayer)
			{
				EventManager.AddEvent(new PlayerHealthEvent(player, (int)Mathf.Round(player.Level * player.HealthRegen + player.HealthRegenBonus)));
				
				if(player.HealthRegen > 0.0f)
				{
					// The animation shows at least 1 before clamping to the missing health, and it
					// runs only when HealthRegen is positive.
					int amountRegained2 = (int)Mathf.Max(1f, player.HealthRegen * player.Level + player.HealthRegenBonus);
					amountRegained2 = (int)Mathf.Max(0f, Mathf.Min(amountRegained2, player.HealthMax - player.Health));
					EventManager.AddEvent(new AnimHealthRegenEvent(new GridPos(player.GridPosX, player.GridPosY), new GridPos(_event.xGridPos, _event.yGridPos), amountRegained2, 0.1f));
				}
			}
			
			EventManager.AddEvent(new PlayerManaEvent(player, player.ManaRegen));
			this.EndBloodPower();
		}
	}
	
	public virtual void ProcessGameEvent(ToggleBloodPowerGlyphEvent _event)
	{
		this.EndBloodPower();
	}
	
	public override void ProcessGameEvent(PlayerManaBurnedEvent _event)
	{
		this.EndBloodPower();
		// After ending the mode, registers a PlayerManaBurnedRegenHandler built around the saved
		// mana handler.
		EventManager.AddHandler(new PlayerManaBurnedRegenHandler(this.oldManaHandler));
	}
	
	public virtual void ProcessGameEvent(PlayerPoisonedEvent _event)
	{
		this.EndBloodPower();
		EventManager.AddHandler(new PlayerPoisonedRegenHandler(this.oldHealthHandler));
	}
	
	private void EndBloodPower()
	{
		EventManager.RemoveHandler(this);
		PlayerObject.GetPlayer().Effects.RemoveEffect(typeof(BloodPowerEffect));
		
		EventManager.AddHandler(this.oldManaHandler);
		EventManager.AddHandler(this.oldHealthHandler);
		EventManager.AddEvent(new AnimBloodPowerOffEvent(new GridPos(PlayerObject.GetPlayer().GridPosX, PlayerObject.GetPlayer().GridPosY), 0.01f));
	}
}
