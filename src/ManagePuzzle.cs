/*
 * A rotation puzzle that guards a chest. On Start, an unsolved puzzle sets each part to a random
 * angle taken from the first three entries of nums. CheckPuzzle runs after a part turns and opens
 * the chest once all 25 checked parts sit at z = 0. Solving it saves 3 under the GameObject's
 * name, so on later loads the chest opens at once and this component removes itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class ManagePuzzle : MonoBehaviour
{
    public GameObject[] parts;
    public bool BistPnj;
    public Color zrd;
    public Color def;
    public Animator ChestAnim;
    public GameObject loot;
    public puzlleOpen PuzleOpen;
    public GameObject btn;
    public GameObject closeBtn;
    bool Done;
    public int[] nums;
    public SpriteRenderer MiniIcon;
    // Start is called before the first frame update
    void Start()
    {
        // The saved state uses the GameObject's name as its key, so two puzzles with the same name
        // share one solved state.
        if(PlayerPrefs.GetInt(this.gameObject.name)==3){
            Done = true;
            MiniIcon.color = Color.gray;
            ChestAnim.SetTrigger("open");
            btn.SetActive(false);
            closeBtn.GetComponent<Button>().enabled = false;
            Destroy(this.GetComponent<ManagePuzzle>());
        }else{
        for(int i = 0;i<parts.Length;i++){
            // Random.Range with int bounds leaves out the upper bound, so RD is 0, 1 or 2. nums
            // needs at least three entries, and any entry past index 2 is never chosen.
            int RD= Random.Range(0,3);
            parts[i].transform.eulerAngles = new Vector3(0f, 0f, nums[RD]);
        }}
    }
    public void CheckPuzzle(){
        // No check happens unless BistPnj is set. Done stops the chest from opening a second time.
        if(BistPnj && !Done){
        // Angles are compared exactly with 0. Only parts 0 to 24 are checked, so parts needs at
        // least 25 entries.
        if(parts[0].transform.eulerAngles.z == 0f && parts[1].transform.eulerAngles.z == 0f &&parts[2].transform.eulerAngles.z == 0f &&
        parts[3].transform.eulerAngles.z == 0f &&parts[4].transform.eulerAngles.z == 0f &&
        parts[5].transform.eulerAngles.z == 0f &&parts[6].transform.eulerAngles.z == 0f &&
        parts[7].transform.eulerAngles.z == 0f &&parts[8].transform.eulerAngles.z == 0f &&
        parts[9].transform.eulerAngles.z == 0f &&parts[10].transform.eulerAngles.z == 0f &&
        parts[11].transform.eulerAngles.z == 0f && parts[12].transform.eulerAngles.z == 0f &&
        parts[13].transform.eulerAngles.z == 0f && parts[14].transform.eulerAngles.z == 0f &&
        parts[15].transform.eulerAngles.z == 0f && parts[16].transform.eulerAngles.z == 0f &&
        parts[17].transform.eulerAngles.z == 0f && parts[18].transform.eulerAngles.z == 0f &&
        parts[19].transform.eulerAngles.z == 0f && parts[20].transform.eulerAngles.z == 0f &&
        parts[21].transform.eulerAngles.z == 0f && parts[22].transform.eulerAngles.z == 0f &&
        parts[23].transform.eulerAngles.z == 0f && parts[24].transform.eulerAngles.z == 0f){
            PuzleOpen.ClosePuzzle();
            loot.SetActive(true);
            MiniIcon.color = Color.gray;
            ChestAnim.SetTrigger("open");
            PuzleOpen.btn.SetActive(false);
            PlayerPrefs.SetInt(this.gameObject.name, 3);
            // Every part is tinted zrd once solved.
            for(int i = 0;i<parts.Length;i++){
               parts[i].gameObject.GetComponent<Image>().color = zrd;
            }
            Done = true;
            btn.SetActive(false);
            closeBtn.GetComponent<Button>().enabled = false;
            Destroy(this.GetComponent<ManagePuzzle>());
        }}
    }
}
