/*
 * Receives mouse presses on this object's collider and performs no action.
 */
using UnityEngine;

public class fbcheck : MonoBehaviour
{
    void OnMouseDown()
    {
        
    }
}
