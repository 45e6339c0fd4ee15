/*
 * Draws a horizontal stat bar: a background sprite under two fill sprites whose widths show a
 * current value and a preview value as fractions of a maximum. It can also show a label, a second
 * text for the maximum, a bordered hover box with the preview number, and yellow markers at chosen
 * values. Instances come from the static CreateNew factories, which build every child sprite and
 * text. The MaxValue, CurrentValue and PreviewValue setters store the value and call UpdateBar,
 * which recomputes widths, texts and the hover box. HoverPreviewNumber and AutoUpdateText only
 * store a flag that the next UpdateBar reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class StatBarDisplay : DDGameObject
{
    protected int maxValue = 0;
    protected int currentValue = 0;
    /// <summary>
    /// Only the PreviewValue setter moves previewValue away from currentValue; setting CurrentValue
    /// copies it back.
    /// </summary>
    protected int previewValue = 0;
    
    protected float maxFraction = 0;

    /// <summary>
    /// Three stacked sprites share the bar's full size: backgroundBar at z 0, statusBar at -0.025
    /// and previewBar at -0.05. UpdateBar gives statusBar the larger of the two fill fractions and
    /// previewBar the smaller.
    /// </summary>
    protected SpriteBase backgroundBar;
    protected SpriteBase previewBar;
    protected SpriteBase statusBar;
    protected SpriteBase hoverBG;
    protected SpriteBase hoverFG;
    protected SpriteBase maxMarker;

    protected DDGameObject hoverHolder;

    /// <summary>
    /// SetCutstomMarkers grows this list and never shrinks it; markers past the latest list are
    /// hidden, not removed.
    /// </summary>
    protected List<SpriteBase> markers = null; //Stores markers on the UI

    protected TextMeshBase labelText;
    protected TextMeshBase hoverText;
    /// <summary>
    /// This field stays null unless CreateNew is given _showVerticalText, so VerticalText and
    /// VerticalTextColor need that flag to have been set.
    /// </summary>
    protected TextMeshBase verticalText;
    protected bool autoUpdateText = false;
    protected bool showMarkers = false;
    protected bool hoverPreviewNumber = false;
    protected bool showVerticalText = false;

    protected bool adjustableMaximum = false;

    /// <summary>
    /// Instances are built through CreateNew, which adds this component to a new GameObject.
    /// </summary>
    protected StatBarDisplay()
    {
    }
    
    public int MaxValue
    {
        set
        {
            this.maxValue = value;
            this.UpdateBar();
        }
        get
        {
            return this.maxValue;
        }
    }

    public int CurrentValue
    {
        // Setting the current value also drops any preview, so when both change, set CurrentValue
        // before PreviewValue.
        set
        {
            this.currentValue = value;
            this.previewValue = this.currentValue;
            this.UpdateBar();
        }
        get
        {
            return this.currentValue;
        }
    }

    public int PreviewValue
    {
        set
        {
            this.previewValue = value;
            this.UpdateBar();
        }
        get
        {
            return this.previewValue;
        }
    }

    public virtual string Text
    {
        set
        {
            this.labelText.Text = value;
        }
        get
        {
            return this.labelText.Text;
        }
    }

    public virtual string VerticalText
    {
        set
        {
            this.verticalText.Text = value;
        }
        get
        {
            return this.verticalText.Text;
        }
    }

    public virtual Color TextColor
    {
        set
        {
            this.labelText.DefaultColor = value;
        }
        get
        {
            return this.labelText.DefaultColor;
        }
    }

    public virtual Color VerticalTextColor
    {
        set
        {
            this.verticalText.DefaultColor = value;
        }
        get
        {
            return this.verticalText.DefaultColor;
        }
    }

    public virtual Color BackgroundColor
        {
            set
            {
                this.backgroundBar.SetColor(value);
            }
            get
            {
                return this.backgroundBar.Material.color;
            }
        }

 
    /// <summary>
    /// CurrentColor sets the colour of previewBar, the front sprite, which shows the smaller fill
    /// fraction.
    /// </summary>
    public virtual Color CurrentColor
    {
        set
        {
            this.previewBar.SetColor(value);
        }
        get
        {
            return this.previewBar.Material.color;
        }
    }

    /// <summary>
    /// PreviewColor sets the colour of statusBar, the rear sprite, which shows the larger fill
    /// fraction.
    /// </summary>
    public virtual Color PreviewColor
    {
        set
        {
            this.statusBar.SetColor(value);
        }
        get
        {
            return this.statusBar.Material.color;
        }
    }
    public virtual bool HoverPreviewNumber
    {
        set
        {
            this.hoverPreviewNumber = value;
        }
        get
        {
            return this.hoverPreviewNumber;
        }
    }

    public virtual bool AdjustableMaximum
    {
        set
        {
            this.adjustableMaximum = value;
        }
        get
        {
            return this.adjustableMaximum;
        }
    }

    public bool AutoUpdateText
    {
        set
        {
            this.autoUpdateText = value;
        }
        get
        {
            return this.autoUpdateText;
        }
    }

    /// <summary>
    /// Fields are set directly rather than through the properties, because the setters call
    /// UpdateBar, which needs statusBar, previewBar and hoverHolder to exist already. Both fills
    /// start at the full width until the first UpdateBar call applies the fractions.
    /// </summary>
    public static StatBarDisplay CreateNew(int _maxValue, int _currentValue, float _width, float _height, Color _backgroundColor, Color _revealColor, Color _topColor, bool _autoUpdateText, bool _showMarkers, bool _showVerticalText)
    {
        GameObject tempGO = new GameObject();
        StatBarDisplay tempStat = (StatBarDisplay)tempGO.AddComponent(typeof(StatBarDisplay));

        tempStat.Width = _width;
        tempStat.Height = _height;
        tempStat.currentValue = _currentValue;
        tempStat.previewValue = _currentValue;
        tempStat.maxValue = _maxValue;
        tempStat.autoUpdateText = _autoUpdateText;
        tempStat.showMarkers = _showMarkers;
        tempStat.hoverPreviewNumber = false;
        tempStat.showVerticalText = _showVerticalText;

        tempStat.backgroundBar = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
        tempStat.AddChild(tempStat.backgroundBar);
        tempStat.backgroundBar.Width = tempStat.Width;
        tempStat.backgroundBar.Height = tempStat.Height;
        tempStat.backgroundBar.transform.localPosition = new Vector3(0, 0, 0);
        tempStat.backgroundBar.SetColor(_backgroundColor);

        tempStat.statusBar = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
        tempStat.AddChild(tempStat.statusBar);
        tempStat.statusBar.Width = tempStat.Width;
        tempStat.statusBar.Height = tempStat.Height;
        tempStat.statusBar.transform.localPosition = new Vector3(0, 0, -0.025f);
        tempStat.statusBar.SetColor(_revealColor);

        tempStat.previewBar = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
        tempStat.AddChild(tempStat.previewBar);
        tempStat.previewBar.Width = tempStat.Width;
        tempStat.previewBar.Height = tempStat.Height;
        tempStat.previewBar.transform.localPosition = new Vector3(0, 0, -0.05f);
        tempStat.previewBar.SetColor(_topColor);


        tempStat.markers = new List<SpriteBase>();
        
        tempStat.labelText = TextMeshBase.CreateNew();
        tempStat.AddChild(tempStat.labelText);
        // The placeholder "1" gives labelText a measurable Height for the position below; the text
        // is then emptied.
        tempStat.labelText.Text = "1";
        tempStat.labelText.transform.localPosition = new Vector3(0.2f, tempStat.Height / 2 + tempStat.labelText.Height / 2, -1.25f);
        tempStat.labelText.Text = String.Empty;
        tempStat.TextColor = Color.white;
        if (_showVerticalText)
        {
            // With vertical text, the label moves up and to the right end, and verticalText sits
            // below the middle. UpdateBar later moves the label to follow the current fill.
            tempStat.labelText.transform.localPosition = new Vector3(tempStat.Width - 0.2f, tempStat.Height / 2 + tempStat.labelText.Height, -1.25f);
            tempStat.verticalText = TextMeshBase.CreateNew();
            tempStat.AddChild(tempStat.verticalText);
            tempStat.verticalText.Text = "1";
            tempStat.verticalText.transform.localPosition = new Vector3(0.2f, tempStat.Height / 2 - tempStat.labelText.Height, -1.25f);
            tempStat.verticalText.Text = String.Empty;
            tempStat.VerticalTextColor = Color.black;
        }

        // The hover box is a 1 by 1 white square under a black square inset by 1/30 on each side,
        // so a white border 1/30 wide frames the preview number.
        tempStat.hoverHolder = DDGameObject.CreateNew(1f,1f);
        tempStat.AddChild(tempStat.hoverHolder);
        tempStat.hoverBG = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
        tempStat.hoverHolder.AddChild(tempStat.hoverBG);
        tempStat.hoverBG.Width = 1;
        tempStat.hoverBG.Height = 1;
        tempStat.hoverBG.transform.localPosition = new Vector3(0, 0, -0.51f);
        tempStat.hoverBG.SetColor(Color.white);
        tempStat.hoverBG.Visible = false;
       
        tempStat.hoverFG = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
        tempStat.hoverHolder.AddChild(tempStat.hoverFG);
        tempStat.hoverFG.Width = 14f/15f;
        tempStat.hoverFG.Height = 14f/15f;
        tempStat.hoverFG.transform.localPosition = new Vector3(1f/30f, 1f/30f, -0.2f);
        tempStat.hoverFG.SetColor(Color.black);
        tempStat.hoverFG.Visible = false;

        tempStat.hoverText = TextMeshBase.CreateNew("fonts/Harmony");        
        tempStat.hoverHolder.AddChild(tempStat.hoverText);
        tempStat.hoverText.DefaultColor = Color.white;
        tempStat.hoverText.Text = "1";
        tempStat.hoverText.transform.localPosition = new Vector3(2f / 30f, tempStat.hoverText.Height + 1f / 15f, -0.3f);
         tempStat.hoverText.Text = String.Empty;
        tempStat.hoverText.Visible = false;

        tempStat.hoverHolder.LockVisibility = true;
        tempStat.hoverHolder.Visible = false;

        

       
        return tempStat;

    }

    /// <summary>
    /// This overload builds the bar like the first factory without vertical text, then replaces the
    /// default white label colour with _textColor.
    /// </summary>
    public static StatBarDisplay CreateNew(int _maxValue, int _currentValue, float _width, float _height, Color _backgroundColor, Color _revealColor, Color _topColor, Color _textColor, bool _autoUpdateText, bool _showMarkers)
    {
        StatBarDisplay tempStat = CreateNew(_maxValue, _currentValue, _width, _height, _backgroundColor, _revealColor, _topColor, _autoUpdateText, _showMarkers, false);
        tempStat.TextColor = _textColor;
        return tempStat;
    }

    public virtual void UpdateBar()
    {
        // A maximum of 0 leaves both fractions at 1, so the bar draws full. Fractions above 1 are
        // capped, so a value past the maximum also draws a full fill.
        float _previewAmount = 1.0f;
        float _revealAmount = 1.0f;
        if (this.maxValue != 0)
        {
            _revealAmount = currentValue / (float)this.maxValue;
        }

        if (this.maxValue != 0)
        {
            _previewAmount = previewValue / (float)this.maxValue;
        }

        if (_revealAmount > 1)
        {
            _revealAmount = 1;
        }
        if (_previewAmount > 1)
        {
            _previewAmount = 1;
        }

        // Example: with maxValue 10, currentValue 6 and previewValue 8, the fractions are 0.6 and
        // 0.8, so statusBar spans 0.8 of the width and previewBar 0.6. With previewValue 3,
        // statusBar spans 0.6 and previewBar 0.3.
        if (_previewAmount <= _revealAmount)
        {
            this.statusBar.Width = this.Width * _revealAmount;
            this.previewBar.Width = this.Width * _previewAmount;    
        }
        else
        {
            this.statusBar.Width = this.Width * _previewAmount;
            this.previewBar.Width = this.Width * _revealAmount;    
        }
       

        // Without vertical text, the label reads current/max, e.g. "6/10". With it, the label
        // shows "6" at 0.2 before the end of the capped current fill, and verticalText shows "10".
        if (this.autoUpdateText)
        {
            if (!this.showVerticalText)
            {
                this.Text = currentValue.ToString() + "/" + maxValue.ToString();
            }
            else
            {
                this.Text = currentValue.ToString();
                this.labelText.transform.localPosition = new Vector3(this.Width * _revealAmount - 0.2f, this.Height / 2 + this.labelText.Height, -1.25f);
                this.VerticalText = maxValue.ToString();
            }
        }

        // The hover box is hidden on every update and shown again only when hoverPreviewNumber is
        // set.
        this.hoverHolder.Visible = false;
        if (this.hoverPreviewNumber)
        {
            this.hoverText.Text = PreviewValue.ToString();
            this.hoverText.transform.localPosition = new Vector3(2f / 30f, hoverText.Height + 1f / 15f, -0.3f);
            // The background is 0.2 larger than the text in each direction, and the foreground is
            // 2/30 smaller than the background, which keeps the 1/30 border.
            this.hoverBG.Width = this.hoverText.Width + 0.2f;
            this.hoverBG.Height = this.hoverText.Height + 0.2f;
            this.hoverFG.Width = this.hoverBG.Width - 2f / 30f;
            this.hoverFG.Height = this.hoverBG.Height - 2f / 30f;

            this.hoverHolder.Visible = true;
            // The box is centred over the right end of previewBar. For example, a previewBar width
            // of 3 and a hoverBG width of 0.7 put it at x = 2.65. Because previewBar holds the
            // smaller fraction, this is the end of the lower of the two values.
            this.hoverHolder.transform.localPosition = new Vector3(this.previewBar.Width - this.hoverBG.Width / 2,previewBar.Height -2f / 30f, -.5f);
           
        }
        
    }

    /// <summary>
    /// Places one yellow marker per entry at that value's fraction of the larger of maxValue and
    /// currentValue. Marker sprites are reused across calls and created only when the list is
    /// longer than before; extra markers are hidden when it is shorter. An empty list leaves the
    /// existing markers unchanged.
    /// </summary>
    public void SetCutstomMarkers(List<int> _pipList)
    {
        if (_pipList.Count > 0)
        {
            int count = 0;
            for (int i = 0; i < _pipList.Count; ++i)
            {
                //Create marker if it does not exist
                if (this.markers.Count <= i)
                {
                    SpriteBase tempSprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
                    this.AddChild(tempSprite);
                    tempSprite.Width = 0.1f / 3;
                    tempSprite.Height = 0.2f;
                    tempSprite.SetColor(Color.yellow);
                    this.markers.Add(tempSprite);
                }
                
                // Example: with maxValue 10, currentValue 12 and a pip of 6, the fraction is 6 /
                // 12 = 0.5, so the marker sits at half the width.
                float _temp = _pipList[i] / (float)Mathf.Max(maxValue,currentValue);
                this.markers[i].Visible = true;
                this.markers[i].LocalPosition = new Vector3(Width * _temp, 0, -1.1f);
                count = i + 1;
            }
            //Deactivate markers that are set to be visible too.
            for (int i = count; i<this.markers.Count; ++i)
            {
                markers[i].Visible = false;
            }
        }
    }
}
