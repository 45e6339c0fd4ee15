/*
 * Plays particle effects for kingdom screen events. The constructor subscribes to four animation
 * event types, and each has its own ProcessGameEvent overload. Build and destroy effects take the
 * shape of a layer button's mesh and are added to the event's layer panel at the button's
 * position. Gold and task events spawn four coin emitters per column at the event position. Every
 * effect starts with the delay carried by its event.
 */
using UnityEngine;

public class KingdomAnimationHandler : GameEventHandler
{
    public KingdomAnimationHandler()
        : base(1)
    {
        typeList.Add(typeof(AnimBuildingBuildEvent));
        typeList.Add(typeof(AnimBuildingDestroyEvent));
        typeList.Add(typeof(AnimKingdomGoldEvent));
        typeList.Add(typeof(AnimKingdomTaskEvent));
    }

    /// <summary>
    /// Layers three dust emitters over the built button's mesh, which differ only in smoke texture
    /// and colour, and the bazaar flag changes the colours of the second and third.
    /// </summary>
    public virtual void ProcessGameEvent(AnimBuildingBuildEvent _event)
    {
        Mesh mesh;

        mesh = _event.layerPanel.LayerSet.GetMeshForButton(_event.buttonName);
        // If the layer set has no mesh for the button name, no effect is created.
        if (mesh != null)
        {
            // Dust!
            Color[] colourFadePoints;
            AnimParticlesMesh meshParticles;
            int numParticles;

            // The particle count is ten per unit of bounds area, rounded up: bounds of 2 by 1.5
            // give 30, and 0.25 by 0.25 give 0.625, which rounds up to 1.
            numParticles = (int)Mathf.Ceil(mesh.bounds.size.x * mesh.bounds.size.y * 10.0f);

            // Each fade array has five points with alpha 0.7, 1.0, 0.7, 0.4, 0.0, so particles
            // fade in, peak and then fade out in the same colour.
            colourFadePoints = new Color[] { new Color(0.545f, 0.263f, 0.035f, 0.7f), new Color(0.545f, 0.263f, 0.035f, 1.0f), new Color(0.545f, 0.263f, 0.035f, 0.7f), new Color(0.545f, 0.263f, 0.035f, 0.4f), new Color(0.545f, 0.263f, 0.035f, 0.0f) };
            meshParticles = AnimParticlesMesh.CreateNew("textures/particles/smoke1", 0.7f, 1.5f, 3.0f, 0.3f, 0.5f, mesh, numParticles, numParticles, colourFadePoints, false, Vector3.zero, new Vector3(1.0f, 1.0f, 0.0f), new Vector3(0.0f, -1.0f, 0.0f), Vector3.zero, true, 0.0f, 0.1f, ParticleShaderEnum.alpha_blended, false, 1.5f, true);
            _event.layerPanel.AddChild(meshParticles);
            // Position is set after the emitter is added to the panel, so the button position is
            // applied as a local position, with z at -2.0.
            meshParticles.transform.localPosition = new Vector3(_event.buttonPosition.x, _event.buttonPosition.y, -2.0f);
            // Each emitter starts with the event's delay, so all three layers begin together.
            meshParticles.Play(_event.delay, true);

            // Default colour for the second layer; the bazaar check below replaces the whole
            // array, not single points.
            colourFadePoints = new Color[] { new Color(0.392f, 0.247f, 0.102f, 0.7f), new Color(0.392f, 0.247f, 0.102f, 1.0f), new Color(0.392f, 0.247f, 0.102f, 0.7f), new Color(0.392f, 0.247f, 0.102f, 0.4f), new Color(0.392f, 0.247f, 0.102f, 0.0f) };
            if (_event.bazaar == true)
            {
                colourFadePoints = new Color[] { new Color(0.39f, 0.055f, 0.714f, 0.7f), new Color(0.39f, 0.055f, 0.714f, 1.0f), new Color(0.39f, 0.055f, 0.714f, 0.7f), new Color(0.39f, 0.055f, 0.714f, 0.4f), new Color(0.39f, 0.055f, 0.714f, 0.0f) };
            }
            meshParticles = AnimParticlesMesh.CreateNew("textures/particles/smoke3", 0.7f, 1.5f, 3.0f, 0.3f, 0.5f, mesh, numParticles, numParticles, colourFadePoints, false, Vector3.zero, new Vector3(1.0f, 1.0f, 0.0f), new Vector3(0.0f, -1.0f, 0.0f), Vector3.zero, true, 0.0f, 0.1f, ParticleShaderEnum.alpha_blended, false, 1.5f, true);
            _event.layerPanel.AddChild(meshParticles);
            meshParticles.transform.localPosition = new Vector3(_event.buttonPosition.x, _event.buttonPosition.y, -2.0f);
            meshParticles.Play(_event.delay, true);

            // Default colour for the third layer; bazaar builds use a red fade instead.
            colourFadePoints = new Color[] { new Color(0.447f, 0.333f, 0.18f, 0.7f), new Color(0.447f, 0.333f, 0.18f, 1.0f), new Color(0.447f, 0.333f, 0.18f, 0.7f), new Color(0.447f, 0.333f, 0.18f, 0.4f), new Color(0.447f, 0.333f, 0.18f, 0.0f) };
            if (_event.bazaar == true)
            {
                colourFadePoints = new Color[] { new Color(0.78f, 0.0f, 0.0f, 0.7f), new Color(0.78f, 0.0f, 0.0f, 1.0f), new Color(0.78f, 0.0f, 0.0f, 0.7f), new Color(0.78f, 0.0f, 0.0f, 0.4f), new Color(0.78f, 0.0f, 0.0f, 0.0f) };
            }
            meshParticles = AnimParticlesMesh.CreateNew("textures/particles/smoke2", 0.7f, 1.5f, 3.0f, 0.3f, 0.5f, mesh, numParticles, numParticles, colourFadePoints, false, Vector3.zero, new Vector3(1.0f, 1.0f, 0.0f), new Vector3(0.0f, -1.0f, 0.0f), Vector3.zero, true, 0.0f, 0.1f, ParticleShaderEnum.alpha_blended, false, 1.5f, true);
            _event.layerPanel.AddChild(meshParticles);
            meshParticles.transform.localPosition = new Vector3(_event.buttonPosition.x, _event.buttonPosition.y, -2.0f);
            meshParticles.Play(_event.delay, true);
        }
    }

