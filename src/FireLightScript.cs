/*
 * Flickers fireLight each frame by sampling Perlin noise at a random x and the current time, then
 * blending between minIntensity and maxIntensity by that value.
 */
using UnityEngine;

public class FireLightScript : MonoBehaviour 
{
	public float minIntensity = 0.25f; 
	public float maxIntensity = 0.5f; 
	public Light fireLight;

	private float random;

	void Update() 
	{
		random = Random.Range(0.0f, 150.0f); 
		float noise = Mathf.PerlinNoise(random, Time.time); 
		fireLight.GetComponent<Light>().intensity = Mathf.Lerp(minIntensity, maxIntensity, noise); 
	} 
}
