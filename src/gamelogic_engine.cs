/*
 * Skips to the Menu scene once a first-entry preference key exists, sends an app id to an Android
 * activity at start, sets its audio volume from a stored sound setting every frame, and draws a
 * full-screen exit prompt. Other code drives it through the static flags: isShare triggers one
 * share call in the next Update, and is_show_prompt shows the prompt until its back button clears
 * it.
 */
using UnityEngine;

public class gamelogic_engine : MonoBehaviour {

public  static GUISkin ads_skin                                             ;
public  static string AppID                                                 ;

public  static bool isShare, is_menu, is_menu_close, is_active_menu, is_show_prompt;

public Texture txt_bg,txt_back,txt_exit,_txt_rateus,txt_exit_text,txt_icon;


void Awake(){
// Keeps this object alive through the scene load below, so the statics and audio control persist.
DontDestroyOnLoad(this);
if(PlayerPrefs.HasKey("FirstTimeEntry")){
   Application.LoadLevel("Menu");
  }
}

void Start ()
{
  ads_skin            = Resources.Load("New GUISkin") as GUISkin              ;
  AppID               = "1044"                                                ;
  using (AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) {
	using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("ctx")) {
			jo.Call("set_AppId", AppID);
		}
	}
		} 

void Update (){
 if (PlayerPrefs.HasKey("Sound")) {

				// A stored 0 mutes and any other value gives 0.2; without the key the volume is
				// left unchanged.
				if (PlayerPrefs.GetInt("Sound")==0) {
					audio.volume=0f;
				}
				else{
					audio.volume=0.2f;
				}
		}
  if(isShare){
  // Cleared first so the share runs once per request, not every frame.
  isShare=false;
  using (AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) {
	using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("ctx")) {
			jo.Call<string>("ShareOption", new object[]{" check it out 'Happy Plumber Puzzle' -http://www.friendlinks.example/links/friendlink.aspx?id="+AppID});
		}
	}
    }
   } 

 void OnGUI (){
	if(is_show_prompt){
		prompt_cp();
	}
 }
void prompt_cp(){

	GUI.skin 										= ads_skin;

	GUI.DrawTexture (new Rect (0,0,Screen.width,Screen.height),txt_bg);
	// Scaled from a 480x800 layout, so a 960x1600 screen gives 20,60,920,120.
	GUI.Button (new Rect (Screen.width*10f/480f, Screen.height*30f/800f, Screen.width*460f/480f, Screen.height*60f/800f),txt_exit_text);
	GUI.Button (new Rect (Screen.width*10f/480f, Screen.height*100f/800f, Screen.width*460f/480f, Screen.height*460f/800f),txt_icon);
	// These three buttons use an 800x480 layout and sit side by side at 75% of the screen height.
	if (GUI.Button (new Rect (Screen.width*9.5f/800f, Screen.height*360f/480f, Screen.width*247f/800f, Screen.height* 82f/480f),txt_exit)) {
	using (AndroidJavaClass jc = new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) {
	using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("ctx")) {
			jo.Call("exit_Activity");
		}
	}
   }//exit end
	if (GUI.Button (new Rect (Screen.width*276.5f/800f, Screen.height*360f/480f, Screen.width*247f/800f, Screen.height* 82f/480f),_txt_rateus)) {
   Application.OpenURL("https://play.google.com/store/apps/details?id=actiongames.games.hpp");
    }
	if (GUI.Button (new Rect (Screen.width*543.5f/800f, Screen.height*360f/480f, Screen.width*247f/800f, Screen.height* 82f/480f),txt_back)) {
   is_show_prompt=false;
   is_active_menu=true;
   }	

// Reset so the skin does not leak into other OnGUI drawing.
GUI.skin = null;
  }
  }
