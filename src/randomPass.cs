/*
 * A chest locked by a code. Start makes six small sums and differences, shows each as a clue
 * running down the screen, and joins their results into the password. The keypad adds digits with
 * Tap, removes them with back and checks the code with Enter. A correct code opens the chest,
 * closes the puzzle view, shows the loot and saves 1 under the GameObject's name. A chest that is
 * already open is shown open and tidied up on Start.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class randomPass : MonoBehaviour
{
    public Text Pass1;
    public Text Pass2;
    public Text Pass3;
    public Text Pass4;
    public Text Pass5;
    public Text Pass6;
    int adadAvl;
    int adadDovom;
    int adadAvl2;
    int adadDovom2;
    int adadAvl3;
    int adadDovom3;
    int adadAvl4;
    int adadDovom4;
    int adadAvl5;
    int adadDovom5;
    int adadAvl6;
    int adadDovom6;
    int hasl;
    int hasl2;
    int hasl3;
    int hasl4;
    int hasl5;
    int hasl6;
    public string password;
    public string CurPass;
    public Text PassTxt;
    int Numbr;
    public Animator ChestAnim;
    public puzlleOpen puzleOpn;
    public GameObject Loot;
    public SpriteRenderer MiniIcon;
    void Start()
    {
         // Int ranges leave out the upper bound. Sums are 1–5 plus 0–4, giving 1 to 9, and
         // differences are 5–9 minus 1–4, giving 1 to 8. So every result is one digit and the
         // password is always six digits long.
         adadAvl = Random.Range(1, 6);
         adadDovom = Random.Range(0, 5);
         adadAvl2 = Random.Range(5, 10);
         adadDovom2 = Random.Range(1, 5);
         adadAvl3 = Random.Range(1, 6);
         adadDovom3 = Random.Range(0, 5);
         adadAvl4 = Random.Range(5, 10);
         adadDovom4 = Random.Range(1, 5);
         adadAvl5 = Random.Range(1, 6);
         adadDovom5 = Random.Range(0, 5);
         adadAvl6 = Random.Range(5, 10);
         adadDovom6 = Random.Range(1, 5);
         hasl = adadAvl + adadDovom;
         hasl2 = adadAvl2 - adadDovom2;
         hasl3 = adadAvl3 + adadDovom3;
         hasl4 = adadAvl4 - adadDovom4;
         hasl5 = adadAvl5 + adadDovom5;
         hasl6 = adadAvl6 - adadDovom6;
         // Each clue puts one part per line. For example, 3 and 4 show as 3, +, 4, =, (1), and 7
         // becomes the first digit.
         Pass1.text = adadAvl + "\n+\n" + adadDovom + "\n=\n(1)";
         Pass2.text =  adadAvl2 + "\n-\n" + adadDovom2 + "\n=\n(2)";
         Pass3.text = adadAvl3 + "\n+\n" + adadDovom3 + "\n=\n(3)";
         Pass4.text =  adadAvl4 + "\n-\n" + adadDovom4 + "\n=\n(4)";
         Pass5.text = adadAvl5 + "\n+\n" + adadDovom5 + "\n=\n(5)";
         Pass6.text =  adadAvl6 + "\n-\n" + adadDovom6 + "\n=\n(6)";
         // For example, results 7, 6, 2, 5, 9 and 3 give "762593".
         password = hasl.ToString() + hasl2.ToString()+hasl3.ToString()+ 
         hasl4.ToString()+hasl5.ToString()+hasl6.ToString();
         if(PlayerPrefs.GetInt(this.gameObject.name)==1){
             MiniIcon.color = Color.gray;
             ChestAnim.SetTrigger("open");
             Destroy(puzleOpn.gameObject);
             Destroy(this.GetComponent<randomPass>());
             Destroy(Loot);
         }
    }

    // Update is called once per frame
    void Update()
    {
       
    }
    public void Tap(string Adad){
        // Digits past six are ignored, to match the password length. Numbr counts the digits
        // entered.
        if(Numbr<6){
        CurPass += Adad;
        Numbr++;
        PassTxt.text = CurPass;
        }
       
    }
    public void back(){
        // Pressing back on an empty entry changes nothing.
        if(CurPass.Length>=1){
            CurPass = CurPass.Remove(CurPass.Length - 1);
            Numbr--;
        }
        PassTxt.text = CurPass;
    }
    public void Enter(){
        if(CurPass == password){
         ChestAnim.SetTrigger("open");
         MiniIcon.color = Color.gray;
         puzleOpn.ClosePuzzle();
         Destroy(this.GetComponent<randomPass>());
         Destroy(puzleOpn.gameObject);
         Loot.SetActive(true);
         PlayerPrefs.SetInt(this.gameObject.name, 1);
        }else{
                PassTxt.text = "";
                CurPass = "";       
                Numbr = 0;
            }
    }
}
