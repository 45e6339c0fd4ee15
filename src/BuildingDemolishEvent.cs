/*
 * Carries the type of building to demolish in a TypeWrapper; BuildingHandler demolishes and
 * removes every kingdom building of exactly that type.
 */
using UnityEngine;
using System;
public class BuildingDemolishEvent :GameEvent{

	public	TypeWrapper		buildingType;
	public BuildingDemolishEvent()
	{}
	public BuildingDemolishEvent( Type _buildingType)
	{
		buildingType = new TypeWrapper( _buildingType);

		storeEvent = false;
		
	}
	
	public TypeWrapper BuildingType
    {
        get{ return buildingType;}
        set{buildingType = value;}
    }
}