    /// <summary>
    /// A single pale grey smoke emitter over the destroyed button's mesh, with the same area-based
    /// particle count as the build effect.
    /// </summary>
    public virtual void ProcessGameEvent(AnimBuildingDestroyEvent _event)
    {
        Mesh mesh;

        mesh = _event.layerPanel.LayerSet.GetMeshForButton(_event.buttonName);
        if (mesh != null)
        {
            Color[] colourFadePoints;
            AnimParticlesMesh meshParticles;
            int numParticles;

            numParticles = (int)Mathf.Ceil(mesh.bounds.size.x * mesh.bounds.size.y * 10.0f);

            // The grey lightens from 0.86 to 0.94 across the five points while alpha goes 0.5,
            // 1.0, 0.6, 0.3, 0.0.
            colourFadePoints = new Color[] { new Color(0.86f, 0.86f, 0.86f, 0.5f), new Color(0.88f, 0.88f, 0.88f, 1.0f), new Color(0.9f, 0.9f, 0.9f, 0.6f), new Color(0.92f, 0.92f, 0.92f, 0.3f), new Color(0.94f, 0.94f, 0.94f, 0.0f) };
            meshParticles = AnimParticlesMesh.CreateNew("textures/particles/smoke4", 0.8f, 1.7f, 3.0f, 0.15f, 0.3f, mesh, numParticles, numParticles, colourFadePoints, false, new Vector3(0.0f, 3.0f, 0.0f), new Vector3(0.2f, 0.1f, 0.0f), Vector3.zero, Vector3.zero, false, 0.0f, 0.01f, ParticleShaderEnum.alpha_blended, false, 0.4f, true);
            _event.layerPanel.AddChild(meshParticles);
            // z is -2.1, slightly offset from the -2.0 used by the build dust.
            meshParticles.transform.localPosition = new Vector3(_event.buttonPosition.x, _event.buttonPosition.y, -2.1f);
            meshParticles.Play(_event.delay, true);
        }
    }

