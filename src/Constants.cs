using UnityEngine;

/// <summary>
/// Settings for the App42 backend. Both keys must be replaced with real ones.
/// </summary>
public class Constants {
	//<!<<<<<<--------------------- please enter Api & Scarat Key for validating your database --->>>>>>>>>>>
	public string apiKey =  "YOUR_API_KEY"; 
	public string secretKey = "YOUR_SECRET_KEY";
	
	
	public string gameName="family prancis";
}
