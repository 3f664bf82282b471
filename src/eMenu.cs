/// <summary>
/// Menu screens that MainMenu.MENUSCREEN switches between: main menu or credits.
/// </summary>
public enum eMenu { MAIN_MENU, CREDITS }
