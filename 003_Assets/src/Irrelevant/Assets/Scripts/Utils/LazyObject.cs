/*
 * Delays loading a Unity asset from Resources until Value is first read, then caches it. Destroy
 * drops the cached reference, so the next read loads the asset again. One lock object guards every
 * read and reset.
 */
using UnityEngine;

namespace Irrelevant.Assets.Scripts.Utils
{
    public class LazyObject<T>
        where T : Object
    {
        private readonly string path;
        private readonly object loadSynkObject = new object();
        private bool isLoaded;
        private T value;

        public LazyObject(string path)
        {
            this.path = path;
        }

        public T Value
        {
            get
            {
                lock (loadSynkObject)
                {
                    // A missing asset or one of the wrong type caches null and still counts as
                    // loaded, so the load is not retried until Destroy.
                    if (!isLoaded)
                    {
                        LoadObject();
                    }
                    return value;
                }
            }
        }

        public void Destroy()
        {
            lock (loadSynkObject)
            {
                value = null;
                isLoaded = false;
            }
        }

        private void LoadObject()
        {
            lock (loadSynkObject)
            {
                value = UnityEngine.Resources.Load(path) as T;
                isLoaded = true;
            }
        }
    }
}
