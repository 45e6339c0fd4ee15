/*
 * Builds the top panel of a quest info display: a white title from the quest name, a header sprite
 * picked by how tall that title wraps, the first paragraph of the quest description, and a tall
 * paper background that carries a QuestPanel_Attach pointing back at this panel. CreateNew sets
 * parent before PopulatePanel because layout reads parent.Quest, and then RefreshPanel snaps the
 * three parts with NormalisePosition. Update repeats that snap once after the base movement sets
 * stoppedMoving, using the shared normalisedText flag so it does not run on every frame.
 */
using UnityEngine;

public class QuestPanel_Header : QuestPanel_Base
{
    override public float TargetY
    {
        get { return base.TargetY; }
        // The assigned value is ignored, and the target is always 19 minus Height, so TargetY +
        // Height is 19; a panel 3.2 high targets 16.8.
        set { base.TargetY = 19 - Height; }
    }

    protected TextMeshBase titleText;
    protected TextMeshBase descText;
    protected SpriteBase headerSprite;
    protected PaperTextButton closeButton;

    new public void Update()
    {
        base.Update();
        // normalisedText is set first, so later frames skip this block.
        if(stoppedMoving && !normalisedText)
        {
            normalisedText = true;
            titleText.NormalisePosition();
            descText.NormalisePosition();
            headerSprite.NormalisePosition();
        }
    }

    public static QuestPanel_Header CreateNew(QuestInfoPanel _parent)
    {
        GameObject obj = new GameObject();
        QuestPanel_Header newButton = (QuestPanel_Header)obj.AddComponent(typeof(QuestPanel_Header));
        // parent has to be set before PopulatePanel, which reads parent.Quest.
        newButton.parent = _parent;
        newButton.PopulatePanel();
        newButton.RefreshPanel();
        return newButton;
    }

    protected override void PopulatePanel()
    {
        titleText = TextMeshBase.CreateNew("fonts/PortCred_20");
        AddChild(titleText);
        titleText.Alignment = DDTextAlignment.centre;
        titleText.DefaultColor = Color.white;
        titleText.Text = parent.Quest.Name;
        // Width is set after Text, so the Height read just below is the wrapped height at
        // 4.3333335 units.
        titleText.Width = 4.3333335f;

        float checkTheCheck = 0;
        // A title taller than 1 unit takes the taller header sprite (2.6666667 instead of 1.3) and
        // raises it by 0.26666668 when it is placed below.
        if (titleText.Height > 1f)
        {
            headerSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(53249, 6.6666665f, 2.6666667f);
            checkTheCheck = 0.26666668f;
        }
        else
        {
            headerSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(51213, 6.6666665f, 1.3f);
        }
        AddChild(headerSprite);

        string descString = parent.Quest.Description;
        // Only the text before the first blank line is kept, so "Find the key.\n\nMore" becomes
        // "Find the key."; a description that starts with "\n\n" gives index 0 and is kept whole.
        if (descString.IndexOf("\n\n") > 0)
        {
            descString = descString.Substring(0, descString.IndexOf("\n\n"));
        }

        descText = TextMeshBase.CreateNew("fonts/Arial 24");
        AddChild(descText);
        descText.DefaultColor = new Color(0.24f, 0.12f, 0.0f);
        descText.Text = descString;
        descText.Width = 6f;

        // Title, a 0.5 gap, description and a 0.4 bottom margin; for a title of 0.8 and a
        // description of 1.5 this gives 3.2.
        Height = titleText.Height + 0.5f + descText.Height + 0.4f;
        Width = baseWidth;

        ClearBackground();
        SpriteBase offBackGround = SpriteLoader.GetSpriteLoader().CreatePaperSprite(baseWidth, 16.5f, 1);
        AddChild(offBackGround);
        // The background is 16.5 high and is shifted down by 16.5 - Height so its top meets the
        // panel's top; at Height 3.2 its y is -13.3.
        offBackGround.transform.localPosition = new Vector3(0f, -16.5f + Height, 0f);

        QuestPanel_Attach atta = (QuestPanel_Attach)offBackGround.gameObject.AddComponent(typeof(QuestPanel_Attach));
        offBackGround.gameObject.AddComponent(typeof(BoxCollider));
        atta.Panel = this;
        
        headerSprite.transform.localPosition = new Vector3((Width/2f) - headerSprite.Width/ 2f - 0.3f, Height - (headerSprite.Height) + checkTheCheck, -0.1f);
        titleText.transform.localPosition = new Vector3((Width / 2f) + 0.4f, Height - 0.2f, -0.15f);
        // The description starts 0.5 below the bottom of the title, the same 0.5 gap counted in
        // Height.
        descText.transform.localPosition = new Vector3((Width / 2f) - descText.Width / 2f, titleText.transform.localPosition.y - titleText.Height - 0.5f, -0.1f);

        descText.NormalisePosition();
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();
        titleText.NormalisePosition();
        descText.NormalisePosition();
        headerSprite.NormalisePosition();
    }
}
