using UnityEngine;

public class enemy_spawner : MonoBehaviour
{

     [SerializeField] private GameObject Enemy_1_prefab;


    // Start is called before the first frame update
    void Start()
    {
       
        for (int i = 0; i < 9; i++)
        {
            // The += moves the spawner itself one unit right before each spawn, so nine enemies
            // sit one unit apart, starting one unit right of its start.
            Instantiate(Enemy_1_prefab, transform.position += new Vector3(1, 0, 0), Quaternion.identity);
        }

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
