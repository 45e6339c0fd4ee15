/*
 * Builds the side panel whose button switches the kingdom to the map state, and enables that
 * button only while the kingdom has a Tavern. CreateNew sets the parent, PopulatePanel lays out
 * the button and its footer, and RefreshPanel applies the tavern check. Releasing the button
 * queues SetStateEvent with KingdomState.Map, which KingdomStateHandler processes.
 */
#region USINGS
using UnityEngine;
#endregion

public class KingdomSidePanel_GoAdventuring : KingdomSidePanel_Base
{
	#region VARIABLES
	
	protected PaperTextButton goAdvButton;

    #endregion

    #region CREATION

    public static KingdomSidePanel_GoAdventuring CreateNew(KingdomSideInfoPanel _parent)
    {
        GameObject newPanel = new GameObject();
        KingdomSidePanel_GoAdventuring panel = (KingdomSidePanel_GoAdventuring)newPanel.AddComponent(typeof(KingdomSidePanel_GoAdventuring));

        panel.parent = _parent;

        panel.PopulatePanel();
        panel.RefreshPanel();

        return panel;
    }

    protected override void PopulatePanel()
    {
        goAdvButton = PaperTextButton.CreateNew(6.0f, 3.0f, textManager.GetText("MapRose_Name"));
        AddChild(goAdvButton);
        // Centres the button: with Width 7.3333 and a button width of 6, x is 0.6667.
        goAdvButton.transform.localPosition = new Vector3((Width / 2) - (goAdvButton.Width / 2), 0.4f, -0.2f);
        goAdvButton.ButtonEnabled = true;
        goAdvButton.Color = new Color(0.5f, 1.0f, 0.5f);
        goAdvButton.AddEvent(MouseEventType.mouseRelease, typeof(SetStateEvent), KingdomState.Map);

        // The footer height wraps the button with 0.3 above it, for example 0.4 + 3 + 0.3 = 3.7
        // when the button height is 3.
        SpriteBase foot = SpriteLoader.GetSpriteLoader().CreatePaperSprite(baseWidth, goAdvButton.transform.localPosition.y + goAdvButton.Height + 0.3f);
        SetBackground(foot);

        base.PopulatePanel();
    }

    #endregion

    #region UPDATE

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        bool hasTavern = false;
        foreach (BuildingBase B in KingdomManager.kingdom.Buildings)
        {
            // An exact type match, so a building whose type derives from Tavern does not count.
            if (B.GetType() == typeof(Tavern))
            {
                hasTavern = true;
                break;
            }
        }

        // The button starts disabled and pushed back to z 2.0; only a tavern enables it and brings
        // it forward to z -0.2.
        goAdvButton.ButtonEnabled = false;
        goAdvButton.transform.localPosition = new Vector3(goAdvButton.transform.localPosition.x, goAdvButton.transform.localPosition.y, 2.0f);
        if (hasTavern)
        {
            goAdvButton.ButtonEnabled = true;
            goAdvButton.transform.localPosition = new Vector3(goAdvButton.transform.localPosition.x, goAdvButton.transform.localPosition.y, -0.2f);
        }
    }
    #endregion
}
