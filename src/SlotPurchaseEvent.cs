/*
 * Serializable event recording the building and slot types of a slot purchase, held as TypeWrapper
 * with plain get/set properties.
 */
using System;

[Serializable]
public class SlotPurchaseEvent : GameEvent
{
    public TypeWrapper buildingType;
    public TypeWrapper slotType;

    public SlotPurchaseEvent()
    {
    }

    public SlotPurchaseEvent(Type _buildingType, Type _slotType)
    {
        buildingType = new TypeWrapper(_buildingType);
        slotType = new TypeWrapper(_slotType);
        // Only this constructor sets storeEvent false; the parameterless path keeps the inherited
        // value.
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
}
