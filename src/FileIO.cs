/*
 * Moves player profiles, dungeon run records and stat counters between the game and web endpoints,
 * running each request as a Unity coroutine started on the InfoCarrier singleton. Saves are turned
 * into XML, deflate-compressed and hex-encoded by SerializeObject, and DeserializeObject reverses
 * those steps. The public Save, Load and Delete methods start coroutines that post a WWWForm, poll
 * for about 25 seconds, and report results by queuing events through EventManager. InfoCarrier
 * holds the shared state: credentials, the current profile name, cached save and run strings, and
 * the Online, TestOnline, IgnoreSaveFail and SaveRetryPanelOpen flags that the coroutines and
 * popups read and set. Failures and timeouts open ChoicePanel popups whose buttons queue retry or
 * continue events.
 */
using UnityEngine;
using System.Collections;
using System;
using Ionic.Zlib;
using System.Xml;
using System.Xml.Serialization;
using System.Security.Cryptography;

using System.Collections.Generic; // List

using System.IO;

using System.Text;
using System.Text.RegularExpressions; // Regex


/// <summary>
/// Instance fields are never changed after construction, and each coroutine works only from its own
/// arguments and InfoCarrier, so several requests can be in flight at once.
/// </summary>
public class FileIO
{


    /// <summary>
    /// Stamped into every save by SerializeObject and compared against the stored value in
    /// DeserializeObject.
    /// </summary>
    private int version = 49;
    /// <summary>
    /// Endpoint for profile save, load, delete, profile-list and compare requests; every request
    /// appends a new GUID to it.
    /// </summary>
    private string saveLoadURL = "https://www.game-site.example/SaveLoad.php?junkData=";
    /// <summary>
    /// Endpoint for uploading and downloading dungeon run records.
    /// </summary>
    private string saveLoadRunsURL = "https://www.game-site.example/SaveLoadRunData.php?junkData=";
    /// <summary>
    /// Endpoint for the one-off stat event and accumulated stat posts.
    /// </summary>
    private string saveStatsURL = "https://www.game-site.example/SaveStatsData.php?junkData=";

    public FileIO()
    {
    }

    public int Version
    {
        get { return version; }
    }

    /// <summary>
    /// A default UTF8Encoding does not throw on malformed bytes; it substitutes replacement
    /// characters instead.
    /// </summary>
    public string UTF8ByteArrayToString(byte[] characters) {
        UTF8Encoding encoding = new UTF8Encoding();
        string constructedString = encoding.GetString(characters);

        return constructedString;
    }

    public byte[] StringToUTF8ByteArray(string pXmlString)
    {
        UTF8Encoding encoding = new UTF8Encoding();
        byte[] byteArray = encoding.GetBytes(pXmlString);
        return byteArray;
    }

    /// <summary>
    /// Overwrites the caller's save.version with the current version before serializing, so the
    /// passed object is changed as a side effect. The XML text is compressed by Ionic.Zlib's
    /// DeflateStream and then hex-encoded, which yields a string that can be sent as a plain form
    /// field.
    /// </summary>
    public string SerializeObject(SaveData save) {
        XmlDocument pXmlizedString = new XmlDocument();

        save.version = version;
        XmlSerializer xmlSerializer = new XmlSerializer();
        xmlSerializer.SerializationIgnoredAttributeType = typeof(XmlIgnoreAttribute);
        xmlSerializer.Serialize(save, "save", pXmlizedString);

        return MyBitConverter.ByteArrayToHexString(DeflateStream.CompressString(pXmlizedString.OuterXml));
    }

    /// <summary>
    /// Accepts either plain XML or the hex-encoded compressed form made by SerializeObject, and
    /// returns null when the save is too old or cannot be parsed.
    /// </summary>
    public SaveData DeserializeObject(string _saveData) {
        // The literal "newProfile" yields an empty SaveData without any parsing.
        if (_saveData == "newProfile") {
            return new SaveData();
        }

        // Plain XML is recognised by the presence of the Version property element; anything else
        // is assumed to be hex-encoded deflate data and is unpacked first.
        if (_saveData.IndexOf("<property name=\"Version\"") < 0)
        {
            _saveData = DeflateStream.UncompressString(MyBitConverter.HexStringToBytes(_saveData));
        }

        try
        {
            // Reads the version text between the element's closing '>' and the next '<'. For
            // example, with <property name="Version">49</property>, startPos lands on the '>'
            // before 49 and the Substring returns "49". If the marker is missing, a parse error is
            // caught below.
            int startPos = _saveData.IndexOf("<property name=\"Version\"");
            startPos = _saveData.IndexOf(">", startPos);
            int version = int.Parse(_saveData.Substring(startPos + 1, _saveData.IndexOf("<", startPos) - (startPos + 1)));

            // Any version of 34 or above is accepted, including versions higher than the current
            // one; for example 33 returns null, while 34 and 49 both go on to load.
            if (version != this.version && version < 34) {
                return null;
            }

            XmlDocument pXmlizedString = new XmlDocument();
            pXmlizedString.LoadXml(_saveData);

            XmlDeserializer deserializer = new XmlDeserializer();
            SaveData save = (SaveData)deserializer.Deserialize(pXmlizedString);
            return save;
        }
        catch (Exception ex)
        {
            Debug.Log("LOAD ERROR: " + ex.Message);
            EventManager.AddEvent(new SaveStatEvent("Crash - DeserialiseObject", ex.Message));
            return null;
        }
    }

    public void SaveToDisk(string _profileName, int _orderStamp, string _xmlData)
    {
    }

