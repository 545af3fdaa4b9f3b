/*
 * Stand-in for the car controller of the Realistic Car Controller asset, which can't be had here.
 * It holds the fields that the scripts set: control flags, engine torque, top speed and the
 * wheel transforms of each wheel set. The car physics belong to the asset and engine and are not
 * rebuilt.
 */
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    public bool canControl = true;
    public bool mobileController;
    public float engineTorque;
    public float maxspeed;

    public Transform FrontLeftWheelTransform;
    public Transform FrontRightWheelTransform;
    public Transform RearLeftWheelTransform;
    public Transform RearRightWheelTransform;

    public Transform FLWheelTransform0;
    public Transform FRWheelTransform0;
    public Transform RLWheelTransform0;
    public Transform RRWheelTransform0;
    public Transform FLWheelTransform1;
    public Transform FRWheelTransform1;
    public Transform RLWheelTransform1;
    public Transform RRWheelTransform1;
    public Transform FLWheelTransform2;
    public Transform FRWheelTransform2;
    public Transform RLWheelTransform2;
    public Transform RRWheelTransform2;
}
