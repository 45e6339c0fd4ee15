/*
 * Builds a toast announcing a newly unlocked enemy, with a localized caption followed by the
 * enemy's name, and the enemy's sprite. CreateNew stores the enemy and any child info panels, then
 * runs PopulatePanel before RefreshPanel and makes the panel visible. PopulatePanel reads myEnemy,
 * so the enemy has to be set before it runs.
 */
using UnityEngine;
using System.Collections.Generic;

public class ToastEnemyPanel : ToastPanelBase
{
    public TextMeshBase msgText;
    public SpriteBase image;
    public int width;

	public EnemyBase myEnemy;

	public ToastEnemyPanel ()
    {

	}
    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();

        RemoveOn = RemoveOnEnum.Never;
    }

	public static ToastEnemyPanel CreateNew (EnemyBase _enemy, List<ToastInfoPanelBase> _infoPanels)
	{
		GameObject instantiateTemp = new GameObject ();
		ToastEnemyPanel instantiatedDD = (ToastEnemyPanel)instantiateTemp.AddComponent (typeof (ToastEnemyPanel));

		instantiatedDD.myEnemy = _enemy;

		// A null list becomes an empty one, so childPanels is never null after creation.
		if (_infoPanels != null)
		{
			instantiatedDD.childPanels = _infoPanels;
		}
		else
		{
			instantiatedDD.childPanels = new List<ToastInfoPanelBase> ();
		}

		instantiatedDD.PopulatePanel ();
		instantiatedDD.RefreshPanel ();

		instantiatedDD.Visible = true;

        return instantiatedDD;
	}

    protected override void PopulatePanel()
    {

        SpriteBase back = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(49155, 18.333334f, 2.6666667f);
        SetBackground(back);

		base.PopulatePanel ();

		float xStart = 8f;

		msgText = TextMeshBase.CreateNew("fonts/DDcalli_18");
		AddChild (msgText);
        msgText.Text = textManager.GetText("Toast_EnemyUnlock") + myEnemy.Name;
		// Subtracting half the text width centres the caption on x = 8.
		msgText.transform.localPosition = new Vector3 (xStart - msgText.Width/2f, Height - 1f + 0.5f/3f, -0.1f);

		image = myEnemy.GetSprite (1f, 1f);
		AddChild (image);
		image.transform.localPosition = new Vector3 (Width-2.5f, 1.1f, -0.1f);
    }


}
