/*
 * Toast showing a caller-supplied message with a fixed icon on a fixed background. CreateNew
 * stores the message and any info cards before PopulatePanel reads them, then refreshes and shows
 * the panel. No card of its own is added.
 */
using UnityEngine;
using System.Collections.Generic;

public class ToastTextPanel : ToastPanelBase
{
	public TextMeshBase msgText;
	public SpriteBase image;
	public int width;
	
	public string myMessage;
	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		
		RemoveOn = RemoveOnEnum.Never;
		
		
	}
	
	public static ToastTextPanel CreateNew(string _message, List<ToastInfoPanelBase> _infoPanels)
	{
		GameObject panelGO = new GameObject();
		
		ToastTextPanel panelScript = (ToastTextPanel) panelGO.AddComponent(typeof(ToastTextPanel));
		
		panelScript.myMessage = _message;
		
		if (_infoPanels != null)
		{
			panelScript.childPanels = _infoPanels;
		}
		else
		{
			// A null list becomes empty so Action has a list to read.
			panelScript.childPanels = new List<ToastInfoPanelBase>();
		}

		panelScript.PopulatePanel();
		
		panelScript.RefreshPanel();
		
		panelScript.Visible = true;
		
		return panelScript;
	}
	
	
	protected override void PopulatePanel()
	{
		// get our frame size & create the background
		SpriteBase backgroundSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(49157, 18.333334f, 2.6666667f);
		SetBackground(backgroundSprite);
		
		base.PopulatePanel();
		// add the message
		msgText = TextMeshBase.CreateNew("fonts/DDcalli_18");
		
		AddChild(msgText);
		
		// find the centre of the panel
		
		float centreBit = 8;

		// The message is shown as given, with no width check or font fallback, unlike the quest
		// and task toasts.
		msgText.Text = myMessage;
		
		msgText.transform.localPosition = new Vector3(centreBit - msgText.Width / 2, Height - 0.8333333f, -0.1f);
		
		image = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3083, 1f, 1f);
		
		AddChild(image);
	
		image.transform.localPosition = new Vector3(this.Width - 2.3f, 1.1f, -0.1f);
		
		
		
	}
}
