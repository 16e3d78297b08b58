/*
 * Keeps minute, second and millisecond values as inspector fields, with no behaviour of its own.
 */
using UnityEngine;

public class TimeHandler : MonoBehaviour
{
	public float f_Munites;
	public float	f_Miliseconds=0f;
	public float 	f_Seconds=50f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
