/*
 * Serializable choice of driven wheels: rear, front or all four.
 */
using System;

[Serializable]
public enum DriveType
{
    RearWheelDrive,
    FrontWheelDrive,
    AllWheelDrive
}
