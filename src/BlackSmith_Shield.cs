/*
 * Blacksmith slot whose constructor puts a new ShieldItem into the inherited item field.
 */
using UnityEngine;
 

public class  BlackSmith_Shield : BlackSmith_Item {

	public BlackSmith_Shield() 
	{
		item = new ShieldItem();		
	}
	
} 
