/*
 * Drives the in-level HUD and pause state from static totals that other scripts add to. Update
 * counts Timer down while IncreaseTime is true, then writes the score, time, bonus and total
 * texts. It also shows the low-time clip once, handles the pause keys, and reveals one coin object
 * per star, up to five. When IncreaseTime becomes false, the seconds left move into remainTime and
 * are worth 70 points each toward totalS. Pausing sets timeScale to 0, shows pauseMenu and the
 * music slider, and disables Sword.
 */
using System;

[Serializable]
public class playerMenu : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Static, so other scripts add to it directly; Start sets it back to 0 on each level load.
    /// </summary>
    [NonSerialized()]
    public static int myScore;

    [NonSerialized()]
    public static int myStars;

    /// <summary>
    /// Recomputed every Update as myScore plus the time bonus.
    /// </summary>
    [NonSerialized()]
    public static int totalS;

    public UnityEngine.GameObject timeclip;

    public UnityEngine.GameObject pauseMenu;

    public UnityEngine.GameObject coin1;

    public UnityEngine.GameObject coin2;

    public UnityEngine.GameObject coin3;

    public UnityEngine.GameObject coin4;

    public UnityEngine.GameObject coin5;

    public UnityEngine.GameObject scoreText;

    public UnityEngine.GameObject timeText;

    public UnityEngine.GameObject remainText;

    public UnityEngine.GameObject totalScore;

    /// <summary>
    /// Seconds left; it only decreases while IncreaseTime is true and Timer is still above 0.
    /// </summary>
    public float Timer;

    public bool IncreaseTime;

    public bool isPaused;

    /// <summary>
    /// Whole seconds kept from Timer once IncreaseTime is false; the cast truncates, so 12.7
    /// seconds left gives 12.
    /// </summary>
    private int remainTime;

    /// <summary>
    /// Latch that keeps the low-time clip from being re-activated after its first showing.
    /// </summary>
    public int timeendedformusic;

    public int timeendedformusic1;

    /// <summary>
    /// Found at Start while still active: once hidden, FindGameObjectWithTag no longer finds it.
    /// </summary>
    private UnityEngine.GameObject musicSlider;

    public playerMenu()
    {
        this.IncreaseTime = true;
    }

    public virtual void Start()
    {
        playerMenu.myScore = 0;
        playerMenu.myStars = 0;
        playerMenu.totalS = 0;
        this.musicSlider = UnityEngine.GameObject.FindGameObjectWithTag("MusicSlider");
    }

    public virtual void Update()
    {
        // Hides the time clip once Timer has run out.
        if (!(this.Timer > 0))
        {
            this.timeclip.SetActive(false);
        }
        if (this.IncreaseTime && !(this.Timer <= 0))
        {
            this.Timer -= UnityEngine.Time.deltaTime;
        }
        this.scoreText.GetComponent<UnityEngine.UI.Text>().text = "L" + UnityEngine.Application.loadedLevelName + "  Score : " + playerMenu.myScore;
        // RoundToInt rounds halves to the even number, so 10.5 shows as 10 and 10.6 as 11.
        this.timeText.GetComponent<UnityEngine.UI.Text>().text = "Time : " + UnityEngine.Mathf.RoundToInt(this.Timer);
        // Below 11 seconds the time text turns red and stays red.
        if (!(this.Timer >= 11))
        {
            this.timeText.GetComponent<UnityEngine.UI.Text>().color = UnityEngine.Color.red;
            if (this.timeendedformusic == 0)
            {
                this.timeclip.SetActive(true);
                this.timeendedformusic = 1;
            }
        }
        // Banks the seconds left and zeroes Timer, so later frames add 0 and the bonus stays
        // fixed.
        if (!this.IncreaseTime)
        {
            this.remainTime = (int)(this.remainTime + this.Timer);
            this.Timer = 0;
        }
        // For example, 12 seconds left gives "12 sec X 70 = 840 points".
        this.remainText.GetComponent<UnityEngine.UI.Text>().text = "Time BONUS Points : " + this.remainTime + " sec X 70 = " + (this.remainTime * 70) + " points";
        // For example, a score of 500 with 12 seconds left gives 500 + 840 = 1340.
        playerMenu.totalS = playerMenu.myScore + this.remainTime * 70;
        this.totalScore.GetComponent<UnityEngine.UI.Text>().text = "Your Total Score : " + playerMenu.totalS + " points";
        // Home, Escape or Menu toggles the pause: a press while running freezes time, and a press
        // while paused resumes play and re-enables Sword.
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Home) || UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape) || UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Menu))
        {
            if (!this.isPaused)
            {
                UnityEngine.MonoBehaviour.print("Paused");
                // A timeScale of 0 makes Time.deltaTime 0, so the countdown above halts as well.
                UnityEngine.Time.timeScale = 0;
                this.isPaused = true;
            }
            else
            {
                if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Home) || UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape) || UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Menu))
                {
                    if (this.isPaused)
                    {
                        UnityEngine.MonoBehaviour.print("Unpaused");
                        this.isPaused = false;
                        UnityEngine.Time.timeScale = 1;
                        this.GetComponent<Sword>().enabled = true;
                        // Hidden here because the paused block below would otherwise keep showing
                        // it.
                        this.musicSlider.SetActive(false);
                    }
                }
            }
        }
        // Sword is disabled while paused; unpausing by key or ContinueButton enables it again.
        if (this.isPaused)
        {
            this.pauseMenu.SetActive(true);
            this.musicSlider.SetActive(true);
            this.GetComponent<Sword>().enabled = false;
        }
        if (!this.isPaused)
        {
            this.pauseMenu.SetActive(false);
        }
        // Each threshold activates one more coin and none is switched off here, so 3 stars leaves
        // coin1 to coin3 shown.
        if (playerMenu.myStars >= 1)
        {
            this.coin1.SetActive(true);
        }
        if (playerMenu.myStars >= 2)
        {
            this.coin2.SetActive(true);
        }
        if (playerMenu.myStars >= 3)
        {
            this.coin3.SetActive(true);
        }
        if (playerMenu.myStars >= 4)
        {
            this.coin4.SetActive(true);
        }
        if (playerMenu.myStars >= 5)
        {
            this.coin5.SetActive(true);
        }
    }

    /// <summary>
    /// Has the same effect as the pause key; the next Update shows pauseMenu and disables Sword.
    /// </summary>
    public virtual void onPause()
    {
        UnityEngine.MonoBehaviour.print("Paused");
        UnityEngine.Time.timeScale = 0;
        this.isPaused = true;
    }

    /// <summary>
    /// Does nothing unless the game is paused.
    /// </summary>
    public virtual void ContinueButton()
    {
        if (this.isPaused)
        {
            UnityEngine.MonoBehaviour.print("Continue");
            UnityEngine.Time.timeScale = 1;
            this.isPaused = false;
            this.GetComponent<Sword>().enabled = true;
            this.musicSlider.SetActive(false);
        }
    }

    /// <summary>
    /// Works only while paused; timeScale is reset to 1 because it carries over across scene loads.
    /// </summary>
    public virtual void ReplayButton()
    {
        if (this.isPaused)
        {
            UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevel);
            UnityEngine.Time.timeScale = 1;
            this.isPaused = false;
        }
    }

    /// <summary>
    /// Reloads without checking the pause or setting timeScale.
    /// </summary>
    public virtual void RetryButton()
    {
        UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevel);
    }

    /// <summary>
    /// Works only while paused; loads the scene named LevelMenu and restores timeScale to 1.
    /// </summary>
    public virtual void MainMenuButton()
    {
        if (this.isPaused)
        {
            UnityEngine.Application.LoadLevel("LevelMenu");
            UnityEngine.Time.timeScale = 1;
            this.isPaused = false;
        }
    }
}
