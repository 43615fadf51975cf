using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Shows exactly one of five buttons at a time and steps through them in a ring with nextOption and
/// previousOption. optionNumber values 1 to 5 select corto1, level1, level2, level3 and corto2 in
/// that order.
/// </summary>
public class SliderMenu : MonoBehaviour {
	
	public Button corto1;
	public Button level1;
	public Button level2;
	public Button level3;
	public Button corto2;
	
	private int optionNumber;
	
	// Use this for initialization
	void Start () {
		// Start forces the first option, so the visibility the buttons had in the scene does not
		// matter.
		optionNumber=1;
		
		optionSelection();
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void optionSelection(){
		// Every case hides the other four buttons, leaving exactly one visible. A number outside 1
		// to 5 matches no case and leaves visibility unchanged.
		switch (optionNumber){
		case 1:
			corto1.gameObject.SetActive(true);
			level1.gameObject.SetActive(false);
			level2.gameObject.SetActive(false);
			level3.gameObject.SetActive(false);
			corto2.gameObject.SetActive(false);
			break;
		case 2:
			corto1.gameObject.SetActive(false);
			level1.gameObject.SetActive(true);
			level2.gameObject.SetActive(false);
			level3.gameObject.SetActive(false);
			corto2.gameObject.SetActive(false);
			break;
		case 3:
			corto1.gameObject.SetActive(false);
			level1.gameObject.SetActive(false);
			level2.gameObject.SetActive(true);
			level3.gameObject.SetActive(false);
			corto2.gameObject.SetActive(false);
			break;
		case 4:
			corto1.gameObject.SetActive(false);
			level1.gameObject.SetActive(false);
			level2.gameObject.SetActive(false);
			level3.gameObject.SetActive(true);
			corto2.gameObject.SetActive(false);
			break;
		case 5:
			corto1.gameObject.SetActive(false);
			level1.gameObject.SetActive(false);
			level2.gameObject.SetActive(false);
			level3.gameObject.SetActive(false);
			corto2.gameObject.SetActive(true);
			break;
		}
	}
	
	public void nextOption(){
		optionNumber+=1;
		// Wraps forward, so the option after 5 is 1.
		if (optionNumber > 5) {
			optionNumber=1;
		}
		optionSelection ();
	}
	
	public void previousOption(){
		optionNumber-=1;
		// Wraps backward, so the option before 1 is 5.
		if (optionNumber < 1) {
			optionNumber=5;
		}
		optionSelection ();
	}
}
