/*
 * Builds the whole score screen in Awake, once the scene loads. It reads the run's score and loot
 * from the InfoCarrier object and creates the managers. It then adjusts gold and accolades to
 * match the run's outcome, lays out the backdrop, slide-in stat panels and buttons, and stores a
 * DungeonRunSaveData record on the carrier. Finally it raises the per-key best values in
 * EncouragementValues and queues the volume and paper-shuffle sound events. Update does nothing.
 */
using UnityEngine;

public class ScoreScreenManager : MonoBehaviour
{
	/// <summary>
	/// Set in Awake. These static fields hold the managers created for this scene.
	/// </summary>
	public static EventManager eventManager;

	public static AnimationManager animationManager;

	public static SoundManager soundManager;

	public static InfoCarrier infoCarrier;

	private ScoreData scoreData;

	private LootData lootData;

	private void Awake()
	{

		// Needs a scene object named "InfoCarrier" that has an InfoCarrier component.
		// GameObject.Find returns null otherwise, and the cast call would throw.
		infoCarrier = (InfoCarrier)GameObject.Find("InfoCarrier").GetComponent(typeof(InfoCarrier));
		scoreData = infoCarrier.ScoreData;
		lootData = infoCarrier.LootData;

		GameObject gameObject = new GameObject();
		gameObject.name = "RenderManager";
		gameObject.AddComponent(typeof(RenderManager));
		GameObject gameObject2 = new GameObject();
		gameObject2.name = "EventManager";
		eventManager = (EventManager)gameObject2.AddComponent(typeof(EventManager));
		GameObject gameObject3 = new GameObject();
		gameObject3.name = "AnimationManager";
		animationManager = (AnimationManager)gameObject2.AddComponent(typeof(AnimationManager));
		GameObject gameObject4 = new GameObject();
		gameObject4.name = "SoundManager";
		soundManager = (SoundManager)gameObject2.AddComponent(typeof(SoundManager));
		// The outcome rules run in this order. A run that was not won loses its accolades. A run
		// that was not survived loses both gold and accolades. A run in a dungeon that is not a
		// value dungeon keeps its accolades, but their scores and the gold are zeroed. For
		// example, survived but not won in a value dungeon: accolades are cleared and gold is
		// kept.
		if (!scoreData.victory)
		{
			scoreData.accolades.Clear();
		}

		if (!scoreData.survival)
		{
			lootData.goldTotal = 0;
			scoreData.accolades.Clear();
		}

		if (!InfoCarrier.GetInfoCarrier().IsValueDungeon)
		{
			lootData.goldTotal = 0;
			foreach (AccoladeBase accolade in scoreData.accolades)
			{
				accolade.Score = 0;
			}
		}

		// Handlers are added here, before the buttons that raise LeaveScoreScreenEvent and
		// RestartRunEvent are created further down.
		AddScoreHandlers();
		Color color = new Color(0.24f, 0.12f, 0f);
		SpriteBase spriteBase = SpriteLoader.GetSpriteLoader().CreateBorderedSprite("textures/UI/panels/ScoreAtlas", new Vector4(639f, 2f, 816f, 102f), 26.666666f, 20f, 0, 0, false);
		spriteBase.transform.localPosition = new Vector3(0f, 0f, 2f);
		SpriteBase spriteBase2 = SpriteLoader.GetSpriteLoader().CreateBorderedSprite("textures/UI/panels/ScoreAtlas", new Vector4(278f, 282f, 856f, 856f), 19.266666f, 19.133333f, 0, 0, false);
		spriteBase2.transform.localPosition = new Vector3(4f, 0.7f, 1.9f);
		SpriteBase spriteBase3 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/ScoreAtlas", new Vector4(2f, 201f, 104f, 392f), 3.4f, 6.366667f);
		spriteBase3.transform.localPosition = new Vector3(26.666666f - spriteBase3.Width, 20.033333f - spriteBase3.Height, -2f);
		SpriteBase spriteBase4 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/ScoreAtlas", new Vector4(107f, 201f, 547f, 268f), 14.666667f, 2.2333333f);
		spriteBase4.transform.localPosition = new Vector3(26.666666f - spriteBase4.Width, 0f, -2f);
		TextMeshBase textMeshBase = TextMeshBase.CreateNew("fonts/DDcalli_32");
		textMeshBase.DefaultColor = Color.white;
		textMeshBase.Text = TextManager.getTextManager().GetText("Kingdom_gold_display");
		textMeshBase.transform.localPosition = new Vector3(13.833333f, 1.45f, -2.5f);
		TextMeshBase textMeshBase2 = TextMeshBase.CreateNew("fonts/DDcalli_32");
		textMeshBase2.DefaultColor = Color.yellow;
		textMeshBase2.Text = "0";
		// The gold amount sits 0.2 units to the right of the label's right edge and starts at "0".
		// This text mesh is the one handed to MonsterKillStatPanel.
		textMeshBase2.transform.localPosition = new Vector3(textMeshBase.transform.localPosition.x + textMeshBase.Width + 0.2f, 1.45f, -2.5f);
		MonsterKillStatPanel monsterKillStatPanel = MonsterKillStatPanel.CreateNew(scoreData, lootData, textMeshBase2);
		BadgesStatPanel badgesStatPanel = BadgesStatPanel.CreateNew(scoreData);
		MainStatPanel mainStatPanel = MainStatPanel.CreateNew(scoreData);
		PrepStatPanel prepStatPanel = PrepStatPanel.CreateNew(scoreData);
		// Each stat panel is parented to a OnceOffMover at local origin, so it travels with the
		// mover from its start point to its end point over this time. For example, the main
		// panel's x goes from 27 to 27 - 24.533333 = 2.466667.
		float time = 1.5f;
		OnceOffMover onceOffMover = OnceOffMover.CreateNew(new Vector3(27f, 1f, -1f), new Vector3(27f - 16.466667f, 1f, -1f), time);
		onceOffMover.AddChild(monsterKillStatPanel);
		monsterKillStatPanel.transform.localPosition = new Vector3(0f, 0f, 0f);
		// The badges panel starts one unit below its own height under the origin, then rises to y
		// 0.1.
		OnceOffMover onceOffMover2 = OnceOffMover.CreateNew(new Vector3(0.5f, 0f - badgesStatPanel.Height - 1f, -1.5f), new Vector3(0.5f, 0.1f, -1.5f), time);
		onceOffMover2.AddChild(badgesStatPanel);
		badgesStatPanel.transform.localPosition = new Vector3(0f, 0f, 0f);
		OnceOffMover onceOffMover3 = OnceOffMover.CreateNew(new Vector3(27f, 5.266667f, -0.5f), new Vector3(27f - 24.533333f, 5.266667f, -0.5f), time);
		onceOffMover3.AddChild(mainStatPanel);
		mainStatPanel.transform.localPosition = new Vector3(0f, 0f, 0f);
		OnceOffMover onceOffMover4 = OnceOffMover.CreateNew(new Vector3(0f - prepStatPanel.Width - 1f, 5.5f, -0.8f), new Vector3(-0.4f, 5.5f, -0.8f), time);
		onceOffMover4.AddChild(prepStatPanel);
		prepStatPanel.transform.localPosition = new Vector3(0f, 0f, 0f);
		PaperTextButton paperTextButton = PaperTextButton.CreateNew(3.5f, 1f, TextManager.getTextManager().GetText("UI_Continue"), 1);
		paperTextButton.Visible = true;
		// Continue is right-aligned to x 26.166666. Restart is placed 0.25 units to its left.
		paperTextButton.transform.position = new Vector3(26.166666f - paperTextButton.Width, 0.5f, -2.5f);
		paperTextButton.AddEvent(MouseEventType.mouseRelease, typeof(LeaveScoreScreenEvent));
		PaperTextButton paperTextButton2 = PaperTextButton.CreateNew(3.5f, 1f, TextManager.getTextManager().GetText("System_RestartRun"), 0);
		paperTextButton2.Visible = true;
		paperTextButton2.transform.position = new Vector3(paperTextButton.transform.position.x - 0.25f - paperTextButton.Width, 0.5f, -2.5f);
		paperTextButton2.AddEvent(MouseEventType.mouseRelease, typeof(RestartRunEvent), true, false);
		// Restart is disabled only when the run both escaped and won.
		if (scoreData.survival && scoreData.victory)
		{
			paperTextButton2.ButtonEnabled = false;
		}

		// The record takes the current RunGuid before the carrier's RunGuid is set to null.
		DungeonRunSaveData dungeonRunSaveData = new DungeonRunSaveData(infoCarrier.RunGuid, (infoCarrier.SaveData).UniqueSaveID);
		InfoCarrier.GetInfoCarrier().RunGuid = null;
		dungeonRunSaveData.Class = new TypeWrapper(infoCarrier.ClassChoice);
		dungeonRunSaveData.Race = new TypeWrapper(infoCarrier.RaceChoice);
		dungeonRunSaveData.Escape = scoreData.survival;
		dungeonRunSaveData.Victory = scoreData.victory;
		dungeonRunSaveData.Time = scoreData.playTime;
		dungeonRunSaveData.DungeonType = new TypeWrapper(infoCarrier.Dungeon);
		// Badges keep only the earned accolades whose flag is also in AvailableAccolades, OR'd
		// together and stored as an int. For example, available flags A|B and earned B and C give
		// just B.
		AccoladesEnum accoladesEnum = AccoladesEnum.None;
		foreach (var accolade2 in scoreData.accolades)
		{
			if ((InfoCarrier.GetInfoCarrier().AvailableAccolades & accolade2.FlagEnum) > 0)
			{
				accoladesEnum |= accolade2.FlagEnum;
			}
		}

		dungeonRunSaveData.Badges = (int)accoladesEnum;
		infoCarrier.DungeonRunData = dungeonRunSaveData;
		// Counts the activity entries that have a non-null enemy as monster kills.
		int totalMonsterKills = 0;
		foreach (ActivityListStruct activityList in scoreData.activityList)
		{
			if (activityList.enemy != null)
			{
				totalMonsterKills++;
			}
		}

		UpdateEncouragementData("totalDamageDealt", scoreData.totalDamageDealt);
		UpdateEncouragementData("totalDamageTaken", scoreData.totalDamageTaken);
		UpdateEncouragementData("totalHealthRegen", scoreData.healthRegen);
		UpdateEncouragementData("totalManaSpent", scoreData.numManaSpend);
		UpdateEncouragementData("totalMonsterKills", totalMonsterKills);
		UpdateEncouragementData("totalBonusXP", scoreData.bonusXP);
		UpdateEncouragementData("totalConversionPoints", scoreData.conversionPoints);
		UpdateEncouragementData("bossDamagePercent", scoreData.bossDmgPercent);
		UpdateEncouragementData("totalLevelUps", scoreData.numLevelUps);
		UpdateEncouragementData("totalPiety", scoreData.pietyGained);
		UpdateEncouragementData("totalGoldSpent", scoreData.goldSpent);
		UpdateEncouragementData("totalItemsUsed", scoreData.itemsUsed);
		// Volume events use the carrier's stored levels. The music volume event is queued only
		// when a MusicManager exists.
		EventManager.AddEvent(new VolumeSetEvent(infoCarrier.VolumeMaster));
		EventManager.AddEvent(new EffectsVolumeSetEvent(infoCarrier.EffectsVolumeMaster));
		if (MusicManager.GetMusicManager() != null)
		{
			EventManager.AddEvent(new MusicSetGlobalVolumeEvent(MusicManager.GetMusicManager().Volume));
		}

		// Queues four paper-shuffle sounds, with the arguments 0, 0.3, 0.5 and 0.8.
		EventManager.AddEvent(new AudioPaperShuffleEvent(0f));
		EventManager.AddEvent(new AudioPaperShuffleEvent(0.3f));
		EventManager.AddEvent(new AudioPaperShuffleEvent(0.5f));
		EventManager.AddEvent(new AudioPaperShuffleEvent(0.8f));
	}

