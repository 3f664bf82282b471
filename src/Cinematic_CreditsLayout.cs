using UnityEngine;

public partial class Cinematic_Credits{
	
	/// <summary>
	/// Scales the design rects by reasonSrc and centres the base on the screen. The labels stack in
	/// rows of 23 below fixPositionVert: a title, a subtitle and three lines of text a section, then
	/// the last subtitle and line at rows 26 and 27, above the back button.
	/// </summary>
	void UpdateOnScreenChanged () {
		newBaseWidth = baseWidth*reasonSrc;
		newBaseHeight = baseHeight*reasonSrc;
		newBaseLeft = (mainCamera.pixelWidth-newBaseWidth)/2;
		newBaseTop = baseTop*reasonSrc;
		baseRect = new Rect(newBaseLeft, newBaseTop, newBaseWidth, newBaseHeight);
		
		newLblTitleLeft = newBaseLeft+lblTitleLeft*reasonSrc;
		newLblTitleWidth = lblTitleWidth*reasonSrc;
		newLblTitleHeight = lblTitleHeight*reasonSrc;
		for(int i=0; i<lblTitleRects.Length; i++){
			newLblTitleTop = newBaseTop+(fixPositionVert+(5*i)*23)*reasonSrc;
			lblTitleRects[i] = new Rect(newLblTitleLeft, newLblTitleTop, newLblTitleWidth, newLblTitleHeight);
		}
		
		newLblSubTitleLeft = newBaseLeft+lblSubTitleLeft*reasonSrc;
		newLblSubTitleWidth = lblSubTitleWidth*reasonSrc;
		newLblSubTitleHeight = lblSubTitleHeight*reasonSrc;
		for(int i=0; i<lblSubTitleRects.Length; i++){
			newLblSubTitleTop = newBaseTop+(fixPositionVert+(5*i+1)*23)*reasonSrc;
			lblSubTitleRects[i] = new Rect(newLblSubTitleLeft, newLblSubTitleTop, newLblSubTitleWidth, newLblSubTitleHeight);
		}
		
		newLblTextLeft = newBaseLeft+lblTextLeft*reasonSrc;
		newLblTextWidth = lblTextWidth*reasonSrc;
		newLblTextHeight = lblTextHeight*reasonSrc;
		for(int i=0; i<lblTextRects.Length; i++){
			newLblTextTop = newBaseTop+(fixPositionVert+(5*(i/3)+2+i%3)*23)*reasonSrc;
			lblTextRects[i] = new Rect(newLblTextLeft, newLblTextTop, newLblTextWidth, newLblTextHeight);
		}
		
		newbackBtnLeft = newBaseLeft+backBtnLeft*reasonSrc;
		newbackBtnTop = newBaseTop+backBtnTop*reasonSrc;
		newbackBtnWidth = backBtnWidth*reasonSrc;
		newbackBtnHeight = backBtnHeight*reasonSrc;
		backBtnRect = new Rect(newbackBtnLeft, newbackBtnTop, newbackBtnWidth, newbackBtnHeight);
		}
	}
