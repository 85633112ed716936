/*
 * Shows a deploy marker and an arrow from a commandable entity to the pointed spot. UpdatePosition
 * first narrows validity (the entity must be targetable and the point at least minRange away),
 * lets the base class move the marker, then tints it orange or grey and aims and stretches the
 * arrow. Create loads the prefab under the world view and sets the entity and the minimum range.
 */
using UnityEngine;

public class DeployCommandRadiusView : DeployRadiusView
{
    #region Fields

    CommandableEntityWDisplay commandable = null;
    [SerializeField] Transform arrowHolder;
    [SerializeField] Transform arrowBody;
    [SerializeField] Transform arrowTip;
    float minRange;

    #endregion

    #region Operations

    protected override void UpdatePosition(Vector3 worldPoint, bool valid)
    {
        // commandable is used without a null check, so it must be set by Create before any update
        // runs.
        valid &= commandable.Entity.Targetable;

        float distance = Vector3.Distance(commandable.Entity.CenterPosition, worldPoint);
        valid &= distance >= minRange;

        base.UpdatePosition(worldPoint, valid);

        SetColor(valid ? new Color(1f, 0.58f, 0f) : new Color(0.5f, 0.5f, 0.5f, 0.75f));

        Vector3 pos = TileViewUtils.ModelToView(commandable.Entity.CenterPosition);
        // Zeroing y keeps the arrow's origin level with the ground.
        pos.y = 0;

        Vector3 target = TileViewUtils.ModelToView(worldPoint);

        // The arrow length is raised to commandable.MinRange, a value separate from the minRange
        // field used for validity. A distance of 1 with MinRange 3 draws an arrow 3 long.
        if (distance < commandable.MinRange)
            distance = commandable.MinRange;

        if (arrowHolder)
        {
            arrowHolder.gameObject.SetActive(valid);
            arrowHolder.position = pos;
            arrowHolder.rotation = Quaternion.LookRotation(target - pos, Vector3.up);
        }

        if (arrowBody)
        {
            // The body is stretched along z by the distance and the tip is placed at the same z,
            // so the tip sits at the end of the body.
            arrowBody.localScale = new Vector3(1f, 1f, distance);
        }

        if (arrowTip)
        {
            arrowTip.localPosition = new Vector3(0f, 0f, distance);
        }
    }

    public static DeployCommandRadiusView Create(CommandableEntityWDisplay commandable, float minRange = 0f)
    {
        DeployCommandRadiusView radius = ResourceLoader.Instance.LoadInto<DeployCommandRadiusView>(WorldView.Current.transform, Config.WorldConfig.deployCommandRadius, Vector3.zero);

        if (radius)
        {
            radius.minRange = minRange;
            radius.commandable = commandable;
        }

        return radius;
    }
    #endregion
}
