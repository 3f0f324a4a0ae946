/*
 * Wires its Button to start a new round, passing this button's diff to GameManager.StartNewGame on
 * click as the spawn-interval divisor.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;


public class difficulty : MonoBehaviour
{
    private Button button;
    private GameManager gameManager;
    public int diff;
    // Start is called before the first frame update
    void Start()
    {
        button = GetComponent<Button>();
        gameManager= FindObjectOfType<GameManager>();
        
        button.onClick.AddListener(SetDifficulty);
        }

    void SetDifficulty()
    {
        gameManager.StartNewGame(diff);
    }
}
