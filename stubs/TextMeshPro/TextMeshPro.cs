// Stand-in for the TextMesh Pro asset: nothing is drawn. The text's characters, tags removed,
// stand on one line, one unit wide each, from the text's position; a link is hit under the pointer.
using System.Collections.Generic;
using UnityEngine;

namespace TMPro
{
    public class TextMeshProUGUI : MonoBehaviour
    {
        public string text;

        /// <summary>
        /// Rebuilt from text on each read here; TextMesh Pro fills textInfo when it generates the
        /// text mesh.
        /// </summary>
        public TMP_TextInfo textInfo { get { return new TMP_TextInfo(text); } }
    }

    public class TMP_TextInfo
    {
        public readonly TMP_LinkInfo[] linkInfo;

        internal TMP_TextInfo(string text)
        {
            var links = new List<TMP_LinkInfo>();
            int characterCount = 0;
            for (int i = 0; i < text.Length; i++)
            {
                int tagEnd = text[i] == '<' ? text.IndexOf('>', i) : -1;
                if (tagEnd == -1)
                {
                    characterCount++;
                    continue;
                }

                string tag = text.Substring(i + 1, tagEnd - i - 1);
                if (tag.StartsWith("link="))
                {
                    links.Add(new TMP_LinkInfo { linkId = tag.Substring(5).Trim('"'), linkTextfirstCharacterIndex = characterCount });
                }
                else if (tag == "/link" && links.Count > 0)
                {
                    TMP_LinkInfo link = links[links.Count - 1];
                    link.linkTextLength = characterCount - link.linkTextfirstCharacterIndex;
                }

                i = tagEnd;
            }

            linkInfo = links.ToArray();
        }
    }

    public class TMP_LinkInfo
    {
        internal string linkId;

        public int linkTextfirstCharacterIndex;

        public int linkTextLength;

        public string GetLinkID()
        {
            return linkId;
        }
    }

    public static class TMP_TextUtilities
    {
        /// <summary>The index of the link under the position, or -1.</summary>
        public static int FindIntersectingLink(TextMeshProUGUI text, Vector3 position, Camera camera)
        {
            Vector3 offset = position - text.transform.position;
            TMP_LinkInfo[] links = text.textInfo.linkInfo;
            for (int i = 0; i < links.Length; i++)
            {
                // Here each character is one unit wide on one line; TextMesh Pro tests the
                // position against the link characters' drawn bounds.
                if (Mathf.Abs(offset.y) <= 0.5f && offset.x >= links[i].linkTextfirstCharacterIndex
                    && offset.x < links[i].linkTextfirstCharacterIndex + links[i].linkTextLength)
                {
                    return i;
                }
            }

            return -1;
        }
    }
}
