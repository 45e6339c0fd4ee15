/// <summary>
/// Holds the game's localized text, random name lists, loaded fonts and text-measuring helpers in
/// one shared instance, built on the first getTextManager call. Construction reads the name
/// resource once per list. Each list keeps the text after the first ';' on the first line that
/// starts with its key, split on '|'. It then loads 'key;value' text lines, which AddText spreads
/// in turn over four dictionaries and GetText searches in order. The name getters draw from those
/// lists with UnityEngine.Random. StringWidth sums per-character widths that CharWidth measures
/// once per font and caches, ignoring '!#...#!' spans, and GetWrappedStrings uses it to break text
/// into lines no wider than a given width.
/// </summary>
public class TextManager
{
	/// <summary>
	/// The one shared instance, created on demand by getTextManager and not replaced afterwards.
	/// </summary>
	private static TextManager textManager;
	
	/// <summary>
	/// AddText spreads text entries over textMap1 to textMap4 in a repeating 1, 2, 3, 4 order, and
	/// GetText searches them in that same order.
	/// </summary>
	private System.Collections.Generic.Dictionary<string, string> textMap1;

	private System.Collections.Generic.Dictionary<string, string> textMap2;

	private System.Collections.Generic.Dictionary<string, string> textMap3;

	private System.Collections.Generic.Dictionary<string, string> textMap4;

	private System.Collections.Generic.Dictionary<string, string> textMap5;

	/// <summary>
	/// Index of the map that gets the next AddText entry: 0 to 3 stand for textMap1 to textMap4,
	/// and it wraps back to 0 after textMap4.
	/// </summary>
	private int textMapCounter;

	/// <summary>
	/// Per-font cache of measured character sizes, where x is the width that StringWidth sums and y
	/// the height; each font and character pair is rendered once and then read from here.
	/// </summary>
	private System.Collections.Generic.Dictionary<UnityEngine.Font, System.Collections.Generic.Dictionary<char, UnityEngine.Vector2>> kerningInfo;

	/// <summary>
	/// Fonts already loaded by GetFont, keyed by the resource path they were requested with.
	/// </summary>
	protected System.Collections.Generic.Dictionary<string, UnityEngine.Font> fontList;

	/// <summary>
	/// First part of every shop name; GetShopName pairs it with shopNameList2 and GetPotionShopName
	/// with shopNameList3.
	/// </summary>
	private System.Collections.Generic.List<string> shopNameList1;

	private System.Collections.Generic.List<string> shopNameList2;

	private System.Collections.Generic.List<string> shopNameList3;

	/// <summary>
	/// Race lists; GetCharacterName uses these, together with the four Surname lists below, as the
	/// second part of a character name.
	/// </summary>
	private System.Collections.Generic.List<string> humanNameList;

	private System.Collections.Generic.List<string> elfNameList;

	private System.Collections.Generic.List<string> dwarfNameList;

	private System.Collections.Generic.List<string> halflingNameList;

	private System.Collections.Generic.List<string> gnomeNameList;

	private System.Collections.Generic.List<string> orcNameList;

	private System.Collections.Generic.List<string> goblinNameList;

	private System.Collections.Generic.List<string> dragonSurnameList;

	private System.Collections.Generic.List<string> vampireSurnameList;

	private System.Collections.Generic.List<string> gorgonSurnameList;

	private System.Collections.Generic.List<string> goatSurnameList;

	/// <summary>
	/// Class lists for the first part of a character name; the Fem variants below are picked
	/// instead when a female name is asked for, while the vampire, dragon, gorgon and goat lists
	/// serve either.
	/// </summary>
	private System.Collections.Generic.List<string> fighterNameList;

	private System.Collections.Generic.List<string> berserkerNameList;

	private System.Collections.Generic.List<string> warlordNameList;

	private System.Collections.Generic.List<string> thiefNameList;

	private System.Collections.Generic.List<string> rogueNameList;

	private System.Collections.Generic.List<string> assassinNameList;

	private System.Collections.Generic.List<string> priestNameList;

	private System.Collections.Generic.List<string> monkNameList;

	private System.Collections.Generic.List<string> paladinNameList;

	private System.Collections.Generic.List<string> wizardNameList;

	private System.Collections.Generic.List<string> sorcererNameList;

	private System.Collections.Generic.List<string> bloodmageNameList;

	private System.Collections.Generic.List<string> transmuterNameList;

	private System.Collections.Generic.List<string> tinkerNameList;

	private System.Collections.Generic.List<string> crusaderNameList;

	private System.Collections.Generic.List<string> vampireNameList;

