/*
 * On start, sets this camera to a black solid background, a 50 field of view, clip planes of 0.2
 * to 30 and occlusion culling, then turns on black fog of density 0.07 with white ambient light.
 */
using System;
using UnityEngine;

[Serializable]
public class cameraStuff : MonoBehaviour
{
    public virtual void Start()
    {
        GetComponent<Camera>().backgroundColor = new Color(0, 0, 0, 1);
        GetComponent<Camera>().clearFlags = CameraClearFlags.SolidColor;
        GetComponent<Camera>().fieldOfView = 50;
        GetComponent<Camera>().farClipPlane = 30;
        GetComponent<Camera>().nearClipPlane = 0.2f;
        GetComponent<Camera>().useOcclusionCulling = true;
        RenderSettings.fog = true;
        RenderSettings.fogDensity = 0.07f;
        RenderSettings.fogColor = new Color(0, 0, 0, 1);
        RenderSettings.ambientLight = new Color(1, 1, 1, 1);
    }
}
