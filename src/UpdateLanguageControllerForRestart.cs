/*
 * Localizes the restart button label from Application.systemLanguage.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpdateLanguageControllerForRestart : MonoBehaviour {
	public Text resetText;
	
	// Use this for initialization
	void Start () {
		// Called only from Start, so the label is set once for this component's lifetime.
		this.UpdateLanguageText ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	private void UpdateLanguageText()
	{
		// Each language has its own independent if, and only one can match. An unlisted language
		// leaves the label unchanged.
		if(Application.systemLanguage == SystemLanguage.English)
		{
			//英语
			this.resetText.text = "RESTART";
		}
		// Both Chinese enum values and ChineseTraditional end up with the same string, but through
		// separate branches.
		if(Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.Chinese) 
		{
			//汉语
			this.resetText.text = "再玩一次";
		}
		if(Application.systemLanguage == SystemLanguage.ChineseTraditional )
		{
			//繁体中文
			this.resetText.text = "再玩一次";
		}
		if(Application.systemLanguage == SystemLanguage.German )
		{
			//德语
			this.resetText.text = "neustart";
		}
		if(Application.systemLanguage == SystemLanguage.Russian )
		{
			//俄文
			this.resetText.text = "перезагрузка";
		}
		if(Application.systemLanguage == SystemLanguage.French )
		{
			//法语
			this.resetText.text = "relancer";
		}
		if(Application.systemLanguage == SystemLanguage.Japanese )
		{
			//日语
			this.resetText.text = "一度遊んで";
		}
		if(Application.systemLanguage == SystemLanguage.Korean )
		{
			//韩文
			this.resetText.text = "게임 시작";
		}
		if(Application.systemLanguage == SystemLanguage.Portuguese)
		{
			//葡萄牙
			this.resetText.text = "Restart";
		}
		if(Application.systemLanguage == SystemLanguage.Spanish )
		{
			//西班牙
			this.resetText.text = "Reiniciar";
		}
	}
}
