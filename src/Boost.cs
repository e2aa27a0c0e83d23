/*
 * Acts on a player object, recognized by the name of its collider's grandparent, when it enters
 * this trigger: it can speed the player along this object's forward axis, move it to a linked
 * Boost's Destination, and switch on reversed gravity. Leaving the trigger starts a short timer
 * that re-arms boosting and teleporting and ends the reversed gravity. FixedUpdate applies that
 * gravity using the rigidbody stored on entry.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ModTool.Interface;

public class Boost : ModBehaviour
{
    GameObject FoundPlayer;
    Rigidbody PlayerRigidbody;
    [Tooltip("Where do you want the teleporter function to send the player?")]
    public GameObject Destination;
    [Tooltip("How effective to you want the additive speed boost to be?")]
    public float BoostAmount = 1;
    [Tooltip("If enabled this will set the player to a certain speed. If set to false it will instead add speed to the current velocity.")]
    public bool InstantBoost = false;
    [Tooltip("If set to true this GameObject will function as a speed booster.")]
    public bool Isboost = true;
    [Tooltip("If set to true this GameObject will be set as a Teleporter.")]
    public bool IsTeleporter = false;
    public bool IsReversedGravity = false;
    public int MaxSpeed = 30;
    private bool HasEntered = false;
    public bool CanTeleport = true;
    bool CanBoost = true;
    Collider TriggerCollider;
    public bool GIsReversed = false;

    private void OnTriggerEnter(Collider other)
    {
        // The null-conditional chain yields null for colliders without a grandparent, so those are
        // ignored.
        if (other.transform.parent?.parent?.name == "Player_Human")
        {
            PlayerRigidbody = other.transform.parent.parent.GetComponent<Rigidbody>();
            PlayerRigidbody.angularVelocity = Vector3.zero;
            FoundPlayer = other.transform.parent.parent.gameObject;
            HasEntered = true;
            if (Isboost == true && CanBoost == true)
            {
                // Boosting applies only below MaxSpeed, and CanBoost blocks repeats until the exit
                // timer runs.
                if (PlayerRigidbody.velocity.magnitude < MaxSpeed)
                {
                    // Additive mode adds BoostAmount along forward; instant mode points the
                    // velocity forward and scales the current speed, e.g. speed 10 with
                    // BoostAmount 1.5 gives 15.
                    if (InstantBoost == false) { PlayerRigidbody.velocity += transform.forward * BoostAmount; }
                    else { PlayerRigidbody.velocity = transform.forward * BoostAmount * PlayerRigidbody.velocity.magnitude; }
                    CanBoost = false;
                }
            }
            if (IsTeleporter == true)
            {
                if (Destination != null)
                {
                    // Disarming the destination stops the player being sent straight back on
                    // arriving inside its trigger; it needs a Boost component there.
                    Destination.GetComponent<Boost>().CanTeleport = false;
                    if (CanTeleport == true)
                    {
                        PlayerRigidbody.velocity = Destination.transform.forward * PlayerRigidbody.velocity.magnitude;
                        // The player lands one unit along this object's forward from the
                        // destination.
                        other.transform.parent.parent.transform.position = Destination.transform.position + transform.forward;
                        other.transform.parent.parent.transform.rotation = Destination.transform.rotation;
                    }
                }
            }
            if (IsReversedGravity == true)
            {
                GIsReversed = true;
            }
        }
    }

    private void OnTriggerStay(Collider other)
    {
        
    }
    
    private void OnTriggerExit(Collider other)
    {
        if (other.transform.parent?.parent?.name == "Player_Human")
        {
            PlayerRigidbody.angularVelocity = PlayerRigidbody.angularVelocity;
            StartCoroutine(TeleportTimer());
        }
    }

    IEnumerator TeleportTimer()
    {
        // Re-arming waits 0.1 seconds after exit.
        yield return new WaitForSeconds(0.1f);
        CanBoost = true;
        GIsReversed = false;
        if (Destination != null)
        {
            Destination.GetComponent<Boost>().CanTeleport = true;
        }
        CanTeleport = true;
    }

    private void FixedUpdate()
    {
        TriggerCollider = GetComponent<Collider>();
        
        if (GIsReversed == true)
        {
            // Force is three times gravity's, reversed, so the net pull is twice gravity upward;
            // PlayerRigidbody comes from an earlier entry.
            PlayerRigidbody.AddForce(Physics.gravity * PlayerRigidbody.mass * 3 * -1);
        }
    }
}
