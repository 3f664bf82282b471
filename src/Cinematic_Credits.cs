/*
 * Shows a localized credits page over a background texture while the main menu is on its CREDITS
 * screen, with titles, subtitles, body lines and a back button. Each frame, Update refreshes the
 * screen values, loads or reloads the texts from the current language XML through CheckLanguage
 * and ActualiceData, picks font sizes for the screen height in ChangeFonts, and watches for
 * Escape. OnGUI draws nothing until the texts have been loaded once. The back button and Escape
 * both return to the main menu by setting its MENUSCREEN.
 */
using UnityEngine;
using System;
using System.Xml;
using System.Globalization;

public partial class Cinematic_Credits: MonoBehaviour{
	
	public Texture baseScoresTexture;
	
	Camera mainCamera;
	
	GUIStyle labelStyle = new GUIStyle();
	public GUIStyle labelTitleStyle;
	public GUIStyle labelSubTitleStyle;
	public GUIStyle btnStyle;
	
	KokoriLanguage currentLanguage;
	bool langLoaded;
	
	XmlNode infoNode;
	string xmlTree;
	/// <summary>
	/// The lengths 5, 6 and 16 set how many title, subtitle and text entries ActualiceData reads.
	/// They must equal the lengths of lblTitleRects, lblSubTitleRects and lblTextRects, because
	/// OnGUI loops over each rect array and indexes the matching text array.
	/// </summary>
	string[] title = new string[5];
	string[] subTitle = new string[6];
	string[] text = new string[16];
	string btnBack = " ";
	
	AllFontsToGame allFontsToGame;
	bool screenChanged;
	Font currentTitleFont;
	Font currentSubTitleFont;
	Font currentFont;
	
	/// <summary>
	/// Offsets added to the screen-height font index for titles and subtitles; body text and the
	/// button use the base index itself.
	/// </summary>
	int increaseTitleFont = 5;
	int increaseSubTitleFont = 3;
	int increaseFont = 0;
	/// <summary>
	/// Camera pixel height seen by the previous ChangeFonts call; it starts at zero, so the first
	/// call counts as a change unless the height is zero.
	/// </summary>
	float lastScreenSize;
	
	float screenHeight;
	float reasonSrc;
	float fixPositionVert = 40f;
	
	float baseTop;
	float baseWidth   = 586f;
	float baseHeight  = 768f;
	float newBaseLeft;
	float newBaseTop;
	float newBaseWidth;
	float newBaseHeight;
	Rect baseRect;
	
	float lblTitleLeft   = 50;
	float lblTitleTop;
	float lblTitleWidth  = 500;
	float lblTitleHeight = 25;
	float newLblTitleLeft;
	float newLblTitleTop;
	float newLblTitleWidth;
	float newLblTitleHeight;
	Rect[] lblTitleRects = new Rect[5];
	Rect lblTitleRect;
	
	float lblSubTitleLeft   = 50;
	float lblSubTitleTop;
	float lblSubTitleWidth  = 500;
	float lblSubTitleHeight = 25;
	float newLblSubTitleLeft;
	float newLblSubTitleTop;
	float newLblSubTitleWidth;
	float newLblSubTitleHeight;
	Rect[] lblSubTitleRects = new Rect[6];
	Rect lblSubTitleRect;
	
	float lblTextLeft   = 50;
	float lblTextTop;
	float lblTextWidth  = 500;
	float lblTextHeight = 25;
	float newLblTextLeft;
	float newLblTextTop;
	float newLblTextWidth;
	float newLblTextHeight;
	Rect[] lblTextRects = new Rect[16];
	Rect lblTextRect;
	
	float backBtnLeft   = 250f;
	float backBtnTop    = 690f;
	float backBtnWidth  = 100f;
	float backBtnHeight = 25f;
	float newbackBtnLeft;
	float newbackBtnTop;
	float newbackBtnWidth;
	float newbackBtnHeight;
	Rect backBtnRect;
	
