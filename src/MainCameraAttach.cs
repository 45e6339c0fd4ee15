/*
 * A camera component that uses a far clip plane of 3 while RenderManager reports a full-scene
 * render and 50 otherwise. It sets the plane back to 50 after every render.
 */
using UnityEngine;

class MainCameraAttach : MonoBehaviour
{
    public MainCameraAttach()
    {
    }

    public void OnPreCull()
    {
        if (RenderManager.GetFullSceneRender())
        {
            camera.farClipPlane = 3f;
        }
        else
        {
            camera.farClipPlane = 50f;
        }
    }

    public void OnPostRender()
    {
        // Setting the plane back after each render means the shortened plane only lasts for the
        // render it was set for.
        camera.farClipPlane = 50f;
    }
}