    /// <summary>
    /// When TestOnline is false, nothing is uploaded and the completion event is raised at once, so
    /// callers waiting on SaveKingdomCompleteEvent still continue.
    /// </summary>
    public void SaveToWeb(string _profileName, int _orderStamp, string _xmlData)
    {
        if (InfoCarrier.GetInfoCarrier().TestOnline)
        {
            InfoCarrier.GetInfoCarrier().StartCoroutine(WWWsave(InfoCarrier.GetInfoCarrier().username, InfoCarrier.GetInfoCarrier().passwordHash, _profileName, _orderStamp, _xmlData));
        }
        else
        {
            // send finished event
            EventManager.AddEvent(new SaveKingdomCompleteEvent());
        }
    }

    /// <summary>
    /// Sends a one-off stat record only when TestOnline is set; otherwise the call does nothing.
    /// </summary>
    public void SaveStat(string _action, string _info, string _profileName, string _version) 
    {
        if (InfoCarrier.GetInfoCarrier().TestOnline)
        {
            InfoCarrier.GetInfoCarrier().StartCoroutine(WWWsaveStat(InfoCarrier.GetInfoCarrier().username, InfoCarrier.GetInfoCarrier().passwordHash, _profileName, _action, _info, _version));
        }
    }

    /// <summary>
    /// Works in two phases: it first picks an identity to post the counter under, then updates
    /// Steam stats and the TestOnline flag for later calls. Identity order: username and password
    /// hash when TestOnline is set; otherwise the live Steam ID when Steam is available and the app
    /// is subscribed; otherwise a Steam ID kept in PlayerPrefs, used only if its stored check value
    /// still matches.
    /// </summary>
    public void SaveStatAccumulator(string _statCode, string _statSubcode, int _changeNum) 
    {
	    if (InfoCarrier.GetInfoCarrier().TestOnline) {
		    InfoCarrier.GetInfoCarrier().StartCoroutine(WWWsaveStatAccumulate(InfoCarrier.GetInfoCarrier().username, InfoCarrier.GetInfoCarrier().passwordHash, _statCode, _statSubcode, _changeNum));
        }
        else 
        {
            //Username and password invalid, OR the user is offline
            //Check for steam validity
            if (Steamworks.SteamInterface != null)
            {
                // This also stores the ID and its check value in PlayerPrefs, so a later call made
                // without a Steam interface can still post under that ID.
                if (Steamworks.SteamInterface.IsAvailable && Steamworks.SteamInterface.Apps.IsSubscribed())
                {
                    //Username is the steamID
                    InfoCarrier.GetInfoCarrier().StartCoroutine(WWWsaveStatAccumulate(Steamworks.SteamInterface.User.GetSteamID().AsUInt64.ToString(), _statCode, _statSubcode, _changeNum));
                    //Save out to prefs just so if it fails first time round, we know it's valid for next accumulations
                    string usernameNumber = Steamworks.SteamInterface.User.GetSteamID().ToString();
                    PlayerPrefs.SetString("dd_user_steamID", usernameNumber);
                    PlayerPrefs.SetString("dd_user_valid_04", md5.MD5(usernameNumber + "DD" + usernameNumber));
                }
            }
            else
            {
                //Could not connect using username and password - check local prefs?
                if (PlayerPrefs.HasKey("dd_user_steamID") && PlayerPrefs.HasKey("dd_user_valid_04"))
                {
                    // The check value must equal md5.MD5 of the ID, then "DD", then the ID again;
                    // a mismatch means nothing is posted.
                    string number = PlayerPrefs.GetString("dd_user_steamID");
                    if (PlayerPrefs.GetString("dd_user_valid_04") == md5.MD5(number + "DD" + number))
                    {
                        //Username is the steamID
                        InfoCarrier.GetInfoCarrier().StartCoroutine(WWWsaveStatAccumulate(number, _statCode, _statSubcode, _changeNum));
                    }
                }
            }
        } 




        // Runs whatever happened above. With a subscribed Steam session, the Steam stat is
        // accumulated and the PlayerPrefs identity is refreshed. In every other case except a
        // valid stored ID, TestOnline is set to true, so the next call uses the username and
        // password path.
        if (Steamworks.SteamInterface != null) {
			if (Steamworks.SteamInterface.IsAvailable) {
				if (Steamworks.SteamInterface.Apps.IsSubscribed ()) {
					// Steam stats for everyone
					SteamStats.StatsInstance.AccumulateStat(_statCode, _changeNum);

					string usernameNumber = Steamworks.SteamInterface.User.GetSteamID().ToString();
					PlayerPrefs.SetString("dd_user_steamID", usernameNumber);
					PlayerPrefs.SetString("dd_user_valid_04", md5.MD5(usernameNumber + "DD" + usernameNumber));
				} else {
					InfoCarrier.GetInfoCarrier().TestOnline = true;
				}
			} else {
				InfoCarrier.GetInfoCarrier().TestOnline = true;
			}
		} else {
			// Without a Steam interface, TestOnline is switched on when no stored ID exists or
			// when its check value does not match; a valid stored ID leaves the flag unchanged.
			if (PlayerPrefs.HasKey ("dd_user_steamID") && PlayerPrefs.HasKey ("dd_user_valid_04")){
				string number = PlayerPrefs.GetString("dd_user_steamID");
				if (PlayerPrefs.GetString ("dd_user_valid_04") != md5.MD5 (number + "DD" + number)) {
					InfoCarrier.GetInfoCarrier().TestOnline = true;
				}					
			} else {
				InfoCarrier.GetInfoCarrier().TestOnline = true;			
			}
		}
    }

