/*
 * Builds a horizontal row of panels from a prefab and snaps the content to the panel nearest its
 * position, scaling each panel by its distance from that position. Start lays out the panels and
 * records, for each one, the content x that brings it into place. FixedUpdate picks the nearest
 * panel and eases toward it unless scrolling(true) has been called.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ScrollSnap : MonoBehaviour {
	[Range(1,50)]
	public int panCount;
	[Range(0,1000)]
	public int panOffset;
	[Range(0,20)]
	public float snapSpeed;
	[Range(0,5)]
	public float scaleOffset;
	public GameObject panPrefab;

	private GameObject[] instPans;
	private Vector2[] panPos;
	private RectTransform contentRect;

	private int selectedPanID;
	private bool isScrolling;
	private Vector2 contentVector;

	private Vector2[] panScale;
	// Use this for initialization
	void Start () 
	{
		contentRect = GetComponent<RectTransform>();
		instPans = new GameObject[panCount];
		panPos = new Vector2[panCount];
		
		panScale = new Vector2[panCount];

		for(int i = 0; i < panCount; i++)
		{
			instPans[i] = Instantiate(panPrefab,transform,false);
			if(i==0) continue;
			// Each panel after the first sits one prefab width plus panOffset to the right of the
			// one before. With width 400 and offset 100, panels land at 0, 500 and 1000 relative
			// to the first.
			instPans[i].transform.localPosition = new Vector2(instPans[i-1].transform.localPosition.x + panPrefab.GetComponent<RectTransform>().sizeDelta.x + panOffset,instPans[i].transform.localPosition.y);
			
			// The snap target is the negated position, so content x -500 brings panel 1 to where
			// panel 0 began; panPos[0] keeps its zero default.
			panPos[i] = -instPans[i].transform.localPosition;
		}
	}
	
	void FixedUpdate () 
	{
		float nearestPos = float.MaxValue;
		
		for(int i = 0; i < panCount;i++)
		{
			float distance = Mathf.Abs(contentRect.anchoredPosition.x - panPos[i].x);
			if(distance < nearestPos)
			{
				nearestPos = distance;
				selectedPanID = i;
			}
			// Scale is scaleOffset times panOffset divided by distance, clamped to 0.5 through 1.
			// With offset 100 and scaleOffset 1, distance 200 gives 0.5 and distance 150 gives
			// 0.67. At distance 0 the division gives infinity, which clamps to 1 when scaleOffset
			// is positive.
			float scale = Mathf.Clamp(1/(distance/panOffset)*scaleOffset,.5f,1f);
			panScale[i].x = Mathf.SmoothStep(instPans[i].transform.localScale.x,scale,6*Time.fixedDeltaTime);
			panScale[i].y = Mathf.SmoothStep(instPans[i].transform.localScale.y,scale,6*Time.fixedDeltaTime);
			instPans[i].transform.localScale = panScale[i];
		}
		
		if(isScrolling) return;
		// SmoothStep uses t equal to snapSpeed times the fixed step. At 10 and 0.02, t is 0.2,
		// which closes about 10% of the remaining gap per step. The y of contentVector is never
		// set, so it stays 0.
		contentVector.x = Mathf.SmoothStep(contentRect.anchoredPosition.x,panPos[selectedPanID].x,snapSpeed*Time.fixedDeltaTime);
		contentRect.anchoredPosition = contentVector;
	}
	public void scrolling(bool scroll)
	{
		isScrolling = scroll;
	}
}
