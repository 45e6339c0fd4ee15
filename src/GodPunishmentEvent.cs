#define asdf

using System;

/// <summary>
/// Carries the player whose piety has dropped below zero, so handlers can punish them.
/// </summary>
public class GodPunishmentEvent : GameEvent
{
	#region Constructor and Overrides
	
	public PlayerObject player;
	
	public GodPunishmentEvent(PlayerObject _player) : base()
	{
		player = _player;
	}
	
	/// <summary>
	/// Returns a <see cref="System.String"/> that represents the current <see cref="GodPunishmentEvent"/>.
	/// </summary>
	/// <returns>
	/// A <see cref="System.String"/> that represents the current <see cref="GodPunishmentEvent"/>.
	/// </returns>
	public override string ToString ()
	{
		return base.ToString() + " Piety has dropped below zero ";
	}

	#endregion
}
