/*
 * Blacksmith slot whose constructor puts a new ReallyBigSwordItem into the inherited item field.
 */
using UnityEngine;

public class  BlackSmith_ReallyBigSword : BlackSmith_Item
{
	public BlackSmith_ReallyBigSword() 
	{  
		item = new ReallyBigSwordItem();
	}
}
