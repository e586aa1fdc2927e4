/// <summary>
/// Where TsAdsManager puts the AdMob banner; it reads the choice back by name.
/// </summary>
public enum AMPosition {
	Top,
	Bottom
}
