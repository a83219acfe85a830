// Stand-in for Unity 4's UnityEngine.SocialPlatforms namespace, which score.cs names in a using line.
namespace UnityEngine.SocialPlatforms { }
