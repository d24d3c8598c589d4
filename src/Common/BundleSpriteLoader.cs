/*
 * Loads a named sprite atlas from the "bumblebee_resources" asset bundle at Awake or through the
 * context menu, points the referenced sprite at the named entry, and can move the renderer's
 * texture onto a custom material.
 */
using UnityEngine;

namespace TelraTia.BBDrift.Common
{
    public class BundleSpriteLoader : MonoBehaviour
    {
        [SerializeField]
        private BudgeSprite m_Sprite;
        [SerializeField]
        private string m_AtlasName;
        [SerializeField]
        private string m_SpriteName;

        [SerializeField]
        private Material m_CustomMaterial;
        
        private void Awake()
        {
            LoadSprite();
        }

        [ContextMenu("LoadSprite")]
        private void LoadSprite()
        {
            BudgeSpriteAtlasData atlasData = null;
            // Outside play mode atlasData stays null, so the context menu entry does nothing in
            // the editor.
            if (Application.isPlaying)
            {
                atlasData = AssetBundleHelper.Instance.GetAssetFromBundle<BudgeSpriteAtlasData>(
                    "bumblebee_resources",
                    m_AtlasName,
                    false);
            }


            if (atlasData != null)
            {
                m_Sprite.SwitchCollectionAndSprite(atlasData, m_SpriteName);

                if (m_CustomMaterial != null)
                {
                    // The texture is read before the material is replaced, because afterwards
                    // sharedMaterial would already be the custom material.
                    m_CustomMaterial.mainTexture = m_Sprite.MeshRenderer.sharedMaterial.mainTexture;
                    m_Sprite.MeshRenderer.sharedMaterial = m_CustomMaterial;
                }
            }
        }
    }
}
