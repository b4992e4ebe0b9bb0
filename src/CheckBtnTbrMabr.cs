/*
 * Sets this object's Image sprite to match the Player's current weapon flag. For the gun, it also
 * shows a bullet counter: the saved bullet count over the capacity for the saved TirSkill level,
 * in red when empty. Start caches the references, so CheckSpriteBtn must run after it.
 */
using UnityEngine;
using UnityEngine.UI;
public class CheckBtnTbrMabr : MonoBehaviour
{
   public Sprite Tabr;
   public Sprite Kolang;
   public Sprite Shmshir;
   public Sprite fist;
   public Sprite Gun;
   private Player plyr;
   private Image Img;
   public GameObject TxtGun;
   private Text BulletTxt;
   public int[] MaxTir;
   private int SkillTir;
    // Start is called before the first frame update
    void Start()
    {
        plyr=FindObjectOfType<Player>();
        Img=gameObject.GetComponent<Image>();
        BulletTxt=TxtGun.GetComponent<Text>();
    }
   /// <summary>
   /// When several flags are set, the first in Tabar, Kolang, Selah, Gun order wins; with none set
   /// it falls back to fist.
   /// </summary>
   public void CheckSpriteBtn()
	{
	   if(plyr.Tabar)
	   {
		   Img.sprite=Tabr;
		   TxtGun.SetActive(false);
	   }
	   else if(plyr.Kolang)
	   {
		  Img.sprite=Kolang;
		  TxtGun.SetActive(false);
	   }
	   else if(plyr.Selah)
	   {
		  Img.sprite=Shmshir;
		  TxtGun.SetActive(false);
	   }
	   else if(plyr.Gun)
	   {
		  Img.sprite=Gun;
		  TxtGun.SetActive(true);
		  SkillTir=PlayerPrefs.GetInt("TirSkill");
		  CheckTir();
	   }
	   else
	   {
		  Img.sprite=fist;
		  TxtGun.SetActive(false);
	   }
	}
	
  /// <summary>
  /// Indexes MaxTir with SkillTir as last set by CheckSpriteBtn, zero before that; e.g. 7 bullets
  /// at level 1 with MaxTir {10,15} reads "7/15".
  /// </summary>
  public void CheckTir()
  {
	  int TedadTir=PlayerPrefs.GetInt("Bullet");
	  BulletTxt.text=TedadTir+"/"+MaxTir[SkillTir];
	  if(TedadTir>0)
	  {
		  BulletTxt.color=Color.white;
	  }
	  else
	  {
		  BulletTxt.color=Color.red;
	  }
  }
}
