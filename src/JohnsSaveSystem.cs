/*
 * Keeps the player's look sensitivity and saved transform in PlayerPrefs. Start reads a normal and
 * a zoom sensitivity and applies the normal one to the player's mouse look. Update then switches
 * between the two each frame, depending on whether the zoom touch button is pressed or toggled.
 * SavePlayer and LoadPlayer move the player's position and euler rotation through the six float
 * fields into and out of six PlayerPrefs keys.
 */
using UnityEngine;
using ControlFreak2;
public class JohnsSaveSystem : MonoBehaviour
{
    public float PlayerX; //player position
    public float PlayerY;
    public float PlayerZ;
    public float rPlayerX; //player rotation
    public float rPlayerY;
    public float rPlayerZ;
    public GameObject ButtonZoomSprite;
    public GameObject AdvancedPlayerMobile;
    public bool isaimed;
    public int ads;
    public float slider = 2.85f;
    public float sliderzoom = 2.85f;

    // Use this for initialization
    void Start()
    {
      
        // PlayerPrefs.GetFloat returns 0 for a missing key, so on a first run both reads give 0,
        // which the checks below replace.
        slider = PlayerPrefs.GetFloat("slider");
        sliderzoom = PlayerPrefs.GetFloat("sliderzoom");

        // A stored 0 is handled the same as no value: it becomes 2.85 and is written back, so a
        // zero sensitivity is never kept.
        if (slider == 0)
        {
            slider = 2.85f;
            PlayerPrefs.SetFloat("slider", slider);
        }
        if (sliderzoom == 0)
        {
            sliderzoom = 2.85f;
            PlayerPrefs.SetFloat("sliderzoom", sliderzoom);
        }
        AdvancedPlayerMobile.GetComponent<UFPSControlFreak2Input>().MouseLookSensitivity.x = slider;
        AdvancedPlayerMobile.GetComponent<UFPSControlFreak2Input>().MouseLookSensitivity.y = slider;
       
    }

   
    private void Update()
    {
        // This is checked every frame, so sensitivity follows the button state at once; releasing
        // zoom restores slider.
        if (ButtonZoomSprite.GetComponent<TouchButton>().PressedOrToggled())
        {
            AdvancedPlayerMobile.GetComponent<UFPSControlFreak2Input>().MouseLookSensitivity.x = sliderzoom;
            AdvancedPlayerMobile.GetComponent<UFPSControlFreak2Input>().MouseLookSensitivity.y = sliderzoom;
        }
        else
        {
            AdvancedPlayerMobile.GetComponent<UFPSControlFreak2Input>().MouseLookSensitivity.x = slider;
            AdvancedPlayerMobile.GetComponent<UFPSControlFreak2Input>().MouseLookSensitivity.y = slider;
        }
    }

    public void SavePlayer()
    {
        Vector3 position = AdvancedPlayerMobile.transform.position;
        Vector3 rotation = AdvancedPlayerMobile.transform.eulerAngles;
        PlayerX = position.x;
        PlayerY = position.y;
        PlayerZ = position.z;
        rPlayerX = rotation.x;
        rPlayerY = rotation.y;
        rPlayerZ = rotation.z;
        PlayerPrefs.SetFloat("PlayerX", PlayerX);
        PlayerPrefs.SetFloat("PlayerY", PlayerY);
        PlayerPrefs.SetFloat("PlayerZ", PlayerZ);
        PlayerPrefs.SetFloat("rPlayerX", rPlayerX);
        PlayerPrefs.SetFloat("rPlayerY", rPlayerY);
        PlayerPrefs.SetFloat("rPlayerZ", rPlayerZ);
    }
    public void LoadPlayer()
    {
        // Only PlayerX is checked, so if it exists the other five keys are read as they stand,
        // with 0 for any that are absent.
        if (!PlayerPrefs.HasKey("PlayerX"))
        {
            return;
        }
        PlayerX = PlayerPrefs.GetFloat("PlayerX");
        PlayerY = PlayerPrefs.GetFloat("PlayerY");
        PlayerZ = PlayerPrefs.GetFloat("PlayerZ");
        rPlayerX = PlayerPrefs.GetFloat("rPlayerX");
        rPlayerY = PlayerPrefs.GetFloat("rPlayerY");
        rPlayerZ = PlayerPrefs.GetFloat("rPlayerZ");
        AdvancedPlayerMobile.transform.position = new Vector3(PlayerX, PlayerY, PlayerZ);
        AdvancedPlayerMobile.transform.eulerAngles = new Vector3(rPlayerX, rPlayerY, rPlayerZ);
    }
}
