// A plain stand-in for the Unity engine and TextMesh Pro, not the engine: the components that the
// scripts use, with no drawing and no real sound.
using System;

namespace UnityEngine
{
    public class Camera : Component
    {
        // The active camera tagged "MainCamera".
        public static Camera main
        {
            get
            {
                foreach (GameObject obj in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    Camera camera = obj.GetComponent<Camera>();
                    if (camera != null)
                    {
                        return camera;
                    }
                }
                return null;
            }
        }

        // A 1000 x 1000 pixel screen onto an orthographic view 10 world units high.
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 centre = transform.position;
            return new Vector3(centre.x + (position.x - 500) / 100, centre.y + (position.y - 500) / 100, centre.z + position.z);
        }
    }

    public class AudioSource : Component
    {
        public float volume = 1;
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine(gameObject.name + " plays at volume " + volume);
        }
    }

    public class CanvasGroup : Component
    {
        float value = 1;

        public float alpha
        {
            get { return value; }
            set { this.value = Math.Clamp(value, 0f, 1f); }
        }
    }

    /// <summary>
    /// An axis-aligned box in world units around its object's position.
    /// </summary>
    public class Collider2D : Component
    {
        public Vector2 offset;
        public Vector2 size = new Vector2(1, 1);

        internal bool Overlaps(Collider2D other)
        {
            Vector3 a = transform.position + offset;
            Vector3 b = other.transform.position + other.offset;
            return Math.Abs(a.x - b.x) * 2 < size.x + other.size.x && Math.Abs(a.y - b.y) * 2 < size.y + other.size.y;
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }
}

namespace UnityEngine.UI
{
    public class Slider : Component
    {
        public float value;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // Takes effect at the end of the frame.
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.sceneToLoad = sceneBuildIndex;
        }
    }
}

namespace TMPro
{
    public class TMP_Text : UnityEngine.Component
    {
        public string text = "";
    }

    public class TextMeshProUGUI : TMP_Text
    {
    }

    public class TMP_Dropdown : UnityEngine.Component
    {
        // -1 for no choice.
        public int value;
    }

    public abstract class TMP_InputValidator
    {
        public abstract char Validate(ref string text, ref int pos, char ch);
    }
}
