using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class TheStack : MonoBehaviour
{
    public GameObject player;
    public GameObject baseTile;

    private GameObject top;
    private GameObject sliding;
    private Vector3 target;
    private int tiles, score, accuratePlacements, diamonds;
    private float speed = 4f;
    private float distance = 4f;

    // The game waits behind the main menu until TabToPlay sets the time scale back to 1.
    void Start()
    {
        Time.timeScale = 0;
        top = baseTile;
    }

    // Called by the bird's feet when they land on a Ground tile.
    public void Jumping()
    {
        if (sliding != null)
        {
            return;
        }
        if (top != baseTile)
        {
            score++;
        }

        // The next tile slides in along x and along z by turns, towards its place on top of the stack.
        tiles++;
        Vector3 size = baseTile.transform.localScale;
        target = top.transform.position + Vector3.up * size.y;
        sliding = new GameObject("Tile " + tiles);
        sliding.tag = "Ground";
        sliding.transform.localScale = size;
        sliding.transform.position = target + (tiles % 2 == 1 ? new Vector3(-distance, 0, 0) : new Vector3(0, 0, -distance));
        sliding.AddComponent<BoxCollider>();
    }

    void Update()
    {
        if (sliding == null)
        {
            return;
        }
        sliding.transform.position = Vector3.MoveTowards(sliding.transform.position, target, speed * Time.deltaTime);
        if ((sliding.transform.position - target).magnitude > 0)
        {
            return;
        }

        // The tile is in place: a bird just above it, still in the air, jumped at the last moment.
        top = sliding;
        sliding = null;
        float height = top.transform.localScale.y;
        float above = player.transform.position.y - (target.y + height / 2);
        if (player.GetComponent<Rigidbody>().velocity.y != 0 && above > 0 && above <= height)
        {
            accuratePlacements++;
            diamonds++;
        }
    }

    public void EndGame()
    {
        PlayerPrefs.SetInt("score", score);
        PlayerPrefs.SetInt("TotalScore", PlayerPrefs.GetInt("TotalScore") + score);
        PlayerPrefs.SetInt("AccuratePlacement", PlayerPrefs.GetInt("AccuratePlacement") + accuratePlacements);
        PlayerPrefs.SetInt("Diamond", PlayerPrefs.GetInt("Diamond") + diamonds);
        GPGManager.Instance.postScore(score);
        StartCoroutine(Restart());
    }

    // Two seconds, while the bird's fall sound plays, then the menu comes back with the new score.
    IEnumerator Restart()
    {
        yield return new WaitForSeconds(2f);
        SceneManager.LoadScene("Stack");
    }
}
