/*
 * Explodes a projectile on contact or after 3 seconds. Hitting a "cub" object destroys that
 * object. Hitting anything but "cub" or "arms" destroys, after 0.45 s, every cached "cub" within
 * 20 units of the contact. Contacts with "arms" are ignored.
 */
using UnityEngine;

public class missile : MonoBehaviour
{
    public GameObject maxExplosion;
		public GameObject[] cubes;
    // Use this for initialization
    void Start()
    {
			// The "cub" list is cached once here, so objects created later are never caught by the
			// area blast.
			cubes=GameObject.FindGameObjectsWithTag ("cub");
        // FinalExplosion and Destroy share the 3 s delay, so a missile that hits nothing still
        // makes an explosion.
        Invoke("FinalExplosion", 3f);
        Destroy(this.gameObject, 3);
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnCollisionEnter(Collision col)
    {
			print ("collision");
			if(col.gameObject.tag=="cub")
			{
				ContactPoint contact= col.contacts[0];
				 
				 
				 
				 
				GameObject explosion1 = Instantiate (maxExplosion, contact.point, transform.rotation) as GameObject;

				Destroy (col.gameObject);

				Destroy (this.gameObject);
				Destroy (explosion1, 1);
			}
			else 
			{
				if(col.gameObject.tag == "arms")
				{
				}
				else
				{
					ContactPoint contact = col.contacts [0];
					GameObject explosion1 = Instantiate (maxExplosion, contact.point, transform.rotation) as GameObject;


					for (int i = 0; i < cubes.Length; i++)
					{
						if(cubes[i]!=null)
						{
							float distance=Vector3.Distance (cubes [i].transform.position, contact.point);
							if(distance<20)
								Destroy (cubes [i],0.45f);
						}
					}

					Destroy (explosion1, 1);
					Destroy (this.gameObject);
				}

			}
    }

    void FinalExplosion()
    {
        GameObject explosion1 = Instantiate(maxExplosion, transform.position, transform.rotation) as GameObject;
        Destroy(explosion1, 1);
    }
}
