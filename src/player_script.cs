/*
 * Moves the player one unit per press of W, A, S or D, and on Space spawns a Pew_prefab instance
 * spawn_height above the player.
 */
using UnityEngine;

public class player_script : MonoBehaviour
{

    float move_amount = 1;

    float spawn_height = 0.6f;

    [SerializeField] private GameObject Pew_prefab;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // GetKeyDown is true only on the press frame, so a held key moves once; separate ifs let
        // keys pressed in one frame combine, so W plus D steps diagonally.
        if (Input.GetKeyDown(KeyCode.W))
        {
            transform.position += new Vector3(0, move_amount, 0);
        }

        if (Input.GetKeyDown(KeyCode.D))
        {
            transform.position += new Vector3(move_amount, 0, 0);
        }

        if (Input.GetKeyDown(KeyCode.A))
        {
            transform.position += new Vector3(-move_amount, 0, 0);
        }

        if (Input.GetKeyDown(KeyCode.S))
        {
            transform.position += new Vector3(0, -move_amount, 0);
        }


        if (Input.GetKeyDown(KeyCode.Space))
        {
            Vector3 spawnpos = transform.position + new Vector3(0, spawn_height, 0);

            Instantiate(Pew_prefab, spawnpos, Quaternion.identity);
        }

    }


}
