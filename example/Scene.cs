// The host: a scene, and Unity's messages and frames for Boost.
using UnityEngine;

public static class Scene
{
    /// <summary>
    /// The Rigidbody starts at 10 along +z and sits two levels above the collider, under an
    /// intermediate Body, so the collider's own GameObject holds no Rigidbody.
    /// </summary>
    public static (Collider, Rigidbody) Player()
    {
        var player = new GameObject("Player_Human").AddComponent<Rigidbody>();
        player.velocity = Vector3.forward * 10;
        var body = new GameObject("Body") { transform = { parent = player.transform } };
        return (new GameObject("Collider") { transform = { parent = body.transform } }.AddComponent<Collider>(), player);
    }

    public static Boost Pad(Vector3 forward, Vector3 position = default) =>
        new GameObject("Pad") { transform = { position = position, rotation = new(forward) } }.AddComponent<Boost>();

    /// <summary>
    /// The player stays inside for three frames, and the exit message comes after the third frame's
    /// clock step. The pass then runs framesAfter more frames. Each frame advances the coroutine
    /// clock by 0.02 per fixed step, so the defaults give 13 frames and 0.26 s.
    /// </summary>
    public static void Pass(Boost pad, Collider player, int framesAfter = 10, int fixedSteps = 1)
    {
        pad.gameObject.SendMessage("OnTriggerEnter", player);
        for (var frame = 1; frame <= 3 + framesAfter; frame++)
        {
            for (var step = 0; step < fixedSteps; step++) pad.gameObject.SendMessage("FixedUpdate");
            pad.gameObject.SendMessage("Update");
            MonoBehaviour.Step(0.02f * fixedSteps);
            if (frame == 3) pad.gameObject.SendMessage("OnTriggerExit", player);
        }
    }

    static void Main()
    {
        var (player, rigidbody) = Player();
        Boost[] pads = [Pad(Vector3.forward), Pad(Vector3.forward), Pad(Vector3.forward)];
        // Pad 0 stays plain, pad 1 teleports and pad 2 reverses gravity.
        pads[1].IsTeleporter = pads[2].IsReversedGravity = true;
        pads[1].Destination = Pad(new(1, 0, 0), new(50, 0, 0)).gameObject;
        foreach (var pad in pads)
        {
            Pass(pad, player);
            // The same player goes through every pass, so each printed line accumulates the
            // effects of all earlier pads.
            Console.WriteLine($"{rigidbody.transform.position} {rigidbody.velocity}");
        }
    }
}
