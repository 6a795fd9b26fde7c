/*
 * Restarts the object's default animation each time it stops, so it loops.
 */
using UnityEngine;

[System.Serializable]
public class InfiniteAnimation : MonoBehaviour
{
    void Start()
    {
    }
    
    void Update() {
        if (!animation.isPlaying) 
        { 
           animation.Play();
        }  
    }
}
