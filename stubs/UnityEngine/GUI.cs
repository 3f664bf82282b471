// Stand-in for Unity's immediate GUI: nothing is rendered; each draw is kept as a line for the host.
using System.Globalization;

namespace UnityEngine {
	public static class GUI {
		public static int depth;
		public static Color color = Color.white;
		
		public static void DrawTexture(Rect position, Texture image){
			FrameLoop.drawn.Add("DrawTexture " + image.name + " " + position + " alpha " + color.a.ToString(CultureInfo.InvariantCulture));
		}
		
		public static void Label(Rect position, string text, GUIStyle style){
			FrameLoop.drawn.Add("Label \"" + text + "\" " + position + " " + style.font?.name);
		}
		
		/// <summary>True in the frame whose click lies inside position.</summary>
		public static bool Button(Rect position, string text, GUIStyle style){
			FrameLoop.drawn.Add("Button \"" + text + "\" " + position + " " + style.font?.name);
			return FrameLoop.clicked && FrameLoop.clickX >= position.x && FrameLoop.clickX < position.x + position.width
				&& FrameLoop.clickY >= position.y && FrameLoop.clickY < position.y + position.height;
		}
	}
	
	public class GUIStyle {
		public bool wordWrap;
		public TextClipping clipping;
		public GUIStyleState normal = new GUIStyleState();
		public TextAnchor alignment;
		public Font font;
	}
	
	public class GUIStyleState {
		public Color textColor;
	}
	
	/// <summary>
	/// Only UpperCenter exists here; Unity's TextAnchor has nine anchors.
	/// </summary>
	public enum TextAnchor { UpperCenter }
	
	public enum TextClipping { Overflow, Clip }
	
	public struct Color {
		public float r, g, b, a;
		
		public Color(float r, float g, float b, float a){
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
		
		public static Color white {
			get { return new Color(1f, 1f, 1f, 1f); }
		}
	}
	
	public struct Rect {
		public float x, y, width, height;
		
		public Rect(float left, float top, float width, float height){
			x = left;
			y = top;
			this.width = width;
			this.height = height;
		}
		
		/// <summary>
		/// Gives bare numbers such as (219, 0, 586, 768), unlike Unity's Rect.ToString, which
		/// labels each number as x:, y:, width: and height:.
		/// </summary>
		public override string ToString(){
			return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2}, {3})", x, y, width, height);
		}
	}
}
