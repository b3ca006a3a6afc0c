using UnityEngine;

namespace UnityStandardAssets.Utility
{
	public partial class FollowTarget
	{
		/// <summary>
		/// Public fields, so they are serialized and set in the Inspector.
		/// </summary>
		public Transform target;

		public Vector3 offset;
	}
}
