// Stand-in: namespaces that the scripts name in `using` lines but call nothing from (scene
// management, networking, social platforms, JSON, Photon and other client libraries). Each is
// declared empty so those lines compile.
namespace UnityEngine.SceneManagement { }
namespace UnityEngine.Networking { }
namespace UnityEngine.SocialPlatforms { }
namespace Facebook.MiniJSON { }
namespace Photon { }
namespace ExitGames.Client.Photon { }
namespace ClsLib { }
namespace StreamHandleLib { }
namespace Connecter { }
