using System;
using System.Collections;
using System.Linq;

using UnityEngine;

//A class for animal instantiation
//Exactly as Generate script is
//only different moves and stores monkeys
public class GenerateMonkeys : MonoBehaviour 
{
    public GameObject[] monkeys;
	
	//store instances of the animals. Check when to destroy them.
	private Camera cam;
	private ArrayList instances = new ArrayList();
	//for objects inside camera's view
	private Plane[] planes;
    private float move = 0.1f;

    private int time;
    private int nextTime;
	
	// Use this for initialization
	void Start () 
    {
		//get viewport of camera
		cam = Camera.main;
		planes = GeometryUtility.CalculateFrustumPlanes(cam);

        // The int overload of Random.Range excludes the max, so this gives 5 to 9 seconds. The
        // same value sets both the first spawn and every repeat.
        float interval = UnityEngine.Random.Range(5, 10);

		InvokeRepeating("CreateMonkey", interval, interval);	
	}

    void FixedUpdate()
    {
        int i = 0;
        // Every animal moves each fixed step. Its direction comes from its copied prefab name, and
        // names outside the two lists are not moved.
        foreach (GameObject monkey in instances)
        {
            //each type of animal has a name attached to it - deterrment of direction of movement
            //move monkeys simultaneously right
            if (monkey.name.Equals("WalkingMonkeyRight") || monkey.name.Equals("BearRight") || monkey.name.Equals("CrocRight") || monkey.name.Equals("RihnoRight"))
            {
                // 0.1 units per fixed step is 5 units a second at the default 0.02 s step.
                move = 0.1f;
                monkey.transform.position = new Vector3(monkey.transform.position.x + move, monkey.transform.position.y, monkey.transform.position.z);
                // Past x 20 on the right, or -10 on the left, the animal is off screen and gets
                // removed.
                if (monkey.transform.position.x > 20)
                {
                    //destroy item once it has walked off the right of the screen
                    DestroyGameObject(monkey, i);
                    // The break is needed because the list just changed mid-enumeration. Animals
                    // later in the list skip their move for this step.
                    break;
                }
            }
            else if (monkey.name.Equals("WalkingMonkeyLeft") || monkey.name.Equals("BearLeft") || monkey.name.Equals("CrocLeft") || monkey.name.Equals("RihnoLeft"))
            {
                move = -0.1f;
                monkey.transform.position = new Vector3(monkey.transform.position.x + move, monkey.transform.position.y, monkey.transform.position.z);
                if (monkey.transform.position.x < -10)
                {
                    //destroy item once it has walked off the left of the screen
                    DestroyGameObject(monkey, i);
                    break;
                }
            }
            i++;
        }
    }
	
	void CreateMonkey () 
    {
        int index = UnityEngine.Random.Range(0, monkeys.Length);
        GameObject instance = (GameObject)Instantiate(monkeys[index]);
        instance.name = monkeys[index].name;
        instances.Add(instance);                                       //add it to the instances array
	}

    //method is passed an item that needs to be destroyed
    //it is removedd from instances array and also physically destroyed
    public void DestroyGameObject(GameObject obj, int index)                     //method is passed a game object that needs to be destroyed
    { 
        // RemoveAt uses the loop counter, which matches obj's position because i counts every
        // element before it.
        instances.RemoveAt(index);
        Destroy(obj);
	}
}
