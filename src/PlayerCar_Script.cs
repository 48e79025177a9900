/*
 * Runs the player's car in a Unity race scene. OnGUI plays a timed countdown and sets gameStart.
 * From then on Update moves the car with transform.Translate at a speed that rises on its own,
 * falls while braking and can be boosted by touch, steers it by tilt or the horizontal axis, and
 * ranks it against rival VehiclePosition values. OnGUI draws a HUD that depends on the PlayerPrefs
 * "mode" value. Named collisions, a timer running out or a finale_trigg result end the run through
 * the GameOver coroutine or a result panel. Many static flags share this state with other scripts,
 * and Start resets them on each level load.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PlayerCar_Script : MonoBehaviour {
    public WheelCollider FrontRightWheel;
    public WheelCollider FrontLeftWheel;
    public WheelCollider RearRightWheel;
    public WheelCollider RearLeftWheel;
    public float Steer;
    [System.NonSerialized]
    public static int CurrentSpeed = 0;
    [System.NonSerialized]
    public static long PlayerPosition = 0;
    [System.NonSerialized]
    public static long PlayerPosition_x = 0;
    public TextMesh crashed;
    Transform _transform;
    /// <summary>
    /// Set by OnCollisionEnter when the car touches a roadside cube. The next Update clears it
    /// after turning on the matching sparks, so the sparks stay on for one Update per contact.
    /// </summary>
    bool road_sides_left;
    bool road_sides_right;
    [System.NonSerialized]
    public static bool ads_bool;
    [System.NonSerialized]
    public static bool ads_bool2;
    [System.NonSerialized]
    public static bool ads_bool3;
    [System.NonSerialized]
    public static bool truck;
    [System.NonSerialized]
    public static bool car;
    [System.NonSerialized]
    public static bool IsCrashed = false;
    float CenterOfMassValue;
    int steerSensitivity = 2;
    float CarPosY = 10.87513f;
    float AccelerometerUpdateInterval = 1.0f / 60.0f;
    float LowPassKernelWidthInSeconds = 5.0f;
    /// <summary>
    /// Equals AccelerometerUpdateInterval / LowPassKernelWidthInSeconds, that is (1/60)/5, about
    /// 0.0033.
    /// </summary>
    float LowPassFilterFactor = (1.0f / 60.0f) / 5.0f;
    Vector3 lowPassValue = Vector3.zero;
    /// <summary>
    /// A touch inside this rect, but not in boostRect, sets brakeApply.
    /// </summary>
    Rect BrakeRect;
    public GameObject Sparks1;
    public GameObject Sparks2;
    public GameObject pause_dialog_box;
    public GameObject replay_button;
    public GameObject main_button;
    public GameObject resume_button;
    public GameObject GameOver_menu;
    public GameObject Pause_button;
    public GameObject Car3B;
    /// <summary>
    /// A touch inside this square boosts the car. It is in GUI coordinates with the origin at top
    /// left. On 1920x1080 it sits at (1632, 864) with a side of 230.4.
    /// </summary>
    Rect boostRect;
    public Texture boost;
    public Texture boost2;
    public GameObject flame;
    /// <summary>
    /// Cleared at the top of every Update and set again only while a boost touch is held. OnGUI
    /// uses it to choose between the boost and boost2 textures.
    /// </summary>
    bool boost_check = false;
    public GUISkin myskin;
    int score = 0;
    [System.NonSerialized]
    public static int previous;
    public GameObject accident_effect;
    public Texture one;
    public Texture two;
    public Texture three;
    public Texture go;
    public int current_score;
    public System.Object best_score;
    public Texture score_board;
    public Texture best_score_board;
    public Texture timer;
    public Texture distance;
    public Texture position;
    public AudioClip sparks;
    public AudioClip brakes;
    public bool isDeathAds = true;
    public AudioClip clip;
    public AudioClip counting;
    public float maxSpeed = 60;
    /// <summary>
    /// Forward speed in units per second, passed to Translate. With no brake it climbs 3 per second
    /// up to maxSpeed. Braking removes 9 per second while it is above 1. A boost adds 1 per second,
    /// capped at 60 whatever maxSpeed is.
    /// </summary>
    public float currentSpeed = 0;
    /// <summary>
    /// Whole-number copy of the speed used to angle the speedometer needle. It is set to 0 on a
    /// crash and whenever brakeApply is true.
    /// </summary>
    int needleSpeed = 0;
    int i = 0;
    Texture2D SpeedMeterNeedle;
    Texture2D SpeedOMeter;
    bool levelCompleted = false;
    public GameObject level_comp;
    public GameObject you_win;
    public GameObject you_lose;
    public GameObject main;
    public GameObject retry;
    public GameObject next;
    public GameObject main2;
    public GameObject retry2;
    /// <summary>
    /// Counts timer12 calls, which means Update frames, and not seconds.
    /// </summary>
    public int time = 0;
    /// <summary>
    /// Countdown shown in mode 2. It drops by 1 every 40 frames, so at 60 fps its 25 ticks last
    /// about 1000 frames, near 16.7 seconds.
    /// </summary>
    public int time2 = 25;
    public bool timer_bool = false;
    public int dist = 0;
    [System.NonSerialized]
    public static int pos;
    int finall;
    [System.NonSerialized]
    public static bool gameStart;
    public int posit;
    /// <summary>
    /// Becomes true more than 5 seconds after the level loads. This ends the countdown drawing and
    /// shows the pause button.
    /// </summary>
    public bool countingStatus = false;
    /// <summary>
    /// Growth counters for the countdown images. Each draw adds 4 to the counter, so every OnGUI
    /// call makes the image a little larger.
    /// </summary>
    public int oneI = 0;
    public int secondI = 0;
    public int thirdI = 0;
    public int goI = 0;
    public GameObject ist1;
    public GameObject ist2;
    public GameObject ist3;
    public GameObject ist4;
    /// <summary>
    /// Set when a win, lose or level-complete panel opens, so GameOver then does not also show
    /// GameOver_menu.
    /// </summary>
    public bool dialoge_bool = false;
    /// <summary>
    /// While true, Update does not tick the timer. It is set on a crash, a pause or a result.
    /// </summary>
    public bool time_bool = false;
    /// <summary>
    /// Update clears it before reading touches, so the brake holds only while the brake area is
    /// touched. A finale_trigg result keeps it on.
    /// </summary>
    public bool brakeApply;
    /// <summary>
    /// Makes the countdown clip play on the first OnGUI call only.
    /// </summary>
    public bool sound_clip = true;
    [System.NonSerialized]
    public static bool main_bool = false;
    public GameObject arrow;
    [System.NonSerialized]
    public static bool banner = false;
    /// <summary>
    /// Blocks the Escape pause, and keeps a result from being handled twice, once a crash or result
    /// has happened.
    /// </summary>
    public bool bool_state = false;
    int w, h;
    /// <summary>
    /// Counts Escape presses: an odd count pauses and an even count resumes. resume sets it back to
    /// 0.
    /// </summary>
    public int will = 0;
    public void Awake() {
    }

    public void Start() {
        // Font size is 4% of screen height, for example 43 on a 1080-pixel-high screen.
        myskin.customStyles[0].fontSize = (int)(Screen.height * 0.04f);
        myskin.customStyles[1].fontSize = (int)(Screen.height * 0.04f);
        myskin.customStyles[2].fontSize = (int)(Screen.height * 0.04f);
        myskin.customStyles[3].fontSize = (int)(Screen.height * 0.04f);
        bool_state = false;
        banner = false;
        will = 0;
        arrow.SetActive(true);
        main_bool = false;
        sound_clip = true;
        time_bool = false;
        dialoge_bool = false;
        // Statics keep their values across scene loads, so every shared flag is reset here before
        // the countdown starts.
        gameStart = false;
        oneI = 0;
        secondI = 0;
        thirdI = 0;
        goI = 0;
        countingStatus = false;
        time2 = 25;
        time = 0;
        timer_bool = false;
        level_comp.SetActive(false);
        you_win.SetActive(false);
        you_lose.SetActive(false);
        main.SetActive(false);
        retry.SetActive(false);
        next.SetActive(false);
        main2.SetActive(false);
        retry2.SetActive(false);
        i = 0;
        SpeedMeterNeedle = Resources.Load("NEEDLE") as Texture2D;
        SpeedOMeter = Resources.Load("SPEEDOMETER-BG") as Texture2D;
        levelCompleted = false;
        boost_check = false;
        w = Screen.width;
        h = Screen.height;
        ads_bool2 = false;
        ads_bool = false;
        ads_bool3 = false;
        int sound = PlayerPrefs.GetInt("sound");
        // The "sound" pref turns sound on with 1 and off with 0. Any other value leaves the volume
        // as it is.
        if (sound == 1)
            AudioListener.volume = 1;
        else if (sound == 0)
            AudioListener.volume = 0;
        // Sets this run's stored score to zero, so GameOver later compares only this run's score
        // with best_score.
        PlayerPrefs.SetInt("score", 0);
        PlayerPrefs.Save();
        accident_effect.SetActive(false);
        score = 0;
        previous = score;
        Sparks1.SetActive(false);
        Sparks2.SetActive(false);
        road_sides_left = false;
        road_sides_right = false;
        IsCrashed = false;
        // GameOver, gap and the pause path leave the global time scale at 0, so it is set back to
        // 1 here.
        Time.timeScale = 1;
        PlayerPosition_x = (int)transform.position.x;
        pause_dialog_box.SetActive(false);
        main_button.SetActive(false);
        replay_button.SetActive(false);
        resume_button.SetActive(false);
        GameOver_menu.SetActive(false);
        // A width-by-width square from the top left. On a landscape screen it covers the full
        // height, so any touch outside boostRect counts as braking.
        BrakeRect = new Rect(0, 0, Screen.width, Screen.width);
        boostRect = new Rect(((Screen.width) * 0.85f), ((Screen.height) * 0.8f), ((Screen.width) * 0.12f), ((Screen.width) * 0.12f));
    }


    /// <summary>
    /// Sets the crash flags before its first yield, so Update stops driving and repeated triggers
    /// find IsCrashed already true. One scaled second later it mutes sound, shows GameOver_menu
    /// unless a result panel is open, freezes time and raises best_score.
    /// </summary>
    public IEnumerator GameOver() {
        bool_state = true;
        banner = true;
        IsCrashed = true;
        time_bool = true;
        ads_bool = true;
        GetComponent<AudioSource>().PlayOneShot(clip);
        needleSpeed = 0;
        Pause_button.SetActive(false);
        accident_effect.SetActive(true);
        // Shows "Time Over" when the mode 2 timer has reached 0. Otherwise it shows "Accident",
        // unless finale_trigg.loose is set, in which case the text is left as it was.
        if (time2 == 0)
            crashed.text = "Time Over";
        else {
            if (!finale_trigg.loose)
                crashed.text = "Accident";
        }
        // The text is set on the referenced TextMesh first, so the copy made here, one unit above
        // the car, carries that text.
        Instantiate(crashed, transform.position + new Vector3(0f, 1f, 0f), Quaternion.identity);
        yield return new WaitForSeconds(1f);
        AudioListener.volume = 0;
        if (dialoge_bool == false)
            GameOver_menu.SetActive(true);
        Time.timeScale = 0;    //game pause
        int runScore = PlayerPrefs.GetInt("score");
        int bestScore = PlayerPrefs.GetInt("best_score");
        // best_score ends up as the larger of the stored best and this run's score. The else
        // branch writes back the same value.
        if (runScore > bestScore) {
            PlayerPrefs.SetInt("best_score", runScore);
            PlayerPrefs.Save();
        } else {
            PlayerPrefs.SetInt("best_score", bestScore);
            PlayerPrefs.Save();
        }
    }
    public void OnCollisionEnter(Collision col) {
        // Matches on exact GameObject names, including the "(Clone)" suffix Unity gives to
        // instantiated objects. Renaming a prefab or a scene object stops it from ending the run.
        if (col.gameObject.name == "Car1A 1" || col.gameObject.name == "Car1B 1" || col.gameObject.name == "Car2A(Clone)" || col.gameObject.name == "Car2B(Clone)" || col.gameObject.name == "Car3A(Clone)" || col.gameObject.name == "Car3B 1" || col.gameObject.name == "Car4A1" || col.gameObject.name == "Car4B" || col.gameObject.name == "Car5A(Clone)" || col.gameObject.name == "Car5B(Clone)" || col.gameObject.name == "Car6A" || col.gameObject.name == "Car6B 1" || col.gameObject.name == "Road_Barrier(Clone)" || col.gameObject.name == "Road_Barrier")
            StartCoroutine(GameOver());
        else if (col.gameObject.name == "Box1" || col.gameObject.name == "Box2")
            currentSpeed -= 30 * Time.deltaTime;
        else if (col.gameObject.name == "Cube_left") {
            road_sides_left = true;
            road_sides_right = false;
            GetComponent<AudioSource>().PlayOneShot(sparks);
            // Touching a side cube always sets the sparks flag, but ends the run only when the
            // rigidbody is moving at 3 or more.
            if (GetComponent<Rigidbody>().velocity.magnitude >= 3)
                StartCoroutine(GameOver());
        } else if (col.gameObject.name == "Cube_right") {
            road_sides_right = true;
            road_sides_left = false;
            GetComponent<AudioSource>().PlayOneShot(sparks);
            if (GetComponent<Rigidbody>().velocity.magnitude >= 3)
                StartCoroutine(GameOver());
        }
        else {
            // Any other contact clears both side flags, so the sparks turn off on the next Update.
            road_sides_right = false;
            road_sides_left = false;
        }
    }

    public void FixedUpdate() {

    }
    public void SteerInput() {
        // Resets the local rotation on every call, which undoes any tilt left by physics since the
        // last Update.
        transform.localEulerAngles = new Vector3(0f, 0f, 0f);
        if (Application.isEditor)
            Steer = Input.GetAxis("Horizontal") * .1f;
        else
            Steer = JTUtilities.JTUAccelerometer.x * 8.0f;
    }


    public void OnGUI() {
        // The finish z position used in mode 3.
        float knockOutFinish = 816.4636f;
        // Countdown timeline in seconds since load: 0.5 to 1.5 shows "three", up to 2.5 "two", up
        // to 3.5 "one", up to 4.5 "go" and starts the game. Nothing is drawn between 4.5 and 5,
        // and after 5 the countdown ends.
        if (countingStatus == false) {
            Pause_button.SetActive(false);
            if (sound_clip == true) {
                GetComponent<AudioSource>().PlayOneShot(counting);
                sound_clip = false;
            }
            if (Time.timeSinceLevelLoad >= .5f && Time.timeSinceLevelLoad < 1.5f) {
                // The counter goes up once for each rect argument. From n, the left edge moves
                // back by n/2 using integer division, the top by (n+1)/2, and the width and height
                // grow by n+2 and n+3.
                GUI.DrawTexture(new Rect(Screen.width * .45f - (oneI++) / 2, Screen.height * .4f - (oneI++) / 2, Screen.width * .1f + (oneI++), Screen.height * .1f + (oneI++)), three);
            } else if (Time.timeSinceLevelLoad >= 1.5f && Time.timeSinceLevelLoad < 2.5f) {
                GUI.DrawTexture(new Rect(Screen.width * .45f - (secondI++) / 2, Screen.height * .4f - (secondI++) / 2, Screen.width * .1f + (secondI++), Screen.height * .1f + (secondI++)), two);
            } else if (Time.timeSinceLevelLoad >= 2.5f && Time.timeSinceLevelLoad < 3.5f) {
                GUI.DrawTexture(new Rect(Screen.width * .45f - (thirdI++) / 2, Screen.height * .4f - (thirdI++) / 2, Screen.width * .1f + (thirdI++), Screen.height * .1f + (thirdI++)), one);
            } else if (Time.timeSinceLevelLoad >= 3.5f && Time.timeSinceLevelLoad < 4.5f) {
                GUI.DrawTexture(new Rect(Screen.width * .45f - (goI++) / 2, Screen.height * .4f - (goI++) / 2, Screen.width * .1f + (goI++), Screen.height * .1f + (goI++)), go);
                gameStart = true;
            } else if (Time.timeSinceLevelLoad > 5) {
                countingStatus = true;
                Pause_button.SetActive(true);
            }
        }
        GUI.skin = myskin;
        int mode = PlayerPrefs.GetInt("mode");
        // finall is the finish distance along z: 301 in modes 1 and 2 and knockOutFinish in mode 3,
        // so posit is the distance left and is shown as 0 once passed.
        if (mode == 3)
            finall = (int)knockOutFinish;
        else
            finall = 301;
        // Before the start PlayerPosition is 0, so posit equals finall, for example 301 in mode 1.
        posit = finall - (int)PlayerPosition;

        if (mode == 1) {
            GUI.DrawTexture(new Rect(Screen.width * .03f, Screen.height * .14f, Screen.width * .16f, Screen.width * .06f), distance);
            GUI.DrawTexture(new Rect(Screen.width * .03f, Screen.height * .03f, Screen.width * .16f, Screen.width * .06f), position);
            GUI.Label(new Rect(Screen.width * .085f, Screen.height * .05f, Screen.width * .17f, Screen.width * .07f), "" + pos + "/" + 2, myskin.customStyles[3]);
            if (gameStart == false)
                GUI.Label(new Rect(Screen.width * .085f, Screen.height * .16f, Screen.width * .17f, Screen.width * .07f), "" + 1390, myskin.customStyles[2]);
            else {

                // A tie counts the player as second, because the check uses >=. This runs after
                // Update, so in mode 1 it overrides the pos that Update set.
                if (double_cabin.VehiclePosition >= PlayerPosition)
                    pos = 2;
                else
                    pos = 1;
                GUI.depth = -1;
                if (posit >= 0)
                    GUI.Label(new Rect(Screen.width * .085f, Screen.height * .16f, Screen.width * .17f, Screen.width * .07f), "" + posit, myskin.customStyles[2]);
                else
                    GUI.Label(new Rect(Screen.width * .085f, Screen.height * .16f, Screen.width * .17f, Screen.width * .07f), "" + 0, myskin.customStyles[2]);
                GUI.Label(new Rect(Screen.width * .085f, Screen.height * .05f, Screen.width * .17f, Screen.width * .07f), "" + pos + "/" + 2, myskin.customStyles[3]);
            }
        } else if (mode == 2) {
            // The score is read from PlayerPrefs on every GUI call.
            current_score = PlayerPrefs.GetInt("score");
            GUI.DrawTexture(new Rect(Screen.width * .03f, Screen.height * .14f, Screen.width * .16f, Screen.width * .06f), score_board);
            GUI.DrawTexture(new Rect(Screen.width * .03f, Screen.height * .03f, Screen.width * .16f, Screen.width * .06f), timer);
            GUI.depth = -1;
            GUI.Label(new Rect(Screen.width * .085f, Screen.height * .16f, Screen.width * .17f, Screen.width * .07f), "" + current_score, myskin.customStyles[0]);
            GUI.Label(new Rect(Screen.width * .085f, Screen.height * .05f, Screen.width * .17f, Screen.width * .07f), "" + time2, myskin.customStyles[1]);
            // This is checked on every OnGUI call, which happens several times per frame, so
            // GameOver is started only while the car has not crashed yet.
            if (time2 == 0 && IsCrashed == false)
                StartCoroutine(GameOver());
        } else if (mode == 3) {
            // The racer count for the position label "pos/racers" is the k_level.
            int racers = PlayerPrefs.GetInt("k_level");
            GUI.DrawTexture(new Rect(Screen.width * .03f, Screen.height * .14f, Screen.width * .16f, Screen.width * .06f), distance);
            GUI.DrawTexture(new Rect(Screen.width * .03f, Screen.height * .03f, Screen.width * .16f, Screen.width * .06f), position);
            if (gameStart == false)
                GUI.Label(new Rect(Screen.width * .115f, Screen.height * .16f, Screen.width * .17f, Screen.width * .07f), "" + 1908, myskin.customStyles[2]);
            GUI.depth = -1;
            if (posit >= 0)
                GUI.Label(new Rect(Screen.width * .115f, Screen.height * .16f, Screen.width * .17f, Screen.width * .07f), "" + posit, myskin.customStyles[2]);
            else
                GUI.Label(new Rect(Screen.width * .115f, Screen.height * .16f, Screen.width * .17f, Screen.width * .07f), "" + 0, myskin.customStyles[2]);
            GUI.Label(new Rect(Screen.width * .115f, Screen.height * .05f, Screen.width * .17f, Screen.width * .07f), "" + pos + "/" + racers, myskin.customStyles[3]);
        }

        if (boost_check)
            GUI.DrawTexture(new Rect(Screen.width * .865f, Screen.height * .78f, Screen.width * .12f, Screen.width * .12f), boost2);
        else
            GUI.DrawTexture(new Rect(Screen.width * .865f, Screen.height * .78f, Screen.width * .12f, Screen.width * .12f), boost);

        // Braking drops the needle to zero at once, even though the speed falls gradually.
        if (brakeApply)
            needleSpeed = 0;
        if (!banner) {
            // The speedometer group starts at 2% of the width and 60% of the height. The dial is
            // 35% of the height, so on 1080 it is 378 pixels wide, and the pivot (186.8, 185.8) is
            // close to its centre.
            GUI.BeginGroup(new Rect(0.02f * w, 0.6f * h, h * 0.4f, h * 0.4f));
            Rect meterRect = new Rect(0f, 0f, h * 175f / 500, h * 175f / 500);
            GUI.DrawTexture(meterRect, SpeedOMeter);
            Rect needleRect = new Rect(h * 0.1613f, h * 0.042f, h * 0.02016f, h * 0.1344f);
            Vector2 pivotPoint = new Vector2(h * 173f / 1000, h * 172f / 1000);
            // The needle angle is needleSpeed * 2.9 - 180 degrees, so 0 points straight down
            // the other way and 60 turns it 174 degrees.
            GUIUtility.RotateAroundPivot(needleSpeed * 2.9f - 180f, pivotPoint);
            Matrix4x4 matrixBackup;
            matrixBackup = GUI.matrix;
            GUI.DrawTexture(needleRect, SpeedMeterNeedle);
            GUI.matrix = matrixBackup;
            GUI.EndGroup();
        }


    } //End GUI


    /// <summary>
    /// Counts frames. Every 40th call sets timer_bool, which Update uses to take one second off
    /// time2.
    /// </summary>
    public void timer12() {
        time++;
        if ((time % 40 == 0))
            timer_bool = true;
    }

    /// <summary>
    /// Called by Invoke one second after a result panel opens, which freezes the game.
    /// </summary>
    public void gap() {
        Time.timeScale = 0;
    }
    public void audioo() {
        AudioListener.volume = 0;
    }

    /// <summary>
    /// Wraps the coroutine so Invoke can start it by name.
    /// </summary>
    public void delay() {
        StartCoroutine(GameOver());
    }
    public void Update() {

        #region esp
        // Works only after the 5-second countdown and before any crash or result. Time is frozen
        // first. The first press makes will 1 and pauses; the second makes it 2 and resumes, and
        // resume sets time back to 1.
        if (Input.GetKeyDown(KeyCode.Escape) && Time.timeSinceLevelLoad > 5 && bool_state == false) {
            Time.timeScale = 0;
            will++;
            if (will % 2 == 0)
                resume();
            else
                ShowPauseDialog();
        }
        // loose stays true, so one delayed GameOver call is queued only while none is waiting and
        // the car has not crashed yet.
        if (finale_trigg.loose && !IsInvoking("delay") && IsCrashed == false)
            Invoke("delay", 1);
        if (gameStart) {
            arrow.SetActive(false);
            // The ist objects are shown only in mode 2.
            if (PlayerPrefs.GetInt("mode") == 2) {
                ist1.SetActive(true);
                ist2.SetActive(true);
                ist3.SetActive(true);
                ist4.SetActive(true);
            } else {
                ist1.SetActive(false);
                ist2.SetActive(false);
                ist3.SetActive(false);
                ist4.SetActive(false);
            }
            // With time_bool off, each frame calls timer12. For example, when time reaches 40,
            // time2 drops from 25 to 24. It stops at 0, and then mode 2 OnGUI starts GameOver.
            if (time_bool == false) {
                timer12();
                if (timer_bool == true && time2 > 0)
                    time2--;
                timer_bool = false;
            }
            // The first rival in this fixed order found ahead of the player sets pos. For example,
            // with k_level 3, Car3A behind and Car5A ahead gives 2. k_level values other than 2 to
            // 5 leave pos unchanged.
            int k_level = PlayerPrefs.GetInt("k_level");
            if (k_level == 5) {
                if (Car2A.VehiclePosition > PlayerPosition)
                    pos = 5;
                else if (Car2B.VehiclePosition > PlayerPosition)
                    pos = 4;
                else if (Car3A.VehiclePosition > PlayerPosition)
                    pos = 3;
                else if (Car5A.VehiclePosition > PlayerPosition)
                    pos = 2;
                else
                    pos = 1;
            } else if (k_level == 4) {
                if (Car2B.VehiclePosition > PlayerPosition)
                    pos = 4;
                else if (Car3A.VehiclePosition > PlayerPosition)
                    pos = 3;
                else if (Car5A.VehiclePosition > PlayerPosition)
                    pos = 2;
                else
                    pos = 1;
            } else if (k_level == 3) {
                if (Car3A.VehiclePosition > PlayerPosition)
                    pos = 3;
                else if (Car5A.VehiclePosition > PlayerPosition)
                    pos = 2;
                else
                    pos = 1;
            } else if (k_level == 2) {
                if (Car5A.VehiclePosition > PlayerPosition)
                    pos = 2;
                else
                    pos = 1;
            }

            // The boost state is cleared each frame, and the touch loop sets it again while the
            // boost is held.
            boost_check = false;
            flame.SetActive(false);
            SteerInput();
            CurrentSpeed = (int)GetComponent<Rigidbody>().velocity.magnitude;
            PlayerPosition = (int)transform.position.z;

            if (road_sides_left) {
                Sparks1.SetActive(true);
                road_sides_left = false;
            } else if (road_sides_right) {
                Sparks2.SetActive(true);
                road_sides_right = false;
            } else {
                Sparks1.SetActive(false);
                Sparks2.SetActive(false);
            }

            // The sideways step is xInput * deltaTime * currentSpeed / maxSpeed, so a stopped car
            // cannot drift sideways. For example, xInput 1 at speed 30 of 60 with deltaTime 0.02
            // moves it 0.01.
            float xInput = 0;
            if (Application.isEditor)
                xInput = Input.GetAxis("Horizontal") * 2;
            else
                xInput = JTUtilities.JTUAccelerometer.x * 20.0f;
            if (IsCrashed == false) {
                #region win
                // The result is shown once, while bool_state is still false; the brake stays on.
                if (finale_trigg.game_win == true && bool_state == false) {
                    brakeApply = true;
                    GetComponent<AudioSource>().PlayOneShot(clip);
                    Pause_button.SetActive(false);
                    Invoke("audioo", 1);
                    // The outcomes are checked in order: you_win, then level_comp, then lose. Each
                    // one mutes sound after one second and freezes time after one second.
                    if (finale_trigg.you_win == true) {
                        bool_state = true;
                        banner = true;
                        time_bool = true;
                        ads_bool3 = true;
                        dialoge_bool = true;
                        you_win.SetActive(true);
                        main2.SetActive(true);
                        retry2.SetActive(true);
                        Invoke("gap", 1);
                    } else if (finale_trigg.level_comp) {
                        bool_state = true;
                        banner = true;
                        time_bool = true;
                        dialoge_bool = true;
                        ads_bool3 = true;
                        level_comp.SetActive(true);
                        next.SetActive(true);
                        main.SetActive(true);
                        retry.SetActive(true);
                        Invoke("gap", 1);
                    } else if (finale_trigg.you_win == false) {
                        bool_state = true;
                        banner = true;
                        time_bool = true;
                        dialoge_bool = true;
                        ads_bool3 = true;
                        you_lose.SetActive(true);
                        main2.SetActive(true);
                        retry2.SetActive(true);
                        Invoke("gap", 1);

                    }
                } else if (finale_trigg.game_win == false) {
                    // The brake is cleared on every frame, before touches are read.
                    brakeApply = false;
                }
                #endregion
#region braks
#region foreach
                // Touch y runs up from the bottom of the screen, so it is flipped to match the GUI
                // rects. Boost is checked before brake, and the first boost touch ends the loop. A
                // boosted frame moves the car by both this translate and the one below.
                foreach (Touch touch in Input.touches) {
                    if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled) {
                        if (boostRect.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y))) {
                            if (currentSpeed < 60)
                                currentSpeed += (1 * Time.deltaTime);
                            needleSpeed = (int)currentSpeed;
                            transform.Translate(((xInput) * Time.deltaTime * currentSpeed / maxSpeed), 0f, (currentSpeed) * Time.deltaTime);
                            flame.SetActive(true);
                            boost_check = true;
                            break;
                        } else if (BrakeRect.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y)))
                            brakeApply = true;
                    }
                }
                #endregion
                // While braking, the brakes clip plays again on every frame. From 0, the
                // 3-per-second rise reaches 60 in 20 seconds.
                if (brakeApply == true && currentSpeed > 1) {
                    currentSpeed -= (9 * Time.deltaTime);
                    needleSpeed = (int)currentSpeed;
                    GetComponent<AudioSource>().PlayOneShot(brakes);
                } else if (false == brakeApply && currentSpeed < maxSpeed) {
                    currentSpeed += (3 * Time.deltaTime);
                    needleSpeed = (int)currentSpeed;
                }
                transform.Translate(((xInput) * Time.deltaTime * currentSpeed / maxSpeed), 0f, (currentSpeed) * Time.deltaTime);
#endregion
            }
        }
        #endregion
    }


    /// <summary>
    /// Update has already frozen time. This stops the timer tick, hides the speedometer, shows the
    /// pause buttons and mutes sound.
    /// </summary>
    public void ShowPauseDialog() {
        banner = true;
        time_bool = true;
        pause_dialog_box.SetActive(true);
        main_button.SetActive(true);
        replay_button.SetActive(true);
        resume_button.SetActive(true);
        ads_bool2 = true;
        AudioListener.volume = 0;

    }

    /// <summary>
    /// Reverses ShowPauseDialog and resets will, so the next Escape press pauses again. Sound
    /// returns only as the "sound" pref allows.
    /// </summary>
    public void resume() {
        will = 0;
        bool_state = false;
        banner = false;
        Time.timeScale = 1;
        time_bool = false;
        pause_dialog_box.SetActive(false);
        main_button.SetActive(false);
        replay_button.SetActive(false);
        resume_button.SetActive(false);
        ads_bool2 = false;
        int sound = PlayerPrefs.GetInt("sound");
        if (sound == 1)
            AudioListener.volume = 1;
        else if (sound == 0)
            AudioListener.volume = 0;
    }
    /// <summary>
    /// The code after the load call still runs and lowers k_level by one. For example, 5 becomes 4,
    /// so the next race ranks against one rival fewer.
    /// </summary>
    public void next_func() {
        ads_bool3 = false;
        int k_level;
        Application.LoadLevel(1);
        k_level = PlayerPrefs.GetInt("k_level");
        k_level--;
        PlayerPrefs.SetInt("k_level", k_level);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Flags main_bool, then loads scene 0.
    /// </summary>
    public void main_menu() {
        main_bool = true;
        Application.LoadLevel(0);
    }
}
