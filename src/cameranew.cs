/*
 * Each frame copies the player's local rotation onto the "cam" marker and places this camera at
 * that marker with the same rotation. It then turns the camera to face "CamTarget", so LookAt sets
 * the final aim.
 */
using UnityEngine;

public class cameranew : MonoBehaviour
{
    GameObject target;
	// Use this for initialization
	void Start ()
    {
        target = GameObject.FindWithTag("Player");

	}
	
	// Update is called once per frame
	void Update ()
    {
        transform.position = GameObject.Find("cam").transform.position;
        GameObject.Find("cam").transform.localRotation = target.transform.localRotation;
        transform.localRotation = GameObject.Find("cam").transform.localRotation;
        transform.LookAt(GameObject.Find("CamTarget").transform);
	}
}
