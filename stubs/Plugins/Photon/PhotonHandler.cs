// Stands in for PUN's PhotonHandler, the hidden object that services the connection each frame:
// here it hands out the server's answers that the calls of the last frame queued.
using System;
using System.Collections.Generic;
using UnityEngine;

internal class PhotonHandler : MonoBehaviour
{
    private static readonly List<Action> Answers = new List<Action>();
    private static PhotonHandler instance;

    internal static void Enqueue(Action answer)
    {
        Answers.Add(answer);
        if (instance == null)
        {
            var handlerObject = new GameObject("PhotonMono");
            DontDestroyOnLoad(handlerObject);
            instance = handlerObject.AddComponent<PhotonHandler>();
        }
    }

    protected void Update()
    {
        Action[] due = Answers.ToArray();
        Answers.Clear();
        foreach (Action answer in due)
        {
            answer();
        }
    }
}
