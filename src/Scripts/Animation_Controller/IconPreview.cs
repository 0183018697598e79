/*
 * Creates one child UI Image per sprite in icons on wake, naming them icon0, icon1 and so on.
 */
using UnityEngine;
using UnityEngine.UI;

public class IconPreview : MonoBehaviour
{
    public Sprite[] icons;
    private GameObject icon;

    void Awake()
    {
        for (int i = 0; i < icons.Length; i++)
        {
            // icon is reused on each pass, so afterwards it holds only the last child.
            icon = new GameObject("icon" + i.ToString());
            icon.transform.SetParent(gameObject.transform);
            icon.AddComponent<RectTransform>();
            icon.AddComponent<Image>();
            icon.GetComponent<Image>().sprite = icons[i];
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
