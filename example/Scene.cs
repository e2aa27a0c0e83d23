// The host: a scene, and Unity's messages and frames for Boost.
using UnityEngine;

public static class Scene
{
    public static (Collider, Rigidbody) Player(string name = "Player_Human")
    {
        var player = new GameObject(name).AddComponent<Rigidbody>();
        player.velocity = Vector3.forward * 10;
        var body = new GameObject("Body") { transform = { parent = player.transform } };
        return (new GameObject("Collider") { transform = { parent = body.transform } }.AddComponent<Collider>(), player);
    }

    public static Boost Pad(Vector3 forward, Vector3 position = default) =>
        new GameObject("Pad") { transform = { position = position, rotation = new(forward) } }.AddComponent<Boost>();

    public static void Frames(Boost pad, int count)
    {
        while (count-- > 0) { pad.gameObject.SendMessage("Update"); MonoBehaviour.Step(0.02f); }
    }

    public static void Pass(Boost pad, Collider player, int framesAfter = 10)
    {
        pad.gameObject.SendMessage("OnTriggerEnter", player);
        Frames(pad, 3);
        pad.gameObject.SendMessage("OnTriggerExit", player);
        Frames(pad, framesAfter);
    }

    static void Main()
    {
        var (player, rigidbody) = Player();
        Boost[] pads = [Pad(Vector3.forward), Pad(Vector3.forward), Pad(Vector3.forward)];
        pads[1].IsTeleporter = pads[2].IsReversedGravity = true;
        pads[1].Destination = Pad(new(1, 0, 0), new(50, 0, 0)).gameObject;
        foreach (var pad in pads)
        {
            Pass(pad, player);
            Console.WriteLine($"{rigidbody.transform.position} {rigidbody.velocity}");
        }
    }
}
