using UnityEngine;

/// <summary>
/// The top level object gets instantiated and attached to the specified bone.
/// Anything you attach to this point gets automatically detached when the item is changed,
/// and the parent object destroyed.
/// </summary>

[AddComponentMenu("NGUI/Examples/Item Attachment Point")]
public class InvAttachmentPoint : MonoBehaviour
{
	public InvBaseItem.Slot slot;

	GameObject mPrefab;
	GameObject mChild;

	/// <summary>
	/// The object that was attached to the point.
	/// </summary>

	public GameObject Attach (GameObject prefab)
	{
		// Attaching the same prefab again keeps the current child rather than reinstantiating it.
		if (mPrefab != prefab)
		{
			mPrefab = prefab;

			if (mChild != null)
			{
				Destroy(mChild);
			}

			if (mPrefab != null)
			{
				Transform t = transform;
				mChild = Object.Instantiate(mPrefab, t.position, t.rotation) as GameObject;
				Transform ct = mChild.transform;
				// Local transform is reset after parenting so the child sits exactly on the point
				// and takes its scale.
				ct.parent = t;
				ct.localPosition = Vector3.zero;
				ct.localRotation = Quaternion.identity;
				ct.localScale = Vector3.one;
			}
		}
		return mChild;
	}
}
