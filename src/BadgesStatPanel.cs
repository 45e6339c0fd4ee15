/*
 * Builds a score-screen panel that lists every unlocked accolade as a badge in a grid. CreateNew
 * stores the score data before PopulatePanel runs, because PopulatePanel reads it. Each badge
 * starts dark. An accolade that also appears in the score data is drawn in white with beige name
 * text, and it gets a "New!" label when its flag is absent from the victory mask. The grid has
 * three columns, but the first row holds only two badges.
 */
using UnityEngine;

public class BadgesStatPanel : InfoPanelBase
{
	public BadgesStatPanel()
	{
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();

		RemoveOn = RemoveOnEnum.Never;
	}

	/// <summary>
	/// If this is null, the inner loop over scoreData.accolades throws as soon as any accolade is
	/// available.
	/// </summary>
	private ScoreData scoreData;
    public static BadgesStatPanel CreateNew(ScoreData _scoreData)
	{
		GameObject go = new GameObject();
		BadgesStatPanel infoPanel = (BadgesStatPanel)go.AddComponent(typeof(BadgesStatPanel));

		infoPanel.scoreData = _scoreData;

		// Create the background
		infoPanel.PopulatePanel();

		infoPanel.Visible = true;
		infoPanel.RefreshPanel();

		return infoPanel;
	}

	protected override void PopulatePanel()
	{
		Color grey = new Color(0.24f, 0.12f, 0.00f);
		Color beige = new Color(1f, 0.93333334f, 0.8666667f);

        // The paper background measures 13.1 by 5.5 units.
        SpriteBase back = SpriteLoader.GetSpriteLoader().CreatePaperSprite(13.1f, 5.5f, 1);
		
		SetBackground(back);

		SpriteBase underback = SpriteLoader.GetSpriteLoader().CreateBorderedSprite("textures/UI/panels/ScoreAtlas", new Vector4(645, 192, 723, 270), back.Width, back.Height, 26, 26, false);
		AddChild(underback);
		// This layer is offset 0.2 right and 0.2 down from the paper and placed at z 0.1.
		underback.transform.localPosition = new Vector3(0.2f, -0.2f, 0.1f);

		SpriteBase header = SpriteLoader.GetSpriteLoader().CreateStretchedBorderedSprite("textures/UI/panels/ScoreAtlas", new Vector4(639, 105, 723, 189), 12.766666f, 5.1666665f, 28, 28, 28, 28);
		AddChild(header);
		header.transform.localPosition = new Vector3(0.16666667f, 0.16666667f, -0.05f);

		// Header
		SpriteBase headerBottomImage = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/ScoreAtlas", new Vector4(757, 235, 914, 277), 5.233333f, 1.4f);
		header.AddChild(headerBottomImage);
		// The image is anchored at the header's top-right corner, nudged 0.1 right and about 0.033
		// up.
		headerBottomImage.transform.localPosition = new Vector3(header.Width - headerBottomImage.Width + 0.1f, header.Height - headerBottomImage.Height + 0.033333335f, -0.01f);

		TextMeshBase headerText = TextMeshBase.CreateNew("fonts/DDcalli_24");
		AddChild(headerText);
		headerText.DefaultColor = grey;
		headerText.Text = textManager.GetText("ScoreScreen_Badges");
		// The title is right-aligned 1 unit in from the panel's right edge and 0.5 below its top.
		headerText.transform.localPosition = new Vector3(Width - 1f - headerText.Width, Height - 0.5f, -0.1f);

        int xSlot = 0;
        int ySlot = 0;
        // maxYSlot only sets the row spacing; nothing limits how many rows are drawn.
        int maxXSlot = 3;
        int maxYSlot = 4;

		foreach (AccoladeBase accolade in KingdomObject.GetFullAccoladeList())
		{
			// Only accolades whose flag is set in the available mask get a badge; the others are
			// skipped entirely.
			if ((InfoCarrier.GetInfoCarrier().AvailableAccolades & accolade.FlagEnum) > 0)
			{
				ButtonBase badgeButton = ButtonBase.CreateNew(1, 1, accolade.GetSprite(), null, null, null);
				AddChild(badgeButton);
				badgeButton.transform.localPosition = new Vector3(0, 0, -0.1f);
				badgeButton.ToolTip = accolade.Description;
                // Badges start nearly black, and the score loop below turns earned ones white.
                badgeButton.Color = new Color(0.1f, 0.1f, 0.1f, 1);

                // For a width of 13.1, the columns are 12.1 / 3 + 0.2 ≈ 4.23 apart from 0.5,
                // giving x ≈ 0.5, 4.73 and 8.97.
                float xPos = ((Width - 1f) / maxXSlot + 0.2f) * xSlot + 0.5f;
                // Rows step down by (Height - 1) / 4 from 0.5 below the top; for a height of 5.5
                // that is 1.125 per row.
                float yPos = Height - badgeButton.Height - ((Height - 1f) / maxYSlot) * ySlot - 0.5f;
				badgeButton.transform.localPosition = new Vector3(xPos, yPos, -0.1f);

				xSlot++;
				// This is the normal wrap after three badges in a row.
				if (xSlot >= maxXSlot)
				{
					xSlot = 0;
					ySlot++;
				}
                // forcefully move accolades away from the new-flag at the top
                if (ySlot == 0 && xSlot >= maxXSlot - 1)
                {
                    // This only happens on row 0. After the second badge xSlot is 2, which meets
                    // maxXSlot - 1, so the first row holds two badges and every later row holds
                    // three.
                    xSlot = 0;
                    ySlot++;
                }


				// name
				TextMeshBase nameText = TextMeshBase.CreateNew("fonts/PortCred_16");
				badgeButton.AddChild(nameText);
				nameText.DefaultColor = new Color(0.039215688f, 0.039215688f, 0.039215688f, 1);
				nameText.Text = accolade.Name;
				// The name sits 0.2 right of the badge, with y at half the badge height plus half
				// the text height.
				nameText.transform.localPosition = new Vector3(badgeButton.Width + 0.2f, (badgeButton.Height / 2) + (nameText.Height / 2), -0.1f);

				foreach (AccoladeBase scoreAccolade in scoreData.accolades)
				{
					// Earned accolades are matched by concrete type against those stored in the
					// score data.
					if (scoreAccolade.GetType() == accolade.GetType() && (InfoCarrier.GetInfoCarrier().AvailableAccolades & accolade.FlagEnum) > 0)
					{
						// deactivate shade
						badgeButton.Color = Color.white;
						nameText.DefaultColor = beige;

						// A zero result against the victory mask is what marks the badge as new.
						if ((InfoCarrier.GetInfoCarrier().VictoryAccolades & accolade.FlagEnum) == 0)
							AttachNewText(badgeButton);
					}
				}
			}
		}
	}