    /// <summary>
    /// Spawns six columns of four coin emitters, one per coin texture, spaced one unit apart in x.
    /// </summary>
    public virtual void ProcessGameEvent(AnimKingdomTaskEvent _event)
    {
        // cnt runs 0 to 5, so the columns sit at x + 0.5 through x + 5.5; changing the bound
        // changes the width of the coin row.
        for (int cnt = 0; cnt < 6; cnt++)
        {
            AnimParticles coinP1, coinP2, coinP3, coinP4;

            // Compared with the gold event, the task coins use counts of 9 to 11 instead of 6 to 7
            // and different timing values.
            coinP1 = AnimParticles.CreateNew("textures/particles/coin1", 0.3f, 0.3f, 1.0f, 0.7f, 1.0f, 0.5f, 9, 11, new Color[] { Color.white, Color.white, Color.white, Color.white, Color.white }, true, Vector3.zero, new Vector3(0.1f, 0.1f, 0.0f), new Vector3(0.0f, -4.0f, 0.0f), Vector3.zero, true, ParticleShaderEnum.alpha_blended, false, 0.5f, true);
            coinP2 = AnimParticles.CreateNew("textures/particles/coin2", 0.3f, 0.3f, 1.0f, 0.7f, 1.0f, 0.5f, 9, 11, new Color[] { Color.white, Color.white, Color.white, Color.white, Color.white }, true, Vector3.zero, new Vector3(0.1f, 0.1f, 0.0f), new Vector3(0.0f, -4.0f, 0.0f), Vector3.zero, true, ParticleShaderEnum.alpha_blended, false, 0.5f, true);
            coinP3 = AnimParticles.CreateNew("textures/particles/coin3", 0.3f, 0.3f, 1.0f, 0.7f, 1.0f, 0.5f, 9, 11, new Color[] { Color.white, Color.white, Color.white, Color.white, Color.white }, true, Vector3.zero, new Vector3(0.1f, 0.1f, 0.0f), new Vector3(0.0f, -4.0f, 0.0f), Vector3.zero, true, ParticleShaderEnum.alpha_blended, false, 0.5f, true);
            coinP4 = AnimParticles.CreateNew("textures/particles/coin4", 0.3f, 0.3f, 1.0f, 0.7f, 1.0f, 0.5f, 9, 11, new Color[] { Color.white, Color.white, Color.white, Color.white, Color.white }, true, Vector3.zero, new Vector3(0.1f, 0.1f, 0.0f), new Vector3(0.0f, -4.0f, 0.0f), Vector3.zero, true, ParticleShaderEnum.alpha_blended, false, 0.5f, true);

            // Each emitter gets the same small fixed delay here before Play is called with the
            // event's own delay.
            coinP1.SetDelay(0.001f, false);
            coinP2.SetDelay(0.001f, false);
            coinP3.SetDelay(0.001f, false);
            coinP4.SetDelay(0.001f, false);

            // All four emitters in a column share one position, one unit above the event point, at
            // z -3.0.
            coinP1.transform.localPosition = new Vector3(_event.position.x + 0.5f + cnt, _event.position.y + 1.0f, -3.0f);
            coinP2.transform.localPosition = new Vector3(_event.position.x + 0.5f + cnt, _event.position.y + 1.0f, -3.0f);
            coinP3.transform.localPosition = new Vector3(_event.position.x + 0.5f + cnt, _event.position.y + 1.0f, -3.0f);
            coinP4.transform.localPosition = new Vector3(_event.position.x + 0.5f + cnt, _event.position.y + 1.0f, -3.0f);

            coinP1.Play(_event.delay, true);
            coinP2.Play(_event.delay, true);
            coinP3.Play(_event.delay, true);
            coinP4.Play(_event.delay, true);
        }
    }

