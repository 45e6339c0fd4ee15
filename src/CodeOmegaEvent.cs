/*
 * A parameterless game event that is created with storeEvent turned off.
 */
using UnityEngine;

public class CodeOmegaEvent : GameEvent
{
    public CodeOmegaEvent()
    {
        this.storeEvent = false;
    }
}
