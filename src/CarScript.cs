/*
 * Drives a wheel-collider car: it steers the two front wheels, applies motor and brake torque from
 * the input axes, and spins the four wheel meshes. FixedUpdate first turns the front meshes, sets
 * the engine pitch and picks a gear from gearSpeed, then works out the speed. As a result, the
 * pitch and gear use the speed left from the previous step. The down and S keys switch the brake
 * light renderers on and off.
 */
using System;
using UnityEngine;

[Serializable]
public class CarScript : MonoBehaviour
{
    public WheelCollider FRwheel;
    public WheelCollider FLwheel;
    public int MaxmotorTorque = 500000;
    public int volate = 25;
    public Transform WheelsFL;
    public Transform WheelsFR;
    public Transform WheelsBL;
    public Transform WheelsBR;

    public float fixX;
    public float fixY;
    public float fixZ;

    public int MaxBrakeTorque = 500000;
    private bool Imbraking = false;

    public float maxSpeed = 200;
    public float maxBackSpeed = 40;
    public float[] gearSpeed;

    private float CurrentSpeed;
    private int currentGear = 0;

    [NonSerialized]
    public static float curHp = 300;
    [NonSerialized]
    public static float maxHp = 300;

    //Brake lights
    public GameObject leftBrakeLight;
    public GameObject rightBrakeLight;

    public virtual void Awake()
    {
        
    }

    public virtual void Start()
    {
        // Lowering the centre of mass by 0.9 makes the car less likely to roll over in corners.
        rigidbody.centerOfMass = rigidbody.centerOfMass + new Vector3(0,-0.9f,0); 
        leftBrakeLight.renderer.enabled = false;
        rightBrakeLight.renderer.enabled = false;
    }

    public virtual void Update()
    {
        if (Input.GetKeyDown("down"))
        {
            leftBrakeLight.renderer.enabled = true;
            rightBrakeLight.renderer.enabled = true;
        }
        else if (Input.GetKeyUp("down"))
        {
            leftBrakeLight.renderer.enabled = false;
            rightBrakeLight.renderer.enabled = false;
        }
        if (Input.GetKeyDown("s"))
        {
            leftBrakeLight.renderer.enabled = true;
            rightBrakeLight.renderer.enabled = true;
        }
        else if (Input.GetKeyUp("s"))
        {
            leftBrakeLight.renderer.enabled = false;
            rightBrakeLight.renderer.enabled = false;
        }
    }

    public virtual void FixedUpdate()
    {
        SteerWheels();
        GearSound();
        GearDrive();

        // With volate 25, a full Horizontal input steers the front wheels 25 degrees.
        FRwheel.steerAngle = volate * Input.GetAxis("Horizontal");
        FLwheel.steerAngle = volate * Input.GetAxis("Horizontal");

        // Every wheel mesh turns by the front-left wheel's rpm, converted to degrees for this
        // step: rpm / 60 × 360 × deltaTime.
        WheelsFL.Rotate((FLwheel.rpm / 60) * 360 * Time.deltaTime, 0, 0);
        WheelsFR.Rotate((FLwheel.rpm / 60) * 360 * Time.deltaTime, 0, 0);
        WheelsBL.Rotate((FLwheel.rpm / 60) * 360 * Time.deltaTime, 0, 0);
        WheelsBR.Rotate((FLwheel.rpm / 60) * 360 * Time.deltaTime, 0, 0);

        // Circumference × rpm × 60 / 1000 gives km/h when the radius is in metres. Example: radius
        // 0.4 at 100 rpm gives 2π × 0.4 × 100 × 60 / 1000 ≈ 15.08, which rounds to 15.
        CurrentSpeed = 2f * Mathf.PI * FLwheel.radius * FLwheel.rpm * 60 / 1000;

        CurrentSpeed = Mathf.Round(CurrentSpeed);

        // Full torque is used only when the car is stopped or rolling backward and the throttle is
        // not negative. In every other case the torque is 100000.
        if (CurrentSpeed <= 0 && Input.GetAxis("Vertical") >= 0)
            MaxmotorTorque = 500000;
        else
            MaxmotorTorque = 100000;


        // Braking means the car is moving forward while reverse input is held.
        if (CurrentSpeed <= 0 || Input.GetAxis("Vertical") >= 0)
            Imbraking = false;
        else
            Imbraking = true;

        if (CurrentSpeed > 0)
        {
            // Any forward speed adds a steady 25000 brake torque. The Imbraking block below
            // replaces it when braking.
            FLwheel.brakeTorque = 25000;
            FRwheel.brakeTorque = 25000;
        }
        else
        {
            FLwheel.brakeTorque = 0;
            FRwheel.brakeTorque = 0;
        }

        // With defaults, torque cuts at 200 forward or 40 backward.
        if (CurrentSpeed >= maxSpeed || CurrentSpeed <= -maxBackSpeed)
        {
            FLwheel.motorTorque = 0;
            FRwheel.motorTorque = 0;
        }
        else
        {
            FRwheel.motorTorque = MaxmotorTorque * Input.GetAxis("Vertical");
            FLwheel.motorTorque = MaxmotorTorque * Input.GetAxis("Vertical");
        }

        // This runs last so the full brake torque overrides the value set above.
        if (Imbraking)
        {
            FLwheel.brakeTorque = MaxBrakeTorque;
            FRwheel.brakeTorque = MaxBrakeTorque;
        }
    }

