/*
 * Carries no data; only its type tells it apart.
 */
using UnityEngine;

public class MultiQuestRefreshEvent : GameEvent
{
	
	public MultiQuestRefreshEvent()
	{
	}
}
