/*
 * Shows or hides one sprite mesh of a layer set according to flags. CreateNew builds the
 * GameObject with its mesh sprite as a child at the local origin, and LayerSet calls ApplyFlags
 * with its current flags.
 */
using UnityEngine;

public class Layer : DDGameObject
{

    protected FlagsBase flagsShow;
    protected FlagsBase flagsHide;
    protected SpriteBase layerSprite;

    public Layer() : base()
    {

    }

    public override void Awake()
    {
        SetupDDGameObject();
    }

    public static Layer CreateNew(FlagsBase _flagsShow, FlagsBase _flagsHide, Mesh _mesh, string _spritePath, string _name)
    {
        GameObject gameObject = new GameObject();
        Layer layer = (Layer)gameObject.AddComponent(typeof(Layer));

        layer.flagsShow = _flagsShow;
        layer.flagsHide = _flagsHide;
        layer.layerSprite = SpriteLoader.GetSpriteLoader().CreateMeshSprite(_spritePath, _mesh);
        layer.AddChild(layer.layerSprite);
        layer.layerSprite.transform.localPosition = new Vector3(0, 0, 0);
        // ApplyFlags matches on this prefixed name.
        layer.name = "Layer_" + _name;

        return layer;
    }

    public void ApplyFlags(FlagsBase _currentFlags)
    {
        bool show = false;

        if (_currentFlags.CompareFlagsAnd(flagsShow))
        {
            show = true;
        }

        // Checked after the show test, so a hide match wins over a show match.
        if (_currentFlags.CompareFlagsOr(flagsHide))
        {
            show = false;
        }
        
        // For testing:
        if ( name == "Layer_Background" ) 
        {
           // A layer created with the name Background is visible whatever the flags.
           show = true;
        }

        layerSprite.Visible = show;
    }




}
