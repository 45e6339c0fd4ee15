/*
 * Stat bar that moves its displayed value towards a target over time instead of jumping.
 * SetValueDestination records the start value, a clamped target, an optional delay and an event to
 * raise at the end. Update then skips one frame, counts down the delay, and interpolates
 * currentValue and previewValue linearly across the duration, calling UpdateBar each frame.
 * IsAnimating stays true until the countdown reaches zero.
 */
using System.Collections.Generic;
using UnityEngine;

public class AnimatedStatBarDisplay : StatBarDisplay
{
    protected int destinationValue;
    protected int oldValue;
    protected float destinationDelta; // count down to transition in seconds
    /// <summary>
    /// The full duration, captured when a destination is set and used as the divisor for progress.
    /// SetValueDestination keeps it at 0.01 or more.
    /// </summary>
    protected float totalDelta;
    protected float delayDelta;

    protected GameEvent animFinishEvent;
    /// <summary>
    /// False right after SetValueDestination, so the first Update only marks the start and does not
    /// count that frame's time.
    /// </summary>
    protected bool animStarted;

    protected AnimatedStatBarDisplay() { }
    
    public static AnimatedStatBarDisplay CreateNew(int _maxValue, int _currentValue, float _width, float _height
                                            , Color _backgroundColor, Color _revealColor, Color _topColor
                                            , bool _autoUpdateText, bool _showMarkers, bool _showVerticalText)
    {
        GameObject go = new GameObject();

        AnimatedStatBarDisplay sb = (AnimatedStatBarDisplay)go.AddComponent(typeof(AnimatedStatBarDisplay));

        sb.Width = _width;
        sb.Height = _height;
        sb.currentValue = _currentValue;
        // The preview starts equal to the current value, so no difference is shown at first.
        sb.previewValue = _currentValue;
        sb.maxValue = _maxValue;

        sb.autoUpdateText = _autoUpdateText;
        sb.showMarkers = _showMarkers;
        sb.hoverPreviewNumber = false;

        sb.showVerticalText = _showVerticalText;

        sb.backgroundBar = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
        sb.AddChild(sb.backgroundBar);
        sb.backgroundBar.Width = sb.Width;
        sb.backgroundBar.Height = sb.Height;
        sb.backgroundBar.transform.localPosition = new Vector3(0, 0, 0);
        sb.backgroundBar.SetColor(_backgroundColor);
        
        sb.statusBar = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
        sb.AddChild(sb.statusBar);
        sb.statusBar.Width = sb.Width;
        sb.statusBar.Height = sb.Height;
        // The layers are stacked by z: background at 0, status bar at -0.025, preview bar at
        // -0.05, and text at -1.25.
        sb.statusBar.transform.localPosition = new Vector3(0f, 0f, -0.025f);
        
        sb.statusBar.SetColor(_revealColor);

        sb.previewBar = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
        sb.AddChild(sb.previewBar);
        sb.previewBar.Width = sb.Width;
        sb.previewBar.Height = sb.Height;
        sb.previewBar.transform.localPosition = new Vector3(0f, 0f, -0.05f);
        
        sb.previewBar.SetColor(_topColor);
        
        sb.markers = new List<SpriteBase>();

        sb.labelText = TextMeshBase.CreateNew();
        sb.AddChild(sb.labelText);
        // The label gets a placeholder character so its Height can be measured for positioning,
        // and is then emptied.
        sb.labelText.Text = "1";
        sb.labelText.transform.localPosition = new Vector3(0.2f, sb.Height / 2 + sb.labelText.Height / 2, -1.25f);
        sb.labelText.Text = string.Empty;
        sb.TextColor = Color.white;

        if (_showVerticalText)
        {
            sb.labelText.transform.localPosition = new Vector3(sb.Width - 0.2f, sb.Height / 2 + sb.labelText.Height, -1.25f);

            sb.verticalText = TextMeshBase.CreateNew();
            sb.AddChild(sb.verticalText);
            sb.verticalText.Text = "1";
            sb.verticalText.transform.localPosition = new Vector3(0.2f, sb.Height / 2 - sb.labelText.Height, -1.25f);
            sb.verticalText.Text = string.Empty;
            sb.VerticalTextColor = Color.black;
        }

        sb.hoverHolder = DDGameObject.CreateNew(1.0f, 1.0f);
        sb.AddChild(sb.hoverHolder);

        sb.hoverBG = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
        sb.hoverHolder.AddChild(sb.hoverBG);
        sb.hoverBG.Width = 1.0f;
        sb.hoverBG.Height = 1.0f;
        sb.hoverBG.transform.localPosition = new Vector3(0f, 0f, -0.51f);
        sb.hoverBG.SetColor(Color.white);
        sb.hoverBG.Visible = false;

        sb.hoverFG = SpriteLoader.GetSpriteLoader().CreateBlankSprite();
        sb.hoverHolder.AddChild(sb.hoverFG);
        // The black foreground is inset by 1/30 on each side of the white 1x1 background, leaving
        // a thin white border.
        sb.hoverFG.Width = 1.0f - 2 * 0.033333335f;
        sb.hoverFG.Height = 1.0f - 2 * 0.033333335f;
        sb.hoverFG.transform.localPosition = new Vector3(0.033333335f, 0.033333335f, -0.2f);
        sb.hoverFG.SetColor(Color.black);
        sb.hoverFG.Visible = false;

        sb.hoverText = TextMeshBase.CreateNew("fonts/Harmony");
        sb.hoverHolder.AddChild(sb.hoverText);
        sb.hoverText.DefaultColor = Color.white;
        sb.hoverText.Text = "1";
        sb.hoverText.transform.localPosition = new Vector3(0.06666667f, sb.hoverText.Height + 0.06666667f, -0.3f);
        sb.hoverText.Text = string.Empty;
        sb.hoverText.Visible = false;

        sb.hoverHolder.LockVisibility = true;
        sb.hoverHolder.Visible = false;



        return sb;
    }

