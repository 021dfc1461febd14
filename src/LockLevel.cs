/*
 * On Start, writes a lock flag of 0 for each world's levels 2 through levels under
 * "Level<world>:<level>", skipping keys that already exist so unlocks saved by GameMenu stay.
 */
using UnityEngine;

public class LockLevel : MonoBehaviour {


    public static int worlds = 1;
    public static int levels = 39;
    int worldIndex;
    int levelIndex;

    // Use this for initialization
    void Start () {
        LockLevels();
    }
	
	// Update is called once per frame
	void Update () {
	}

    void LockLevels()
    {

        for (int i = 0; i < worlds; i++)
        {
            // j starts at 1 and the key uses j+1, so level 1 never gets a lock key; with 1 world
            // and 39 levels this covers Level1:2 to Level1:39.
            for (int j = 1; j < levels; j++)
            {
                worldIndex = i + 1;
                levelIndex = j + 1;

                if (!(PlayerPrefs.HasKey("Level" + worldIndex.ToString() + ":" + levelIndex.ToString())))
                {

                    PlayerPrefs.SetInt("Level" + worldIndex.ToString() + ":" + levelIndex.ToString(), 0);
                }
            }
        }

    }
}
