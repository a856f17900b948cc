// Stand-in for TextMesh Pro's UI label: the text that it shows.
namespace TMPro
{
    public class TextMeshProUGUI
    {
        public string text;
    }
}
