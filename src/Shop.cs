/*
 * Lets the player choose shield and sword quantities with arrow buttons and buy them at 30 coins
 * each against the totals held in SaveData. Pending counts live only in this component. Buy moves
 * them into SaveData, deducts the coins, refreshes all three labels and saves.
 */
using UnityEngine;
using UnityEngine.UI;

public class Shop : MonoBehaviour {
	private GameObject SaveDataObj;
	private SaveData saveData;
	public Text Coins;  
	public Text ShieldAll;
	public Text SwordAll;
	public Text ShieldBuy;
	public Text SwordBuy;
	private int ShieldBuy_Int;
	private int SwordBuy_Int;
	
	private int Coins_Int;

	// Use this for initialization
	void Start () {
		SaveDataObj = GameObject.FindGameObjectWithTag("Save");
		saveData = SaveDataObj.GetComponent<SaveData> ();
		CoinsAll();
		TextShield ();
		TextSword ();
		
	}
	
	public void UpArrowShield(){
		ShieldBuy_Int++;
		TextShield ();
	}
	
	/// <summary>
	/// Counts never drop below zero. The up arrows have no cap, and Buy rejects any total the coins
	/// cannot cover.
	/// </summary>
	public void DownArrowShield(){
		if (ShieldBuy_Int!=0) {
			ShieldBuy_Int--;
			TextShield ();
		}
	}
	public void UpArrowSword(){
		SwordBuy_Int++;
		TextSword ();
	}
	
	public void DownArrowSword(){
		if (SwordBuy_Int!=0) {
			SwordBuy_Int--;
			TextSword ();
		}
	}
	private void TextShield(){
		ShieldBuy.text = ShieldBuy_Int.ToString();
		ShieldAll.text = saveData.DurabilityShieldINT.ToString ();
	}
	private void TextSword(){
		SwordBuy.text = SwordBuy_Int.ToString ();
		SwordAll.text = saveData.DurabilitySwordINT.ToString ();
	}
	
	public void CoinsAll(){
		Coins.text = saveData.CoinsINT.ToString ();
		
		
	}
	public void Buy(){
		// Each unit costs 30, so 2 shields and 3 swords cost 150. When coins fall short, nothing
		// changes and the pending counts stay.
		Coins_Int = (ShieldBuy_Int+SwordBuy_Int) * 30;
		if (Coins_Int <= saveData.CoinsINT) {
			
			saveData.DurabilitySwordINT+=SwordBuy_Int;
			SwordBuy_Int=0;
			saveData.DurabilityShieldINT+=ShieldBuy_Int;
			ShieldBuy_Int=0;
			TextSword ();
			TextShield ();
			saveData.CoinsINT -= Coins_Int;
			CoinsAll();
			saveData.Save();
		}
	}
}
