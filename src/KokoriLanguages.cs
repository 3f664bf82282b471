using UnityEngine;
using System.Xml;

public static class KokoriLanguages {
	
	public static KokoriLanguage currentLang;
	public static XmlDocument lang_current;
	
	// The game starts in English.
	static KokoriLanguages(){
		ChangeLanguage(KokoriLanguage.ENGLISH);
	}
	
	/// <summary>
	/// Loads the language's texts from Resources (english.xml for ENGLISH) and makes it the current one.
	/// </summary>
	public static void ChangeLanguage(KokoriLanguage lang){
		TextAsset langFile = Resources.Load(lang.ToString().ToLowerInvariant()) as TextAsset;
		lang_current = new XmlDocument();
		lang_current.LoadXml(langFile.text);
		currentLang = lang;
	}
}