	private void AddScoreHandlers()
	{
		EventManager.AddHandler(new ScoreScreenHandler());
		EventManager.AddHandler(new MouseOverHandler());
		EventManager.AddHandler(new StatsHandler());
		EventManager.AddHandler(new SystemHandler());
		EventManager.AddHandler(new AnimationHandler());
		EventManager.AddHandler(new SoundHandler());
		EventManager.AddHandler(new DungeonSaveLoadHandler());
		// The hide-loading-panel event goes to the end of the queue, behind the events already
		// queued.
		EventManager.AddEventAtEndOfQueue(new UIHideLoadingPanelEvent());
	}

	/// <summary>
	/// Keeps the highest value ever seen for each key, and skips the five tutorial dungeons
	/// entirely. A missing key is added with the value as it is. A stored 120 with a new 90 stays
	/// 120; a new 150 replaces it.
	/// </summary>
	public void UpdateEncouragementData(string _key, int _value)
	{
		if (infoCarrier.Dungeon != typeof(TutorialDungeonLiveFire) && infoCarrier.Dungeon != typeof(TutorialDungeon01) && infoCarrier.Dungeon != typeof(TutorialDungeon02)
		    && infoCarrier.Dungeon != typeof(TutorialDungeon03) && infoCarrier.Dungeon != typeof(TutorialDungeon04))
		{
			if (infoCarrier.EncouragementValues.ContainsKey(_key))
			{
				if (_value > infoCarrier.EncouragementValues[_key])
				{
					infoCarrier.EncouragementValues[_key] = _value;
				}
			}
			else
			{
				infoCarrier.EncouragementValues.Add(_key, _value);
			}
		}
	}

	private void Update()
	{
	}
}
