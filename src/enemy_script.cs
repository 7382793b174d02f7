/*
 * Steps the enemy one unit along x each time time_to_move seconds pass, with the sign of move
 * choosing the direction; trigger contacts tagged right or left set move to -1 or 1.
 */
using UnityEngine;


public class enemy_script : MonoBehaviour
{
    float move = 1;

    [SerializeField] private float time_to_move;

    [SerializeField] private float time_left;

    

    // Start is called before the first frame update
    void Start()
    {
        time_left = time_to_move;
    }

    // Update is called once per frame
    void Update()
    {
        time_left -= Time.deltaTime;

        if (time_left <= 0)
        {
            transform.position += new Vector3(move, 0, 0);
            // Resetting to the full interval discards any overshoot, so steps lag slightly.
            time_left = time_to_move;
        }
        
        

        
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        

        if (other.gameObject.CompareTag("right"))
        {
            move = -1;
        }


        if (other.gameObject.CompareTag("left"))
        {
            move = 1;
        }

    }
}
