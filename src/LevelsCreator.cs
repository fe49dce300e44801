using System;
using System.Xml.Serialization;

using UnityEngine;

//used to handle the texts that get auttomatically updated on the buttons for each level
public class LevelsCreator : MonoBehaviour 
{
    //store the text meshes here
    public TextMesh l1;
    public TextMesh l2;
    public TextMesh l3;
    public TextMesh l4;
    public TextMesh l5;
    public TextMesh l6;
    public TextMesh l7;

    private DetailsManager details;

    /// <summary>
    /// Mode must be set before this scene loads. Any value other than classic gets the unnumbered
    /// labels.
    /// </summary>
    void Start()
    {
        string mode = DetailsManager.mode;
        //since the arcade mode is a more fast passed game, no level numbers are applied to button in that mode
        //this doesn't matter in classic mode, since it has n levels, unlike the arcade which originally had 3
        if(mode.Equals("classic"))
        {
            l1.text = "1. The Jungle";
            l2.text = "2. The Lake";
            l3.text = "3. Farms";
            l4.text = "4. Mountains";
            // The \n splits long names over two lines so they fit on the buttons.
            l5.text = "5. River \n  Banks";
            l6.text = "6. The \nVolcano";
            l7.text = "7. Starry \nNight";
        }
        else
        {
            l1.text = "Jungle";
            l2.text = "Lake";
            l3.text = "Farms";
            l4.text = "Mountains";
            l5.text = "River \nBanks";
            l6.text = "Volcano";
            l7.text = "Starry \nNight";
        }
	}
}
