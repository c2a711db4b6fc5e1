// Stands in for PUN's PhotonView: the network identity of a game object, owned by the player who
// instantiated it (ownerId 0 for a view of the scene, which the master client runs). An RPC calls
// the method of that name, marked [RPC], on the scripts of the view's object, for the targets that
// run in this process: this client, and no one else. Outside a room the client plays alone, as in
// Photon's offline mode, and gets its own RPCs.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class PhotonView : MonoBehaviour
{
    private const BindingFlags RpcMethodFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    public int viewID;

    /// <summary>
    /// The number of the owning player; 0 for a view of the scene.
    /// </summary>
    public int ownerId;

    public int group;

    public bool isSceneView
    {
        get { return ownerId == 0; }
    }

    public PhotonPlayer owner
    {
        get { return PhotonPlayer.Find(ownerId); }
    }

    /// <summary>
    /// Whether this client steers the object: it owns it, or it is the scene's and this client is
    /// the master client.
    /// </summary>
    public bool isMine
    {
        get { return (ownerId > 0 && ownerId == PhotonNetwork.player.ID) || (isSceneView && PhotonNetwork.isMasterClient); }
    }

    public static PhotonView Get(Component component)
    {
        return component != null ? component.GetComponent<PhotonView>() : null;
    }

    public static PhotonView Get(GameObject gameObject)
    {
        return gameObject != null ? gameObject.GetComponent<PhotonView>() : null;
    }

    public void RPC(string methodName, PhotonTargets target, params object[] parameters)
    {
        ExecuteRpc(methodName, parameters ?? new object[0], new PhotonMessageInfo(PhotonNetwork.player, PhotonNetwork.time, this));
    }

    public override string ToString()
    {
        return string.Format("View ({0}) {1} (owner {2})", viewID, gameObject != null ? gameObject.name : "GO==null", ownerId);
    }

    protected void Awake()
    {
        PhotonNetwork.Register(this);
    }

    protected void OnDestroy()
    {
        PhotonNetwork.Unregister(this);
    }

    private static bool IsRpcMethod(MethodInfo method)
    {
        foreach (object attribute in method.GetCustomAttributes(true))
        {
            string name = attribute.GetType().Name;
            if (name == "RPC" || name == "RPCAttribute" || name == "PunRPC")
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// The arguments for the method: the parameters as sent, plus the message info when the method
    /// takes it last; null when they do not fit.
    /// </summary>
    private static object[] ArgumentsFor(MethodInfo method, object[] parameters, PhotonMessageInfo info)
    {
        ParameterInfo[] declared = method.GetParameters();
        bool takesInfo = declared.Length > 0 && declared[declared.Length - 1].ParameterType == typeof(PhotonMessageInfo);
        int count = takesInfo ? declared.Length - 1 : declared.Length;
        if (count != parameters.Length)
        {
            return null;
        }

        for (int i = 0; i < count; i++)
        {
            Type type = declared[i].ParameterType;
            object value = parameters[i];
            if (value == null ? type.IsValueType : !type.IsInstanceOfType(value))
            {
                return null;
            }
        }

        var arguments = new List<object>(parameters);
        if (takesInfo)
        {
            arguments.Add(info);
        }

        return arguments.ToArray();
    }

    private void ExecuteRpc(string methodName, object[] parameters, PhotonMessageInfo info)
    {
        bool found = false;
        foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour>())
        {
            for (Type type = behaviour.GetType(); type != null && type != typeof(MonoBehaviour); type = type.BaseType)
            {
                foreach (MethodInfo method in type.GetMethods(RpcMethodFlags | BindingFlags.DeclaredOnly))
                {
                    if (method.Name != methodName || !IsRpcMethod(method))
                    {
                        continue;
                    }

                    object[] arguments = ArgumentsFor(method, parameters, info);
                    if (arguments == null)
                    {
                        continue;
                    }

                    found = true;
                    try
                    {
                        method.Invoke(behaviour, arguments);
                    }
                    catch (TargetInvocationException e)
                    {
                        Debug.LogException(e.InnerException ?? e);
                    }
                }
            }
        }

        if (!found)
        {
            Debug.LogError("PhotonView with ID " + viewID + " has no method \"" + methodName + "\" marked with the [RPC] property that takes " + parameters.Length + " argument(s).");
        }
    }
}
