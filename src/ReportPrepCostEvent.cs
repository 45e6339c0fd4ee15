/*
 * An event that carries the amount spent on preps, created with storeEvent cleared.
 */
using System;

[Serializable]
public class ReportPrepCostEvent : GameEvent
{
	public int prepSpending;

	public ReportPrepCostEvent(int _prepSpending)
	{
		prepSpending = _prepSpending;
		storeEvent = false;
	}
}
