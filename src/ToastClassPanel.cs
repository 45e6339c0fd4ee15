/*
 * A toast that announces a class. CreateNew stores the class and the info panels, using an empty
 * list for null, then calls PopulatePanel, then RefreshPanel, then makes the toast visible.
 * PopulatePanel reads myClass for the text and sprite, so myClass must be set before it runs.
 * SetupDDGameObject sets RemoveOn to Never after the base setup.
 */
using UnityEngine;
using System.Collections.Generic;

public class ToastClassPanel : ToastPanelBase
{
	public TextMeshBase msgText;
	public SpriteBase image;
	public int width;
	public PlayerClass myClass;
	
	public ToastClassPanel() : base()
	{
	}
	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}
	public static ToastClassPanel CreateNew( PlayerClass _class, List<ToastInfoPanelBase> _infoPanels )
	{
		GameObject toastObj = new GameObject();
		ToastClassPanel toast = (ToastClassPanel)toastObj.AddComponent( typeof( ToastClassPanel ) );
		toast.myClass = _class;
		if( _infoPanels != null )
		{
			toast.childPanels = _infoPanels;
		}
		else
		{
			toast.childPanels =  new List<ToastInfoPanelBase>();
		}
		toast.PopulatePanel();
		toast.RefreshPanel();
		toast.Visible = true;
		return toast;
	}
	
	protected override void PopulatePanel()
	{
		SpriteBase border = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( 49154, 18.333334f, 2.6666667f );
		SetBackground( border );
		base.PopulatePanel();
		
		float msgTextX = 8f;
		
		msgText = TextMeshBase.CreateNew( "fonts/DDcalli_18" );
		AddChild( msgText );
		msgText.Text = textManager.GetText( "Toast_ClassUnlock" ) + myClass.Name;
		// Subtracting half the text width centres it horizontally on x = 8, and it sits 0.8333333
		// below the panel's Height.
		msgText.transform.localPosition = new Vector3( msgTextX - msgText.Width / 2f, Height - 0.8333333f, -0.1f );

		//add image
		image = myClass.GetSprite();
		AddChild( image );
		// The class sprite sits 2.2 in from the panel's right edge, and, like the text, at z -0.1.
		image.transform.localPosition = new Vector3( Width - 2.2f, 1.1f, -0.1f );
	}
}
