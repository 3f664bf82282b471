/*
 * Drives the credits scene through Host commands and checks the lines each command returns. The
 * first frame draws nothing, so most tests first wait 0.04, two frames of 0.02. Draws come in a
 * fixed order: the base at 0, titles at 1 to 5, subtitles at 6 to 11, text lines at 12 to 27 and
 * the back button at 28, followed by the MENUSCREEN line.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

// The scenes share the engine stand-in's static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CreditsTests {
	
	// The fonts of the first title, subtitle and line and of the button.
	static string Fonts(List<string> drawn){
		// GUI.Label and GUI.Button end each line with the style's font name, so the last
		// space-separated word is the font.
		return string.Join(" ", new[] { drawn[1], drawn[6], drawn[12], drawn[28] }.Select(line => line.Split(' ').Last()));
	}
	
	[Fact]
	public void ShowsTheCreditsFromTheSecondFrameWhileTheScreenIsOpen(){
		MainMenu menu = Host.Credits();
		Assert.Equal(new[] { "MENUSCREEN CREDITS" }, Host.Command("wait 0.02"));
		List<string> drawn = Host.Command("wait 0.02");
		Assert.Equal(30, drawn.Count);
		// At 768 high the scale is 1, so the 586-wide base is centred at (1024 - 586) / 2 = 219.
		Assert.Equal("DrawTexture base (219, 0, 586, 768) alpha 1", drawn[0]);
		Assert.Equal("Label \"Programming\" (269, 40, 500, 25) arial11", drawn[1]);
		Assert.Equal("Label \"Art\" (269, 155, 500, 25) arial11", drawn[2]);
		Assert.Equal("Label \"Lead programmer\" (269, 63, 500, 25) arial9", drawn[6]);
		Assert.Equal("Label \"Gameplay\" (269, 86, 500, 25) arial6", drawn[12]);
		Assert.Equal("Label \"Interface\" (269, 109, 500, 25) arial6", drawn[13]);
		Assert.Equal("Label \"Thank you for playing\" (269, 661, 500, 25) arial6", drawn[27]);
		Assert.Equal("Button \"BACK\" (469, 690, 100, 25) arial6", drawn[28]);
		
		menu.MENUSCREEN = eMenu.MAIN_MENU;
		Assert.Equal(new[] { "MENUSCREEN MAIN_MENU" }, Host.Command("wait 0.02"));
	}
	
	[Fact]
	public void FollowsALanguageChange(){
		Host.Credits();
		Host.Command("wait 0.04");
		List<string> drawn = Host.Command("lang SPANISH");
		Assert.StartsWith("Label \"Programación\" ", drawn[1]);
		Assert.StartsWith("Button \"VOLVER\" ", drawn[28]);
		
		drawn = Host.Command("lang ENGLISH");
		Assert.StartsWith("Label \"Programming\" ", drawn[1]);
		Assert.StartsWith("Button \"BACK\" ", drawn[28]);
	}
	
	[Fact]
	public void FitsTheScreenAndPicksTheFontsOfItsHeight(){
		Host.Credits();
		Host.Command("wait 0.04");
		List<string> drawn = Host.Command("screen 1280 720");
		// The scale is 720 / 768 = 0.9375, so the base is 586 * 0.9375 = 549.375 wide and centred
		// at (1280 - 549.375) / 2 = 365.3125.
		Assert.Equal("DrawTexture base (365.3125, 0, 549.375, 720) alpha 1", drawn[0]);
		Assert.Equal("Label \"Programming\" (412.1875, 37.5, 468.75, 23.4375) arial10", drawn[1]);
		Assert.Equal("Button \"BACK\" (599.6875, 646.875, 93.75, 23.4375) arial5", drawn[28]);
		Assert.Equal("arial10 arial8 arial5 arial5", Fonts(drawn));
		Assert.Equal("arial8 arial6 arial3 arial3", Fonts(Host.Command("screen 1024 650")));
		Assert.Equal("arial8 arial6 arial3 arial3", Fonts(Host.Command("screen 1024 400")));
	}
	
	[Fact]
	public void BackButtonPlaysTheClickAndLeavesTheCredits(){
		Host.Credits();
		List<string> before = Host.Command("wait 0.04");
		// At this size the button spans x from 469 to 569, so x 460 misses and the frame matches a
		// plain wait.
		Assert.Equal(before, Host.Command("click 460 700"));
		
		List<string> clicked = Host.Command("click 470 700");
		// Skips the click frame's 29 draws: the sound plays and the screen switches in that same
		// frame.
		Assert.Equal(new[] { "Play Mouse_click01_snd", "MENUSCREEN MAIN_MENU" }, clicked.Skip(29));
		Assert.Equal(new[] { "MENUSCREEN MAIN_MENU" }, Host.Command("wait 0.02"));
	}
	
	[Fact]
	public void EscapeLeavesTheCredits(){
		Host.Credits();
		Host.Command("wait 0.04");
		Assert.Equal(new[] { "MENUSCREEN MAIN_MENU" }, Host.Command("key Escape"));
	}
}
