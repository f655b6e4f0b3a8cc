// A plain stand-in for the engine (Unity): only the members this project calls.
using System.Collections;
using System.Collections.Generic;
using Numerics = System.Numerics;

namespace UnityEngine;

public class Object {
	public string name;
}

public class GameObject : Object {
	public Transform transform;
	List<Component> components = new();

	public GameObject(string _name = null) {
		name = _name;
		transform = AddComponent<Transform>();
	}

	public T AddComponent<T>() where T : Component, new() {
		T component = new() { gameObject = this };
		components.Add(component);
		return component;
	}

	public T GetComponent<T>() where T : Component => components.Find(_component => _component is T) as T;
}

public class Component : Object {
	public GameObject gameObject;
}

public class Transform : Component, IEnumerable {
	List<Transform> children = new();
	public Vector3 localPosition;
	public Vector3 localScale = Vector3.one;
	public Quaternion localRotation;

	public Transform parent {
		get;
		set {
			field = value;
			// Joins the new parent's children without leaving the old parent or changing
			// localPosition, whereas Unity moves the child and keeps its world position.
			value.children.Add(this);
		}
	}

	public void SetParent(Transform _parent) => parent = _parent;

	public Transform Find(string _name) => children.Find(_child => _child.gameObject.name == _name);

	public IEnumerator GetEnumerator() => children.GetEnumerator();
}

public class MeshFilter : Component {
	public Mesh mesh = new();
}

public class MeshRenderer : Component { }

public class MeshCollider : Component { }

public class Mesh : Object {
	public Vector3[] vertices = [];
}

public record struct Vector3(float x, float y, float z) {
	public static Vector3 one => new(1, 1, 1);

	public static Vector3 operator +(Vector3 _a, Vector3 _b) => new(_a.x + _b.x, _a.y + _b.y, _a.z + _b.z);
}

public record struct Quaternion(Numerics.Quaternion value) {
	public static Quaternion Euler(float _x, float _y, float _z) => new(Numerics.Quaternion.CreateFromYawPitchRoll(_y * System.MathF.PI / 180, _x * System.MathF.PI / 180, _z * System.MathF.PI / 180));

	public static Vector3 operator *(Quaternion _rotation, Vector3 _point) {
		Numerics.Vector3 point = Numerics.Vector3.Transform(new(_point.x, _point.y, _point.z), _rotation.value);
		return new(point.X, point.Y, point.Z);
	}
}

public static class Mathf {
	/// <summary>
	/// Throws when _min exceeds _max, unlike Unity's Mathf.Clamp.
	/// </summary>
	public static int Clamp(int _value, int _min, int _max) => System.Math.Clamp(_value, _min, _max);
}
