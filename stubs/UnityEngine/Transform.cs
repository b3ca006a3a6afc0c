// Stand-in for Unity's Transform: position, rotation and scale, local to a parent.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// World position is the parent's position plus the parent's rotation applied to localPosition
	/// scaled by the parent's lossy scale. Unlike Unity, setting parent keeps localPosition rather
	/// than the world position.
	/// </summary>
	public enum Space { World, Self }

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		Quaternion local = Quaternion.identity;
		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;
		public Quaternion localRotation { get => local; set => local = value.Normalized(); }

		public Transform parent
		{
			get => parentTransform;
			set { parentTransform?.children.Remove(this); parentTransform = value; value?.children.Add(this); }
		}
		public Transform root => parentTransform is null ? this : parentTransform.root;
		public Vector3 lossyScale => parentTransform is null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale);

		public Vector3 position
		{
			get => parentTransform is null ? localPosition : parentTransform.position + parentTransform.rotation * Vector3.Scale(parentTransform.lossyScale, localPosition);
			set
			{
				if (parentTransform is null) { localPosition = value; return; }
				var s = parentTransform.lossyScale;
				var v = Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
				localPosition = new Vector3(s.x == 0 ? 0 : v.x / s.x, s.y == 0 ? 0 : v.y / s.y, s.z == 0 ? 0 : v.z / s.z);
			}
		}

		public Quaternion rotation
		{
			get => parentTransform is null ? local : parentTransform.rotation * local;
			set => localRotation = parentTransform is null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
		}
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 right => rotation * Vector3.right;
		public Vector3 up => rotation * Vector3.up;
		public Vector3 forward => rotation * Vector3.forward;

		public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
		public void Translate(Vector3 v) => position += rotation * v;
		public void Rotate(float x, float y, float z, Space relativeTo = Space.Self)
		{
			var q = Quaternion.Euler(x, y, z);
			if (relativeTo == Space.Self) localRotation = local * q;
			else rotation = q * rotation;
		}
		public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position, Vector3.up);
	}
}
