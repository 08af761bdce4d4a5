/*
 * Runs a countdown for each team's turn: Update subtracts frame time while active, shows the time
 * as minutes:seconds, and turns the text red and beeps from ten seconds left in the final minute.
 * FullScreenClick switches team, loads that team's saved colour and name, and restarts from 240
 * seconds, while StopStartTimer pauses or resumes. IsTimerActive starts false, so nothing counts
 * down until a toggle or reset.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerAndTeamsAndBackground : MonoBehaviour
{
    public float timeLeft = 240.0f;
    private bool IsTimerActive;
    private float minutes;
    public float seconds;
    public Text OnScreenTimer;
    public GameObject Background;
    public int TeamNumber = 1;
    public Text TeamName;
    public AudioClip BeepNoise1;
    public AudioClip BeepNoise2;
    public AudioSource audioSource;

    void Start()
    {
        //set the initial image and TeamName for the first match
        SetBackground();
        SetTeamName();
    }

    // Update is called once per frame
    void Update()
    {
        // Holding last frame's whole-second value makes a beep fire only on the frame the shown
        // second drops, not on every frame.
        float previousSeconds = seconds;
        // Below this threshold the countdown stops and the display is pinned at 0:00.
        if (timeLeft <= 0.1f)
        {
            //Pause the timer if it hits 0
            IsTimerActive = false;
            OnScreenTimer.text = "0:00";
        }

        if (IsTimerActive == true)
        {
            //Timer ticks down at normal time if not paused
            timeLeft -= Time.deltaTime;
            minutes = Mathf.Floor(timeLeft / 60);
            // Casting to int truncates, so timeLeft 69.7 gives 69 % 60 = 9 with minutes 1, shown
            // as 1:09.
            seconds = (int)timeLeft % 60;

            //Add a 0 if the number of seconds is under 10 (so it doesn't read 4:9)
            if (seconds < 10)
            {
                OnScreenTimer.text = (minutes) + ":0" + seconds;
                if (minutes == 0)
                {
                    OnScreenTimer.color = Color.red;
                    if (previousSeconds > seconds)
                    {
                        // Second 0 plays the second clip; seconds 1 to 9 play the first.
                        if (seconds == 0)
                            Beep2();
                        else
                            Beep();
                    }
                }
            }
            else if (seconds == 10)
            {
                OnScreenTimer.text = (minutes) + ":" + seconds;
                //change to red on final minute
                if (minutes == 0)
                {
                    OnScreenTimer.color = Color.red;
                    if (previousSeconds > seconds)
                    {
                        // Ten seconds has its own branch so the red colour and first beep start at
                        // 0:10.
                        Beep();
                    }
                }
            }
            else
            {
                //regular text 
                OnScreenTimer.text = (minutes) + ":" + seconds;
            }
        }
    }

    public void StopStartTimer()
    {
        //Allow inverting the IsTimerActive value when it's called
        IsTimerActive = !IsTimerActive;
    }

    public void resetTimer()
    {
        IsTimerActive = true;
        timeLeft = 240.0f;
        OnScreenTimer.text = "4:00";
    }

    public void FullScreenClick()
    {
        // Red from the previous turn is cleared here, since Update only ever sets red.
        OnScreenTimer.color = Color.white;
        if (TeamNumber == 1)
            TeamNumber = 2;
        else
            TeamNumber = 1;
        SetBackground();
        SetTeamName();
        resetTimer();
    }

    private void SetBackground()
    {
        Color color = PlayerPrefsX.GetColor("Colour" + TeamNumber);
        Background.GetComponent<Renderer>().material.SetColor("_Color", color);
    }

    private void SetTeamName()
    {
        TeamName.text = PlayerPrefs.GetString("Team" + TeamNumber);
    }

    private void SetTimeRed()
    {

    }

    private void Beep()
    {
        audioSource.clip = BeepNoise1;
        audioSource.Play();
    }

    private void Beep2()
    {
        audioSource.clip = BeepNoise2;
        audioSource.Play();
    }
}
