/*
 * Draws a centred help panel of instructions with a close button that deactivates its own game
 * object; the main menu hides its buttons while that object is active.
 */
using UnityEngine;

[System.Serializable]
public class help : MonoBehaviour {
   
    public GUISkin guiSkin;
    public Texture Menu;
   
    void OnGUI () {
    
        if(guiSkin) {GUI.skin=guiSkin;}
        
        GUI.DrawTexture(new Rect((Screen.width-450)/2, (Screen.height-420)/2, 450, 420), Menu, ScaleMode.StretchToFill, true);
        
        // Labels share a 415-wide column centred against a 175-high block, so on a 1024x768 screen
        // this first label sits at x 304, y 301.
        GUI.Label(new Rect((Screen.width-415)/2, (Screen.height-175)/2+5, 415, 25), "Thank you for downloading Zombie Killers game!");
        GUI.Label(new Rect((Screen.width-415)/2, (Screen.height-175)/2+38+15, 415, 25), "HOW  TO  PLAY  THIS  GAME?!");
        GUI.Label(new Rect((Screen.width-415)/2, (Screen.height-175)/2+62+15, 415, 25), "Move forward with cursor button on the left.");
        GUI.Label(new Rect((Screen.width-415)/2, (Screen.height-175)/2+82+15, 415, 25), "Pick up money with pointing to the money and touch.");
        GUI.Label(new Rect((Screen.width-415)/2, (Screen.height-175)/2+102+15, 415, 25), "The same way you get armor and guns.");      
        GUI.Label(new Rect((Screen.width-415)/2, (Screen.height-175)/2+200, 415, 25), "Go and save your loved ones from evil zombies!");      
        
        // Deactivating ends this panel's drawing and brings the main menu buttons back.
        if( GUI.Button(new Rect((Screen.width-240)/2, (Screen.height-420)/2+380, 240, 60), "CLOSE") ) { gameObject.active=false; }
    }
}
