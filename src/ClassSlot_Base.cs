using UnityEngine;
using System;


/// <summary>
/// Selection slot for a class type, filled by building a throwaway instance to read its display
/// values.
/// </summary>
public class ClassSlot_Base : OccupiedSlot
{
    public int classSprite;

    public ClassSlot_Base(Type _classType)
        : base()
    {
        //Sets up the static values that don't depend on inheritance
        this.cost = 25;

        //Navigates down the list of constructors to create a new ClassType
        PlayerClass playerClass = (PlayerClass)_classType.GetConstructor(Type.EmptyTypes).Invoke(null);

        this.classSprite = playerClass.SpriteNumber;
        this.listText = playerClass.Name;
        this.toolTip = playerClass.FlavourText;
    }

    public override int GetSpriteNumber()
    {
        return this.classSprite;
    }
}
