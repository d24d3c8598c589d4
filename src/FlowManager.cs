using System;

namespace TelraTia.BBDrift
{
    /// <summary>
    /// Hands the app's flow actions on to its screens.
    /// </summary>
    public class FlowManager
    {
        public static FlowManager Instance { get; } = new FlowManager();

        public event Action<string> ActionTriggered;

        public void TriggerAction(string action)
        {
            ActionTriggered?.Invoke(action);
        }
    }
}
