/// <summary>
/// Kills its pickup indicator when a RevealEvent matches the indicator's level and cell.
/// PartiallyRevealEvent is registered but its overload does nothing, so partial reveals leave the
/// marker shown.
/// </summary>
public class GenericPickupIndicatorRevealHandler : GameEventHandler
{
    protected GenericPickupIndicator indicator;

    public GenericPickupIndicatorRevealHandler(GenericPickupIndicator _indicator)
    {
        indicator = _indicator;
		
        typeList.Add(typeof(RevealEvent));
        typeList.Add(typeof(PartiallyRevealEvent));
    }

    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        if (_event.grid == indicator.ParentLevel && _event.xGridPos == indicator.GridPosX && _event.yGridPos == indicator.GridPosY)
        {
            indicator.Kill();
        }
    }

    public virtual void ProcessGameEvent(PartiallyRevealEvent _event)
    {
        
    }





}
