/*
 * On any collision, spawns the impact prefab at this bullet's position and rotation, waits 0.1
 * seconds, then destroys the bullet.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class machine_gun_bullet_collision : MonoBehaviour {

    public GameObject explosionImpact;

    IEnumerator OnCollisionEnter ()
    {
        Instantiate(explosionImpact, transform.position, transform.rotation);
		yield return new WaitForSeconds (0.1f);
        Destroy(gameObject);
		yield return null;
    }
}
