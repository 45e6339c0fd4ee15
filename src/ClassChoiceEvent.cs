/*
 * Carries a picked class type and its display name, with storeEvent switched off. ToString adds
 * the class type's name, or a fallback line when the type is null.
 */
using System;
using UnityEngine;

public class ClassChoiceEvent : GameEvent
{
    public Type classChoice;
    public string className;

    public ClassChoiceEvent(Type _classChoice, string _className)
    {
        classChoice = _classChoice;
        className = _className;
        storeEvent = false;
    }

    public override string ToString()
    {
        if (classChoice == null)
            return base.ToString() + "You chose no class?";
        return base.ToString() + "You chose " + classChoice.Name;
    }
}
