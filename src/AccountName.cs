/// <summary>
/// The publisher account whose page TsAdsManager.LoadMoreFun opens; it reads the choice back by name.
/// </summary>
public enum AccountName {
	JalvaNex,
	GarleTec,
	BrameFen,
	TalriZa,
	BrataLio,
	SelvaLin,
	RenbeBex
}
