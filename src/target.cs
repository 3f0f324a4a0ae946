/*
 * Launches each spawned target upward with random spin from a random x at the bottom. It scores
 * the target when clicked during a round, and ends the round if a target not tagged bad reaches a
 * trigger.
 */
using UnityEngine;

public class target : MonoBehaviour
{
    private Rigidbody rb;
    private GameManager gameManager;
    public float point;
    public ParticleSystem bangParticle;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        gameManager = FindObjectOfType<GameManager>();
        // Integer Random.Range excludes its maximum, so the impulse is 12 to 15 and the x position
        // below is -4 to 3.
        rb.AddForce(Vector3.up * Random.Range(12, 16), ForceMode.Impulse);
        rb.AddTorque(Random.Range(-20, 20), Random.Range(-10, 10), Random.Range(-20, 20));
        transform.position= new Vector3(Random.Range(-4,4), -2);
    }

    public void OnMouseDown()
    {
        if (gameManager.gameStart)
        {
            Instantiate(bangParticle, transform.position, bangParticle.transform.rotation);
            Destroy(gameObject);
            gameManager.updateScore(point);
            
        }
        
        
    }
    public void OnTriggerEnter(Collider other)
    {
        if (gameObject.CompareTag("bad"))
        {
            Destroy(gameObject);
        }
        else { gameManager.gameOver(); }
       

    }


    // Update is called once per frame
    void Update()
    {
        
    }
}
