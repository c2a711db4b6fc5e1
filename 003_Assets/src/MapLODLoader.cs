/*
 * Shows or hides map detail objects by their distance from the main camera on HD-capable setups.
 * Start instantiates the Prefabs/lod prefab and collects its direct children whose names begin
 * with LOD_. Update then periodically toggles those children's renderers.
 */
using System.Collections.Generic;
using Irrelevant.Assets.Scripts.Utils;
using UnityEngine;

public class MapLODLoader : UnityBehaviour
{
    private ActionTimer loadingObjectsTimer;
    /// <summary>
    /// objects and renderers are parallel lists: index i in both refers to the same child.
    /// </summary>
    private List<Transform> objects;
    private List<Renderer> renderers;

    protected override void Start()
    {
        if (Options.IsHdCapable)
        {
            var loadObj = ((GameObject)Instantiate(Resources.Load("Prefabs/lod"))).transform;

            loadingObjectsTimer = new ActionTimer(0.04f);
            this.objects = new List<Transform>();
            this.renderers = new List<Renderer>();
            for (var i = 0; i < loadObj.childCount; ++i)
            {
                if (loadObj.GetChild(i).name.StartsWith("LOD_"))
                {
                    this.objects.Add(loadObj.GetChild(i));
                    this.renderers.Add(loadObj.GetChild(i).renderer);
                }
            }
        }
    }

    protected override void Update()
    {
        // On other setups Start never created the timer or the lists, so this early return keeps
        // Update away from those unset fields.
        if (!Options.IsHdCapable)
        {
            return;
        }

        // Unscaled time keeps the check running while Time.timeScale is zero. The timer is reset
        // after each pass.
        if (this.loadingObjectsTimer.Tick(Time.unscaledDeltaTime))
        {
            const float VisibleDistance = 1700f;

            var vCamPos = Camera.main.transform.position;
            for (var i = 0; i < this.objects.Count; i++)
            {
                var fDist = Vector3.Distance(this.objects[i].position, vCamPos);
                // Hides a renderer beyond 1700 units and shows it below that distance. At exactly
                // 1700, a renderer keeps its current state.
                if (this.renderers[i].enabled)
                {
                    if (fDist > VisibleDistance)
                    {
                        this.renderers[i].enabled = false;
                    }
                }
                else
                {
                    if (fDist < VisibleDistance)
                    {
                        this.renderers[i].enabled = true;
                    }
                }
            }

            this.loadingObjectsTimer.ResetTimer();
        }
    }
}
