/*
 * Data-free event that the quest handlers listen for to run setup.
 */
using UnityEngine;

public class TripleDungeonInitEvent_Q101 : GameEvent
{
    public TripleDungeonInitEvent_Q101()
    {
	}
}