	private System.Collections.Generic.List<string> dragonNameList;

	private System.Collections.Generic.List<string> gorgonNameList;

	private System.Collections.Generic.List<string> goatNameList;

	private System.Collections.Generic.List<string> fighterFemNameList;

	private System.Collections.Generic.List<string> berserkerFemNameList;

	private System.Collections.Generic.List<string> warlordFemNameList;

	private System.Collections.Generic.List<string> thiefFemNameList;

	private System.Collections.Generic.List<string> rogueFemNameList;

	private System.Collections.Generic.List<string> assassinFemNameList;

	private System.Collections.Generic.List<string> priestFemNameList;

	private System.Collections.Generic.List<string> monkFemNameList;

	private System.Collections.Generic.List<string> paladinFemNameList;

	private System.Collections.Generic.List<string> wizardFemNameList;

	private System.Collections.Generic.List<string> sorcererFemNameList;

	private System.Collections.Generic.List<string> bloodmageFemNameList;

	private System.Collections.Generic.List<string> transmuterFemNameList;

	private System.Collections.Generic.List<string> tinkerFemNameList;

	private System.Collections.Generic.List<string> crusaderFemNameList;
	
	private static System.Collections.Generic.Dictionary<string, int> gc;

	/// <summary>
	/// Each list must be created before its LoadNamesFromFile call, because loading appends into
	/// the list it is given. Every call loads and splits the whole name resource again, and the
	/// text resource is loaded last. If a resource is missing, Resources.Load gives null, and
	/// reading its text throws out of the constructor.
	/// </summary>
	protected TextManager()
	{
		textMap1 = new System.Collections.Generic.Dictionary<string, string>();
		textMap2 = new System.Collections.Generic.Dictionary<string, string>();
		textMap3 = new System.Collections.Generic.Dictionary<string, string>();
		textMap4 = new System.Collections.Generic.Dictionary<string, string>();
		textMap5 = new System.Collections.Generic.Dictionary<string, string>();
		textMapCounter = 0;
		kerningInfo = new System.Collections.Generic.Dictionary<UnityEngine.Font, System.Collections.Generic.Dictionary<char, UnityEngine.Vector2>>();
		fontList = new System.Collections.Generic.Dictionary<string, UnityEngine.Font>();
		shopNameList1 = new System.Collections.Generic.List<string>();
		shopNameList2 = new System.Collections.Generic.List<string>();
		shopNameList3 = new System.Collections.Generic.List<string>();
		LoadNamesFromFile("text/Names_eng", shopNameList1, "shopNameList1");
		LoadNamesFromFile("text/Names_eng", shopNameList2, "shopNameList2");
		LoadNamesFromFile("text/Names_eng", shopNameList3, "shopNameList3");
		humanNameList = new System.Collections.Generic.List<string>();
		elfNameList = new System.Collections.Generic.List<string>();
		dwarfNameList = new System.Collections.Generic.List<string>();
		halflingNameList = new System.Collections.Generic.List<string>();
		gnomeNameList = new System.Collections.Generic.List<string>();
		orcNameList = new System.Collections.Generic.List<string>();
		goblinNameList = new System.Collections.Generic.List<string>();
		dragonSurnameList = new System.Collections.Generic.List<string>();
		vampireSurnameList = new System.Collections.Generic.List<string>();
		gorgonSurnameList = new System.Collections.Generic.List<string>();
		goatSurnameList = new System.Collections.Generic.List<string>();
		LoadNamesFromFile("text/Names_eng", humanNameList, "humanNameList");
		LoadNamesFromFile("text/Names_eng", elfNameList, "elfNameList");
		LoadNamesFromFile("text/Names_eng", dwarfNameList, "dwarfNameList");
		LoadNamesFromFile("text/Names_eng", halflingNameList, "halflingNameList");
		LoadNamesFromFile("text/Names_eng", gnomeNameList, "gnomeNameList");
		LoadNamesFromFile("text/Names_eng", orcNameList, "orcNameList");
		LoadNamesFromFile("text/Names_eng", goblinNameList, "goblinNameList");
		LoadNamesFromFile("text/Names_eng", dragonSurnameList, "dragonSurnameList");
		LoadNamesFromFile("text/Names_eng", vampireSurnameList, "vampireSurnameList");
		LoadNamesFromFile("text/Names_eng", gorgonSurnameList, "gorgonSurnameList");
		LoadNamesFromFile("text/Names_eng", goatSurnameList, "goatSurnameList");
		fighterNameList = new System.Collections.Generic.List<string>();
		fighterFemNameList = new System.Collections.Generic.List<string>();
		berserkerNameList = new System.Collections.Generic.List<string>();
		berserkerFemNameList = new System.Collections.Generic.List<string>();
		warlordNameList = new System.Collections.Generic.List<string>();
		warlordFemNameList = new System.Collections.Generic.List<string>();
		thiefNameList = new System.Collections.Generic.List<string>();
		thiefFemNameList = new System.Collections.Generic.List<string>();
		rogueNameList = new System.Collections.Generic.List<string>();
		rogueFemNameList = new System.Collections.Generic.List<string>();
		assassinNameList = new System.Collections.Generic.List<string>();
		assassinFemNameList = new System.Collections.Generic.List<string>();
		priestNameList = new System.Collections.Generic.List<string>();
		priestFemNameList = new System.Collections.Generic.List<string>();
		monkNameList = new System.Collections.Generic.List<string>();
		monkFemNameList = new System.Collections.Generic.List<string>();
		paladinNameList = new System.Collections.Generic.List<string>();
		paladinFemNameList = new System.Collections.Generic.List<string>();
		wizardNameList = new System.Collections.Generic.List<string>();
		wizardFemNameList = new System.Collections.Generic.List<string>();
		sorcererNameList = new System.Collections.Generic.List<string>();
		sorcererFemNameList = new System.Collections.Generic.List<string>();
		bloodmageNameList = new System.Collections.Generic.List<string>();
		bloodmageFemNameList = new System.Collections.Generic.List<string>();
		LoadNamesFromFile("text/Names_eng", fighterNameList, "fighterNameList");
		LoadNamesFromFile("text/Names_eng", fighterFemNameList, "fighterFemNameList");
		LoadNamesFromFile("text/Names_eng", berserkerNameList, "berserkerNameList");
		LoadNamesFromFile("text/Names_eng", berserkerFemNameList, "berserkerFemNameList");
		LoadNamesFromFile("text/Names_eng", warlordNameList, "warlordNameList");
		LoadNamesFromFile("text/Names_eng", warlordFemNameList, "warlordFemNameList");
		LoadNamesFromFile("text/Names_eng", thiefNameList, "thiefNameList");
		LoadNamesFromFile("text/Names_eng", thiefFemNameList, "thiefFemNameList");
		LoadNamesFromFile("text/Names_eng", rogueNameList, "rogueNameList");
		LoadNamesFromFile("text/Names_eng", rogueFemNameList, "rogueFemNameList");
		LoadNamesFromFile("text/Names_eng", assassinNameList, "assassinNameList");
		LoadNamesFromFile("text/Names_eng", assassinFemNameList, "assassinFemNameList");
		LoadNamesFromFile("text/Names_eng", priestNameList, "priestNameList");
		LoadNamesFromFile("text/Names_eng", priestFemNameList, "priestFemNameList");
		LoadNamesFromFile("text/Names_eng", monkNameList, "monkNameList");
		LoadNamesFromFile("text/Names_eng", monkFemNameList, "monkFemNameList");
		LoadNamesFromFile("text/Names_eng", paladinNameList, "paladinNameList");
		LoadNamesFromFile("text/Names_eng", paladinFemNameList, "paladinFemNameList");
		LoadNamesFromFile("text/Names_eng", wizardNameList, "wizardNameList");
		LoadNamesFromFile("text/Names_eng", wizardFemNameList, "wizardFemNameList");
		LoadNamesFromFile("text/Names_eng", sorcererNameList, "sorcererNameList");
		LoadNamesFromFile("text/Names_eng", sorcererFemNameList, "sorcererFemNameList");
		LoadNamesFromFile("text/Names_eng", bloodmageNameList, "bloodmageNameList");
		LoadNamesFromFile("text/Names_eng", bloodmageFemNameList, "bloodmageFemNameList");
		transmuterNameList = new System.Collections.Generic.List<string>();
		transmuterFemNameList = new System.Collections.Generic.List<string>();
		tinkerNameList = new System.Collections.Generic.List<string>();
		tinkerFemNameList = new System.Collections.Generic.List<string>();
		crusaderNameList = new System.Collections.Generic.List<string>();
		crusaderFemNameList = new System.Collections.Generic.List<string>();
		vampireNameList = new System.Collections.Generic.List<string>();
		dragonNameList = new System.Collections.Generic.List<string>();
		gorgonNameList = new System.Collections.Generic.List<string>();
		goatNameList = new System.Collections.Generic.List<string>();
		LoadNamesFromFile("text/Names_eng", transmuterNameList, "transmuterNameList");
		LoadNamesFromFile("text/Names_eng", transmuterFemNameList, "transmuterFemNameList");
		LoadNamesFromFile("text/Names_eng", tinkerNameList, "tinkerNameList");
		LoadNamesFromFile("text/Names_eng", tinkerFemNameList, "tinkerFemNameList");
		LoadNamesFromFile("text/Names_eng", crusaderNameList, "crusaderNameList");
		LoadNamesFromFile("text/Names_eng", crusaderFemNameList, "crusaderFemNameList");
		LoadNamesFromFile("text/Names_eng", vampireNameList, "vampireNameList");
		LoadNamesFromFile("text/Names_eng", dragonNameList, "dragonNameList");
		LoadNamesFromFile("text/Names_eng", gorgonNameList, "gorgonNameList");
		LoadNamesFromFile("text/Names_eng", goatNameList, "goatNameList");
		LoadTextFromFile("text/eng");
	}

