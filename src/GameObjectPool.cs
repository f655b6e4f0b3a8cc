using UnityEngine;

public class GameObjectPool {
	public static GameObjectPool Instance = new();

	// A blank placeholder for the model's art.
	public GameObject GetObjectForType(string _type) => new(_type);
}
