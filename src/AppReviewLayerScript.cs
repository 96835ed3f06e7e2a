/*
 * Each frame, a left click is raycast from the HUD camera; hitting a tagged review, feedback or
 * close button hides the review layer and shows the level-accomplished layer, first opening the
 * rating link or feedback mail.
 */
using UnityEngine;

public class AppReviewLayerScript : MonoBehaviour {

	public Camera HUDCamera;
	public GameObject AppReviewLayer;
	public GameObject LevelaccomplishedLayer;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetMouseButtonDown(0)) {
			Ray ray = HUDCamera.ScreenPointToRay(Input.mousePosition);

			RaycastHit hit;
			if (Physics.Raycast(ray, out hit)) {
				Debug.Log ("button hit tag "+hit.collider.tag);

				if (hit.collider.tag == "ReviewButton") {
					AGameUtils.rateUsLink();	
					AppReviewLayer.SetActive(false);
					LevelaccomplishedLayer.SetActive(true); 
					// Only the review button sets this flag; feedback and close leave it
					// unchanged.
					Constants.isappreviewed = true;
				}
				if (hit.collider.tag == "FeedBack") {
					AGameUtils.SendFeedbackMail();	
					AppReviewLayer.SetActive(false);
					LevelaccomplishedLayer.SetActive(true);
				}

				if (hit.collider.tag == "CloseButton") {
					AppReviewLayer.SetActive(false);
					LevelaccomplishedLayer.SetActive(true);
				}
			}
		}



	}

}
