/*
 * Base class for game scripts that caches component lookups, switches object creation and removal
 * between Photon networking and local Unity calls, and routes Unity log entries. Each component
 * property fills its private field on first read and reuses it afterwards.
 * PlayerFactory.IsConnected decides whether InstantiateObject and DestroyObject use PhotonNetwork
 * or plain Unity calls. HandleLog sorts entries by LogType: errors and exceptions go through
 * ProcessException, which drops known noise, optionally shows a localized alert and writes the
 * log. Warnings and asserts are logged with their type prefix, and on Android both kinds also go
 * to Analytics.
 */
using UnityEngine;
using System;
using Assets.Scripts.Localization;
using Assets.Plugins.Analytics;
using System.Linq;

public abstract class UnityBehaviour : MonoBehaviour
{
    /// <summary>
    /// Substrings that IsIgnored tests with a case-sensitive Contains; an error or exception whose
    /// text includes any of them is neither shown nor logged. Warnings and asserts skip this
    /// filter.
    /// </summary>
    private static readonly string[] IgnoredErrors = new[] { "Received state update for view", "Strange behaviour may occur", "Could't invoke RPC function", "Couldn't send RPC function", "A packet has been tampered with in transit", "Already connected to the master server", "Is the listen port already in use", "A client which was not in the connected player list disconnected", "Couldn\'t send buffered RPCs to client" };

    private static readonly object WriteToLogSynkObject = new object();

    /// <summary>
    /// Component caches, each filled lazily by its matching property getter.
    /// </summary>
    private Animation _animation;

    private AudioSource _audio;

    private Camera _camera;

    private Collider _collider;

    private Light _light;

    private Rigidbody _rigidbody;

    private Transform _transform;

    public Animation Animation
    {
        get
        {
            // Unity's overloaded == also treats a destroyed component as null, so a stale cache
            // triggers a fresh lookup; if the component is absent, the lookup runs again on every
            // read.
            if (this._animation == null)
            {
                return this._animation = this.animation;
            }

            return this._animation;
        }
    }

    public AudioSource Audio
    {
        get
        {
            if (this._audio == null)
            {
                return this._audio = this.audio;
            }

            return this._audio;
        }
    }

    public Camera Camera
    {
        get
        {
            if (this._camera == null)
            {
                return this._camera = this.camera;
            }

            return this._camera;
        }

        // Overrides the cached camera; a later get returns it unless it is null or destroyed, in
        // which case the attached camera is fetched again.
        set
        {
            this._camera = value;
        }
        
    }

    public Collider Collider
    {
        get
        {
            if (this._collider == null)
            {
                return this._collider = this.collider;
            }

            return this._collider;
        }
    }

    /// <summary>
    /// Passes straight through to enabled with no caching.
    /// </summary>
    public bool Enabled
    {
        get
        {
            return this.enabled;
        }
        set
        {
            this.enabled = value;
        }
    }

    public Light Light
    {
        get
        {
            if (this._light == null)
            {
                return this._light = this.light;
            }

            return this._light;
        }
    }
    
    public Rigidbody Rigidbody
    {
        get
        {
            if (this._rigidbody == null)
            {
                return this._rigidbody = this.rigidbody;
            }

            return this._rigidbody;
        }
    }

    public Transform Transform
    {
        get
        {
            if (this._transform == null)
            {
                return this._transform = this.transform;
            }

            return this._transform;
        }
    }

    /// <summary>
    /// Sets active all child elemets and current.
    /// </summary>
    /// <param name="go">
    /// GameObject parent.
    /// <see cref="GameObject"/>
    /// </param>
    /// <param name="active">
    /// Value '<see langword="true"/>' to set ect active.
    /// <see cref="System.Boolean"/>
    /// </param>
    public static void SetActiveWithAllChild(GameObject go, Boolean active)
    {
        if (go != null)
        {
            SetActiveWithAllChild(go.transform, active);
        }
    }

    /// <summary>
    /// Sets active all child elemets and current.
    /// </summary>
    /// <param name="parent">
    /// Transform parent.
    /// <see cref="Transform"/>
    /// </param>
    /// <param name="active">
    /// The active.
    /// </param>
    public static void SetActiveWithAllChild(Transform parent, Boolean active)
    {
        if (parent != null)
        {
            // A child that has children of its own is handled by the recursive call, which also
            // sets that child last; a leaf child is set directly. For A→B→C this sets C, then B,
            // then A.
            for (var i = 0; i < parent.childCount; i++)
            {
                var child = parent.GetChild(i);
                if (child.childCount > 0)
                {
                    SetActiveWithAllChild(child, active);
                }
                else
                {
                    child.gameObject.SetActive(active);
                }
            }

            parent.gameObject.SetActive(active);
        }
    }

