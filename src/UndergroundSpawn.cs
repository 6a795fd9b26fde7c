/*
 * Moves the object along dir at speed units per second for time seconds with physics held off,
 * then returns it to physics and disables itself.
 */
using UnityEngine;

[System.Serializable]
public class UndergroundSpawn : MonoBehaviour
{
    public Vector3 dir=new Vector3(0, -1,0);
	public int speed=5;
	public float time=2;
	float endTime;

	void Start()
	{
		if(gameObject.rigidbody) gameObject.rigidbody.isKinematic = true;
		endTime = Time.time + time;
	}
	
	void Update()
	{	
			if (endTime > Time.time) 
			{
				gameObject.transform.Translate (dir * speed * Time.deltaTime);
			} 
			else 
			{
				if(gameObject.rigidbody) gameObject.rigidbody.isKinematic = false;
				this.enabled = false;
			}
	}
}
