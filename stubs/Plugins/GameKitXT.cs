// Stand-in for the U3DXT Game Center plug-in (achievements and sign-in, an iOS service): the scripts only hold it in fields.
namespace U3DXT.iOS.GameKit
{
    public class GameKitXT : UnityEngine.MonoBehaviour { }
}
