/*
 * An event for restarting a run. It carries flags for checking money and wiping preps and is
 * created with storeEvent cleared.
 */
using System;

[Serializable]
public class RestartRunEvent : GameEvent
{
	public bool checkMoney;

	public bool wipePreps;

	public RestartRunEvent(bool _checkMoney, bool _wipePreps)
	{
		checkMoney = _checkMoney;
		wipePreps = _wipePreps;
		storeEvent = false;
	}
}