	MainMenu mainMenu;
	 void Start () {
		// Both lookups need objects named MenuBtnsGO and AllFonts in the scene; if one is absent,
		// Find returns null and the GetComponent call throws.
		mainMenu = GameObject.Find("MenuBtnsGO").GetComponent(typeof(MainMenu)) as MainMenu;
		mainCamera = Camera.mainCamera;
		allFontsToGame = GameObject.Find("AllFonts").GetComponent(typeof(AllFontsToGame)) as AllFontsToGame;
		xmlTree = "kokori_language/credits";
		
		// labelStyle is built here with white text, while the three public styles come from the
		// inspector and only get wrapping, clipping and centering added.
		labelStyle.wordWrap = true;
		labelStyle.clipping = TextClipping.Overflow;
		labelStyle.normal.textColor = Color.white;
		labelStyle.alignment = TextAnchor.UpperCenter;
		
		
		labelSubTitleStyle.wordWrap = true;
		labelSubTitleStyle.clipping = TextClipping.Overflow;
		labelSubTitleStyle.alignment = TextAnchor.UpperCenter;
		
		labelTitleStyle.wordWrap = true;
		labelTitleStyle.clipping = TextClipping.Overflow;
		labelTitleStyle.alignment = TextAnchor.UpperCenter;
		
		btnStyle.wordWrap = true;
		btnStyle.clipping = TextClipping.Clip;
		btnStyle.normal.textColor = Color.white;
		btnStyle.alignment = TextAnchor.UpperCenter;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Ratio of the camera's pixel height to GUIBaseResolution.HEIGHT, recomputed each frame
		// before UpdateOnScreenChanged runs.
		reasonSrc = mainCamera.pixelHeight/GUIBaseResolution.HEIGHT;
		
		screenHeight = mainCamera.pixelHeight;
		
		UpdateOnScreenChanged();
		
		CheckLanguage();
		
		ChangeFonts();
		
		ScapeOption();
		
		}
	
	 void OnGUI () {
		// Nothing is drawn unless the menu is on the credits screen and the texts have been loaded
		// at least once.
		if (mainMenu.MENUSCREEN != eMenu.CREDITS) return;
		
		if (!langLoaded) return;
		
		GUI.depth = -200;
		
		GUI.DrawTexture(baseRect, baseScoresTexture);
		
		for(int i=0; i<lblTitleRects.Length; i++){
			GUI.Label(lblTitleRects[i], title[i], labelTitleStyle);
		}
		
		for(int i=0; i<lblSubTitleRects.Length; i++){
			GUI.Label(lblSubTitleRects[i], subTitle[i], labelSubTitleStyle);
		}
		
		for(int i=0; i<lblTextRects.Length; i++){
			GUI.Label(lblTextRects[i], text[i], labelStyle);
		}
		
		// After a click, the next OnGUI call returns early because MENUSCREEN is no longer
		// CREDITS.
		if(GUI.Button(backBtnRect,btnBack.ToUpper(), btnStyle)){
				SoundsUtils.Play("Mouse_click01_snd");
				mainMenu.MENUSCREEN = eMenu.MAIN_MENU;
		}
		}
		
	void ScapeOption(){
		// Runs every frame from Update, so Escape sets the main menu screen even when credits are
		// not showing, and plays no click sound.
		if (Input.GetKeyDown(KeyCode.Escape)){
			mainMenu.MENUSCREEN = eMenu.MAIN_MENU;
		}
	}
	
	
	 void CheckLanguage () {
		// Loading takes at least two calls: a NONE language is first copied from
		// KokoriLanguages.currentLang, and the texts are read on a later call. If currentLang is
		// itself NONE, nothing is ever loaded.
		if (currentLanguage == KokoriLanguage.NONE){
			currentLanguage = KokoriLanguages.currentLang;
		}
		else if (currentLanguage != KokoriLanguage.NONE && langLoaded == false){
			ActualiceData();
			langLoaded = true;
		}
		
		// After the first load, a change of the global language reloads the texts and then records
		// the new language, so each change reloads once.
		if (langLoaded == true && currentLanguage != KokoriLanguages.currentLang){
			ActualiceData();
			currentLanguage = KokoriLanguages.currentLang;
		}
		}
	
