/*
 * Pairs a TextMeshBase with an int increase and, unlike most events here, leaves storeEvent
 * unchanged.
 */
using UnityEngine;

public class UIIncreaseGoldTextValue:GameEvent 
{
	public int increase;
	public TextMeshBase textMesh;
	
	public UIIncreaseGoldTextValue (TextMeshBase _textMesh,int _increase) 
	{
		textMesh = _textMesh;
		increase = _increase;
	}	

	/// <summary>
	/// Appends the amount; for example, an increase of 25 ends the text with "by 25".
	/// </summary>
	public override string ToString ()
	{
		return base.ToString() + " increase the gold amount by " + increase;
	}
	
}
