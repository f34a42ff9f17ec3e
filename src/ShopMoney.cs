/*
 * Goes from the shop back to the menu by showing the Menu panel, hiding the Shop panel and playing
 * the Button sound.
 */
using UnityEngine;
using UnityEngine.UI;
public class ShopMoney : MonoBehaviour
{
    public AudioSource Button;
    public AudioSource Back;
    public int CanSelectSkin;
    public GameObject Menu;
    public GameObject Shop;
     public void BackTomenu()
    {
        Menu.SetActive(true);
        Shop.SetActive(false);        
        Button.Play();
    }
}
