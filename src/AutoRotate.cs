/*
 * Spins its object every frame at a steady rate around each local axis.
 */
using Godot;
using UnityEngine;
using Vector3 = UnityEngine.Vector3;
using Time = UnityEngine.Time;

public partial class AutoRotate : MonoBehaviour
{
    [Export] public float rotationSpeedX;
    [Export] public float rotationSpeedY = 90f; // 最初から設定したい場合は、という書き方です
    [Export] public float rotationSpeedZ;

	public void Update()
	{
		// Scaling by deltaTime makes each speed per second, so 90 on Y turns a quarter turn each
		// second.
		transform.Rotate(new Vector3(rotationSpeedX, rotationSpeedY, rotationSpeedZ) * Time.deltaTime);
	}
}
