/*
 * Shows one god's piety log as a tabbed info panel. CreateNew attaches the component to a new
 * GameObject, stores the god, registers an event handler so new log entries reach AddGodMessage,
 * then builds and refreshes the contents. The message list is the god's own PietyEffectManager,
 * created on the god if missing, so entries outlive any single panel. Destroy unregisters the
 * handler before base teardown.
 */
using UnityEngine;

public class GodActiveInfoPanel : InfoPanelBase 
{
	public DDGameObject messageBox;
	private GodActiveInfoPanelHandler myHandler;
	public PietyEffectManager godMessages;
	public TextMeshBase godText;
	public TextMeshBase titleText;
	public TextMeshBase godNameText;
	public GodBase god;
	
	public GodActiveInfoPanel() {}
	
	protected override void SetupDDGameObject() 
	{
		base.SetupDDGameObject ();
		// Never lets the panel persist instead of being removed by the base class's automatic
		// clean-up.
		RemoveOn = RemoveOnEnum.Never;
	}
	
	public static GodActiveInfoPanel CreateNew(GodBase _god)
	{
		GameObject newObject = new GameObject();
		GodActiveInfoPanel newMe =(GodActiveInfoPanel)newObject.AddComponent(typeof(GodActiveInfoPanel));
		// god must be set before PopulatePanel, which reads its name and piety log.
		newMe.god = _god;
	
		newMe.myHandler = new GodActiveInfoPanelHandler(newMe);
		EventManager.AddHandler(newMe.myHandler);
		
		newMe.PopulatePanel();
		newMe.RefreshPanel();
		
		return newMe;
	}
	
	protected override void PopulatePanel()
	{
		SpriteBase back = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29702, 6.9333334f, 9.6f);

		SetBackground(back);
		
		spriteNumber = 6;
		
		titleText = TextMeshBase.CreateNew("fonts/DDCalli_24");
		titleText.Text = "!#0.2,0.16,0.2#!" + TextManager.getTextManager().GetText("God_PietyLog");
		titleText.Width = 6.6f;
		AddChild(titleText);
		// Subtracting half the text width from half the panel width centres the title
		// horizontally.
		titleText.transform.localPosition = new Vector3(Width / 2 - titleText.Width / 2, 9.3f, -1);
		
		godNameText = TextMeshBase.CreateNew("fonts/DDCalli_18");
		godNameText.Text = god.Name;
		godNameText.Width = 6.6f;
		AddChild(godNameText);
		godNameText.transform.localPosition = new Vector3(Width / 2 - godNameText.Width / 2, 8.5f, -1);
		
		tabImageNum = 3087;
		
		// Creating the log lazily here means the first panel for a god starts it and later panels
		// reuse the same entries.
		if(god.PietyLog == null)
		{
			god.PietyLog = new PietyEffectManager();
		}
		godMessages = god.PietyLog;
		
		messageBox = DDGameObject.CreateNew(Width - 1, Height - 2.5f);
		AddChild(messageBox);
		messageBox.transform.localPosition = new Vector3(0.4f, 0.5f, -0.1f);
		godMessages.SetPortrait(messageBox, 8);
	}
	
	public override void RefreshPanel ()
	{
		base.RefreshPanel ();
		godMessages.ClearBoldText();
	}
	
	public void AddGodMessage(PietyEffectBase _effect)
	{
		godMessages.AddEffect(_effect);
	}
	
	public override void Destroy ()
	{
		// Removing the handler stops log events being delivered to a destroyed panel.
		EventManager.RemoveHandler(myHandler);
		base.Destroy ();
	}

	public override SpriteBase GetTabSprite()
	{
		SpriteBase tabSprite = base.GetTabSprite();
		
		if(tabSprite != null)
		{
			InterfaceAnchor anchor = InterfaceAnchor.CreateNew("GodInfoPanelTabAnchor", 1, 1);
			tabSprite.AddChild(anchor);
			anchor.transform.localPosition = new Vector3(0, 0, 0);
		}
		
		return tabSprite;
	}
	
}
