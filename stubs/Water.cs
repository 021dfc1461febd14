// Stand-in for the water renderer (planar reflection and water surface): it draws nothing and keeps the
// tile and camera of its last call.
using UnityEngine;

public abstract class WaterTileRenderer : MonoBehaviour
{
	public Transform lastTile { get; private set; }
	public Camera lastCamera { get; private set; }

	public void WaterTileBeingRendered(Transform tr, Camera currentCam)
	{
		lastTile = tr;
		lastCamera = currentCam;
	}
}

public class PlanarReflection : WaterTileRenderer
{
}

public class WaterBase : WaterTileRenderer
{
}
