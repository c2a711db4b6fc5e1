namespace Irrelevant.Assets.Scripts.Utils
{
    // ReSharper disable InconsistentNaming
    public interface IGui
    {
        /// <summary>
        /// On a MonoBehaviour, Unity itself may call this each GUI event.
        /// </summary>
        void OnGUI();
    }
    // ReSharper restore InconsistentNaming
}
