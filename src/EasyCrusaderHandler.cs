/*
 * Listens for ItemSpawnEvent and sets ConversionValue to 15 on spawned items whose type derives
 * from GlyphItem (GlyphItem itself excluded).
 */
using UnityEngine;

public class EasyCrusaderHandler : GameEventHandler {
	public EasyCrusaderHandler() : base( 10 ) {
		typeList.Add( typeof( ItemSpawnEvent ) );
	}

	public virtual void ProcessGameEvent( ItemSpawnEvent _event ) {
		if (_event.item.GetType().IsSubclassOf(typeof(GlyphItem))){
			_event.item.ConversionValue = 15;
		}
	}
}
