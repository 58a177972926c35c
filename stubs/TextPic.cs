// Stand-in for Unity UI Extensions' TextPic: a UI Text whose onHrefClick is raised with a link's name when it is clicked.
using UnityEngine.Events;

namespace UnityEngine.UI.Extensions
{
    public class TextPic : Text
    {
        public UnityEvent<string> onHrefClick = new UnityEvent<string>();
    }
}