	/// <summary>
	/// Creates the instance lazily, so the first caller pays for loading every name list and all
	/// text; later calls return that same instance.
	/// </summary>
	public static TextManager getTextManager()
	{
		if (textManager == null)
		{
			textManager = new TextManager();
		}
		return textManager;
	}

	/// <summary>
	/// Reads 'key;value' lines from a Resources text asset and hands each pair to AddText.
	/// </summary>
	private void LoadTextFromFile(string _filePath)
	{
		UnityEngine.TextAsset textAsset = (UnityEngine.TextAsset)UnityEngine.Resources.Load(_filePath);
		int separatorIndex = 0;
		// Splitting on '\r' and '\n' separately turns each CRLF into an extra empty entry; it has
		// no ';' and is skipped below.
		string[] lines = textAsset.text.Split(new char[]
		{
			'\r',
			'\n'
		});
		string[] allLines = lines;
		foreach (string line in allLines)
		{
			separatorIndex = line.IndexOf(";");
			if (separatorIndex >= 0)
			{
				// Only the first ';' separates key from value, so values may contain more ';':
				// 'greet;a;b' gives key 'greet' and value 'a;b'.
				string key = line.Substring(0, separatorIndex);
				string value = line.Substring(separatorIndex + 1);
				// Turns the two-character sequence backslash-n in the file into a real newline,
				// which GetWrappedStrings later treats as a forced line break.
				value = value.Replace("\\n", "\n");
				AddText(key, value);
			}
		}
	}

