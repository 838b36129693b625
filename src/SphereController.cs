/*
 * Spawns numSpheres copies of sphere once at start, each at a random whole-number position on the
 * z = -1 plane.
 */
using UnityEngine;


public class SphereController : MonoBehaviour
{
    public GameObject sphere;
    public int numSpheres = 10;

    void Start ()
    {
	for (int i = 0; i < numSpheres; i++)
	{
	    GameObject newSphere = Instantiate (sphere);
	    // Integer Random.Range excludes its max, so x runs from -10 to 9 and y from -8 to 7.
	    newSphere.transform.position = new Vector3
		(
		 Random.Range (-10, 10),
		 Random.Range (-8, 8),
		 -1
		);
	}

    }

    void Update ()
    {
    }
}
