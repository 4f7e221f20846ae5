using UnityEngine;

public class Transparent : MonoBehaviour {

	private Material currentMaterial;
	private bool plus;
	public float alpha;

	// Use this for initialization
	void Start () {
		plus = true;
		// Renderer.material gives this renderer its own material copy, so fading leaves other
		// objects unchanged.
		currentMaterial = GetComponent<Renderer>().material;
		currentMaterial.color = new Color (currentMaterial.color.r, currentMaterial.color.g, currentMaterial.color.b, 0);
	}
	
	// Update is called once per frame
	void Update () {
		if (plus) {
			if(currentMaterial.color.a < alpha){
				// Alpha changes by one unit per second and may pass the target by one frame's
				// step.
				currentMaterial.color = new Color (currentMaterial.color.r, currentMaterial.color.g, currentMaterial.color.b, currentMaterial.color.a + Time.deltaTime);
			}
		}
		
		if(!plus){
			currentMaterial.color = new Color (currentMaterial.color.r, currentMaterial.color.g, currentMaterial.color.b, currentMaterial.color.a - Time.deltaTime);
			if(currentMaterial.color.a <= 0){
				// The material copy is this object's own, so it goes with it.
				Destroy(currentMaterial);
				Destroy(this.transform.gameObject);
			}
		}
	}

	public void setPlus(bool plus){
		this.plus = plus;
	}

}