	/// <summary>
	/// Fills _list from the first line of the asset that starts with _key and contains ';'. The
	/// text after the first ';' is split on '|', so 'elfNameList;A|B' adds 'A' and 'B'. An empty
	/// piece, such as one after a trailing '|', is added as an empty name. If no line matches,
	/// _list is left unchanged.
	/// </summary>
	private void LoadNamesFromFile(string _filePath, System.Collections.Generic.List<string> _list, string _key)
	{
		UnityEngine.TextAsset textAsset = (UnityEngine.TextAsset)UnityEngine.Resources.Load(_filePath);
		int separatorIndex = 0;
		string[] lines = textAsset.text.Split(new char[]
		{
			'\r',
			'\n'
		});
		string[] allLines = lines;
		foreach (string line in allLines)
		{
			// This is a prefix test, so a line whose key merely begins with _key also matches, and
			// the earliest such line in the file wins.
			if (line.StartsWith(_key))
			{
				separatorIndex = line.IndexOf(";");
				if (separatorIndex >= 0)
				{
					string namesPart = line.Substring(separatorIndex + 1);
					string[] range = namesPart.Split(new char[]
					{
						'|'
					});
					_list.AddRange(range);
					// Stops at the first usable line, so a list is filled from one line only.
					break;
				}
			}
		}
	}

	/// <summary>
	/// Joins a random entry of shopNameList1 and one of shopNameList2 with a space. Random.Range
	/// with int bounds excludes the upper bound, so indices run from 0 to Count-1. Both lists must
	/// be non-empty, because Range(0, 0) returns 0 and indexing an empty list throws.
	/// </summary>
	public string GetShopName()
	{
		string shopName = string.Empty;
		shopName = shopNameList1[UnityEngine.Random.Range(0, shopNameList1.Count)] + " " + shopNameList2[UnityEngine.Random.Range(0, shopNameList2.Count)];
		return shopName;
	}

	/// <summary>
	/// Works like GetShopName but takes the second part from shopNameList3.
	/// </summary>
	public string GetPotionShopName()
	{
		string shopName = string.Empty;
		shopName = shopNameList1[UnityEngine.Random.Range(0, shopNameList1.Count)] + " " + shopNameList3[UnityEngine.Random.Range(0, shopNameList3.Count)];
		return shopName;
	}

