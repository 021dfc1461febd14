using UnityEngine;

[ExecuteInEditMode]
public class WaterTile : MonoBehaviour
{
	public PlanarReflection reflection;
	public WaterBase waterBase;

	public void Start()
	{
		AcquireComponents();
	}

	/// <summary>
	/// Fills only the references left empty in the inspector, preferring components on the parent
	/// and using this object's own only when there is no parent.
	/// </summary>
	void AcquireComponents()
	{
		if (!reflection)
		{
			if (transform.parent)
			{
				reflection = transform.parent.GetComponent<PlanarReflection>();
			}
			else
			{
				reflection = transform.GetComponent<PlanarReflection>();
			}
		}

		if (!waterBase)
		{
			if (transform.parent)
			{
				waterBase = transform.parent.GetComponent<WaterBase>();
			}
			else
			{
				waterBase = transform.GetComponent<WaterBase>();				
			}
		}
	}

	// This is called when it is known that the object will be rendered by some
	// camera. We render reflections / refractions and do other updates here.
	// Because the script executes in edit mode, reflections for the scene view
	// camera will just work!
	public void OnWillRenderObject()
	{
		// Camera.current is the camera rendering right now, so each camera, including the scene
		// view camera, gets its own call.
		if (reflection)
		{
			reflection.WaterTileBeingRendered(transform, Camera.current);
		}
		if (waterBase)
		{
			waterBase.WaterTileBeingRendered(transform, Camera.current);
		}
	}
}
