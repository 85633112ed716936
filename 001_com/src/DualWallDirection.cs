/// <summary>
/// Wall directions in top and right groups, with Invalid as the default zero value.
/// </summary>
public enum DualWallDirection
{
    Invalid,

    TopSlightLeft,
    Top1,
    Top2,
    TopSlightRight,
    TopRight,

    RightSlightTop,
    Right1,
    Right2,
    RightSlightBottom,
    BottomRight,
}
