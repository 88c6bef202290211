/// <summary>
/// Holds three index enums of 14 destination positions, 15 paths and 20 player positions. Each
/// value equals its zero-based order, so Position1 is 0 and path15 is 14.
/// </summary>
public enum DestinationPosition
{
    Position1,
    Position2,
    Position3,
    Position4,
    Position5,
    Position6,
    Position7,
    Position8,
    Position9,
    Position10,
    Position11,
    Position12,
    Position13,
    Position14
}
public enum Paths
{
	path1,
	path2,
	path3,
	path4,
	path5,
	path6,
	path7,
	path8,
	path9,
	path10,
	path11,
	path12,
	path13,
	path14,
	path15
}

public enum PlayerPosition
{
    Position1,
    Position2,
    Position3,
    Position4,
    Position5,
    Position6,
    Position7,
    Position8,
    Position9,
    Position10,
    Position11,
    Position12,
    Position13,
    Position14,
    Position15,
    Position16,
    Position17,
    Position18,
    Position19,
    Position20
}
