/*
 * Blacksmith slot whose constructor puts a new SwordItem into the inherited item field.
 */
using UnityEngine;

public class  BlackSmith_Sword : BlackSmith_Item {

	public BlackSmith_Sword() 
	{ 
		item = new SwordItem();
	} 

} 