	/// <summary>
	/// Builds 'given surname' from lists chosen by the exact runtime types of _class and _race.
	/// GetType is compared for equality, so subclasses of the listed types match nothing. The race
	/// picks the surname list and the class picks the given-name list, with _isFemale choosing the
	/// Fem list where one exists.
	/// </summary>
	public string GetCharacterName(PlayerClass _class, PlayerRace _race, bool _isFemale)
	{
		string characterName = string.Empty;
		System.Collections.Generic.List<string> givenNames = new System.Collections.Generic.List<string>();
		System.Collections.Generic.List<string> surnames = new System.Collections.Generic.List<string>();
		if (_race.GetType() == typeof(RaceHuman))
		{
			surnames.AddRange(humanNameList);
		}
		if (_race.GetType() == typeof(RaceElf))
		{
			surnames.AddRange(elfNameList);
		}
		if (_race.GetType() == typeof(RaceDwarf))
		{
			surnames.AddRange(dwarfNameList);
		}
		if (_race.GetType() == typeof(RaceHalfling))
		{
			surnames.AddRange(halflingNameList);
		}
		if (_race.GetType() == typeof(RaceGnome))
		{
			surnames.AddRange(gnomeNameList);
		}
		if (_race.GetType() == typeof(RaceOrc))
		{
			surnames.AddRange(orcNameList);
		}
		if (_race.GetType() == typeof(RaceGoblin))
		{
			surnames.AddRange(goblinNameList);
		}
		if (_race.GetType() == typeof(RaceVampire))
		{
			surnames.AddRange(vampireSurnameList);
		}
		if (_race.GetType() == typeof(RaceHalfDragon))
		{
			surnames.AddRange(dragonSurnameList);
		}
		if (_race.GetType() == typeof(RaceGorgon))
		{
			surnames.AddRange(gorgonSurnameList);
		}
		if (_race.GetType() == typeof(RaceGoatMan))
		{
			surnames.AddRange(goatSurnameList);
		}
		// The tutorial fighter always draws from the male fighter list, whatever _isFemale says.
		if (_class.GetType() == typeof(ClassTutorialFighter))
		{
			givenNames.AddRange(fighterNameList);
		}
		if (_class.GetType() == typeof(ClassFighter))
		{
			if (!_isFemale)
			{
				givenNames.AddRange(fighterNameList);
			}
			else
			{
				givenNames.AddRange(fighterFemNameList);
			}
		}
		if (_class.GetType() == typeof(ClassBerserker))
		{
			if (!_isFemale)
			{
				givenNames.AddRange(berserkerNameList);
			}
			else
			{
				givenNames.AddRange(berserkerFemNameList);
			}
		}
		if (_class.GetType() == typeof(ClassWarlord))
		{
			if (!_isFemale)
			{
				givenNames.AddRange(warlordNameList);
			}
			else
			{
				givenNames.AddRange(warlordFemNameList);
			}
		}
		if (_class.GetType() == typeof(ClassThief))
		{
			if (!_isFemale)
			{
				givenNames.AddRange(thiefNameList);
			}
			else
			{
				givenNames.AddRange(thiefFemNameList);
			}
		}
		if (_class.GetType() == typeof(ClassRogue))
		{
			if (!_isFemale)
			{
				givenNames.AddRange(rogueNameList);
			}
			else
			{
				givenNames.AddRange(rogueFemNameList);
			}
		}
		if (_class.GetType() == typeof(ClassAssassin))
		{
			if (!_isFemale)
			{
				givenNames.AddRange(assassinNameList);
			}
			else
			{
				givenNames.AddRange(assassinFemNameList);
			}
		}
		if (_class.GetType() == typeof(ClassPriest))
		{
			if (!_isFemale)
			{
				givenNames.AddRange(priestNameList);
			}
			else
			{
				givenNames.AddRange(priestFemNameList);
			}
		}
		if (_class.GetType() == typeof(ClassMonk))
		{
			if (!_isFemale)
			{
				givenNames.AddRange(monkNameList);
			}
			else
			{
				givenNames.AddRange(monkFemNameList);
			}
		}
		if (_class.GetType() == typeof(ClassPaladin))
		{
			if (!_isFemale)
			{
				givenNames.AddRange(paladinNameList);
			}
			else
			{
				givenNames.AddRange(paladinFemNameList);
			}
		}
		if (_class.GetType() == typeof(ClassWizard))
		{
			if (!_isFemale)
			{
				givenNames.AddRange(wizardNameList);
			}
			else
			{
				givenNames.AddRange(wizardFemNameList);
			}
		}
		if (_class.GetType() == typeof(ClassSorcerer))
		{
			if (!_isFemale)
			{
				givenNames.AddRange(sorcererNameList);
			}
			else
			{
				givenNames.AddRange(sorcererFemNameList);
			}
		}
		if (_class.GetType() == typeof(ClassBloodmage))
		{
			if (!_isFemale)
			{
				givenNames.AddRange(bloodmageNameList);
			}
			else
			{
				givenNames.AddRange(bloodmageFemNameList);
			}
		}
		if (_class.GetType() == typeof(ClassTransmuter))
		{
			if (!_isFemale)
			{
				givenNames.AddRange(transmuterNameList);
			}
			else
			{
				givenNames.AddRange(transmuterFemNameList);
			}
		}
		if (_class.GetType() == typeof(ClassTinker))
		{
			if (!_isFemale)
			{
				givenNames.AddRange(tinkerNameList);
			}
			else
			{
				givenNames.AddRange(tinkerFemNameList);
			}
		}
		if (_class.GetType() == typeof(ClassCrusader))
		{
			if (!_isFemale)
			{
				givenNames.AddRange(crusaderNameList);
			}
			else
			{
				givenNames.AddRange(crusaderFemNameList);
			}
		}
		// These four classes each have a single list, so _isFemale has no effect for them.
		if (_class.GetType() == typeof(ClassVampire))
		{
			givenNames.AddRange(vampireNameList);
		}
		if (_class.GetType() == typeof(ClassGorgon))
		{
			givenNames.AddRange(gorgonNameList);
		}
		if (_class.GetType() == typeof(ClassHalfDragon))
		{
			givenNames.AddRange(dragonNameList);
		}
		if (_class.GetType() == typeof(ClassGoatMan))
		{
			givenNames.AddRange(goatNameList);
			UnityEngine.Debug.Log("Goat names drawn");
		}
		// An unmatched class or race leaves its list empty; adding one empty string keeps the
		// index below valid. The result then has a leading or trailing space, so an unmatched race
		// yields the given name followed by one space.
		if (givenNames.Count == 0)
		{
			givenNames.Add(string.Empty);
		}
		if (surnames.Count == 0)
		{
			surnames.Add(string.Empty);
		}
		// The two parts are drawn independently, and because Range excludes its upper bound every
		// entry has an equal chance.
		characterName = givenNames[UnityEngine.Random.Range(0, givenNames.Count)] + " " + surnames[UnityEngine.Random.Range(0, surnames.Count)];
		return characterName;
	}

