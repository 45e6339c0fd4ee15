/*
 * Lays out a fixed list of monster head types in a three-column grid of icon buttons, each with a
 * coin sprite and a gold value beneath it. The header, title and background are then placed above
 * the last row. The value shown is the kingdom's stored value for that head type if there is one.
 * Otherwise it is a default that depends on how many values are stored, and the button is tinted.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A panel to set a gold value on a particular monster head
/// </summary>
public class BuildingPanel_Trophies : BuildingPanel_Base
{
	protected TextMeshBase titleText;
	protected SpriteBase headerSprite;

    /// <summary>
    /// Spawns a new building panel
    /// </summary>
    /// <param name="_parent"></param>
    /// <returns></returns>
    public static BuildingPanel_Trophies CreateNew(BuildingBasePanel_new _parent)
    {
        GameObject gameObject = new GameObject();
        BuildingPanel_Trophies panel = (BuildingPanel_Trophies)gameObject.AddComponent(typeof(BuildingPanel_Trophies));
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
        headerSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(51206, 6.6666665f, 1.3f);
        AddChild(headerSprite);
        titleText = TextMeshBase.CreateNew("fonts/PortCred_20");
        titleText.DefaultColor = Color.black;
        AddChild(titleText);
        titleText.Text = textManager.GetText("BuildingPanel_Trophies");
        titleText.Width = 5f;

        List<Type> trophyComponents = new List<Type>();

        // Eighteen head types are listed, which the three-column grid lays out in six rows.
        trophyComponents.Add(typeof(WarlockHead));
        trophyComponents.Add(typeof(WraithHead));
        trophyComponents.Add(typeof(ZombieHead));
        trophyComponents.Add(typeof(NagaHead));
        trophyComponents.Add(typeof(SerpentHead));
        trophyComponents.Add(typeof(VampireHead));
        trophyComponents.Add(typeof(GorgonHead));
        trophyComponents.Add(typeof(MeatManHead));
        trophyComponents.Add(typeof(MinotaurHead));
        trophyComponents.Add(typeof(GoblinHead));
        trophyComponents.Add(typeof(GolemHead));
        trophyComponents.Add(typeof(GooBlobHead));
        trophyComponents.Add(typeof(DragonSpawnHead));
        trophyComponents.Add(typeof(DruidHead));
        trophyComponents.Add(typeof(GoatHead));
        trophyComponents.Add(typeof(AnimatedArmourHead));
        trophyComponents.Add(typeof(BanditHead));
        trophyComponents.Add(typeof(DjinnHead));

        // Columns and rows are counted from 1, and curY keeps the top edge of the latest button
        // placed.
        int xCount = 3;
        float curY = 0f;
        int xCurrent = 1;
        int yCurrent = 1;
        foreach (Type trophyComponentType in trophyComponents)
        {
            MonsterHeadItem trophyComponent = (MonsterHeadItem)InstanceBuilder.Build(trophyComponentType);
            ButtonBase tempButton = ButtonBase.CreateNew(1, 1, trophyComponent.CreateSprite(1, 1));
            AddChild(tempButton);
            // Columns are centred on quarters of baseWidth (1/4, 2/4, 3/4), and rows rise by
            // button height plus 0.8. With height 1, row 1 is at 0.8 and row 6 at 0.8 + 5 × 1.8 =
            // 9.8.
            tempButton.transform.localPosition = new Vector3(baseWidth / (xCount + 1) * xCurrent - tempButton.Width / 2, 0.8f + ((yCurrent - 1) * (tempButton.Height + 0.8f)), -0.15f);
            // Each button carries an anchor named from trophy_ and the head type's full name.
            InterfaceAnchor anchor = InterfaceAnchor.CreateNew("trophy_" + trophyComponentType.ToString(), 1, 1);
            tempButton.AddChild(anchor);
            anchor.transform.localPosition = new Vector3(0, 0, -1);

            TextMeshBase tempText = TextMeshBase.CreateNew("Fonts/Arial 24");
            tempText.DefaultColor = new Color(0.24f, 0.12f, 0);
            int defaultValue = 150;
            // The default depends only on how many trophy values are stored: 1 gives 150, 2 gives
            // 200, 3 gives 250, and 0 or 4 or more give 300. The 150 assigned first is always
            // replaced by the switch.
            int totalValue = KingdomManager.kingdom.MonsterTrophyValues.Count;
            switch (totalValue)
            {
                case 1: defaultValue = 150; break;
                case 2: defaultValue = 200; break;
                case 3: defaultValue = 250; break;
                default: defaultValue = 300; break;
            }
            tempButton.ToolTip = trophyComponent.Name;
            SpriteBase coinSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3072, 0.5f, 0.5f);
            AddChild(coinSprite);
            // A stored value for this head type is shown as is; otherwise the button takes the
            // text colour and the default value is shown.
            if (KingdomManager.kingdom.MonsterTrophyValues.ContainsKey(trophyComponentType))
            {
                tempText.Text = KingdomManager.kingdom.MonsterTrophyValues[trophyComponentType].ToString();
            }
            else
            {
                tempButton.Color = new Color(0.24f, 0.12f, 0);
                tempButton.MouseOut();
                tempText.Text = defaultValue.ToString();
            }
            AddChild(tempText);
            // Coin and value are centred as a pair under the button: the pair spans text width +
            // 0.1 + coin width, and the coin sits one coin height below the button.
            coinSprite.transform.localPosition = new Vector3(tempButton.LocalPosition.x + tempButton.Width / 2 - (tempText.Width + 0.1f + coinSprite.Width) / 2, tempButton.transform.localPosition.y - coinSprite.Height, -0.1f);
            tempText.transform.localPosition = new Vector3(coinSprite.LocalPosition.x + coinSprite.Width + 0.1f, tempButton.transform.localPosition.y - 0.1f, -0.1f);
            tempText.NormalisePosition();

            xCurrent++;
            curY = tempButton.transform.localPosition.y + tempButton.Height;
            // After the third column, the next head starts a new row at column 1.
            if (xCurrent > xCount)
            {
                xCurrent = 1;
                yCurrent++;
            }
        }

        // The header is placed 0.2 above curY; with six rows of height 1 that is 10.8 + 0.2 = 11.
        headerSprite.transform.localPosition = new Vector3(Width / 2 - headerSprite.Width / 2, curY + 0.2f, -0.1f);
        titleText.transform.localPosition = new Vector3(Width / 2 - titleText.Width / 2, headerSprite.transform.localPosition.y + headerSprite.Height - (22 / 60f), -0.15f); // 2 pixels is 1/30, or 1/60 of a unit, down

        SpriteBase bkg = SpriteLoader.GetSpriteLoader().CreatePaperSprite(baseWidth, titleText.transform.localPosition.y + 0.3f);
        SetBackground(bkg);

        base.PopulatePanel();
    }
}
