/*
 * Event carrying a stat action and info text, tagged with a run GUID taken from InfoCarrier unless
 * one is passed in.
 */
using System;
using UnityEngine;

public class SaveStatEvent : GameEvent
{
    public string action;
    public string info;
    public string runGuid;

    public SaveStatEvent(String _action, String _info)
    {
        action = _action;
        // Spaces are stripped from the action, so "Save Fail" becomes "SaveFail".
        action = action.Replace(" ", String.Empty);
        info = _info;
        runGuid = InfoCarrier.GetInfoCarrier().RunGuid;
    }

    public SaveStatEvent(String _action, String _info, String _runGuid)
    {
        action = _action;
        action = action.Replace(" ", String.Empty);
        info = _info;
        runGuid = _runGuid;
    }

    public override string ToString()
    {
        return base.ToString() + "Save action: "+action+" with info: "+info;
    }
}