	/// <summary>
	/// Places entries round-robin: with the counter at 0, 1, 2 or 3, the entry goes to textMap1, 2,
	/// 3 or 4, and the counter becomes 1, 2, 3 or 0, so the fifth entry lands in textMap1 again.
	/// Dictionary.Add throws on a key already in the chosen map. A repeated key that lands in a
	/// different map is kept, and GetText returns the copy in the lower-numbered map.
	/// </summary>
	protected void AddText(string _key, string _text)
	{
		if (textMapCounter > 2)
		{
			textMap4.Add(_key, _text);
			textMapCounter = 0;
		}
		else if (textMapCounter > 1)
		{
			textMap3.Add(_key, _text);
			textMapCounter++;
		}
		else if (textMapCounter > 0)
		{
			textMap2.Add(_key, _text);
			textMapCounter++;
		}
		else
		{
			textMap1.Add(_key, _text);
			textMapCounter++;
		}
	}

	/// <summary>
	/// Checks the maps in order 1 to 4 and returns the first hit; an unknown key gives an empty
	/// string rather than an exception, so a missing text shows as blank.
	/// </summary>
	public string GetText(string _key)
	{
		if (textMap1.ContainsKey(_key))
		{
			return textMap1[_key];
		}
		if (textMap2.ContainsKey(_key))
		{
			return textMap2[_key];
		}
		if (textMap3.ContainsKey(_key))
		{
			return textMap3[_key];
		}
		if (textMap4.ContainsKey(_key))
		{
			return textMap4[_key];
		}
		return string.Empty;
	}

	/// <summary>
	/// Loads a font from Resources on its first request and caches it by path. Whatever
	/// Resources.Load returned, null included, is stored, so later calls for that path return it
	/// without loading again.
	/// </summary>
	public UnityEngine.Font GetFont(string _fontPath)
	{
		if (fontList.ContainsKey(_fontPath))
		{
			return fontList[_fontPath];
		}
		UnityEngine.Font font = (UnityEngine.Font)UnityEngine.Resources.Load(_fontPath);
		fontList.Add(_fontPath, font);
		return font;
	}

