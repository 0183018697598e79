using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// SimplePlayerMove reads speed as units per second and scales it by Time.deltaTime.
/// </summary>
public class Player : MonoBehaviour
{
    // Stats
    public float speed = 5f;

    public int health;
    public int maxHealth;

    public int vitality;
    public int maxVitality;

    public float strength = 1.0f;

    public int jumpStrength;

    // Inventory
    public List<GameObject> inventory = new List<GameObject>();
    public List<GameObject> equippedItems = new List<GameObject>();

    // Start is called before the first frame update
    void Start()
    {

    }
    // Update is called once per frame
    void Update()
    {

    }



}
