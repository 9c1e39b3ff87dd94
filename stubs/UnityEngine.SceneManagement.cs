// Stand-in for Unity's UnityEngine.SceneManagement: only what makes the namespace exist, as the game imports it and calls nothing in it.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
    }
}
