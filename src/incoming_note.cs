/*
 * Shows the assigned texture when the object wakes and destroys the object after timeOut seconds,
 * detaching its children first when detachChildren is set so they are not destroyed with it.
 */
using UnityEngine;

[System.Serializable]
public class incoming_note : MonoBehaviour {
    public Texture2D incoming_tex;
    public bool detachChildren;
    public float timeOut = 15.0f;

    void  Awake (){  
        this.guiTexture.texture = incoming_tex;
        this.guiTexture.enabled = true;
        Invoke("DestroyNow", timeOut);
}

    void DestroyNow (){
        if (this.gameObject) {
            if (detachChildren)
                transform.DetachChildren();
            Destroy (gameObject);
        }
    }
    
   }
