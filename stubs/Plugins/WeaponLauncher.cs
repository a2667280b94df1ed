// Stand-in for the weapon system plug-in's launcher (outside code, not had here): written from its
// callers, it fires copies of its projectile prefab while it has ammo.
using UnityEngine;

public class WeaponLauncher : MonoBehaviour
{
	public GameObject Missile;
	public int Ammo;
	/// <summary>Lock-on state read by the HUD.</summary>
	public int currentOuter;

	public void Shoot()
	{
		if (Ammo <= 0) return;
		Ammo--;
		Instantiate(Missile, transform.position, transform.rotation);
	}
}
