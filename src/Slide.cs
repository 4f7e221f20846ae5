/*
 * Builds a horizontal swipe carousel of full-screen sprite pages laid one screen width apart, with
 * page indicators and a fill marker over the current one. Update reads the first touch, drags
 * every page with the finger, and on release either changes page or slides back. The fields
 * idPage, inMove and inAnim are shared state: while inAnim is set, slideImages moves the pages;
 * when idle, adjustPosition pins them in place. An optional button travels with one page.
 */
using UnityEngine;

public class Slide : MonoBehaviour {

	public Sprite[] sprites;
	public string[] animations;
	public Sprite indicatorSprite;
	public Sprite indicatorFillSprite;
	public float indicatorY;
	public GameObject imagePrefab;
	public GameObject indicatorPrefab;
	public GameObject indicatorFillPrefab;
	public float speed;
	public int pageButton;
	public float yButton;
	public Canvas canvas;
	public UnityEngine.UI.Button okayButton;

	private float minSwipeDistX;
	private float iniIndicatorX;
	private GameObject[] indicators;
	private GameObject indicatorFill;
	private Vector3 startPos;
	private Vector3 touchPosition;
	private GameObject[] images;
	private float factorScaleW;
	private float factorScaleH;
	private float worldW;
	private float worldH;
	private Vector3 worldPos;
	private int idPage;
	private bool left;
	private bool right;
	private bool inMove;
	private bool inAnim;

	// Use this for initialization
	void Start () {

		inMove = false;
		inAnim = false;
		idPage = 0;
		images = new GameObject[sprites.Length];

		// Take world scale in current resolution
		worldPos = Camera.main.ScreenToWorldPoint (new Vector3(Screen.width, Screen.height, 0));
		// Doubling the top-right corner gives the visible width and height when the camera is
		// centred on the origin; a swipe must cover a third of that width.
		worldW = worldPos.x * 2;
		worldH = worldPos.y * 2;
		minSwipeDistX = worldW / 3;

		// Take factor for scaling images
		factorScaleW = worldW / sprites[0].bounds.size.x;
		factorScaleH = worldH / sprites[0].bounds.size.y;

		// Turns the inspector value, a fraction of screen height, into world units: with worldH
		// 10, 0.4 becomes 4.
		indicatorY = worldH * indicatorY;
	
		// Create indicators, two widths apart and centred on x = 0
		iniIndicatorX = indicatorSprite.bounds.size.x * 2 * ((sprites.Length - 1) / 2f);
		iniIndicatorX = - iniIndicatorX;
		indicators = new GameObject[sprites.Length];
		for (int i = 0; i < indicators.Length; i++) {
			indicators[i] = (GameObject)Instantiate (indicatorPrefab);
			indicators [i].GetComponent<SpriteRenderer> ().sprite = indicatorSprite;
			indicators [i].transform.position = new Vector3 (iniIndicatorX + (i * (indicatorSprite.bounds.size.x * 2)), indicatorY, -1);
		}

		// Create indicator fill
		indicatorFill = (GameObject)Instantiate(indicatorFillPrefab);
		indicatorFill.GetComponent<SpriteRenderer> ().sprite = indicatorFillSprite;
		indicatorFill.transform.position = new Vector3 (iniIndicatorX, indicatorY, -2);

		createImages ();

	}
	
	// Update is called once per frame
	void Update () {

		if (Input.touchCount > 0) {
			Touch touch = Input.touches[0];
			switch (touch.phase) {
			
			case TouchPhase.Began: 
				startPos = Camera.main.ScreenToWorldPoint (new Vector3(touch.position.x, touch.position.y, 10));
				break;
			
			case TouchPhase.Moved:
				if(!inAnim){
					inMove = true;
					touchPosition = Camera.main.ScreenToWorldPoint(new Vector3(touch.position.x, touch.position.y, 10));
					// startPos.x minus touchPosition.x is positive when the finger moves left,
					// toward the next page; drags past the first or last page are ignored, but
					// touchPosition is still recorded.
					if(((idPage == 0) && ((startPos.x - touchPosition.x) < 0)) || ((idPage == (images.Length - 1)) && ((startPos.x - touchPosition.x) > 0))){
						// non deve fare nulla
					}else{
						moveTouch ();
					}
				}
				break;

			case TouchPhase.Ended:
				if(inMove){
					inMove = false;
					// With d as startPos.x minus touchPosition.x, a drag longer than a third of
					// the width changes page and a shorter one slides back. Each case checks
					// inAnim, so at most one fires; a d of exactly 0 or exactly minSwipeDistX
					// matches none, and the idle snap below restores the pages at once.
					if(!inAnim && (startPos.x - touchPosition.x > minSwipeDistX) && (idPage + 1 < images.Length)){
						idPage = idPage + 1;
						inAnim = true;
						left = true;
						right = false;
					}
					if(!inAnim && (startPos.x - touchPosition.x < minSwipeDistX) && (startPos.x - touchPosition.x > 0) && (idPage + 1 < images.Length)){
						inAnim = true;
						left = false;
						right = true;
					}
					if(!inAnim && (startPos.x - touchPosition.x < -minSwipeDistX) && (idPage - 1 >= 0)){
						idPage = idPage - 1;
						inAnim = true;
						left = false;
						right = true;
					}
					if(!inAnim && (startPos.x - touchPosition.x > -minSwipeDistX) && (startPos.x - touchPosition.x < 0) && (idPage - 1 >= 0)){
						inAnim = true;
						left = true;
						right = false;
					}

					setPositionIndicatorFill(idPage);

				}
				break;
			
			}

		}

		// Idle frames pin the pages to exact multiples of the width, removing any leftover drag or
		// overshoot.
		if (!inMove && !inAnim) {
			adjustPosition ();
		}

		if (inAnim) {
			slideImages();
		}

	}

