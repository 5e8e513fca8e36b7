/*
 * Each LateUpdate pins the camera's height, depth and rotation to their Awake values, leaving only
 * x free to change.
 */
using UnityEngine;

public class CameraScript : MonoBehaviour {
		 
		private Vector3 position;
		private Quaternion rotation;
		
		void Awake()
		{
				position = transform.position;
				rotation = transform.localRotation;
		}
		
		void LateUpdate()
		{
				transform.position = new Vector3(transform.position.x, position.y, position.z);
				transform.rotation = rotation;
		}
}
