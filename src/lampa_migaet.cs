/*
 * Flickers a light: each physics step it turns off with 20% chance.
 */
using UnityEngine;

public class lampa_migaet : MonoBehaviour 
{
public Light Light;
	
void FixedUpdate() 
{
float rnd = Random.value;	
if (rnd <= 0.2)
	{
	Light.enabled = false;
	}
else
	{
	Light.enabled = true;
	}
}
}
