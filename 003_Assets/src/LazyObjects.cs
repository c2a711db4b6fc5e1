/*
 * Keeps one LazyObject loader per resource path, so each asset loads on its first lookup and is
 * shared after that. The indexer returns null for any path not given to the constructor. Clear
 * resets every loader and by default asks Unity to unload unused assets and runs a garbage
 * collection.
 */
using System;
using System.Collections.Generic;
using Irrelevant.Assets.Scripts.Utils;
using UnityEngine;

public class LazyObjects<T>
    where T : UnityEngine.Object 
{
    private readonly Dictionary<string, LazyObject<T>> objects;

    public LazyObjects(params string[] texturePaths)
    {
        this.objects = new Dictionary<string, LazyObject<T>>(texturePaths.Length);
        foreach (var texturePath in texturePaths)
        {
            // Duplicate paths are kept once, since a second Add of the same key would throw.
            if (!this.objects.ContainsKey(texturePath))
            {
                this.objects.Add(texturePath, new LazyObject<T>(texturePath));
            }
        }
    }

    public T this[string key]
    {
        get
        {
            return GetValue(key);
        }
    }

    public void Clear(bool clearUnusedAssets = true)
    {
        // Locks the same dictionary that GetValue does, so clearing and lookups don't overlap;
        // each reset loader reloads on its next read.
        lock (this.objects)
        {
            foreach (var cachObject in this.objects)
            {
                cachObject.Value.Destroy();
            }
        }

        if (clearUnusedAssets)
        {
            Resources.UnloadUnusedAssets();
            GC.Collect();
        }
    }

    private T GetValue(string key)
    {
        T result = null;
        lock (this.objects)
        {
            LazyObject<T> resultObject;
            if (this.objects.TryGetValue(key, out resultObject))
            {
                result = resultObject.Value;
            }
        }
        return result;
    }
}
