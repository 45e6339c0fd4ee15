/*
 * Builds the trophy card that follows a trophy toast: a price line and the trophy's picture on a
 * paper backdrop sized to fit them. CreateNew stores the trophy and the cap flag before
 * PopulatePanel, which reads both, then refreshes and shows the card. Update normalises the text
 * and image once the card stops moving. When the card is actioned, the picture flies to an
 * interface anchor or to the last Taxidermist in the kingdom, and can credit the trophy's value to
 * the gold display. OnScreen opens that building's panel.
 */
using UnityEngine;

public class ToastInfoTrophyPanel : ToastInfoPanelBase
{	
	public TextMeshBase trophyText;
	public SpriteBase image;
	public bool newTrophy;
	public bool goldCapReached;

	/// <summary>
	/// The sold trophy. It supplies the name, value and sprite number, and its type keys the
	/// interface anchor used in Action.
	/// </summary>
	public MonsterHeadItem myTrophy;
	
	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		
		RemoveOn = RemoveOnEnum.Never;
	}
	
	// Update is called once per frame
	public void Update()
	{
		base.Update();
		
		// normalisedText makes this run once per stop rather than on every frame.
		if (stoppedMoving && !normalisedText)
		{
			normalisedText = true;
			trophyText.NormalisePosition();
			image.NormalisePosition();
		}
		
	}

	public static ToastInfoTrophyPanel CreateNew(MonsterHeadItem _trophy, bool _goldCapReached)
	{
		GameObject panelGO = new GameObject();
		
		ToastInfoTrophyPanel panelScript = (ToastInfoTrophyPanel) panelGO.AddComponent(typeof(ToastInfoTrophyPanel));
		
		// Both fields must be set before PopulatePanel, which reads them to pick and format the
		// text.
		panelScript.myTrophy = _trophy;
		panelScript.goldCapReached = _goldCapReached;
		
		panelScript.PopulatePanel();
		
		panelScript.RefreshPanel();
		
		panelScript.Visible = true;
		
		return panelScript;
	}
	

	protected override void PopulatePanel()
	{
		trophyText = TextMeshBase.CreateNew("fonts/PortCred_20");
		trophyText.DefaultColor = new Color(0.24f, 0.12f, 0f);
		trophyText.Width = widthVar - 1;
		AddChild(trophyText);
		
		// At the gold cap the format gets only the name. Otherwise it also gets the value.
		if (goldCapReached)
		{
			trophyText.Text = string.Format(textManager.GetText("Toast_TrophyPrice_Cap"), myTrophy.Name);
		}
		else 
		{
			trophyText.Text = string.Format(textManager.GetText("Toast_TrophyPrice"), myTrophy.Name, myTrophy.Value);
		}
		
		
		// & 1023 keeps the low ten bits and & -1024 keeps the rest. For the two high values
		// matched below, the low bits get a new high part, for example 14340 gives 4 | 43008 =
		// 43012. The image is still null then, so the fallback loads that number at scale 2. Any
		// other number is loaded as given at scale 1, and only if that returns null does the
		// fallback load the bare low bits.
		int imageSprite = myTrophy.SpriteNumber & 1023;
		if ((myTrophy.SpriteNumber & -1024) == 14336)
		{
			imageSprite |= 43008;
		}
		else if ((myTrophy.SpriteNumber & -1024) == 15360)
		{
			imageSprite |= 44032;
		}
		else
		{
			image = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(myTrophy.SpriteNumber, 1f, 1f);
		}
		
		if (image == null)
		{
			image = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(imageSprite, 2, 2);
		}
		
		AddChild(image);
		
		// The text sits its own height plus 0.6 up, and the image 0.3 above the text. The
		// backdrop's height is the image top plus 1, so it covers both.
		trophyText.transform.localPosition = new Vector3(widthVar / 2 - trophyText.Width / 2, 0.4f + trophyText.Height + 0.2f, -0.1f);
		image.transform.localPosition = new Vector3(widthVar/2 - image.Width/2, trophyText.transform.localPosition.y + 0.3f, -0.1f);
		
		SpriteBase background = SpriteLoader.GetSpriteLoader().CreatePaperSprite(widthVar, image.transform.localPosition.y + image.Height + 1, 0);

		SetBackground(background);
		
		base.PopulatePanel();
	}
	
	
	public override void RefreshPanel()
	{
		// parent first!
		base.RefreshPanel();
		trophyText.NormalisePosition();
		image.NormalisePosition();
	}
	
	public override void Action()
	{
		base.Action();
		
		BuildingBase trophyManBuilding = null;
		
		// Keeps the last building in the list whose exact type is Taxidermist, so subclasses don't
		// match. Without one, Action does nothing beyond the base call.
		foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
		{
			if (building.GetType() == typeof(Taxidermist))
			{
				trophyManBuilding = building;
			}
		}
		
		// find out if a taxidermist building exists
		if (trophyManBuilding != null)
		{
			// The image is detached from this card so it travels as a child of the animation.
			RemoveChild(image);
			
			InterfaceAnchor ourAnchor = KingdomManager.interfaceManager.GetInterfaceAnchor("trophy_" + myTrophy.GetType().ToString());
			
			if (ourAnchor != null)
			{
				// The animation starts 1 unit right of and above the image. The image's local (-1,
				// -1) below cancels that, so it begins where it was drawn.
				AnimPosLerp animScript = AnimPosLerp.CreateNew(image.transform.position + new Vector3(1f, 1f, 0f), ourAnchor, 1, true);
			
				animScript.AddChild(image);
				image.LocalPosition = new Vector3(-1f, -1f, 0);
				// At the gold cap no gold update is queued for the end of the flight.
				if (goldCapReached == false)
				{
					animScript.AddEndEvent(typeof(UIUpdateGoldDisplay), new object[]{myTrophy.Value});
				}
				animScript.Play();
			}
			else {
				// With no anchor for this trophy type, the image flies to 20 units above the
				// Taxidermist's overlay centre and keeps its own z.
				AnimPosLerp animScript = AnimPosLerp.CreateNew(image.transform.position + new Vector3(1f, 1f, 0f), new Vector3(trophyManBuilding.OverlayCentrePoint.x, trophyManBuilding.OverlayCentrePoint.y + 20, image.transform.position.z), 1, true);
			
				animScript.AddChild(image);
				image.LocalPosition = new Vector3(-1f, -1f, 0);
				if (goldCapReached == false)
				{
					animScript.AddEndEvent(typeof(UIUpdateGoldDisplay), new object[]{myTrophy.Value});
				}
				animScript.Play();
			}
			
		}
		
	}
	
	public override void OnScreen()
	{
		base.OnScreen();
		BuildingBase trophyManBuilding = null;
		
		// Same last-Taxidermist search as Action. Its building panel opens when the card first
		// comes on screen.
		foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
		{
			if (building.GetType() == typeof(Taxidermist))
			{
				trophyManBuilding = building;
			}
		}
		
		// find out if a taxidermist building exists
		if (trophyManBuilding != null)
		{
			trophyManBuilding.ShowBuildingPanel();
		}
	}


}
