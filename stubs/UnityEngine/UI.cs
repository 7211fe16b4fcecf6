// Stand-in for Unity's UI: graphics, texts, buttons, sliders and scroll views keep their state.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        internal override bool NeedsRectTransform => true;
        public virtual Color color { get; set; } = Color.white;
        public RectTransform rectTransform => (RectTransform)transform;
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
        /// <summary>
        /// Kept unclamped here; Unity clamps fillAmount to 0 to 1.
        /// </summary>
        public float fillAmount { get; set; } = 1f;
    }

    public class Text : Graphic
    {
        public int fontSize = 14;
        public virtual string text { get; set; } = "";
        /// <summary>
        /// Each read builds a fresh generator that measures the current text, where Unity hands
        /// back one cached generator.
        /// </summary>
        public TextGenerator cachedTextGenerator => new TextGenerator(this);
    }

    /// <summary>Lays the text out in its box: a character is half the font size wide, a line 1.2 times it high, lines break at spaces.</summary>
    public class TextGenerator
    {
        readonly Text owner;
        internal TextGenerator(Text owner) { this.owner = owner; }

        public int characterCountVisible
        {
            get
            {
                string s = owner.text ?? "";
                Rect box = owner.rectTransform.rect;
                int perLine = Math.Max(1, (int)(box.width / (owner.fontSize * 0.5f)));
                int lines = Math.Max(1, (int)(box.height / (owner.fontSize * 1.2f)));
                int pos = 0;
                for (int line = 0; line < lines && pos < s.Length; line++)
                {
                    int end = Math.Min(s.Length, pos + perLine);
                    int newline = s.IndexOf('\n', pos, end - pos);
                    if (newline >= 0) { pos = newline + 1; continue; }
                    if (end < s.Length)
                    {
                        int space = s.LastIndexOf(' ', end, end - pos + 1);
                        if (space > pos) end = space + 1;
                    }
                    pos = end;
                }
                return pos;
            }
        }
    }

    public struct ColorBlock
    {
        public Color disabledColor { get; set; }
    }

    public struct SpriteState { }

    public class Selectable : Behaviour
    {
        internal override bool NeedsRectTransform => true;
        public bool interactable { get; set; } = true;
        public ColorBlock colors { get; set; }
        public Graphic targetGraphic { get; set; }
        /// <summary>
        /// Falls back to an Image on the same object, where Unity gives only targetGraphic as an
        /// Image.
        /// </summary>
        public Image image => targetGraphic as Image ?? GetComponent<Image>();
        public SpriteState spriteState { get; set; }
    }

    public class Button : Selectable { }

    public class Slider : Selectable
    {
        float current;
        public float maxValue { get; set; } = 1f;
        /// <summary>Kept between 0 and maxValue, as Unity does.</summary>
        public virtual float value { get => current; set => current = Mathf.Clamp(value, 0f, maxValue); }
    }

    public class ScrollRect : Behaviour
    {
        internal override bool NeedsRectTransform => true;
        public bool inertia { get; set; } = true;
        public float verticalNormalizedPosition { get; set; }
    }
}