    /// <summary>
    /// Appends the run to the cached RunDataString before uploading, so LoadDungeonRuns can rebuild
    /// it locally even if the upload fails. Unlike SaveToWeb, this upload is started whatever
    /// TestOnline holds.
    /// </summary>
    public void SaveDungeonRun(string _profileName, DungeonRunSaveData _dungeonRunSaveData)
    {
        StringBuilder sb = new StringBuilder();
        // The KEY:value lines written here form the record format that
        // DungeonRunParser.ParseDungeonRunString reads back.
        sb.AppendLine("TIME:" + _dungeonRunSaveData.Time.ToString());
        sb.AppendLine("BADGES:" + _dungeonRunSaveData.Badges.ToString());
        sb.AppendLine("CLASS:" + _dungeonRunSaveData.Class.TypeString);
        sb.AppendLine("RACE:" + _dungeonRunSaveData.Race.TypeString);
        sb.AppendLine("DUNGEON:" + _dungeonRunSaveData.DungeonType.TypeString);
        sb.AppendLine("VICTORY:" + _dungeonRunSaveData.Victory.ToString());
        sb.AppendLine("ESCAPE:" + _dungeonRunSaveData.Escape.ToString());
        sb.AppendLine("UPLOADED:" + _dungeonRunSaveData.Uploaded.ToString());
        sb.AppendLine("RUNGUID:" + _dungeonRunSaveData.RunGuid);
        sb.AppendLine("UNIQUESAVEID:" + _dungeonRunSaveData.UniqueSaveID);

        // The "NEWLINE" marker separates records; LoadDungeonRuns and WWWloadRuns split on it and
        // drop empty pieces, so the leading marker adds no blank record.
        InfoCarrier.GetInfoCarrier().RunDataString += "NEWLINE\n" + sb.ToString();                

        InfoCarrier.GetInfoCarrier().StartCoroutine(WWWsaveRun(InfoCarrier.GetInfoCarrier().username, InfoCarrier.GetInfoCarrier().passwordHash, _profileName, _dungeonRunSaveData));
    }

    public bool CheckExistence(string _profileName)
    {
        return true;
    }

    /// <summary>
    /// Despite the name, this only posts a "del" request to the server; no local file is touched.
    /// </summary>
    public void DeleteFromDisk(string _profileName)
    {
        InfoCarrier.GetInfoCarrier().StartCoroutine(WWWdel(InfoCarrier.GetInfoCarrier().username, InfoCarrier.GetInfoCarrier().passwordHash, _profileName));
    }

    /// <summary>
    /// Uses the cached SaveDataString when one exists, except for "default", which is always
    /// fetched from the server because WWWload treats it as the profile record and not as a kingdom
    /// save.
    /// </summary>
    public void LoadFromDisk(string _profileName)
    {
        if (_profileName != "default" && InfoCarrier.GetInfoCarrier().SaveDataString.Length > 0)
        {
            EventManager.AddEvent(new LoadKingdomEvent(_profileName, InfoCarrier.GetInfoCarrier().SaveDataString));
        }
        else
        {
            InfoCarrier.GetInfoCarrier().StartCoroutine(WWWload(InfoCarrier.GetInfoCarrier().username, InfoCarrier.GetInfoCarrier().passwordHash, _profileName));
        }
    }

    /// <summary>
    /// Rebuilds runs from the cached RunDataString when one exists, and fetches from the server
    /// otherwise or for "default". Records that fail to parse are skipped, and
    /// LoadRunsCompleteEvent is raised after all attach events.
    /// </summary>
    public void LoadDungeonRuns(string _profileName)
    {
        if (_profileName != "default" && InfoCarrier.GetInfoCarrier().RunDataString.Length > 0)
        {
            string[] runs = InfoCarrier.GetInfoCarrier().RunDataString.Split(new String[] { "NEWLINE" }, StringSplitOptions.RemoveEmptyEntries);
            List<DungeonRunSaveData> loadedRuns = new List<DungeonRunSaveData>();

            for (int i = 0; i < runs.Length; i++)
            {
                DungeonRunSaveData newRun = DungeonRunParser.ParseDungeonRunString(runs[i]);
                if (newRun != null)
                {
                    loadedRuns.Add(newRun);
                }
            }

            foreach (DungeonRunSaveData run in loadedRuns)
            {
                EventManager.AddEvent(new DungeonRunAttachEvent(run));
            }

            EventManager.AddEvent(new LoadRunsCompleteEvent());
        }
        else
        {
            InfoCarrier.GetInfoCarrier().StartCoroutine(WWWloadRuns(InfoCarrier.GetInfoCarrier().username, InfoCarrier.GetInfoCarrier().passwordHash, _profileName));
        }
    }

    public void LoadProfileList()
    {
        // An empty list is passed, so the profile panel shows only the names the server returns.
        InfoCarrier.GetInfoCarrier().StartCoroutine(WWWgetProfiles(InfoCarrier.GetInfoCarrier().username, InfoCarrier.GetInfoCarrier().passwordHash, new List<string>()));
    }

