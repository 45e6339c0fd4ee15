/*
 * Shows one god as a small panel with the god's name and a "Worship" button. CreateNew stores the
 * god before PopulatePanel reads it, then refreshes, which replaces the name with the god's
 * LastMessage. Both a release on the button and PlayerInteract end up firing UIGodMenuEvent with
 * this god.
 */
using UnityEngine;

public class GodInfoPanel : InfoPanelBase 
{
	public TextMeshBase godText;
	public ButtonBase pickButton;
	public GodBase god;
	
	/// <summary>
	/// The panel is marked never to be removed automatically, so it stays until something destroys
	/// it.
	/// </summary>
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		
		RemoveOn = RemoveOnEnum.Never;
	}
	
	public static GodInfoPanel CreateNew(GodBase _god)
	{
		GameObject newObj = new GameObject();
		GodInfoPanel newPanel = (GodInfoPanel)newObj.AddComponent(typeof(GodInfoPanel));
		newPanel.god = _god;
		newPanel.PopulatePanel();
		newPanel.RefreshPanel();
		
		
		return newPanel;
	}
	
	protected override void PopulatePanel()
	{
		godText = TextMeshBase.CreateNew();
		godText.Text = god.Name;
		godText.Width = 6f;
		AddChild(godText);
		float x = 0.55f;
		godText.transform.localPosition = new Vector3(x, Height - 2f, -1f);
		
		pickButton = TextButton.CreateNew(3f, 1, "Worship");
		pickButton.AddEvent(MouseEventType.mouseRelease, typeof(UIGodMenuEvent), new object[] {god});
		AddChild(pickButton);
		pickButton.transform.localPosition = new Vector3(2.5f, 2f, -1f);
		tabImageNum = god.SpriteNumber;
	}
	
	/// <summary>
	/// Forwards the interaction to the button's release event, but only while the button is
	/// enabled.
	/// </summary>
	public override void PlayerInteract()
	{
		base.PlayerInteract();
		
		if (pickButton.ButtonEnabled)
			pickButton.FireEvent(MouseEventType.mouseRelease);
	}
	
	public override void RefreshPanel()
	{
		base.RefreshPanel();
		
		godText.Text = god.LastMessage;
		Debug.Log("TEXT CHANGED");
	}
}