	 void ActualiceData () {
		infoNode = KokoriLanguages.lang_current;
		infoNode = infoNode.SelectSingleNode(xmlTree);
		
		for(int i=0; i<title.Length; i++){
			// XPath positions are 1-based, hence i+1: i = 0 selects title[1]/lang. Each title,
			// subtitle, text and btn[1] entry must exist with a lang child, or SelectSingleNode
			// returns null and InnerText throws.
			title[i] = infoNode.SelectSingleNode("title["+(i+1)+"]/lang").InnerText.ToString(CultureInfo.InvariantCulture);
		}
		
		for(int i=0; i<subTitle.Length; i++){
			subTitle[i] = infoNode.SelectSingleNode("subtitle["+(i+1)+"]/lang").InnerText.ToString(CultureInfo.InvariantCulture);
		}
		
		for(int i=0; i<text.Length; i++){
			text[i] = infoNode.SelectSingleNode("text["+(i+1)+"]/lang").InnerText.ToString(CultureInfo.InvariantCulture);
		}
		
		btnBack = infoNode.SelectSingleNode("btn[1]/lang").InnerText.ToString(CultureInfo.InvariantCulture);
		}
	
	
	void ChangeFonts () {
		
		// Fonts are only reassigned on calls where the pixel height differs from the previous
		// call.
		if (mainCamera.pixelHeight == lastScreenSize){
			screenChanged = false;
		}
		else{
			screenChanged = true;
		}
		lastScreenSize = mainCamera.pixelHeight;
		
		if (screenChanged){
			// Each height band picks a base index into allFontsToGame.arial; titles use base plus
			// 5 and subtitles base plus 3. A 700-pixel screen falls in the 600 to 720 band with
			// base 3, so titles get arial[8], subtitles arial[6] and body text arial[3]. The 864
			// to 900 and 900 to 960 bands share base 8, and the top band reads up to arial[15].
			if (screenHeight >= 480 && screenHeight < 576 && this.labelStyle.font != this.allFontsToGame.arial[1]) {
				currentTitleFont = allFontsToGame.arial[(1+increaseTitleFont)];
				currentSubTitleFont = allFontsToGame.arial[(1+increaseSubTitleFont)];
				currentFont = allFontsToGame.arial[(1+increaseFont)];
			}
			else if (screenHeight >= 576 && screenHeight < 600  && this.labelStyle.font != this.allFontsToGame.arial[2]) {
				currentTitleFont = allFontsToGame.arial[(2+increaseTitleFont)];
				currentSubTitleFont = allFontsToGame.arial[(2+increaseSubTitleFont)];
				currentFont = allFontsToGame.arial[(2+increaseFont)];
			}
			else if (screenHeight >= 600 && screenHeight < 720  && this.labelStyle.font != this.allFontsToGame.arial[3]) {
				currentTitleFont = allFontsToGame.arial[(3+increaseTitleFont)];
				currentSubTitleFont = allFontsToGame.arial[(3+increaseSubTitleFont)];
				currentFont = allFontsToGame.arial[(3+increaseFont)];
			}
			else if (screenHeight >= 720 && screenHeight < 768  && this.labelStyle.font != this.allFontsToGame.arial[5]) {
				currentTitleFont = allFontsToGame.arial[(5+increaseTitleFont)];
				currentSubTitleFont = allFontsToGame.arial[(5+increaseSubTitleFont)];
				currentFont = allFontsToGame.arial[(5+increaseFont)];
			}
			else if (screenHeight >= 768 && screenHeight < 800  && this.labelStyle.font != this.allFontsToGame.arial[6]) {
				currentTitleFont = allFontsToGame.arial[(6+increaseTitleFont)];
				currentSubTitleFont = allFontsToGame.arial[(6+increaseSubTitleFont)];
				currentFont = allFontsToGame.arial[(6+increaseFont)];
			}
			else if (screenHeight >= 800 && screenHeight < 864  && this.labelStyle.font != this.allFontsToGame.arial[7]) {
				currentTitleFont = allFontsToGame.arial[(7+increaseTitleFont)];
				currentSubTitleFont = allFontsToGame.arial[(7+increaseSubTitleFont)];
				currentFont = allFontsToGame.arial[(7+increaseFont)];
			}
			else if (screenHeight >= 864 && screenHeight < 900  && this.labelStyle.font != this.allFontsToGame.arial[8]) {
				currentTitleFont = allFontsToGame.arial[(8+increaseTitleFont)];
				currentSubTitleFont = allFontsToGame.arial[(8+increaseSubTitleFont)];
				currentFont = allFontsToGame.arial[(8+increaseFont)];
			}
			else if (screenHeight >= 900 && screenHeight < 960  && this.labelStyle.font != this.allFontsToGame.arial[8]) {
				currentTitleFont = allFontsToGame.arial[(8+increaseTitleFont)];
				currentSubTitleFont = allFontsToGame.arial[(8+increaseSubTitleFont)];
				currentFont = allFontsToGame.arial[(8+increaseFont)];
			}
			else if (screenHeight >= 960 && screenHeight < 1024  && this.labelStyle.font != this.allFontsToGame.arial[9]) {
				currentTitleFont = allFontsToGame.arial[(9+increaseTitleFont)];
				currentSubTitleFont = allFontsToGame.arial[(9+increaseSubTitleFont)];
				currentFont = allFontsToGame.arial[(9+increaseFont)];
			}
			else if (screenHeight >= 1024 && this.labelStyle.font != this.allFontsToGame.arial[10]) {
				currentTitleFont = allFontsToGame.arial[(10+increaseTitleFont)];
				currentSubTitleFont = allFontsToGame.arial[(10+increaseSubTitleFont)];
				currentFont = allFontsToGame.arial[(10+increaseFont)];
			}
			
			// When no band matched, as for heights under 480 or when the body font already equals
			// the band's base font, the fonts picked on an earlier change are reassigned
			// unchanged, or null if none was picked yet.
			labelTitleStyle.font = currentTitleFont;
			labelSubTitleStyle.font = currentSubTitleFont;
			labelStyle.font = currentFont;
			btnStyle.font = currentFont;
		
		}
		}
	}
