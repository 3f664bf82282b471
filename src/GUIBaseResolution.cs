public static class GUIBaseResolution {
	
	// The design height the GUI is laid out for; a float, so that dividing by it keeps the fraction.
	public const float HEIGHT = 768f;
}
