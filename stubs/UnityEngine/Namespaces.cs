// Stand-in for the UnityEngine sub-namespaces the game imports but never uses.
namespace UnityEngine.SceneManagement { }
namespace UnityEngine.SocialPlatforms { }
namespace UnityEngine.UI { }
