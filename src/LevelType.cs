/// <summary>
/// The two play modes, stored by DataCentre as integers: LEVEL 0, INFINITE 1.
/// </summary>
public enum LevelType {
	LEVEL,
	INFINITE
}
