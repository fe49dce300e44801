using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

//Class used to create instances of the fruits
public class Generate : MonoBehaviour 
{
	
    //array of the fruit objects
	public GameObject[] fruits;

    private GameObject fruit;
	private Camera cam;
	
	//store instances of the fruits. Check when to destroy them.
	private ArrayList instances = new ArrayList();
	
	//for objects inside camera's view
	private Plane[] planes;

	//used to store a list of names of items
	private ArrayList names = new ArrayList();
	
    /// <summary>
    /// Invoke the repeat functioon slowly
    /// use repeat to introduce objects at a rate of 0.8 seconds sufficient amount of space and time for the player to react to the obect		
    /// </summary>
	void Start () 
    {
		//get viewport of camera
		cam = Camera.main;
		planes = GeometryUtility.CalculateFrustumPlanes(cam);
        //Invoke the function in x amounts of seconds
		InvokeRepeating("CreateFruit", 0, 0.8f);	
	}

    /// Update function using fixedupdate function for all physics and animation related scripts
    void FixedUpdate()
    {
        //destroy item if y < -5
        //basket is at 2 which (-5) ensures item is out of screen 
        // At most one item is removed per fixed step. The break is needed because changing an
        // ArrayList during foreach makes the enumerator throw.
        foreach (GameObject fruit in instances)
        {
            Vector3 pos = fruit.transform.position;
            if (pos.y < -5)
            {
                // A fruit that falls past the basket costs a life.
                DetailsManager.currentLives--;
                DestroyGameObject(fruit);
                break;
            }
        }
    }

    /// <summary>
    /// Create Fruit Instace
    /// Each fruit object must have an item
    /// Give Instantiated fruit the random fruit name / get the name of the orginal fruit
    /// Then give it a rigidbody and add it to the instances array
    /// </summary>

	void CreateFruit () 
    {
        // The int overload of Random.Range leaves out the max, so each prefab has an equal chance.
        int index = UnityEngine.Random.Range(0, fruits.Length);   
        fruit = (GameObject)Instantiate(fruits[index]);
        // Copying the prefab name drops the "(Clone)" suffix, which BasketController's name checks
        // rely on.
        fruit.name = fruits[index].name;
       
        //allow item to have gravity
        fruit.AddComponent("Rigidbody2D");                              
        // A gravity scale of 0.1 keeps the fall slow enough to catch.
        fruit.rigidbody2D.gravityScale = 0.1f;
        instances.Add(fruit);                                       
	}
	 
    /// <summary>
    /// Method is passed an item that needs to be destroyed
    /// it is removedd from instances array and also physically destroyed
    /// </summary>
    /// <param name="obj"></param>
    public void DestroyGameObject(GameObject obj) 
    {                                                            
        // The item is removed from the list before Destroy so FixedUpdate never reads a destroyed
        // object.
        instances.Remove(obj);
        Destroy(obj);
	}
}
