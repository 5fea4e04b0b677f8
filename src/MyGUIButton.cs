using UnityEngine;

public class MyGUIButton : MonoBehaviour {

    //Set variable so we can assign our button image via the Unity Inspector.
    public Texture btnTexture;
    public bool OnOff;

    //Standard Unity Method that handles setting up our Buttons UI.
    public void OnGUI() {

        //Throw error if our button image is not assigned, stops execution of the code from here.
        if (!btnTexture) {
            Debug.LogError("Please assign a texture on the inspector");
            return;
        }

        //Create a button that we can click. 
        if (GUI.Button(new Rect(10, 70, 300, 300), btnTexture)) {

        }
    }
}
