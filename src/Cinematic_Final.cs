/*
 * Plays three images in turn, letterboxed over black, then loads the main_menu_3D scene.
 * CinematicControl waits for a press, fades to black, swaps currentImage and fades back, while
 * MakeNextPressedFalse drops stale presses. Update fits the image to the screen and reads input;
 * Escape loads the menu at once.
 */
using UnityEngine;
using System.Collections;

public class Cinematic_Final : MonoBehaviour {
	
	public Texture blackBkgr;
	public Texture currentImage;
	public Texture[] images;
	
	Camera mainCamera;
	float alpha;
	float screenWidth,screenHeight;
	float bkgrWidth,bkgrHeight;
	float screenAspect,bkgrAspect;
	float newbkgrWidth,newbkgrHeight;
	float timeToFade = 0.5f;
	
	//Var al mismo TAMAÑO que la IMAGEN
	float newTopReference;
	float newLeftReference;
	float newWidthReference;
	float newHeightReference;
	
	bool nextPressed;
	bool canShowGUI;
	
	 void Start () {
		// WaitForSeconds and the Time.deltaTime fades stall while timeScale is zero.
		Time.timeScale = 1;
		
		mainCamera = Camera.mainCamera;
		
		StartCoroutine(CinematicControl());
		StartCoroutine(MakeNextPressedFalse());
		
		canShowGUI = true;
		}
	
	
	 void Update () {
		CheckCinematicSize();
		
		CheckNextorScape();
		}
	
	void CheckCinematicSize(){
		
		screenWidth = mainCamera.pixelWidth;
		screenHeight = mainCamera.pixelHeight;
		screenAspect = screenWidth/screenHeight;
		
		bkgrWidth = this.currentImage.width;
		bkgrHeight = this.currentImage.height;
		bkgrAspect = bkgrWidth/bkgrHeight;
		
		// For a 1280x720 screen and a 1024x768 image, the screen is wider, so height becomes 720,
		// width 720*1024/768 = 960 and the left offset (1280-960)/2 = 160.
		if (screenAspect < bkgrAspect){
			newbkgrWidth = screenWidth;
			newbkgrHeight = (newbkgrWidth*bkgrHeight)/bkgrWidth;
			}
		else{
			newbkgrHeight = screenHeight;
			newbkgrWidth = (newbkgrHeight*bkgrWidth)/bkgrHeight;
			}
		
		newLeftReference = (screenWidth-newbkgrWidth)/2;
		newTopReference = (screenHeight-newbkgrHeight)/2;
		
		newWidthReference = newbkgrWidth;
		newHeightReference = newbkgrHeight;
		
		}
	void CheckNextorScape(){
		if(Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.KeypadEnter) || Input.GetMouseButtonDown(0)){
			nextPressed = true;
		}
		if(Input.GetKeyDown(KeyCode.Escape)){
			LoadLevel();
		}
	}
	
	void OnGUI(){
		
		if(!canShowGUI)return;
		
		Rect bkgrRect = new Rect(0f, 0f, mainCamera.pixelWidth, mainCamera.pixelHeight);
		GUI.DrawTexture(bkgrRect, blackBkgr);
		
		Rect cinematicRect = new Rect(newLeftReference,newTopReference,newWidthReference,newHeightReference);
		GUI.DrawTexture(cinematicRect, currentImage);
		
		
		
		// Alpha is set after the image is drawn, so only the black overlay fades.
		GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
		
		Rect fadeRect = new Rect(0f, 0f, mainCamera.pixelWidth, mainCamera.pixelHeight);
		GUI.DrawTexture(fadeRect, blackBkgr);
	}
	
	IEnumerator FadeIn() {
		float fadeTime = this.timeToFade;
		
		while (fadeTime > 0.0f){
            fadeTime -= Time.deltaTime;
            // fadeTime/timeToFade falls from 1 to 0, so alpha climbs from 0 to 1: with timeToFade
            // 0.5, after 0.2 seconds the ratio is 0.6 and alpha is 0.4.
            alpha = Mathf.Lerp(1f,0f, fadeTime/timeToFade);
			yield return 0;
		}
		alpha = 1f;
	}
	
	IEnumerator FadeOut() {
		float fadeTime = this.timeToFade;
		while (fadeTime > 0.0f){
            fadeTime -= Time.deltaTime;
            alpha = Mathf.Lerp(0f,1f, fadeTime/timeToFade);
			yield return 0;
		}
		alpha = 0f;
	}
	
	IEnumerator CinematicControl(){
		
		currentImage = images[0];
		canShowGUI = true;
		while(!nextPressed){
			yield return 0;
		}
		nextPressed = false;
		StartCoroutine(FadeIn());
		
		yield return new WaitForSeconds(timeToFade);
		currentImage = images[1];
		StartCoroutine(FadeOut());
		while(!nextPressed){
			yield return 0;
		}
		nextPressed = false;
		StartCoroutine(FadeIn());
		
		yield return new WaitForSeconds(timeToFade);
		currentImage = images[2];
		StartCoroutine(FadeOut());
		while(!nextPressed){
			yield return 0;
		}
		nextPressed = false;
		StartCoroutine(FadeIn());
		
		yield return new WaitForSeconds(timeToFade);
		// After the last image goes black, the screen stays black two more seconds before the menu
		// loads.
		yield return new WaitForSeconds(2);
		LoadLevel();
	}
	
	IEnumerator MakeNextPressedFalse(){
		while(true){
			if(nextPressed){
				// Clears a press half a second after it is seen, whether or not CinematicControl
				// consumed it.
				yield return new WaitForSeconds(0.5f);
				nextPressed = false;
			}
			yield return 0;
		}
	}
	
	void LoadLevel(){
		Application.LoadLevel("main_menu_3D");
		}
}
