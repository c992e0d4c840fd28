// Stand-in for the Unity engine's scene loading: the host loads the scene asked for.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static int? requestedScene;

    public static void LoadScene(int sceneBuildIndex) => requestedScene = sceneBuildIndex;
}
