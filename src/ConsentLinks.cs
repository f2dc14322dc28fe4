/*
 * Turns clicks on tagged links inside a TextMeshPro text into opening a privacy page in the
 * browser. Awake caches the text component. Each click then hit-tests the pointer against the
 * text's links and maps the link ID to one of two handlers, which other code can also call
 * directly.
 */
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;

public class ConsentLinks : MonoBehaviour, IPointerClickHandler
{
    private TextMeshProUGUI _textMeshPro;

    public bool tagLink = true;
    
    private void Awake()
    {
        _textMeshPro = GetComponent<TextMeshProUGUI>();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (tagLink && _textMeshPro != null)
        {
            var linkIndex = TMP_TextUtilities
                .FindIntersectingLink(_textMeshPro, Input.mousePosition, Camera.main);
            // FindIntersectingLink returns -1 when the pointer is over no link, and such clicks
            // are ignored.
            if (linkIndex != -1)
            {
                var linkInfo = _textMeshPro.textInfo.linkInfo[linkIndex];
                // Link IDs other than the two listed fall through and do nothing.
                switch (linkInfo.GetLinkID())
                {
                    case "UNITY":
                        OnUnityClick();
                        break;
                    case "APPODEAL":
                        OnAppodealClick();
                        break;
                }
            }
        }
    }

    public void OnUnityClick()
    {
        Application.OpenURL("http://www.game-studio.example/privacy/");
    }
    
    public void OnAppodealClick()
    {
        Application.OpenURL("https://www.fyber.com/legal/privacy-policy/");
    }
}