    // Instantiate
    public static T InstantiateComponent<T>(UnityEngine.Object original, Vector3 position, Quaternion rotation)
        where T : Component
    {
        // original must instantiate to a GameObject for this cast to succeed; the result is null
        // if the clone lacks a T.
        var go = (GameObject)UnityEngine.Object.Instantiate(original, position, rotation);
        return go.GetComponent<T>();
    }

    public static T InstantiateComponent<T>(UnityEngine.Object original)
        where T : Component
    {
        return InstantiateComponent<T>(original, Vector3.zero, Quaternion.identity);
    }

    public static GameObject InstantiateObject(string prefabName, Vector3 position, Quaternion rotation, int groupId = 0)
    {
        // Online, Photon spawns the prefab by name for the given group; offline, the same name is
        // loaded from Resources and cloned locally.
        return PlayerFactory.IsConnected
                     ? PhotonNetwork.Instantiate(prefabName, position, rotation, groupId)
                     : (GameObject)UnityEngine.Object.Instantiate(Resources.Load(prefabName), position, rotation);
    }

    public static GameObject InstantiateObjectLocal(UnityEngine.Object original, Vector3 position, Quaternion rotation, int groupId = 0)
    {
        // Always creates a local clone, whatever the connection state.
        return (GameObject)Instantiate(original, position, rotation);
    }

    // Write to log file
    public static void WriteToLog(String logString, String stackTrace = null)
    {
        Logger.lol(logString);
    }

    public void Call(String methodName, object value)
    {
        // Reaches only the active GameObjects that FindObjectsOfType returns; DontRequireReceiver
        // lets objects without the method be skipped silently. The cost grows with scene size.
        UnityEngine.Object[] goArray = FindObjectsOfType(typeof(GameObject));
        foreach (GameObject go in goArray)
        {
            go.SendMessage(methodName, value, SendMessageOptions.DontRequireReceiver);
        }
    }

    // Destroy Object
    public void DestroyObject(GameObject gameObjectToDestroy)
    {
        if (PlayerFactory.IsConnected)
        {
            // Buffered RPCs of the view are removed before the object is destroyed, so they are
            // not replayed for it afterwards.
            if (gameObjectToDestroy.GetPhotonView() != null)
            {
                PhotonNetwork.RemoveRPCs(gameObjectToDestroy.GetPhotonView());
            }

            PhotonNetwork.Destroy(gameObjectToDestroy);
        }
        else
        {
            Destroy(gameObjectToDestroy);
        }
    }

    protected static void ProcessException(String logString, String stackTrace)
    {
        if (!IsIgnored(logString))
        {
            // The alert depends on the option, but the log write below happens either way.
            if (Options.ShowErrors)
            {
                AlertHelper.AddNotification(string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.Error) + ": {0}", logString), true, 10, true);
            }

            WriteToLog(logString, stackTrace);
        }
    }

    protected static void HandleLog(String logString, String stackTrace, LogType logType)
    {
        switch (logType)
        {
            // Exception and Error share one branch.
            case LogType.Exception:
            case LogType.Error:
                {
                    ProcessException(logString, stackTrace);
                    if (Version.IsAndroid)
                    {
                        // The second argument is true for errors and false for the warning branch
                        // below.
                        Analytics.LogException(logString, true);
                    }
                    break;
                }

            case LogType.Warning:
            case LogType.Assert:
                {
                    // The LogType name is prefixed, for example "Warning: text".
                    WriteToLog(logType + ": " + logString);
                    if (Version.IsAndroid)
                    {
                        Analytics.LogException(logString, false);
                    }
                    break;
                }

            // Plain Log messages are ignored.
            default:
                {
                    break;
                }
        }
    }

    // Unity
    protected virtual void Awake()
    {
    }

    /// <summary>
    /// These handlers, like Awake above, have empty bodies so subclasses can override them; calling
    /// base is optional.
    /// </summary>
    protected virtual void OnApplicationQuit()
    {
    }

    protected virtual void OnCollisionEnter(Collision collisionInfo)
    {
    }

    protected virtual void OnCollisionExit(Collision collisionInfo)
    {
    }

    protected virtual void OnCollisionStay(Collision collisionInfo)
    {
    }

    protected virtual void OnControllerColliderHit(ControllerColliderHit hit)
    {
    }

    protected virtual void OnDisable()
    {
    }

    protected virtual void OnEnable()
    {
    }

    protected virtual void OnLevelWasLoaded(int level)
    {
    }

    protected virtual void OnTriggerEnter(Collider c)
    {
    }

    protected virtual void OnTriggerExit(Collider c)
    {
    }

    protected virtual void OnTriggerStay(Collider c)
    {
    }

    protected virtual void Start()
    {
    }

    protected virtual void Update()
    {
    }

    private static Boolean IsIgnored(String error)
    {
        // Matches when the message contains any listed substring, for example "Couldn't send RPC
        // function Fire" matches; a null error throws here.
        return IgnoredErrors.Any(error.Contains);
    }
}
