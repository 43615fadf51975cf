using UnityEngine;

/// <summary>
/// The isometric projection: x runs right and up the screen, z left and up, y straight up.
/// </summary>
public static class Isometric
{
	private const float COS_30 = 0.8660254f;

	public static Vector2 IsoToScreen(Vector3 iso)
	{
		return new Vector2((iso.x - iso.z) * COS_30, (iso.x + iso.z) * 0.5f + iso.y);
	}
}
