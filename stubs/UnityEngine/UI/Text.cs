/*
 * Stand-in for the engine's UI text (UnityEngine.UI): it only holds the string that the scripts
 * write, which the host prints.
 */
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }
}