    /// <summary>
    /// Draws the label as one text at z -0.1 with eight "New!" copies at z -0.05 around it. Each
    /// copy is offset by 0 or about ±0.033 in x and about ±0.033 in y from the point (0.2, 1.1).
    /// </summary>
    private void AttachNewText(DDGameObject _parent)
    {
        TextMeshBase NE = TextMeshBase.CreateNew("fonts/Arial 20");
        _parent.AddChild(NE);
        NE.Text = "!#a#!New!";
        NE.transform.localPosition = new Vector3(0.2f, 0.2f + 0.9f, -0.1f);

        TextMeshBase N = TextMeshBase.CreateNew("fonts/Arial 20");
        _parent.AddChild(N);
        N.Text = "New!";
        N.transform.localPosition = new Vector3(0.2f - 0.03333f, 0.2f + 0.8666f, -0.05f);

        TextMeshBase E = TextMeshBase.CreateNew("fonts/Arial 20");
        _parent.AddChild(E);
        E.Text = "New!";
        E.transform.localPosition = new Vector3(0.2f - 0.03333f, 0.2f + 0.9333f, -0.05f);

        TextMeshBase W = TextMeshBase.CreateNew("fonts/Arial 20");
        _parent.AddChild(W);
        W.Text = "New!";
        W.transform.localPosition = new Vector3(0.2f + 0.03333f, 0.2f + 0.8666f, -0.05f);

        TextMeshBase S = TextMeshBase.CreateNew("fonts/Arial 20");
        _parent.AddChild(S);
        S.Text = "New!";
        S.transform.localPosition = new Vector3(0.2f + 0.03333f, 0.2f + 0.9333f, -0.05f);

        TextMeshBase NW = TextMeshBase.CreateNew("fonts/Arial 20");
        _parent.AddChild(NW);
        NW.Text = "New!";
        NW.transform.localPosition = new Vector3(0.2f - 0.03333f, 0.2f + 0.9f, -0.05f);

        TextMeshBase SW = TextMeshBase.CreateNew("fonts/Arial 20");
        _parent.AddChild(SW);
        SW.Text = "New!";
        SW.transform.localPosition = new Vector3(0.2f + 0.03333f, 0.2f + 0.9f, -0.05f);

        TextMeshBase NE_2 = TextMeshBase.CreateNew("fonts/Arial 20");
        _parent.AddChild(NE_2);
        NE_2.Text = "New!";
        NE_2.transform.localPosition = new Vector3(0.2f + 0.0f, 0.2f + 0.8666f, -0.05f);

        TextMeshBase SE = TextMeshBase.CreateNew("fonts/Arial 20");
        _parent.AddChild(SE);
        SE.Text = "New!";
        SE.transform.localPosition = new Vector3(0.2f + 0.0f, 0.2f + 0.9333f, -0.05f);
    }
}
