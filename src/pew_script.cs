/*
 * Moves a shot upward by move_amount every half second; a trigger contact with an object tagged
 * enemy_collide destroys both objects, while one tagged top destroys only the shot.
 */
using UnityEngine;

public class pew_script : MonoBehaviour
{

    float move_amount =0.5f;

    float time_left;

    private float time_to_move = 0.5f; 

    // Start is called before the first frame update
    void Start()
    {
        time_left = time_to_move;       
    }

    // Update is called once per frame
    void Update()
    {
        time_left -= Time.deltaTime;

        if(time_left <= 0)
        {
            transform.position += new Vector3(0, move_amount, 0);
            time_left = time_to_move;
        }




    }


    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("enemy_collide"))
        {
            Destroy(other.gameObject);
            // Destroy takes effect at the end of the frame, so the top check below still runs.
            Destroy(gameObject);
        }

        if (other.gameObject.CompareTag("top"))
        {
            Destroy(gameObject);
        }

    }
}
