// Stands in for Unity's scene manager: the start registers each scene by its name as the code that builds it.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement;

public struct Scene
{
    public string name;
}

public static class SceneManager
{
    public static Dictionary<string, Action> scenes = [];
    static Scene active;

    public static void LoadScene(string name)
    {
        Engine.objects.RemoveAll(o => !Engine.kept.Contains(o));
        active.name = name;
        // Builds the scene at once, unlike Unity, which loads it on the next frame.
        scenes[name]();
    }

    public static Scene GetActiveScene() => active;
}
