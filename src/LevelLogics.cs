using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Empty component; attaching it has no effect.
/// </summary>
public class LevelLogics : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	
}
