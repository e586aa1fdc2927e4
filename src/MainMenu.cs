/*
 * Drives the main menu's intro. Start hides both titles, makes sure the two background audio
 * sources are playing, and then either runs the logo on the first visit (tracked by a flag on
 * GameManager.Instance) or places the menu at the origin and starts the animation chain. The chain
 * runs through string names: a tween step passes the name of the next method, so Title2 leads to
 * BuletsM, its last call leads to GunM, and GunM leads to BtnsM. Renaming any of these methods
 * without changing the matching strings breaks the chain.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class MainMenu : MonoBehaviour
{
    iTweens ITween = new iTweens();

    // Use this for initialization
    void Start()
    {
        Screen.fullScreen = false;

        for (int i = 1; i <= 2; i++)
        {
            // Scale 0 hides Title1 and Title2 until StartMenuObjects scales them back to 1.
            ITween.LocalScale("Title" + i, 0, 0);
        }

        if (!GameObject.Find("BgSounds").GetComponent<AudioSource>().isPlaying)
        {
            GameObject.Find("BgSounds").GetComponent<AudioSource>().Play();
        }

        if (!GameObject.Find("Bg2Sound").GetComponent<AudioSource>().isPlaying)
        {
            GameObject.Find("Bg2Sound").GetComponent<AudioSource>().Play();
        }

        // The flag is set before the logo starts, so returning to this scene later skips the logo
        // and shows the menu at once.
        if (GameManager.Instance.b_IsFirstTime == false)
        {
            GameManager.Instance.b_IsFirstTime = true;
            GameObject.Find("LogoObject").GetComponent<Logo>().StartLogo();
        }
        else
        {
            GameObject.Find("MainMenu").transform.position = new Vector2(0, 0);
            StartMenuObjects();
        }
    }

    public void StartMenuObjects()
    {
        ITween.Scales("Title1", 1, 1, 1, 0.5f, iTween.EaseType.easeOutElastic, string.Empty, gameObject);
        // Only Title2 names a follow-up, so BuletsM starts from its tween and not from Title1's.
        ITween.Scales("Title2", 1, 1, 1, 0.6f, iTween.EaseType.easeOutElastic, "BuletsM", gameObject);
    }

    void BuletsM()
    {
        // Each Bulet/BuletO pair shares its y value, and the fourth number steps from 0.1 to 0.5
        // across the pairs; only the last pair names GunM.
        ITween.Moves("Bulet1", -4.17f, -0.21f, 0.2f, 0.1f, iTween.EaseType.linear, string.Empty, gameObject);
        ITween.Moves("BuletO1", -4.17f, -0.21f, 0.2f, 0.1f, iTween.EaseType.linear, string.Empty, gameObject);

        ITween.Moves("Bulet2", -3.98f, -0.35f, 0.2f, 0.2f, iTween.EaseType.linear, string.Empty, gameObject);
        ITween.Moves("BuletO2", -1.24f, -0.35f, 0.2f, 0.2f, iTween.EaseType.linear, string.Empty, gameObject);

        ITween.Moves("Bulet3", -3.85f, -0.41f, 0.2f, 0.3f, iTween.EaseType.linear, string.Empty, gameObject);
        ITween.Moves("BuletO3", -1.37f, -0.41f, 0.2f, 0.3f, iTween.EaseType.linear, string.Empty, gameObject);

        ITween.Moves("Bulet4", -3.68f, -0.45f, 0.2f, 0.4f, iTween.EaseType.linear, string.Empty, gameObject);
        ITween.Moves("BuletO4", -1.49f, -0.45f, 0.2f, 0.4f, iTween.EaseType.linear, string.Empty, gameObject);

        ITween.Moves("Bulet5", -3.53f, -0.57f, 0.2f, 0.5f, iTween.EaseType.linear, string.Empty, gameObject);
        ITween.Moves("BuletO5", -1.64f, -0.57f, 0.2f, 0.5f, iTween.EaseType.linear, "GunM", gameObject);
    }

    void GunM()
    {
        ITween.Moves("MachineGun", -2.56f,  -0.78f, 1, 0, iTween.EaseType.easeOutBounce, "BtnsM", gameObject);

    }

    void BtnsM()
    {
        ITween.Moves("PlayBtn", 0.22f, -1.46f, 1, 0.1f, iTween.EaseType.easeOutElastic, string.Empty, gameObject);
        ITween.Moves("RateBtn", 1.89f, -2.15f, 1, 0.2f, iTween.EaseType.easeOutElastic, string.Empty, gameObject);
    }

    void Play()
    {
        SceneManager.LoadScene(1);
    }

    void Rate()
    {
        TsAdsManager.RateUs();
    }

    // Update is called once per frame
    void Update()
    {
        // This runs every frame, so the landscape orientation is applied again on each frame.
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }
}