    public virtual void OnGUI()
    {
        // The message appears whenever the rounded speed is zero or negative, including while
        // reversing.
        if (CurrentSpeed <= 0)
        {
            GUI.Label(new Rect(Screen.width / 2 - 50, 140, 200, 50), "R to restart!");
        }
    }

    public virtual void SteerWheels()
    {
        // The mesh's local yaw becomes the collider's steer angle minus its current local roll.
        fixX = (FLwheel.steerAngle - WheelsFL.localEulerAngles.z);
        Vector3 anglesFL = WheelsFL.localEulerAngles;
        anglesFL.y = fixX;
        WheelsFL.localEulerAngles = anglesFL;
        fixX = (FRwheel.steerAngle - WheelsFR.localEulerAngles.z);
        Vector3 anglesFR = WheelsFR.localEulerAngles;
        anglesFR.y = fixX;
        WheelsFR.localEulerAngles = anglesFR;

        // After the yaw update, the fix fields hold the front-left mesh's local angles.
        fixX = WheelsFL.localEulerAngles.x;
        fixY = WheelsFL.localEulerAngles.y;
        fixZ = WheelsFL.localEulerAngles.z;
    }

    public virtual void GearSound()
    {
        float loMinSpeed = 0;
        float hiMinSpeed = 0;
        float speedFactor = 0;

        // Gear 0 spans from 0 up to gearSpeed[0]. Every later gear starts at the previous gear's
        // top speed, so gearSpeed must have at least currentGear + 1 entries.
        if (currentGear == 0)
        {
            loMinSpeed = 0;
            hiMinSpeed = gearSpeed[currentGear];
        }
        else
        {
            loMinSpeed = gearSpeed[currentGear - 1];
            hiMinSpeed = gearSpeed[currentGear];
        }

        // Pitch rises from 0.8 across each gear's speed band. Example: gearSpeed {30, 60}, gear 1
        // and speed 45 give (45 - 30) / 30 + 0.8 = 1.3.
        speedFactor = (((Mathf.Abs(CurrentSpeed) - loMinSpeed) / (hiMinSpeed - loMinSpeed)) + 0.8f);
        audio.pitch = speedFactor;
    }

    public virtual void GearDrive()
    {
        int length = gearSpeed.Length;
        // Picks the first gear whose top speed is at or above the current speed. If no gear
        // qualifies, the previous gear is kept.
        for (int i = 0; i < length; i++)
        {
            if (gearSpeed[i] >= CurrentSpeed)
            {
                currentGear = i;
                break;
            }
        }
    }
}
