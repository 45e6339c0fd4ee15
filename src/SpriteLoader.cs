/*
 * Builds and caches the textured quads and meshes drawn as sprites. A lazily created shared
 * instance holds a registry of sprite sheets keyed by multiples of 1024, a texture cache keyed by
 * lower-cased path plus an "@h" hue suffix for shifted copies, and a material cache keyed by path,
 * hue and colour with a reverse map from material to key. Requests go from a sheet number or path
 * through GetTexture and GetMaterial into a GameObject whose mesh comes from CreateSpritePlane or
 * AddQuad, with UVs from a pixel rectangle divided by texture size. Composite panels are many
 * child sprites sharing one atlas material.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sizes given in local units relate to texture pixels by a factor of 30 throughout: pixel counts
/// are divided by 30 to get units, and units are multiplied by 30 to get pixels.
/// </summary>
public class SpriteLoader {
	/// <summary>
	/// Shared instance filled on the first call to GetSpriteLoader; because the field is public it
	/// can also be assigned directly, in which case GetSpriteLoader returns that object instead of
	/// building one.
	/// </summary>
	public static SpriteLoader loader;
	/// <summary>
	/// Sheet registry keyed by 1024 times (sheet index + 1); GetPathFromSpriteNumber,
	/// GetSpriteFromNumber and the numbered CreateBorderedSprite overload find a sheet by clearing
	/// the low ten bits of a sprite number.
	/// </summary>
	public Dictionary<int, SpriteSheet> spriteSheets;
	
	/// <summary>
	/// Texture cache: keys are lower-cased paths for loaded textures and "path@h&lt;shift&gt;" for
	/// hue-shifted copies, values are Texture2D objects. Failed loads are not stored, so a later
	/// request tries Resources.Load again.
	/// </summary>
	protected Hashtable spriteList;
	protected Dictionary<string, Dictionary<Color, Material>> materialColorList;
	/// <summary>
	/// Reverse map from each cached material to its outer key in materialColorList, so
	/// GetMaterialWithColor can recover the path and hue of a material it is handed. Materials
	/// built elsewhere, such as the edge-fade material, are not in it.
	/// </summary>
	protected Dictionary<UnityEngine.Material, string> materialPathList;
	
	/// <summary>
	/// Textures and materials are fetched lazily by GetTexture and GetMaterial when sprites are
	/// requested; this constructor's own code only creates the empty caches and fills the sheet
	/// registry.
	/// </summary>
	public SpriteLoader() {
		spriteList = new Hashtable();
		materialColorList = new Dictionary<string, Dictionary<Color, Material>>();
		materialPathList = new Dictionary<Material, string>();
		
		// Keys step by 1024 so a sprite number packs the sheet key in its upper bits and a tile
		// index 0–1023 in the low ten bits; 5123, for example, selects key 5120 and tile 3.
		// Dictionary.Add throws on a repeated key, so each key can be registered only once, though
		// one texture path may appear under several keys with different grid arguments, as
		// gameInfoPanels and HumanClassSheet do.
		spriteSheets = new Dictionary<int, SpriteSheet>();
		//key should be (1024 *(spriteSheet.indexNumber+1) = 1024, 2048, 3072)
		
		//(GlyphSheet = 0)
		spriteSheets.Add(1024,new SpriteSheet("textures/GlyphSheet",4,4,30f,30f,new Vector4(1f,1f,1f,1f)));
		//(GlyphSheetSelected = 1)
		spriteSheets.Add(2048,new SpriteSheet("textures/GlyphSheetSelected",4,4,30f,30f,new Vector4(1f,1f,1f,1f)));
		//(DungeonElementSheet1 = 2)
		spriteSheets.Add(3072,new SpriteSheet("textures/DungeonElementSheet1",4,4,30f,30f,new Vector4(1f,1f,1f,1f)));
		
		
		
		// human class sheet
		spriteSheets.Add(4096,new SpriteSheet("textures/HumanClassSheet", 4, 4, 30f, 30f,new Vector4(1f,1f,1f,1f)));
		//(EnemySheet1 = 4)
		spriteSheets.Add(5120,new SpriteSheet("textures/EnemySheet1",4,4,30f,30f,new Vector4(1f,1f,1f,1f)));
		//(EffectSheet = 5)
		spriteSheets.Add(6144,new SpriteSheet("textures/EffectSheet",11,11,20f,20f,new Vector4(1f,1f,1f,1f)));
		//(LevelSheet = 6)
		spriteSheets.Add(7168,new SpriteSheet("textures/level/levelSheet",4,4,16f,16f,new Vector4(0f,0f,0f,0f)));
		//(EnemySheet2 = 7)
		spriteSheets.Add (8192, new SpriteSheet ("textures/EnemySheet2", 4,4,30f,30f, new Vector4(1f,1f,1f,1f)));
		//(ItemSheet1 = 8);
		spriteSheets.Add (9216, new SpriteSheet ("textures/ItemSheet1", 4,4,30f,30f, new Vector4(1f,1f,1f,1f)));
		//(UIInfoPanels = 9)
		spriteSheets.Add (10240, new SpriteSheet ("textures/UI/panels/gameInfoPanels", 5,4,202f,36f, new Vector4(1f,1f,0f,0f),new Vector2(0f,870f)));
		//(BloodSpatterSheet = 10)
		spriteSheets.Add (11264, new SpriteSheet ("textures/BloodSpatterSheet", 3,3,20f,20f, new Vector4(0f,0f,0f,0f)));
		//(UITabs = 11)
		spriteSheets.Add (12288, new SpriteSheet ("textures/UI/tabs/tabSheet", 4,6,123f,35f, new Vector4(1f,1f,0f,0f),new Vector2(0f,0f)));
		//(ClassEffectSheet = 12)
		spriteSheets.Add (13312, new SpriteSheet ("textures/ClassEffectSheet", 11,11,20f,20f, new Vector4(1f,1f,1f,1f)));
		//(TreasureSheet1 = 13)
		spriteSheets.Add (14336, new SpriteSheet ("textures/EnemyTrophySheet1", 4,4,30f,30f, new Vector4(1f,1f,1f,1f)));
		//(TreasureSheet2 = 14)
		spriteSheets.Add (15360, new SpriteSheet ("textures/EnemyTrophySheet2", 4,4,30f,30f, new Vector4(1f,1f,1f,1f)));
		//(AltarSheet = 15)
		spriteSheets.Add (16384, new SpriteSheet ("textures/AltarSheet", 8,4,30f,30f, new Vector4(1f,1f,1f,1f)));
		//(PotionSheet = 16)
		spriteSheets.Add (17408, new SpriteSheet ("textures/PotionSheet", 4,4,30f,30f, new Vector4(1f,1f,1f,1f)));
		//(GodPortraitSheet = 17)
		spriteSheets.Add (18432, new SpriteSheet ("textures/Portraits/Gods/GodPortraitSheet", 3, 3 ,300f, 150f, new Vector4(1f,1f,1f,1f)));
		//(ItemSheet2 = 18);
		spriteSheets.Add (19456, new SpriteSheet ("textures/ItemSheet2", 4,4,30f,30f, new Vector4(1f,1f,1f,1f)));
		//(MapSheet1 = 19)
		spriteSheets.Add (20480, new SpriteSheet ("textures/MapSheet1", 4,1,62,88, new Vector4(1f,1f,1f,1f)));
		//(MapSheet2 = 20)
		spriteSheets.Add (21504, new SpriteSheet ("textures/MapSheet2", 3,3,34,34, new Vector4(1f,1f,1f,1f)));
		//(RaceSelectorSheet = 21)
		spriteSheets.Add (22528, new SpriteSheet("textures/RaceSelectorSheet", 4, 4, 30f, 30f, new Vector4(1f,1f,1f,1f)));
		//(KingdomSelectorSheet = 22)
		spriteSheets.Add (23552, new SpriteSheet("textures/KingdomSelectorSheet", 3, 3, 32, 32, new Vector4(1f,1f,1f,1f)));
		//(SystemIconsSheet = 23)
		spriteSheets.Add (24576, new SpriteSheet("textures/SystemIconsSheet", 4, 4, 32, 32, new Vector4(0f,0f,0f,0f)));
		//(ItemSheet3 = 24);
		spriteSheets.Add (25600, new SpriteSheet ("textures/ItemSheet3", 4,4,30f,30f, new Vector4(1f,1f,1f,1f)));
		//(ButtonSheet_Big = 25)
        spriteSheets.Add(26624, new SpriteSheet("textures/UI/buttons/paper_buttons", 2, 8, 238, 66, new Vector4(0f, 0f, 0f, 0f)));
		//(ButtonSheet_Small = 26)
		spriteSheets.Add (27648, new SpriteSheet("textures/UI/buttons/paper_buttons", 2, 8, 119, 33, new Vector4(0f, 0f, 0f, 0f), new Vector2(0f, 528f)));
		//(UIInfoPanels2 = 28)
		spriteSheets.Add (29696, new SpriteSheet ("textures/UI/panels/gameInfoPanels", 4,3,208f,288f, new Vector4(1f,1f,1f,1f)));
		//(PlayerTagSheet = 27)
		spriteSheets.Add (28672, new SpriteSheet ("textures/UI/playerTagAtlas", 4,4,11f,38f, new Vector4(1f,1f,0f,0f),new Vector2(419f,0f)));
		//(UITabIcons_Small = 29)
		spriteSheets.Add (30720, new SpriteSheet ("textures/UI/panels/gameInfoPanels", 3,1,41f,41f, new Vector4(1f,1f,1f,1f),new Vector2(840f,0f)));
		//(UITabSheetSmall = 30)
		spriteSheets.Add (31744, new SpriteSheet ("textures/UI/tabs/tabSheet", 8,3,30f,35f, new Vector4(1f,1f,0f,0f),new Vector2(2f,216f)));
		//(UIInfoPanels2Small = 31)
		spriteSheets.Add (32768, new SpriteSheet ("textures/UI/panels/gameInfoPanels", 4,3,30f,22f, new Vector4(1f,1f,0f,0f),new Vector2(840f,188f)));
		//(TreasureSheet3 = 32)
		spriteSheets.Add (33792, new SpriteSheet ("textures/EnemyStoneSheet1", 4,4,30f,30f, new Vector4(1f,1f,1f,1f)));
		//(TreasureSheet4 = 33)
		spriteSheets.Add (34816, new SpriteSheet ("textures/EnemyStoneSheet2", 4,4,30f,30f, new Vector4(1f,1f,1f,1f)));
		//(SpeechBubbleSheet = 34)
		spriteSheets.Add (35840, new SpriteSheet("textures/UI/panels/SpeechBubbleSheet", 4, 4, 30f, 30f, new Vector4(1f,1f,1f,1f)));
		
		//wizard class sheet
		spriteSheets.Add(36864, new SpriteSheet("textures/HumanClassSheet", 4, 4, 30f, 30f,new Vector4(1f,1f,1f,1f)));
		//wizard female class sheet
		spriteSheets.Add(37888, new SpriteSheet("textures/HumanFemClassSheet", 4, 4, 30f, 30f,new Vector4(1f,1f,1f,1f)));
		//orc class sheet
		spriteSheets.Add(38912, new SpriteSheet("textures/OrcClassSheet", 4, 4, 30f, 30f,new Vector4(1f,1f,1f,1f)));
		//dwarf class sheet
		spriteSheets.Add(39936, new SpriteSheet("textures/DwarfClassSheet", 4, 4, 30f, 30f,new Vector4(1f,1f,1f,1f)));
		//elf class sheet
		spriteSheets.Add(40960, new SpriteSheet("textures/ElfClassSheet", 4, 4, 30f, 30f,new Vector4(1f,1f,1f,1f)));
		
		
		//(AltarDoubleSheet = 40)
		spriteSheets.Add (41984, new SpriteSheet ("textures/AltarDoubleSheet", 8,4,60f,60f, new Vector4(2f,2f,2f,2f)));
		//(TreasureDoubleSheet1 = 41)
		spriteSheets.Add (43008, new SpriteSheet ("textures/EnemyTrophyDoubleSheet1", 4,4,60f,60f, new Vector4(2f,2f,2f,2f)));
		//(TreasureDoubleSheet2 = 42)
		spriteSheets.Add (44032, new SpriteSheet ("textures/EnemyTrophyDoubleSheet2", 4,4,60f,60f, new Vector4(2f,2f,2f,2f)));
		//(AdvPanelSheet = 43)
		spriteSheets.Add (45056, new SpriteSheet ("textures/UI/panels/BPanelSheet01", 3, 3, 42f, 42f, new Vector4(1f, 2f, 1f, 0f), new Vector2(195f, 616f)));
		//(ItemSheet4 = 44);
		spriteSheets.Add (46080, new SpriteSheet ("textures/ItemSheet4", 4,4,30f,30f, new Vector4(1f,1f,1f,1f)));
		//(StatusEffectSheet = 45)
		spriteSheets.Add(47104,new SpriteSheet("textures/NewStatusEffectSheet",12,12,20f,20f,new Vector4(0f,0f,0f,0f)));
		//(AnimationSheet2 = 46)
		spriteSheets.Add(48128,new SpriteSheet("textures/Animations/globeSheet",2,2,30f,30f,new Vector4(1f,1f,1f,1f)));
		//(ToastRibbonsSheet = 47)
		spriteSheets.Add(49152,new SpriteSheet("textures/UI/toasts/ToastRibbonsSheet",1,9,550f,80f,new Vector4(0f,0f,0f,0f)));
		//(SmallAltarSheet = 48)
		spriteSheets.Add(50176,new SpriteSheet("textures/AltarSheet",8,1,32f,32f,new Vector4(0f,0f,0f,0f),new Vector2(0f,96f)));
		//(SmallButtonSheet = 49)
		spriteSheets.Add (51200, new SpriteSheet("textures/UI/panels/BPanelSheet01", 1, 14, 200, 39, new Vector4(1f, 1f, 1f, 1f), new Vector2(0f, 0f)));
		//(BoonSheet01 = 50)
		spriteSheets.Add (52224, new SpriteSheet ("textures/NewGodBoonSheet", 12,12,20f,20f, new Vector4(0f,0f,0f,0f)));
		//(BPanelSheet = 51)
		spriteSheets.Add (53248, new SpriteSheet ("textures/UI/panels/BPanelSheet01", 2, 11, 200, 80, new Vector4(1f, 1f, 0f, 1f), new Vector2(619f, 0f)));
		//(CodexSheet = 52)
		spriteSheets.Add (54272, new SpriteSheet ("textures/CodexAtlas", 2, 11, 132, 65, new Vector4(2f, 2f, 1f, 1f), new Vector2(753f, 234f)));
		//(UIOptionsPanel = 53)
		spriteSheets.Add (55296, new SpriteSheet("textures/CodexAtlas", 3, 3, 143, 45, new Vector4(2f, 2f, 1f, 1f), new Vector2(0f, 657f)));
		//(CodexTabPaperTabsSheet = 54)
		spriteSheets.Add (56320, new SpriteSheet("textures/CodexAtlas", 3, 4, 30, 30, new Vector4(2f, 2f, 1f, 1f), new Vector2(650f, 217f)));
		//(BPanelSheet03 = 55)
		spriteSheets.Add (57344, new SpriteSheet ("textures/UI/panels/BPanelSheet01", 4, 8, 28f, 28f, new Vector4(1f, 1f, 1f, 1f), new Vector2(407f, 80f)));
		// These four keys continue the 1024 step (57 to 60 times 1024) between the panel sheet at
		// 57344 and the badge sheet at 62464; the order of Add calls does not matter, only that
		// keys are unique.
		spriteSheets.Add (58368, new SpriteSheet ("textures/ElfFemClassSheet", 4, 4, 30f, 30f,new Vector4(1f,1f,1f,1f)));
		spriteSheets.Add (59392, new SpriteSheet ("textures/HalflingClassSheet", 4, 4, 30f, 30f,new Vector4(1f,1f,1f,1f)));
		spriteSheets.Add (60416, new SpriteSheet ("textures/GnomeFemClassSheet", 4, 4, 30f, 30f,new Vector4(1f,1f,1f,1f)));
		spriteSheets.Add (61440, new SpriteSheet ("textures/GoblinClassSheet", 4, 4, 30f, 30f,new Vector4(1f,1f,1f,1f)));

		//(BadgeSheet = 60)
		spriteSheets.Add (62464, new SpriteSheet ("textures/BadgeSheet", 4, 4, 30f, 30f, new Vector4(1f,1f,1f,1f)));
		//(ClassChallengeSheet = 61)
		spriteSheets.Add (63488, new SpriteSheet ("textures/ClassChallengeSheet", 4, 4, 30f, 30f, new Vector4(1f,1f,1f,1f)));
		//(UIScore = 62)
		spriteSheets.Add (64512, new SpriteSheet ("textures/UI/panels/ScoreAtlas", 3, 4, 28f, 40f, new Vector4(1f,1f,2f,2f),new Vector2(725f,105f)));
		//(UIScoreLeaders = 63)
		spriteSheets.Add (65536, new SpriteSheet ("textures/UI/panels/ScoreAtlas", 3, 2, 30f, 30f, new Vector4(1f,1f,0f,0f),new Vector2(549f,198f)));
		//(GibSheet = 64)
		spriteSheets.Add (66560, new SpriteSheet ("textures/GibSheet", 4, 4, 30f, 30f, new Vector4(1f,1f,1f,1f)));
		//UIStory = 65
		spriteSheets.Add (67584, new SpriteSheet ("textures/UI/toasts/StoryAtlas", 3, 2, 337f, 225f, new Vector4(0f,0f,1f,1f)));
		//UIPracticeRibbon = 66
		spriteSheets.Add (68608, new SpriteSheet("textures/UI/panels/BPanelSheet01", 2, 2, 52f, 45f, new Vector4(1f, 1f, 1f, 0f), new Vector2(195f, 748f)));
	}
	
	/// <summary>
	/// Lazy accessor: the first call constructs the loader and stores it in the static field, later
	/// calls return that same object, so its caches are shared by every caller of this method.
	/// </summary>
	public static SpriteLoader GetSpriteLoader() {
		if (loader == null) {
			loader = new SpriteLoader();
		}
		return loader;
	}
	
	public string GetPathFromSpriteNumber(int _spriteNumber) {
		// Clearing the low ten bits yields the sheet key, e.g. 7170 & ~1023 = 7168. A sheet key
		// that is not registered makes the indexer throw KeyNotFoundException, unlike
		// GetSpriteSheet, which returns null.
		int spriteSheetNumber = _spriteNumber & ~1023;
		SpriteSheet _sheet = spriteSheets[spriteSheetNumber];
		return _sheet.TextureName;
	}
	
	/// <summary>
	/// Replaces any sheet already under the key or adds a new one; removing first avoids the
	/// exception Add would throw for an existing key.
	/// </summary>
	public void ChangeSpriteSheet(int _spriteSheetNumber, SpriteSheet _sheet) {
		if (spriteSheets.ContainsKey(_spriteSheetNumber)) {
			spriteSheets.Remove(_spriteSheetNumber);
		}
		spriteSheets.Add(_spriteSheetNumber,_sheet);
	}
	
	/// <summary>
	/// Returns null rather than throwing when the key is unknown, so callers must check the result.
	/// </summary>
	public SpriteSheet GetSpriteSheet(int _spriteSheetNumber) {
		if (spriteSheets.ContainsKey(_spriteSheetNumber)) {
			return spriteSheets[_spriteSheetNumber];
		}
		return null;
	}
	
	/// <summary>
	/// Builds a triangle fan around the average of the points' x and y, with z forced to 0. The
	/// centre is appended to the caller's list, so the list grows by one on each call and the
	/// centre's index is the original count. Triangles are (centre, p, p+1) for consecutive points
	/// plus a closing (centre, last, first); with four corners the centre is index 4 and the
	/// closing triangle is (4, 3, 0).
	/// </summary>
	public Mesh CreateClockwisePlane(List<Vector3> _points) {
		Vector3 _midPoint;
		float _x = 0;
		float _y = 0;
		for (int p = 0; p < _points.Count; p++) {
			_x += _points[p].x;
			_y += _points[p].y;
		}
		_x /= _points.Count;
		_y /= _points.Count;
		_midPoint = new Vector3(_x, _y, 0);
		_points.Add(_midPoint);
		
		// Room for one triangle per entry of the enlarged list: the triangles written by the loop
		// plus the closing triangle written after it.
		int[] _tris = new int[_points.Count*3];
		
		Vector3[] _verts = _points.ToArray();
		for (int p = 0; p < _points.Count-1; p++) {
			_tris[p*3] = _points.Count-1;
			_tris[p*3+1] = p;
			_tris[p*3+2] = p+1;
		}
		_tris[3*(_points.Count-1)] = _points.Count-1;
		_tris[3*(_points.Count-1)+1] = _points.Count-2;
		_tris[3*(_points.Count-1)+2] = 0;
		
		// Only positions and triangles are assigned, so the mesh carries no UVs or normals.
		Mesh _m = new Mesh();
		_m.vertices = _verts;
		_m.triangles = _tris;
		
		return _m;
	}
	
	/// <summary>
	/// Wraps caller-supplied 2D vertices, UVs and triangle indices into a mesh at z = 0 with every
	/// normal facing Vector3.back. UVs and triangles are copied through unchanged, so _uvs needs
	/// one entry per vertex and _tris a multiple of three valid vertex indices.
	/// </summary>
	public Mesh CreateMeshPlane(List<Vector2> _verts, List<Vector2> _uvs, List<int> _tris) {
		Mesh _m = new Mesh();
		
		Vector2[] _uv = _uvs.ToArray();
		Vector3[] _v = new Vector3[_verts.Count];
		Vector3[] _n = new Vector3[_verts.Count];
		int[] _t = _tris.ToArray();
		for (int v = 0; v < _verts.Count; v++) {
			_v[v] = new Vector3(_verts[v].x, _verts[v].y, 0);
			_n[v] = Vector3.back;
		}
		
		_m.vertices = _v;
		_m.uv = _uv;
		_m.triangles = _t;
		_m.normals = _n;
		
		return _m;
	}
	
	private GameObject CreateSpritePlane(float _width, float _height) { //origin is at left corner
		return CreateSpritePlane(_width, _height, false);
	}
	
	/// <summary>
	/// Creates a GameObject with a MeshRenderer and a four-vertex quad of the given size in local
	/// units. Vertices 0–3 are (minX,minY), (maxX,minY), (minX,maxY), (maxX,maxY); with _centre the
	/// quad spans plus and minus half the size around the origin, otherwise 0 to width and 0 to
	/// height. UVs cover the whole texture and are overwritten by CreateSprite and CloneSprite with
	/// the sprite's own rectangle.
	/// </summary>
	private GameObject CreateSpritePlane(float _width, float _height, bool _centre) {
		Vector3[] _verts;
		Vector3[] _normals;
		Vector2[] _uv;
		int[] _tri;
		
		_verts = new Vector3[4];
		_normals = new Vector3[4];
		_uv = new Vector2[4];
		_tri = new int[6];
		
		float _extraBorder = 0;
		if (_centre) {
			_verts[0] = new Vector3(-(_width+_extraBorder)/2, -(_height+_extraBorder)/2, 0);
			_verts[1] = new Vector3((_width+_extraBorder)/2,  -(_height+_extraBorder)/2, 0);
			_verts[2] = new Vector3(-(_width+_extraBorder)/2,  (_height+_extraBorder)/2, 0);
			_verts[3] = new Vector3(_width/2,             _height/2,            0);
		} else {
			_verts[0] = new Vector3(0, 0, 0);
			_verts[1] = new Vector3(_width+_extraBorder, 0, 0);
			_verts[2] = new Vector3(0, _height+_extraBorder, 0);
			_verts[3] = new Vector3(_width, _height, 0);
		}
		
		for (int n = 0; n < _normals.Length; n++) {
			_normals[n] = Vector3.back;
		}
		
		_uv[0] = new Vector2(0, 0);
		_uv[1] = new Vector2(1f, 0);
		_uv[2] = new Vector2(0, 1f);
		_uv[3] = new Vector2(1f, 1f);
		
		// Triangles (0,2,3) and (0,3,1) cover the quad by splitting it along the diagonal from
		// vertex 0 to vertex 3.
		_tri[0] = 0;
		_tri[1] = 2;
		_tri[2] = 3;
		_tri[3] = 0;
		_tri[4] = 3;
		_tri[5] = 1;
		
		GameObject _go = new GameObject();
		// The new object starts at (-10, -10, 0); the sprite factories below move it again to
		// their own starting position.
		_go.transform.position = new Vector3(-10, -10, 0);
		
		_go.AddComponent(typeof(MeshRenderer));
		MeshFilter _mf = (MeshFilter)_go.AddComponent(typeof(MeshFilter));
		Mesh _m = _mf.mesh;
		_m.vertices = _verts;
		_m.triangles = _tri;
		_m.uv = _uv;
		_m.normals = _normals;
		
		return _go;
	}
	
	/// <summary>
	/// Overload for a rectangle anchored at the texture's pixel origin: the visible pixel counts
	/// become the far corner, so (32, 16) samples pixels 0–32 by 0–16.
	/// </summary>
	public SpriteBase CreateSprite(string _spritePath, int _visiblePixelsX, int _visiblePixelsY, float _spriteWidth = 1f, float _spriteHeight = 1f) {
		return CreateSprite(_spritePath, new Vector4(0, 0, _visiblePixelsX, _visiblePixelsY),_spriteWidth, _spriteHeight);
	}
	
	public SpriteBase CreateSprite(string _spritePath, Vector4 _uvOffsets, float _spriteWidth, float _spriteHeight) {
		return CreateSprite(_spritePath, _uvOffsets, _spriteWidth, _spriteHeight, 0);
	}

	public SpriteBase CreateSprite(string _spritePath, Vector4 _uvOffsets, float _spriteWidth, float _spriteHeight, float _hueShift) {
		
		// A null path is only logged together with the current stack trace; the method carries on
		// into GetTexture with it.
		if (_spritePath == null) {
			Debug.Log("Null Sprite Path! - "+Environment.StackTrace);
		}
		Texture2D _t;
		// A shift of zero means no rotation, so the unshifted cache entry is used.
		if (_hueShift != 0) {
			_t = (Texture2D)GetTexture(_spritePath, _hueShift);
		} else {
			_t = (Texture2D)GetTexture(_spritePath);
		}
		
		GameObject _obj = CreateSpritePlane(_spriteWidth, _spriteHeight);
		SpriteBase _s = (SpriteBase)_obj.AddComponent("SpriteBase");
		_s.transform.localScale = new Vector3(1f, 1f, 1f);
		
		float _uvx = (_uvOffsets.z - _uvOffsets.x) / _t.width;
		float _uvy = (_uvOffsets.w - _uvOffsets.y) / _t.height;
		float _uvox = _uvOffsets.x / _t.width;
		float _uvoy = _uvOffsets.y / _t.height;
		
		// The material comes from the shared cache with a white tint, so every sprite of the same
		// path and hue starts on one material object.
		_s.renderer.material = GetMaterial(_spritePath, _hueShift);
		Mesh _m = ((MeshFilter)_s.GetComponent("MeshFilter")).mesh;
		Vector2[] _uv = new Vector2[4];
		
		// Pixel corners divided by the texture size give UVs: for a 128 x 64 texture and rectangle
		// (32, 0, 64, 30), u runs 0.25–0.5 and v 0–0.469. The order matches the quad's vertex
		// order from CreateSpritePlane.
		_uv[0] = new Vector2(_uvOffsets.x/_t.width,    _uvOffsets.y/_t.height);
		_uv[1] = new Vector2(_uvOffsets.z/_t.width,    _uvOffsets.y/_t.height);
		_uv[2] = new Vector2(_uvOffsets.x/_t.width,    _uvOffsets.w/_t.height);
		_uv[3] = new Vector2(_uvOffsets.z/_t.width,    _uvOffsets.w/_t.height);
		
		_m.uv = _uv;
		
		// This position replaces the (-10, -10) set by CreateSpritePlane.
		_s.transform.position = new Vector3(-100, -100, 0);
		// Texture size and pixel rectangle are stored on the sprite so CloneSprite can rebuild the
		// same UVs without loading the texture.
		_s.textureWidth = _t.width;
		_s.textureHeight = _t.height;
		_s.uvOffsets = _uvOffsets;
		
		_s.textureName = _spritePath;
		if (_hueShift != 0) {
			_s.textureName += "@h"+_hueShift.ToString();
		}
		
		return _s;
	}
	
	/// <summary>
	/// A 1 x 1 unit quad with its origin at the min corner, using the cached untextured material.
	/// </summary>
	public SpriteBase CreateBlankSprite() {
		return CreateBlankSprite(1f,1f,false,false);
	}
	
	public SpriteBase CreateBlankSprite(float _width, float _height, bool _forRenderToTexture = false) {
		return CreateBlankSprite(_width,_height,_forRenderToTexture,false);
	}
	
	//_width and _height are the pixels visible on the screen in unity scale
	public SpriteBase CreateBlankSprite(float _width, float _height, bool _forRenderToTexture, bool _originAtCenter) {
		GameObject _obj = CreateSpritePlane(_width,_height,_originAtCenter);
		SpriteBase _s = (SpriteBase)_obj.AddComponent(typeof(SpriteBase));
		
		// For render-to-texture only the shader of the sprite's existing Material is switched and
		// no cached material is assigned; otherwise the blank key " " selects a white material
		// with no texture, because GetMaterial skips texture loading for " " and for the empty
		// string.
		if (_forRenderToTexture) {
			_s.Material.shader = Shader.Find ("Custom/Unlit/Texture");
		}
		else {
			_s.renderer.material = GetMaterial(" ", 0);
			_s.textureName = " ";
		}
		
		_s.transform.localScale = new Vector3(1f, 1f, 1f);
		
		return _s;
	}
	
	/// <summary>
	/// Builds a centred quad with a fresh Custom/Transparent/EdgeGradient material on each call.
	/// That material is not entered in the material caches, so passing it to GetMaterialWithColor
	/// falls back to the blank material.
	/// </summary>
	public SpriteBase CreateEdgeFadeSprite(float _width, float _height) {
		GameObject _obj = CreateSpritePlane(_width, _height, true);
		SpriteBase _s = (SpriteBase)_obj.AddComponent(typeof(SpriteBase));
		
		Material _m = new Material(Shader.Find ("Custom/Transparent/EdgeGradient"));
		_s.Material = _m;
		_s.textureName = "EdgeGradientShader";
		_s.transform.localScale = new Vector3(1f, 1f, 1f);
		
		return _s;
	}
	
	public SpriteBase GetSpriteFromNumber(int _spriteNumber, float _inGameWidth, float _inGameHeight) {
		return GetSpriteFromNumber(_spriteNumber,_inGameWidth,_inGameHeight,0);
	}

	/// <summary>
	/// Splits the number into sheet key (upper bits) and tile index (low ten bits) and lets the
	/// sheet build the sprite; 6149 gives key 6144 and tile 5. An unregistered key does not throw:
	/// a 20 x 20 pixel fireball sprite of 1 x 1 units is returned instead, ignoring the requested
	/// size and hue.
	/// </summary>
	public SpriteBase GetSpriteFromNumber(int _spriteNumber, float _inGameWidth, float _inGameHeight, float _hueShift) {
		int _currentBatchType = _spriteNumber & ~1023;
		
		int _tileNumber = _spriteNumber & 1023;
		
		if (!spriteSheets.ContainsKey(_currentBatchType)) {
			return CreateSprite("textures/G_fireball", new Vector4(0, 0, 20, 20), 1, 1);
		} 
		SpriteSheet _currentSprite = spriteSheets[_currentBatchType];
		
		return _currentSprite.GetSprite(_tileNumber, _inGameWidth,_inGameHeight, _hueShift);
	}
	
	/// <summary>
	/// Builds a new quad of the requested size that draws the same pixel rectangle as the source,
	/// using the source's stored texture size and uvOffsets rather than loading the texture. It
	/// gets the source's shared material, so a later change to that material shows on both, and the
	/// textureName, including any hue suffix, is copied.
	/// </summary>
	public SpriteBase CloneSprite(SpriteBase _sourceSprite, float _spriteWidth, float _spriteHeight) {
		GameObject _obj = CreateSpritePlane(_spriteWidth, _spriteHeight);
		SpriteBase _s = (SpriteBase)_obj.AddComponent("SpriteBase");
		_s.transform.localScale = new Vector3(1f, 1f, 1f);
		
		//Using sharedMaterial instead of material will return a reference to the original material which can be changed easier
		_s.renderer.material = _sourceSprite.renderer.sharedMaterial;
		_s.name = _sourceSprite.name+"_clone";
		Mesh _m = ((MeshFilter)_s.GetComponent("MeshFilter")).mesh;
		Vector2[] _uv = new Vector2[4];
		
		_s.transform.position = new Vector3(-100, -100, 0);
		_s.textureWidth = _sourceSprite.textureWidth;
		_s.textureHeight = _sourceSprite.textureHeight;
		_s.uvOffsets = new Vector4(_sourceSprite.uvOffsets.x,
			_sourceSprite.uvOffsets.y,
			_sourceSprite.uvOffsets.z,
			_sourceSprite.uvOffsets.w);
		
		// UVs are derived exactly as in CreateSprite, in the quad's vertex order.
		_uv[0] = new Vector2(_s.uvOffsets.x/_s.textureWidth,    _s.uvOffsets.y/_s.textureHeight);
		_uv[1] = new Vector2(_s.uvOffsets.z/_s.textureWidth,    _s.uvOffsets.y/_s.textureHeight);
		_uv[2] = new Vector2(_s.uvOffsets.x/_s.textureWidth,    _s.uvOffsets.w/_s.textureHeight);
		_uv[3] = new Vector2(_s.uvOffsets.z/_s.textureWidth,    _s.uvOffsets.w/_s.textureHeight);
		
		_m.uv = _uv;

		_s.textureName = _sourceSprite.textureName;
		
		return _s;
	}
	
	/// <summary>
	/// Paths are lower-cased before lookup, so differently cased requests share one entry. On a
	/// miss the texture is loaded from Resources and cached. If Resources.Load finds nothing, the
	/// null result fails at the mipmap check, the catch logs the error, null is returned and
	/// nothing is cached, so the next request tries again.
	/// </summary>
	public Texture GetTexture(string _spritePath) {
		_spritePath = _spritePath.ToLower();
		Texture2D _tmp;
		if (spriteList.ContainsKey(_spritePath)) {
			_tmp = (spriteList[_spritePath] as Texture2D);
		} else {
			try {
				
				_tmp = (Texture2D)Resources.Load(_spritePath);
				
				// Textures with more than one mip level are logged but still cached and returned.
				if (_tmp.mipmapCount > 1)
					Debug.Log(string.Format("Texture {0}, mipmap count: {1}!", _spritePath, _tmp.mipmapCount));
					
				spriteList.Add(_spritePath, _tmp);
				
			} catch (Exception _e) {
				Debug.Log("Caught error loading texture '"+_spritePath+"' : "+_e.Message);
				_tmp = null;
			}
		}
		return _tmp;
	}
	
	/// <summary>
	/// Produces a hue-rotated copy keyed by "path@h&lt;shift&gt;" and caches it alongside the
	/// originals. A cached entry that compares equal to null, as a destroyed Unity object does, is
	/// removed and rebuilt through a recursive call. On a miss the unshifted texture comes from
	/// GetTexture and is passed to HueRotator.ShiftTextureHue.
	/// </summary>
	public Texture GetTexture (string _spritePath, float _hueShift) {
		_spritePath = _spritePath.ToLower();
		Texture2D _tmp;
		
		string _keyString = _spritePath + "@h" + _hueShift.ToString();
		if (spriteList.ContainsKey(_keyString)) {
			_tmp = spriteList[_keyString] as Texture2D;
			
			if (_tmp == null) {
				Debug.Log("Texture "+_keyString+" was null... Reloading");
				spriteList.Remove(_keyString);
				
				return GetTexture(_spritePath, _hueShift);
			}
		} else {
			Texture2D _originalTexture = (Texture2D)GetTexture(_spritePath);
			
			_tmp = HueRotator.ShiftTextureHue(_originalTexture, _hueShift);
			spriteList.Add(_keyString, _tmp);
		}
		
		return _tmp;
	}
	
	/// <summary>
	/// White-tint overload; it shares cache entries with colour lookups that pass Color.white.
	/// </summary>
	public Material GetMaterial(string _spritePath, float _hueShift) {
		return GetMaterial(_spritePath, _hueShift, Color.white);
	}
	
	/// <summary>
	/// On a miss a new Custom/Unlit/AlphaSelfIllum material is made, given its texture from
	/// GetTexture and its colour, and recorded in both materialColorList and materialPathList.
	/// Because the outer key is not lower-cased, two spellings of one path share a texture but get
	/// separate materials; a zero hue adds no suffix, so it shares entries with unshifted requests.
	/// </summary>
	public Material GetMaterial(string _spritePath, float _hueShift, Color _color) {
		Material _m;
		Dictionary<Color, Material> _colorList;
		
		//append the hueshift to the test to make sure that its unique...
		string _test = _spritePath;
		if (_hueShift != 0) {
			_test += "@h" + _hueShift.ToString();
		}
		
		if (materialColorList.ContainsKey(_test)) {
			_colorList = materialColorList[_test];
			
			if (_colorList.ContainsKey(_color)) {
				_m = _colorList[_color];
			} else {
				_m = new Material(Shader.Find ("Custom/Unlit/AlphaSelfIllum"));
				// The blank keys " " and the empty string produce an untextured material that
				// shows only its colour.
				if (_spritePath != string.Empty && _spritePath != " ") {
					if (_hueShift != 0) {
						_m.mainTexture = GetTexture(_spritePath, _hueShift);
					} else {
						_m.mainTexture = GetTexture(_spritePath);
					}
					// Point filtering and a negative mip bias are set on the texture object
					// itself, so they apply to every material and sprite that uses that cached
					// texture.
					_m.mainTexture.mipMapBias = -1;
					_m.mainTexture.filterMode = FilterMode.Point;
				}
				_m.color = _color;
				_colorList.Add(_m.color, _m);
				materialPathList.Add(_m, _test);
			}
		} else {
			// First request for this path and hue: the same material setup as above, after which a
			// new colour table is created to hold it.
			_m = new Material(Shader.Find ("Custom/Unlit/AlphaSelfIllum"));
			if (_spritePath != string.Empty && _spritePath != " ") {
				if (_hueShift != 0) {
					_m.mainTexture = GetTexture(_spritePath, _hueShift);
				} else {
					_m.mainTexture = GetTexture(_spritePath);
				}
				_m.mainTexture.mipMapBias = -1;
				_m.mainTexture.filterMode = FilterMode.Point;
			}
			_m.color = _color;
			_colorList = new Dictionary<Color, Material>();
			_colorList.Add(_m.color, _m);
			materialColorList.Add(_test, _colorList);
			
			materialPathList.Add(_m, _test);
		}
		
		return _m;
	}
	
	public Material GetMaterialWithColor(Material _desiredMaterial, Color _color) {
		if (materialPathList.ContainsKey(_desiredMaterial)) {
			Dictionary<Color, Material> _colorList;
			
			string path = materialPathList[_desiredMaterial];
			_colorList = materialColorList[path];
			if (_colorList.ContainsKey(_color)) {
				return _colorList[_color];
			}
			string[] splitPath = path.Split(new string[] {"@h"}, StringSplitOptions.None);
			float shiftHue = 0;
			if (splitPath.Length > 1) {
				shiftHue = float.Parse(splitPath[1]);
			}
			return GetMaterial(splitPath[0], shiftHue, _color);
		} else {
			//Unknown material, default to blank
			Debug.Log("Material requested that's not part of the library...");
			return GetMaterial(" ", 0);
		}
	}
	
	/// <summary>
	/// Builds a nine-slice sprite whose corners keep their pixel size while edges and centre are
	/// tiled. _uvOffsets is the source pixel rectangle and _edgePixelsX/Y the border thickness on
	/// each side; edge sizes become units by dividing by 30 and UVs by dividing by the texture
	/// size. All quads go into one mesh drawn with the cached unshifted material of _spritePath.
	/// </summary>
	public SpriteBase CreateBorderedSprite(string _spritePath, Vector4 _uvOffsets, float _spriteWidth, float _spriteHeight, int _edgePixelsX, int _edgePixelsY, bool _flipRepeat = false) {
		Texture _t;
		
		_t = (Texture2D)GetTexture(_spritePath);
		
		Vector4 _uv = new Vector4(_uvOffsets.x / _t.width, _uvOffsets.y / _t.height, _uvOffsets.z / _t.width, _uvOffsets.w / _t.height);
		
		//sprite width and height in pixels
		int _spritePixelsX = (int)(_uvOffsets.z - _uvOffsets.x);
		int _spritePixelsY = (int)(_uvOffsets.w - _uvOffsets.y);
		
		float _edgeWidth = (_edgePixelsX * (1f/30f));
		float _edgeWidthUV = _edgePixelsX / (float)_t.width;
		float _edgeHeight = (_edgePixelsY * (1f/30f));
		float _edgeHeightUV = _edgePixelsY / (float)_t.height;
		
		float _innerWidth = _spriteWidth - _edgeWidth * 2f;
		float _innerHeight = _spriteHeight - _edgeHeight * 2f;
		
		// The tile count fits as many whole source-sized inner pieces as the target allows, at
		// least one: a 4-unit (120 px) width, a 30 px source and 5 px edges give (120 - 10) / (30
		// - 10) = 5.5, truncated to 5. With _flipRepeat an even count drops by one, so the
		// alternating mirror pattern begins and ends on an unmirrored tile.
		int _repeatsX = Mathf.Max((int)((_spriteWidth * 30f - _edgePixelsX * 2) / (_spritePixelsX - _edgePixelsX * 2)),1);
		if ((_repeatsX % 2) == 0 && _flipRepeat) {
			_repeatsX--;
		}
		// The inner span is divided evenly, so each tile is stretched to fill it: with the numbers
		// above, an inner width of 4 - 2·(5/30) ≈ 3.667 units gives about 0.733 units per tile.
		float _repeatWidth = _innerWidth / _repeatsX;
		int _repeatsY = Mathf.Max((int)((_spriteHeight * 30f - _edgePixelsY * 2) / (_spritePixelsY - _edgePixelsY * 2)),1);
		if ((_repeatsY % 2) == 0 && _flipRepeat) {
			_repeatsY--;
		}
		float _repeatHeight = _innerHeight / _repeatsY;
		
		// Four corners, a top and a bottom edge tile per column, a left and a right edge tile per
		// row, and one centre tile per cell: 5 columns and 3 rows give 4 + 10 + 6 + 15 = 35 quads,
		// i.e. 140 vertices and 210 triangle indices.
		int _numQuads = 4 + _repeatsX * 2 + _repeatsY * 2 + _repeatsX * _repeatsY;
		
		Vector3[] _verts = new Vector3[_numQuads*4];
		Vector3[] _normals = new Vector3[_numQuads*4];
		Vector2[] _uvs = new Vector2[_numQuads*4];
		int[] _tris = new int[_numQuads*6];
		
		//setup the corner quads
		//top left
		AddQuad(0, _verts, _normals, _uvs, _tris, new Vector4(0, 0, _edgeWidth, _edgeHeight), new Vector4(_uv.x, _uv.y, _uv.x + _edgeWidthUV, _uv.y + _edgeHeightUV), false, false);
		//top right
		AddQuad(1, _verts, _normals, _uvs, _tris, new Vector4(_spriteWidth - _edgeWidth, 0, _spriteWidth, _edgeHeight), new Vector4(_uv.z - _edgeWidthUV, _uv.y, _uv.z, _uv.y + _edgeHeightUV), false, false);
		//bottom left
		AddQuad(2, _verts, _normals, _uvs, _tris, new Vector4(0, _spriteHeight - _edgeHeight, _edgeWidth, _spriteHeight), new Vector4(_uv.x, _uv.w - _edgeHeightUV, _uv.x + _edgeWidthUV, _uv.w), false, false);
		//bottom right
		AddQuad(3, _verts, _normals, _uvs, _tris, new Vector4(_spriteWidth - _edgeWidth, _spriteHeight - _edgeHeight, _spriteWidth, _spriteHeight), new Vector4(_uv.z - _edgeWidthUV, _uv.w - _edgeHeightUV, _uv.z, _uv.w), false, false);
		
		//setup the 4 other lines
		int _currentQuad = 4;
		// With _flipRepeat, edge tiles alternate their mirror state along each border, restarting
		// unmirrored for the left and right borders. Top and bottom tiles pass it as flipY
		// (swapping u), left and right tiles as flipX (swapping v).
		bool _flipThisRow = false;
		//top and bottom
		for (int c = 0; c < _repeatsX; c++) {
			AddQuad(_currentQuad, _verts, _normals, _uvs, _tris, new Vector4(_edgeWidth + (_repeatWidth * c), _spriteHeight - _edgeHeight, _edgeWidth + (_repeatWidth * c) + _repeatWidth, _spriteHeight), new Vector4(_uv.x + _edgeWidthUV, _uv.w - _edgeHeightUV, _uv.z - _edgeWidthUV, _uv.w), false, _flipThisRow);
			_currentQuad++;
			AddQuad(_currentQuad, _verts, _normals, _uvs, _tris, new Vector4(_edgeWidth + (_repeatWidth * c), 0, _edgeWidth + (_repeatWidth * c) + _repeatWidth, _edgeHeight), new Vector4(_uv.x + _edgeWidthUV, _uv.y, _uv.z - _edgeWidthUV, _uv.y + _edgeHeightUV), false, _flipThisRow);
			_currentQuad++;
			if (_flipRepeat) _flipThisRow = !_flipThisRow;
		}
		_flipThisRow = false;
		//left and right
		for (int c = 0; c < _repeatsY; c++) {
			AddQuad(_currentQuad, _verts, _normals, _uvs, _tris, new Vector4(0, _edgeHeight + (_repeatHeight * c), _edgeWidth, _edgeHeight + (_repeatHeight * c) + _repeatHeight), new Vector4(_uv.x, _uv.y + _edgeHeightUV, _uv.x + _edgeWidthUV, _uv.w - _edgeHeightUV), _flipThisRow, false);
			_currentQuad++;
			AddQuad(_currentQuad, _verts, _normals, _uvs, _tris, new Vector4(_spriteWidth - _edgeWidth, _edgeHeight + (_repeatHeight * c), _spriteWidth, _edgeHeight + (_repeatHeight * c) + _repeatHeight), new Vector4(_uv.z - _edgeWidthUV, _uv.y + _edgeHeightUV, _uv.z, _uv.w - _edgeHeightUV), _flipThisRow, false);
			_currentQuad++;
			if (_flipRepeat) _flipThisRow = !_flipThisRow;
		}
		
		//and the middle repeats, with the scale factored in
		bool _flipRepeatX = false;
		// Centre tiles toggle the v-swap after every cell and toggle both swaps after each column.
		// With the odd row count _flipRepeat guarantees, each column restarts the v-swap
		// unmirrored, so v is mirrored on alternate rows and u on alternate columns.
		bool _flipRepeatY = false;
		
		for (int x = 0; x < _repeatsX; x++) {
			for (int y = 0; y < _repeatsY; y++) {
				AddQuad(_currentQuad, _verts, _normals, _uvs, _tris, new Vector4(_edgeWidth + (_repeatWidth * x), _edgeHeight + (_repeatHeight * y), _edgeWidth + (_repeatWidth * x) + _repeatWidth, _edgeHeight + (_repeatHeight * y) + _repeatHeight), new Vector4(_uv.x + _edgeWidthUV, _uv.y + _edgeHeightUV, _uv.z - _edgeWidthUV, _uv.w - _edgeHeightUV), _flipRepeatX, _flipRepeatY);
				_currentQuad++;
				if (_flipRepeat) _flipRepeatX = !_flipRepeatX;
			}
			if (_flipRepeat) {
				_flipRepeatX = !_flipRepeatX;
				_flipRepeatY = !_flipRepeatY;
			}
		}
		
		//finally, create a sprite from this
		GameObject _go = new GameObject();
		SpriteBase _sprite = (SpriteBase)_go.AddComponent(typeof(SpriteBase));
		// The sprite object is created directly rather than through CreateSpritePlane and starts
		// at (-100, -100, 30).
		_go.transform.position = new Vector3(-100, -100, 30);
		_go.transform.localScale = new Vector3(1f, 1f, 1f);
		
		_go.AddComponent(typeof(MeshRenderer));
		MeshFilter _mf = (MeshFilter)_go.AddComponent(typeof(MeshFilter));
		Mesh _m = _mf.mesh;
		_m.vertices = _verts;
		_m.triangles = _tris;
		_m.uv = _uvs;
		_m.normals = _normals;
		
		float _textureHeight = 1f;
		float _textureWidth = 1f;
		
		float _offsetX = 0f;
		float _offsetY = 0f;
		
		// Texture size and the original pixel rectangle are recorded so the sprite carries the
		// same metadata as CreateSprite's output, although its mesh holds many quads.
		_sprite.renderer.material = GetMaterial(_spritePath, 0f);
		_sprite.textureWidth = _t.width;
		_sprite.textureHeight = _t.height;
		_sprite.uvOffsets = _uvOffsets;
		_sprite.textureName = _spritePath;
		return _sprite;
	}
	
	/// <summary>
	/// Resolves the sheet key and tile from the sprite number and forwards the tile's rectangle
	/// from GetUVInfo as the pixel rectangle. Unlike GetSpriteFromNumber there is no fallback: an
	/// unregistered sheet throws.
	/// </summary>
	public SpriteBase CreateBorderedSprite(int _spriteNumber, float _spriteWidth, float _spriteHeight, int _edgePixelsX, int _edgePixelsY, bool _flipRepeat) {
		int _currentBatchType = _spriteNumber & ~1023;
		int _tileNumber = _spriteNumber & 1023;
		
		if (!spriteSheets.ContainsKey(_currentBatchType)) {
			throw new Exception("invalid texture number");
		}
		SpriteSheet _currentSprite = spriteSheets[_currentBatchType];
		
		return CreateBorderedSprite(_currentSprite.TextureName, _currentSprite.GetUVInfo(_tileNumber), _spriteWidth, _spriteHeight, _edgePixelsX, _edgePixelsY, _flipRepeat);
	}
	
	//no repeats - just stretch out for the desired width and height
	public SpriteBase CreateStretchedBorderedSprite(string _spritePath, Vector4 _uvOffsets, float _spriteWidth, float _spriteHeight, int _edgePixelsLeft, int _edgePixelsRight, int _edgePixelsTop, int _edgePixelsBottom) {
		// Nine quads: four corners at their pixel size, four edges stretched along one axis and
		// one centre stretched along both, each side with its own thickness. Example: a 100 x 60
		// px source with 10 px left and right and 8 px top and bottom edges, drawn at 5 x 3 units,
		// gives corners of about 0.333 x 0.267 units and a centre of about 4.333 x 2.467 units
		// stretched from the 80 x 44 px middle.
		Texture _t;
		_t = (Texture2D)GetTexture(_spritePath);
		
		Vector4 _uv = new Vector4(_uvOffsets.x / _t.width, _uvOffsets.y / _t.height, _uvOffsets.z / _t.width, _uvOffsets.w / _t.height);
		
		//sprite width and height in pixels
		int _spritePixelsX = (int)(_uvOffsets.z - _uvOffsets.x);
		int _spritePixelsY = (int)(_uvOffsets.w - _uvOffsets.y);
		
		float _edgeWidthLeft = (_edgePixelsLeft * (1f/30f));
		float _edgeWidthLeftUV = _edgePixelsLeft / (float)_t.width;
		float _edgeHeightTop = (_edgePixelsTop * (1f/30f));
		float _edgeHeightTopUV = _edgePixelsTop / (float)_t.height;
		
		float _edgeWidthRight = (_edgePixelsRight * (1f/30f));
		float _edgeWidthRightUV = _edgePixelsRight / (float)_t.width;
		float _edgeHeightBottom = (_edgePixelsBottom * (1f/30f));
		float _edgeHeightBottomUV = _edgePixelsBottom / (float)_t.height;
		
		float _innerWidth = _spriteWidth - _edgeWidthLeft - _edgeWidthRight;
		float _innerHeight = _spriteHeight - _edgeHeightTop - _edgeHeightBottom;
		
		int _numQuads = 9;
		
		Vector3[] _verts = new Vector3[_numQuads*4];
		Vector3[] _normals = new Vector3[_numQuads*4];
		Vector2[] _uvs = new Vector2[_numQuads*4];
		int[] _tris = new int[_numQuads*6];
		
		//setup the corner quads
		AddQuad(0, _verts, _normals, _uvs, _tris,
			new Vector4(0, 0, _edgeWidthLeft, _edgeHeightBottom),
			new Vector4(_uv.x, _uv.y,
				_uv.x + _edgeWidthLeftUV, _uv.y + _edgeHeightBottomUV),
			false, false);
		AddQuad(1, _verts, _normals, _uvs, _tris,
			new Vector4(_spriteWidth - _edgeWidthRight, 0, _spriteWidth, _edgeHeightBottom),
			new Vector4(_uv.z - _edgeWidthRightUV, _uv.y,
				_uv.z, _uv.y + _edgeHeightBottomUV),
			false, false);
		AddQuad(2, _verts, _normals, _uvs, _tris,
			new Vector4(0, _spriteHeight - _edgeHeightTop, _edgeWidthLeft, _spriteHeight),
			new Vector4(_uv.x, _uv.w - _edgeHeightTopUV,
				_uv.x + _edgeWidthLeftUV, _uv.w),
			false, false);
		AddQuad(3, _verts, _normals, _uvs, _tris,
			new Vector4(_spriteWidth - _edgeWidthRight, _spriteHeight - _edgeHeightTop, _spriteWidth, _spriteHeight),
			new Vector4(_uv.z - _edgeWidthRightUV, _uv.w - _edgeHeightTopUV,
				_uv.z, _uv.w),
			false, false);
		
		//setup the 4 other lines
		int _currentQuad = 4;
		
		AddQuad(_currentQuad, _verts, _normals, _uvs, _tris, new Vector4(_edgeWidthLeft, _spriteHeight - _edgeHeightTop, _spriteWidth - _edgeWidthRight, _spriteHeight), new Vector4(_uv.x + _edgeWidthLeftUV, _uv.w - _edgeHeightTopUV, _uv.z - _edgeWidthRightUV, _uv.w), false, false);
		_currentQuad++;
		AddQuad(_currentQuad, _verts, _normals, _uvs, _tris, new Vector4(_edgeWidthLeft, 0, _spriteWidth - _edgeWidthRight, _edgeHeightBottom), new Vector4(_uv.x + _edgeWidthLeftUV, _uv.y, _uv.z - _edgeWidthRightUV, _uv.y + _edgeHeightBottomUV), false, false);
		_currentQuad++;
		AddQuad(_currentQuad, _verts, _normals, _uvs, _tris, new Vector4(0, _edgeHeightBottom, _edgeWidthLeft, _spriteHeight - _edgeHeightTop), new Vector4(_uv.x, _uv.y + _edgeHeightBottomUV, _uv.x + _edgeWidthLeftUV, _uv.w - _edgeHeightTopUV), false, false);
		_currentQuad++;
		AddQuad(_currentQuad, _verts, _normals, _uvs, _tris, new Vector4(_spriteWidth - _edgeWidthRight, _edgeHeightBottom, _spriteWidth, _spriteHeight - _edgeHeightTop), new Vector4(_uv.z - _edgeWidthRightUV, _uv.y + _edgeHeightBottomUV, _uv.z, _uv.w - _edgeHeightTopUV), false, false);
		_currentQuad++;
		
		//and the middle repeat
		AddQuad(_currentQuad, _verts, _normals, _uvs, _tris, new Vector4(_edgeWidthLeft, _edgeHeightBottom, _spriteWidth - _edgeWidthRight, _spriteHeight - _edgeHeightTop), new Vector4(_uv.x + _edgeWidthLeftUV, _uv.y + _edgeHeightBottomUV, _uv.z - _edgeWidthRightUV, _uv.w - _edgeHeightTopUV), false, false);
		_currentQuad++;
		
		//finally, create a sprite from this
		GameObject _go = new GameObject();
		SpriteBase _sprite = (SpriteBase)_go.AddComponent(typeof(SpriteBase));
		// Same finishing steps as CreateBorderedSprite: start at (-100, -100, 30), cached
		// unshifted material, and the source rectangle stored on the sprite.
		_go.transform.position = new Vector3(-100, -100, 30);
		_go.transform.localScale = new Vector3(1f, 1f, 1f);
		
		_go.AddComponent(typeof(MeshRenderer));
		MeshFilter _mf = (MeshFilter)_go.AddComponent(typeof(MeshFilter));
		Mesh _m = _mf.mesh;
		_m.vertices = _verts;
		_m.triangles = _tris;
		_m.uv = _uvs;
		_m.normals = _normals;
		
		_sprite.renderer.material = GetMaterial(_spritePath, 0f);
		_sprite.textureWidth = _t.width;
		_sprite.textureHeight = _t.height;
		_sprite.uvOffsets = _uvOffsets;
		_sprite.textureName = _spritePath;
		return _sprite;
	}
	
	/// <summary>
	/// Writes quad _index into shared arrays, using vertices 4·_index to 4·_index+3 and triangle
	/// entries 6·_index to 6·_index+5, so callers must size the arrays for the total quad count and
	/// pass each index once. setupVerts is (x0, y0, x1, y1) in local units and _uvs the matching
	/// (u0, v0, u1, v1).
	/// </summary>
	private void AddQuad(int _index, Vector3[] _verts, Vector3[] _normals, Vector2[] _uv, int[] _tri, Vector4 setupVerts, Vector4 _uvs, bool flipX, bool flipY) {
		int _vIndex0 = _index * 4;
		int _vIndex1 = _vIndex0 + 1;
		int _vIndex2 = _vIndex0 + 2;
		int _vIndex3 = _vIndex0 + 3;
		
		_verts[_vIndex0] = new Vector3(setupVerts.x, setupVerts.y, 0);
		_verts[_vIndex1] = new Vector3(setupVerts.x, setupVerts.w, 0);
		_verts[_vIndex2] = new Vector3(setupVerts.z, setupVerts.w, 0);
		_verts[_vIndex3] = new Vector3(setupVerts.z, setupVerts.y, 0);
		
		_normals[_vIndex0] = Vector3.back;
		_normals[_vIndex1] = Vector3.back;
		_normals[_vIndex2] = Vector3.back;
		_normals[_vIndex3] = Vector3.back;
		
		//indexes: 0,1,2,3 - topleft, bottomleft, bottomright, topright
		float _u0 = _uvs.x;
		float _v0 = _uvs.y;
		float _u1 = _uvs.z;
		float _v1 = _uvs.w;
		// flipY swaps the u range and flipX swaps the v range, mirroring the texture horizontally
		// and vertically respectively within the quad.
		if (flipY) {
			_u0 = _uvs.z;
			_u1 = _uvs.x;
		}
		if (flipX) {
			_v0 = _uvs.w;
			_v1 = _uvs.y;
		}
		_uv[_vIndex0] = new Vector2(_u0,_v0);
		_uv[_vIndex1] = new Vector2(_u0,_v1);
		_uv[_vIndex2] = new Vector2(_u1,_v1);
		_uv[_vIndex3] = new Vector2(_u1,_v0);
		
		// Triangles (0,1,2) and (0,2,3) split the quad along its diagonal from vertex 0 to vertex
		// 2.
		_tri[_index * 6 + 0] = _vIndex0;
		_tri[_index * 6 + 1] = _vIndex1;
		_tri[_index * 6 + 2] = _vIndex2;
		_tri[_index * 6 + 3] = _vIndex0;
		_tri[_index * 6 + 4] = _vIndex2;
		_tri[_index * 6 + 5] = _vIndex3;
	}
	
	/// <summary>
	/// Picks one of the four parchment variants at random; Random.Range with int arguments excludes
	/// the upper bound, giving 0–3.
	/// </summary>
	public SpriteBase CreatePaperSprite(float _spriteWidth, float _spriteHeight) {
		return CreatePaperSprite(_spriteWidth, _spriteHeight, UnityEngine.Random.Range(0,4));
	}
	
	/// <summary>
	/// Builds a parchment panel as a blank parent carrying many child sprites cut from one atlas.
	/// Odd _texture values add 512 to the atlas x offset and values above 1 add 512 to y, so 3 uses
	/// the far quadrant. Children are laid out in pixels divided by 30: a tiled centre, tab strips
	/// on the left, right, bottom and top, then four corner pieces, at local z -0.01, -0.02 and
	/// -0.03 respectively.
	/// </summary>
	public SpriteBase CreatePaperSprite(float _spriteWidth, float _spriteHeight, int _texture) {
		SpriteBase _sprite = CreateBlankSprite(_spriteWidth, _spriteHeight,false);
		// The parent is tinted with alpha 0 and serves as the container for the children added
		// below.
		_sprite.SetColor(new Color(1f,1f,1f,0f));
		
		float _width = _spriteWidth * 30f;
		float _height = _spriteHeight * 30f;
		//centerpiece - 0-351, 0-351, 16:
		
		string _spriteLoc = "textures/UI/parchmentPanelAtlas";
		Vector2 _tileOffsets = new Vector2();
		if (_texture%2>0) _tileOffsets.x += 512;
		if (_texture>1) _tileOffsets.y += 512;
		Vector2 _centreTopLeft = new Vector2(2f+_tileOffsets.x,2f+_tileOffsets.y);
		
		Vector4 _border = new Vector4(1,1,1,1);
		Vector4 _margins = new Vector4(10,10,10,10);
		//edges - 36x36
		Vector2 _edgeSize = new Vector2(352,352);
		Vector2 _edgeTabSize = new Vector2(36,36);
		Vector2 _edgeCradleSize = new Vector2(75,75);
		
		Vector2 _tabStepSize = new Vector2(25,25);
		
		
		Vector4 _uvs;
		SpriteBase _loopSprite;
		
		//Centerpiece first...
		int _currentRepeatX;
		int _currentRepeatY = 0;
		
		// The centre is tiled in 352-pixel pieces inside a 10-pixel margin, and the last piece in
		// each direction is cropped rather than scaled: a 400-pixel width leaves 380 pixels,
		// giving a 352-pixel piece and then a 28-pixel one at x = (10 + 352)/30 units.
		float _remainingHeight = _height - _margins.y - _margins.w;
		while (_remainingHeight > 0) {
			_currentRepeatX = 0;
			
			float _remainingWidth = _width - _margins.x - _margins.z;
			while (_remainingWidth > 0) {
				//uvs are the area on the sprite atlas
				//verts are the area on the sprite
				
				_uvs = new Vector4(_centreTopLeft.x, _centreTopLeft.y, _centreTopLeft.x + Mathf.Min(_edgeSize.x,_remainingWidth), _centreTopLeft.y + Mathf.Min(_edgeSize.y,_remainingHeight));
				_loopSprite = CreateSprite(_spriteLoc, _uvs, (Mathf.Min(_edgeSize.x,_remainingWidth))/30f, (Mathf.Min(_edgeSize.y, _remainingHeight))/30f);
				_sprite.AddChild(_loopSprite);
				_loopSprite.transform.localPosition = new Vector3((_margins.x + _currentRepeatX * _edgeSize.x)/30f,
					(_margins.y + _currentRepeatY * _edgeSize.y)/30f,
					-0.01f);
				
				_currentRepeatX++;
				_remainingWidth -= _edgeSize.x;
			}
			
			_currentRepeatY++;
			_remainingHeight -= _edgeSize.y;
		}
		
		//tabs - left first
		_currentRepeatY = 0;
		// Tab strips start _tabStepSize further in from the margin at each end and are cut in
		// 352-pixel lengths like the centre, the last one cropped to the remainder.
		float _remainingHeightTabs = _height - _margins.y - _margins.w - _tabStepSize.y*2;
		while (_remainingHeightTabs > 0) {
			int _left = 0;
			// Each tab segment chooses at random between two atlas variants, the second one tab
			// width plus 3 pixels further along, so edges vary between calls even with the same
			// _texture.
			if (UnityEngine.Random.Range(0,2) == 0) _left = (int)(_edgeTabSize.x) + 3;
			_uvs = new Vector4(5f+_edgeSize.x+_left+_tileOffsets.x,
				2f+_tileOffsets.y,
				5f+_edgeSize.x+_edgeTabSize.x+_left+_tileOffsets.x,
				2f+Mathf.Min(_edgeSize.y,_remainingHeightTabs)+_tileOffsets.y);
			
			_loopSprite = CreateSprite(_spriteLoc, _uvs, _edgeTabSize.x / 30, Mathf.Min(_edgeSize.y, _remainingHeightTabs)/30);
			_sprite.AddChild(_loopSprite);
			_loopSprite.transform.localPosition = new Vector3(-_border.x/30,
				(_margins.y+_tabStepSize.y + _currentRepeatY*_edgeSize.y)/30,
				-0.02f);
			
			_left = 0;
			if (UnityEngine.Random.Range(0,2) == 0) _left = (int)(_edgeTabSize.x) + 3;
			_uvs = new Vector4(11f+_edgeSize.x+_edgeTabSize.x*2+_left+_tileOffsets.x,
				2f+_tileOffsets.y,
				11f+_edgeSize.x+_edgeTabSize.x*3+_left+_tileOffsets.x,
				2f+Mathf.Min(_edgeSize.y,_remainingHeightTabs)+_tileOffsets.y);
			_loopSprite = CreateSprite(_spriteLoc, _uvs, _edgeTabSize.x / 30, Mathf.Min(_edgeSize.y, _remainingHeightTabs)/30);
			_sprite.AddChild(_loopSprite);
			// The right-hand strip sits at width - tab width + border, overhanging the panel edge
			// by the border just as the left strip does at -border.
			_loopSprite.transform.localPosition = new Vector3((_width-_edgeTabSize.x+_border.z)/30,
				(_margins.y+_tabStepSize.y + _currentRepeatY*_edgeSize.y)/30,
				-0.02f);
			
			_currentRepeatY++;
			_remainingHeightTabs -= _edgeSize.y;
		}
		//top and bottom
		_currentRepeatX = 0;
		float _remainingWidthTabs = _width - _margins.x - _margins.z - _tabStepSize.x*2;
		while (_remainingWidthTabs > 0) {
			
			int _up = 0;
			// Same random choice as the side tabs, offset along y for the bottom and top strips.
			if (UnityEngine.Random.Range(0,2) == 0) _up = (int)(_edgeTabSize.y) + 3;
			_uvs = new Vector4(2f+_tileOffsets.x,
				5f+_edgeSize.y+_up+_tileOffsets.y,
				2f+Mathf.Min(_edgeSize.x,_remainingWidthTabs)+_tileOffsets.x,
				5f+_edgeSize.y+_edgeTabSize.y+_up+_tileOffsets.y);
			
			_loopSprite = CreateSprite(_spriteLoc, _uvs,
				Mathf.Min(_edgeSize.x, _remainingWidthTabs)/30, _edgeTabSize.y / 30);
			_sprite.AddChild(_loopSprite);
			_loopSprite.transform.localPosition = new Vector3((_margins.x+_tabStepSize.x + _currentRepeatX*_edgeSize.x)/30,
				-_border.y/30,
				-0.02f);
			
			_up = 0;
			if (UnityEngine.Random.Range(0,2) == 0) _up = (int)(_edgeTabSize.y) + 3;
			_uvs = new Vector4(2f+_tileOffsets.x,
				11f+_edgeSize.y+_edgeTabSize.y*2+_up+_tileOffsets.y,
				2f+Mathf.Min(_edgeSize.x,_remainingWidthTabs)+_tileOffsets.x,
				11f+_edgeSize.y+_edgeTabSize.y*3+_up+_tileOffsets.y);
			_loopSprite = CreateSprite(_spriteLoc, _uvs,
				Mathf.Min(_edgeSize.x, _remainingWidthTabs)/30, _edgeTabSize.y / 30);
			_sprite.AddChild(_loopSprite);
			_loopSprite.transform.localPosition = new Vector3((_margins.x+_tabStepSize.x + _currentRepeatX*_edgeSize.x)/30,
				(_height-_edgeTabSize.y+_border.w)/30,
				-0.02f);
			_currentRepeatX++;
			_remainingWidthTabs -= _edgeSize.x;
		}
		
		//open / cradle
		_uvs = new Vector4(5+_tileOffsets.x+_edgeSize.x,
			8+_edgeSize.y+_edgeCradleSize.y+_tileOffsets.y,
			5+_tileOffsets.x+_edgeSize.x+_edgeCradleSize.x,
			8+_edgeSize.y+_edgeCradleSize.y*2+_tileOffsets.y);
		// Corner pieces are 75 pixels square, so passing the cradle size as (y, x) gives the same
		// dimensions. The two upper corners sit at height - 75 + border and the two lower ones at
		// -border, each overhanging like the tabs.
		_loopSprite = CreateSprite(_spriteLoc, _uvs,
			(_edgeCradleSize.y)/30, (_edgeCradleSize.x) / 30);
		
		_sprite.AddChild(_loopSprite);
		_loopSprite.transform.localPosition = new Vector3(-_border.x/30,
			(_height-_edgeCradleSize.y+_border.w)/30,
			-0.03f);
		
		_uvs = new Vector4(8+_tileOffsets.x+_edgeSize.x+_edgeCradleSize.x,
			8+_tileOffsets.y+_edgeSize.y+_edgeCradleSize.y,
			8+_tileOffsets.x+_edgeSize.x+_edgeCradleSize.x*2,
			8+_tileOffsets.y+_edgeSize.y+_edgeCradleSize.y*2);
		_loopSprite = CreateSprite(_spriteLoc, _uvs,
			(_edgeCradleSize.y)/30, (_edgeCradleSize.x) / 30);
		
		_sprite.AddChild(_loopSprite);
		_loopSprite.transform.localPosition = new Vector3((_width-_edgeCradleSize.x+_border.z)/30,
			(_height-_edgeCradleSize.y+_border.w)/30,
			-0.03f);
		
		//bottom corners
		_uvs = new Vector4(5+_tileOffsets.x+_edgeSize.x,
			5+_tileOffsets.y+_edgeSize.y,
			5+_tileOffsets.x+_edgeSize.x+_edgeCradleSize.x,
			5+_tileOffsets.y+_edgeSize.y+_edgeCradleSize.y);
		_loopSprite = CreateSprite(_spriteLoc, _uvs,_edgeCradleSize.y/30, _edgeCradleSize.x/30);
		
		
		_sprite.AddChild(_loopSprite);
		_loopSprite.transform.localPosition = new Vector3(-_border.x/30,
			-_border.y/30,
			-0.03f);
		
		_uvs = new Vector4(8+_tileOffsets.x+_edgeSize.x+_edgeCradleSize.x,
			5+_tileOffsets.y+_edgeSize.y,
			8+_tileOffsets.x+_edgeSize.x+_edgeCradleSize.x*2,
			5+_tileOffsets.y+_edgeSize.y+_edgeCradleSize.y);
		_loopSprite = CreateSprite(_spriteLoc, _uvs,_edgeCradleSize.y/30, _edgeCradleSize.x/30);
		
		_sprite.AddChild(_loopSprite);
		_loopSprite.transform.localPosition = new Vector3((_width-_edgeCradleSize.x+_border.z)/30,
			-_border.y/30,
			-0.03f);
		
		// Every child was created by CreateSprite with hue 0, so the whole panel shares one cached
		// material for the atlas.
		return _sprite;
	}
    
	/// <summary>
	/// Smaller counterpart of CreatePaperSprite using a separate atlas: 235-pixel quadrant offsets
	/// chosen by _texture, 200-pixel centre tiles inside a 4-pixel margin, and 13-pixel tabs and
	/// corners. Each tab has a single atlas variant, so the result depends only on the arguments
	/// and draws no random numbers.
	/// </summary>
	public SpriteBase CreateSmallPaperSprite(float _spriteWidth, float _spriteHeight, int _texture) {
		SpriteBase _sprite = CreateBlankSprite(_spriteWidth, _spriteHeight,false);
		_sprite.SetColor(new Color(1f,1f,1f,0f));
		
		float _width = _spriteWidth * 30f;
		float _height = _spriteHeight * 30f;
		
		string _spriteLoc = "textures/UI/parchmentPanelAtlasSmall";
		Vector2 _tileOffsets = new Vector2();
		if (_texture%2 > 0) 
			_tileOffsets.x += 235f;
		if (_texture>1) 
			_tileOffsets.y += 235f;
		Vector2 _centreTopLeft = new Vector2(1f+_tileOffsets.x, 1f+_tileOffsets.y);
		
		Vector4 _border = new Vector4(1,1,1,1);
		Vector4 _margins = new Vector4(4,4,4,4);
		Vector2 _edgeSize = new Vector2(200f,200f);
		Vector2 _edgeTabSize = new Vector2(13f,13f);
		Vector2 _edgeCradleSize = new Vector2(13f,13f);
		
		// Tab strips start 3 pixels in from the margin: a 150-pixel height leaves 150 - 8 - 6 =
		// 136 pixels, covered by one cropped 136-pixel strip on each side.
		Vector2 _tabStepSize = new Vector2(3,3);
		
		
		Vector4 _uvs;
		SpriteBase _loopSprite;
		
		//Centerpiece first...
		int _currentRepeatX;
		int _currentRepeatY = 0;
		
		float _remainingHeight = _height - _margins.y - _margins.w;
		// Centre tiling works as in CreatePaperSprite, with 200-pixel pieces and the last one in
		// each row and column cropped to the remainder.
		while (_remainingHeight > 0) {
			_currentRepeatX = 0;
			
			float _remainingWidth = _width - _margins.x - _margins.z;
			while (_remainingWidth > 0) {
				//uvs are the area on the sprite atlas
				//verts are the area on the sprite
				
				_uvs = new Vector4(_centreTopLeft.x, _centreTopLeft.y, _centreTopLeft.x + Mathf.Min(_edgeSize.x,_remainingWidth), _centreTopLeft.y + Mathf.Min(_edgeSize.y,_remainingHeight));
				_loopSprite = CreateSprite(_spriteLoc, _uvs, (Mathf.Min(_edgeSize.x,_remainingWidth))/30f, (Mathf.Min(_edgeSize.y, _remainingHeight))/30f);
				_sprite.AddChild(_loopSprite);
				_loopSprite.transform.localPosition = new Vector3((_margins.x + _currentRepeatX * _edgeSize.x)/30,
					(_margins.y + _currentRepeatY * _edgeSize.y)/30,
					-0.01f);
				
				_currentRepeatX++;
				_remainingWidth -= _edgeSize.x;
			}
			
			_currentRepeatY++;
			_remainingHeight -= _edgeSize.y;
		}
		
		//tabs - left first
		_currentRepeatY = 0;
		float _remainingHeightTabs = _height - _margins.y - _margins.w - _tabStepSize.y*2;
		while (_remainingHeightTabs > 0) {
			// Left and right tabs come from two fixed columns beside the centre area of the atlas,
			// 3 and 7 pixels past its 200-pixel edge.
			_uvs = new Vector4(3f+_edgeSize.x+_tileOffsets.x,
				1f+_tileOffsets.y,
				3f+_edgeSize.x+_edgeTabSize.x+_tileOffsets.x,
				1f+Mathf.Min(_edgeSize.y,_remainingHeightTabs)+_tileOffsets.y);
			
			_loopSprite = CreateSprite(_spriteLoc, _uvs, _edgeTabSize.x / 30, Mathf.Min(_edgeSize.y, _remainingHeightTabs)/30);
			_sprite.AddChild(_loopSprite);
			_loopSprite.transform.localPosition = new Vector3(-_border.x/30,
				(_margins.y+_tabStepSize.y + _currentRepeatY*_edgeSize.y)/30,
				-0.02f);
			
			_uvs = new Vector4(7f+_edgeSize.x+_edgeTabSize.x+_tileOffsets.x,
				1f+_tileOffsets.y,
				7f+_edgeSize.x+_edgeTabSize.x*2+_tileOffsets.x,
				1f+Mathf.Min(_edgeSize.y,_remainingHeightTabs)+_tileOffsets.y);
			_loopSprite = CreateSprite(_spriteLoc, _uvs, _edgeTabSize.x / 30, Mathf.Min(_edgeSize.y, _remainingHeightTabs)/30);
			_sprite.AddChild(_loopSprite);
			_loopSprite.transform.localPosition = new Vector3((_width-_edgeTabSize.x+_border.z)/30,
				(_margins.y+_tabStepSize.y + _currentRepeatY*_edgeSize.y)/30,
				-0.02f);
			
			_currentRepeatY++;
			_remainingHeightTabs -= _edgeSize.y;
		}
		//top and bottom
		_currentRepeatX = 0;
		float _remainingWidthTabs = _width - _margins.x - _margins.z - _tabStepSize.x*2;
		while (_remainingWidthTabs > 0) {
			
			_uvs = new Vector4(1f+_tileOffsets.x,
				3f+_edgeSize.y+_tileOffsets.y,
				1f+Mathf.Min(_edgeSize.x,_remainingWidthTabs)+_tileOffsets.x,
				3f+_edgeSize.y+_edgeTabSize.y+_tileOffsets.y);
			
			_loopSprite = CreateSprite(_spriteLoc, _uvs,
				Mathf.Min(_edgeSize.x, _remainingWidthTabs)/30, _edgeTabSize.y / 30);
			_sprite.AddChild(_loopSprite);
			_loopSprite.transform.localPosition = new Vector3((_margins.x+_tabStepSize.x + _currentRepeatX*_edgeSize.x)/30,
				-_border.y/30,
				-0.02f);
			
			_uvs = new Vector4(1f+_tileOffsets.x,
				8f+_edgeSize.y+_edgeTabSize.y+_tileOffsets.y,
				1f+Mathf.Min(_edgeSize.x,_remainingWidthTabs)+_tileOffsets.x,
				8f+_edgeSize.y+_edgeTabSize.y*2+_tileOffsets.y);
			_loopSprite = CreateSprite(_spriteLoc, _uvs,
				Mathf.Min(_edgeSize.x, _remainingWidthTabs)/30, _edgeTabSize.y / 30);
			_sprite.AddChild(_loopSprite);
			_loopSprite.transform.localPosition = new Vector3((_margins.x+_tabStepSize.x + _currentRepeatX*_edgeSize.x)/30,
				(_height-_edgeTabSize.y+_border.w)/30,
				-0.02f);
			_currentRepeatX++;
			_remainingWidthTabs -= _edgeSize.x;
		}
		
		//open / cradle
		_uvs = new Vector4(3+_tileOffsets.x+_edgeSize.x,
			8+_tileOffsets.y+_edgeSize.y+_edgeCradleSize.y,
			3+_tileOffsets.x+_edgeSize.x+_edgeCradleSize.x,
			8+_tileOffsets.y+_edgeSize.y+_edgeCradleSize.y*2);
		_loopSprite = CreateSprite(_spriteLoc, _uvs,
			(_edgeCradleSize.y)/30, (_edgeCradleSize.x) / 30);
		
		_sprite.AddChild(_loopSprite);
		_loopSprite.transform.localPosition = new Vector3(-_border.x/30,
			(_height-_edgeCradleSize.y+_border.w)/30,
			-0.03f);
		
		_uvs = new Vector4(7+_tileOffsets.x+_edgeSize.x+_edgeCradleSize.x,
			8+_tileOffsets.y+_edgeSize.y+_edgeCradleSize.y,
			7+_tileOffsets.x+_edgeSize.x+_edgeCradleSize.x*2,
			8+_tileOffsets.y+_edgeSize.y+_edgeCradleSize.y*2);
		_loopSprite = CreateSprite(_spriteLoc, _uvs,
			(_edgeCradleSize.y)/30, (_edgeCradleSize.x) / 30);
		
		_sprite.AddChild(_loopSprite);
		_loopSprite.transform.localPosition = new Vector3((_width-_edgeCradleSize.x+_border.z)/30,
			(_height-_edgeCradleSize.y+_border.w)/30,
			-0.03f);
		
		//bottom corners
		_uvs = new Vector4(3+_tileOffsets.x + _edgeSize.x,
			3+_tileOffsets.y + _edgeSize.y,
			3+_tileOffsets.x + _edgeSize.x+_edgeCradleSize.x,
			3+_tileOffsets.y + _edgeSize.y+_edgeCradleSize.y);
		_loopSprite = CreateSprite(_spriteLoc, _uvs,_edgeCradleSize.y/30, _edgeCradleSize.x/30);
		
		
		_sprite.AddChild(_loopSprite);
		_loopSprite.transform.localPosition = new Vector3(-_border.x/30,
			-_border.y/30,
			-0.03f);
		
		_uvs = new Vector4(7+_tileOffsets.x + _edgeSize.x + _edgeCradleSize.x,
			3+_tileOffsets.y + _edgeSize.y,
			7+_tileOffsets.x + _edgeSize.x +_edgeCradleSize.x*2,
			3+_tileOffsets.y+_edgeSize.y+_edgeCradleSize.y);
		_loopSprite = CreateSprite(_spriteLoc, _uvs,_edgeCradleSize.y/30, _edgeCradleSize.x/30);
		
		_sprite.AddChild(_loopSprite);
		_loopSprite.transform.localPosition = new Vector3((_width-_edgeCradleSize.x+_border.z)/30,
			-_border.y/30,
			-0.03f);
		
		
		return _sprite;
	}
	
	//creates a sprite from stacked pieces. Use UVs for top, middle and bottom, specify the overlaps to change overlap points between the middle sprites
	//height is used to grow the middle section
	//_overlaps.x is taken when overlapping the start, .y when overlapping the end
	//does not preclude horizontal overlapping, but no functionality provided yet
	public SpriteBase CreateVerticalSprite(string _spriteSourceName, float _spriteWidth, float _spriteHeight, Vector4 _bottomUVs, Vector4 _middleUVs, Vector4 _topUVs, Vector2 _overlaps) {
		// Uses a transparent blank parent like the paper sprites. UV rectangles are pixels of
		// _spriteSourceName and pieces are placed in pixels divided by 30: the bottom piece at y =
		// 0, middle pieces stacked from bottomHeight - _overlaps.x, and the top piece flush with
		// the sprite's top edge.
		SpriteBase _sprite;
		
		string _spriteLoc = _spriteSourceName;
		
		_sprite = CreateBlankSprite(_spriteWidth,_spriteHeight,false);
		_sprite.SetColor(new Color(1f,1f,1f,0f));
		
		float _width = _spriteWidth * 30f;
		float _height = _spriteHeight * 30f;
			
		int _currentRepeatY = 0;
		Vector4 _uvs;
		
		float _bottomHeight = Mathf.Abs(_bottomUVs.w - _bottomUVs.y);
		float _topHeight = Mathf.Abs(_topUVs.w - _topUVs.y);
		float _middleHeight = Mathf.Abs(_middleUVs.w - _middleUVs.y);
		
		// Middle coverage is the total height minus the fixed top and bottom pieces plus both
		// overlaps. Example: a 4-unit (120 px) sprite with 20 px top and bottom pieces, a 30 px
		// middle and overlaps (2, 2) leaves 84 px, drawn as pieces of 30, 30 and 24 px at y = 18,
		// 48 and 78 px.
		float _remainingHeight = _height - _topHeight - _bottomHeight + _overlaps.x + _overlaps.y;
		SpriteBase _loopSprite;
		
		while (_remainingHeight > 0) {
			_uvs = new Vector4(_middleUVs.x,
				_middleUVs.y,
				_middleUVs.z,
				_middleUVs.w);
			
			// The last piece is cropped by setting w to y plus the remainder, and its quad height
			// uses the same remainder, so the pixels keep their scale instead of being squashed.
			if (_remainingHeight < _middleHeight) {
				_uvs.w = _uvs.y + _remainingHeight;
			}
			
			_loopSprite = CreateSprite(_spriteLoc, _uvs, Mathf.Abs(_middleUVs.x - _middleUVs.z)/30, (Mathf.Min(_middleHeight, _remainingHeight))/30);
			
			
			
			_sprite.AddChild(_loopSprite);
			// Middle pieces sit at z -0.02 and the bottom and top pieces at -0.03, keeping the end
			// pieces at a separate depth from the repeats they overlap.
			_loopSprite.transform.localPosition = new Vector3(0f,
				(_currentRepeatY*_middleHeight + _bottomHeight - _overlaps.x)/30,
				-0.02f);
			
			_currentRepeatY++;
			
			_remainingHeight -= _middleHeight;
		}
		
		
		//bottom piece
		_loopSprite = CreateSprite(_spriteLoc, _bottomUVs, Mathf.Abs(_bottomUVs.z - _bottomUVs.x)/30, (_bottomHeight)/30);
			
		_sprite.AddChild(_loopSprite);
		_loopSprite.transform.localPosition = new Vector3(0,
			0,
			-0.03f);
		
		
		//overlay
		_loopSprite = CreateSprite(_spriteLoc, _topUVs, Mathf.Abs(_topUVs.z - _topUVs.x)/30, (_topHeight)/30);
			
		_sprite.AddChild(_loopSprite);
		// _spriteHeight is already in units, so subtracting the top piece's pixel height divided
		// by 30 puts its upper edge at the sprite's top.
		_loopSprite.transform.localPosition = new Vector3(0,
			_spriteHeight - Mathf.Abs(_topUVs.w - _topUVs.y)/30,
			-0.03f);
		
		return _sprite;
	}
	
	/// <summary>
	/// Wraps an existing mesh in a sprite without touching its UVs: the texture is loaded only for
	/// its size, the cached unshifted material of _spritePath is applied, and uvOffsets is not
	/// assigned here, since the mesh's own UVs decide what is drawn.
	/// </summary>
	public SpriteBase CreateMeshSprite(string _spritePath, Mesh _mesh) {
		Texture2D _t;
		_t = (Texture2D)GetTexture(_spritePath);
		
		GameObject _obj = new GameObject();
		_obj.AddComponent(typeof(MeshRenderer));
		MeshFilter _mf = (MeshFilter)_obj.AddComponent(typeof(MeshFilter));
		_mf.mesh = _mesh;
		SpriteBase _s = (SpriteBase)_obj.AddComponent("SpriteBase");
		_s.transform.localScale = new Vector3(1f, 1f, 1f);
		
		_s.renderer.material = GetMaterial(_spritePath, 0);
		
		_s.transform.position = new Vector3(-100, -100, 0);
		_s.textureWidth = _t.width;
		_s.textureHeight = _t.height;
		
		_s.textureName = _spritePath;
		
		return _s;
	}
}
