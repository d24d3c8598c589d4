// A plain stand-in for the sprite renderer, which is not rebuilt here.
using UnityEngine;

public class BudgeSpriteAtlasData : Object
{
    public Material material;
}

public class BudgeSprite : MonoBehaviour
{
    public MeshRenderer MeshRenderer { get; } = new MeshRenderer();
    public string SpriteName { get; private set; }

    public void SwitchCollectionAndSprite(BudgeSpriteAtlasData atlasData, string spriteName)
    {
        SpriteName = spriteName;
        MeshRenderer.sharedMaterial = atlasData.material;
    }
}
