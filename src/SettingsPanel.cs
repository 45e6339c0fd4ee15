/*
 * Builds a popup settings panel with sliders for master, effects and music volume, drag-select
 * mode and selector opacity. CreateNew attaches the panel to a new GameObject, then calls
 * PopulatePanel and RefreshPanel in that order, and finally registers the panel with the overlay
 * through an event. PopulatePanel creates every label and slider, wiring each slider option to an
 * event type and its arguments. Each slider's starting option is read from the current settings.
 * RefreshPanel then stacks the rows down the panel and shows it.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Basic data panel. Created by the UI overlay when needed
/// </summary>
public class SettingsPanel : InfoPanelBase
{

	/// <summary>
	/// Row labels, created in PopulatePanel and positioned in RefreshPanel.
	/// </summary>
	public TextMeshBase lblSettings;
	public TextMeshBase lblVolume;
	public TextMeshBase lblEffectsVolume;
	public TextMeshBase lblMusicVolume;
	public TextMeshBase lblRadialSorting;
	public TextMeshBase lblSelectorOpacity;

	public PaperTextButton btnClose;

	/// <summary>
	/// Each slider holds a map from option text to an event type and its constructor arguments, so
	/// choosing an option raises that event.
	/// </summary>
	public SlideSelector slideVolume;
	public SlideSelector slideEffectsVolume;
	public SlideSelector slideMusicVolume;
	public SlideSelector slideRadialSorting;
	public SlideSelector slideSelectorOpacity;

	// static function to create popup
	public static SettingsPanel CreateNew()
	{
		// The panel exists only as a component on this new, otherwise empty GameObject.
		GameObject popupSlot = new GameObject();

		SettingsPanel popup = (SettingsPanel)popupSlot.AddComponent( typeof( SettingsPanel ) );
		popup.PopulatePanel();
		// RefreshPanel positions the labels and sliders that PopulatePanel creates, so populating
		// must come first or the references it reads are still unset.
		popup.RefreshPanel();

		// register this panel with UIOverlay
		EventManager.AddEvent( new UIRegisterPopupPanelEvent( popup ) );

		// By this point the panel is laid out and visible, and its registration event has been
		// queued.
		return popup;
	}

	/// <summary>
	/// Refills and updates panel data
	/// </summary>
	protected override void PopulatePanel()
	{
		// create background sprite
		SpriteBase background = SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite( 10f, 10f, 0 );
		// The background is set first because Width and Height are used by the positioning below.
		SetBackground( background );

		// Centres the panel on the point (13.333333, 10) by offsetting half its width and height.
		transform.localPosition = new Vector3( 13.333333f - this.Width / 2, 10 - this.Height / 2, 0 );

		// A dark brown shared by the title, the row labels and the slider text.
		Color textColorBrown = new Color( 0.24f, 0.12f, 0f );

		lblSettings = TextMeshBase.CreateNew( "fonts/DDcalli_32" );
		AddChild( lblSettings );
		lblSettings.Text = textManager.GetText( "Codex_Header_Settings" );
		lblSettings.DefaultColor = textColorBrown;
		// The title is centred horizontally, 0.2 below the panel's top edge.
		lblSettings.transform.localPosition = new Vector3( this.Width / 2 - lblSettings.Width / 2, this.Height - 0.2f, -0.1f );

		lblVolume = TextMeshBase.CreateNew( "fonts/PortCred_20" );
		lblVolume.Text = textManager.GetText( "Codex_Settings_Volume" );
		AddChild( lblVolume );
		lblVolume.DefaultColor = textColorBrown;

		lblEffectsVolume = TextMeshBase.CreateNew( "fonts/PortCred_20" );
		lblEffectsVolume.Text = textManager.GetText( "Codex_Settings_Volume_Effects" );
		AddChild( lblEffectsVolume );
		lblEffectsVolume.DefaultColor = textColorBrown;

		lblMusicVolume = TextMeshBase.CreateNew( "fonts/PortCred_20" );
		lblMusicVolume.Text = textManager.GetText( "Codex_Settings_Volume_Music" );
		AddChild( lblMusicVolume );
		lblMusicVolume.DefaultColor = textColorBrown;

		lblRadialSorting = TextMeshBase.CreateNew( "fonts/PortCred_20" );
		lblRadialSorting.Text = textManager.GetText( "Codex_Settings_DragMode" );
		AddChild( lblRadialSorting );
		lblRadialSorting.DefaultColor = textColorBrown;

		lblSelectorOpacity = TextMeshBase.CreateNew( "fonts/PortCred_20" );
		lblSelectorOpacity.Text = textManager.GetText( "Codex_Settings_SelectorOpacity" );
		AddChild( lblSelectorOpacity );
		lblSelectorOpacity.DefaultColor = textColorBrown;

		// The three volume sliders share one width, found from the widest of their three labels
		// plus a 0.4 margin.
		float slideLeftSide = Mathf.Max( lblVolume.Width, lblEffectsVolume.Width );
		slideLeftSide = Mathf.Max( slideLeftSide, lblMusicVolume.Width );

		slideLeftSide += 0.4f;

		Dictionary<string, KeyValuePair<Type, object[]>> slideVolOptions = new Dictionary<string, KeyValuePair<Type, object[]>>();
		// Keys "0" to "10" map to volume levels in steps of 0.1, so a key is the level times ten.
		slideVolOptions.Add( "0", new KeyValuePair<Type, object[]>( typeof( VolumeSetEvent ), new object[] { 0.0f } ) );
		slideVolOptions.Add( "1", new KeyValuePair<Type, object[]>( typeof( VolumeSetEvent ), new object[] { 0.1f } ) );
		slideVolOptions.Add( "2", new KeyValuePair<Type, object[]>( typeof( VolumeSetEvent ), new object[] { 0.2f } ) );
		slideVolOptions.Add( "3", new KeyValuePair<Type, object[]>( typeof( VolumeSetEvent ), new object[] { 0.3f } ) );
		slideVolOptions.Add( "4", new KeyValuePair<Type, object[]>( typeof( VolumeSetEvent ), new object[] { 0.4f } ) );
		slideVolOptions.Add( "5", new KeyValuePair<Type, object[]>( typeof( VolumeSetEvent ), new object[] { 0.5f } ) );
		slideVolOptions.Add( "6", new KeyValuePair<Type, object[]>( typeof( VolumeSetEvent ), new object[] { 0.6f } ) );
		slideVolOptions.Add( "7", new KeyValuePair<Type, object[]>( typeof( VolumeSetEvent ), new object[] { 0.7f } ) );
		slideVolOptions.Add( "8", new KeyValuePair<Type, object[]>( typeof( VolumeSetEvent ), new object[] { 0.8f } ) );
		slideVolOptions.Add( "9", new KeyValuePair<Type, object[]>( typeof( VolumeSetEvent ), new object[] { 0.9f } ) );
		slideVolOptions.Add( "10", new KeyValuePair<Type, object[]>( typeof( VolumeSetEvent ), new object[] { 1.0f } ) );

		// The stored volume is converted to a key the same way. For example, a master volume of
		// 0.5 gives "5", which selects the 0.5 option.
		string roundedVol = (InfoCarrier.GetInfoCarrier().VolumeMaster * 10f).ToString();
		slideVolume = SlideSelector.CreateNew( slideVolOptions, roundedVol, this.Width - slideLeftSide - 0.3f, true );
		AddChild( slideVolume );
		slideVolume.DefaultTextColor = textColorBrown;

		Dictionary<string, KeyValuePair<Type, object[]>> slideEffectsOptions = new Dictionary<string, KeyValuePair<Type, object[]>>();
		// The effects volume events carry a second argument, true, in addition to the level.
		slideEffectsOptions.Add( "0", new KeyValuePair<Type, object[]>( typeof( EffectsVolumeSetEvent ), new object[] { 0.0f, true } ) );
		slideEffectsOptions.Add( "1", new KeyValuePair<Type, object[]>( typeof( EffectsVolumeSetEvent ), new object[] { 0.1f, true } ) );
		slideEffectsOptions.Add( "2", new KeyValuePair<Type, object[]>( typeof( EffectsVolumeSetEvent ), new object[] { 0.2f, true } ) );
		slideEffectsOptions.Add( "3", new KeyValuePair<Type, object[]>( typeof( EffectsVolumeSetEvent ), new object[] { 0.3f, true } ) );
		slideEffectsOptions.Add( "4", new KeyValuePair<Type, object[]>( typeof( EffectsVolumeSetEvent ), new object[] { 0.4f, true } ) );
		slideEffectsOptions.Add( "5", new KeyValuePair<Type, object[]>( typeof( EffectsVolumeSetEvent ), new object[] { 0.5f, true } ) );
		slideEffectsOptions.Add( "6", new KeyValuePair<Type, object[]>( typeof( EffectsVolumeSetEvent ), new object[] { 0.6f, true } ) );
		slideEffectsOptions.Add( "7", new KeyValuePair<Type, object[]>( typeof( EffectsVolumeSetEvent ), new object[] { 0.7f, true } ) );
		slideEffectsOptions.Add( "8", new KeyValuePair<Type, object[]>( typeof( EffectsVolumeSetEvent ), new object[] { 0.8f, true } ) );
		slideEffectsOptions.Add( "9", new KeyValuePair<Type, object[]>( typeof( EffectsVolumeSetEvent ), new object[] { 0.9f, true } ) );
		slideEffectsOptions.Add( "10", new KeyValuePair<Type, object[]>( typeof( EffectsVolumeSetEvent ), new object[] { 1.0f, true } ) );

		string roundedEffectsVol = (InfoCarrier.GetInfoCarrier().EffectsVolumeMaster * 10f).ToString();
		slideEffectsVolume = SlideSelector.CreateNew( slideEffectsOptions, roundedEffectsVol, this.Width - slideLeftSide - 0.3f, true );
		AddChild( slideEffectsVolume );
		slideEffectsVolume.DefaultTextColor = textColorBrown;

		Dictionary<string, KeyValuePair<Type, object[]>> slideMusicOptions = new Dictionary<string, KeyValuePair<Type, object[]>>();
		slideMusicOptions.Add( "0", new KeyValuePair<Type, object[]>( typeof( MusicSetGlobalVolumeEvent ), new object[] { 0.0f } ) );
		slideMusicOptions.Add( "1", new KeyValuePair<Type, object[]>( typeof( MusicSetGlobalVolumeEvent ), new object[] { 0.1f } ) );
		slideMusicOptions.Add( "2", new KeyValuePair<Type, object[]>( typeof( MusicSetGlobalVolumeEvent ), new object[] { 0.2f } ) );
		slideMusicOptions.Add( "3", new KeyValuePair<Type, object[]>( typeof( MusicSetGlobalVolumeEvent ), new object[] { 0.3f } ) );
		slideMusicOptions.Add( "4", new KeyValuePair<Type, object[]>( typeof( MusicSetGlobalVolumeEvent ), new object[] { 0.4f } ) );
		slideMusicOptions.Add( "5", new KeyValuePair<Type, object[]>( typeof( MusicSetGlobalVolumeEvent ), new object[] { 0.5f } ) );
		slideMusicOptions.Add( "6", new KeyValuePair<Type, object[]>( typeof( MusicSetGlobalVolumeEvent ), new object[] { 0.6f } ) );
		slideMusicOptions.Add( "7", new KeyValuePair<Type, object[]>( typeof( MusicSetGlobalVolumeEvent ), new object[] { 0.7f } ) );
		slideMusicOptions.Add( "8", new KeyValuePair<Type, object[]>( typeof( MusicSetGlobalVolumeEvent ), new object[] { 0.8f } ) );
		slideMusicOptions.Add( "9", new KeyValuePair<Type, object[]>( typeof( MusicSetGlobalVolumeEvent ), new object[] { 0.9f } ) );
		slideMusicOptions.Add( "10", new KeyValuePair<Type, object[]>( typeof( MusicSetGlobalVolumeEvent ), new object[] { 1.0f } ) );

		// If no music manager exists, the slider starts at "10".
		string musicVol = "10";
		if( MusicManager.GetMusicManager() != null )
		{
			musicVol = ( MusicManager.GetMusicManager().Volume * 10f ).ToString();
		}

		slideMusicVolume = SlideSelector.CreateNew( slideMusicOptions, musicVol, this.Width - slideLeftSide - 0.3f, true );
		AddChild( slideMusicVolume );
		slideMusicVolume.DefaultTextColor = textColorBrown;

		Dictionary<string, KeyValuePair<Type, object[]>> sliderOptions = new Dictionary<string, KeyValuePair<Type, object[]>>();
		// The drag-mode options are keyed by localized text rather than numbers, so the starting
		// option must be looked up with the same text keys.
		sliderOptions.Add( textManager.GetText( "Codex_Settings_DragMode_Off" ), new KeyValuePair<Type, object[]>( typeof( ToggleDragModeEvent ), new object[] { DragModeEnum.Off } ) );
		sliderOptions.Add( textManager.GetText( "Codex_Settings_DragMode_Cross" ), new KeyValuePair<Type, object[]>( typeof( ToggleDragModeEvent ), new object[] { DragModeEnum.Cross } ) );
		sliderOptions.Add( textManager.GetText( "Codex_Settings_DragMode_Clockwise" ), new KeyValuePair<Type, object[]>( typeof( ToggleDragModeEvent ), new object[] { DragModeEnum.Clockwise } ) );

		// Starts at Off and is replaced only when the stored mode is Clockwise or Cross, so any
		// other mode shows as Off.
		string currentSlider = textManager.GetText( "Codex_Settings_DragMode_Off" );
		if( InfoCarrier.GetInfoCarrier().DragSelectMode == DragModeEnum.Clockwise )
		{
			currentSlider = textManager.GetText( "Codex_Settings_DragMode_Clockwise" );
		}
		if( InfoCarrier.GetInfoCarrier().DragSelectMode == DragModeEnum.Cross )
		{
			currentSlider = textManager.GetText( "Codex_Settings_DragMode_Cross" );
		}

		// This slider and the opacity slider are sized from their own label width with a 0.6
		// margin, unlike the shared width used by the volume sliders.
		slideRadialSorting = SlideSelector.CreateNew( sliderOptions, currentSlider, this.Width - lblRadialSorting.Width - 0.6f, true );
		AddChild( slideRadialSorting );
		slideRadialSorting.DefaultTextColor = textColorBrown;

		Dictionary<string, KeyValuePair<Type, object[]>> opacityOptions = new Dictionary<string, KeyValuePair<Type, object[]>>();
		// Each key is the opacity as a whole percentage with a percent sign.
		opacityOptions.Add( "0%", new KeyValuePair<Type, object[]>( typeof( SelectorOpacitySetEvent ), new object[] { 0.0f } ) );
		opacityOptions.Add( "25%", new KeyValuePair<Type, object[]>( typeof( SelectorOpacitySetEvent ), new object[] { 0.25f } ) );
		opacityOptions.Add( "50%", new KeyValuePair<Type, object[]>( typeof( SelectorOpacitySetEvent ), new object[] { 0.5f } ) );
		opacityOptions.Add( "75%", new KeyValuePair<Type, object[]>( typeof( SelectorOpacitySetEvent ), new object[] { 0.75f } ) );
		opacityOptions.Add( "100%", new KeyValuePair<Type, object[]>( typeof( SelectorOpacitySetEvent ), new object[] { 1.0f } ) );

		// The starting key is built the same way. For example, a stored opacity of 0.25 gives
		// "25%".
		string currentOpacity = ( InfoCarrier.GetInfoCarrier().SelectorOpacity * 100 ).ToString() + "%";

		slideSelectorOpacity = SlideSelector.CreateNew( opacityOptions, currentOpacity, this.Width - lblSelectorOpacity.Width - 0.6f, true );
		AddChild( slideSelectorOpacity );
		slideSelectorOpacity.DefaultTextColor = textColorBrown;

		btnClose = PaperTextButton.CreateNew( 3f, 1f, textManager.GetText( "BuildingPanel_close" ), 0 );
		AddChild( btnClose );
		btnClose.transform.localPosition = new Vector3( this.Width - btnClose.Width - 0.2f, 0.2f, -0.2f );
		// Releasing the button raises a UIClosePanelEvent that carries this panel.
		btnClose.AddEvent( MouseEventType.mouseRelease, typeof( UIClosePanelEvent ), this );
	}

	/// <summary>
	/// Player interacting with panel
	/// </summary>
	public override void PlayerInteract()
	{
	}

	/// <summary>
	/// Readjust the layout of the text on this panel if any needed
	/// </summary>
	public override void RefreshPanel()
	{
		// base refresh
		base.RefreshPanel();

		// Recomputed here with the same formula used in PopulatePanel, so the title stays centred
		// whenever the panel is refreshed.
		lblSettings.transform.localPosition = new Vector3( this.Width / 2 - lblSettings.Width / 2, this.Height - 0.2f, -0.1f );

		// position the sliders
		lblRadialSorting.transform.localPosition = new Vector3( 0.4f, lblSettings.transform.localPosition.y - lblSettings.Height - 0.5f );
		// Rows run down the panel in this order: drag mode, opacity, volume, effects, music. Each
		// label sits at x 0.4, 0.5 below the bottom of the label above it, and each slider is
		// right-aligned 0.2 from the edge. A slider's y is its label's y minus half the label
		// height minus half the slider height.
		slideRadialSorting.transform.localPosition = new Vector3( this.Width - slideRadialSorting.Width - 0.2f, lblRadialSorting.transform.localPosition.y - lblRadialSorting.Height / 2 - slideRadialSorting.Height / 2, -0.1f );

		// Each row's position depends on the one above it, so these assignments must keep this
		// order.
		lblSelectorOpacity.transform.localPosition = new Vector3( 0.4f, lblRadialSorting.transform.localPosition.y - lblRadialSorting.Height - 0.5f );
		slideSelectorOpacity.transform.localPosition = new Vector3( this.Width - slideSelectorOpacity.Width - 0.2f, lblSelectorOpacity.transform.localPosition.y - lblSelectorOpacity.Height / 2 - slideSelectorOpacity.Height / 2, -0.1f );

		lblVolume.transform.localPosition = new Vector3( 0.4f, lblSelectorOpacity.transform.localPosition.y - lblSelectorOpacity.Height - 0.5f );
		slideVolume.transform.localPosition = new Vector3( this.Width - slideVolume.Width - 0.2f, lblVolume.transform.localPosition.y - lblVolume.Height / 2 - slideVolume.Height / 2, -0.1f );

		lblEffectsVolume.transform.localPosition = new Vector3( 0.4f, lblVolume.transform.localPosition.y - lblVolume.Height - 0.5f );
		slideEffectsVolume.transform.localPosition = new Vector3( this.Width - slideEffectsVolume.Width - 0.2f, lblEffectsVolume.transform.localPosition.y - lblEffectsVolume.Height / 2 - slideEffectsVolume.Height / 2, -0.1f );

		lblMusicVolume.transform.localPosition = new Vector3( 0.4f, lblEffectsVolume.transform.localPosition.y - lblEffectsVolume.Height - 0.5f );
		slideMusicVolume.transform.localPosition = new Vector3( this.Width - slideMusicVolume.Width - 0.2f, lblMusicVolume.transform.localPosition.y - lblMusicVolume.Height / 2 - slideMusicVolume.Height / 2, -0.1f );	

		// The panel is shown only after every row has been placed.
		Visible = true;
	}

}
