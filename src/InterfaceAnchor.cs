/*
 * Named, sized interface anchors registered with whichever interface manager exists. CreateNew
 * makes a GameObject, adds the anchor and registers it with the game manager, then tries the
 * kingdom manager, and otherwise parks it in the static dangling list. Destroy checks the managers
 * in that same order at destroy time.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class InterfaceAnchor : DDGameObject {
	public static List<InterfaceAnchor> danglingAnchors = new List<InterfaceAnchor>();
	
	protected string anchorName;
	
	public string Name{get{return anchorName;}}
	
	/// <summary>
	/// Adds half the size to the transform position and leaves z at 0: a position of (10, 4) with a
	/// 6 by 2 size gives (13, 5, 0).
	/// </summary>
	public Vector3 CenterPointWorld{get{return new Vector3(){x = transform.position.x + Width/2.0f, y = transform.position.y + Height/2.0f};}}
	
	public static InterfaceAnchor CreateNew (string _anchorName, float _inGameWidth, float _inGameHeight) {
		GameObject go = new GameObject();
		InterfaceAnchor newAnchor = (InterfaceAnchor)go.AddComponent (typeof(InterfaceAnchor));
		go.name = _anchorName;
		newAnchor.anchorName = _anchorName;
		newAnchor.Width = _inGameWidth;
		newAnchor.Height = _inGameHeight;
		if (GameManager.interfaceManager != null) {
			GameManager.interfaceManager.AddInterfaceAnchor (newAnchor);
		} else if (KingdomManager.interfaceManager != null) {
			KingdomManager.interfaceManager.AddInterfaceAnchor (newAnchor);
		} else {
			danglingAnchors.Add (newAnchor);
		}

		return newAnchor;
	}

	public override void Destroy () {
		// The same manager order as in CreateNew is checked, then the dangling list.
		if (GameManager.interfaceManager != null) {
			GameManager.interfaceManager.RemoveInterfaceAnchor (this);
		} else if (KingdomManager.interfaceManager != null) {
			KingdomManager.interfaceManager.RemoveInterfaceAnchor (this);
		} else if (danglingAnchors.Contains (this)) {
			danglingAnchors.Remove (this);
		}
		base.Destroy ();
	}
}
