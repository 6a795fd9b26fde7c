/*
 * Draws the title screen and, while the help object is inactive, a right-aligned menu with start,
 * help and exit buttons. At startup it keeps the screen from sleeping and shows the help object
 * only on the first launch, recording that launch in PlayerPrefs so later starts open straight to
 * the menu.
 */
using UnityEngine;

[System.Serializable]
public class GUI_MainMenu : MonoBehaviour {
    
    public GUISkin guiSkin;
    public Texture Title, Menu;
    public GameObject help;
    string startCaption;
    
    void Start () {
        startCaption="START";
        Screen.sleepTimeout=SleepTimeout.NeverSleep;
        // A missing key or a stored value below 1 both count as a first launch.
        if (!PlayerPrefs.HasKey("FirstLaunch") || PlayerPrefs.GetInt("FirstLaunch")<1) 
        { 
            help.active=true;  
            PlayerPrefs.SetInt("FirstLaunch",1); 
        }
        else help.active=false; 
    }
    
    void Update () {
        // Forced every frame so the cursor stays free and visible while the menu is shown.
        Screen.lockCursor=false;
        Screen.showCursor=true; 
    }
    
    void OnGUI () {
    
        if(guiSkin) {GUI.skin=guiSkin;}
        
        GUI.DrawTexture(new Rect(0, 0, 460, 100), Title, ScaleMode.ScaleToFit, true);
    
        if (!help.active) {
        
        GUI.DrawTexture(new Rect((Screen.width-256), (Screen.height/2-145), 256, 265), Menu, ScaleMode.StretchToFill, true);
        
        // The caption changes to a loading text before scene index 1 is loaded.
        if( GUI.Button(new Rect((Screen.width-240), (Screen.height/2-65), 227, 60), startCaption) ) { startCaption="...LOADING..."; Application.LoadLevel(1); }
        if( GUI.Button(new Rect((Screen.width-240), (Screen.height/2-5), 227, 60), "HELP") ) { help.active=!help.active; }
        if( GUI.Button(new Rect((Screen.width-240), (Screen.height/2+55), 227, 60), "EXIT") ) { Application.Quit (); }

        }

    }
    
}