    /// <summary>
    /// One column of four coin emitters, with the same textures and layout as a single column of
    /// the task effect.
    /// </summary>
    public virtual void ProcessGameEvent(AnimKingdomGoldEvent _event)
    {
        AnimParticles coinP1, coinP2, coinP3, coinP4;

        coinP1 = AnimParticles.CreateNew("textures/particles/coin1", 0.3f, 0.3f, 1.0f, 0.5f, 0.8f, 0.5f, 6, 7, new Color[] { Color.white, Color.white, Color.white, Color.white, Color.white }, true, Vector3.zero, new Vector3(0.1f, 0.1f, 0.0f), new Vector3(0.0f, -4.0f, 0.0f), Vector3.zero, true, ParticleShaderEnum.alpha_blended, false, 0.5f, true);
        coinP2 = AnimParticles.CreateNew("textures/particles/coin2", 0.3f, 0.3f, 1.0f, 0.5f, 0.8f, 0.5f, 6, 7, new Color[] { Color.white, Color.white, Color.white, Color.white, Color.white }, true, Vector3.zero, new Vector3(0.1f, 0.1f, 0.0f), new Vector3(0.0f, -4.0f, 0.0f), Vector3.zero, true, ParticleShaderEnum.alpha_blended, false, 0.5f, true);
        coinP3 = AnimParticles.CreateNew("textures/particles/coin3", 0.3f, 0.3f, 1.0f, 0.5f, 0.8f, 0.5f, 6, 7, new Color[] { Color.white, Color.white, Color.white, Color.white, Color.white }, true, Vector3.zero, new Vector3(0.1f, 0.1f, 0.0f), new Vector3(0.0f, -4.0f, 0.0f), Vector3.zero, true, ParticleShaderEnum.alpha_blended, false, 0.5f, true);
        coinP4 = AnimParticles.CreateNew("textures/particles/coin4", 0.3f, 0.3f, 1.0f, 0.5f, 0.8f, 0.5f, 6, 7, new Color[] { Color.white, Color.white, Color.white, Color.white, Color.white }, true, Vector3.zero, new Vector3(0.1f, 0.1f, 0.0f), new Vector3(0.0f, -4.0f, 0.0f), Vector3.zero, true, ParticleShaderEnum.alpha_blended, false, 0.5f, true);

        coinP1.SetDelay(0.001f, false);
        coinP2.SetDelay(0.001f, false);
        coinP3.SetDelay(0.001f, false);
        coinP4.SetDelay(0.001f, false);

        // The same half-unit x offset and one-unit lift as the first column of the task effect, at
        // z -3.0.
        coinP1.transform.localPosition = new Vector3(_event.position.x + 0.5f, _event.position.y + 1.0f, -3.0f);
        coinP2.transform.localPosition = new Vector3(_event.position.x + 0.5f, _event.position.y + 1.0f, -3.0f);
        coinP3.transform.localPosition = new Vector3(_event.position.x + 0.5f, _event.position.y + 1.0f, -3.0f);
        coinP4.transform.localPosition = new Vector3(_event.position.x + 0.5f, _event.position.y + 1.0f, -3.0f);

        // All four start with the event's delay, so the coin textures appear together.
        coinP1.Play(_event.delay, true);
        coinP2.Play(_event.delay, true);
        coinP3.Play(_event.delay, true);
        coinP4.Play(_event.delay, true);
    }
}
