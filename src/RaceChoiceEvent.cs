using System;
using UnityEngine;

/// <summary>
/// Carries the chosen race type and its display name, with storeEvent off. ToString checks for a
/// null race type before reading its Name.
/// </summary>
public class RaceChoiceEvent : GameEvent 
{
    public Type raceChoice;
    public string raceName;

    public RaceChoiceEvent(Type _raceChoice, string _raceName)
    {
        raceChoice = _raceChoice;
        raceName = _raceName;
        storeEvent = false;
    }

    public override string ToString()
    {
        if (raceChoice == null)
        {
            return base.ToString() + "You chose no race at all?";
        }
        else
        {
            return base.ToString() + "You chose " + raceChoice.Name;
        }
    }
}
