/*
 * Builds a stack of flag-controlled layers and button shapes from a line-based text resource, and
 * keeps the current flag set that decides which layers show. CreateNew sets the file name and the
 * button table, then calls LoadLayers. LoadLayers reads the starting flags, creates one Layer
 * child per layer record with its mesh, fills the button table and applies the flags. Afterwards
 * SetFlags changes the current flags, and UpdateLayers must run before the change shows;
 * LayerSetHandler does both in response to events. GetButton and GetMeshForButton build meshes
 * from a stored button record on demand.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;

public class LayerSet : DDGameObject
{

    /// <summary>
    /// Flags currently on. Layers read them only in UpdateLayers, so changes from SetFlags show
    /// after the next call.
    /// </summary>
    protected FlagsBase flagsCurrent;
    protected List<Layer> layerList;

    protected string layerFileName;
    /// <summary>
    /// Button records by name, filled by LoadLayers; names must be unique because Add throws on a
    /// duplicate.
    /// </summary>
    protected Dictionary<string, LayerButtonInfo> layerButtonInfos;

    public LayerSet() : base()
    {

    }

    public override void Awake()
    {
        SetupDDGameObject();
    }


    public static LayerSet CreateNew(string _layerFile)
    {
        GameObject gameObject = new GameObject();
        LayerSet layerSet = (LayerSet)gameObject.AddComponent(typeof(LayerSet));

        layerSet.name = "LayerSet";

        // Both are set before LoadLayers, which reads the file name and fills the table.
        layerSet.layerFileName = _layerFile;
        layerSet.layerButtonInfos = new Dictionary<string, LayerButtonInfo>();
        
        layerSet.LoadLayers();

        return layerSet;
    }

    public void LoadLayers()
    {
        layerList = new List<Layer>();
        TextAsset codeTextFile = (TextAsset)Resources.Load(layerFileName);
        // Splits only on CRLF, so the text asset needs CRLF line endings.
        string[] lines = codeTextFile.text.Split(new string[] { "\r\n" }, System.StringSplitOptions.None);
                
        int lineNum = 2; // Region info

        // Entry index 2 holds the count of starting flags. Each flag value sits two entries
        // further on, and only "1" turns flag i on; e.g. a count of 3 reads entries 4, 6 and 8.
        int startingFlagCount = int.Parse(lines[lineNum]);
        flagsCurrent = new FlagsBase();
        // Starts with no flags on; the starting flags read below switch theirs on.
        flagsCurrent.ClearFlags();
        for (int i = 0; i < startingFlagCount; i++)
        {
            lineNum += 2;
            if ( lines[lineNum] == "1" )
            {
                flagsCurrent.SetFlag(i, true);
            }
        }
        
        // Each layer record holds: name, center x, center y, show flags, hide flags, four skipped
        // entries, the sprite file, the vertex count, two coordinate lists, skipped weights and
        // the triangles.
        lineNum++;
        int layerCount = int.Parse(lines[lineNum]);
        for (int l = 0; l < layerCount; l++)
        {
            lineNum++;
            string layerName = lines[lineNum];
            lineNum++;

            float centerX = float.Parse(lines[lineNum], CultureInfo.InvariantCulture);
            centerX /= 30f;
            lineNum++;
            float centerY = float.Parse(lines[lineNum], CultureInfo.InvariantCulture);
            centerY /= 30f;
            // Centers are divided by 30 and y is taken from 20; e.g. x 300 and y 150 give (10,
            // 15).
            centerY = 20f - centerY;
            

            // Each later layer gets a z 0.001 lower; e.g. the layer with l = 3 sits at -0.003.
            Vector3 basePos = new Vector3 ( centerX, centerY, -0.001f * l );
            lineNum++;
            FlagsBase flagsShow = ConvertToFlags(lines[lineNum]);
            lineNum++;
            FlagsBase flagsHide = ConvertToFlags(lines[lineNum]);

            
            lineNum++;
            lineNum += 3;
            lineNum++;
            // Drops the last four characters and prefixes the folder, e.g. "rock.png" becomes
            // "textures/Layersets/rock".
            string spriteFile = "textures/Layersets/" + lines[lineNum].Substring(0, lines[lineNum].Length - 4);
            
            lineNum++;
            int vCount = int.Parse(lines[lineNum]);

            List<Vector2> uvs = new List<Vector2>();
            for (int v = 0; v < vCount; v++)
            {
                lineNum++;
                float uvX = float.Parse(lines[lineNum], CultureInfo.InvariantCulture);
                uvX /= 30f;
                lineNum++;
                float uvY = float.Parse(lines[lineNum], CultureInfo.InvariantCulture);
                uvY /= 30f;
                // Works out to the negated scaled value, e.g. 60 becomes 2 and then -2.
                uvY = 20f - uvY - 20f;
                uvs.Add(new Vector2(uvX, uvY));
            }
            
            // Skips one entry before the second list, which has the same vCount pairs.
            lineNum++;
            List<Vector2> verts = new List<Vector2>();
            for (int v = 0; v < vCount; v++)
            {
                lineNum++;
                float vX = float.Parse(lines[lineNum], CultureInfo.InvariantCulture);
                lineNum++;
                float vY = float.Parse(lines[lineNum], CultureInfo.InvariantCulture);
                vY = 1-vY; // Texture UV is upside down
                verts.Add(new Vector2(vX, vY));
            }

            lineNum++;
            int weightEntryCount = int.Parse(lines[lineNum]);
            // Weights are skipped, two entries each.
            lineNum += weightEntryCount * 2;

            lineNum++;
            int triCount = int.Parse(lines[lineNum]);
            List<int> tris = new List<int>();
                    
            for (int t = 0; t < triCount; t++)
            {
                lineNum++;
                int t1 = int.Parse(lines[lineNum]);
                lineNum++;
                int t2 = int.Parse(lines[lineNum]);
                lineNum++;
                int t3 = int.Parse(lines[lineNum]);

                // Triangles are wound using the first list, the one also passed first to
                // CreateMeshPlane.
                tris.AddRange(WindTriangle(t1, t2, t3, uvs));
            }

            Mesh mesh = SpriteLoader.GetSpriteLoader().CreateMeshPlane(uvs, verts, tris);

            Layer layer = Layer.CreateNew(flagsShow, flagsHide, mesh, spriteFile, layerName);

            
            AddChild(layer);
            layer.transform.localPosition = basePos;

           
            layerList.Add(layer);
        }





        lineNum++;
        // Each button record holds: name, center x, center y, two skipped entries, hover flags,
        // selected flags, two skipped entries, the vertex count, one kept coordinate list, one
        // skipped entry plus a skipped second list, skipped weights and the triangles.
        int layerButtonCount = int.Parse(lines[lineNum]);
        for (int b = 0; b < layerButtonCount; b++)
        {
            lineNum++;
            string layerButtonName = lines[lineNum];

            LayerButtonInfo myLayerButtonInfo;
            myLayerButtonInfo = new LayerButtonInfo();
            
            
            
            lineNum++;
            float centerX = float.Parse(lines[lineNum], CultureInfo.InvariantCulture);
            centerX /= 30f;
            lineNum++;
            float centerY = float.Parse(lines[lineNum], CultureInfo.InvariantCulture);
            centerY /= 30f;
            centerY = 20f - centerY;
            // Buttons use the same center transform as layers, with z stepping by 0.001 per button
            // index.
            myLayerButtonInfo.position = new Vector3( centerX, centerY, -0.001f * b );
            
            lineNum++;
            lineNum++;
            lineNum++;
            myLayerButtonInfo.hoverFlags = ConvertToFlags(lines[lineNum]);
            lineNum++;
            myLayerButtonInfo.selectedFlags = ConvertToFlags(lines[lineNum]);
            lineNum += 3;

            

            // No increment before this read, because the += 3 above already lands on the count.
            int vCount = int.Parse(lines[lineNum]);
            List<Vector2> verts = new List<Vector2>();

            for (int v = 0; v < vCount; v++)
            {
                lineNum++;
                float vX = float.Parse(lines[lineNum], CultureInfo.InvariantCulture);
                vX /= 30f;
                lineNum++;
                float vY = float.Parse(lines[lineNum], CultureInfo.InvariantCulture);
                vY /= 30f;
                vY = 20f - vY - 20f;
                verts.Add(new Vector2(vX, vY));
            }
            myLayerButtonInfo.verts = verts;

            lineNum++;
            lineNum += vCount * 2;

            lineNum++;
            int weightEntryCount = int.Parse(lines[lineNum]);
            lineNum += weightEntryCount * 2;

            lineNum++;
            int triCount = int.Parse(lines[lineNum]);
            List<int> tris = new List<int>();

            for (int t = 0; t < triCount; t++)
            {
                lineNum++;
                int t1 = int.Parse(lines[lineNum]);
                lineNum++;
                int t2 = int.Parse(lines[lineNum]);
                lineNum++;
                int t3 = int.Parse(lines[lineNum]);
                
                // Button triangles are wound using the kept, scaled list.
                tris.AddRange(WindTriangle(t1, t2, t3, verts));
            }
            myLayerButtonInfo.tris = tris;

            


            layerButtonInfos.Add(layerButtonName, myLayerButtonInfo);
            

        }

       
        // Applies the starting flags so each layer's visibility is set right after loading.
        UpdateLayers();
        
    }


    /// <summary>
    /// Uses the z of the cross product of the two edges from vertex x; Vector2 values become
    /// Vector3 with z 0. A positive z means counter-clockwise, so y and z are swapped, leaving
    /// every triangle clockwise or degenerate in that list's coordinates. E.g. (0,0), (1,0), (0,1)
    /// gives z 1 and returns {x, z, y}.
    /// </summary>
    private int[] WindTriangle(int x, int y, int z, List<Vector2> vertices)
    {
        Vector3 a = vertices[y] - vertices[x];
        Vector3 b = vertices[z] - vertices[x];

        if (Vector3.Cross(a, b).z > 0) // Which way is my face pointing?
        {
            return new int[] { x, z, y };
        }
        else
        {
            return new int[] { x, y, z };
        }
    }
    

    private FlagsBase ConvertToFlags( string _line )
    {
       
        // An empty line means no flags. Otherwise the line holds comma-separated indices, e.g.
        // "3,7" sets flags 3 and 7; an empty item, such as from a trailing comma, makes int.Parse
        // throw.
        if (_line == string.Empty)
        {
            return new FlagsBase();
        }

        string[] flagsArr = _line.Split(new char[] { ',' });
        FlagsBase flags = new FlagsBase();

        int flagInt;
        foreach (string stringFlag in flagsArr)
        {
            flagInt = int.Parse(stringFlag);
            flags.SetFlag(flagInt, true);
        }

        return flags;

    }

    /// <summary>
    /// Only edits flagsCurrent; layers change on the next UpdateLayers.
    /// </summary>
    public void SetFlags(FlagsBase _flags, bool _on)
    {
        if (_on)
        {
            flagsCurrent.CombineFlagsOr(_flags);
        }
        else
        {
            flagsCurrent.RemoveFlags(_flags);
        }
    }

    public void UpdateLayers()
    {
        foreach (Layer layer in layerList)
        {
            layer.ApplyFlags(flagsCurrent);
        }
    }

    public override void Update()
    {
        base.Update();
    }

    /// <summary>
    /// Returns null for an unknown name. Otherwise it builds a new mesh on each call, passing the
    /// stored list as both list arguments of CreateMeshPlane.
    /// </summary>
    public Mesh GetMeshForButton( string _layerButtonName )
    {
        if (layerButtonInfos.ContainsKey(_layerButtonName))
        {
            LayerButtonInfo lbi = layerButtonInfos[_layerButtonName];
            Mesh mesh = SpriteLoader.GetSpriteLoader().CreateMeshPlane( lbi.verts, lbi.verts, lbi.tris );

            return mesh;
        }

        return null;
    }
    
    /// <summary>
    /// Returns null for an unknown name. Otherwise each call creates a new button, parents it to
    /// this set and places it at the recorded center, with its collider built from the stored
    /// shape.
    /// </summary>
    public LayerToggleButton GetButton(string _layerButtonName)
    {
        if (layerButtonInfos.ContainsKey(_layerButtonName))
        {
            LayerButtonInfo lbi = layerButtonInfos[_layerButtonName];
            Mesh mesh = SpriteLoader.GetSpriteLoader().CreateMeshPlane(lbi.verts, lbi.verts, lbi.tris);

            LayerToggleButton layerToggleButton = LayerToggleButton.CreateNew( mesh, this, lbi.selectedFlags, lbi.hoverFlags );

            AddChild(layerToggleButton);
            layerToggleButton.transform.localPosition = lbi.position;

            return layerToggleButton;
        }

        return null;
    }
}
