/*
 * Blacksmith slot whose constructor puts a new WhistleItem into the inherited item field.
 */
using UnityEngine;

public class  BlackSmith_Whistle : BlackSmith_Item
{
	public BlackSmith_Whistle() 
	{    
		item = new WhistleItem();
	}
}