	/// <summary>
	/// Sums the cached widths of the visible characters one by one, with no pair kerning. Spans
	/// from '!#' to the next '#!' are removed first. For 'a!#r#!b', '!#' is at 1 and '#!' at 4, so
	/// 4-1+2=5 characters are removed and 'ab' is measured. Each '!#' must be followed by a '#!'
	/// for the removal count to cover the span.
	/// </summary>
	public float StringWidth(string _string, UnityEngine.Font _font)
	{
		float totalWidth = 0f;
		string visibleText = _string.ToString();
		while (visibleText.Contains("!#"))
		{
			visibleText = visibleText.Remove(visibleText.IndexOf("!#"), visibleText.IndexOf("#!") - visibleText.IndexOf("!#") + 2);
		}
		for (int i = 0; i < visibleText.Length; i++)
		{
			totalWidth += CharWidth(visibleText[i], _font);
		}
		return totalWidth;
	}

	/// <summary>
	/// Returns the rendered width of one character in _font, measuring and caching it on the first
	/// request for that font and character.
	/// </summary>
	private float CharWidth(char _char, UnityEngine.Font _font)
	{
		if (kerningInfo.ContainsKey(_font))
		{
			if (kerningInfo[_font].ContainsKey(_char))
			{
				return kerningInfo[_font][_char].x;
			}
			// A temporary text mesh using _font is made only on a cache miss and destroyed before
			// returning.
			TextMeshBase textMeshBase = TextMeshBase.CreateNew(_font);
			UnityEngine.TextMesh textMesh = textMeshBase.TextMesh;
			UnityEngine.Vector2 vector = new UnityEngine.Vector2();
			// A character the font lacks, other than space, keeps a zero vector and so adds no
			// width.
			if (_font.HasCharacter(_char))
			{
				textMesh.text = _char.ToString();
				vector.x = textMesh.renderer.bounds.size.x;
				vector.y = textMesh.renderer.bounds.size.y;
			}
			// The space is measured as the width of 'i i' minus that of 'ii', which counts the gap
			// a space adds between glyphs rather than bounds of its own.
			if (_char == ' ')
			{
				textMesh.text = "i i";
				vector.x = textMesh.renderer.bounds.size.x;
				vector.y = textMesh.renderer.bounds.size.y;
				textMesh.text = "ii";
				vector.x -= textMesh.renderer.bounds.size.x;
				vector.y -= textMesh.renderer.bounds.size.y;
			}
			UnityEngine.Object.Destroy(textMesh);
			textMeshBase.Destroy();
			// Zero sizes are cached too, so each pair is rendered at most once.
			kerningInfo[_font].Add(_char, vector);
			return vector.x;
		}
		// First request for this font: add its empty cache, then recurse once, and that call takes
		// the branch above.
		kerningInfo.Add(_font, new System.Collections.Generic.Dictionary<char, UnityEngine.Vector2>());
		return CharWidth(_char, _font);
	}

