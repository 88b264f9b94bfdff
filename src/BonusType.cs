/// <summary>
/// Names the bonuses a player can hold. PlanetHealth is the only one.
/// </summary>
public enum BonusType {
	PlanetHealth
}
