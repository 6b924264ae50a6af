/*
 * Sets the continue prompt's text from the device's system language when the object starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpdateLanguageControllerForContinue : MonoBehaviour {
	public Text continueText;

	// Use this for initialization
	void Start () {
		// Runs only from Start, so a language change during play is not picked up while this
		// component lives.
		this.UpdateLanguageText ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	private void UpdateLanguageText()
	{
		// The checks are independent ifs on distinct enum values, so at most one matches. For any
		// other language, the text keeps whatever the Text component already held.
		if(Application.systemLanguage == SystemLanguage.English)
		{
			//英语
			this.continueText.text = "Continue?";
		}
		// Chinese and ChineseSimplified share one string, while ChineseTraditional gets its own
		// branch.
		if(Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.Chinese) 
		{
			//汉语
			this.continueText.text = "多条命?";
		}
		if(Application.systemLanguage == SystemLanguage.ChineseTraditional )
		{
			//繁体中文
			this.continueText.text = "復生?";
		}
		if(Application.systemLanguage == SystemLanguage.German )
		{
			//德语
			this.continueText.text = "belebung?";
		}
		if(Application.systemLanguage == SystemLanguage.Russian )
		{
			//俄文
			this.continueText.text = "Продолжить?";
		}
		if(Application.systemLanguage == SystemLanguage.French )
		{
			//法语
			this.continueText.text = "la relance?";
		}
		if(Application.systemLanguage == SystemLanguage.Japanese )
		{
			//日语
			this.continueText.text = "復活?";
		}
		if(Application.systemLanguage == SystemLanguage.Korean )
		{
			//韩文
			this.continueText.text = "회복?";
		}
		if(Application.systemLanguage == SystemLanguage.Portuguese)
		{
			//葡萄牙
			this.continueText.text = "renascimento?";
		}
		if(Application.systemLanguage == SystemLanguage.Spanish )
		{
			//西班牙
			this.continueText.text = "renacimiento?";
		}
	}
}
