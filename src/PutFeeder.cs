/*
 * Fills a feeder with one unit of "yonje", or of "Don" when yonje is false, and records the
 * current "Day" under this object's name plus "feed day". On load, Start shows the feeder as
 * filled again when that record matches today; SheepHarvst reads the same key on the following day
 * to count wool growth.
 */
using UnityEngine;

public class PutFeeder : MonoBehaviour {
  public GameObject YonjeObjct;
  public GameObject Empty;
  public bool yonje;

  private void Start() {
    // A feeder never filled has no key, so on day 0 it does not show as filled.
    if (PlayerPrefs.HasKey(gameObject.name + "feed day") && PlayerPrefs.GetInt(gameObject.name + "feed day") == PlayerPrefs.GetInt("Day")) {
      YonjeObjct.SetActive(true);
      // The collider is turned off so a filled feeder cannot be clicked again that day.
      GetComponent<BoxCollider2D>().enabled = false;
    }
  }
  public void put() {
    if (yonje) {
      // Filling needs stock and an empty feeder; it costs one unit and gives 2 xp.
      if (PlayerPrefs.GetInt("yonje") >= 1 && YonjeObjct.activeSelf == false) {
        YonjeObjct.SetActive(true);
        GetComponent<BoxCollider2D>().enabled = false;
        PlayerPrefs.SetInt(gameObject.name + "feed day", PlayerPrefs.GetInt("Day"));
        PlayerPrefs.SetInt("yonje", PlayerPrefs.GetInt("yonje") - 1);
        PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + 2);
      } else if (PlayerPrefs.GetInt("yonje") < 1 && YonjeObjct.activeSelf == false) {
        // With no stock, spawns the Empty prefab at the origin; a feeder that is already filled
        // does nothing.
        Instantiate(Empty, new Vector2(0f, 0f), Quaternion.identity);
      }
    } else {
      if (PlayerPrefs.GetInt("Don") >= 1 && YonjeObjct.activeSelf == false) {
        YonjeObjct.SetActive(true);
        GetComponent<BoxCollider2D>().enabled = false;
        PlayerPrefs.SetInt(gameObject.name + "feed day", PlayerPrefs.GetInt("Day"));
        PlayerPrefs.SetInt("Don", PlayerPrefs.GetInt("Don") - 1);
        PlayerPrefs.SetInt("xp", PlayerPrefs.GetInt("xp") + 2);
      } else if (PlayerPrefs.GetInt("Don") < 1 && YonjeObjct.activeSelf == false) {
        Instantiate(Empty, new Vector2(0f, 0f), Quaternion.identity);
      }
    }
  }
}
