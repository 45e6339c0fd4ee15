/*
 * Shows the first race offered by the parent building: its description and flavour text, its icon
 * in a button with its name beside it, and a header and title. These are stacked upward from the
 * bottom, with a paper background sized to reach 0.3 above the title.
 */
using UnityEngine;

/// <summary>
/// A panel to show the race offered by the building
/// </summary>
public class BuildingPanel_Races : BuildingPanel_Base
{
    protected TextMeshBase titleText;
    protected TextMeshBase descText;
    protected TextMeshBase nameText;
    protected PrepOverlayButton raceButton;
    protected SpriteBase headerSprite;

    /// <summary>
    /// Spawns a new building panel
    /// </summary>
    /// <param name="_parent"></param>
    /// <returns></returns>
    public static BuildingPanel_Races CreateNew(BuildingBasePanel_new _parent)
    {
        GameObject gameObject = new GameObject();
        BuildingPanel_Races panel = (BuildingPanel_Races)gameObject.AddComponent(typeof(BuildingPanel_Races));
        panel.parent = _parent;
        panel.PopulatePanel();
        panel.RefreshPanel();
        return panel;
    }

    /// <summary>
    /// Builds the panel
    /// </summary>
    protected override void PopulatePanel()
    {
        // Only RaceTypes[0] is shown, so indexing an empty RaceTypes throws; the false argument
        // matches how the puzzle panel builds races.
        PlayerRace race = (PlayerRace)InstanceBuilder.Build(parent.Building.RaceTypes[0], new object[] { false } );

        // The description
        descText = TextMeshBase.CreateNew("fonts/Arial 24");
        AddChild(descText);
        descText.DefaultColor = new Color(0.24f, 0.12f, 0);
        // The flavour text is looked up by the key RaceFlav_ plus the race name and follows a
        // blank line.
        descText.Text = race.Description + "\n\n" + textManager.GetText("RaceFlav_" + race.Name);
        descText.Width = 6f;
        // The y uses the description's own height plus 0.3, and the icon row above is positioned
        // from this y.
        descText.transform.localPosition = new Vector3(Width / 2 - descText.Width / 2, descText.Height + 0.3f, -0.1f);

        // And the race button
        PrepOverlayButton tempButton = PrepOverlayButton.CreateNew(PrepType.Race);
        AddChild(tempButton);
        tempButton.enabled = true;
        tempButton.OverlayIcon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(race.SpriteNum, 1f, 1f);
        // The icon is centred on one third of the panel width and placed 0.5 above the
        // description's position.
        tempButton.transform.localPosition = new Vector3(Width / 3 - tempButton.Width / 2, descText.transform.localPosition.y + 0.5f, -0.2f);

        nameText = TextMeshBase.CreateNew("fonts/PortCred_20");
        AddChild(nameText);
        nameText.DefaultColor = new Color(0.24f, 0.12f, 0);
        nameText.Text = race.Name;
        nameText.Width = 6f;
        // The name sits 0.3 to the right of the icon and is vertically centred on it.
        nameText.transform.localPosition = new Vector3(tempButton.transform.localPosition.x + tempButton.Width + 0.3f, tempButton.transform.localPosition.y + tempButton.Height / 2 + nameText.Height / 2, -0.1f);

        headerSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(51204, 6.6666665f, 1.3f);
        AddChild(headerSprite);
        titleText = TextMeshBase.CreateNew("fonts/PortCred_20");
        AddChild(titleText);
        titleText.DefaultColor = Color.black;
        titleText.Text = textManager.GetText("BuildingPanel_races");
        titleText.Width = 5f;

        // And position all
        headerSprite.transform.localPosition = new Vector3(Width / 2 - headerSprite.Width / 2, tempButton.transform.localPosition.y + tempButton.Height + 0.4f, -0.1f);
        titleText.transform.localPosition = new Vector3(Width / 2 - titleText.Width / 2, headerSprite.transform.localPosition.y + headerSprite.Height - (22 / 60f), -0.15f); // 2 pixels is 1/30, or 1/60 of a unit, down

        // The background height follows the title's position, so the whole stack sets the panel
        // size.
        SpriteBase bkg = SpriteLoader.GetSpriteLoader().CreatePaperSprite(baseWidth, titleText.transform.localPosition.y + 0.3f);
        SetBackground(bkg);

        base.PopulatePanel();
    }
}
