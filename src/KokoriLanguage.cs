/// <summary>
/// Languages by name; ChangeLanguage loads the lower-cased name from Resources.
/// </summary>
public enum KokoriLanguage { NONE, ENGLISH, SPANISH }
