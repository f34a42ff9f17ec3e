/*
 * Clicking this swatch copies its material to SCube and saves the swatch's object name under
 * PlayerPrefs "Color". Update sets SCube back to MCube's material every frame.
 */
using UnityEngine;
using UnityEngine.UI;
public class SaveColor : MonoBehaviour
{
    public GameObject SCube;
    public GameObject MCube;
    public GameObject[] colors;
    public string i;
    public void Update()
    {
        SCube.GetComponent<MeshRenderer>().material = MCube.GetComponent<MeshRenderer>().material;        
    }
    public void OnMouseDown()
    {
        SCube.GetComponent<MeshRenderer>().material = gameObject.GetComponent<MeshRenderer>().material;        
        Debug.Log(gameObject.name);
        PlayerPrefs.SetString("Color", gameObject.name);     
    }
}
