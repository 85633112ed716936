/*
 * A map node view tagged with an alliance node type, able to play a bounce tween that reuses its
 * stored sequence.
 */
using UnityEngine;
using Wolf;
using com.torvinex.wolf.config;
using Holoville.HOTween;

[DisallowMultipleComponent]
public class AllianceMapNodeView : BaseMapNodeView {
    public AllianceMapNodeType NodeType;

    private Sequence bounceSeq;

    public void DoBounceAnimation() {
        bounceSeq = TileViewUtils.DoBounceAnimation(transform, bounceSeq);
    }
}
