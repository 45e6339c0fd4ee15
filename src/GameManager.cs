/*
 * Scene startup: Start finds the InfoCarrier and then creates one GameObject per manager, keeping
 * each component in a static field so other code can reach it. The player is built from the class
 * and race choices in InfoCarrier, quests and advisor tasks are set up, handlers for stats, codex,
 * saving and music are registered, and the stored volume levels are queued as events. Last, it
 * checks the Steam client or a cached Steam ID and sets InfoCarrier.TestOnline when that check
 * does not pass.
 */
using System.Text;
using UnityEngine;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// These statics are assigned only in Start, so they stay unset until this component has
    /// started.
    /// </summary>
    public static GridManager gridManager;
    public static EventManager eventManager;
    public static MouseFollower mouseFollower;
    public static InterfaceManager interfaceManager;
    public static QuestManager questManager;
    public static PlayerObject player;
    public static InfoCarrier infoCarrier;
    public static AnimationManager animationManager;
    public static SoundManager soundManager;

    public static DungeonBuilderBase dungeon;


    // Use this for initialization
    void Start()
    {

        // A scene object named InfoCarrier must already exist; everything below reads choices and
        // settings from it.
        infoCarrier = GameObject.Find("InfoCarrier").GetComponent(typeof(InfoCarrier)) as InfoCarrier;


        GameObject renderManagerObject = new GameObject();
        renderManagerObject.name = "RenderManager";
        renderManagerObject.AddComponent(typeof(RenderManager));




        GameObject eventManagerObject = new GameObject();
        eventManagerObject.name = "EventManager";
        // The event manager is created before any AddHandler or AddEvent call in this method.
        eventManager = eventManagerObject.AddComponent("EventManager") as EventManager;
        EventManager.AddHandler(new GameHandler());

        GameObject mouseFollowerObject = new GameObject();
        mouseFollowerObject.name = "MouseFollower";
        mouseFollower = mouseFollowerObject.AddComponent("MouseFollower") as MouseFollower;



        GameObject playerObject = new GameObject();
        playerObject.name = "Player";
        player = playerObject.AddComponent("PlayerObject") as PlayerObject;
        // Gender is forced only when exactly one of ForceFemale and ForceMale is set; with both or
        // neither set, IsFemale keeps the player's own value.
        if (infoCarrier.ForceFemale != infoCarrier.ForceMale)
        {
            player.IsFemale = infoCarrier.ForceFemale;
        }
        PlayerClass playerclass = InstanceBuilder.Build(infoCarrier.ClassChoice) as PlayerClass;
        // The race is built after IsFemale is settled because it is given that value.
        PlayerRace playerrace = InstanceBuilder.Build(infoCarrier.RaceChoice, player.IsFemale) as PlayerRace;

        player.SetupPlayer(playerrace, playerclass);




        GameObject gridManagerObject = new GameObject();
        gridManagerObject.name = "GridManager";
        gridManager = gridManagerObject.AddComponent("GridManager") as GridManager;


        GameObject interfaceManagerObject = new GameObject();
        interfaceManagerObject.name = "InterfaceManager";
        interfaceManager = interfaceManagerObject.AddComponent("InterfaceManager") as InterfaceManager;


        GameObject animationManagerObject = new GameObject();
        animationManagerObject.name = "Animation Manager";
        animationManager = animationManagerObject.AddComponent(typeof(AnimationManager)) as AnimationManager;


        GameObject soundManagerObject = new GameObject();
        soundManagerObject.name = "Sound Manager";
        soundManager = soundManagerObject.AddComponent(typeof(SoundManager)) as SoundManager;

        GameObject questManagerObject = new GameObject();
        questManagerObject.name = "QuestManager";
        questManager = interfaceManagerObject.AddComponent(typeof(QuestManager)) as QuestManager;
        // Dungeon quests are set up from the quest data carried in InfoCarrier.
        questManager.SetupDungeonQuests(infoCarrier.QuestData);

        infoCarrier.IgnoreSaveFail = true;

        // Advisor tasks attach their handlers only outside puzzle dungeons.
        if(!InfoCarrier.GetInfoCarrier().IsPuzzleDungeon)
        {
            foreach(TaskBase task in infoCarrier.ActiveAdvisorTasks)
            {
                 task.AddHandler();
            }
        }
        EventManager.AddHandler(new StatsHandler());

        EventManager.AddHandler(new CodexHandler());


        EventManager.AddHandler(new DungeonSaveLoadHandler());

        // Stored volumes are sent as events for their handlers to apply; the music volume is
        // queued only when a MusicManager exists.
        EventManager.AddEvent(new VolumeSetEvent(infoCarrier.VolumeMaster));
        EventManager.AddEvent(new EffectsVolumeSetEvent(infoCarrier.EffectsVolumeMaster));
        if (MusicManager.GetMusicManager() != null)
        {
            EventManager.AddEvent(new MusicSetGlobalVolumeEvent(MusicManager.GetMusicManager().Volume));
        }

        EventManager.AddHandler(new MusicHandler());

        

        // With a Steam interface present, the app must be available and subscribed; then stats are
        // stored and the Steam ID, plus an MD5 of the ID, the text DD and the ID again, are cached
        // in PlayerPrefs. Either failed check sets TestOnline.
        if (Steamworks.SteamInterface != null)
        {
            if (Steamworks.SteamInterface.IsAvailable)
            {

                if (Steamworks.SteamInterface.Apps.IsSubscribed())
                {

                    Steamworks.SteamInterface.Stats.StoreStats();
                    string steamID = Steamworks.SteamInterface.User.GetSteamID().ToString();
                    PlayerPrefs.SetString("dd_user_steamID", steamID);
                    PlayerPrefs.SetString("dd_user_valid_04", md5.MD5(steamID + "DD" + steamID));
                }
                else
                {
                    infoCarrier.TestOnline = true;
                }
            }
            else
            {
                infoCarrier.TestOnline = true;
            }

        }
        else if (PlayerPrefs.HasKey("dd_user_steamID") && PlayerPrefs.HasKey("dd_user_valid_04"))
        {
            string dd_user_steamID = PlayerPrefs.GetString("dd_user_steamID");
            if (PlayerPrefs.GetString("dd_user_valid_04") != md5.MD5(dd_user_steamID + "DD" + dd_user_steamID))
            {
                infoCarrier.TestOnline = true;
            }
        }
        else
        {
            // Having no cached pair at all also sets TestOnline.
            infoCarrier.TestOnline = true;
        }

    	
	


        
    }
	

    // Update is called once per frame
    void Update()
    {	
    }

}
