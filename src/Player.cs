/*
 * Flies the player craft. Update holds a constant forward speed and drains the speed gauge. It
 * also shows the gauge, sets the engine pitch and ends the run when the gauge empties. FixedUpdate
 * turns the on-screen joystick's offset from its resting point into sideways and vertical velocity
 * plus tilt. Awake publishes the static Instance that the UI and items read. OnDie hands off to
 * CameraFolow and Uimanager. OnReplay restores the pose saved in Start and restarts CreateMap.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player : MonoBehaviour
{
    private Rigidbody rb;   
    public float speed;
    GameObject child;
    [HideInInspector]
    public bool isDie =true;
    public static Player Instance;
    private Vector3 startPost;
    /// <summary>
    /// The speed gauge starts at 1000 and is capped at 3000. Items refill it, time drains it, and
    /// reaching zero ends the run.
    /// </summary>
    public float speedRotay =1000;
    private Vector3 pos;
    private Vector3 rot;
    public float SpeedMove =1;
    public AudioSource audi;
    private Vector2 postTaget;
    private Vector2 postJointict;
    public Text texSeed;
    public GameObject jointickObject;// joytic move point
    private float pointCheckX;
    private float pointCheckY;
    private bool isChangeMove = false;
    private float speedMoveX;
    private float speedMoveY;
    public float smootRoTay =1;
    private void Awake()
    {
        Instance = this;
        audi = GetComponent<AudioSource>();
    }
    // Start is called before the first frame update
    void Start()
    {
        // Rest position of the joystick handle, read once; FixedUpdate treats the handle's offset
        // from it as the steering input.
        postJointict = jointickObject.GetComponent<RectTransform>().position;
     
        startPost = transform.position;
        rb = GetComponent<Rigidbody>();
        child = transform.GetChild(0).gameObject;
      
        SetPost();
    }
    void SetPost()
    {
        pos = transform.position;
        rot = transform.eulerAngles;
    }
    public void OnReplay()
    {
        rb.velocity = Vector3.zero;
        rb.angularVelocity = Vector3.zero;
        rb.useGravity = false;
        transform.position = pos;
        transform.eulerAngles = rot;
        speedRotay = 1000;
        SpeedMove = 1;
        isDie = false;
        CreateMap.instance.OnReplay();
    }
   
    float roatyx;
    float roatyy;
    float roatyz;
    // Update is called once per frame
    void Update()
    {
      
        if (!isDie)
        {
            // Only z is overwritten here; x and y keep what FixedUpdate set.
            rb.velocity = new Vector3(rb.velocity.x, rb.velocity.y, speed * SpeedMove);
            if (speedRotay > 3000)
            {
                speedRotay = 3000;
            }
             // Shows a tenth of the gauge, so 1500 displays "150 L".
             texSeed.text= Mathf.Round(speedRotay / 10).ToString() +" L";
                if (speedRotay < 3000)
            {
                // 1000 gives normal pitch and 2500 gives 2.5; at the cap the pitch is left
                // unchanged.
                audi.pitch = speedRotay / 1000;
            }
            if (Input.GetMouseButtonDown(0))
            {
                pointCheckX = (Input.mousePosition).x;
                pointCheckY = (Input.mousePosition).y;
                isChangeMove = true;
            }
            if (Input.GetMouseButtonUp(0))
            {
                isChangeMove = false;
            }
            // Straight-line distance from the start divided by 100 and truncated, so 250 units
            // scores 2.
            Uimanager.Instance.score = (int)(Vector3.Distance(startPost, transform.position) / 100);
            Uimanager.Instance.transform.GetChild(0).GetComponent<Animator>().SetBool("lost", speedRotay < 300);
        if (speedRotay <= 0 && !isDie)
            {
                SoundManager.Instance.enspeed.Play();
                OnDie();
            }
            else
            {
                // Drains 20 per second, so a full gauge lasts 150 seconds without boosts.
                speedRotay -= Time.deltaTime * 20;
            }
          
        }
    }
    private void FixedUpdate()
    {
        if(!isDie)
        if (Input.GetMouseButton(0) && isChangeMove)
        {
            
            // The offset is halved, then clamped to plus or minus 16 times SpeedMove. A 50-pixel
            // drag gives 25, clamped to 16 when SpeedMove is 1.
            speedMoveX = (jointickObject.GetComponent<RectTransform>().position.x - postJointict.x)/2;
            speedMoveY = (jointickObject.GetComponent<RectTransform>().position.y - postJointict.y) / 2;
          
            speedMoveX = Mathf.Clamp(speedMoveX, -16f* SpeedMove, 16f * SpeedMove);
            speedMoveY = Mathf.Clamp(speedMoveY, -16f * SpeedMove, 16f * SpeedMove);
            rb.velocity = new Vector3(speedMoveX, speedMoveY, rb.velocity.z);
            // Pitches against vertical movement, yaws with horizontal movement and rolls at three
            // times that.
            transform.eulerAngles = new Vector3(-speedMoveY, speedMoveX, -speedMoveX * 3);
        }
    }
    private void OnCollisionEnter(Collision collision)
    {
        if (!isDie)
        {
           OnDie();
        }

    }
    /// <summary>
    /// Zeroes the gauge and adds random torque and gravity so the craft tumbles down. It also stops
    /// the camera following it.
    /// </summary>
    private void OnDie()
    {
        speedRotay = 0;
        audi.pitch = 0;
        SoundManager.Instance.hit.Play();
        rb.AddTorque(new Vector3(Random.Range(-1000,1000), Random.Range(-1000, 1000), Random.Range(-1000, 1000)));
        rb.useGravity = true;
        isDie = true;
        CameraFolow.Instance.Folow = false;
        Uimanager.Instance.OnDie();
    }
}
