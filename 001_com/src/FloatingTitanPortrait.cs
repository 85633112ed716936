/*
 * Replaces this object's children with a floating titan portrait flipped at TitanScale; a null
 * template only clears the children.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class FloatingTitanPortrait : MonoBehaviour {

    public float TitanScale = 0.5f;
    public void SetTemplate(TitanTemplate titanTemplate)
    {
        GameObjectUtils.DestroyChildren(gameObject, true);
        if (titanTemplate != null)
        {
            TitanUtils.CreateFloatingPortrait(gameObject, titanTemplate, null, 10);
            TitanUtils.FlipFloatingPortrait(gameObject, TitanScale);
        }
    }
}
