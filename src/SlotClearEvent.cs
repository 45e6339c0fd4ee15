/*
 * Serializable event recording the building type, slot type and cost of a slot clear. Both types
 * are held as TypeWrapper and exposed through plain get/set properties.
 */
using System;

[Serializable]
public class SlotClearEvent : GameEvent
{
    public TypeWrapper buildingType;
    public TypeWrapper slotType;
    public int cost;

    public SlotClearEvent()
    {
    }

    public SlotClearEvent(Type _buildingType, Type _slotType, int _cost)
    {
        buildingType = new TypeWrapper(_buildingType);
        slotType = new TypeWrapper(_slotType);
        cost = _cost;
        // Only this constructor sets storeEvent false; the parameterless one leaves the inherited
        // value and all fields at their defaults.
        storeEvent = false;
    }

    public TypeWrapper BuildingType
    {
        get { return buildingType; }
        set { buildingType = value; }
    }

    public TypeWrapper SlotType
    {
        get { return slotType; }
        set { slotType = value; }
    }

    public int Cost
    {
        get { return cost; }
        set { cost = value; }
    }
}
