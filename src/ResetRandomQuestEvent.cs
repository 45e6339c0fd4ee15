/*
 * An event that asks for a random quest reset. The forceReroll flag defaults to false when the
 * parameterless constructor is used.
 */
using System;
using System.Runtime.CompilerServices;

[Serializable]
public class ResetRandomQuestEvent : GameEvent
{
	public bool forceReroll;

	public ResetRandomQuestEvent()
	{
		forceReroll = false;
	}

	public ResetRandomQuestEvent(bool _forceReroll)
	{
		forceReroll = _forceReroll;
	}

	public override string ToString()
	{
		return base.ToString() + " setting quest to incomplete, and changing parameters!! ";
	}
}
