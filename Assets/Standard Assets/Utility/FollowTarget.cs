/*
 * Each frame, after Update calls, moves this object to target's position plus offset.
 */
using UnityEngine;

namespace UnityStandardAssets.Utility
{
	public partial class FollowTarget : MonoBehaviour
	{
		public FollowTarget()
		{
			this.offset = new Vector3(0f, 7.5f, 0f);
		}

		private void LateUpdate()
		{
			base.transform.position = this.target.position + this.offset;
		}
	}
}
