/*
 * Plays the closing cinematic through Host and checks its draws: a black backdrop, the current
 * image fitted and centred, then a black overlay whose alpha is the fade. The tests advance with
 * Space, keypad Enter and a click, and check that main_menu_3D loads after the third image, or at
 * once on Escape.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xunit;

public class FinalTests {
	
	static float Overlay(List<string> drawn){
		// The overlay is the third draw, and its alpha ends the line.
		return float.Parse(drawn[2].Split(' ').Last(), CultureInfo.InvariantCulture);
	}
	
	// Presses, then runs frames until the image changes: the overlay must rise from clear and be
	// black in the last frame before the swap. Returns the frames that took.
	static int FramesToSwap(string press, string image){
		List<string> drawn = Host.Command(press);
		Assert.InRange(Overlay(drawn), 0.01f, 0.1f);
		float overlay = 0f;
		// The press frame counts as one; the cap of 100 ends the loop if no swap comes.
		int frames = 1;
		while (drawn[1].StartsWith("DrawTexture " + image + " ") && frames < 100){
			overlay = Overlay(drawn);
			drawn = Host.Command("wait 0.02");
			frames++;
		}
		Assert.Equal(1f, overlay);
		return frames;
	}
	
	[Fact]
	public void PlaysTheThreeImagesThenLoadsTheMainMenu(){
		Host.Final();
		Assert.Equal(new[] {
			"DrawTexture black (0, 0, 1280, 720) alpha 1",
			"DrawTexture image1 (160, 0, 960, 720) alpha 1",
			"DrawTexture black (0, 0, 1280, 720) alpha 0" }, Host.Command("wait 0.1"));
		// The scale is the smaller of 800 / 1024 and 600 / 768, both 0.78125, so the image fills
		// the screen.
		Assert.Equal("DrawTexture image1 (0, 0, 800, 600) alpha 1", Host.Command("screen 800 600")[1]);
		Assert.Equal("DrawTexture image1 (0, 125, 1000, 750) alpha 1", Host.Command("screen 1000 1000")[1]);
		// Five seconds change nothing, because no image advances without input.
		Assert.Equal(Host.Command("wait 0.02"), Host.Command("wait 5"));
		
		Assert.InRange(FramesToSwap("key Space", "image1"), 25, 28);
		List<string> drawn = Host.Command("wait 0.5");
		Assert.StartsWith("DrawTexture image2 ", drawn[1]);
		Assert.Equal(0f, Overlay(drawn));
		Assert.InRange(FramesToSwap("key KeypadEnter", "image2"), 25, 28);
		Host.Command("wait 0.5");
		
		Host.Command("click 10 10");
		drawn = Host.Command("wait 2.4");
		Assert.Equal(1f, Overlay(drawn));
		Assert.DoesNotContain("LoadLevel main_menu_3D", drawn);
		Assert.Equal("LoadLevel main_menu_3D", Host.Command("wait 0.2").Last());
		Assert.Empty(Host.Command("wait 0.02"));
	}
	
	[Fact]
	public void EscapeLoadsTheMainMenuAtOnce(){
		Host.Final();
		Host.Command("wait 0.1");
		Assert.Equal("LoadLevel main_menu_3D", Host.Command("key Escape").Last());
		Assert.Empty(Host.Command("wait 0.02"));
	}
}