    public static AnimatedStatBarDisplay CreateNew(int _maxValue, int _currentValue, float _width, float _height
                                            , Color _backgroundColor, Color _revealColor, Color _topColor, Color _textColor
                                            , bool _autoUpdateText, bool _showMarkers)
    {
        // Builds the bar without vertical text, then applies the given text colour over the white
        // default.
        AnimatedStatBarDisplay sb = CreateNew(_maxValue, _currentValue, _width, _height, _backgroundColor, _revealColor, _topColor, _autoUpdateText, _showMarkers, false);

        sb.TextColor = _textColor;

        return sb;
    }

    public bool IsAnimating
    {
        get
        {
            return (destinationDelta > 0);
        }
    }

    public override void Update()
    {
        base.Update();

        if (destinationDelta > 0)
        {
            if (!animStarted)
            {
                animStarted = true;
            }
            else
            {
                // The delay is used up first. While it runs, destinationDelta equals totalDelta,
                // so the computed value stays at oldValue.
                if (delayDelta <= 0)
                {
                    destinationDelta -= Time.deltaTime;
                }
                else
                {
                    delayDelta -= Time.deltaTime;
                }
                // Linear progress rounded down. Going from 10 to 30 over 2 seconds, with 1.5
                // seconds left, gives 10 + 20 * 0.25 = 15.
                int testValue = Mathf.FloorToInt(oldValue + ((destinationValue - oldValue) * (1 - (destinationDelta / totalDelta))));

                // Snaps to the exact target at the end, so rounding cannot leave the bar short of
                // it.
                if (destinationDelta <= 0)
                {
                    testValue = destinationValue;

                }
                currentValue = testValue;

                previewValue = currentValue;

                UpdateBar();

                // The finish event is added once, on the frame the countdown crosses zero, because
                // later frames fail the outer destinationDelta check.
                if (destinationDelta <= 0 && animFinishEvent != null)
                {
                    EventManager.AddEvent(animFinishEvent);
                }
            }
        }
    }

    public void SetValueDestination(int _destValue, float _destTimer, float _delay, GameEvent _event)
    {
        oldValue = currentValue;
        destinationValue = _destValue;

        // Clamps the target to the range 0 to maxValue. For example, with a maximum of 50, a
        // target of 70 becomes 50 and -5 becomes 0.
        if (destinationValue > maxValue)
        {
            destinationValue = maxValue;
        }
        if (destinationValue < 0)
        {
            destinationValue = 0;
        }

        destinationDelta = _destTimer;

        // A zero or negative duration becomes 0.01, so the animation still runs, still raises its
        // event, and totalDelta is never a zero divisor.
        if (destinationDelta <= 0)
        {
            destinationDelta = 0.01f;
        }

        delayDelta = _delay;

        // Taken after the minimum is applied and kept separate from the delay, so the delay does
        // not stretch the interpolation.
        totalDelta = destinationDelta;

        animFinishEvent = _event;
        animStarted = false;
    }
}
