/*
 * Serializable per-level data (Time in seconds, positions, path); the class also holds a lazily
 * created singleton whose currentLevel points at the chosen entry.
 */
using UnityEngine;

[System.Serializable]
public class LevelManager{
	private static LevelManager instance;

	[HideInInspector]
	public LevelManager currentLevel;

	public int Time;
	[HideInInspector]
	public int LevelNumber;

	public PlayerPosition position;
	public DestinationPosition dPosition;

	public Paths path;

	private LevelManager()
	{
	}

	public static LevelManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new LevelManager();
            }
            return instance;
        }
    }
}
