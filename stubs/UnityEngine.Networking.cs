// Stand-in for Unity's networking (UNet): one process is server and client.
namespace UnityEngine.Networking;

public class CommandAttribute : System.Attribute { }

public class NetworkBehaviour : MonoBehaviour {
    public bool isLocalPlayer, isClient;
    public virtual void OnStartLocalPlayer() { }
}

/// <summary>
/// Empty here; Unity spawns it on clients.
/// </summary>
public static class NetworkServer { public static void Spawn(GameObject obj) { } }
