// The host's part, which Unity plays in the game: it builds each scene's objects as the scene file
// holds them, runs the stand-in's frame loop on the commands typed and prints what was drawn.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Host {
	static Camera camera;
	static MainMenu menu;
	
	/// <summary>The main menu scene with its credits screen open.</summary>
	public static MainMenu Credits(){
		NewScene(1024, 768);
		menu = new GameObject("MenuBtnsGO").AddComponent<MainMenu>();
		menu.MENUSCREEN = eMenu.CREDITS;
		Font[] arial = new Font[16];
		for (int i = 0; i < arial.Length; i++) arial[i] = new Font { name = "arial" + i };
		new GameObject("AllFonts").AddComponent<AllFontsToGame>().arial = arial;
		new GameObject("Mouse_click01_snd").AddComponent<AudioSource>();
		Cinematic_Credits credits = new GameObject("Credits").AddComponent<Cinematic_Credits>();
		credits.baseScoresTexture = new Texture { name = "base", width = 586, height = 768 };
		credits.labelTitleStyle = new GUIStyle();
		credits.labelSubTitleStyle = new GUIStyle();
		credits.btnStyle = new GUIStyle();
		return menu;
	}
	
	public static void Final(){
		NewScene(1280, 720);
		Cinematic_Final final = new GameObject("Cinematic").AddComponent<Cinematic_Final>();
		final.blackBkgr = new Texture { name = "black", width = 1, height = 1 };
		final.images = new Texture[3];
		for (int i = 0; i < 3; i++) final.images[i] = new Texture { name = "image" + (i + 1), width = 1024, height = 768 };
	}
	
	static void NewScene(float width, float height){
		FrameLoop.NewScene();
		menu = null;
		camera = new GameObject("Main Camera").AddComponent<Camera>();
		camera.pixelWidth = width;
		camera.pixelHeight = height;
	}
	
	/// <summary>Runs one command and the frames it takes, and returns what is printed for it.</summary>
	public static List<string> Command(string line){
		string[] word = line.Split(' ');
		int frames = 1;
		switch (word[0]){
			case "wait": frames = Math.Max(1, (int)Math.Round(Number(word[1])/FrameLoop.STEP)); break;
			case "key": FrameLoop.keys.Add(Enum.Parse<KeyCode>(word[1])); break;
			case "click": FrameLoop.clicked = true; FrameLoop.clickX = Number(word[1]); FrameLoop.clickY = Number(word[2]); break;
			case "screen": camera.pixelWidth = Number(word[1]); camera.pixelHeight = Number(word[2]); break;
			case "lang": KokoriLanguages.ChangeLanguage(Enum.Parse<KokoriLanguage>(word[1])); break;
		}
		for (int i = 0; i < frames; i++) FrameLoop.Frame();
		List<string> lines = new List<string>(FrameLoop.drawn);
		lines.AddRange(FrameLoop.done);
		FrameLoop.done.Clear();
		if (menu != null) lines.Add("MENUSCREEN " + menu.MENUSCREEN);
		return lines;
	}
	
	static float Number(string text){
		return float.Parse(text, CultureInfo.InvariantCulture);
	}
	
	static void Main(string[] args){
		if (args[0] == "credits") Credits();
		else Final();
		string line;
		while ((line = Console.ReadLine()) != null){
			foreach (string printed in Command(line)) Console.WriteLine(printed);
		}
	}
}
