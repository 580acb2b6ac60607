public class stglob
{
	//tag sovraznika, ki ga lovi antigen (nosi PlayerHealth)
	public static string trenutniAntigenSovraznikTagIme = "Player";

	//tag sovraznika hellephanta, isti kot "Antigen" v StatePatternHellephant.Awake
	public static string trenutniHellefSovraznikTagIme = "Antigen";

	//tag sovraznika, ki ga lovi antibody (nosi AntigenHealth)
	public static string trenutniAntibodySovraznikTagIme = "Antigen";

	//tag sovraznika, ki ga lovi zombear
	public static string trenutniZBsovraznikTagIme = "Player";
}
