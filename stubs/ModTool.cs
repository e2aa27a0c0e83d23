// Stand-in for ModTool's interface.
namespace ModTool.Interface;

public class ModBehaviour : UnityEngine.MonoBehaviour;
