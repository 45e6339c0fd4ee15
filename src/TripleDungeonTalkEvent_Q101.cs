/*
 * Data-free event; Q203 answers it by offering the transform choice.
 */
using UnityEngine;

public class TripleDungeonTalkEvent_Q101 : GameEvent
{
    public TripleDungeonTalkEvent_Q101()
    {
	}
}
