/*
 * Carries a SpriteBase and a Vector2 position, with storeEvent set false.
 */
using UnityEngine;

public class UISetCustomFadePanelEvent:GameEvent 
{
	public SpriteBase newSprite;
	public Vector2 pos;
	
	public UISetCustomFadePanelEvent (SpriteBase _newSprite,Vector2 _pos) 
	{
		newSprite = _newSprite;
		pos = _pos;
		storeEvent = false;
	}

}
