using UnityEngine;

/// <summary>
/// Shows only part of a sprite's texture: updateItem sets the texture scale and offset of the
/// sprite's atlas material. TurnTableItem clones the atlas and material first, so each item scales
/// its own copy.
/// </summary>
public class ScaleTexcoord : MonoBehaviour
{
    public Vector2 scale = Vector2.one;
    public Vector2 offset = Vector2.zero;

    public void updateItem()
    {
        UISprite sprite = GetComponent<UISprite>();
        if (sprite == null || sprite.atlas == null || sprite.atlas.spriteMaterial == null)
        {
            return;
        }
        sprite.atlas.spriteMaterial.mainTextureScale = scale;
        sprite.atlas.spriteMaterial.mainTextureOffset = offset;
    }
}
