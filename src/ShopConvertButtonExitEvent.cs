/// <summary>
/// Raised with the shop convert button the mouse pointer left.
/// </summary>
public class ShopConvertButtonExitEvent : GameEvent
{
	public ButtonBase button;

	public ShopConvertButtonExitEvent(ButtonBase _button)
	{
		this.button = _button;
	}
}
