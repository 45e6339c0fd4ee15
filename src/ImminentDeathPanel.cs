/*
 * Edge-fade overlay whose shader _Alpha and _Percent values are animated each frame by Update.
 * SendIn fades the overlay in and starts a pulse in _Percent, and SendOut fades it out. Build it
 * with CreateNew so that myMaterial is set before Update reads it.
 */
using UnityEngine;

/// <summary>
/// class for the info panel in dungeons.
/// </summary>
public class ImminentDeathPanel : InfoPanelBase
{
	private bool comingIn = false;
	private bool goBeyond = false;

	private float currentTime = 100;
	private float minPercent = 0.02f;
	private float maxPercent = 0.08f;
	private float currentPercent = 0.05f;

	private float currentAlpha;
	private float changePerSecond = 2;
	private float changePerFrame = 0.03f;
	private float maxAlpha = 0.75f;

	private Material myMaterial;

	public ImminentDeathPanel()
	{
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		this.RemoveOn = RemoveOnEnum.Never;
	}

	public static ImminentDeathPanel CreateNew()
	{
		GameObject obj = new GameObject();
		ImminentDeathPanel luPanel = (ImminentDeathPanel)obj.AddComponent(typeof(ImminentDeathPanel));
		luPanel.PopulatePanel();
		luPanel.RefreshPanel();
		return luPanel;
	}

	protected override void PopulatePanel()
	{
		SpriteBase bgSprite = SpriteLoader.GetSpriteLoader().CreateEdgeFadeSprite(26.7f, 20f);
		this.myMaterial = bgSprite.renderer.sharedMaterial;
		this.myMaterial.SetFloat("_Alpha", 0);
		this.SetBackground(bgSprite);

		transform.position = new Vector3(bgSprite.Width/2, bgSprite.Height/2, -7f);

	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();
		
		this.Visible = true;
		

	}

	public void Update()
	{
		// The step is per second scaled by frame time. At 2 per second, alpha rises from 0 to 0.75
		// in 0.375 s and falls back in 0.75 s at half the rate.
		changePerFrame = Time.deltaTime * changePerSecond;

		if (comingIn && currentAlpha < maxAlpha)
		{
			currentAlpha += changePerFrame;
			if (currentAlpha > maxAlpha)
			{
				currentAlpha = maxAlpha;
			}
			this.myMaterial.SetFloat("_Alpha", currentAlpha);
		}

		if (!comingIn && currentAlpha > 0)
		{
			currentAlpha -= changePerFrame/2.0f;
			if (currentAlpha < 0)
			{
				currentAlpha = 0;
			}
			this.myMaterial.SetFloat("_Alpha", currentAlpha);
		}

		if (goBeyond)
		{
			// _Percent moves at a tenth of the alpha rate, 0.2 per second. It climbs to 0.08,
			// clears goBeyond and then sinks back to 0.02.
			currentPercent += changePerFrame / 10f;
			if (currentPercent > maxPercent)
			{
				currentPercent = maxPercent;
				goBeyond = false;
			}
			this.myMaterial.SetFloat("_Percent", currentPercent);
			
		}
		else if (currentPercent != minPercent)
		{
			currentPercent -= changePerFrame / 10f;
			if (currentPercent < minPercent)
			{
				currentPercent = minPercent;
			}
			this.myMaterial.SetFloat("_Percent", currentPercent);
		}
	}

	public void SendOut ()
	{
		if (comingIn)
		{
			comingIn = false;
		}
	}

	public void SendIn ()
	{
		if (!comingIn)
		{
			this.Visible = true;
			comingIn = true;
		}
		// goBeyond is set on every call, so each SendIn restarts the pulse, even while the panel
		// is already fading in.
		goBeyond = true;
	}
}
