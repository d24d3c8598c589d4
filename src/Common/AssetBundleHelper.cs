/*
 * Loads assets from bundle files in the streaming assets folder and keeps each opened bundle in a
 * shared dictionary by name, so later calls reuse it. A bundle that fails to open gives null and
 * is not cached, so the next call tries again. When unloadBundle is true, the bundle is unloaded
 * after this one asset and dropped from the cache.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace TelraTia.BBDrift.Common
{
    /// <summary>
    /// Opens asset bundles from the streaming assets and keeps them open by name.
    /// </summary>
    public class AssetBundleHelper
    {
        public static AssetBundleHelper Instance { get; } = new AssetBundleHelper();

        private readonly Dictionary<string, AssetBundle> m_Bundles = new Dictionary<string, AssetBundle>();

        public T GetAssetFromBundle<T>(string bundleName, string assetName, bool unloadBundle) where T : Object
        {
            if (!m_Bundles.TryGetValue(bundleName, out AssetBundle bundle))
            {
                bundle = AssetBundle.LoadFromFile(Path.Combine(Application.streamingAssetsPath, bundleName));
                if (bundle == null)
                {
                    return null;
                }
                m_Bundles[bundleName] = bundle;
            }

            T asset = bundle.LoadAsset<T>(assetName);
            if (unloadBundle)
            {
                // false keeps the asset just loaded usable after the bundle is unloaded.
                bundle.Unload(false);
                m_Bundles.Remove(bundleName);
            }
            return asset;
        }
    }
}
