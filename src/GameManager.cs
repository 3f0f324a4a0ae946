/*
 * Runs a round: StartNewGame resets the score and starts a coroutine that spawns a random prefab
 * every GenerateSpeed seconds while gameStart holds. Targets report through updateScore and
 * gameOver, which clear gameStart to stop spawning and clicks. reStart reloads the scene to reset
 * everything.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public List<GameObject> prefab;
    public float GenerateSpeed=1f;
    public bool gameStart;
    public float score;
    public TextMeshProUGUI scoreText;
    public GameObject gameover;
    public GameObject mainMenu;
    // Start is called before the first frame update
    void Start()
    {
       
    }
    IEnumerator spawnPrefab()
    {
        // The wait comes before each spawn, and the loop re-checks gameStart after it, so
        // nothing appears after game over.
        yield return new WaitForSeconds(GenerateSpeed);
        while (gameStart)
        {
            int index = UnityEngine.Random.Range(0, prefab.Count);
           Instantiate(prefab[index]);
            yield return new WaitForSeconds(GenerateSpeed);
        }
    }
    public void updateScore(float addscore)
    {
        score += addscore;
        scoreText.text = "Your Score:" + score.ToString();
        // Only a negative running total ends the round here, so negative point values are what can
        // lose it.
        if (score < 0)
        {
            gameStart = false;
            gameOver();
        }
    }
    public void gameOver()
    {
        gameStart = false;
        
        gameover.SetActive(true);
       
    }
    public void reStart()
    {
        //重新加载当前场景，以重置游戏
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
    public void StartNewGame(int diff)
    {
        mainMenu.SetActive(false);
        // Higher difficulty shortens the spawn interval, for example 1 / 3 gives about 0.33 s. The
        // change lasts until reStart reloads the scene.
        GenerateSpeed /= diff;
        gameStart = true;
        score = 0;
        scoreText.text = "Your Score:" + score.ToString();
       StartCoroutine(spawnPrefab());
    }

    
}
