// The PlayerPrefs keys of the saved progress.
public class gameEnum {
	public const string Score = "Score";
	/// <summary>
	/// Completing level N raises it to N+1 unless it is already higher.
	/// </summary>
	public const string LevelsUnlocked = "LevelsUnlocked";
}
