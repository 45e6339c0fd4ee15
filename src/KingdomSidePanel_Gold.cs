/*
 * Shows the kingdom's displayed gold with a coin icon and a title, and turns the figure red once
 * it reaches the gold cap. PopulatePanel builds the sprites and texts once. RefreshPanel runs from
 * CreateNew and on later refreshes; it rewrites the amount and recentres the coin and number as a
 * group, because the text width changes with the number of digits.
 */
#region USINGS
using UnityEngine;
#endregion

public class KingdomSidePanel_Gold : KingdomSidePanel_Base
{
	#region VARIABLES
	
	protected TextMeshBase titleText;
	protected TextMeshBase goldText;
	protected SpriteBase goldSprite;
	
	protected SpriteBase bgSprite;

    #endregion

    #region CREATION

    public static KingdomSidePanel_Gold CreateNew(KingdomSideInfoPanel _parent)
    {
        GameObject newPanel = new GameObject();
        KingdomSidePanel_Gold panel = (KingdomSidePanel_Gold)newPanel.AddComponent(typeof(KingdomSidePanel_Gold));

        panel.parent = _parent;

        panel.PopulatePanel();
        panel.RefreshPanel();

        return panel;
    }

    protected override void PopulatePanel()
    {
        Vector4 bgFrame = new Vector4(408, 320, 613, 398);
        Vector4 goldFrame = new Vector4(484, 50, 513, 79);

        bgSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", bgFrame, 6.8333335f, 2.6f);
        AddChild(bgSprite);

        titleText = TextMeshBase.CreateNew("fonts/PortCred_20");
        AddChild(titleText);
        titleText.DefaultColor = new Color(0.24f, 0.12f, 0.0f);
        titleText.Text = "Kingdom Gold";
        titleText.Width = 6.0f;

        goldText = TextMeshBase.CreateNew("fonts/Arial 32");
        goldText.DefaultColor = Color.white;
        AddChild(goldText);
        goldText.Text = "0";

        goldSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", goldFrame, 0.96666664f, 0.96666664f);
        AddChild(goldSprite);

        // The coin, a 0.1 gap and the number are centred together: with Width 7.3333, a coin
        // 0.9667 wide and text 1.0 wide, the group is 2.0667 wide and the coin starts at 3.6667 -
        // 1.0333 = 2.6333.
        goldSprite.transform.localPosition = new Vector3((Width / 2) - ((goldText.Width + goldSprite.Width + 0.1f) / 2), 0.4f, -0.1f);
        // The number sits just right of the coin, raised by half the coin's height plus half its
        // own.
        goldText.transform.localPosition = new Vector3(goldSprite.transform.localPosition.x + goldSprite.Width + 0.1f, goldSprite.transform.localPosition.y + (goldSprite.Height / 2) + (goldText.Height / 2), -0.1f);
        // The title is centred above the coin, 0.1 over its top edge plus its own height.
        titleText.transform.localPosition = new Vector3((Width / 2) - (titleText.Width / 2), goldSprite.transform.localPosition.y + goldSprite.Height + 0.1f + titleText.Height, -0.1f);

        SpriteBase foot = SpriteLoader.GetSpriteLoader().CreatePaperSprite(baseWidth, 2.6f);
        SetBackground(foot);

        // Placed after the footer is set, at z -0.09, just behind the texts and coin at -0.1.
        bgSprite.transform.localPosition = new Vector3(0.23f, 0.0f, -0.09f);

        base.PopulatePanel();
    }

    #endregion

    #region UPDATE

    public override void RefreshPanel()
    {
        // Refresh texts and positions
        goldText.Text = KingdomManager.kingdom.GoldDisplay.ToString();
        goldSprite.transform.localPosition = new Vector3((Width / 2) - ((goldText.Width + goldSprite.Width + 0.1f) / 2), 0.4f, -0.1f);
        goldText.transform.localPosition = new Vector3(goldSprite.transform.localPosition.x + goldSprite.Width + 0.1f, goldSprite.transform.localPosition.y + (goldSprite.Height / 2) + (goldText.Height / 2), -0.1f);

        // A GoldDisplay at or above GoldMax shows red, for example 500 of 500; any lower value
        // sets white again, so the colour follows each refresh.
        if (KingdomManager.kingdom.GoldDisplay >= KingdomManager.kingdom.GoldMax)
        {
            goldText.DefaultColor = Color.red;
        }
        else
        {
            goldText.DefaultColor = Color.white;
        }
    }
    #endregion
}