    /// <summary>
    /// Rejects names containing any character that is invalid in a file name on this platform, and
    /// names that are empty or longer than 20 characters. For example, "My/Kingdom" fails the
    /// character check, while a 21-character name of letters fails the length check.
    /// </summary>
    public static bool IsValidFilename(string _profileName)
    {
        // The invalid characters are escaped and wrapped in [...] to form one regex character
        // class, so a single match of any one of them makes the name invalid.
        string regularExpressionExtras = "[" + Regex.Escape(new string(System.IO.Path.GetInvalidFileNameChars())) + "]";
        Regex containsABadCharacter = new Regex(regularExpressionExtras);

        if(containsABadCharacter.IsMatch(_profileName))
        {
            return false;
        }
        if(_profileName.Length > 20 || _profileName.Length == 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Checks the current profile's server copy against local order stamps; skipped entirely while
    /// TestOnline is false.
    /// </summary>
    public void CompareSave(bool _saving)
    {
        if (InfoCarrier.GetInfoCarrier().TestOnline)
        {
            InfoCarrier.GetInfoCarrier().StartCoroutine(WWWcompareSave(InfoCarrier.GetInfoCarrier().username, InfoCarrier.GetInfoCarrier().passwordHash, InfoCarrier.GetInfoCarrier().ProfileName, _saving));
        }  
    }

    #region Web Stuff

    /// <summary>
    /// Counts as an error either a transport error or a response body that is exactly "error",
    /// which the server scripts use to signal their own failure.
    /// </summary>
    public static bool WebConnectionError(WWW _webConnection)
    {
        if(_webConnection.error != null)
        {
            return true;
        }
        if(_webConnection.text == "error")
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Posts the save and polls every 0.2 seconds until it completes or the counter reaches 25,
    /// which takes about 125 polls or roughly 25 seconds. The result is acted on only while
    /// _profileName is still the current profile or is "default"; after a profile switch the loop
    /// just runs out and nothing is reported.
    /// </summary>
    IEnumerator WWWsave(string _user, string _pass, string _profileName, int _orderStamp, string _saveData)
    {

        WWWForm loginform = new WWWForm();
        loginform.AddField("user", _user);
        loginform.AddField("pass", _pass);
        loginform.AddField("action", "save");
        loginform.AddField("profileName", _profileName);
        loginform.AddField("orderStamp", _orderStamp);
        loginform.AddField("saveData", _saveData);

        WWW webConnection = new WWW(saveLoadURL + Guid.NewGuid().ToString(), loginform);  // Creating URL with a new GUID avoids cached responses
        float counter = 0f;
        while (counter < 25f)
        {
            yield return new WaitForSeconds(.2f);
            counter += .2f;

            if (_profileName == InfoCarrier.GetInfoCarrier().ProfileName || _profileName == "default")
            {
                if (webConnection.isDone)
                {
                    // Setting the counter to its limit ends the loop after this response has been
                    // handled.
                    counter = 25f;

                    if (WebConnectionError(webConnection))
                    {
                        InfoCarrier.GetInfoCarrier().Online = false;
                        PopupSaveRetry(_profileName);
                    }
                    else
                    {
                        // save success
                        InfoCarrier.GetInfoCarrier().Online = true;

                        // Only an exact "success" body completes the save. A body containing
                        // "error" in any case fails it, and "out_of_order" triggers a server
                        // comparison in saving mode. Any other body sets Online but raises no
                        // event.
                        if (webConnection.text == "success")
                        {
                            // send finished event
                            EventManager.AddEvent(new SaveKingdomCompleteEvent());

                        }
                        else if (webConnection.text.IndexOf("error", StringComparison.OrdinalIgnoreCase) > -1)
                        {
                            InfoCarrier.GetInfoCarrier().Online = false;
                            PopupSaveRetry(_profileName);
                        }
                        else if (webConnection.text.IndexOf("out_of_order") > -1)
                        {
                            //check server
                            CompareSave(true);
                        }

                    }

                }
            }

        }

        // Timeout handling: a request that is still not done after about 25 seconds is treated as
        // a failed save.
        if (_profileName == InfoCarrier.GetInfoCarrier().ProfileName || _profileName == "default")
        {
            if (!webConnection.isDone)
            {
                InfoCarrier.GetInfoCarrier().Online = false;
                PopupSaveRetry(_profileName);
            }
        }
    }

    /// <summary>
    /// Loads either the profile record (name "default") or a named kingdom save, and turns an empty
    /// response into a fallback path instead of an error.
    /// </summary>
    IEnumerator WWWload(string _user, string _pass, string _profileName)
    {
        WWWForm loginform = new WWWForm();
        loginform.AddField("user", _user);
        loginform.AddField("pass", _pass);
        loginform.AddField("action", "load");
        loginform.AddField("profileName", _profileName);

        WWW webConnection = new WWW(saveLoadURL + Guid.NewGuid().ToString(), loginform);  // Creating URL with a new GUID avoids cached responses
        float counter = 0f;
        while (counter < 25f)
        {
            yield return new WaitForSeconds(.2f);
            counter += .2f;

            if (webConnection.isDone)
            {
                counter = 25f;

                if (WebConnectionError(webConnection))
                {
                    InfoCarrier.GetInfoCarrier().Online = false;
                    bool dbError = false;
                    // A body of "error" with no transport error marks a database-side failure,
                    // which PopupWebRetry reports with a different message.
                    if (webConnection.error == null && webConnection.text == "error")
                    {
                        dbError = true;
                    }
                    PopupWebRetry(_profileName, dbError);
                }
                else
                {
                    InfoCarrier.GetInfoCarrier().Online = true;

                    // do load
                    if (webConnection.text.Length > 0)
                    {
                        if (_profileName == "default")
                        {
                            EventManager.AddEvent(new LoadProfileEvent(webConnection.text));
                        }
                        else
                        {
                            EventManager.AddEvent(new LoadKingdomEvent(_profileName, webConnection.text));
                        }
                    }
                    else if (_profileName == "default")
                    {
                        EventManager.AddEvent(new UILoadProfilePanelEvent());
                    }
                    else {

                        // error load
                        if (InfoCarrier.GetInfoCarrier().SaveDataString.Length > 0) {
                            EventManager.AddEvent(new LoadKingdomEvent(_profileName, InfoCarrier.GetInfoCarrier().SaveDataString));
                        } else {
                            List<ButtonBase> buttonList = new List<ButtonBase>();

                            SpriteBase errorSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Error", 90, 90, 3f, 3f);
                            errorSprite.Visible = false;

                            PaperTextButton retryButton = PaperTextButton.CreateNew(3f, 1f, TextManager.getTextManager().GetText("System_Button_Retry"));
                            PaperTextButton continueButton = PaperTextButton.CreateNew(9f,1f, TextManager.getTextManager().GetText("System_Button_SelectNewProfile"));

                            retryButton.AddEvent(MouseEventType.mouseRelease, typeof(LoadProfileEvent), new object[1] { _profileName });
                            continueButton.AddEvent(MouseEventType.mouseRelease, typeof(UILoadProfilePanelEvent));

                            continueButton.AddEvent(MouseEventType.mouseRelease, typeof(MusicReturnToProfilesEvent));

                            buttonList.Add(retryButton);
                            buttonList.Add(continueButton);

                            ChoicePanel.CreateNew(TextManager.getTextManager().GetText("System_LoadError_Msg"), buttonList, errorSprite);
                        }
                    }
                }
            }
        }


        // Timeout is reported with the connection-error message, never the database one.
        if (!webConnection.isDone)
        {
            InfoCarrier.GetInfoCarrier().Online = false;
            PopupWebRetry(_profileName, false);
        }

    }

    /// <summary>
    /// Fetches the server copy of a profile with the "load" action and decides whether to load it,
    /// ask the player, or do nothing, based on order stamps.
    /// </summary>
    IEnumerator WWWcompareSave(string _user, string _pass, string _profileName, bool _saving)
    {
        WWWForm loginform = new WWWForm();
        loginform.AddField("user", _user);
        loginform.AddField("pass", _pass);
        loginform.AddField("action", "load");
        loginform.AddField("profileName", _profileName);

        WWW webConnection = new WWW(saveLoadURL + Guid.NewGuid().ToString(), loginform);  // Creating URL with a new GUID avoids cached responses

        float counter = 0f;
        while (counter < 25f)
        {
            yield return new WaitForSeconds(.2f);
            counter += .2f;
            // Check if the current save is more recent, than the server data
            if (webConnection.isDone)
            {
                counter = 25f;

                if (WebConnectionError(webConnection))
                {
                    InfoCarrier.GetInfoCarrier().Online = false;
                }
                else
                {
                    InfoCarrier.GetInfoCarrier().Online = true;

                    if (webConnection.text.Length > 0)
                    {
                        // OrderStamp is the local save's stamp and OrderStampUpload its stamp at
                        // last upload; they are equal when nothing new has been saved locally
                        // since the last upload.
                        int currentOrder = InfoCarrier.GetInfoCarrier().SaveData.OrderStamp;
                        int currentOrderUpload = InfoCarrier.GetInfoCarrier().SaveData.OrderStampUpload;
                        SaveData websave = DeserializeObject(webConnection.text);
                        if (websave == null)
                        {
                            // A server save that is too old or unreadable ends the comparison
                            // silently.
                            yield break;
                        }
                        int webOrder = websave.OrderStamp;

                        // Decision table: when saving, the comparison panel is always shown.
                        // Otherwise, with local 10, uploaded 10 and server 12, the server save is
                        // loaded directly; with local 11, uploaded 10 and server 12, both sides
                        // changed and the panel is shown; with local 11, uploaded 10 and server
                        // 10, nothing happens.
                        if (_saving)
                        {
                            CompareSavesPanel.CreateNew(InfoCarrier.GetInfoCarrier().SaveData, websave);
                        }
                        else if (webOrder > currentOrder && currentOrder == currentOrderUpload)
                        {
                            EventManager.AddEvent(new LoadAlternateSaveEvent(_profileName, websave));
                        } else if (webOrder > currentOrderUpload && currentOrder > currentOrderUpload) {
                            CompareSavesPanel.CreateNew(InfoCarrier.GetInfoCarrier().SaveData, websave);
                        }
                    }
                }
            }
        }
        // A timeout only clears Online here; no popup is shown.
        if (!webConnection.isDone)
        {
            InfoCarrier.GetInfoCarrier().Online = false;
        }
    }

    /// <summary>
    /// Only success or failure matters here: success sets Online, and an error or timeout opens the
    /// web retry popup.
    /// </summary>
    IEnumerator WWWdel(string _user, string _pass, string _profileName)
    {
        WWWForm loginform = new WWWForm();
        loginform.AddField("user", _user);
        loginform.AddField("pass", _pass);
        loginform.AddField("action", "del");
        loginform.AddField("profileName", _profileName);

        WWW webConnection = new WWW(saveLoadURL + Guid.NewGuid().ToString(), loginform);  // Creating URL with a new GUID avoids cached responses
        float counter = 0f;
        while (counter < 25f)
        {
            yield return new WaitForSeconds(.2f);
            counter += .2f;
            if (webConnection.isDone)
            {
                counter = 25f;

                if (WebConnectionError(webConnection))
                {
                    InfoCarrier.GetInfoCarrier().Online = false;
                    bool dbError = false;
                    if (webConnection.error == null && webConnection.text == "error")
                    {
                        dbError = true;
                    }
                    PopupWebRetry(_profileName, dbError);
                }
                else
                {
                    InfoCarrier.GetInfoCarrier().Online = true;
                }
            }
        }
        if (!webConnection.isDone)
        {
            InfoCarrier.GetInfoCarrier().Online = false;
            bool dbError = false;
            PopupWebRetry(_profileName, dbError);
        }
    }

    /// <summary>
    /// Merges the server's profile names with _profileList, drops duplicates, sorts them, then
    /// hides the waiting panel before showing the profile panel.
    /// </summary>
    IEnumerator WWWgetProfiles(string _user, string _pass, List<string> _profileList)
    {
        WWWForm loginform = new WWWForm();
        loginform.AddField("user", _user);
        loginform.AddField("pass", _pass);
        loginform.AddField("action", "profileList");

        WWW webConnection = new WWW(saveLoadURL + Guid.NewGuid().ToString(), loginform);  // Creating URL with a new GUID avoids cached responses

        float counter = 0f;
        while (counter < 25f)
        {
            yield return new WaitForSeconds(.2f);
            counter += .2f;
            if (webConnection.isDone)
            {
                counter = 25f;

                if (WebConnectionError(webConnection))
                {
                    InfoCarrier.GetInfoCarrier().Online = false;
                    bool dbError = false;
                    if (webConnection.error == null && webConnection.text == "error")
                    {
                        dbError = true;
                    }
                    // Both error and timeout hide the waiting panel as well, so the player is not
                    // left behind it while the retry popup is up.
                    PopupProfileRetry();
                    EventManager.AddEvent(new UIHideWaitingPanelEvent());
                }
                else
                {
                    InfoCarrier.GetInfoCarrier().Online = true;

                    // The server returns names separated by "<br>"; empty entries are dropped, so
                    // an empty body yields an empty list.
                    List<string> profiles = new List<string>(webConnection.text.Split(new String[] { "<br>" }, StringSplitOptions.RemoveEmptyEntries));
                    foreach (string profileName in _profileList)
                    {
                        if (!profiles.Contains(profileName))
                        {
                            profiles.Add(profileName);
                        }
                    }
                    profiles.Sort();
                    EventManager.AddEvent(new UIHideWaitingPanelEvent());
                    EventManager.AddEvent(new UIShowProfilePanelEvent(profiles));
                }
            }
        }

        if (!webConnection.isDone)
        {
            InfoCarrier.GetInfoCarrier().Online = false;
            bool dbError = false;
            PopupProfileRetry();
            EventManager.AddEvent(new UIHideWaitingPanelEvent());
        }
    }

    /// <summary>
    /// Uploads one run record. Results count only while _profileName is still the current profile,
    /// so there is no "default" exception as in WWWsave.
    /// </summary>
    IEnumerator WWWsaveRun(string _user, string _pass, string _profileName, DungeonRunSaveData _dungeonRun)
    {
        WWWForm loginform = new WWWForm();
        loginform.AddField("user", _user);
        loginform.AddField("pass", _pass);
        loginform.AddField("action", "save_run");
        loginform.AddField("profileName", _profileName);
        loginform.AddField("uniqueSaveID", _dungeonRun.UniqueSaveID);
        loginform.AddField("run_guid", _dungeonRun.RunGuid);
        loginform.AddField("dungeon_type", _dungeonRun.DungeonType.TypeString);
        loginform.AddField("class_type", _dungeonRun.Class.TypeString);
        loginform.AddField("race_type", _dungeonRun.Race.TypeString);
        loginform.AddField("run_time", _dungeonRun.Time);
        loginform.AddField("run_badges", _dungeonRun.Badges);
        loginform.AddField("run_escape", _dungeonRun.Escape.ToString());
        loginform.AddField("run_victory", _dungeonRun.Victory.ToString());

        WWW webConnection = new WWW(saveLoadRunsURL + Guid.NewGuid().ToString(), loginform);  // Creating URL with a new GUID avoids cached responses
        float counter = 0f;
        while (counter < 25f)
        {
            yield return new WaitForSeconds(.2f);
            counter += .2f;

            if (_profileName == InfoCarrier.GetInfoCarrier().ProfileName)
            {
                if (webConnection.isDone)
                {
                    counter = 25f;

                    if (WebConnectionError(webConnection))
                    {
                        InfoCarrier.GetInfoCarrier().Online = false;
                        PopupSaveRetry(_profileName);
                    }
                    else
                    {
                        // save success
                        InfoCarrier.GetInfoCarrier().Online = true;

                        // Any body containing "success" counts as success, and
                        // SaveDungeonRunCompleteEvent carries the run's GUID. Every other
                        // non-error body is treated as a failed save.
                        if (webConnection.text.IndexOf("success") > -1)
                        {
                            // send finished event
                            EventManager.AddEvent(new SaveDungeonRunCompleteEvent(_dungeonRun.RunGuid));
                        }
                        else
                        {
                            InfoCarrier.GetInfoCarrier().Online = false;
                            PopupSaveRetry(_profileName);
                        }                        
                    }
                }
            }
        }

        if (_profileName == InfoCarrier.GetInfoCarrier().ProfileName)
        {
            if (!webConnection.isDone)
            {
                InfoCarrier.GetInfoCarrier().Online = false;
                PopupSaveRetry(_profileName);
            }
        }
    }

    /// <summary>
    /// Downloads all runs for a profile, attaches each parsed run, and caches the raw text as
    /// RunDataString, so later LoadDungeonRuns calls are served locally.
    /// </summary>
    IEnumerator WWWloadRuns(string _user, string _pass, string _profileName)
    {
        WWWForm loginform = new WWWForm();
        loginform.AddField("user", _user);
        loginform.AddField("pass", _pass);
        loginform.AddField("action", "load_runs");
        loginform.AddField("profileName", _profileName);

        WWW webConnection = new WWW(saveLoadRunsURL + Guid.NewGuid().ToString(), loginform);  // Creating URL with a new GUID avoids cached responses
        float counter = 0f;
        while (counter < 25f)
        {
            yield return new WaitForSeconds(.2f);
            counter += .2f;

            if (webConnection.isDone)
            {
                counter = 25f;

                if (WebConnectionError(webConnection))
                {
                    InfoCarrier.GetInfoCarrier().Online = false;
                    bool dbError = false;
                    if (webConnection.error == null && webConnection.text == "error")
                    {
                        dbError = true;
                    }
                    PopupWebRetry(_profileName, dbError);
                }
                else
                {
                    InfoCarrier.GetInfoCarrier().Online = true;

                    // do load
                    if (webConnection.text.Length > 0)
                    {
                        string[] runs = webConnection.text.Split(new String[] { "NEWLINE" }, StringSplitOptions.RemoveEmptyEntries);

                        List<DungeonRunSaveData> loadedRuns = new List<DungeonRunSaveData>();
                        for (int i = 0; i < runs.Length; i++)
                        {
                            DungeonRunSaveData newRun = DungeonRunParser.ParseDungeonRunString(runs[i]);
                            if (newRun != null)
                            {
                                loadedRuns.Add(newRun);
                            }
                        }

                        foreach (DungeonRunSaveData run in loadedRuns)
                        {
                            EventManager.AddEvent(new DungeonRunAttachEvent(run));
                        }

                        InfoCarrier.GetInfoCarrier().RunDataString = webConnection.text;
                    }
                    // Raised on every non-error response, even an empty one, so listeners always
                    // learn that loading finished.
                    EventManager.AddEvent(new LoadRunsCompleteEvent());
                }
            }
        }
        if (!webConnection.isDone)
        {
            InfoCarrier.GetInfoCarrier().Online = false;
            bool dbError = false;
           PopupWebRetry(_profileName, dbError);
        }
    }

    /// <summary>
    /// Posts a one-off stat record; the response is not examined, and the loop only waits for
    /// completion or about 25 seconds.
    /// </summary>
    IEnumerator WWWsaveStat(string _user, string _pass, string _profileName, string _action, string _info, string _version)
    {
        WWWForm loginform = new WWWForm();
        loginform.AddField("user", _user);
        loginform.AddField("pass", _pass);
        loginform.AddField("action", "save_stat");
        loginform.AddField("profileName", _profileName);
        loginform.AddField("stat_action", _action);
        loginform.AddField("stat_info", _info);
        loginform.AddField("stat_version", _version);

        WWW webConnection = new WWW(saveStatsURL + Guid.NewGuid().ToString(), loginform);  // Creating URL with a new GUID avoids cached responses
        float counter = 0f;
        while (counter < 25f)
        {
            yield return new WaitForSeconds(.2f);
            counter += .2f;

            if (_profileName == InfoCarrier.GetInfoCarrier().ProfileName)
            {
                if (webConnection.isDone)
                {
                    counter = 25f;                 
                        
                }
            }
        }
    }

    /// <summary>
    /// Posts a counter change under the username and password; as with WWWsaveStat, the outcome is
    /// not inspected.
    /// </summary>
    IEnumerator WWWsaveStatAccumulate(string _user, string _pass, string _statCode, string _statSubcode, int _changeNum)
    {
        WWWForm loginform = new WWWForm();
        loginform.AddField("user", _user);
        loginform.AddField("pass", _pass);
        loginform.AddField("action", "save_stat_accumulate");
        loginform.AddField("stat_code", _statCode);
        loginform.AddField("stat_subcode", _statSubcode);
        loginform.AddField("change_number", _changeNum.ToString());

        WWW webConnection = new WWW(saveStatsURL + Guid.NewGuid().ToString(), loginform);  // Creating URL with a new GUID avoids cached responses
        float counter = 0f;
        while (counter < 25f)
        {
            yield return new WaitForSeconds(.2f);
            counter += .2f;

            if (webConnection.isDone)
            {
                counter = 25f;   
            }
        }
    }

    //Alternative version when using steam id - no username or password
    IEnumerator WWWsaveStatAccumulate(string _steamID, string _statCode, string _statSubcode, int _changeNum)
    {
        // Identifies the player by the steamID field alone, with no user or pass fields.
        WWWForm loginform = new WWWForm();
        loginform.AddField("steamID", _steamID);
        loginform.AddField("action", "save_stat_accumulate");
        loginform.AddField("stat_code", _statCode);
        loginform.AddField("stat_subcode", _statSubcode);
        loginform.AddField("change_number", _changeNum.ToString());

        WWW webConnection = new WWW(saveStatsURL + Guid.NewGuid().ToString(), loginform);  // Creating URL with a new GUID avoids cached responses

        float counter = 0f;
        while (counter < 25f)
        {
            yield return new WaitForSeconds(.2f);
            counter += .2f;

            if (webConnection.isDone)
            {
                counter = 25f;
            }
        }
    }

    #endregion
    #region popups
    /// <summary>
    /// Shows the save-failure panel at most once at a time, using the shared SaveRetryPanelOpen
    /// flag. When failures are being ignored or a panel is already open, it raises
    /// SaveKingdomCompleteEvent instead, so the save flow still ends. For "default" with neither
    /// flag set, nothing is shown and no event is raised.
    /// </summary>
    private static void PopupSaveRetry(string _profileName)
    {
        if (!InfoCarrier.GetInfoCarrier().IgnoreSaveFail && !InfoCarrier.GetInfoCarrier().SaveRetryPanelOpen)
        {
            if (_profileName != "default")
            {
                List<ButtonBase> buttonList = new List<ButtonBase>();
                SpriteBase errorSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Error", 90, 90, 3f, 3f);
                errorSprite.Visible = false;
                PaperTextButton retryButton = PaperTextButton.CreateNew(3f, 1f, TextManager.getTextManager().GetText("System_Button_Retry"));
                PaperTextButton continueButton = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("System_Button_Continue"), 1);
                // Retry queues, in order: completion of the failed save, a new kingdom save, a
                // save of all dungeon runs, and clearing the ignore flag.
                retryButton.AddEvent(MouseEventType.mouseClick, typeof(SaveKingdomCompleteEvent));
                retryButton.AddEvent (MouseEventType.mouseClick, typeof(SaveKingdomEvent), new object[2] {_profileName, typeof(FileIO) });
                retryButton.AddEvent(MouseEventType.mouseClick, typeof(SaveAllDungeonRunsEvent), new object[1] { _profileName });
                retryButton.AddEvent(MouseEventType.mouseClick, typeof(SetIgnoreSaveFailEvent), new object[1] { false });
                
                // Continue completes the save with a true argument and sets IgnoreSaveFail, so
                // later failures skip this popup and go straight to the completion event.
                continueButton.AddEvent(MouseEventType.mouseClick, typeof(SaveKingdomCompleteEvent), new object[1] { true });
                continueButton.AddEvent(MouseEventType.mouseClick, typeof(SetIgnoreSaveFailEvent), new object[1] { true });

                buttonList.Add(retryButton);
                buttonList.Add(continueButton);

                string saveError = "There was an error saving to the cloud.\n Retry to attempt to save again, or Continue and save later.";
                saveError = TextManager.getTextManager().GetText("System_SaveError_Msg");
                ChoicePanel.CreateNew(saveError, buttonList, errorSprite);
                InfoCarrier.GetInfoCarrier().SaveRetryPanelOpen = true;
            }
        } else {
            EventManager.AddEvent(new SaveKingdomCompleteEvent());
        }
    }

    /// <summary>
    /// This variant offers only Retry and appends _xmlData to the prompt text; it does not check
    /// IgnoreSaveFail.
    /// </summary>
    private static void PopupSaveRetry(string _profileName, int _orderStamp, string _xmlData)
    {
        if (!InfoCarrier.GetInfoCarrier().SaveRetryPanelOpen && _profileName != "default")
        {
            List<ButtonBase> buttonList = new List<ButtonBase>();
            SpriteBase errorSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Error", 90, 90, 3f, 3f);
            errorSprite.Visible = false;
            PaperTextButton retryButton = PaperTextButton.CreateNew(3f, 1f, TextManager.getTextManager().GetText("System_Button_Retry"));
            retryButton.AddEvent(MouseEventType.mouseClick, typeof(SaveKingdomCompleteEvent));
            retryButton.AddEvent (MouseEventType.mouseClick, typeof(SaveKingdomEvent), new object[2] {_profileName, typeof(FileIO) });
            retryButton.AddEvent(MouseEventType.mouseClick, typeof(SaveAllDungeonRunsEvent), new object[1] { _profileName });

            buttonList.Add(retryButton);

            string savePrompt = "There was an error writing to the disk.\n Hit retry to attempt to save again.";
            savePrompt += _xmlData;
            ChoicePanel.CreateNew(savePrompt, buttonList, errorSprite);
            InfoCarrier.GetInfoCarrier().SaveRetryPanelOpen = true;
        }
    }

    /// <summary>
    /// Shares the SaveRetryPanelOpen guard with the save popups, so only one of these panels is
    /// open at a time.
    /// </summary>
    private static void PopupWebRetry(string _profileName, bool _dbError)
    {
        if (!InfoCarrier.GetInfoCarrier().SaveRetryPanelOpen)
        {
            List<ButtonBase> buttonList = new List<ButtonBase>();
            string loadError = "There was an error loading from the cloud.\n Retry to attempt to load again, or Continue using local files.";
            loadError = TextManager.getTextManager().GetText("System_ServerConnectionError");
            if (_dbError)
            {
                loadError = TextManager.getTextManager().GetText("System_DBError_Msg");
            }

            SpriteBase errorSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Error", 90, 90, 3f, 3f);
            errorSprite.Visible = false;

            // With no cached save to continue from, Retry restarts using InfoCarrier's current
            // profile name, not _profileName. With a cached save, an OK button only clears the
            // ignore flag.
            if (InfoCarrier.GetInfoCarrier().SaveDataString == string.Empty)
            {
                PaperTextButton retryButton = PaperTextButton.CreateNew(3f, 1f, TextManager.getTextManager().GetText("System_Button_Retry"));
                retryButton.AddEvent (MouseEventType.mouseClick, typeof(RestartWithProfileEvent), new object[1] { InfoCarrier.GetInfoCarrier().ProfileName });
                retryButton.AddEvent(MouseEventType.mouseClick, typeof(SetIgnoreSaveFailEvent), new object[1] { false });
                buttonList.Add(retryButton);
            }
            else
            {
                PaperTextButton retryButton = PaperTextButton.CreateNew(3f, 1f, TextManager.getTextManager().GetText("System_Button_OK"), 1);
                retryButton.AddEvent(MouseEventType.mouseClick, typeof(SetIgnoreSaveFailEvent), new object[1] { false });
                buttonList.Add(retryButton);
            }

            ChoicePanel.CreateNew(loadError, buttonList, errorSprite);
            InfoCarrier.GetInfoCarrier().SaveRetryPanelOpen = true;
        }
    }

    /// <summary>
    /// Unlike the other popups, this one does not check SaveRetryPanelOpen before opening, though
    /// it still sets the flag.
    /// </summary>
    private static void PopupProfileRetry()
    {
        List<ButtonBase> buttonList = new List<ButtonBase>();
        SpriteBase errorSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Error", 90, 90, 3f, 3f);
        errorSprite.Visible = false;
        PaperTextButton retryButton = PaperTextButton.CreateNew(3f, 1f, TextManager.getTextManager().GetText("System_Button_Retry"));
        PaperTextButton continueButton = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("System_Button_Continue"), 1);
        retryButton.AddEvent(MouseEventType.mouseRelease, typeof(UILoadProfilePanelEvent));

        buttonList.Add(retryButton);
        buttonList.Add(continueButton);

        string loadError = "There was an error loading profiles from the cloud.\n Retry to attempt to retrieve the list again, or Continue to use local profiles.";
        // Only the Retry button stays in the panel; it queues UILoadProfilePanelEvent to request
        // the profile list again.
        buttonList.Remove(continueButton);
        loadError = "There was an error loading profiles.\n Retry to attempt to retrieve the list again.";
        ChoicePanel.CreateNew(loadError, buttonList, errorSprite);
        InfoCarrier.GetInfoCarrier().SaveRetryPanelOpen = true;
    }
    #endregion
}
