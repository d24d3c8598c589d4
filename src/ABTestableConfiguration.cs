using System.IO;
using TelraTia.JsonUtilities;
using UnityEngine;

namespace TelraTia.BBDrift
{
    /// <summary>
    /// A configuration read from its file; an A/B test may refresh it from the data server.
    /// </summary>
    public abstract class ABTestableConfiguration
    {
        public abstract string Filename { get; }
        protected virtual bool CanRefresh => false;

        protected abstract void LoadFromJsonFile(JSONFile jsonFile);

        public void Load()
        {
            LoadFromJsonFile(new JSONFile(File.ReadAllText(Path.Combine(Application.streamingAssetsPath, Filename + ".json"))));
        }

        public void Refresh(JSONFile dataServerEntry)
        {
            if (CanRefresh)
            {
                LoadFromJsonFile(dataServerEntry);
            }
        }
    }
}
