/*
 * Displays one player race as a codex page: flavour text about its building, its description,
 * three tilted sample portraits over a backdrop, a building picture and the race name.
 * PopulatePanel builds everything bottom-up from y 0.2, placing each element from the position and
 * height of the one below it. It sets Height to the top of the portrait backdrop plus 0.2.
 * CreateNew must assign the race and width first, since both are read while populating. The file
 * also declares three codex events that carry an entry key, or a target codex panel with either an
 * entry or a category and page.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CodexRacePanel : CodexBasePanel
{
	protected TextMeshBase 		name;
	protected TextMeshBase 		descRace;
	protected TextMeshBase 		descBuilding;
	
	protected SpriteBase 		portrait1;
	protected SpriteBase 		portrait2;
	protected SpriteBase 		portrait3;
	
	protected SpriteBase 		portraitBG;
	protected SpriteBase 		buildingPortrait;
	protected SpriteBase 		buildingPortraitBG;
	
	protected SpriteBase 		seperatorSprite;
	protected SpriteBase 		seperatorSprite2;

	protected PlayerRace 		myRace;
	
	/// <summary>
	/// Pool of class portrait names. Each portrait draws one and removes it, so the three portraits
	/// show different classes.
	/// </summary>
	protected List<string> 		classPortraits = new List<string>();

	public static CodexRacePanel CreateNew(PlayerRace _race, float _width)
	{
		GameObject holdingObject = new GameObject();
		CodexRacePanel panel = (CodexRacePanel)holdingObject.AddComponent(typeof(CodexRacePanel));		
				
		panel.myRace = _race;		
		panel.Width = _width;
		
		panel.PopulatePanel();
		panel.RefreshPanel();
				
		return panel;
	}
		
    protected override void PopulatePanel()
    {

		classPortraits.Add("Assassin");
		classPortraits.Add("Rogue");
		classPortraits.Add("Thief");
		
		classPortraits.Add("Berserker");
		classPortraits.Add("Fighter");
		classPortraits.Add("Warlord");
		
		classPortraits.Add("Monk");
		classPortraits.Add("Priest");
		classPortraits.Add("Paladin");
		
		classPortraits.Add("Bloodmage");
		classPortraits.Add("Sorcerer");
		classPortraits.Add("Wizard");

		classPortraits.Add("Crusader");
		classPortraits.Add("Tinker");
		classPortraits.Add("Transmuter");


		// Bottom margin, also reused as general spacing throughout the layout.
		float yoff = 0.2f;

		seperatorSprite2 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", new Vector4(2, 379, 292, 395), 9.666667f, 0.53333336f);
		AddChild(seperatorSprite2);
		seperatorSprite2.transform.localPosition = new Vector3(Width / 2f - seperatorSprite2.Width / 2f, yoff, -0.1f);

		descBuilding = TextMeshBase.CreateNew("fonts/Arial 24");
		descBuilding.DefaultColor = new Color(0.24f, 0.12f, 0f);
		descBuilding.Width = Width;
		descBuilding.Text = textManager.GetText("RaceFlav_" + myRace.Name);
		AddChild(descBuilding);
		// Each element's y is its anchor's top plus its own height, which stacks the elements
		// upward.
		descBuilding.transform.localPosition = new Vector3(0, seperatorSprite2.transform.localPosition.y + seperatorSprite2.Height + descBuilding.Height, -0.1f);

		seperatorSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", new Vector4(2, 361, 292, 377), 9.666667f, 0.53333336f);
		AddChild(seperatorSprite);
		seperatorSprite.transform.localPosition = new Vector3(Width/2f - seperatorSprite.Width/2f, descBuilding.transform.localPosition.y, -0.1f);

		descRace = TextMeshBase.CreateNew("fonts/Arial 24");
		descRace.DefaultColor = new Color(0.24f, 0.12f, 0f);
		descRace.Width = Width;
		descRace.Text = myRace.Description;
		AddChild(descRace);
		descRace.transform.localPosition = new Vector3(0, seperatorSprite.transform.localPosition.y + seperatorSprite.Height + descRace.Height, -0.1f);

		portraitBG = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", new Vector4(425, 553, 574, 647), 4.9666667f, 3.1333334f);
		AddChild(portraitBG);
		portraitBG.transform.localPosition = new Vector3(-0.3f, descRace.transform.localPosition.y + yoff, -0.2f);

		// The texture path joins the race's portrait folder, an optional Fem suffix and a class
		// name. UseFem runs before UseClassName because C# concatenates left to right. The three
		// portraits use slightly different z values and rotations so they overlap in a fixed
		// order.
		portrait1 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/" + myRace.PortraitName + UseFem() + "/" + UseClassName(), new Vector4(0, 0, 128, 128), 2f, 2f);
		AddChild(portrait1);
		portrait1.transform.localPosition = new Vector3(portraitBG.transform.localPosition.x + 0.13f, portraitBG.transform.localPosition.y + 0.34f, -0.1f);
		portrait1.transform.eulerAngles = new Vector3(0, 0, 354.1f);


		portrait2 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/" + myRace.PortraitName + UseFem() + "/" + UseClassName(), new Vector4(0, 0, 128, 128), 2f, 2f);
		AddChild(portrait2);
		portrait2.transform.localPosition = new Vector3(portraitBG.transform.localPosition.x + 1.7f, portraitBG.transform.localPosition.y + 0.68f, -0.11f);
		portrait2.transform.eulerAngles = new Vector3(0, 0, 9f);


		portrait3 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/" + myRace.PortraitName + UseFem() + "/" + UseClassName(), new Vector4(0, 0, 128, 128), 2f, 2f);
		AddChild(portrait3);
		portrait3.transform.localPosition = new Vector3(portraitBG.transform.localPosition.x + 2.55f, portraitBG.transform.localPosition.y + 0.71f, -0.12f);
		portrait3.transform.eulerAngles = new Vector3(0, 0, 352.2f);	


		// The building picture comes from the race's sprite number. Its frame is placed 0.2 left,
		// 0.1 down and 0.01 further along z.
		buildingPortrait = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(myRace.BuildingSpriteNum, 4.4f, 2.1666667f);
		AddChild(buildingPortrait);
		buildingPortrait.transform.localPosition = new Vector3(portraitBG.transform.localPosition.x + portraitBG.Width + yoff, portraitBG.transform.localPosition.y + yoff, -0.1f);

		buildingPortraitBG = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", new Vector4(425, 481, 563, 550), 4.6f, 2.3f);
		AddChild(buildingPortraitBG);
		buildingPortraitBG.transform.localPosition = buildingPortrait.transform.localPosition + new Vector3(-0.2f, -0.1f, 0.01f);


		name = TextMeshBase.CreateNew("fonts/PortCred_20");
		name.DefaultColor = new Color(0.24f, 0.12f, 0f);
		name.Text = myRace.Name;
		AddChild(name);
		name.transform.localPosition = new Vector3(portraitBG.transform.localPosition.x + portraitBG.Width + (yoff * 2), portraitBG.transform.localPosition.y + portraitBG.Height, -0.1f);

		Height = portraitBG.transform.localPosition.y + portraitBG.Height + yoff;

		ClearBackground();
    }
	
	private string UseFem()
	{
		// The integer overload of Range excludes its upper bound, giving 0 to 99. Values 51 to 99,
		// 49 of the 100, select the female set.
		int randomValue = UnityEngine.Random.Range(0, 100);

		if (randomValue > 50)
			return "Fem";
		
		return string.Empty;
	}

	private string UseClassName()
	{
		// Picks a random index over the remaining names. The removal means later calls choose from
		// fewer names.
		int randomValue = UnityEngine.Random.Range(0, classPortraits.Count);
		string picture = classPortraits[randomValue];
		classPortraits.RemoveAt(randomValue);

		return picture;
	}

    public override void RefreshPanel()
    {
        base.RefreshPanel();

		name.NormalisePosition();
		descBuilding.NormalisePosition();
		descRace.NormalisePosition();
    }

	/// <summary>
	/// The new marker appears only once: the key is removed from the profile's new-entry set before
	/// the marker is attached to the first portrait, so later calls do nothing.
	/// </summary>
	public override void MarkAsRead(string _codexString)
	{
		if (InfoCarrier.GetInfoCarrier().CodexEntriesNew.Contains(_codexString))
		{
			InfoCarrier.GetInfoCarrier().CodexEntriesNew.Remove(_codexString);
			DDGameObject newSymbol = CodexBasePanel.GetNewSymbol();
			portrait1.AddChild(newSymbol);
			newSymbol.transform.localPosition = new Vector3(-0.2f, portrait1.Height + 0.2f, -0.1f);
		}
	}

}

/// <summary>
/// Carries the key of a codex entry. Like the two events below, it sets storeEvent to false.
/// </summary>
public class CodexRemoveEntryEvent: GameEvent
{
	public string codexEntryKey;

	public CodexRemoveEntryEvent(string _codexEntryKey)
	{
		codexEntryKey = _codexEntryKey;
		storeEvent = false;
	}
}

/// <summary>
/// Names the codex panel and the entry key to seek within it.
/// </summary>
public class CodexSeekItemEvent: GameEvent
{
	public CodexMainPanel codexPanel;
	public string codexEntry;

	public CodexSeekItemEvent(CodexMainPanel _codexPanel, string _codexEntry)
	{
		codexPanel = _codexPanel;
		codexEntry = _codexEntry;
		storeEvent = false;
	}
}

/// <summary>
/// Names the codex panel, a category and a page number within that category.
/// </summary>
public class CodexSetPageEvent : GameEvent
{
	public CodexMainPanel codexPanel;
	public CodexCategoryEnum category;
	public int pageNum;

	public CodexSetPageEvent(CodexMainPanel _codexPanel, CodexCategoryEnum _category, int _pageNum)
	{
		codexPanel = _codexPanel;
		category = _category;
		pageNum = _pageNum;
		storeEvent = false;
	}
}
