/*
 * Splination option sets: collision shape kind, UV repeat axis, and an axis choice that, unlike
 * GSD.Roads.AxisTypeEnum, has only X and Z.
 */
namespace GSD.Roads.Splination
{
    public enum AxisTypeEnum
    {
        X,
        Z
    }

    public enum CollisionTypeEnum
    {
        None,
        SimpleMeshTriangle,
        SimpleMeshTrapezoid,
        MeshCollision,
        BoxCollision
    }

    public enum RepeatUVTypeEnum
    {
        None,
        X,
        Y
    }
}
