/*
 * Each public method opens one fixed address through Application.OpenURL. Two of them use an app
 * URI scheme instead of https, so whether they open depends on the device handling that scheme.
 */
using UnityEngine;

public class instaLink : MonoBehaviour
{
   public void instaLinkk()
	{
	  Application.OpenURL("instagram://user?username=example_dev");
	}
	
	public void Aparat()
	{
	 Application.OpenURL("https://www.aparat.com/ExampleDev");
	}
	public void Youtube()
	{
	 Application.OpenURL("https://www.youtube.com/@examplestudio");
	}
	public void AparatWolf()
	{
	 Application.OpenURL("https://www.aparat.com/examplestudio");
	}
	public void instaLinkkWolf()
	{
	  Application.OpenURL("instagram://user?username=examplestudio");
	}
}