	void createImages (){

		for (int i = 0; i < sprites.Length; i++) {

			GameObject image = (GameObject)Instantiate (imagePrefab);

			image.GetComponent<SpriteRenderer> ().sprite = sprites [i];
			// Page i starts one screen width per index to the right; scaling both axes by the
			// width factor fills the width and keeps the sprite's proportions.
			image.transform.position = new Vector3 (i * worldW, 0, 0);
			image.transform.localScale = new Vector3 (factorScaleW, factorScaleW, 0);
			if(animations[i] != string.Empty){
				image.GetComponent<Animator>().enabled = true;
				image.GetComponent<Animator>().Play(animations[i]);
			}

			// Create button
			if (i == (pageButton - 1)) {
				// The field is replaced by the instance, so later moves act on the copy.
				okayButton = (UnityEngine.UI.Button)Instantiate (okayButton);
				okayButton.GetComponent <RectTransform>().SetParent(canvas.transform);
				okayButton.transform.localScale = new Vector3(1, 1, 1);	
				okayButton.transform.position = new Vector3(image.transform.position.x, yButton, okayButton.transform.position.z);
			}

			images[i] = image;

		}

	}

	void slideImages(){
		if (left) {
			// Only page 0 is tested against its target of -worldW times idPage. With worldW 10,
			// speed 40 and a 0.016 s frame, pages move 0.64 per frame, and adjustPosition removes
			// the overshoot.
			if (images [0].transform.position.x > (-worldW * idPage)) {
				float positionX = 0;
				for (int i = 0; i < images.Length; i++) {
					GameObject image = images [i];
					positionX = image.transform.position.x;
					positionX = positionX + (-speed * Time.deltaTime);
					image.transform.position = new Vector3 (positionX, image.transform.position.y, image.transform.position.z);
					if (i == (pageButton - 1)){
						okayButton.transform.position = new Vector3(positionX, okayButton.transform.position.y, okayButton.transform.position.z);
					}
				}
			} else {
				adjustPosition ();
				inAnim = false;
				left = false;
				right = false;
			}
		}
		if (right) {
			if (images [0].transform.position.x < (-worldW * idPage)) {
				float positionX = 0;
				for (int i = 0; i < images.Length; i++) {
					GameObject image = images [i];
					positionX = image.transform.position.x;
					positionX = positionX + (speed * Time.deltaTime);
					image.transform.position = new Vector3 (positionX, image.transform.position.y, image.transform.position.z);
					if (i == (pageButton - 1)){
						okayButton.transform.position = new Vector3(positionX, okayButton.transform.position.y, okayButton.transform.position.z);
					}
				}
			} else {
				adjustPosition ();
				inAnim = false;
				left = false;
				right = false;
			}
		}

	}

	public void adjustPosition(){

		for (int i = 0; i < images.Length; i++) {
			// Page i sits at (i - idPage) times worldW, which centres the current page: with
			// idPage 1 and width 10, three pages sit at -10, 0 and 10.
			images[i].transform.position = new Vector3(i * worldW - idPage * worldW, images[i].transform.position.y, images[i].transform.position.z);
			if (i == (pageButton - 1)){
				okayButton.transform.position = new Vector3(i * worldW - idPage * worldW, okayButton.transform.position.y, okayButton.transform.position.z);
			}

		}

	}

	public void moveTouch(){

		for (int i = 0; i < images.Length; i++) {
			// The same layout shifted by the drag: with d equal to 3, the current page sits at -3
			// and follows the finger left.
			images[i].transform.position = new Vector3(i * worldW - idPage * worldW - (startPos.x - touchPosition.x), images[i].transform.position.y, images[i].transform.position.z);
			if (i == (pageButton - 1)){
				okayButton.transform.position = new Vector3(i * worldW - idPage * worldW - (startPos.x - touchPosition.x), okayButton.transform.position.y, okayButton.transform.position.z);
			}
		}

	}

	public void setPositionIndicatorFill(int idPage){

		// Uses the field this.idPage, not the parameter; on page 2 in the three-indicator example
		// the fill lands at x 1.
		indicatorFill.transform.position = new Vector3 (iniIndicatorX + this.idPage * (indicatorSprite.bounds.size.x * 2), indicatorFill.transform.position.y, indicatorFill.transform.position.z);

	}

}