	/// <summary>
	/// Breaks _text into lines whose visible width is at most _width; empty text yields a single
	/// line holding one space.
	/// </summary>
	public System.Collections.Generic.List<string> GetWrappedStrings(string _text, float _width, UnityEngine.Font _font)
	{
		string text = _text.ToString();
		if (text.Length == 0)
		{
			return new System.Collections.Generic.List<string>
			{
				" "
			};
		}
		// Explicit newlines are hard breaks: each segment is wrapped on its own and the results
		// are joined. An empty segment from '\n\n' comes back as a ' ' line, so blank lines
		// survive.
		string[] segments = text.Split(new char[]
		{
			'\n'
		});
		if (segments.Length > 1)
		{
			System.Collections.Generic.List<string> wrappedSegments = new System.Collections.Generic.List<string>();
			string[] allSegments = segments;
			foreach (string segment in allSegments)
			{
				wrappedSegments.AddRange(GetWrappedStrings(segment, _width, _font));
			}
			return wrappedSegments;
		}
		// Words are split on single spaces, and lines are rebuilt with one space between words.
		System.Collections.Generic.List<string> words = new System.Collections.Generic.List<string>(text.Split(new char[]
		{
			' '
		}));
		System.Collections.Generic.List<string> wrappedLines = new System.Collections.Generic.List<string>();
		string currentLine = string.Empty;
		for (int j = 0; j < words.Count; j++)
		{
			// A word wider than a whole line is cut: characters come off its end until the head
			// fits, and the rest is inserted as the next word, to be cut again if needed. For
			// 'abcdef' where three characters fit, cutIndex runs 5, 4, 3 and ends at 2, giving
			// head 'abc' and next word 'def'. At least one character of every word must fit in
			// _width for this to progress.
			if (StringWidth(words[j], _font) > _width)
			{
				string wordHead = words[j];
				string wordTail = string.Empty;
				int cutIndex = wordHead.Length - 1;
				while (StringWidth(wordHead, _font) > _width)
				{
					wordHead = wordHead.Remove(cutIndex);
					cutIndex--;
				}
				wordTail = words[j].Substring(cutIndex + 1);
				words[j] = wordHead;
				words.Insert(j + 1, wordTail);
			}
			// Adding the word with its separator would overflow, so the current line is closed
			// first.
			if (StringWidth(currentLine + " " + words[j], _font) > _width)
			{
				wrappedLines.Add(currentLine);
				// The last markup span of the closed line is copied to the start of the new one,
				// so it still applies there. For 'x !#r#!foo', the last '!#' is at 2 and the last
				// '#!' at 5, so 5-2+2=5 characters, '!#r#!', open the next line.
				if (currentLine.Contains("!#"))
				{
					currentLine = currentLine.Substring(currentLine.LastIndexOf("!#"), currentLine.LastIndexOf("#!") - currentLine.LastIndexOf("!#") + 2);
				}
				else
				{
					currentLine = string.Empty;
				}
			}
			// Width rather than length decides whether a separator is needed: a line holding only
			// a carried span measures 0, so the word is appended without a leading space.
			if (StringWidth(currentLine, _font) > 0f)
			{
				currentLine = currentLine + " " + words[j];
			}
			else
			{
				currentLine += words[j];
			}
		}
		// The last line is kept only if it has visible width, so a final line holding only a
		// carried span is dropped.
		if (StringWidth(currentLine, _font) > 0f)
		{
			wrappedLines.Add(currentLine);
		}
		return new System.Collections.Generic.List<string>(wrappedLines);
	}

	/// <summary>
	/// Maps a short code to a fixed color, or otherwise parses 'r,g,b' or 'r,g,b,a' floats with
	/// alpha defaulting to 1, so '0.5,0.25,1' gives (0.5, 0.25, 1, 1). Fewer than three parts, or
	/// text that float.Parse rejects, throws. float.Parse follows the current culture's decimal
	/// separator.
	/// </summary>
	public UnityEngine.Color ParseColor(string _colorString)
	{
		switch (_colorString)
		{
		case "a":
			return UnityEngine.Color.red;
		case "b":
			return new UnityEngine.Color(0.3f, 1f, 1f, 1f);
		case "b_paper":
			// Channels written as n/255 convert 0–255 values into the 0–1 range that Unity colors
			// use.
			return new UnityEngine.Color(76f / 255f, 134f / 255f, 1f, 1f);
		case "g":
			return UnityEngine.Color.green;
		case "w":
			return UnityEngine.Color.white;
		case "y":
			return new UnityEngine.Color(0.73f, 0.68f, 0f);
		case "y_paper":
			return new UnityEngine.Color(0.5f, 0.45f, 0f);
		case "m":
			return UnityEngine.Color.magenta;
		case "c":
			return UnityEngine.Color.cyan;
		case "c_paper":
			return new UnityEngine.Color(0.2f, 0.73f, 0.73f);
		case "o":
			return new UnityEngine.Color(0.768f, 0.345f, 0.1f);
		case "x":
			return UnityEngine.Color.black;
		case "gry":
			return new UnityEngine.Color(0.75f, 0.75f, 0.75f);
		case "orange":
			return new UnityEngine.Color(1f, 115f/255f, 45f/255f, 1f);
		default:
		{
			string[] parts = _colorString.Split(new char[]
			{
				','
			});
			float r = float.Parse(parts[0]);
			float g = float.Parse(parts[1]);
			float b = float.Parse(parts[2]);
			float a = 1f;
			if (parts.Length > 3)
			{
				a = float.Parse(parts[3]);
			}
			return new UnityEngine.Color(r, g, b, a);
		}
		}
	}

	/// <summary>
	/// Replaces every character except spaces and newlines with '?', keeping the length and word
	/// breaks, so 'Old key' becomes '??? ???' and wraps like the original.
	/// </summary>
	public static string ConvertToHiddenString(string _startingString)
	{
		char[] array = _startingString.ToCharArray();
		for (int i = 0; i < array.Length; i++)
		{
			if (array[i] != ' ' && array[i] != '\n')
			{
				array[i] = '?';
			}
		}
		return new string(array);
	}
}
