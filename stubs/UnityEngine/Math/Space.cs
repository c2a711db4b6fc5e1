// Part of the engine stand-in (UnityEngine): Space, the frame in which Transform.Translate/Rotate take their arguments.
namespace UnityEngine
{
    public enum Space
    {
        World = 0,
        Self = 1
    }
}
