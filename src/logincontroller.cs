/*
 * Draws a centred login window with name and password fields and, when the enter button is
 * pressed, posts both values as a form to the Login.php script under db_url. It then logs either
 * the request error or the server's reply text.
 */
using UnityEngine;
using System.Collections;

public class Logincontroller : MonoBehaviour {

    Rect windowRect;
    public float largeur;
    public float hauteur;
    string usr_nome = string.Empty;
    string usr_senha = string.Empty;
    string db_url = "http://localhost/unitymysql/";

    void Awake(){
       // largeur and hauteur are read only here, so they must be set before Awake runs; for
       // example, a 1024x768 screen with a 240x140 window gives x = 512 - 120 = 392 and y = 384 -
       // 70 = 314.
       windowRect = new Rect(Screen.width/2 - largeur/2, Screen.height/2 - hauteur/2, largeur, hauteur);
     }

    void OnGUI()
    {
       // GUI.Window returns the window's rect, which is stored back so the next frame draws from
       // it.
       windowRect = GUI.Window(0,windowRect,construireLogin," controle des visiteur");
    }

     void construireLogin(int windowID )
        {
            //controles
            GUI.Label(new Rect(10,25,50,25), "nom");
            GUI.Label(new Rect(10,60,50,25), "pass");
            // The new text replaces usr_nome every frame, and the 20 caps the input at 20
            // characters.
            usr_nome = GUI.TextField(new Rect(70,25,140,25), usr_nome,20);
            usr_senha = GUI.PasswordField(new Rect(70,60,140,25),
               usr_senha,"*"[0], 20);
            if(GUI.Button(new Rect(10,95,95,25), "Nettoyer")){
               clearFields();
            }
            if(GUI.Button(new Rect(115,95,95,25), " ENTRER")){
               doLogin();
            }
        }

        void clearFields(){
           usr_nome = string.Empty;
           usr_senha = string.Empty;
        }

        void doLogin(){
           StartCoroutine(checkLogin());
        }

        IEnumerator checkLogin(){
           WWWForm form = new WWWForm();
           form.AddField("usr_nome", usr_nome);
           form.AddField("usr_senha", usr_senha);
           WWW webRequest = new WWW(db_url+"Login.php",form);
           
           // Yielding suspends the coroutine until the request completes; a non-null error is
           // logged, and otherwise the reply body is logged.
           yield return webRequest;
           if(webRequest.error != null){
           Debug.Log(webRequest.error);
           }
           else{
           Debug.Log(webRequest.text);
           }
        }
}
