/*
 * Declares road option sets: axis, center divider style, end cap style, railing type and side,
 * road update scope, and sign placement side. Each is an int-backed enum counted from zero in
 * declaration order, so inserting or reordering members shifts the numbers of every member after
 * it.
 */
namespace GSD.Roads
{
    public enum AxisTypeEnum
    {
        X,
        Y,
        Z
    }

    public enum CenterDividerTypeEnum
    {
        None,
        K_Rail,
        KRail_Blinds,
        Wire,
        Markers
    }

    public enum EndCapTypeEnum
    {
        None,
        WBeam,
        Barrels3Static,
        Barrels3Rigid,
        Barrels7Static,
        Barrels7Rigid
    }

    public enum RailingSubTypeEnum
    {
        Both,
        Left,
        Right
    }

    public enum RailingTypeEnum
    {
        None,
        Generic1,
        Generic2,
        K_Rail,
        WBeam
    }

    public enum RoadUpdateTypeEnum
    {
        Full,
        Intersection,
        Railing,
        CenterDivider,
        Bridges
    }

    public enum SignPlacementSubTypeEnum
    {
        Center,
        Left,
        Right
    }
}
