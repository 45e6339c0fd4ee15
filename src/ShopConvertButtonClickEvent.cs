/// <summary>
/// Raised with the shop convert button that received a click.
/// </summary>
public class ShopConvertButtonClickEvent : GameEvent
{
	public ButtonBase button;

	public ShopConvertButtonClickEvent(ButtonBase _button)
	{
		this.button = _button;
	}
}
